/*
 * Holds the state for one path: a depth starting at 0, the path, the page text, the proxies found,
 * and two finish flags that start false.
 */
using System.Collections;

namespace Belridex{
	public class MyFileInfo
	{
		public int Depth = 0;
		public string MyPath;
		public string pageText;
		public bool HuntFinish=false;
		public System.Collections.ArrayList proxylist;
		public bool ThreadFinish=false;
	}
}
