/*
 * A Windows Forms user control that shows a list of listeners, a toolbar and context menu, a log
 * tree and a statistics panel. Outside code drives it through public methods that add, replace,
 * remove and query list rows by index and push nodes into the tree. The statistics view is shown
 * or hidden by resizing pnlChains. Shown is a public flag that is cleared when the close button
 * hides statistics.
 */
namespace ProxyServerControl
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	public partial class ServerControl : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.ListView lsvListeners;
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.ColumnHeader columnHeaderType;
		private System.Windows.Forms.ColumnHeader columnHeaderChain;
		private System.Windows.Forms.ColumnHeader columnHeaderStatus;
		private System.Windows.Forms.Panel pnlChains;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		public System.Windows.Forms.ToolBarButton tlbtnRemove;
		public System.Windows.Forms.ToolBarButton tlbtnClear;
		public System.Windows.Forms.ToolBar tlbtnListeners;
		public System.Windows.Forms.ToolBarButton tlbtnAddListener;
		public System.Windows.Forms.ToolBarButton tlbtnEdieListener;
		private System.Windows.Forms.ImageList ToolBarImageList;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		public System.Windows.Forms.ToolBarButton tlbtnStart;
		public System.Windows.Forms.ToolBarButton tlbtnStop;
		private System.Windows.Forms.ColumnHeader columnHeaderPort;
		private System.Windows.Forms.ContextMenu contextMenuServer;
		public System.Windows.Forms.MenuItem mniAdd;
		public System.Windows.Forms.MenuItem mniEdit;
		public System.Windows.Forms.MenuItem mniRemove;
		public System.Windows.Forms.MenuItem mniClear;
		private System.Windows.Forms.MenuItem menuItem2;
		public System.Windows.Forms.MenuItem mniSlectAll;
		private System.Windows.Forms.TextBox textBox3;
		public System.Windows.Forms.Button btnCloseSta;
		private System.Windows.Forms.Panel pnlStatitics;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		public System.Windows.Forms.ToolBarButton tlbtnStatus;
		public TreeView trvLog;

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Only btnCloseSta_Click changes this here, setting it back to false.
		/// </summary>
		public bool Shown = false;

		public ServerControl()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	
		/// <summary>
		/// Index must be within the list's item count, or the collection throws.
		/// </summary>
		public void ChangeListItem(ListViewItem Item, int index)
		{
			this.lsvListeners.Items[index] = Item;
		}

		public void AddListItem(ListViewItem Item)
		{
			this.lsvListeners.Items.Add(Item);
		}

		/// <summary>
		/// Indexing an empty SelectedIndices throws, and the catch turns that into -1. So -1 means
		/// nothing is selected, otherwise the first selected row's index is returned.
		/// </summary>
		public int GetSelectedIndex()
		{
			try
			{
                return this.lsvListeners.SelectedIndices[0];
			}
			catch
			{
				return -1;
			}
		}

		/// <summary>
		/// Writes SubItems[4], so the row must have at least five columns of text. True sets
		/// "Listening" with image 11, and false sets "Stopped" with image 12.
		/// </summary>
		public void ModifyItemStatus(bool Status, int index)
		{
			if(Status)
			{
				this.lsvListeners.Items[index].SubItems[4].Text = "Listening";
				this.lsvListeners.Items[index].ImageIndex = 11;
			}
			else
			{
				this.lsvListeners.Items[index].SubItems[4].Text = "Stopped";
				this.lsvListeners.Items[index].ImageIndex = 12;
			}
		}
		/// <summary>
		/// The array is sized before the loop, so an empty selection yields a zero-length array. If
		/// reading fails partway, the remaining entries stay null.
		/// </summary>
		public string[] GetSelectedItems()
		{
			string[] Names = new String[this.lsvListeners.SelectedItems.Count];
			try
			{
				for(int I = 0;I<this.lsvListeners.SelectedItems.Count;I++)
					Names[I] = this.lsvListeners.SelectedItems[I].Text;
			}
			catch
			{
			}
			return Names;
		}

		public void RemoveSelected()
		{
			if(this.lsvListeners.SelectedItems.Count>0)
			{
				foreach(ListViewItem Item in this.lsvListeners.SelectedItems)
					Item.Remove();
			}
			// Once the list is empty, the remove, edit, start and stop buttons are disabled.
			if(this.lsvListeners.Items.Count == 0)
				this.tlbtnRemove.Enabled = this.tlbtnEdieListener.Enabled = this.tlbtnStart.Enabled = this.tlbtnStop.Enabled = false;
		}

		public void ClearList()
		{
			this.lsvListeners.Items.Clear();
		}
		
		/// <summary>
		/// Appends without clearing, giving each row image 12, the same image ModifyItemStatus uses
		/// for "Stopped".
		/// </summary>
		public void FillTheList(ListViewItem[] Listeners)
		{
			foreach(ListViewItem Item in Listeners)
			{
				Item.ImageIndex = 12;
				this.lsvListeners.Items.Add(Item);
			}
		}

		public void SelectAll()
		{
			foreach(ListViewItem Item in this.lsvListeners.Items)
				Item.Selected = true;
		}

		public void InsertNodesInTheTree(TreeNode[] Nodes)
		{
			try
			{
				// With ten or more root nodes already present, the tree is emptied before the new
				// batch is added. Any exception during the insert is caught and ignored.
				if(this.trvLog.Nodes.Count>=10)
					this.trvLog.Nodes.Clear();
				foreach(TreeNode Node in Nodes)
					this.trvLog.Nodes.Add(Node);
				this.trvLog.ExpandAll();
			}
			catch(Exception Exp)
			{
				string S = Exp.Message;
			}
		}

		public void InsertInToItemInTheTree(TreeNode Node)
		{
			this.trvLog.Nodes.Add(Node);
			this.trvLog.ExpandAll();
		}
		/// <summary>
		/// Adds Node as a child of the root node at Index, which must already exist.
		/// </summary>
		public void InsetItemInNode(int Index, TreeNode Node)
		{
			this.trvLog.Nodes[Index].Nodes.Add(Node);
			this.trvLog.ExpandAll();
		}
		public void ClearTree()
		{
			this.trvLog.Nodes.Clear();
		}

		public void ShowStatistics()
		{
			// Shrinks pnlChains to 192 and disables the status button until HideStatistics
			// restores the height to 424 and re-enables it.
			pnlChains.Height = 192;
			this.tlbtnStatus.Enabled = false;
		}

		public void HideStatistics()
		{
			pnlChains.Height = 424;
			pnlChains.BringToFront();
			this.tlbtnStatus.Enabled = true;
		}

		private void btnCloseSta_Click(object sender, EventArgs e)
		{
			HideStatistics();
			this.Shown = false;
		}
	}
}
