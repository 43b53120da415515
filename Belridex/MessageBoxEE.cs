/*
 * A small dialog form that shows a caption, closes when OK is clicked, and exposes its checkbox so
 * the caller can read it after the form closes; Dispose also disposes the designer component
 * container.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Belridex{
	public partial class MessageBoxEE : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button BtnOK;
		public System.Windows.Forms.CheckBox cboChecked;
		public System.Windows.Forms.Label lblCaption;
		private System.Windows.Forms.PictureBox pictureBox1;

		private System.ComponentModel.Container components = null;

		public MessageBoxEE()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Only sets the label text; the caller still has to show the form.
		/// </summary>
		public void ShowM(string Caption)
		{
			lblCaption.Text=Caption;
		}

		private void BtnOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
