namespace ProxyChainControl
{
	public partial class ChainControl
	{
		#region Component Designer generated code
		/// <summary>
		/// The chains tool bar over the chains list, in one docked panel.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolBarImageList = new System.Windows.Forms.ImageList(this.components);
			this.pnlChains = new System.Windows.Forms.Panel();
			this.tlbtnChains = new System.Windows.Forms.ToolBar();
			this.tlbtnAddChain = new System.Windows.Forms.ToolBarButton();
			this.tlbtnProperties = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.tlbtnRemove = new System.Windows.Forms.ToolBarButton();
			this.tlbtnClear = new System.Windows.Forms.ToolBarButton();
			this.lsbChains = new System.Windows.Forms.ListView();
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderChainLegnth = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderChange = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderNumber = new System.Windows.Forms.ColumnHeader();
			this.contextMenuChains = new System.Windows.Forms.ContextMenu();
			this.mniAdd = new System.Windows.Forms.MenuItem();
			this.mniEdit = new System.Windows.Forms.MenuItem();
			this.mniRemove = new System.Windows.Forms.MenuItem();
			this.mniClear = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mniSelectAll = new System.Windows.Forms.MenuItem();
			this.pnlChains.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlbtnChains
			// 
			this.tlbtnAddChain.Text = "Add Chain";
			this.tlbtnProperties.Text = "Properties";
			this.tlbtnProperties.Enabled = false;
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tlbtnRemove.Text = "Remove";
			this.tlbtnRemove.Enabled = false;
			this.tlbtnClear.Text = "Clear";
			this.tlbtnChains.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tlbtnChains.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
				this.tlbtnAddChain, this.tlbtnProperties, this.toolBarButton1, this.tlbtnRemove, this.tlbtnClear});
			this.tlbtnChains.ImageList = this.ToolBarImageList;
			this.tlbtnChains.Name = "tlbtnChains";
			this.tlbtnChains.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			// 
			// lsbChains
			// 
			this.columnHeaderName.Text = "Chain Name";
			this.columnHeaderName.Width = 160;
			this.columnHeaderChainLegnth.Text = "Chain Length";
			this.columnHeaderChainLegnth.Width = 90;
			this.columnHeaderChange.Text = "Change Time";
			this.columnHeaderChange.Width = 90;
			this.columnHeaderNumber.Text = "Proxies";
			this.columnHeaderNumber.Width = 80;
			this.lsbChains.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeaderName, this.columnHeaderChainLegnth, this.columnHeaderChange, this.columnHeaderNumber});
			this.lsbChains.ContextMenu = this.contextMenuChains;
			this.lsbChains.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lsbChains.FullRowSelect = true;
			this.lsbChains.HideSelection = false;
			this.lsbChains.Name = "lsbChains";
			this.lsbChains.View = System.Windows.Forms.View.Details;
			this.lsbChains.SelectedIndexChanged += new System.EventHandler(this.lsbChains_SelectedIndexChanged);
			// 
			// contextMenuChains
			// 
			this.contextMenuChains.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mniAdd, this.mniEdit, this.mniRemove, this.mniClear, this.menuItem1, this.mniSelectAll});
			this.mniAdd.Text = "Add Chain";
			this.mniEdit.Text = "Properties";
			this.mniEdit.Enabled = false;
			this.mniRemove.Text = "Remove";
			this.mniRemove.Enabled = false;
			this.mniClear.Text = "Clear";
			this.menuItem1.Text = "-";
			this.mniSelectAll.Text = "Select All";
			// 
			// pnlChains
			// 
			this.pnlChains.Controls.Add(this.lsbChains);
			this.pnlChains.Controls.Add(this.tlbtnChains);
			this.pnlChains.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlChains.Name = "pnlChains";
			// 
			// ChainControl
			// 
			this.Controls.Add(this.pnlChains);
			this.Name = "ChainControl";
			this.Size = new System.Drawing.Size(600, 424);
			this.pnlChains.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
