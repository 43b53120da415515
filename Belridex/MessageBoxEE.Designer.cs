namespace Belridex
{
	/// <summary>
	/// Designer part of MessageBoxEE: a message with a "don't show again" box and OK.
	/// </summary>
	public partial class MessageBoxEE
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblCaption = new System.Windows.Forms.Label();
			this.cboChecked = new System.Windows.Forms.CheckBox();
			this.BtnOK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			//
			// pictureBox1
			//
			this.pictureBox1.Image = new System.Drawing.Bitmap(32, 32);
			this.pictureBox1.Location = new System.Drawing.Point(12, 12);
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.TabStop = false;
			//
			// lblCaption
			//
			this.lblCaption.Location = new System.Drawing.Point(56, 12);
			this.lblCaption.Size = new System.Drawing.Size(296, 48);
			//
			// cboChecked
			//
			this.cboChecked.Location = new System.Drawing.Point(12, 72);
			this.cboChecked.Size = new System.Drawing.Size(248, 20);
			this.cboChecked.Text = "Don't show this message again";
			//
			// BtnOK
			//
			this.BtnOK.Location = new System.Drawing.Point(272, 70);
			this.BtnOK.Size = new System.Drawing.Size(80, 24);
			this.BtnOK.Text = "OK";
			this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
			//
			// MessageBoxEE
			//
			this.AcceptButton = this.BtnOK;
			this.ClientSize = new System.Drawing.Size(364, 104);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.pictureBox1,
				this.lblCaption,
				this.cboChecked,
				this.BtnOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MessageBoxEE";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Belridex";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
