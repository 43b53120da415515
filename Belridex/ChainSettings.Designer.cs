namespace Belridex
{
	partial class ChainSettings
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the chain dialog: name, length and change time on top, the working-proxy list
		/// with its tool bar on the left, the start and end lists on the right.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.gbxProxyChainSettings = new System.Windows.Forms.GroupBox();
			this.lblChainName = new System.Windows.Forms.Label();
			this.txtChainName = new System.Windows.Forms.TextBox();
			this.lblChainLength = new System.Windows.Forms.Label();
			this.nudChainLength = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.lblChainTime = new System.Windows.Forms.Label();
			this.nudChainTime = new System.Windows.Forms.NumericUpDown();
			this.label11 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tlbtnChains = new System.Windows.Forms.ToolBar();
			this.tlbtnImport = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.tlbtnStart = new System.Windows.Forms.ToolBarButton();
			this.tlbtnEnd = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.tlbtnRemove = new System.Windows.Forms.ToolBarButton();
			this.tlbtnClear = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.tlbtnCutChain = new System.Windows.Forms.ToolBarButton();
			this.tlbtnCopyChain = new System.Windows.Forms.ToolBarButton();
			this.tlbtnPasteChain = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
			this.tlbtnRefresh = new System.Windows.Forms.ToolBarButton();
			this.lsvAnlyzedProxy = new ListViewEx();
			this.clmName = new System.Windows.Forms.ColumnHeader();
			this.clmPort = new System.Windows.Forms.ColumnHeader();
			this.clmType = new System.Windows.Forms.ColumnHeader();
			this.clmSucc = new System.Windows.Forms.ColumnHeader();
			this.clmFail = new System.Windows.Forms.ColumnHeader();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label7 = new System.Windows.Forms.Label();
			this.lblProxyCounter = new System.Windows.Forms.Label();
			this.chkArefresh = new System.Windows.Forms.CheckBox();
			this.nmiRefreshInterval = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.gbxStartProxy = new System.Windows.Forms.GroupBox();
			this.lsvStartProxy = new ListViewEx();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.btnRemoveStart = new System.Windows.Forms.Button();
			this.gbxEndProxy = new System.Windows.Forms.GroupBox();
			this.lsvEndProxy = new ListViewEx();
			this.columnHeaderIp = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderStartPort = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderStartType = new System.Windows.Forms.ColumnHeader();
			this.btnremoveEnd = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.ToolBarImageList = new System.Windows.Forms.ImageList(this.components);
			this.timerRefresh = new System.Windows.Forms.Timer(this.components);
			this.contextMenuChainCopy = new System.Windows.Forms.ContextMenu();
			this.mniCopyChain = new System.Windows.Forms.MenuItem();
			this.mniCutChain = new System.Windows.Forms.MenuItem();
			this.mniPasteChain = new System.Windows.Forms.MenuItem();
			this.mniRemove = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.mniSelectAllChain = new System.Windows.Forms.MenuItem();
			this.contextMenuImport = new System.Windows.Forms.ContextMenu();
			this.mniromText = new System.Windows.Forms.MenuItem();
			this.mniXmlFile = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mniImportAnalyzer = new System.Windows.Forms.MenuItem();
			this.contextMenuPorts = new System.Windows.Forms.ContextMenu();
			this.mni80 = new System.Windows.Forms.MenuItem();
			this.mni8080 = new System.Windows.Forms.MenuItem();
			this.mni1080 = new System.Windows.Forms.MenuItem();
			this.mni3128 = new System.Windows.Forms.MenuItem();
			this.mniOthersPorts = new System.Windows.Forms.MenuItem();
			this.contextMenuType = new System.Windows.Forms.ContextMenu();
			this.mniHTTP = new System.Windows.Forms.MenuItem();
			this.mniHTTPS = new System.Windows.Forms.MenuItem();
			this.mniSocks4 = new System.Windows.Forms.MenuItem();
			this.mniSocks5 = new System.Windows.Forms.MenuItem();
			this.mniOtherTypes = new System.Windows.Forms.MenuItem();
			// columnHeader4 to columnHeader14 are declared but shown in no list.
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			//
			// ToolBarImageList: blank placeholders; rows use 4 (working), 5 (start) and 6 (end)
			//
			for (int i = 0; i < 7; i++)
			{
				this.ToolBarImageList.Images.Add(new System.Drawing.Bitmap(16, 16));
			}
			//
			// gbxProxyChainSettings
			//
			this.gbxProxyChainSettings.Location = new System.Drawing.Point(8, 8);
			this.gbxProxyChainSettings.Size = new System.Drawing.Size(704, 76);
			this.gbxProxyChainSettings.Text = "Proxy chain settings";
			this.gbxProxyChainSettings.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblChainName, this.txtChainName, this.lblChainLength, this.nudChainLength,
				this.label1, this.lblChainTime, this.nudChainTime, this.label11});
			this.lblChainName.Location = new System.Drawing.Point(12, 22);
			this.lblChainName.Size = new System.Drawing.Size(126, 16);
			this.lblChainName.Text = "Chain name:";
			this.txtChainName.Location = new System.Drawing.Point(140, 20);
			this.txtChainName.Size = new System.Drawing.Size(200, 20);
			this.lblChainLength.Location = new System.Drawing.Point(356, 22);
			this.lblChainLength.Size = new System.Drawing.Size(84, 16);
			this.lblChainLength.Text = "Chain length:";
			this.nudChainLength.Location = new System.Drawing.Point(444, 20);
			this.nudChainLength.Size = new System.Drawing.Size(60, 20);
			this.nudChainLength.Minimum = new decimal(1);
			this.nudChainLength.Maximum = new decimal(100);
			this.nudChainLength.Value = new decimal(1);
			this.label1.Location = new System.Drawing.Point(510, 22);
			this.label1.Size = new System.Drawing.Size(60, 16);
			this.label1.Text = "proxies";
			this.lblChainTime.Location = new System.Drawing.Point(12, 50);
			this.lblChainTime.Size = new System.Drawing.Size(126, 16);
			this.lblChainTime.Text = "Change chain every:";
			this.nudChainTime.Location = new System.Drawing.Point(140, 48);
			this.nudChainTime.Size = new System.Drawing.Size(60, 20);
			this.nudChainTime.Maximum = new decimal(1440);
			this.label11.Location = new System.Drawing.Point(206, 50);
			this.label11.Size = new System.Drawing.Size(260, 16);
			this.label11.Text = "minutes (0 = keep the same chain)";
			//
			// label2
			//
			this.label2.Location = new System.Drawing.Point(8, 90);
			this.label2.Size = new System.Drawing.Size(460, 16);
			this.label2.Text = "Working proxies (drag them onto the start or end list):";
			//
			// panel1: tool bar on top, counter and auto refresh at the bottom, list in between
			//
			this.panel1.Location = new System.Drawing.Point(8, 108);
			this.panel1.Size = new System.Drawing.Size(460, 400);
			this.panel1.Controls.Add(this.lsvAnlyzedProxy);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.tlbtnChains);
			//
			// tlbtnChains
			//
			this.tlbtnChains.Dock = System.Windows.Forms.DockStyle.Top;
			this.tlbtnChains.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tlbtnChains.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.tlbtnChains.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
				this.tlbtnImport, this.toolBarButton1, this.tlbtnStart, this.tlbtnEnd,
				this.toolBarButton2, this.tlbtnRemove, this.tlbtnClear, this.toolBarButton3,
				this.tlbtnCutChain, this.tlbtnCopyChain, this.tlbtnPasteChain, this.toolBarButton4,
				this.tlbtnRefresh});
			this.tlbtnImport.Text = "Import";
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tlbtnStart.Text = "Start proxy";
			this.tlbtnStart.Enabled = false;
			this.tlbtnEnd.Text = "End proxy";
			this.tlbtnEnd.Enabled = false;
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tlbtnRemove.Text = "Remove";
			this.tlbtnRemove.Enabled = false;
			this.tlbtnClear.Text = "Clear";
			this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tlbtnCutChain.Text = "Cut";
			this.tlbtnCutChain.Enabled = false;
			this.tlbtnCopyChain.Text = "Copy";
			this.tlbtnCopyChain.Enabled = false;
			this.tlbtnPasteChain.Text = "Paste";
			this.toolBarButton4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tlbtnRefresh.Text = "Refresh";
			this.tlbtnChains.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tlbtnChains_ButtonClick);
			//
			// lsvAnlyzedProxy
			//
			this.lsvAnlyzedProxy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lsvAnlyzedProxy.View = System.Windows.Forms.View.Details;
			this.lsvAnlyzedProxy.FullRowSelect = true;
			this.lsvAnlyzedProxy.HideSelection = false;
			this.lsvAnlyzedProxy.SmallImageList = this.ToolBarImageList;
			this.lsvAnlyzedProxy.ContextMenu = this.contextMenuChainCopy;
			this.lsvAnlyzedProxy.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.clmName, this.clmPort, this.clmType, this.clmSucc, this.clmFail});
			this.clmName.Text = "Proxy";
			this.clmName.Width = 130;
			this.clmPort.Text = "Port";
			this.clmPort.Width = 55;
			this.clmType.Text = "Type";
			this.clmType.Width = 70;
			this.clmSucc.Text = "Success";
			this.clmSucc.Width = 60;
			this.clmFail.Text = "Fail";
			this.clmFail.Width = 50;
			this.lsvAnlyzedProxy.SelectedIndexChanged += new System.EventHandler(this.lsvAnlyzedProxy_SelectedIndexChanged);
			this.lsvAnlyzedProxy.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lsvAnlyzedProxy_ColumnClick);
			this.lsvAnlyzedProxy.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lsvAnlyzedProxy_ItemDrag);
			//
			// panel2
			//
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Size = new System.Drawing.Size(460, 30);
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label7, this.lblProxyCounter, this.chkArefresh, this.nmiRefreshInterval, this.label8});
			this.label7.Location = new System.Drawing.Point(4, 8);
			this.label7.Size = new System.Drawing.Size(50, 16);
			this.label7.Text = "Proxies:";
			this.lblProxyCounter.Location = new System.Drawing.Point(56, 8);
			this.lblProxyCounter.Size = new System.Drawing.Size(60, 16);
			this.lblProxyCounter.Text = "0";
			this.chkArefresh.Location = new System.Drawing.Point(150, 5);
			this.chkArefresh.Size = new System.Drawing.Size(130, 20);
			this.chkArefresh.Text = "Auto refresh every";
			this.chkArefresh.CheckedChanged += new System.EventHandler(this.chkArefresh_CheckedChanged);
			this.nmiRefreshInterval.Location = new System.Drawing.Point(282, 5);
			this.nmiRefreshInterval.Size = new System.Drawing.Size(60, 20);
			this.nmiRefreshInterval.Minimum = new decimal(1);
			this.nmiRefreshInterval.Maximum = new decimal(3600);
			this.nmiRefreshInterval.Value = new decimal(60);
			this.nmiRefreshInterval.Enabled = false;
			this.label8.Location = new System.Drawing.Point(346, 8);
			this.label8.Size = new System.Drawing.Size(60, 16);
			this.label8.Text = "seconds";
			//
			// timerRefresh
			//
			this.timerRefresh.Interval = 60000;
			this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
			//
			// gbxStartProxy
			//
			this.gbxStartProxy.Location = new System.Drawing.Point(476, 102);
			this.gbxStartProxy.Size = new System.Drawing.Size(236, 200);
			this.gbxStartProxy.Text = "Start proxy";
			this.gbxStartProxy.Controls.Add(this.lsvStartProxy);
			this.gbxStartProxy.Controls.Add(this.btnRemoveStart);
			this.lsvStartProxy.Location = new System.Drawing.Point(8, 18);
			this.lsvStartProxy.Size = new System.Drawing.Size(220, 144);
			this.lsvStartProxy.View = System.Windows.Forms.View.Details;
			this.lsvStartProxy.FullRowSelect = true;
			this.lsvStartProxy.HideSelection = false;
			this.lsvStartProxy.SmallImageList = this.ToolBarImageList;
			this.lsvStartProxy.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader1, this.columnHeader2, this.columnHeader3});
			this.columnHeader1.Text = "Proxy";
			this.columnHeader1.Width = 100;
			this.columnHeader2.Text = "Port";
			this.columnHeader2.Width = 45;
			this.columnHeader3.Text = "Type";
			this.columnHeader3.Width = 55;
			this.lsvStartProxy.SelectedIndexChanged += new System.EventHandler(this.lsvStartProxy_SelectedIndexChanged);
			this.lsvStartProxy.DragDrop += new System.Windows.Forms.DragEventHandler(this.lsvStartProxy_DragDrop);
			this.btnRemoveStart.Location = new System.Drawing.Point(8, 168);
			this.btnRemoveStart.Size = new System.Drawing.Size(75, 24);
			this.btnRemoveStart.Text = "Remove";
			this.btnRemoveStart.Enabled = false;
			this.btnRemoveStart.Click += new System.EventHandler(this.btnRemoveStart_Click);
			//
			// gbxEndProxy
			//
			this.gbxEndProxy.Location = new System.Drawing.Point(476, 308);
			this.gbxEndProxy.Size = new System.Drawing.Size(236, 200);
			this.gbxEndProxy.Text = "End proxy";
			this.gbxEndProxy.Controls.Add(this.lsvEndProxy);
			this.gbxEndProxy.Controls.Add(this.btnremoveEnd);
			this.lsvEndProxy.Location = new System.Drawing.Point(8, 18);
			this.lsvEndProxy.Size = new System.Drawing.Size(220, 144);
			this.lsvEndProxy.View = System.Windows.Forms.View.Details;
			this.lsvEndProxy.FullRowSelect = true;
			this.lsvEndProxy.HideSelection = false;
			this.lsvEndProxy.SmallImageList = this.ToolBarImageList;
			this.lsvEndProxy.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeaderIp, this.columnHeaderStartPort, this.columnHeaderStartType});
			this.columnHeaderIp.Text = "Proxy";
			this.columnHeaderIp.Width = 100;
			this.columnHeaderStartPort.Text = "Port";
			this.columnHeaderStartPort.Width = 45;
			this.columnHeaderStartType.Text = "Type";
			this.columnHeaderStartType.Width = 55;
			this.lsvEndProxy.SelectedIndexChanged += new System.EventHandler(this.lsvEndProxy_SelectedIndexChanged);
			this.lsvEndProxy.DragDrop += new System.Windows.Forms.DragEventHandler(this.lsvEndProxy_DragDrop);
			this.btnremoveEnd.Location = new System.Drawing.Point(8, 168);
			this.btnremoveEnd.Size = new System.Drawing.Size(75, 24);
			this.btnremoveEnd.Text = "Remove";
			this.btnremoveEnd.Enabled = false;
			this.btnremoveEnd.Click += new System.EventHandler(this.btnremoveEnd_Click);
			//
			// contextMenuChainCopy
			//
			this.contextMenuChainCopy.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mniCopyChain, this.mniCutChain, this.mniPasteChain, this.mniRemove,
				this.menuItem4, this.mniSelectAllChain});
			this.mniCopyChain.Text = "Copy";
			this.mniCopyChain.Enabled = false;
			this.mniCopyChain.Click += new System.EventHandler(this.mniCopyChain_Click);
			this.mniCutChain.Text = "Cut";
			this.mniCutChain.Enabled = false;
			this.mniCutChain.Click += new System.EventHandler(this.mniCutChain_Click);
			this.mniPasteChain.Text = "Paste";
			this.mniPasteChain.Click += new System.EventHandler(this.mniPasteChain_Click);
			this.mniRemove.Text = "Remove";
			this.mniRemove.Enabled = false;
			this.mniRemove.Click += new System.EventHandler(this.mniRemove_Click);
			this.menuItem4.Text = "-";
			this.mniSelectAllChain.Text = "Select all";
			this.mniSelectAllChain.Click += new System.EventHandler(this.mniSelectAllChain_Click);
			//
			// contextMenuImport: shown under tlbtnImport by tlbtnChains_ButtonClick
			//
			this.contextMenuImport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mniromText, this.mniXmlFile, this.menuItem1, this.mniImportAnalyzer});
			this.mniromText.Text = "From text file";
			this.mniromText.Click += new System.EventHandler(this.mniromText_Click);
			this.mniXmlFile.Text = "From XML file";
			this.mniXmlFile.Click += new System.EventHandler(this.mniXmlFile_Click);
			this.menuItem1.Text = "-";
			this.mniImportAnalyzer.Text = "From analyzer";
			this.mniImportAnalyzer.Click += new System.EventHandler(this.mniImportAnalyzer_Click);
			//
			// contextMenuPorts: the handler compares the item text with the port column
			//
			this.contextMenuPorts.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mni80, this.mni8080, this.mni1080, this.mni3128, this.mniOthersPorts});
			this.mni80.Text = "80";
			this.mni80.Click += new System.EventHandler(this.mni80_Click);
			this.mni8080.Text = "8080";
			this.mni8080.Click += new System.EventHandler(this.mni80_Click);
			this.mni1080.Text = "1080";
			this.mni1080.Click += new System.EventHandler(this.mni80_Click);
			this.mni3128.Text = "3128";
			this.mni3128.Click += new System.EventHandler(this.mni80_Click);
			this.mniOthersPorts.Text = "Others";
			this.mniOthersPorts.Click += new System.EventHandler(this.mniOthersPorts_Click);
			//
			// contextMenuType: the handler compares the item text with the type column
			//
			this.contextMenuType.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mniHTTP, this.mniHTTPS, this.mniSocks4, this.mniSocks5, this.mniOtherTypes});
			this.mniHTTP.Text = "HTTP";
			this.mniHTTP.Click += new System.EventHandler(this.mniHTTP_Click);
			this.mniHTTPS.Text = "HTTPS";
			this.mniHTTPS.Click += new System.EventHandler(this.mniHTTP_Click);
			this.mniSocks4.Text = "SOCKS4";
			this.mniSocks4.Click += new System.EventHandler(this.mniHTTP_Click);
			this.mniSocks5.Text = "SOCKS5";
			this.mniSocks5.Click += new System.EventHandler(this.mniHTTP_Click);
			this.mniOtherTypes.Text = "Others";
			this.mniOtherTypes.Click += new System.EventHandler(this.mniOtherTypes_Click);
			//
			// btnOk, btnCancel
			//
			this.btnOk.Location = new System.Drawing.Point(556, 520);
			this.btnOk.Size = new System.Drawing.Size(75, 24);
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.btnCancel.Location = new System.Drawing.Point(637, 520);
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// The up-downs clamp typed values through the shared TextChanged handler.
			this.nudChainLength.TextChanged += new System.EventHandler(this.nmiRefreshInterval_TextChanged);
			this.nudChainTime.TextChanged += new System.EventHandler(this.nmiRefreshInterval_TextChanged);
			this.nmiRefreshInterval.TextChanged += new System.EventHandler(this.nmiRefreshInterval_TextChanged);
			this.nmiRefreshInterval.ValueChanged += new System.EventHandler(this.nmiRefreshInterval_ValueChanged);
			//
			// ChainSettings
			//
			this.ClientSize = new System.Drawing.Size(720, 552);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.gbxProxyChainSettings, this.label2, this.panel1, this.gbxStartProxy,
				this.gbxEndProxy, this.btnOk, this.btnCancel});
			this.CancelButton = this.btnCancel;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Proxy Chain Settings";
			this.Load += new System.EventHandler(this.ChainSettings_Load);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
