/*
 * Keeps a history of strings, one per line, in cash.ksh in the startup folder: RecentUri reads it
 * sorted, AddNewUri rewrites it with one more entry, and Clearhis deletes it, with errors
 * swallowed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;

namespace Belridex
{
	/// <summary>
	/// Summary description for Cash.
	/// </summary>
	public class Cash
	{
		public Cash()
		{
			
		}
		public void AddNewUri
			(string strUri)
		{
			try
			{
				ArrayList arlist= new ArrayList();
				arlist=RecentUri();
				Hashtable hs= new Hashtable();
				foreach(string line in arlist)
				{
					try
					{
						hs.Add(line,line);
					}
					catch(Exception ex)
					{
						string msg= ex.Message;
					}
				}
				// This sits outside the inner try, so a string already in the file throws here,
				// the outer catch skips the rewrite, and the file stays unchanged.
				hs.Add(strUri,strUri);
				StreamWriter sw= new StreamWriter(Application.StartupPath + @"\cash.ksh");
				foreach(string s in hs.Values)
				{
					sw.WriteLine(s);
				}
				sw.Close();
			}
			catch(Exception ex)
			{
				string msg= ex.Message;
			}
		}
		public ArrayList RecentUri()
		{
			ArrayList toreturn = new ArrayList();
			try
			{
				StreamReader sr = new StreamReader(Application.StartupPath + @"\cash.ksh");
				while(sr.Peek()!=-1)
				{
					toreturn.Add(sr.ReadLine());
				}
				toreturn.Sort();
				sr.Close();
			}
			catch(Exception ex)
			{
				string msg= ex.Message;
			}
			return toreturn;
		}
		public void Clearhis()
		{
			try
			{
				File.Delete(Application.StartupPath + @"\cash.ksh");
			}
			catch{}
		}
	}
}
