namespace Belridex
{
	/// <summary>
	/// Designer part of SplashScreen: a borderless centred window naming the program.
	/// </summary>
	public partial class SplashScreen
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.Label lblName = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// lblName
			//
			lblName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			lblName.Dock = System.Windows.Forms.DockStyle.Fill;
			lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
			lblName.Text = "Belridex\r\nProxy tools";
			lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// SplashScreen
			//
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(400, 200);
			this.Controls.Add(lblName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SplashScreen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Belridex";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
