/*
 * Holds every collection of a project in public fields, so that one binary serialization saves the
 * whole project and restores it. The full constructor only stores the references it is given. The
 * state helpers return, in a new list, the proxies of a table whose AnalyzeState is among the
 * requested values.
 */
using System;
using System.Collections;

namespace Belridex
{
	/// <summary>
	/// The whole project as one serializable object.
	/// </summary>
	[Serializable]
	public class SerializseMe
	{
		public Hashtable AllProxies;
		public Hashtable UrlsList;
		public ArrayList Chains;
		public ArrayList Mulit;
		public ArrayList Listeners;
		public ArrayList Cap;
		public ProjectSettings MyProjectSettings;

		public SerializseMe()
		{
		}

		public SerializseMe(Hashtable allProxies,Hashtable urlsList,ArrayList chains,ArrayList mulit,ArrayList listeners,ArrayList cap,ProjectSettings projectSettings)
		{
			AllProxies = allProxies;
			UrlsList = urlsList;
			Chains = chains;
			Mulit = mulit;
			Listeners = listeners;
			Cap = cap;
			MyProjectSettings = projectSettings;
		}

		#region proxies by analyze state
		// States: 0 = just hunted, 1 = ready to analyze, 2 = analyzing, 3 = working, 4 = not working
		public ArrayList GetHuntedProxies(Hashtable Proxies)
		{
			return GetByState(Proxies,0);
		}

		public ArrayList GetTheRequestAnalyzingProxies(Hashtable Proxies)
		{
			// Returns states 1, 2 and 4 together, so proxies that failed come back along with
			// those waiting for analysis or being analyzed.
			return GetByState(Proxies,1,2,4);
		}

		public ArrayList GetAnalyzedProxies(Hashtable Proxies)
		{
			return GetByState(Proxies,3);
		}

		private ArrayList GetByState(Hashtable Proxies,params int[] States)
		{
			ArrayList ToReturn = new ArrayList();
			// Every value must be a ProxySettings, or the foreach cast throws
			// InvalidCastException. The result follows the Hashtable's order, which is not the
			// order in which the proxies were added.
			foreach(ProxySettings proxy in Proxies.Values)
			{
				// Tests membership: state 4 against {1,2,4} gives index 2 and is kept, while state
				// 3 gives -1 and is skipped.
				if(Array.IndexOf(States,proxy.AnalyzeState) >= 0)
					ToReturn.Add(proxy);
			}
			return ToReturn;
		}
		#endregion
	}
}
