using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace Belridex
{
	/// <summary>
	/// Inheriting FolderNameEditor gives access to its protected nested FolderBrowser class.
	/// </summary>
	public class BrowseForFolderClass : FolderNameEditor
	{
		private FolderNameEditor.FolderBrowser browser = new FolderNameEditor.FolderBrowser();

		public string DirectoryPath
		{
			get 
			{
				return browser.DirectoryPath;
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
