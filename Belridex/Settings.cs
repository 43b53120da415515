/*
 * Dialog that edits a ProjectSettings object in place. Settings_Load copies each stored value into
 * a checkbox, text box or NumericUpDown. The OK button validates the two auto-save paths and, if
 * they pass, writes the controls back into the same object. OkPressed turns true only on that
 * successful path. The browse buttons pick, and if needed create, the text files used for
 * auto-saving.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Belridex
{
	/// <summary>
	/// Summary description for Settings.
	/// </summary>
	public partial class Settings : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox gbxSettings;
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.NumericUpDown nmiRefreshInterval;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.NumericUpDown nmiMaxFail;
		public System.Windows.Forms.NumericUpDown nmimaxTrials;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.CheckBox chkArefresh;
		public System.Windows.Forms.CheckBox chkAdelete;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel pnlSavingAnalyzer;
		public System.Windows.Forms.CheckBox chkSaveAnalyzerToText;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.TextBox txtFilePathAnalyzer;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.NumericUpDown nmiAutoSaveAnalyzer;
		private System.Windows.Forms.NumericUpDown nmiCrawlDepth;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		public System.Windows.Forms.CheckBox chkExculdeServer;
		public System.Windows.Forms.CheckBox chkUsingAnalyzer;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Button btnBrowseAnalyzer;
		public System.Windows.Forms.CheckBox chkSaveHunterToText;
		private System.Windows.Forms.Panel pnlSavingHunter;
		private System.Windows.Forms.TextBox txtFilePathHunter;
		public System.Windows.Forms.NumericUpDown nmiAutoSaveHunter;
		private System.Windows.Forms.Button btnBrowseHunter;
		public System.Windows.Forms.NumericUpDown nmiThreadsAnalyzer;
		private System.Windows.Forms.NumericUpDown nmiThreadsHunter;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Settings_Load reads from this object and SetSettings assigns into it; the form keeps no
		/// separate copy of the values.
		/// </summary>
		public ProjectSettings MyProjectSett;
		/// <summary>
		/// Set only in btnOk_Click, after SaveSettings has returned true and the values have been
		/// assigned.
		/// </summary>
		public bool OkPressed=false;


		/// <summary>
		/// Filled by SaveSettings just before it returns false, and shown by btnOk_Click in an
		/// error box.
		/// </summary>
		private string MessageText="";

        /// <summary>
        /// InitializeComponent runs first so the controls exist; the settings object is only read
        /// later, when the Load event fires.
        /// </summary>
        public Settings(ProjectSettings Pro)
		{
			InitializeComponent();
			
			MyProjectSett=Pro;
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

		/// <summary>
		/// Disabling a panel disables the controls inside it, so they can't be edited while the box
		/// is unchecked.
		/// </summary>
		private void chkSaveAnalyzerToText_CheckedChanged(object sender, System.EventArgs e)
		{
			pnlSavingAnalyzer.Enabled = chkSaveAnalyzerToText.Checked;
		}

		private void chkSaveHunterToText_CheckedChanged(object sender, System.EventArgs e)
		{
			pnlSavingHunter.Enabled = chkSaveHunterToText.Checked;
		}

		/// <summary>
		/// CheckFileExists is false so a new name can be typed. A missing file is offered for
		/// creation, and answering No returns before the path box changes, leaving its old text.
		/// </summary>
		private void btnBrowseHunter_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog fd = new OpenFileDialog();
			fd.Title = "Chose the text file to import from:";
			fd.Filter ="Text files (*.txt)|*.txt"; 
			fd.CheckFileExists = false;	

			if(fd.ShowDialog() == DialogResult.OK)
			{
				if(System.IO.File.Exists(fd.FileName)== false)
					if (MessageBox.Show("The file you have specified does not exist\r\nDo you want to create it?","Belridex",MessageBoxButtons.YesNo,MessageBoxIcon.Warning) == DialogResult.Yes)
					{
                        // File.Create returns an open stream; closing it at once leaves an empty
                        // file that this form does not hold open.
                        System.IO.File.Create(fd.FileName).Close();
					}
					else
						return;

				this.txtFilePathHunter.Text = fd.FileName;
			}
		}

		/// <summary>
		/// Same flow as the hunter browse.
		/// </summary>
		private void btnBrowseAnalyzer_Click(object sender, System.EventArgs e)
		{
            OpenFileDialog fd = new OpenFileDialog();
            fd.Title = "Chose the text file to import from:";
            fd.Filter = "Text files (*.txt)|*.txt";
            fd.CheckFileExists = false;

			if(fd.ShowDialog() == DialogResult.OK)
			{
                if (System.IO.File.Exists(fd.FileName) == false)
                    if (MessageBox.Show("The file you have specified does not exist\r\nDo you want to create it?", "Belridex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        System.IO.File.Create(fd.FileName).Close();
                    }
                    else
                        return;

				this.txtFilePathAnalyzer.Text = fd.FileName;
			}
		}

		/// <summary>
		/// The handler casts sender instead of naming a control, so it works for any NumericUpDown
		/// wired to it. An out-of-range value is pulled back to the nearest bound, e.g. with
		/// Maximum 60 a value of 75 becomes 60. The early return skips the minimum check.
		/// </summary>
		private void nmiRefreshInterval_TextChanged(object sender, System.EventArgs e)
		{
			if(((System.Windows.Forms.NumericUpDown)sender).Value > ((System.Windows.Forms.NumericUpDown)sender).Maximum)
			{
				((System.Windows.Forms.NumericUpDown)sender).Value=((System.Windows.Forms.NumericUpDown)sender).Maximum;
				return;
			}

			if(((System.Windows.Forms.NumericUpDown)sender).Value < ((System.Windows.Forms.NumericUpDown)sender).Minimum)
				((System.Windows.Forms.NumericUpDown)sender).Value=((System.Windows.Forms.NumericUpDown)sender).Minimum;
		}

		/// <summary>
		/// Any exception, such as a number outside a NumericUpDown's Minimum..Maximum, ends the
		/// copy at that field. Controls after it keep their designer values, and no message is
		/// shown.
		/// </summary>
		private void Settings_Load(object sender, System.EventArgs e)
		{
			try
			{
				chkAdelete.Checked=MyProjectSett.AutoDeleteAnalyzer;
				chkArefresh.Checked=MyProjectSett.AutoRefreshAnalyzer;

				chkSaveHunterToText.Checked = MyProjectSett.HunterAutoSave;
				chkSaveAnalyzerToText.Checked = MyProjectSett.AnalyzerAutoSave;
				this.txtFilePathAnalyzer.Text = MyProjectSett.AnalyzerAutoSaveFile;
				this.txtFilePathHunter.Text = MyProjectSett.HunterAutoSaveFile;

				chkUsingAnalyzer.Checked = MyProjectSett.ExportToAnalyzerCheck;
				chkExculdeServer.Checked = MyProjectSett.ExcludeForignServers;


				// Each number goes through its string form into a decimal, e.g. a CrawlDepth of 3
				// becomes "3" and then 3m.
				nmiCrawlDepth.Value = decimal.Parse(MyProjectSett.CrawlDepth.ToString());
				nmiThreadsHunter.Value = decimal.Parse(MyProjectSett.HunterThreadsNo.ToString());
				nmiMaxFail.Value = decimal.Parse(MyProjectSett.AnalyzerMaxFailsNo.ToString());
				nmimaxTrials.Value = decimal.Parse(MyProjectSett.AnalyzerNoTrials.ToString());
				nmiRefreshInterval.Value = decimal.Parse(MyProjectSett.AnalyzerIntervalRefressh.ToString());
				nmiThreadsAnalyzer.Value = decimal.Parse(MyProjectSett.AnalyzerThreadsNo.ToString());
				nmiAutoSaveAnalyzer.Value = decimal.Parse(MyProjectSett.AnalyzerIntervalAutoSave.ToString());
				nmiAutoSaveHunter.Value = decimal.Parse(MyProjectSett.HunterIntervalAutoSave.ToString());
			}
			catch(Exception err)
			{
				string  s= err.Message;
			}
		}



		/// <summary>
		/// On a failed check the form stays open with MessageText shown and OkPressed unchanged;
		/// only a passing check marks OK and closes.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			if(SaveSettings() == false)
			{
				MessageBox.Show(MessageText,"Belridex",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			OkPressed = true;
			this.Close();
		}


		/// <summary>
		/// A path is required only when its auto-save box is checked, and text of only spaces
		/// counts as empty. The analyzer path is checked first, so when both are missing only the
		/// analyzer message appears and that box gets focus.
		/// </summary>
		private bool SaveSettings()
		{
			if(txtFilePathAnalyzer.Text.Trim().Length <= 0 && chkSaveAnalyzerToText.Checked == true)
			{
				MessageText="Please,Specify a text file path to auto save the analyzed proxies in";
				txtFilePathAnalyzer.Focus();
				return false;
			}
			if(txtFilePathHunter.Text.Trim().Length <= 0 && chkSaveHunterToText.Checked == true)
			{
				MessageText="Please,Specify a text file path to auto save the hunted proxies in";
				txtFilePathHunter.Focus();
				return false;
			}
			// Assignment happens only after both checks pass, so a rejected OK leaves the settings
			// object untouched.
			SetSettings();
			return true;
		}

		/// <summary>
		/// int.Parse reads the decimal's text, so each control must hold a whole number, e.g. 5
		/// gives "5" and then 5. An exception stops at the failing field: earlier fields keep their
		/// new values, later ones keep their old ones, and SaveSettings still returns true.
		/// </summary>
		private void SetSettings()
		{
			try
			{
				MyProjectSett.AnalyzerIntervalAutoSave = int.Parse(nmiAutoSaveAnalyzer.Value.ToString());

				MyProjectSett.HunterIntervalAutoSave = int.Parse(nmiAutoSaveHunter.Value.ToString());

				MyProjectSett.AnalyzerMaxFailsNo=int.Parse(nmiMaxFail.Value.ToString());
				MyProjectSett.AnalyzerNoTrials=int.Parse(nmimaxTrials.Value.ToString());
				MyProjectSett.AnalyzerIntervalRefressh=int.Parse(nmiRefreshInterval.Value.ToString());
				MyProjectSett.AnalyzerThreadsNo=int.Parse(nmiThreadsAnalyzer.Value.ToString());
				MyProjectSett.CrawlDepth=int.Parse(nmiCrawlDepth.Value.ToString());
				MyProjectSett.HunterThreadsNo=int.Parse(nmiThreadsHunter.Value.ToString());

				MyProjectSett.ExportToAnalyzerCheck=chkUsingAnalyzer.Checked;
				MyProjectSett.ExcludeForignServers=chkExculdeServer.Checked;

				MyProjectSett.AutoDeleteAnalyzer=chkAdelete.Checked;
				MyProjectSett.AutoRefreshAnalyzer=chkArefresh.Checked;


				MyProjectSett.HunterAutoSave=chkSaveHunterToText.Checked;
				MyProjectSett.AnalyzerAutoSave=chkSaveAnalyzerToText.Checked;
				// Paths are stored as typed, not trimmed, even though validation trimmed them.
				MyProjectSett.AnalyzerAutoSaveFile=this.txtFilePathAnalyzer.Text;
				MyProjectSett.HunterAutoSaveFile=this.txtFilePathHunter.Text;
			}
			catch(Exception err)
			{
				string  s = err.Message;
			}
		}

	}
}
