/*
 * Shows an about box whose wording depends on the flag passed to the constructor. The Load handler
 * reads that flag: when set, it switches the labels and the link button to unregistered wording,
 * and otherwise it shows a version label and the local machine's host name. The two buttons either
 * close the form or try to open a web page.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;

namespace Belridex
{
	/// <summary>
	/// Summary description for AboutDialog.
	/// </summary>
	public partial class AboutDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button CloseAbout;
		private System.Windows.Forms.Button btnLink;
		private System.Windows.Forms.Label lblpro;
		private System.Windows.Forms.Label lblliscense;
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label2;
		private bool Trial=false;

		public AboutDialog(bool rTrial)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This is stored after InitializeComponent and read only in AboutDialog_Load, which
			// runs when the form is first shown, so the value is in place by then.
			Trial=rTrial;			
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void CloseAbout_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void AboutDialog_Load(object sender, System.EventArgs e)
		{
			if(Trial)
			{
				label1.Text="Syvelio Trial Version";
				lblpro.Text="This is an Unregistered Version";
				btnLink.Text="Buy Now";
			}
			else
			{
				label1.Text="Syvelio Ver 1.2";
				lblliscense.Text=Dns.GetHostName();
			}
		}

		private void btnLink_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Any failure to launch the page is swallowed, so the click then does nothing.
				System.Diagnostics.Process.Start("http://www.vendor.example");
			}
			catch{}
		}
	}
}
