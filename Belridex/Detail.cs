/*
 * Holds a page's text together with lists of links and proxies; the finalizer sets the proxy list
 * and text references to null.
 */
using System.Collections;
using System.Windows ;

namespace Belridex{
	public class Detail
	{
		public System.Collections.ArrayList HrefLinks;
		public System.Collections.ArrayList proxylist ;
		public string pageText ;
		public Detail()
		{
		}
		~Detail()
		{
			proxylist =null;
			pageText =null;
		}
	}
}
