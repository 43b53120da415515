/*
 * Waiting form around a ProgressBarEx. Load starts its waiting animation through StartTheProg, and
 * the public StopTheProg lets the code holding the form stop it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Belridex
{
	/// <summary>
	/// Summary description for Wiating.
	/// </summary>
	public partial class Wiating : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		internal System.Windows.Forms.Label lblCounter;
		public System.Windows.Forms.ProgressBar ProBar;
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// Declared null here; both StartTheProg and StopTheProg call into it, so it must be
		/// assigned before Load fires.
		/// </summary>
		private UtilityLibrary.WinControls.ProgressBarEx prgHunt=null;
		private System.ComponentModel.Container components = null;

		public Wiating()
		{
			InitializeComponent();
		}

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

		private void Wiating_Load(object sender, System.EventArgs e)
		{
			StartTheProg();			
		}
		public void StartTheProg()
		{
			prgHunt.StartWaiting();
		}
		public void StopTheProg()
		{
			prgHunt.StopWaiting();
		}

	}
}
