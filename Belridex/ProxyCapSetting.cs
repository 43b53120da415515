/*
 * Serializable record of an ID, a file path and Hook and Status flags. The constructor sets all
 * four, and each property reads or replaces one field without checks.
 */
using System;

namespace Belridex
{
	[Serializable ()]
	public class ProxyCapSetting
	{
		string	File_Path = "";
		int 	_ID=0;
		bool 	_Hook = false;
		bool	_Status = false;

		public ProxyCapSetting(int ID,string	FilePath,bool Hook,bool Status)
		{
			File_Path = FilePath;
			_ID= ID;
			_Hook= Hook;
			_Status = Status;
		}

		#region	Properties
		public string FilePath
		{
			set { File_Path = value; } 
			get {return File_Path;} 
		}

		public int ID
		{
			set { _ID= value; } 
			get {return _ID;} 
		}

		public bool Hook
		{
			set { _Hook= value; } 
			get {return _Hook;} 
		}

		public bool Status
		{
			set { _Status = value; } 
			get {return _Status;} 
		}
		#endregion
	}
}
