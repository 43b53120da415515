namespace Belridex
{
	/// <summary>
	/// Designer part of Wiating: the wait window shown while the analyzer threads stop.
	/// </summary>
	public partial class Wiating
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.prgHunt = new UtilityLibrary.WinControls.ProgressBarEx();
			this.ProBar = new System.Windows.Forms.ProgressBar();
			this.lblCounter = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			//
			// pictureBox1
			//
			this.pictureBox1.Image = new System.Drawing.Bitmap(32, 32);
			this.pictureBox1.Location = new System.Drawing.Point(8, 8);
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.TabStop = false;
			//
			// label1
			//
			this.label1.Location = new System.Drawing.Point(48, 8);
			this.label1.Size = new System.Drawing.Size(304, 32);
			this.label1.Text = "Please wait while the analyzer threads stop...";
			//
			// prgHunt
			//
			this.prgHunt.Location = new System.Drawing.Point(8, 48);
			this.prgHunt.Size = new System.Drawing.Size(344, 16);
			//
			// ProBar
			//
			this.ProBar.Location = new System.Drawing.Point(8, 72);
			this.ProBar.Size = new System.Drawing.Size(288, 16);
			//
			// lblCounter
			//
			this.lblCounter.Location = new System.Drawing.Point(304, 72);
			this.lblCounter.Size = new System.Drawing.Size(48, 16);
			this.lblCounter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// Wiating
			//
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.pictureBox1,
				this.label1,
				this.prgHunt,
				this.ProBar,
				this.lblCounter});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "Wiating";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Stopping the analyzer";
			// Set after Text: with no control box the caption only exists once Text is set.
			this.ClientSize = new System.Drawing.Size(360, 98);
			this.Load += new System.EventHandler(this.Wiating_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
