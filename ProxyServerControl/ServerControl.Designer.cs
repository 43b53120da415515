namespace ProxyServerControl
{
	public partial class ServerControl
	{
		#region Component Designer generated code
		/// <summary>
		/// The listeners panel docks on top; the statistics panel sits below row 192 and is
		/// uncovered when ShowStatistics shrinks the listeners panel.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnlChains = new System.Windows.Forms.Panel();
			this.tlbtnListeners = new System.Windows.Forms.ToolBar();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.tlbtnRemove = new System.Windows.Forms.ToolBarButton();
			this.tlbtnClear = new System.Windows.Forms.ToolBarButton();
			this.tlbtnAddListener = new System.Windows.Forms.ToolBarButton();
			this.tlbtnEdieListener = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.tlbtnStart = new System.Windows.Forms.ToolBarButton();
			this.tlbtnStop = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.tlbtnStatus = new System.Windows.Forms.ToolBarButton();
			this.ToolBarImageList = new System.Windows.Forms.ImageList(this.components);
			this.lsvListeners = new System.Windows.Forms.ListView();
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderPort = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderChain = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderStatus = new System.Windows.Forms.ColumnHeader();
			this.contextMenuServer = new System.Windows.Forms.ContextMenu();
			this.mniAdd = new System.Windows.Forms.MenuItem();
			this.mniEdit = new System.Windows.Forms.MenuItem();
			this.mniRemove = new System.Windows.Forms.MenuItem();
			this.mniClear = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.mniSlectAll = new System.Windows.Forms.MenuItem();
			this.pnlStatitics = new System.Windows.Forms.Panel();
			this.trvLog = new System.Windows.Forms.TreeView();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.btnCloseSta = new System.Windows.Forms.Button();
			this.pnlChains.SuspendLayout();
			this.pnlStatitics.SuspendLayout();
			this.SuspendLayout();
			// 
			// ToolBarImageList
			// 
			// Blank placeholders; items use 11 (listening) and 12 (stopped).
			for(int i = 0; i < 13; i++)
				this.ToolBarImageList.Images.Add(new System.Drawing.Bitmap(16, 16));
			// 
			// tlbtnListeners
			// 
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tlbtnRemove.Text = "Remove";
			this.tlbtnRemove.Enabled = false;
			this.tlbtnClear.Text = "Clear";
			this.tlbtnAddListener.Text = "Add Listener";
			this.tlbtnEdieListener.Text = "Edit Listener";
			this.tlbtnEdieListener.Enabled = false;
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tlbtnStart.Text = "Start";
			this.tlbtnStart.Enabled = false;
			this.tlbtnStop.Text = "Stop";
			this.tlbtnStop.Enabled = false;
			this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tlbtnStatus.Text = "Statistics";
			this.tlbtnListeners.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tlbtnListeners.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
				this.toolBarButton1, this.tlbtnRemove, this.tlbtnClear, this.tlbtnAddListener, this.tlbtnEdieListener,
				this.toolBarButton2, this.tlbtnStart, this.tlbtnStop, this.toolBarButton3, this.tlbtnStatus});
			this.tlbtnListeners.ImageList = this.ToolBarImageList;
			this.tlbtnListeners.Name = "tlbtnListeners";
			this.tlbtnListeners.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			// 
			// lsvListeners
			// 
			this.columnHeaderName.Text = "Name";
			this.columnHeaderName.Width = 150;
			this.columnHeaderPort.Text = "Port";
			this.columnHeaderPort.Width = 70;
			this.columnHeaderType.Text = "Type";
			this.columnHeaderType.Width = 100;
			this.columnHeaderChain.Text = "Usage";
			this.columnHeaderChain.Width = 110;
			this.columnHeaderStatus.Text = "Status";
			this.columnHeaderStatus.Width = 90;
			this.lsvListeners.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeaderName, this.columnHeaderPort, this.columnHeaderType, this.columnHeaderChain, this.columnHeaderStatus});
			this.lsvListeners.ContextMenu = this.contextMenuServer;
			this.lsvListeners.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lsvListeners.FullRowSelect = true;
			this.lsvListeners.HideSelection = false;
			this.lsvListeners.Name = "lsvListeners";
			this.lsvListeners.SmallImageList = this.ToolBarImageList;
			this.lsvListeners.View = System.Windows.Forms.View.Details;
			// 
			// contextMenuServer
			// 
			this.contextMenuServer.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mniAdd, this.mniEdit, this.mniRemove, this.mniClear, this.menuItem2, this.mniSlectAll});
			this.mniAdd.Text = "Add Listener";
			this.mniEdit.Text = "Edit Listener";
			this.mniEdit.Enabled = false;
			this.mniRemove.Text = "Remove";
			this.mniRemove.Enabled = false;
			this.mniClear.Text = "Clear";
			this.menuItem2.Text = "-";
			this.mniSlectAll.Text = "Select All";
			// 
			// pnlChains
			// 
			this.pnlChains.Controls.Add(this.lsvListeners);
			this.pnlChains.Controls.Add(this.tlbtnListeners);
			this.pnlChains.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlChains.Name = "pnlChains";
			this.pnlChains.Size = new System.Drawing.Size(600, 424);
			// 
			// pnlStatitics
			// 
			this.textBox3.Dock = System.Windows.Forms.DockStyle.Top;
			this.textBox3.Name = "textBox3";
			this.textBox3.ReadOnly = true;
			this.textBox3.Text = "Chains used by the listener";
			this.btnCloseSta.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnCloseSta.Name = "btnCloseSta";
			this.btnCloseSta.Text = "Close Statistics";
			this.btnCloseSta.Click += new System.EventHandler(this.btnCloseSta_Click);
			this.trvLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trvLog.Name = "trvLog";
			this.pnlStatitics.Controls.Add(this.trvLog);
			this.pnlStatitics.Controls.Add(this.textBox3);
			this.pnlStatitics.Controls.Add(this.btnCloseSta);
			this.pnlStatitics.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlStatitics.Location = new System.Drawing.Point(0, 192);
			this.pnlStatitics.Name = "pnlStatitics";
			this.pnlStatitics.Size = new System.Drawing.Size(600, 232);
			// 
			// ServerControl
			// 
			this.Controls.Add(this.pnlChains);
			this.Controls.Add(this.pnlStatitics);
			this.Name = "ServerControl";
			this.Size = new System.Drawing.Size(600, 424);
			this.pnlChains.ResumeLayout(false);
			this.pnlStatitics.ResumeLayout(false);
			this.pnlStatitics.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
