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
            string[] SelectedItems = new string[(uint) lsbChains.SelectedItems.Count];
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
    }
}
