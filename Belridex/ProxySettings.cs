/*
 * Serializable record for one proxy: host and port as strings, type, rank, average time, location,
 * success and fail counts, an analysis state and an Internal flag. Each constructor overload sets
 * only some of these fields. The rest keep their field initializers: Location is empty, counts and
 * scores are 0, and Internal is true.
 */
using System;
using System.Net.Sockets;

namespace Belridex
{
	[Serializable ()]
	public class ProxySettings
	{
		/// <summary>
		/// ProxyHunt's parsers use this overload, passing average time 1, rank 0, an empty location
		/// and Internal true.
		/// </summary>
		public ProxySettings(string ProxyName, string ProxyPort, ProxyType proxyType, 
				float averageTime,float rank,string Loc,int AnalyzingState,bool IsInternal)
		{
			MyProxyName = ProxyName;
			MyProxyPort= ProxyPort;
			MyProxyType = proxyType;

			Rank = rank;
			AverageTime = averageTime;
			AnalyzeState = AnalyzingState; 
			Location = Loc;
			Internal = IsInternal;
		}

		public ProxySettings(string ProxyName, string ProxyPort, ProxyType proxyType, 
			float averageTime,float rank,string Loc,int AnalyzingState)
		{
			MyProxyName = ProxyName;
			MyProxyPort= ProxyPort;
			MyProxyType = proxyType;

			Rank = rank;
			AverageTime = averageTime;
			Location = Loc;
			AnalyzeState = AnalyzingState; 
		}

		public ProxySettings(string ProxyName, string ProxyPort, ProxyType proxyType, 
			float averageTime,float rank,string Loc,bool IsInternal)
		{
			MyProxyName = ProxyName;
			MyProxyPort= ProxyPort;
			MyProxyType = proxyType;

			Rank = rank;
			AverageTime = averageTime;
			Location = Loc;
			Internal = IsInternal;
		}

		/// <summary>
		/// Sets the counts behind FailCount and SuccessCount, while AnalyzeState stays 0 and
		/// Internal stays true.
		/// </summary>
		public ProxySettings(string ProxyName, string ProxyPort, ProxyType proxyType, 
			float averageTime,float rank,string Loc,int success , int fail)
		{
			MyProxyName = ProxyName;
			MyProxyPort = ProxyPort;
			MyProxyType = proxyType;

			Rank = rank;
			AverageTime = averageTime;
			Location = Loc;
			intFail = fail;
			intSuccess = success;
		}

		/// <summary>
		/// Fields that are not passed keep their defaults: MyProxyType takes the default ProxyType
		/// value, and MyProxyPort is null in the name-only overload.
		/// </summary>
		public ProxySettings(string ProxyName, string ProxyPort, ProxyType proxyType)
		{
			MyProxyName = ProxyName;
			MyProxyPort = ProxyPort;
			MyProxyType = proxyType;
		}

		public ProxySettings(string ProxyName, string ProxyPort)
		{
			MyProxyName = ProxyName;
			MyProxyPort = ProxyPort;
		}
		public ProxySettings(string ProxyName)
		{
			MyProxyName = ProxyName;
		}
		~ProxySettings()
		{

			MyProxyName = null;
			MyProxyPort = null;
			Location = null;
		}

		string	Location = "";
		int		intFail = 0;
		int		intSuccess = 0;

		#region	Properties
		public string MyLocation
		{
			set { Location = value; } 
			get {return Location;} 
		}
		public int FailCount
		{
			set { intFail = value; } 
			get {return intFail;} 
		}
		public int SuccessCount
		{
			set { intSuccess = value; } 
			get {return intSuccess;} 
		}
		#endregion

		public string MyProxyName;
		public string MyProxyPort;
		public ProxyType MyProxyType;

		public float Rank =0;
		public float AverageTime = 0;

		public int AnalyzeState = 0;
		public bool Internal = true;
	}
}
