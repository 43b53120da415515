/*
 * Serializable description of a proxy chain: a name, a length, a change setting and three
 * ArrayLists named Start, End and Proxies.
 */
using System;
using System.Collections;

namespace Belridex
{
	[Serializable ()]
	public class ProxyChainSettings
	{
		//fields
		public int ChainLength =0;
		public string ChainName ="NewChain";
		public int ChangeChain =0;

		public ArrayList Start;
		public ArrayList End;
		public ArrayList Proxies;

		public ProxyChainSettings()
		{
			Start = new ArrayList();
			End = new ArrayList();
			Proxies = new ArrayList();
		}

		/// <summary>
		/// Keeps the three lists passed in rather than copying them, so it may hold null, while the
		/// parameterless constructor always creates empty lists.
		/// </summary>
		public ProxyChainSettings(string chainname , int chainlength, int changeChain,ArrayList startchain,ArrayList endchain,ArrayList proxychainlist)
		{
			ChainName = chainname;
			ChangeChain = changeChain;
			ChainLength= chainlength;
			Start = startchain;
			End = endchain;
			Proxies = proxychainlist;
		}

	}
}
