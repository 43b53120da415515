/*
 * Displays a list of proxy chains in a ListView with a toolbar and a context menu, and lets the
 * host form add, replace, fill, clear, remove and select rows through public methods. The public
 * toolbar buttons and menu items let the host respond to their clicks, while the selection handler
 * keeps Remove, Properties and the Edit and Remove menu items enabled only when a row is selected.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ProxyChainControl
{
	public partial class ChainControl : System.Windows.Forms.UserControl
	{		
		private System.Windows.Forms.ImageList ToolBarImageList;
		private System.Windows.Forms.Panel pnlChains;
		public System.Windows.Forms.ToolBar tlbtnChains;
		public System.Windows.Forms.ToolBarButton tlbtnAddChain;
		public System.Windows.Forms.ToolBarButton tlbtnProperties;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		public System.Windows.Forms.ToolBarButton tlbtnRemove;
		public System.Windows.Forms.ToolBarButton tlbtnClear;
		private System.Windows.Forms.ListView lsbChains;
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.ColumnHeader columnHeaderChainLegnth;
		private System.Windows.Forms.ColumnHeader columnHeaderChange;
		private System.Windows.Forms.ColumnHeader columnHeaderNumber;
		private System.Windows.Forms.ContextMenu contextMenuChains;
		public System.Windows.Forms.MenuItem mniAdd;
		public System.Windows.Forms.MenuItem mniEdit;
		public System.Windows.Forms.MenuItem mniRemove;
		public System.Windows.Forms.MenuItem mniClear;
		public System.Windows.Forms.MenuItem mniSelectAll;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.ComponentModel.IContainer components;

        public ChainControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the list items are owned by the
            // ListView.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Methods

        /// <summary>
        /// The index must already exist in the list, from 0 to Count minus 1, because this replaces
        /// a row rather than inserting one.
        /// </summary>
        public void ChangeListItem(ListViewItem Item, int index)
        {
            lsbChains.Items[index] = Item;
        }

        public void AddListItem(ListViewItem Item)
        {
            lsbChains.Items.Add(Item);
        }

		public int GetSelectedIndex()
		{
			try 
			{
				// Indexing an empty selection throws, so with nothing selected the catch returns
				// -1.
				return lsbChains.SelectedIndices[0];
			}
			catch
			{ 
				// negativ value for exception
				return -1;
			}
		}

        public string[] GetSelectedItems()
        {
            string[] p = new string[lsbChains.SelectedItems.Count];
            // If reading fails partway, the array is still returned and the entries not yet filled
            // stay null.
            try
            {
                for (int i = 0; i < lsbChains.SelectedItems.Count; i++)
                    p[i] = lsbChains.SelectedItems[i].Text;
            }
            catch { }
            return p;
        }

        public void RemoveSelected()
        {
            if (lsbChains.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in lsbChains.SelectedItems)
                    item.Remove();
            }
            // The Remove button is disabled here only when the list is empty.
            if (lsbChains.Items.Count == 0)
                tlbtnRemove.Enabled = false;
        }

		public void ClearList()
		{
			lsbChains.Items.Clear();
		}
		#endregion

		private void lsbChains_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Disabling on an empty selection stops Properties or Remove from acting without a
			// selected chain.
			if (lsbChains.SelectedItems.Count > 0) 
				tlbtnRemove.Enabled = tlbtnProperties.Enabled = mniEdit.Enabled = mniRemove.Enabled = true;
			else 
				tlbtnRemove.Enabled = tlbtnProperties.Enabled = mniEdit.Enabled = mniRemove.Enabled = false;
		}

        /// <summary>
        /// New items are appended to the existing rows, so call ClearList first to replace the
        /// contents.
        /// </summary>
        public void FillTheList(ListViewItem[] Chains)
        {
            foreach (ListViewItem item in Chains)
                lsbChains.Items.Add(item);
        }

        public void SelectAll()
        {
            foreach (ListViewItem item in lsbChains.Items)
                item.Selected = true;
        }
	}
}
