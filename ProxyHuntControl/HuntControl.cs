// The Proxy Hunt tool's control: its inputs and lists. MainForm does the hunting.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ProxyHuntControl
{
	public partial class HuntControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Both list views share these images through SmallImageList; the designer fills indices 0
		/// to 18 with blank 16x16 bitmaps.
		/// </summary>
		private ImageList ListImageList;
		private GroupBox grpUrls;
		private Label lblUrl;
		public TextBox txtUrlSingle;
		public Button btnGo;
		public ListBox lsbCash;
		private Panel pnlUrls;
		public ToolBar tlbtnUrls;
		public ToolBarButton tlbtnImport;
		public ToolBarButton tlbtnRemoveUrl;
		public ToolBarButton tlbtnClearUrls;
		public ToolBarButton tlbtnClearHistory;
		public ListView lsbUrls;
		private ColumnHeader columnHeaderUrl;
		private ColumnHeader columnHeaderStatus;
		private ColumnHeader columnHeaderDepth;
		private ColumnHeader columnHeaderProxies;
		private ContextMenu contextMenuUrls;
		public MenuItem mniImportUrls;
		public MenuItem mniRemoveUrls;
		public MenuItem mniSelctAllUrls;
		private GroupBox grpHunt;
		public RadioButton rdbUrl;
		private RadioButton rdbFileOrFolder;
		public TextBox txtFileOrFolderPath;
		private Button btnBrowse;
		private ContextMenu contextMenuBrowse;
		public MenuItem mniHuntFromFile;
		public MenuItem mniHuntfromFolder;
		private Label lblDepth;
		private NumericUpDown nudDepth;
		private Label lblThreads;
		private NumericUpDown nudThreads;
		public CheckBox chkExculdeServer;
		public CheckBox chkUsingAnalyzer;
		public Button btnAdvanced;
		public Button btnBeginHunt;
		public Button btnStopHunt;
		private ProgressBar prgHunt;
		public TextBox txtLog;
		private GroupBox grpHunted;
		public ToolBar tlbProxiesList;
		public ToolBarButton tlbtnSave;
		public ToolBarButton tlbtnRemove;
		public ToolBarButton tlbtnClearHuntedList;
		public ToolBarButton tlbtnCopy;
		public ToolBarButton tlbtnCut;
		public ToolBarButton tlbtnPaste;
		public ToolBarButton tlbtnExportToAnalyzer;
		public ListView lsvHuntedProxies;
		private ColumnHeader columnHeaderProxy;
		private ColumnHeader columnHeaderPort;
		private ContextMenu contextMenuHunted;
		public MenuItem nmiCopy;
		public MenuItem mniCutHunter;
		public MenuItem nmiPaste;
		public MenuItem mniDeleteHunted;
		public MenuItem mniSelectAllHunter;
		private MenuItem menuItem1;
		public MenuItem mniExportToAnalyzer;
		public ContextMenu contextMenuSave;
		public MenuItem mniText;
		public MenuItem mniXml;
		private Panel pnlHuntedState;
		private Label lblNoOfHunted;
		public TextBox txtNoOfHuntedProxy;
		public LinkLabel LinkLableAnalyzer;
		/// <summary>
		/// Holds the ImageList created in InitializeComponent, so disposing this container disposes
		/// the images with the control.
		/// </summary>
		private IContainer components;

		public HuntControl()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// Only on an explicit Dispose (disposing true) are the managed components released;
			// the finalizer path leaves them alone.
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		#region Methods

		public string Url
		{
			get { return txtUrlSingle.Text; }
			set { txtUrlSingle.Text = value; }
		}

		public int Depth
		{
			// The decimal value is cast to int. Setting a value outside the box's Minimum and
			// Maximum throws ArgumentOutOfRangeException.
			get { return (int)nudDepth.Value; }
			set { nudDepth.Value = value; }
		}

		public int WorkinThread
		{
			// nudThreads has Minimum 1, so setting WorkinThread to 0 throws rather than clamping.
			get { return (int)nudThreads.Value; }
			set { nudThreads.Value = value; }
		}

		public void startProgress()
		{
			// A marquee bar animates without regard to Value, so no progress count is needed while
			// hunting.
			prgHunt.Style = ProgressBarStyle.Marquee;
		}

		public void stopProgress()
		{
			prgHunt.Style = ProgressBarStyle.Blocks;
			// Resetting Value to 0 leaves the bar empty once it is back in Blocks style.
			prgHunt.Value = 0;
		}

		/// <summary>
		/// True: found proxies go straight to the Analyzer, the link says so. False: they go to the hunted list.
		/// </summary>
		public void ShowAnalzedState(bool State)
		{
			// Routed through OnOwnThread, so it can be called from a hunting thread as well as
			// from the control's own thread.
			OnOwnThread(delegate { LinkLableAnalyzer.Visible = State; });
		}

		// The hunting threads change the lists and texts through this; under Mono the controls are not
		// safe to change from them, so the change runs on the control's own thread.
		public void OnOwnThread(MethodInvoker Action)
		{
			// BeginInvoke queues Action and returns at once, so the caller goes on before the
			// change is applied. On the control's thread Action runs immediately.
			if (InvokeRequired)
				BeginInvoke(Action);
			else
				Action();
		}

		/// <summary>
		/// Adds the given items themselves, not copies. A ListViewItem can belong to only one
		/// ListView, so an item still in another list throws. This does not go through OnOwnThread,
		/// so call it on the control's thread.
		/// </summary>
		public void FillTheHuntedList(ListViewItem[] Proxies)
		{
			foreach (ListViewItem item in Proxies)
				lsvHuntedProxies.Items.Add(item);
		}

		public ListViewItem[] HuntedProxies
		{
			get
			{
				// These are the list's live items, not clones, unlike GetSelectedList. Clone them
				// before adding them to another ListView.
				ListViewItem[] items = new ListViewItem[lsvHuntedProxies.Items.Count];
				lsvHuntedProxies.Items.CopyTo(items, 0);
				return items;
			}
		}

		public ListViewItem[] GetSelectedList()
		{
			ListViewItem[] items = new ListViewItem[lsvHuntedProxies.SelectedItems.Count];
			for (int i = 0; i < items.Length; i++)
				items[i] = (ListViewItem)lsvHuntedProxies.SelectedItems[i].Clone();
			return items;
		}

		public void GetSelectedList(ref ListViewItem[] Items)
		{
			Items = GetSelectedList();
		}

		public void RemoveSelected()
		{
			foreach (ListViewItem item in lsvHuntedProxies.SelectedItems)
				item.Remove();
			// Called directly so the Remove, Copy, Cut and Delete commands are disabled once the
			// selection is gone.
			lsvHuntedProxies_SelectedIndexChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Removes the rows whose proxy (column 0) and port (column 1) match one of the given items.
		/// </summary>
		public void RemoveList(ListViewItem[] Proxies)
		{
			// Walks from the end so removing row i does not shift rows still to be checked. With
			// rows A, B, C, removing C at i = 2 leaves B at index 1. The match is exact and
			// case-sensitive, and an empty Proxies array removes nothing.
			for (int i = lsvHuntedProxies.Items.Count - 1; i >= 0; i--)
			{
				ListViewItem row = lsvHuntedProxies.Items[i];
				foreach (ListViewItem item in Proxies)
				{
					if (row.SubItems[0].Text == item.SubItems[0].Text && row.SubItems[1].Text == item.SubItems[1].Text)
					{
						row.Remove();
						// One match is enough for a row, so the rest of Proxies is skipped.
						break;
					}
				}
			}
			lsvHuntedProxies_SelectedIndexChanged(this, EventArgs.Empty);
		}

		public void SelectAll()
		{
			foreach (ListViewItem item in lsvHuntedProxies.Items)
				item.Selected = true;
		}

		public void ClearList()
		{
			lsvHuntedProxies.Items.Clear();
			lsvHuntedProxies_SelectedIndexChanged(this, EventArgs.Empty);
		}

		public void SelectAllURLS()
		{
			foreach (ListViewItem item in lsbUrls.Items)
				item.Selected = true;
		}

		public ListViewItem[] GetSelectedUrlList()
		{
			ListViewItem[] items = new ListViewItem[lsbUrls.SelectedItems.Count];
			// Returns the live URL rows, not clones.
			lsbUrls.SelectedItems.CopyTo(items, 0);
			return items;
		}

		public void RemoveSelectedUrls()
		{
			foreach (ListViewItem item in lsbUrls.SelectedItems)
				item.Remove();
			lsbUrls_SelectedIndexChanged(this, EventArgs.Empty);
		}
		#endregion

		private void lsvHuntedProxies_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Export to the Analyzer is left out: MainForm enables it by the "use analyzer" box.
			tlbtnRemove.Enabled = tlbtnCopy.Enabled = tlbtnCut.Enabled =
				nmiCopy.Enabled = mniCutHunter.Enabled = mniDeleteHunted.Enabled = lsvHuntedProxies.SelectedItems.Count > 0;
		}

		private void lsbUrls_SelectedIndexChanged(object sender, EventArgs e)
		{
			tlbtnRemoveUrl.Enabled = mniRemoveUrls.Enabled = lsbUrls.SelectedItems.Count > 0;
		}

		private void lsbCash_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedItem is null when the selection is cleared, and the URL entry is then left
			// unchanged.
			if (lsbCash.SelectedItem != null)
				txtUrlSingle.Text = lsbCash.SelectedItem.ToString();
		}

		private void rdbUrl_CheckedChanged(object sender, EventArgs e)
		{
			// The URL list is hunted from the URL entry, a file or folder from the path.
			txtUrlSingle.Enabled = btnGo.Enabled = rdbUrl.Checked;
			// The two radio buttons toggle together, so this one handler also covers checking
			// rdbFileOrFolder.
			txtFileOrFolderPath.Enabled = btnBrowse.Enabled = !rdbUrl.Checked;
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			// The point (0, Height) is in the button's own coordinates, so the File/Folder menu
			// opens at the button's lower-left corner.
			contextMenuBrowse.Show(btnBrowse, new System.Drawing.Point(0, btnBrowse.Height));
		}
	}
}
