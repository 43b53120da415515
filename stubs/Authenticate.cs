// Stand-in for the outside SLibrary licence library: it always refuses.
using System;
using System.Collections;

namespace SLibrary
{
	public class Authenticate
	{
		/// <summary>
		/// The names of the unlocked handlers; it holds none and takes none, so the callers show the register dialog.
		/// </summary>
		public static readonly ArrayList FunctionList = ArrayList.ReadOnly(new ArrayList());

		public Authenticate(string product)
		{
		}

		public void TryToRegister()
		{
		}

		// 1 would mean registered; it is never 1.
		public int status
		{
			get{return 0;}
		}
	}
}
