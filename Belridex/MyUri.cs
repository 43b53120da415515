/*
 * Serializable record of a link's depth, path, parent path, host and port.
 */
using System;
using System.Windows ;

namespace Belridex{
	[Serializable]
	public class MyUri
	{
		public MyUri()
		{}
		public int Depth;
		public string MyPath;
		public string MyParentPath;
		public string Host;
		public int Port;
	}
}
