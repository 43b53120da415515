using System;
using System.Windows.Forms;

namespace Belridex
{
	/// <summary>
	/// Written in place of the missing register dialog: shows the message it is given, 'Buy now'
	/// opens the vendor's page. It sells nothing and unlocks nothing.
	/// </summary>
	public class RegisterNow : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Button btnBuy;
		private System.Windows.Forms.Button btnClose;

		public RegisterNow(string Message)
		{
			InitializeComponent();
			lblMessage.Text = Message;
		}

		private void InitializeComponent()
		{
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnBuy = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblMessage.Location = new System.Drawing.Point(12, 12);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(336, 64);
			this.btnBuy.Location = new System.Drawing.Point(192, 88);
			this.btnBuy.Name = "btnBuy";
			this.btnBuy.Size = new System.Drawing.Size(75, 23);
			this.btnBuy.Text = "Buy now";
			this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
			this.btnClose.Location = new System.Drawing.Point(273, 88);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(360, 123);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.btnBuy);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RegisterNow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Register";
			this.ResumeLayout(false);
		}

		private void btnBuy_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The same page as AboutDialog's link; a failure to start the browser is swallowed.
				System.Diagnostics.Process.Start("http://www.vendor.example");
			}
			catch{}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
