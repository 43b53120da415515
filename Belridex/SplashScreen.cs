/*
 * Splash form with no behaviour of its own; Dispose frees the designer components container, when
 * one exists, before the base form's cleanup.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Belridex
{
	/// <summary>
	/// Summary description for SplashScreen.
	/// </summary>
	public partial class SplashScreen : System.Windows.Forms.Form
	{

		private System.ComponentModel.Container components = null;

		public SplashScreen()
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
	}
}
