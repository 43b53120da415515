using System;

namespace MultiServerControl
{
    public partial class MultiControl : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Panel pnlChains;
        private System.Windows.Forms.ListView lsbChains;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderChange;
        private System.Windows.Forms.ColumnHeader columnHeaderNumber;
        private System.Windows.Forms.ToolBarButton toolBarButton1;
        public System.Windows.Forms.ToolBarButton tlbtnProperties;
        public System.Windows.Forms.ToolBarButton tlbtnRemove;
        public System.Windows.Forms.ToolBarButton tlbtnClear;
        public System.Windows.Forms.ToolBar tlbtnMultiProxy;
        public System.Windows.Forms.ToolBarButton tlbtnAddMultiProxyList;
        private System.Windows.Forms.ImageList ToolBarImageList;
        private System.Windows.Forms.ContextMenu contextMenuMulti;
        public System.Windows.Forms.MenuItem mniAdd;
        public System.Windows.Forms.MenuItem mniEdit;
        public System.Windows.Forms.MenuItem mniRemove;
        public System.Windows.Forms.MenuItem mniClear;
        private System.Windows.Forms.MenuItem menuItem3;
        public System.Windows.Forms.MenuItem mnislectAll;
        private System.ComponentModel.IContainer components;

        public MultiControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        public void ChangeListItem(System.Windows.Forms.ListViewItem Item, int index)
        {
            lsbChains.Items[index] = Item;
        }

        public void AddListItem(System.Windows.Forms.ListViewItem Item)
        {
            lsbChains.Items.Add(Item);
        }

        public int GetSelectedIndex()
        {
            try
            {
                return lsbChains.SelectedIndices[0];
            }
            catch
            {
                return -1;
            }
        }

        public string[] GetSelectedItems()
        {
            string[] SelectedItems = new string[lsbChains.SelectedItems.Count];
            try
            {
                for (int i = 0; i < lsbChains.SelectedItems.Count; i++)
                    SelectedItems[i] = lsbChains.SelectedItems[i].Text;
            }
            catch { }
            return SelectedItems;
        }

        public void RemoveSelected()
        {
            if (lsbChains.SelectedItems.Count > 0)
            {
                foreach (System.Windows.Forms.ListViewItem Item in lsbChains.SelectedItems)
                    Item.Remove();
            }
            if (lsbChains.Items.Count == 0)
                tlbtnRemove.Enabled = false;
        }

        public void ClearList()
        {
            lsbChains.Items.Clear();
        }

        private void lsbChains_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lsbChains.SelectedItems.Count > 0)
                tlbtnRemove.Enabled =
                    tlbtnProperties.Enabled = mniEdit.Enabled = mniRemove.Enabled = true;
            else
                tlbtnRemove.Enabled =
                    tlbtnProperties.Enabled = mniEdit.Enabled = mniRemove.Enabled = false;
        }

        public void FillTheList(System.Windows.Forms.ListViewItem [] Chains)
        {
            foreach (System.Windows.Forms.ListViewItem Item in Chains)
                lsbChains.Items.Add(Item);
        }

        public void SelectAll()
        {
            foreach (System.Windows.Forms.ListViewItem Item in lsbChains.Items)
                Item.Selected = true;
        }

        #region Component Designer generated code
        /// <summary>
        /// The multi-proxy tool bar over the lists view, in one docked panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlChains = new System.Windows.Forms.Panel();
            this.lsbChains = new System.Windows.Forms.ListView();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderChange = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderNumber = new System.Windows.Forms.ColumnHeader();
            this.tlbtnMultiProxy = new System.Windows.Forms.ToolBar();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.tlbtnProperties = new System.Windows.Forms.ToolBarButton();
            this.tlbtnRemove = new System.Windows.Forms.ToolBarButton();
            this.tlbtnClear = new System.Windows.Forms.ToolBarButton();
            this.tlbtnAddMultiProxyList = new System.Windows.Forms.ToolBarButton();
            this.ToolBarImageList = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuMulti = new System.Windows.Forms.ContextMenu();
            this.mniAdd = new System.Windows.Forms.MenuItem();
            this.mniEdit = new System.Windows.Forms.MenuItem();
            this.mniRemove = new System.Windows.Forms.MenuItem();
            this.mniClear = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.mnislectAll = new System.Windows.Forms.MenuItem();
            this.pnlChains.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlbtnMultiProxy
            // 
            this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.tlbtnProperties.Text = "Properties";
            this.tlbtnProperties.Enabled = false;
            this.tlbtnRemove.Text = "Remove";
            this.tlbtnRemove.Enabled = false;
            this.tlbtnClear.Text = "Clear";
            this.tlbtnAddMultiProxyList.Text = "Add Multi Proxy List";
            this.tlbtnMultiProxy.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tlbtnMultiProxy.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                this.toolBarButton1, this.tlbtnProperties, this.tlbtnRemove, this.tlbtnClear, this.tlbtnAddMultiProxyList});
            this.tlbtnMultiProxy.ImageList = this.ToolBarImageList;
            this.tlbtnMultiProxy.Name = "tlbtnMultiProxy";
            this.tlbtnMultiProxy.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            // 
            // lsbChains
            // 
            this.columnHeaderName.Text = "List Name";
            this.columnHeaderName.Width = 160;
            this.columnHeaderChange.Text = "Change Time";
            this.columnHeaderChange.Width = 90;
            this.columnHeaderNumber.Text = "Proxies";
            this.columnHeaderNumber.Width = 80;
            this.lsbChains.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnHeaderName, this.columnHeaderChange, this.columnHeaderNumber});
            this.lsbChains.ContextMenu = this.contextMenuMulti;
            this.lsbChains.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsbChains.FullRowSelect = true;
            this.lsbChains.HideSelection = false;
            this.lsbChains.Name = "lsbChains";
            this.lsbChains.View = System.Windows.Forms.View.Details;
            this.lsbChains.SelectedIndexChanged += new System.EventHandler(this.lsbChains_SelectedIndexChanged);
            // 
            // contextMenuMulti
            // 
            this.contextMenuMulti.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                this.mniAdd, this.mniEdit, this.mniRemove, this.mniClear, this.menuItem3, this.mnislectAll});
            this.mniAdd.Text = "Add Multi Proxy List";
            this.mniEdit.Text = "Properties";
            this.mniEdit.Enabled = false;
            this.mniRemove.Text = "Remove";
            this.mniRemove.Enabled = false;
            this.mniClear.Text = "Clear";
            this.menuItem3.Text = "-";
            this.mnislectAll.Text = "Select All";
            // 
            // pnlChains
            // 
            this.pnlChains.Controls.Add(this.lsbChains);
            this.pnlChains.Controls.Add(this.tlbtnMultiProxy);
            this.pnlChains.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChains.Name = "pnlChains";
            // 
            // MultiControl
            // 
            this.Controls.Add(this.pnlChains);
            this.Name = "MultiControl";
            this.Size = new System.Drawing.Size(600, 424);
            this.pnlChains.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
