using System.Windows.Forms;

namespace Belridex
{
	/// <summary>
	/// Wraps Windows Forms' FolderBrowserDialog.
	/// </summary>
	public class BrowseForFolderClass
	{
		private FolderBrowserDialog browser = new FolderBrowserDialog();

		public string DirectoryPath
		{
			get 
			{
				return browser.SelectedPath;
			}
		}
		/// <summary>
		/// Write-only; the text appears above the folder tree.
		/// </summary>
		public string Title
		{
			set
			{
				browser.Description = value;
			}
		}

		/// This method displays the browse directory window and allows 
		/// the user to select a directory and return the string of the 
		/// directory to the caller.
		///         
		public DialogResult ShowDialog()
		{
			return browser.ShowDialog();
		}

	}
}
