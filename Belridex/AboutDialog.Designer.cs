namespace Belridex
{
	/// <summary>
	/// Designer part of AboutDialog: product, version and licence lines, the vendor link and Close.
	/// </summary>
	public partial class AboutDialog
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblpro = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblliscense = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.btnLink = new System.Windows.Forms.Button();
			this.CloseAbout = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			// groupBox1
			//
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label1,
				this.lblpro,
				this.label2,
				this.lblliscense,
				this.label4});
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Size = new System.Drawing.Size(344, 144);
			this.groupBox1.Text = "Belridex";
			//
			// label1
			//
			this.label1.Location = new System.Drawing.Point(12, 20);
			this.label1.Size = new System.Drawing.Size(320, 20);
			this.label1.Text = "Belridex Ver 1.2";
			//
			// lblpro
			//
			this.lblpro.Location = new System.Drawing.Point(12, 44);
			this.lblpro.Size = new System.Drawing.Size(320, 20);
			this.lblpro.Text = "Proxy hunt, analyzer, server, capture, chain and multi proxy tools";
			//
			// label2
			//
			this.label2.Location = new System.Drawing.Point(12, 72);
			this.label2.Size = new System.Drawing.Size(80, 20);
			this.label2.Text = "Licensed to:";
			//
			// lblliscense
			//
			this.lblliscense.Location = new System.Drawing.Point(96, 72);
			this.lblliscense.Size = new System.Drawing.Size(236, 20);
			this.lblliscense.Text = "Unregistered";
			//
			// label4
			//
			this.label4.Location = new System.Drawing.Point(12, 104);
			this.label4.Size = new System.Drawing.Size(320, 32);
			this.label4.Text = "This program is licensed to the registered user only.";
			//
			// btnLink
			//
			this.btnLink.Location = new System.Drawing.Point(8, 164);
			this.btnLink.Size = new System.Drawing.Size(120, 24);
			this.btnLink.Text = "Visit Web Site";
			this.btnLink.Click += new System.EventHandler(this.btnLink_Click);
			//
			// CloseAbout
			//
			this.CloseAbout.Location = new System.Drawing.Point(272, 164);
			this.CloseAbout.Size = new System.Drawing.Size(80, 24);
			this.CloseAbout.Text = "Close";
			this.CloseAbout.Click += new System.EventHandler(this.CloseAbout_Click);
			//
			// AboutDialog
			//
			this.AcceptButton = this.CloseAbout;
			this.ClientSize = new System.Drawing.Size(360, 198);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.groupBox1,
				this.btnLink,
				this.CloseAbout});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About Belridex";
			this.Load += new System.EventHandler(this.AboutDialog_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
