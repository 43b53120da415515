using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ProxyAnalyzerControl
{
	/// <summary>
	/// The Proxy Analyzer tool: the waiting and analyzed lists, their tool bars and the options.
	/// The analysis itself runs in MainForm.
	/// </summary>
	public partial class AnalyzerControl : System.Windows.Forms.UserControl
	{
		public ToolBar tbrAnalyzer;
		public ToolBarButton tlbtnImport;
		public OwnThreadButton tlbtnPlay;
		public OwnThreadButton tlbtnPause;
		public OwnThreadButton tlbtnStop;
		public ToolBarButton tlbtnRemove;
		public ToolBarButton tlbtnClear;
		public ToolBarButton tlbtnCut;
		public ToolBarButton tlbtnCopy;
		public ToolBarButton tlbtnPaste;
		private ToolBarButton toolBarButton1;
		private ToolBarButton toolBarButton2;
		private ToolBarButton toolBarButton3;
		public ToolBar tlbAnalyzedProxies;
		public ToolBarButton tlbtnExport;
		public ToolBarButton tlbtnRemoveAnalyzed;
		public ToolBarButton tlbtnClearAnlyzed;
		public ToolBarButton tlbtnCutAnalyzed;
		public ToolBarButton tlbtnCopyAnalyzer;
		public OwnThreadButton tlbtnRefreshAnalyzing;
		private ToolBarButton toolBarButton4;
		private ToolBarButton toolBarButton5;
		public ContextMenu contextImport;
		public MenuItem mnifromText;
		public MenuItem mniFromXml;
		public ContextMenu contextExport;
		public MenuItem mniTotext;
		public MenuItem mniToXml;
		private ContextMenu contextMenuHunted;
		public MenuItem mniCutAnalyzer;
		public MenuItem mniCopyAnalyzer;
		public MenuItem nmiPaste;
		public MenuItem mniRemoveHunted;
		private MenuItem menuItem1;
		public MenuItem mniSelectAllAnalyzer;
		public MenuItem mniGetFromHunter;
		private ContextMenu contextMenuAnalyzed;
		public MenuItem mniCutAnalyzed;
		public MenuItem mniCopyAnalyzed;
		public MenuItem mniRemove;
		private MenuItem menuItem2;
		public MenuItem mniSelectAllAbalyzed;
		public ListView lsvHuntedProxies;
		public ListView lsvAnlyzedProxy;
		private ColumnHeader columnHeaderProxy;
		private ColumnHeader columnHeaderPort;
		private ColumnHeader columnHeaderType;
		private ColumnHeader columnHeaderTime;
		private ColumnHeader columnHeaderRank;
		private ColumnHeader columnHeaderLocation;
		private ColumnHeader columnHeaderSuccess;
		private ColumnHeader columnHeaderFail;
		private ColumnHeader columnHeaderAnaProxy;
		private ColumnHeader columnHeaderAnaPort;
		private ColumnHeader columnHeaderAnaType;
		private ColumnHeader columnHeaderAnaTime;
		private ColumnHeader columnHeaderAnaRank;
		private ColumnHeader columnHeaderAnaLocation;
		private ColumnHeader columnHeaderAnaSuccess;
		private ColumnHeader columnHeaderAnaFail;
		private ImageList ProxiesImageList;
		private Panel pnlHunted;
		private Panel pnlAnalyzed;
		private Panel pnlOptions;
		private Label lblTrials;
		private Label lblMaxFail;
		private Label lblThreads;
		private Label lblRefresh;
		private Label lblSucc;
		private Label lblFail;
		private Label lblLog;
		public NumericUpDown nmimaxTrials;
		public NumericUpDown nmiMaxFail;
		public NumericUpDown nmiThreads;
		public NumericUpDown nmiRefreshInterval;
		private CheckBox chkAutoRefresh;
		private CheckBox chkAutoDelete;
		private TextBox txtSucc;
		private TextBox txtFail;
		private TextBox txtLog;
		private ProgressBar prgAnalyzing;
		public Timer timerRefresh;
		private IContainer components;

		// The thread count in force; MainForm compares it with WorkinThread when the value changes.
		public int CurrentThreads;

		public AnalyzerControl()
		{
			InitializeComponent();
			// Blank placeholders for the missing art, up to the highest index used (25).
			for (int i = 0; i <= 25; i++)
				ProxiesImageList.Images.Add(new System.Drawing.Bitmap(16, 16));
			CurrentThreads = WorkinThread;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		#region Lists

		public void FillTheHuntedList(ListViewItem[] Proxies)
		{
			lock (lsvHuntedProxies)
				lsvHuntedProxies.Items.AddRange(Proxies);
		}

		public void FillTheAnalyzedList(ListViewItem[] Proxies)
		{
			lock (lsvAnlyzedProxy)
				lsvAnlyzedProxy.Items.AddRange(Proxies);
			UpdateSucc();
		}

		public void InserOneItemInHunted(ListViewItem Item)
		{
			OnOwnThread(delegate { lsvHuntedProxies.Items.Add(Item); });
		}

		public void InsertitemInAnalyzed(ListViewItem Item)
		{
			OnOwnThread(delegate
			{
				lsvAnlyzedProxy.Items.Add(Item);
				UpdateSucc();
			});
		}

		// The selected rows, cloned, of the waiting list (Hunted true) or the analyzed list.
		public void GetSelectedList(ref ListViewItem[] List, bool Hunted)
		{
			ListView lsv = ListOf(Hunted);
			List = new ListViewItem[lsv.SelectedItems.Count];
			for (int i = 0; i < List.Length; i++)
				List[i] = (ListViewItem)lsv.SelectedItems[i].Clone();
		}

		public void RemoveSelected(bool Hunted)
		{
			ListView lsv = ListOf(Hunted);
			lock (lsv)
			{
				// Copied first, so removing does not change the collection walked.
				ListViewItem[] Items = new ListViewItem[lsv.SelectedItems.Count];
				lsv.SelectedItems.CopyTo(Items, 0);
				foreach (ListViewItem Item in Items)
					Item.Remove();
			}
			if (Hunted)
				lsvHuntedProxies_SelectedIndexChanged(lsv, EventArgs.Empty);
			else
			{
				lsvAnlyzedProxy_SelectedIndexChanged(lsv, EventArgs.Empty);
				UpdateSucc();
			}
		}

		public void SelectAll(bool Hunted)
		{
			foreach (ListViewItem Item in ListOf(Hunted).Items)
				Item.Selected = true;
		}

		public void ClearAll()
		{
			lock (lsvHuntedProxies)
				lsvHuntedProxies.Items.Clear();
			lsvHuntedProxies_SelectedIndexChanged(lsvHuntedProxies, EventArgs.Empty);
		}

		public void ClearTheAnalyzedList()
		{
			lock (lsvAnlyzedProxy)
				lsvAnlyzedProxy.Items.Clear();
			lsvAnlyzedProxy_SelectedIndexChanged(lsvAnlyzedProxy, EventArgs.Empty);
			UpdateSucc();
		}

		// Shows the waiting row of this proxy as being analyzed.
		public void MarkIp(string Ip)
		{
			OnOwnThread(delegate
			{
				ListViewItem Item = FindIp(lsvHuntedProxies, Ip);
				if (Item != null)
					Item.ImageIndex = 18;
			});
		}

		// Removes the waiting row of this proxy when Delete, else shows it as working (4) or failed (5).
		public void MarkIp(string Ip, bool Success, bool Delete)
		{
			OnOwnThread(delegate
			{
				ListViewItem Item = FindIp(lsvHuntedProxies, Ip);
				if (Item == null)
					return;
				if (Delete)
					Item.Remove();
				else
					Item.ImageIndex = Success ? 4 : 5;
			});
		}

		// Shows analyzed row Index as being refreshed.
		public void MarkIp(int Index)
		{
			OnOwnThread(delegate { lsvAnlyzedProxy.Items[Index].ImageIndex = 18; });
		}

		// Shows the analyzed row of this proxy as working or failed; a failed one is removed when Delete.
		public void MarkIpAna(string Ip, bool Success, bool Delete)
		{
			OnOwnThread(delegate
			{
				ListViewItem Item = FindIp(lsvAnlyzedProxy, Ip);
				if (Item == null)
					return;
				if (!Success && Delete)
					Item.Remove();
				else
					Item.ImageIndex = Success ? 4 : 5;
				UpdateSucc();
			});
		}

		// The worker threads call the methods above; under Mono the lists and text boxes are not safe
		// to change from them, so the change runs on the control's own thread.
		private void OnOwnThread(MethodInvoker Action)
		{
			if (InvokeRequired)
				BeginInvoke(Action);
			else
				Action();
		}

		private ListView ListOf(bool Hunted)
		{
			return Hunted ? lsvHuntedProxies : lsvAnlyzedProxy;
		}

		private ListViewItem FindIp(ListView List, string Ip)
		{
			foreach (ListViewItem Item in List.Items)
				if (Item.Text == Ip)
					return Item;
			return null;
		}

		private void UpdateSucc()
		{
			succ = lsvAnlyzedProxy.Items.Count.ToString();
			ShowTexts();
		}

		// The workers also set the fail count and the log: the texts are kept here and shown on
		// the control's own thread.
		private string succ = "0", fail = "0", log = "";

		private void ShowTexts()
		{
			OnOwnThread(delegate
			{
				txtSucc.Text = succ;
				txtFail.Text = fail;
				txtLog.Text = log;
			});
		}
		#endregion

		#region Properties

		public ListViewItem[] HuntedProxies
		{
			get { return ItemsOf(lsvHuntedProxies); }
		}

		public ListViewItem[] AnalyzedProxies
		{
			get { return ItemsOf(lsvAnlyzedProxy); }
		}

		private ListViewItem[] ItemsOf(ListView List)
		{
			ListViewItem[] Items = new ListViewItem[List.Items.Count];
			List.Items.CopyTo(Items, 0);
			return Items;
		}

		public bool PlayStatus
		{
			get { return tlbtnPlay.Enabled; }
			set { tlbtnPlay.Enabled = value; }
		}

		public bool PauseStatus
		{
			get { return tlbtnPause.Enabled; }
			set { tlbtnPause.Enabled = value; }
		}

		public bool StopStatus
		{
			get { return tlbtnStop.Enabled; }
			set { tlbtnStop.Enabled = value; }
		}

		public int NumberOfTrials
		{
			get { return Convert.ToInt32(nmimaxTrials.Value); }
			set { nmimaxTrials.Value = value; }
		}

		public int MaximumFails
		{
			get { return Convert.ToInt32(nmiMaxFail.Value); }
			set { nmiMaxFail.Value = value; }
		}

		public int WorkinThread
		{
			get { return Convert.ToInt32(nmiThreads.Value); }
			set { nmiThreads.Value = value; }
		}

		public bool AutoDelete
		{
			get { return chkAutoDelete.Checked; }
			set { chkAutoDelete.Checked = value; }
		}

		public bool AutoRefresh
		{
			get { return chkAutoRefresh.Checked; }
			set { chkAutoRefresh.Checked = value; }
		}

		// Kept equal to the number of analyzed rows by the list methods.
		public string Succ
		{
			get { return succ; }
		}

		public string Fail
		{
			get { return fail; }
			set { fail = value; ShowTexts(); }
		}

		public string Log
		{
			get { return log; }
			set { log = value; ShowTexts(); }
		}
		#endregion

		#region Progress

		// Also called from the analysis threads, as are the button states below.
		public void startProgress()
		{
			OnOwnThread(delegate { prgAnalyzing.Style = ProgressBarStyle.Marquee; });
		}

		public void stopProgress()
		{
			OnOwnThread(delegate
			{
				prgAnalyzing.Style = ProgressBarStyle.Blocks;
				prgAnalyzing.Value = 0;
			});
		}
		#endregion

		private void lsvHuntedProxies_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Remove, cut and copy follow the selection; paste, clear and select all stay enabled.
			tlbtnRemove.Enabled = tlbtnCut.Enabled = tlbtnCopy.Enabled = mniRemoveHunted.Enabled =
				mniCutAnalyzer.Enabled = mniCopyAnalyzer.Enabled = lsvHuntedProxies.SelectedItems.Count > 0;
		}

		private void lsvAnlyzedProxy_SelectedIndexChanged(object sender, EventArgs e)
		{
			tlbtnRemoveAnalyzed.Enabled = tlbtnCutAnalyzed.Enabled = tlbtnCopyAnalyzer.Enabled = mniRemove.Enabled =
				mniCutAnalyzed.Enabled = mniCopyAnalyzed.Enabled = lsvAnlyzedProxy.SelectedItems.Count > 0;
		}

		private void chkAutoRefresh_CheckedChanged(object sender, EventArgs e)
		{
			// MainForm handles the ticks.
			timerRefresh.Enabled = chkAutoRefresh.Checked;
		}

		private void nmiRefreshInterval_ValueChanged(object sender, EventArgs e)
		{
			// The interval is set in seconds.
			timerRefresh.Interval = Convert.ToInt32(nmiRefreshInterval.Value) * 1000;
		}
	}

	/// <summary>
	/// A tool bar button whose Enabled the analysis threads set: the change runs on the tool bar's thread.
	/// </summary>
	public class OwnThreadButton : ToolBarButton
	{
		public new bool Enabled
		{
			get { return base.Enabled; }
			set
			{
				if (Parent != null && Parent.InvokeRequired)
					Parent.BeginInvoke((MethodInvoker)delegate { base.Enabled = value; });
				else
					base.Enabled = value;
			}
		}
	}
}
