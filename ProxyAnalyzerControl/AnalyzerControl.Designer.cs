namespace ProxyAnalyzerControl
{
	partial class AnalyzerControl
	{
		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tbrAnalyzer = new System.Windows.Forms.ToolBar();
			this.tlbAnalyzedProxies = new System.Windows.Forms.ToolBar();
			this.tlbtnImport = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.tlbtnPlay = new OwnThreadButton();
			this.tlbtnPause = new OwnThreadButton();
			this.tlbtnStop = new OwnThreadButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.tlbtnRemove = new System.Windows.Forms.ToolBarButton();
			this.tlbtnClear = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.tlbtnCut = new System.Windows.Forms.ToolBarButton();
			this.tlbtnCopy = new System.Windows.Forms.ToolBarButton();
			this.tlbtnPaste = new System.Windows.Forms.ToolBarButton();
			this.tlbtnExport = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
			this.tlbtnRemoveAnalyzed = new System.Windows.Forms.ToolBarButton();
			this.tlbtnClearAnlyzed = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
			this.tlbtnCutAnalyzed = new System.Windows.Forms.ToolBarButton();
			this.tlbtnCopyAnalyzer = new System.Windows.Forms.ToolBarButton();
			this.tlbtnRefreshAnalyzing = new OwnThreadButton();
			this.contextImport = new System.Windows.Forms.ContextMenu();
			this.mnifromText = new System.Windows.Forms.MenuItem();
			this.mniFromXml = new System.Windows.Forms.MenuItem();
			this.contextExport = new System.Windows.Forms.ContextMenu();
			this.mniTotext = new System.Windows.Forms.MenuItem();
			this.mniToXml = new System.Windows.Forms.MenuItem();
			this.contextMenuHunted = new System.Windows.Forms.ContextMenu();
			this.mniCutAnalyzer = new System.Windows.Forms.MenuItem();
			this.mniCopyAnalyzer = new System.Windows.Forms.MenuItem();
			this.nmiPaste = new System.Windows.Forms.MenuItem();
			this.mniRemoveHunted = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mniSelectAllAnalyzer = new System.Windows.Forms.MenuItem();
			this.mniGetFromHunter = new System.Windows.Forms.MenuItem();
			this.contextMenuAnalyzed = new System.Windows.Forms.ContextMenu();
			this.mniCutAnalyzed = new System.Windows.Forms.MenuItem();
			this.mniCopyAnalyzed = new System.Windows.Forms.MenuItem();
			this.mniRemove = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.mniSelectAllAbalyzed = new System.Windows.Forms.MenuItem();
			this.lsvHuntedProxies = new System.Windows.Forms.ListView();
			this.lsvAnlyzedProxy = new System.Windows.Forms.ListView();
			this.columnHeaderProxy = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderPort = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderTime = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderRank = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderLocation = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderSuccess = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderFail = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderAnaProxy = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderAnaPort = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderAnaType = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderAnaTime = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderAnaRank = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderAnaLocation = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderAnaSuccess = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderAnaFail = new System.Windows.Forms.ColumnHeader();
			this.ProxiesImageList = new System.Windows.Forms.ImageList(this.components);
			this.pnlHunted = new System.Windows.Forms.Panel();
			this.pnlAnalyzed = new System.Windows.Forms.Panel();
			this.pnlOptions = new System.Windows.Forms.Panel();
			this.lblTrials = new System.Windows.Forms.Label();
			this.lblMaxFail = new System.Windows.Forms.Label();
			this.lblThreads = new System.Windows.Forms.Label();
			this.lblRefresh = new System.Windows.Forms.Label();
			this.lblSucc = new System.Windows.Forms.Label();
			this.lblFail = new System.Windows.Forms.Label();
			this.lblLog = new System.Windows.Forms.Label();
			this.nmimaxTrials = new System.Windows.Forms.NumericUpDown();
			this.nmiMaxFail = new System.Windows.Forms.NumericUpDown();
			this.nmiThreads = new System.Windows.Forms.NumericUpDown();
			this.nmiRefreshInterval = new System.Windows.Forms.NumericUpDown();
			this.chkAutoRefresh = new System.Windows.Forms.CheckBox();
			this.chkAutoDelete = new System.Windows.Forms.CheckBox();
			this.txtSucc = new System.Windows.Forms.TextBox();
			this.txtFail = new System.Windows.Forms.TextBox();
			this.txtLog = new System.Windows.Forms.TextBox();
			this.prgAnalyzing = new System.Windows.Forms.ProgressBar();
			this.timerRefresh = new System.Windows.Forms.Timer(this.components);
			this.pnlHunted.SuspendLayout();
			this.pnlAnalyzed.SuspendLayout();
			this.pnlOptions.SuspendLayout();
			this.SuspendLayout();
			// tbrAnalyzer
			this.tbrAnalyzer.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
				this.tlbtnImport,
				this.toolBarButton1,
				this.tlbtnPlay,
				this.tlbtnPause,
				this.tlbtnStop,
				this.toolBarButton2,
				this.tlbtnRemove,
				this.tlbtnClear,
				this.toolBarButton3,
				this.tlbtnCut,
				this.tlbtnCopy,
				this.tlbtnPaste});
			this.tbrAnalyzer.Dock = System.Windows.Forms.DockStyle.Top;
			this.tlbtnImport.Text = "Import";
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tlbtnPlay.Text = "Play";
			this.tlbtnPause.Text = "Pause";
			this.tlbtnPause.Enabled = false;
			this.tlbtnStop.Text = "Stop";
			this.tlbtnStop.Enabled = false;
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tlbtnRemove.Text = "Remove";
			this.tlbtnRemove.Enabled = false;
			this.tlbtnClear.Text = "Clear";
			this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tlbtnCut.Text = "Cut";
			this.tlbtnCut.Enabled = false;
			this.tlbtnCopy.Text = "Copy";
			this.tlbtnCopy.Enabled = false;
			this.tlbtnPaste.Text = "Paste";
			// tlbAnalyzedProxies
			this.tlbAnalyzedProxies.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
				this.tlbtnExport,
				this.toolBarButton4,
				this.tlbtnRemoveAnalyzed,
				this.tlbtnClearAnlyzed,
				this.toolBarButton5,
				this.tlbtnCutAnalyzed,
				this.tlbtnCopyAnalyzer,
				this.tlbtnRefreshAnalyzing});
			this.tlbAnalyzedProxies.Dock = System.Windows.Forms.DockStyle.Top;
			this.tlbtnExport.Text = "Export";
			this.toolBarButton4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tlbtnRemoveAnalyzed.Text = "Remove";
			this.tlbtnRemoveAnalyzed.Enabled = false;
			this.tlbtnClearAnlyzed.Text = "Clear";
			this.toolBarButton5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tlbtnCutAnalyzed.Text = "Cut";
			this.tlbtnCutAnalyzed.Enabled = false;
			this.tlbtnCopyAnalyzer.Text = "Copy";
			this.tlbtnCopyAnalyzer.Enabled = false;
			this.tlbtnRefreshAnalyzing.Text = "Refresh";
			// contextImport
			this.contextImport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnifromText,
				this.mniFromXml});
			this.mnifromText.Text = "From text file...";
			this.mniFromXml.Text = "From XML file...";
			// contextExport
			this.contextExport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mniTotext,
				this.mniToXml});
			this.mniTotext.Text = "To text file...";
			this.mniToXml.Text = "To XML file...";
			// contextMenuHunted
			this.contextMenuHunted.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mniCutAnalyzer,
				this.mniCopyAnalyzer,
				this.nmiPaste,
				this.mniRemoveHunted,
				this.menuItem1,
				this.mniSelectAllAnalyzer,
				this.mniGetFromHunter});
			this.mniCutAnalyzer.Text = "Cut";
			this.mniCutAnalyzer.Enabled = false;
			this.mniCopyAnalyzer.Text = "Copy";
			this.mniCopyAnalyzer.Enabled = false;
			this.nmiPaste.Text = "Paste";
			this.mniRemoveHunted.Text = "Remove";
			this.mniRemoveHunted.Enabled = false;
			this.menuItem1.Text = "-";
			this.mniSelectAllAnalyzer.Text = "Select all";
			this.mniGetFromHunter.Text = "Get from hunter";
			// contextMenuAnalyzed
			this.contextMenuAnalyzed.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mniCutAnalyzed,
				this.mniCopyAnalyzed,
				this.mniRemove,
				this.menuItem2,
				this.mniSelectAllAbalyzed});
			this.mniCutAnalyzed.Text = "Cut";
			this.mniCutAnalyzed.Enabled = false;
			this.mniCopyAnalyzed.Text = "Copy";
			this.mniCopyAnalyzed.Enabled = false;
			this.mniRemove.Text = "Remove";
			this.mniRemove.Enabled = false;
			this.menuItem2.Text = "-";
			this.mniSelectAllAbalyzed.Text = "Select all";
			// lsvHuntedProxies
			this.lsvHuntedProxies.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeaderProxy,
				this.columnHeaderPort,
				this.columnHeaderType,
				this.columnHeaderTime,
				this.columnHeaderRank,
				this.columnHeaderLocation,
				this.columnHeaderSuccess,
				this.columnHeaderFail});
			this.lsvHuntedProxies.ContextMenu = this.contextMenuHunted;
			this.lsvHuntedProxies.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lsvHuntedProxies.FullRowSelect = true;
			this.lsvHuntedProxies.SmallImageList = this.ProxiesImageList;
			this.lsvHuntedProxies.View = System.Windows.Forms.View.Details;
			this.lsvHuntedProxies.SelectedIndexChanged += new System.EventHandler(this.lsvHuntedProxies_SelectedIndexChanged);
			this.columnHeaderProxy.Text = "Proxy";
			this.columnHeaderProxy.Width = 110;
			this.columnHeaderPort.Text = "Port";
			this.columnHeaderPort.Width = 50;
			this.columnHeaderType.Text = "Type";
			this.columnHeaderType.Width = 70;
			this.columnHeaderTime.Text = "Average time";
			this.columnHeaderTime.Width = 85;
			this.columnHeaderRank.Text = "Rank";
			this.columnHeaderRank.Width = 50;
			this.columnHeaderLocation.Text = "Location";
			this.columnHeaderLocation.Width = 90;
			this.columnHeaderSuccess.Text = "Success";
			this.columnHeaderSuccess.Width = 55;
			this.columnHeaderFail.Text = "Fail";
			this.columnHeaderFail.Width = 45;
			// lsvAnlyzedProxy
			this.lsvAnlyzedProxy.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeaderAnaProxy,
				this.columnHeaderAnaPort,
				this.columnHeaderAnaType,
				this.columnHeaderAnaTime,
				this.columnHeaderAnaRank,
				this.columnHeaderAnaLocation,
				this.columnHeaderAnaSuccess,
				this.columnHeaderAnaFail});
			this.lsvAnlyzedProxy.ContextMenu = this.contextMenuAnalyzed;
			this.lsvAnlyzedProxy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lsvAnlyzedProxy.FullRowSelect = true;
			this.lsvAnlyzedProxy.SmallImageList = this.ProxiesImageList;
			this.lsvAnlyzedProxy.View = System.Windows.Forms.View.Details;
			this.lsvAnlyzedProxy.SelectedIndexChanged += new System.EventHandler(this.lsvAnlyzedProxy_SelectedIndexChanged);
			this.columnHeaderAnaProxy.Text = "Proxy";
			this.columnHeaderAnaProxy.Width = 110;
			this.columnHeaderAnaPort.Text = "Port";
			this.columnHeaderAnaPort.Width = 50;
			this.columnHeaderAnaType.Text = "Type";
			this.columnHeaderAnaType.Width = 70;
			this.columnHeaderAnaTime.Text = "Average time";
			this.columnHeaderAnaTime.Width = 85;
			this.columnHeaderAnaRank.Text = "Rank";
			this.columnHeaderAnaRank.Width = 50;
			this.columnHeaderAnaLocation.Text = "Location";
			this.columnHeaderAnaLocation.Width = 90;
			this.columnHeaderAnaSuccess.Text = "Success";
			this.columnHeaderAnaSuccess.Width = 55;
			this.columnHeaderAnaFail.Text = "Fail";
			this.columnHeaderAnaFail.Width = 45;
			// pnlHunted
			this.pnlHunted.Controls.Add(this.lsvHuntedProxies);
			this.pnlHunted.Controls.Add(this.tbrAnalyzer);
			this.pnlHunted.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHunted.Size = new System.Drawing.Size(560, 250);
			// pnlAnalyzed
			this.pnlAnalyzed.Controls.Add(this.lsvAnlyzedProxy);
			this.pnlAnalyzed.Controls.Add(this.tlbAnalyzedProxies);
			this.pnlAnalyzed.Dock = System.Windows.Forms.DockStyle.Fill;
			// pnlOptions
			this.pnlOptions.Controls.Add(this.lblTrials);
			this.pnlOptions.Controls.Add(this.nmimaxTrials);
			this.pnlOptions.Controls.Add(this.lblMaxFail);
			this.pnlOptions.Controls.Add(this.nmiMaxFail);
			this.pnlOptions.Controls.Add(this.lblThreads);
			this.pnlOptions.Controls.Add(this.nmiThreads);
			this.pnlOptions.Controls.Add(this.lblRefresh);
			this.pnlOptions.Controls.Add(this.nmiRefreshInterval);
			this.pnlOptions.Controls.Add(this.chkAutoRefresh);
			this.pnlOptions.Controls.Add(this.chkAutoDelete);
			this.pnlOptions.Controls.Add(this.lblSucc);
			this.pnlOptions.Controls.Add(this.txtSucc);
			this.pnlOptions.Controls.Add(this.lblFail);
			this.pnlOptions.Controls.Add(this.txtFail);
			this.pnlOptions.Controls.Add(this.prgAnalyzing);
			this.pnlOptions.Controls.Add(this.lblLog);
			this.pnlOptions.Controls.Add(this.txtLog);
			this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlOptions.Size = new System.Drawing.Size(200, 520);
			this.lblTrials.Location = new System.Drawing.Point(8, 10);
			this.lblTrials.Text = "Trials:";
			this.nmimaxTrials.Location = new System.Drawing.Point(110, 8);
			this.nmimaxTrials.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.nmimaxTrials.Size = new System.Drawing.Size(80, 20);
			this.nmimaxTrials.Value = new decimal(new int[] {3, 0, 0, 0});
			this.lblMaxFail.Location = new System.Drawing.Point(8, 36);
			this.lblMaxFail.Text = "Max fails:";
			this.nmiMaxFail.Location = new System.Drawing.Point(110, 34);
			this.nmiMaxFail.Size = new System.Drawing.Size(80, 20);
			this.nmiMaxFail.Value = new decimal(new int[] {1, 0, 0, 0});
			this.lblThreads.Location = new System.Drawing.Point(8, 62);
			this.lblThreads.Text = "Threads:";
			this.nmiThreads.Location = new System.Drawing.Point(110, 60);
			this.nmiThreads.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.nmiThreads.Size = new System.Drawing.Size(80, 20);
			this.nmiThreads.Value = new decimal(new int[] {10, 0, 0, 0});
			this.lblRefresh.Location = new System.Drawing.Point(8, 88);
			this.lblRefresh.Text = "Refresh (sec):";
			this.nmiRefreshInterval.Location = new System.Drawing.Point(110, 86);
			this.nmiRefreshInterval.Maximum = new decimal(new int[] {3600, 0, 0, 0});
			this.nmiRefreshInterval.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.nmiRefreshInterval.Size = new System.Drawing.Size(80, 20);
			this.nmiRefreshInterval.Value = new decimal(new int[] {60, 0, 0, 0});
			this.nmiRefreshInterval.ValueChanged += new System.EventHandler(this.nmiRefreshInterval_ValueChanged);
			this.chkAutoRefresh.Location = new System.Drawing.Point(8, 112);
			this.chkAutoRefresh.Size = new System.Drawing.Size(182, 20);
			this.chkAutoRefresh.Text = "Auto refresh";
			this.chkAutoRefresh.CheckedChanged += new System.EventHandler(this.chkAutoRefresh_CheckedChanged);
			this.chkAutoDelete.Location = new System.Drawing.Point(8, 134);
			this.chkAutoDelete.Size = new System.Drawing.Size(182, 20);
			this.chkAutoDelete.Text = "Auto delete failed proxies";
			this.lblSucc.Location = new System.Drawing.Point(8, 162);
			this.lblSucc.Text = "Success:";
			this.txtSucc.Location = new System.Drawing.Point(110, 160);
			this.txtSucc.ReadOnly = true;
			this.txtSucc.Size = new System.Drawing.Size(80, 20);
			this.txtSucc.Text = "0";
			this.lblFail.Location = new System.Drawing.Point(8, 188);
			this.lblFail.Text = "Failed:";
			this.txtFail.Location = new System.Drawing.Point(110, 186);
			this.txtFail.ReadOnly = true;
			this.txtFail.Size = new System.Drawing.Size(80, 20);
			this.txtFail.Text = "0";
			this.prgAnalyzing.Location = new System.Drawing.Point(8, 214);
			this.prgAnalyzing.Size = new System.Drawing.Size(182, 16);
			this.lblLog.Location = new System.Drawing.Point(8, 238);
			this.lblLog.Text = "Log:";
			this.txtLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtLog.Location = new System.Drawing.Point(8, 258);
			this.txtLog.Multiline = true;
			this.txtLog.ReadOnly = true;
			this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtLog.Size = new System.Drawing.Size(182, 254);
			// timerRefresh
			this.timerRefresh.Interval = 60000;
			// AnalyzerControl
			this.Controls.Add(this.pnlAnalyzed);
			this.Controls.Add(this.pnlHunted);
			this.Controls.Add(this.pnlOptions);
			this.Name = "AnalyzerControl";
			this.Size = new System.Drawing.Size(760, 520);
			this.pnlHunted.ResumeLayout(false);
			this.pnlAnalyzed.ResumeLayout(false);
			this.pnlOptions.ResumeLayout(false);
			this.pnlOptions.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
