namespace ProxyHuntControl
{
	public partial class HuntControl
	{
		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ListImageList = new System.Windows.Forms.ImageList(this.components);
			this.grpUrls = new System.Windows.Forms.GroupBox();
			this.lblUrl = new System.Windows.Forms.Label();
			this.txtUrlSingle = new System.Windows.Forms.TextBox();
			this.btnGo = new System.Windows.Forms.Button();
			this.lsbCash = new System.Windows.Forms.ListBox();
			this.pnlUrls = new System.Windows.Forms.Panel();
			this.tlbtnUrls = new System.Windows.Forms.ToolBar();
			this.tlbtnImport = new System.Windows.Forms.ToolBarButton();
			this.tlbtnRemoveUrl = new System.Windows.Forms.ToolBarButton();
			this.tlbtnClearUrls = new System.Windows.Forms.ToolBarButton();
			this.tlbtnClearHistory = new System.Windows.Forms.ToolBarButton();
			this.lsbUrls = new System.Windows.Forms.ListView();
			this.columnHeaderUrl = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderStatus = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDepth = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderProxies = new System.Windows.Forms.ColumnHeader();
			this.contextMenuUrls = new System.Windows.Forms.ContextMenu();
			this.mniImportUrls = new System.Windows.Forms.MenuItem();
			this.mniRemoveUrls = new System.Windows.Forms.MenuItem();
			this.mniSelctAllUrls = new System.Windows.Forms.MenuItem();
			this.grpHunt = new System.Windows.Forms.GroupBox();
			this.rdbUrl = new System.Windows.Forms.RadioButton();
			this.rdbFileOrFolder = new System.Windows.Forms.RadioButton();
			this.txtFileOrFolderPath = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.contextMenuBrowse = new System.Windows.Forms.ContextMenu();
			this.mniHuntFromFile = new System.Windows.Forms.MenuItem();
			this.mniHuntfromFolder = new System.Windows.Forms.MenuItem();
			this.lblDepth = new System.Windows.Forms.Label();
			this.nudDepth = new System.Windows.Forms.NumericUpDown();
			this.lblThreads = new System.Windows.Forms.Label();
			this.nudThreads = new System.Windows.Forms.NumericUpDown();
			this.chkExculdeServer = new System.Windows.Forms.CheckBox();
			this.chkUsingAnalyzer = new System.Windows.Forms.CheckBox();
			this.btnAdvanced = new System.Windows.Forms.Button();
			this.btnBeginHunt = new System.Windows.Forms.Button();
			this.btnStopHunt = new System.Windows.Forms.Button();
			this.prgHunt = new System.Windows.Forms.ProgressBar();
			this.txtLog = new System.Windows.Forms.TextBox();
			this.grpHunted = new System.Windows.Forms.GroupBox();
			this.tlbProxiesList = new System.Windows.Forms.ToolBar();
			this.tlbtnSave = new System.Windows.Forms.ToolBarButton();
			this.tlbtnRemove = new System.Windows.Forms.ToolBarButton();
			this.tlbtnClearHuntedList = new System.Windows.Forms.ToolBarButton();
			this.tlbtnCopy = new System.Windows.Forms.ToolBarButton();
			this.tlbtnCut = new System.Windows.Forms.ToolBarButton();
			this.tlbtnPaste = new System.Windows.Forms.ToolBarButton();
			this.tlbtnExportToAnalyzer = new System.Windows.Forms.ToolBarButton();
			this.lsvHuntedProxies = new System.Windows.Forms.ListView();
			this.columnHeaderProxy = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderPort = new System.Windows.Forms.ColumnHeader();
			this.contextMenuHunted = new System.Windows.Forms.ContextMenu();
			this.nmiCopy = new System.Windows.Forms.MenuItem();
			this.mniCutHunter = new System.Windows.Forms.MenuItem();
			this.nmiPaste = new System.Windows.Forms.MenuItem();
			this.mniDeleteHunted = new System.Windows.Forms.MenuItem();
			this.mniSelectAllHunter = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mniExportToAnalyzer = new System.Windows.Forms.MenuItem();
			this.contextMenuSave = new System.Windows.Forms.ContextMenu();
			this.mniText = new System.Windows.Forms.MenuItem();
			this.mniXml = new System.Windows.Forms.MenuItem();
			this.pnlHuntedState = new System.Windows.Forms.Panel();
			this.lblNoOfHunted = new System.Windows.Forms.Label();
			this.txtNoOfHuntedProxy = new System.Windows.Forms.TextBox();
			this.LinkLableAnalyzer = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			//
			// ListImageList (blank placeholders up to image 18, the highest index the lists use)
			//
			for (int i = 0; i <= 18; i++)
				this.ListImageList.Images.Add(new System.Drawing.Bitmap(16, 16));
			//
			// grpUrls
			//
			this.grpUrls.Controls.Add(this.pnlUrls);
			this.grpUrls.Controls.Add(this.lsbCash);
			this.grpUrls.Controls.Add(this.btnGo);
			this.grpUrls.Controls.Add(this.txtUrlSingle);
			this.grpUrls.Controls.Add(this.lblUrl);
			this.grpUrls.Dock = System.Windows.Forms.DockStyle.Top;
			this.grpUrls.Size = new System.Drawing.Size(760, 210);
			this.grpUrls.Text = "URLs";
			this.lblUrl.Location = new System.Drawing.Point(8, 21);
			this.lblUrl.Size = new System.Drawing.Size(32, 20);
			this.lblUrl.Text = "URL:";
			this.txtUrlSingle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtUrlSingle.Location = new System.Drawing.Point(40, 18);
			this.txtUrlSingle.Size = new System.Drawing.Size(400, 20);
			this.btnGo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnGo.Location = new System.Drawing.Point(448, 17);
			this.btnGo.Size = new System.Drawing.Size(60, 23);
			this.btnGo.Text = "Go";
			this.lsbCash.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.lsbCash.Location = new System.Drawing.Point(516, 18);
			this.lsbCash.Size = new System.Drawing.Size(236, 184);
			this.lsbCash.SelectedIndexChanged += new System.EventHandler(this.lsbCash_SelectedIndexChanged);
			this.pnlUrls.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.pnlUrls.Controls.Add(this.lsbUrls);
			this.pnlUrls.Controls.Add(this.tlbtnUrls);
			this.pnlUrls.Location = new System.Drawing.Point(8, 46);
			this.pnlUrls.Size = new System.Drawing.Size(500, 156);
			this.tlbtnUrls.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tlbtnUrls.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
				this.tlbtnImport, this.tlbtnRemoveUrl, this.tlbtnClearUrls, this.tlbtnClearHistory});
			this.tlbtnUrls.ButtonSize = new System.Drawing.Size(90, 22);
			this.tlbtnUrls.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.tlbtnImport.Text = "Import URLs";
			this.tlbtnRemoveUrl.Enabled = false;
			this.tlbtnRemoveUrl.Text = "Remove URL";
			this.tlbtnClearUrls.Text = "Clear URLs";
			this.tlbtnClearHistory.Text = "Clear History";
			this.lsbUrls.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeaderUrl, this.columnHeaderStatus, this.columnHeaderDepth, this.columnHeaderProxies});
			this.lsbUrls.ContextMenu = this.contextMenuUrls;
			this.lsbUrls.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lsbUrls.FullRowSelect = true;
			this.lsbUrls.HideSelection = false;
			this.lsbUrls.SmallImageList = this.ListImageList;
			this.lsbUrls.View = System.Windows.Forms.View.Details;
			this.lsbUrls.SelectedIndexChanged += new System.EventHandler(this.lsbUrls_SelectedIndexChanged);
			this.columnHeaderUrl.Text = "URL";
			this.columnHeaderUrl.Width = 260;
			this.columnHeaderStatus.Text = "Status";
			this.columnHeaderStatus.Width = 80;
			this.columnHeaderDepth.Text = "Depth";
			this.columnHeaderDepth.Width = 60;
			this.columnHeaderProxies.Text = "Proxies";
			this.columnHeaderProxies.Width = 60;
			this.contextMenuUrls.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mniImportUrls, this.mniRemoveUrls, this.mniSelctAllUrls});
			this.mniImportUrls.Text = "Import URLs...";
			this.mniRemoveUrls.Enabled = false;
			this.mniRemoveUrls.Text = "Remove";
			this.mniSelctAllUrls.Text = "Select All";
			//
			// grpHunt
			//
			this.grpHunt.Controls.Add(this.txtLog);
			this.grpHunt.Controls.Add(this.prgHunt);
			this.grpHunt.Controls.Add(this.btnStopHunt);
			this.grpHunt.Controls.Add(this.btnBeginHunt);
			this.grpHunt.Controls.Add(this.btnAdvanced);
			this.grpHunt.Controls.Add(this.chkUsingAnalyzer);
			this.grpHunt.Controls.Add(this.chkExculdeServer);
			this.grpHunt.Controls.Add(this.nudThreads);
			this.grpHunt.Controls.Add(this.lblThreads);
			this.grpHunt.Controls.Add(this.nudDepth);
			this.grpHunt.Controls.Add(this.lblDepth);
			this.grpHunt.Controls.Add(this.btnBrowse);
			this.grpHunt.Controls.Add(this.txtFileOrFolderPath);
			this.grpHunt.Controls.Add(this.rdbFileOrFolder);
			this.grpHunt.Controls.Add(this.rdbUrl);
			this.grpHunt.Dock = System.Windows.Forms.DockStyle.Top;
			this.grpHunt.Size = new System.Drawing.Size(760, 170);
			this.grpHunt.Text = "Hunt";
			this.rdbUrl.Checked = true;
			this.rdbUrl.Location = new System.Drawing.Point(8, 18);
			this.rdbUrl.Size = new System.Drawing.Size(160, 20);
			this.rdbUrl.Text = "Hunt the URL list";
			this.rdbUrl.CheckedChanged += new System.EventHandler(this.rdbUrl_CheckedChanged);
			this.rdbFileOrFolder.Location = new System.Drawing.Point(8, 42);
			this.rdbFileOrFolder.Size = new System.Drawing.Size(160, 20);
			this.rdbFileOrFolder.Text = "Hunt a file or folder";
			this.txtFileOrFolderPath.Enabled = false;
			this.txtFileOrFolderPath.Location = new System.Drawing.Point(170, 42);
			this.txtFileOrFolderPath.Size = new System.Drawing.Size(250, 20);
			this.btnBrowse.Enabled = false;
			this.btnBrowse.Location = new System.Drawing.Point(424, 41);
			this.btnBrowse.Size = new System.Drawing.Size(36, 23);
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			this.contextMenuBrowse.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mniHuntFromFile, this.mniHuntfromFolder});
			this.mniHuntFromFile.Text = "File...";
			this.mniHuntfromFolder.Text = "Folder...";
			this.lblDepth.Location = new System.Drawing.Point(8, 74);
			this.lblDepth.Size = new System.Drawing.Size(80, 20);
			this.lblDepth.Text = "Crawl depth:";
			this.nudDepth.Location = new System.Drawing.Point(90, 72);
			this.nudDepth.Size = new System.Drawing.Size(50, 20);
			this.lblThreads.Location = new System.Drawing.Point(152, 74);
			this.lblThreads.Size = new System.Drawing.Size(56, 20);
			this.lblThreads.Text = "Threads:";
			this.nudThreads.Location = new System.Drawing.Point(210, 72);
			this.nudThreads.Minimum = new decimal(1);
			this.nudThreads.Size = new System.Drawing.Size(50, 20);
			this.nudThreads.Value = new decimal(1);
			this.chkExculdeServer.Location = new System.Drawing.Point(274, 72);
			this.chkExculdeServer.Size = new System.Drawing.Size(186, 20);
			this.chkExculdeServer.Text = "Exclude foreign servers";
			this.chkUsingAnalyzer.Location = new System.Drawing.Point(8, 100);
			this.chkUsingAnalyzer.Size = new System.Drawing.Size(250, 20);
			this.chkUsingAnalyzer.Text = "Send found proxies to the Analyzer";
			this.btnAdvanced.Location = new System.Drawing.Point(274, 98);
			this.btnAdvanced.Size = new System.Drawing.Size(90, 23);
			this.btnAdvanced.Text = "Advanced...";
			this.btnBeginHunt.Location = new System.Drawing.Point(8, 132);
			this.btnBeginHunt.Size = new System.Drawing.Size(90, 25);
			this.btnBeginHunt.Text = "Begin Hunt";
			this.btnStopHunt.Enabled = false;
			this.btnStopHunt.Location = new System.Drawing.Point(104, 132);
			this.btnStopHunt.Size = new System.Drawing.Size(90, 25);
			this.btnStopHunt.Text = "Stop Hunt";
			this.prgHunt.Location = new System.Drawing.Point(204, 135);
			this.prgHunt.Size = new System.Drawing.Size(256, 20);
			this.txtLog.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtLog.Location = new System.Drawing.Point(470, 16);
			this.txtLog.Multiline = true;
			this.txtLog.ReadOnly = true;
			this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtLog.Size = new System.Drawing.Size(282, 146);
			//
			// grpHunted
			//
			this.grpHunted.Controls.Add(this.lsvHuntedProxies);
			this.grpHunted.Controls.Add(this.tlbProxiesList);
			this.grpHunted.Controls.Add(this.pnlHuntedState);
			this.grpHunted.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpHunted.Text = "Hunted proxies";
			this.tlbProxiesList.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tlbProxiesList.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
				this.tlbtnSave, this.tlbtnRemove, this.tlbtnClearHuntedList, this.tlbtnCopy,
				this.tlbtnCut, this.tlbtnPaste, this.tlbtnExportToAnalyzer});
			this.tlbProxiesList.ButtonSize = new System.Drawing.Size(90, 22);
			this.tlbProxiesList.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.tlbtnSave.Text = "Save";
			this.tlbtnRemove.Enabled = false;
			this.tlbtnRemove.Text = "Remove";
			this.tlbtnClearHuntedList.Text = "Clear";
			this.tlbtnCopy.Enabled = false;
			this.tlbtnCopy.Text = "Copy";
			this.tlbtnCut.Enabled = false;
			this.tlbtnCut.Text = "Cut";
			this.tlbtnPaste.Text = "Paste";
			this.tlbtnExportToAnalyzer.Text = "To Analyzer";
			this.contextMenuSave.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mniText, this.mniXml});
			this.mniText.Text = "To Text File...";
			this.mniXml.Text = "To XML File...";
			this.lsvHuntedProxies.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeaderProxy, this.columnHeaderPort});
			this.lsvHuntedProxies.ContextMenu = this.contextMenuHunted;
			this.lsvHuntedProxies.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lsvHuntedProxies.FullRowSelect = true;
			this.lsvHuntedProxies.HideSelection = false;
			this.lsvHuntedProxies.SmallImageList = this.ListImageList;
			this.lsvHuntedProxies.View = System.Windows.Forms.View.Details;
			this.lsvHuntedProxies.SelectedIndexChanged += new System.EventHandler(this.lsvHuntedProxies_SelectedIndexChanged);
			this.columnHeaderProxy.Text = "Proxy";
			this.columnHeaderProxy.Width = 260;
			this.columnHeaderPort.Text = "Port";
			this.columnHeaderPort.Width = 80;
			this.contextMenuHunted.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.nmiCopy, this.mniCutHunter, this.nmiPaste, this.mniDeleteHunted,
				this.mniSelectAllHunter, this.menuItem1, this.mniExportToAnalyzer});
			this.nmiCopy.Enabled = false;
			this.nmiCopy.Text = "Copy";
			this.mniCutHunter.Enabled = false;
			this.mniCutHunter.Text = "Cut";
			this.nmiPaste.Text = "Paste";
			this.mniDeleteHunted.Enabled = false;
			this.mniDeleteHunted.Text = "Delete";
			this.mniSelectAllHunter.Text = "Select All";
			this.menuItem1.Text = "-";
			this.mniExportToAnalyzer.Text = "Export Selected to Analyzer";
			this.pnlHuntedState.Controls.Add(this.LinkLableAnalyzer);
			this.pnlHuntedState.Controls.Add(this.txtNoOfHuntedProxy);
			this.pnlHuntedState.Controls.Add(this.lblNoOfHunted);
			this.pnlHuntedState.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlHuntedState.Size = new System.Drawing.Size(760, 28);
			this.lblNoOfHunted.Location = new System.Drawing.Point(4, 6);
			this.lblNoOfHunted.Size = new System.Drawing.Size(96, 20);
			this.lblNoOfHunted.Text = "Hunted proxies:";
			this.txtNoOfHuntedProxy.Location = new System.Drawing.Point(100, 3);
			this.txtNoOfHuntedProxy.ReadOnly = true;
			this.txtNoOfHuntedProxy.Size = new System.Drawing.Size(60, 20);
			this.txtNoOfHuntedProxy.Text = "0";
			this.LinkLableAnalyzer.Location = new System.Drawing.Point(172, 6);
			this.LinkLableAnalyzer.Size = new System.Drawing.Size(400, 20);
			this.LinkLableAnalyzer.Text = "Found proxies go to the Analyzer: click to open it";
			this.LinkLableAnalyzer.Visible = false;
			//
			// HuntControl
			//
			this.Controls.Add(this.grpHunted);
			this.Controls.Add(this.grpHunt);
			this.Controls.Add(this.grpUrls);
			this.Size = new System.Drawing.Size(760, 600);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
