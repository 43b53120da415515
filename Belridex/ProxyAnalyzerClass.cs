/*
 * Wraps a COM proxy analyzer and converts between numeric type ids, type names, ProxyType values
 * and combo-box indexes. The ids are 0 UnResolved, 1 UnKnown, 2 HTTP, 3 HTTPS, 4 SOCKS4 and 5
 * SOCKS5, and GetTypeById and GetIdByType invert each other over that range.
 */
using System;

namespace Belridex
{
	public class ProxyAnalyzerClass
	{
		#region private classes and objects

		/// <summary>
		/// One interop instance is created per wrapper and reused by every AnalyzeMe call.
		/// </summary>
		private PROXYANALYZERCMLib.ProxyAnalyzeClass ana = new PROXYANALYZERCMLib.ProxyAnalyzeClass();
		
		#endregion
		public ProxyAnalyzerClass()
		{
			
		}

		#region public bool AnalyzeMe(string Proxy,int Port,int NumberOfTrials,int Maxfails,ref int type,ref float average,ref float rank,ref string Country)
		/// <summary>
		/// Fills type, average and rank from the analyzer, then Country from its country lookup.
		/// Success needs a positive average and a type id of 2 or more: type 2 with average 0.4
		/// returns true, while type 1 with any average returns false.
		/// </summary>
		public bool AnalyzeMe(string Proxy,int Port,int NumberOfTrials,int Maxfails,ref int type,ref float average,ref float rank,ref string Country)
		{
			// returns false if the proxy is not working (no average, unresolved or unknown type)
			type=0;
			// Because type is reset to 0 first, a call that leaves it unchanged counts as
			// unresolved.
			ana.Analyze(Proxy,Port,NumberOfTrials,Maxfails,ref type,ref average,ref rank);
			ana.GetCountry (Proxy,ref Country);
			if(average <=0 || type == 0 || type == 1)
			{
				return false;
			}
			return true;
		}

		#endregion

		#region static methodes 

		#region public static ProxyType GetTypeById(int ID)
		/// <summary>
		/// Ids outside 0–5 fall to default and return UnKnown, the same as id 1.
		/// </summary>
		public static ProxyType GetTypeById(int ID)
		{
			ProxyType ToReturn = ProxyType.UnKnown;
			switch(ID)
			{
				case 0:
					ToReturn =ProxyType.UnResolved;
					break;
				case 1:
					ToReturn =ProxyType.UnKnown;
					break;
				case 2:
					ToReturn =ProxyType.HTTP;
					break;
				case 3:
					ToReturn =ProxyType.HTTPS;
					break;
				case 4:
					ToReturn =ProxyType.SOCKS4;
					break;
				case 5:
					ToReturn =ProxyType.SOCKS5;
					break;
				default:
					break;
			}
			return ToReturn;
		}
		#endregion

		#region public static ProxyType GetTypeByString(string Type)
		/// <summary>
		/// Matches the enum member names case-sensitively, so it inverts ProxyType.ToString(); any
		/// other text, such as "http", gives UnKnown.
		/// </summary>
		public static ProxyType GetTypeByString(string Type)
		{
			ProxyType ToReturn = ProxyType.UnKnown;
			switch(Type)
			{
				case "UnResolved":
					ToReturn =ProxyType.UnResolved;
					break;
				case "UnKnown":
					ToReturn =ProxyType.UnKnown;
					break;
				case "HTTP":
					ToReturn =ProxyType.HTTP;
					break;
				case "HTTPS":
					ToReturn =ProxyType.HTTPS;
					break;
				case "SOCKS4":
					ToReturn =ProxyType.SOCKS4;
					break;
				case "SOCKS5":
					ToReturn =ProxyType.SOCKS5;
					break;
				default:
					break;
			}
			return ToReturn;
		}
		#endregion

		#region public static int GetIdByType(ProxyType Type)
		/// <summary>
		/// UnResolved and any unlisted value both give 0.
		/// </summary>
		public static int GetIdByType(ProxyType Type)
		{
			int ToReturn =0;
			switch(Type)
			{
				case ProxyType.UnResolved:
					ToReturn = 0;
					break;
				case ProxyType.UnKnown:
					ToReturn = 1;
					break;
				case ProxyType.HTTP:
					ToReturn= 2;
					break;
				case ProxyType.HTTPS:
					ToReturn = 3;
					break;
				case ProxyType.SOCKS4:
					ToReturn = 4;
					break;
				case ProxyType.SOCKS5:
					ToReturn = 5;
					break;
			}
			return ToReturn;
		}

		#endregion

		#region public static int GetComboIndexByType(ProxyType Type)
		/// <summary>
		/// The combo order is HTTP, HTTPS, SOCKS4, SOCKS5; UnResolved and UnKnown also give 0, so
		/// they select the HTTP entry.
		/// </summary>
		public static int GetComboIndexByType(ProxyType Type)
		{			
			int ToReturn =0;
			switch(Type)
			{
				case ProxyType.HTTP:
					ToReturn= 0;
					break;
				case ProxyType.HTTPS:
					ToReturn = 1;
					break;
				case ProxyType.SOCKS4:
					ToReturn = 2;
					break;
				case ProxyType.SOCKS5:
					ToReturn = 3;
					break;
			}
			return ToReturn;

		}
		#endregion

		#endregion
	}
}
