namespace Belridex
{
	/// <summary>
	/// Designer part of Settings: the hunter options on the left, the analyzer options on the
	/// right, each with its auto-save file panel, and OK/Cancel.
	/// </summary>
	public partial class Settings
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.nmiCrawlDepth = new System.Windows.Forms.NumericUpDown();
			this.label10 = new System.Windows.Forms.Label();
			this.nmiThreadsHunter = new System.Windows.Forms.NumericUpDown();
			this.chkExculdeServer = new System.Windows.Forms.CheckBox();
			this.chkUsingAnalyzer = new System.Windows.Forms.CheckBox();
			this.chkSaveHunterToText = new System.Windows.Forms.CheckBox();
			this.pnlSavingHunter = new System.Windows.Forms.Panel();
			this.label11 = new System.Windows.Forms.Label();
			this.txtFilePathHunter = new System.Windows.Forms.TextBox();
			this.btnBrowseHunter = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.nmiAutoSaveHunter = new System.Windows.Forms.NumericUpDown();
			this.label13 = new System.Windows.Forms.Label();
			this.gbxSettings = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.nmiThreadsAnalyzer = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.nmimaxTrials = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.nmiMaxFail = new System.Windows.Forms.NumericUpDown();
			this.chkAdelete = new System.Windows.Forms.CheckBox();
			this.chkArefresh = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.nmiRefreshInterval = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.chkSaveAnalyzerToText = new System.Windows.Forms.CheckBox();
			this.pnlSavingAnalyzer = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.txtFilePathAnalyzer = new System.Windows.Forms.TextBox();
			this.btnBrowseAnalyzer = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.nmiAutoSaveAnalyzer = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			System.Windows.Forms.NumericUpDown[] numbers = new System.Windows.Forms.NumericUpDown[] {
				this.nmiCrawlDepth, this.nmiThreadsHunter, this.nmiAutoSaveHunter, this.nmiThreadsAnalyzer,
				this.nmimaxTrials, this.nmiMaxFail, this.nmiRefreshInterval, this.nmiAutoSaveAnalyzer};
			this.groupBox1.SuspendLayout();
			this.pnlSavingHunter.SuspendLayout();
			this.gbxSettings.SuspendLayout();
			this.pnlSavingAnalyzer.SuspendLayout();
			this.SuspendLayout();
			//
			// groupBox1 (hunter)
			//
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label9,
				this.nmiCrawlDepth,
				this.label10,
				this.nmiThreadsHunter,
				this.chkExculdeServer,
				this.chkUsingAnalyzer,
				this.chkSaveHunterToText,
				this.pnlSavingHunter});
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Size = new System.Drawing.Size(300, 276);
			this.groupBox1.Text = "Proxy Hunt";
			this.label9.Location = new System.Drawing.Point(8, 22);
			this.label9.Size = new System.Drawing.Size(120, 20);
			this.label9.Text = "Crawl depth:";
			this.nmiCrawlDepth.Location = new System.Drawing.Point(136, 20);
			this.nmiCrawlDepth.Size = new System.Drawing.Size(64, 20);
			this.nmiCrawlDepth.Maximum = new decimal(100);
			this.label10.Location = new System.Drawing.Point(8, 50);
			this.label10.Size = new System.Drawing.Size(120, 20);
			this.label10.Text = "Hunter threads:";
			this.nmiThreadsHunter.Location = new System.Drawing.Point(136, 48);
			this.nmiThreadsHunter.Size = new System.Drawing.Size(64, 20);
			this.nmiThreadsHunter.Maximum = new decimal(100);
			this.nmiThreadsHunter.Minimum = new decimal(1);
			this.chkExculdeServer.Location = new System.Drawing.Point(8, 76);
			this.chkExculdeServer.Size = new System.Drawing.Size(284, 20);
			this.chkExculdeServer.Text = "Stay on the same server";
			this.chkUsingAnalyzer.Location = new System.Drawing.Point(8, 100);
			this.chkUsingAnalyzer.Size = new System.Drawing.Size(284, 20);
			this.chkUsingAnalyzer.Text = "Send each found proxy to the analyzer";
			this.chkSaveHunterToText.Location = new System.Drawing.Point(8, 128);
			this.chkSaveHunterToText.Size = new System.Drawing.Size(284, 20);
			this.chkSaveHunterToText.Text = "Auto-save hunted proxies to a text file";
			this.chkSaveHunterToText.CheckedChanged += new System.EventHandler(this.chkSaveHunterToText_CheckedChanged);
			//
			// pnlSavingHunter (enabled by its check box)
			//
			this.pnlSavingHunter.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label11,
				this.txtFilePathHunter,
				this.btnBrowseHunter,
				this.label12,
				this.nmiAutoSaveHunter,
				this.label13});
			this.pnlSavingHunter.Enabled = false;
			this.pnlSavingHunter.Location = new System.Drawing.Point(8, 152);
			this.pnlSavingHunter.Size = new System.Drawing.Size(284, 64);
			this.label11.Location = new System.Drawing.Point(0, 4);
			this.label11.Size = new System.Drawing.Size(36, 20);
			this.label11.Text = "File:";
			this.txtFilePathHunter.Location = new System.Drawing.Point(40, 2);
			this.txtFilePathHunter.Size = new System.Drawing.Size(164, 20);
			this.btnBrowseHunter.Location = new System.Drawing.Point(210, 0);
			this.btnBrowseHunter.Size = new System.Drawing.Size(72, 24);
			this.btnBrowseHunter.Text = "Browse...";
			this.btnBrowseHunter.Click += new System.EventHandler(this.btnBrowseHunter_Click);
			this.label12.Location = new System.Drawing.Point(0, 36);
			this.label12.Size = new System.Drawing.Size(80, 20);
			this.label12.Text = "Save every:";
			this.nmiAutoSaveHunter.Location = new System.Drawing.Point(88, 34);
			this.nmiAutoSaveHunter.Size = new System.Drawing.Size(64, 20);
			this.nmiAutoSaveHunter.Maximum = new decimal(1440);
			this.nmiAutoSaveHunter.Minimum = new decimal(1);
			this.label13.Location = new System.Drawing.Point(160, 36);
			this.label13.Size = new System.Drawing.Size(60, 20);
			this.label13.Text = "minutes";
			//
			// gbxSettings (analyzer)
			//
			this.gbxSettings.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label1,
				this.nmiThreadsAnalyzer,
				this.label2,
				this.nmimaxTrials,
				this.label3,
				this.nmiMaxFail,
				this.chkAdelete,
				this.chkArefresh,
				this.label4,
				this.nmiRefreshInterval,
				this.label8,
				this.chkSaveAnalyzerToText,
				this.pnlSavingAnalyzer});
			this.gbxSettings.Location = new System.Drawing.Point(316, 8);
			this.gbxSettings.Size = new System.Drawing.Size(300, 276);
			this.gbxSettings.Text = "Proxy Analyzer";
			this.label1.Location = new System.Drawing.Point(8, 22);
			this.label1.Size = new System.Drawing.Size(120, 20);
			this.label1.Text = "Analyzer threads:";
			this.nmiThreadsAnalyzer.Location = new System.Drawing.Point(136, 20);
			this.nmiThreadsAnalyzer.Size = new System.Drawing.Size(64, 20);
			this.nmiThreadsAnalyzer.Maximum = new decimal(100);
			this.nmiThreadsAnalyzer.Minimum = new decimal(1);
			this.label2.Location = new System.Drawing.Point(8, 50);
			this.label2.Size = new System.Drawing.Size(120, 20);
			this.label2.Text = "Trials per proxy:";
			this.nmimaxTrials.Location = new System.Drawing.Point(136, 48);
			this.nmimaxTrials.Size = new System.Drawing.Size(64, 20);
			this.nmimaxTrials.Maximum = new decimal(100);
			this.nmimaxTrials.Minimum = new decimal(1);
			this.label3.Location = new System.Drawing.Point(8, 78);
			this.label3.Size = new System.Drawing.Size(120, 20);
			this.label3.Text = "Max fails:";
			this.nmiMaxFail.Location = new System.Drawing.Point(136, 76);
			this.nmiMaxFail.Size = new System.Drawing.Size(64, 20);
			this.nmiMaxFail.Maximum = new decimal(100);
			this.chkAdelete.Location = new System.Drawing.Point(8, 102);
			this.chkAdelete.Size = new System.Drawing.Size(284, 20);
			this.chkAdelete.Text = "Auto-delete failed proxies";
			this.chkArefresh.Location = new System.Drawing.Point(8, 124);
			this.chkArefresh.Size = new System.Drawing.Size(284, 20);
			this.chkArefresh.Text = "Auto-refresh the analyzed list";
			this.label4.Location = new System.Drawing.Point(8, 150);
			this.label4.Size = new System.Drawing.Size(120, 20);
			this.label4.Text = "Refresh interval:";
			this.nmiRefreshInterval.Location = new System.Drawing.Point(136, 148);
			this.nmiRefreshInterval.Size = new System.Drawing.Size(64, 20);
			this.nmiRefreshInterval.Maximum = new decimal(3600);
			this.nmiRefreshInterval.Minimum = new decimal(1);
			this.label8.Location = new System.Drawing.Point(208, 150);
			this.label8.Size = new System.Drawing.Size(60, 20);
			this.label8.Text = "seconds";
			this.chkSaveAnalyzerToText.Location = new System.Drawing.Point(8, 176);
			this.chkSaveAnalyzerToText.Size = new System.Drawing.Size(284, 20);
			this.chkSaveAnalyzerToText.Text = "Auto-save analyzed proxies to a text file";
			this.chkSaveAnalyzerToText.CheckedChanged += new System.EventHandler(this.chkSaveAnalyzerToText_CheckedChanged);
			//
			// pnlSavingAnalyzer (enabled by its check box)
			//
			this.pnlSavingAnalyzer.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label5,
				this.txtFilePathAnalyzer,
				this.btnBrowseAnalyzer,
				this.label6,
				this.nmiAutoSaveAnalyzer,
				this.label7});
			this.pnlSavingAnalyzer.Enabled = false;
			this.pnlSavingAnalyzer.Location = new System.Drawing.Point(8, 200);
			this.pnlSavingAnalyzer.Size = new System.Drawing.Size(284, 64);
			this.label5.Location = new System.Drawing.Point(0, 4);
			this.label5.Size = new System.Drawing.Size(36, 20);
			this.label5.Text = "File:";
			this.txtFilePathAnalyzer.Location = new System.Drawing.Point(40, 2);
			this.txtFilePathAnalyzer.Size = new System.Drawing.Size(164, 20);
			this.btnBrowseAnalyzer.Location = new System.Drawing.Point(210, 0);
			this.btnBrowseAnalyzer.Size = new System.Drawing.Size(72, 24);
			this.btnBrowseAnalyzer.Text = "Browse...";
			this.btnBrowseAnalyzer.Click += new System.EventHandler(this.btnBrowseAnalyzer_Click);
			this.label6.Location = new System.Drawing.Point(0, 36);
			this.label6.Size = new System.Drawing.Size(80, 20);
			this.label6.Text = "Save every:";
			this.nmiAutoSaveAnalyzer.Location = new System.Drawing.Point(88, 34);
			this.nmiAutoSaveAnalyzer.Size = new System.Drawing.Size(64, 20);
			this.nmiAutoSaveAnalyzer.Maximum = new decimal(1440);
			this.nmiAutoSaveAnalyzer.Minimum = new decimal(1);
			this.label7.Location = new System.Drawing.Point(160, 36);
			this.label7.Size = new System.Drawing.Size(60, 20);
			this.label7.Text = "minutes";
			// Every box clamps typed text into its range when it is left: reading Value while the text
			// changes reformats it under Mono and loses the next keystroke.
			foreach(System.Windows.Forms.NumericUpDown nmi in numbers)
				nmi.Leave += new System.EventHandler(this.nmiRefreshInterval_TextChanged);
			//
			// btnOk
			//
			this.btnOk.Location = new System.Drawing.Point(460, 292);
			this.btnOk.Size = new System.Drawing.Size(75, 24);
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			//
			// btnCancel (no handler: as the form's CancelButton it closes the modal dialog)
			//
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(541, 292);
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.Text = "Cancel";
			//
			// Settings
			//
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(624, 324);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.groupBox1,
				this.gbxSettings,
				this.btnOk,
				this.btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Settings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Settings";
			this.Load += new System.EventHandler(this.Settings_Load);
			this.pnlSavingAnalyzer.ResumeLayout(false);
			this.gbxSettings.ResumeLayout(false);
			this.pnlSavingHunter.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
