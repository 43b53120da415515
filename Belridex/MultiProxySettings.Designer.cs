namespace Belridex
{
	partial class MultiProxySettings
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the multi-proxy dialog: name and change time on top, the working-proxy list with
		/// its tool bar below.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblMultiProxyName = new System.Windows.Forms.Label();
			this.txtMultiProxyName = new System.Windows.Forms.TextBox();
			this.lblChainTime = new System.Windows.Forms.Label();
			this.nudChainTime = new System.Windows.Forms.NumericUpDown();
			this.label11 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tlbtnChains = new System.Windows.Forms.ToolBar();
			this.tlbtnImport = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.tlbtnRemove = new System.Windows.Forms.ToolBarButton();
			this.tlbtnClear = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.tlbtnCutChain = new System.Windows.Forms.ToolBarButton();
			this.tlbtnCopyChain = new System.Windows.Forms.ToolBarButton();
			this.tlbtnPasteChain = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
			this.tlbtnRefresh = new System.Windows.Forms.ToolBarButton();
			this.lsvAnlyzedProxy = new System.Windows.Forms.ListView();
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
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.ToolBarImageList = new System.Windows.Forms.ImageList(this.components);
			this.timerRefresh = new System.Windows.Forms.Timer(this.components);
			this.contextMenuCopy = new System.Windows.Forms.ContextMenu();
			this.mniCopy = new System.Windows.Forms.MenuItem();
			this.mniCut = new System.Windows.Forms.MenuItem();
			this.mniPaste = new System.Windows.Forms.MenuItem();
			this.mniRemove = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.mniSelectAll = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.mniImportAnalyzer = new System.Windows.Forms.MenuItem();
			this.contextMenuImport = new System.Windows.Forms.ContextMenu();
			this.mnifromText = new System.Windows.Forms.MenuItem();
			this.mniXmlFile = new System.Windows.Forms.MenuItem();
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
			this.mniOthersTypes = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			//
			// ToolBarImageList: blank placeholders; rows use image 4
			//
			for (int i = 0; i < 7; i++)
			{
				this.ToolBarImageList.Images.Add(new System.Drawing.Bitmap(16, 16));
			}
			//
			// name and change time
			//
			this.lblMultiProxyName.Location = new System.Drawing.Point(12, 14);
			this.lblMultiProxyName.Size = new System.Drawing.Size(126, 16);
			this.lblMultiProxyName.Text = "Multi proxy name:";
			this.txtMultiProxyName.Location = new System.Drawing.Point(140, 12);
			this.txtMultiProxyName.Size = new System.Drawing.Size(200, 20);
			this.lblChainTime.Location = new System.Drawing.Point(12, 42);
			this.lblChainTime.Size = new System.Drawing.Size(126, 16);
			this.lblChainTime.Text = "Change proxy every:";
			this.nudChainTime.Location = new System.Drawing.Point(140, 40);
			this.nudChainTime.Size = new System.Drawing.Size(60, 20);
			this.nudChainTime.Maximum = new decimal(1440);
			this.label11.Location = new System.Drawing.Point(206, 42);
			this.label11.Size = new System.Drawing.Size(260, 16);
			this.label11.Text = "minutes (0 = keep the same proxy)";
			this.label2.Location = new System.Drawing.Point(8, 70);
			this.label2.Size = new System.Drawing.Size(460, 16);
			this.label2.Text = "Working proxies:";
			//
			// panel1: tool bar on top, counter and auto refresh at the bottom, list in between
			//
			this.panel1.Location = new System.Drawing.Point(8, 88);
			this.panel1.Size = new System.Drawing.Size(544, 340);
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
				this.tlbtnImport, this.toolBarButton1, this.tlbtnRemove, this.tlbtnClear,
				this.toolBarButton2, this.tlbtnCutChain, this.tlbtnCopyChain, this.tlbtnPasteChain,
				this.toolBarButton4, this.tlbtnRefresh});
			this.tlbtnImport.Text = "Import";
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tlbtnRemove.Text = "Remove";
			this.tlbtnRemove.Enabled = false;
			this.tlbtnClear.Text = "Clear";
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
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
			this.lsvAnlyzedProxy.ContextMenu = this.contextMenuCopy;
			this.lsvAnlyzedProxy.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.clmName, this.clmPort, this.clmType, this.clmSucc, this.clmFail});
			this.clmName.Text = "Proxy";
			this.clmName.Width = 150;
			this.clmPort.Text = "Port";
			this.clmPort.Width = 60;
			this.clmType.Text = "Type";
			this.clmType.Width = 80;
			this.clmSucc.Text = "Success";
			this.clmSucc.Width = 70;
			this.clmFail.Text = "Fail";
			this.clmFail.Width = 60;
			this.lsvAnlyzedProxy.SelectedIndexChanged += new System.EventHandler(this.lsvAnlyzedProxy_SelectedIndexChanged);
			this.lsvAnlyzedProxy.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lsvAnlyzedProxy_ColumnClick);
			//
			// panel2
			//
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Size = new System.Drawing.Size(544, 30);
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
			this.nmiRefreshInterval.ValueChanged += new System.EventHandler(this.nmiRefreshInterval_ValueChanged);
			this.label8.Location = new System.Drawing.Point(346, 8);
			this.label8.Size = new System.Drawing.Size(60, 16);
			this.label8.Text = "seconds";
			//
			// timerRefresh
			//
			this.timerRefresh.Interval = 60000;
			this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
			//
			// contextMenuCopy
			//
			this.contextMenuCopy.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mniCopy, this.mniCut, this.mniPaste, this.mniRemove, this.menuItem2,
				this.mniSelectAll, this.menuItem6, this.mniImportAnalyzer});
			this.mniCopy.Text = "Copy";
			this.mniCopy.Enabled = false;
			this.mniCopy.Click += new System.EventHandler(this.mniCopy_Click);
			this.mniCut.Text = "Cut";
			this.mniCut.Enabled = false;
			this.mniCut.Click += new System.EventHandler(this.mniCut_Click);
			this.mniPaste.Text = "Paste";
			this.mniPaste.Click += new System.EventHandler(this.mniPaste_Click);
			this.mniRemove.Text = "Remove";
			this.mniRemove.Enabled = false;
			this.mniRemove.Click += new System.EventHandler(this.mniRemove_Click);
			this.menuItem2.Text = "-";
			this.mniSelectAll.Text = "Select all";
			this.mniSelectAll.Click += new System.EventHandler(this.mniSelectAll_Click);
			this.menuItem6.Text = "-";
			this.mniImportAnalyzer.Text = "Import from analyzer";
			this.mniImportAnalyzer.Click += new System.EventHandler(this.mniImportAnalyzer_Click);
			//
			// contextMenuImport: shown under tlbtnImport by tlbtnChains_ButtonClick
			//
			this.contextMenuImport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnifromText, this.mniXmlFile});
			this.mnifromText.Text = "From text file";
			this.mnifromText.Click += new System.EventHandler(this.mnifromText_Click);
			this.mniXmlFile.Text = "From XML file";
			this.mniXmlFile.Click += new System.EventHandler(this.mniXmlFile_Click);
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
				this.mniHTTP, this.mniHTTPS, this.mniSocks4, this.mniSocks5, this.mniOthersTypes});
			this.mniHTTP.Text = "HTTP";
			this.mniHTTP.Click += new System.EventHandler(this.mniHTTP_Click);
			this.mniHTTPS.Text = "HTTPS";
			this.mniHTTPS.Click += new System.EventHandler(this.mniHTTP_Click);
			this.mniSocks4.Text = "SOCKS4";
			this.mniSocks4.Click += new System.EventHandler(this.mniHTTP_Click);
			this.mniSocks5.Text = "SOCKS5";
			this.mniSocks5.Click += new System.EventHandler(this.mniHTTP_Click);
			this.mniOthersTypes.Text = "Others";
			this.mniOthersTypes.Click += new System.EventHandler(this.mniOthersTypes_Click);
			//
			// btnOk, btnCancel (Cancel has no handler: it closes the dialog through DialogResult)
			//
			this.btnOk.Location = new System.Drawing.Point(396, 436);
			this.btnOk.Size = new System.Drawing.Size(75, 24);
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.btnCancel.Location = new System.Drawing.Point(477, 436);
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			//
			// MultiProxySettings
			//
			this.ClientSize = new System.Drawing.Size(560, 468);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblMultiProxyName, this.txtMultiProxyName, this.lblChainTime, this.nudChainTime,
				this.label11, this.label2, this.panel1, this.btnOk, this.btnCancel});
			this.CancelButton = this.btnCancel;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Multi Proxy Settings";
			this.Load += new System.EventHandler(this.MultiProxySettings_Load);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
