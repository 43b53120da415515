// Small replacement for the outside UtilityLibrary.WinControls.ProgressBarEx: a progress bar that
// moves continuously while waiting.
using System;
using System.Windows.Forms;

namespace UtilityLibrary.WinControls
{
	public class ProgressBarEx : ProgressBar
	{
		public void StartWaiting()
		{
			this.Style = ProgressBarStyle.Marquee;
		}

		public void StopWaiting()
		{
			this.Style = ProgressBarStyle.Blocks;
		}
	}
}
