using System.Windows.Forms;

namespace Belridex
{
	/// <summary>
	/// Designer part of MainForm: menus, the left switch panels and labels, image lists and
	/// timers. The six tool panels are added by AddControls after this runs.
	/// </summary>
	public partial class MainForm
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.mniFile = new System.Windows.Forms.MenuItem();
			this.mniEdit = new System.Windows.Forms.MenuItem();
			this.mniTools = new System.Windows.Forms.MenuItem();
			this.mniHelp = new System.Windows.Forms.MenuItem();
			this.ProxyToolsImages = new System.Windows.Forms.ImageList(this.components);
			this.ToolBarImageList = new System.Windows.Forms.ImageList(this.components);
			this.ToolBarEditImageList = new System.Windows.Forms.ImageList(this.components);
			this.PanelimageList = new System.Windows.Forms.ImageList(this.components);
			this.GCTimer = new System.Windows.Forms.Timer(this.components);
			this.ServerTimer = new System.Windows.Forms.Timer(this.components);
			this.AutoSaveTimer = new System.Windows.Forms.Timer(this.components);
			this.MaxMin = new System.Windows.Forms.Timer(this.components);
			this.AutoSaveAnalyzer = new System.Windows.Forms.Timer(this.components);
			this.performanceCounter1 = new System.Diagnostics.PerformanceCounter();
			this.pnlLeftMain = new System.Windows.Forms.Panel();
			this.pnlLeft = new System.Windows.Forms.Panel();
			this.lblHunt = new System.Windows.Forms.Label();
			this.lblAnalyzer = new System.Windows.Forms.Label();
			this.lblServer = new System.Windows.Forms.Label();
			this.lblCap = new System.Windows.Forms.Label();
			this.lblChain = new System.Windows.Forms.Label();
			this.lblMulty = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.performanceCounter1)).BeginInit();
			this.pnlLeftMain.SuspendLayout();
			this.pnlLeft.SuspendLayout();
			this.SuspendLayout();
			//
			// mainMenu1
			//
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mniFile,
				this.mniEdit,
				this.mniTools,
				this.mniHelp});
			this.mniFile.Index = 0;
			this.mniFile.Text = "&File";
			this.mniFile.Click += new System.EventHandler(this.mniFile_Click);
			this.mniEdit.Index = 1;
			this.mniEdit.Text = "&Edit";
			this.mniTools.Index = 2;
			this.mniTools.Text = "&Tools";
			this.mniHelp.Index = 3;
			this.mniHelp.Text = "&Help";
			//
			// image lists (blank placeholders up to the indexes the menus and panels use)
			//
			for(int i = 0; i < 23; i++)
				this.ToolBarImageList.Images.Add(new System.Drawing.Bitmap(16, 16));
			for(int i = 0; i < 3; i++)
				this.ToolBarEditImageList.Images.Add(new System.Drawing.Bitmap(16, 16));
			for(int i = 0; i < 6; i++)
			{
				this.ProxyToolsImages.Images.Add(new System.Drawing.Bitmap(16, 16));
				this.PanelimageList.Images.Add(new System.Drawing.Bitmap(16, 16));
			}
			//
			// timers (GCTimer runs from the start and keeps the capture status; the code starts the others)
			//
			this.GCTimer.Enabled = true;
			this.GCTimer.Interval = 1000;
			this.GCTimer.Tick += new System.EventHandler(this.GCTimer_Tick);
			this.ServerTimer.Interval = 1000;
			this.ServerTimer.Tick += new System.EventHandler(this.ServerTimer_Tick);
			this.AutoSaveTimer.Interval = 60000;
			this.AutoSaveTimer.Tick += new System.EventHandler(this.AutoSaveTimer_Tick);
			this.MaxMin.Interval = 1000;
			this.MaxMin.Tick += new System.EventHandler(this.MaxMin_Tick);
			this.AutoSaveAnalyzer.Interval = 60000;
			this.AutoSaveAnalyzer.Tick += new System.EventHandler(this.AutoSaveAnalyzer_Tick);
			//
			// pnlLeftMain
			//
			this.pnlLeftMain.Controls.Add(this.pnlLeft);
			this.pnlLeftMain.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlLeftMain.Name = "pnlLeftMain";
			this.pnlLeftMain.Size = new System.Drawing.Size(150, 620);
			//
			// pnlLeft (over pnlLeftMain; hidden when pnlLeftMain has its background image)
			//
			this.pnlLeft.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblHunt,
				this.lblAnalyzer,
				this.lblServer,
				this.lblCap,
				this.lblChain,
				this.lblMulty});
			this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Size = new System.Drawing.Size(150, 620);
			//
			// switch labels (Switch reads their Name)
			//
			this.lblHunt.Name = "lblHunt";
			this.lblHunt.Text = "Proxy Hunt";
			this.lblHunt.Location = new System.Drawing.Point(32, 32);
			this.lblAnalyzer.Name = "lblAnalyzer";
			this.lblAnalyzer.Text = "Proxy Analyzer";
			this.lblAnalyzer.Location = new System.Drawing.Point(24, 64);
			this.lblServer.Name = "lblServer";
			this.lblServer.Text = "Proxy Server";
			this.lblServer.Location = new System.Drawing.Point(36, 98);
			this.lblCap.Name = "lblCap";
			this.lblCap.Text = "Proxy Capture";
			this.lblCap.Location = new System.Drawing.Point(27, 133);
			this.lblChain.Name = "lblChain";
			this.lblChain.Text = "Proxy Chain";
			this.lblChain.Location = new System.Drawing.Point(40, 166);
			this.lblMulty.Name = "lblMulty";
			this.lblMulty.Text = "Multi Proxy";
			this.lblMulty.Location = new System.Drawing.Point(40, 200);
			foreach(Label lbl in new Label[] {this.lblHunt, this.lblAnalyzer, this.lblServer, this.lblCap, this.lblChain, this.lblMulty})
			{
				lbl.AutoSize = true;
				lbl.BackColor = System.Drawing.Color.Transparent;
				lbl.Cursor = System.Windows.Forms.Cursors.Hand;
				lbl.Click += new System.EventHandler(this.lblHunt_Click);
			}
			//
			// MainForm
			//
			this.ClientSize = new System.Drawing.Size(900, 620);
			this.Controls.Add(this.pnlLeftMain);
			this.Menu = this.mainMenu1;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Belridex";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.performanceCounter1)).EndInit();
			this.pnlLeft.ResumeLayout(false);
			this.pnlLeftMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
