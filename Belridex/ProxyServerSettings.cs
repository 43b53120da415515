/*
 * Serializable listener description holding a name, proxy type, chain, port and on/off status,
 * plus a usage label chosen from a number.
 */
using System;

namespace Belridex
{
	[Serializable ()]
	public class ProxyServerSettings
	{
		public ProxyServerSettings(string listenerName,ProxyType listenerType,ProxyChainSettings Chain,int Usage,int port,bool state)
		{
			ListenerName = listenerName;
			ListenerType = listenerType;
			MyProxyChain = Chain;
			Port = port;
			status = state;

			// Usage values 0, 1 and 2 pick the three labels, and any other value keeps the field's
			// initial "Proxy Chain".
			if (Usage==0) //Nested
			{
				ListenerUsage= "Proxy Chain" ;
			}
			else if (Usage==1) //Multi
			{
				ListenerUsage= "Multi Proxy" ;
			}
			else if (Usage == 2)
			{
				ListenerUsage = "None";
			}

		}
		public ProxyChainSettings MyProxyChain;
		public string ListenerName = "";
		public ProxyType ListenerType = ProxyType.HTTP;
		public string ListenerUsage = "Proxy Chain" ;
		public int Port = 8080;
		public bool status = false;
	}
}
