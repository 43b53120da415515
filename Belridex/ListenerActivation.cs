/*
 * Wraps a ProxyCM.ProxyServerCM for one listener described by a ProxyServerSettings. It copies the
 * port, type, chain length, change interval and the middle, start and end proxy lists into the
 * server, then starts and stops it. CreateObject runs in the constructor and again on every Start,
 * so settings edited in between reach the server before it starts. FillTheChains copies the
 * server's current chains into ChainsLog, and GetChains turns the chains added since its previous
 * call into tree nodes, tracking its position in CurrentChainCount. Static helpers map between
 * ProxyType, numeric ids, type strings and combo indexes.
 */
using System;
using System.Collections;

namespace Belridex
{
	public class ListenerActivation
	{
		private ProxyCM.ProxyServerCM ProServer;
		public ProxyServerSettings MySerever;
		public bool status=false;
		/// <summary>
		/// Filled by FillTheChains with one ArrayList of proxy strings per chain, in the order the
		/// server reports them.
		/// </summary>
		public ArrayList ChainsLog= new ArrayList();
		/// <summary>
		/// Number of ChainsLog entries already returned by GetChains; only entries at or above this
		/// index become nodes on the next call.
		/// </summary>
		public int CurrentChainCount=0;


		public ListenerActivation(ProxyServerSettings Server)
		{
			MySerever=Server;
			ProServer = new ProxyCM.ProxyServerCM();
			CreateObject();
		}
		private void CreateObject()
		{
			ProServer.SetServerPort(MySerever.Port);
			ProServer.SetServerType(GetIdByType(MySerever.ListenerType));

			ProServer.SetChainLenth(MySerever.MyProxyChain.ChainLength);
			// ChangeChain is multiplied by 60 before being passed on, so a value of 5 is sent as
			// 300.
			ProServer.SetChangingInterval(MySerever.MyProxyChain.ChangeChain*60);

			FillTheMiddle();
			FillTheStart();
			FillTheEnd();
		}
		private void FillTheMiddle()
		{
			int x=0;
			foreach(ProxySettings temp in MySerever.MyProxyChain.Proxies)
			{
				// int.Parse throws on a port string that is not a whole number, and the exception
				// leaves CreateObject, so the constructor or Start fails.
				ProServer.AddMidProxy(temp.MyProxyName,int.Parse(temp.MyProxyPort),ProxyAnalyzerClass.GetIdByType(temp.MyProxyType) ,0.0f);
				x++;
			}
			ProServer.DelMidRange(x,0);
		}
		private void FillTheStart()
		{
			int x=0;
			foreach(ProxySettings temp in MySerever.MyProxyChain.Start)
			{
				ProServer.AddStartProxy(temp.MyProxyName,int.Parse(temp.MyProxyPort),ProxyAnalyzerClass.GetIdByType(temp.MyProxyType) ,0.0f);
				x++;
			}
			ProServer.DelStartRange(x,0);
		}
		private void FillTheEnd()
		{
			int x=0;
			foreach(ProxySettings temp in MySerever.MyProxyChain.End)
			{
				ProServer.AddEndProxy(temp.MyProxyName,int.Parse(temp.MyProxyPort),ProxyAnalyzerClass.GetIdByType(temp.MyProxyType) ,0.0f);
				x++;
			}
			ProServer.DelEndRange(x,0);
		}
		/// <summary>
		/// Re-applies the current settings before starting; the return value and the status field
		/// both follow whether StartServer succeeded.
		/// </summary>
		public bool Start()
		{
			this.CreateObject();
			if (ProServer.StartServer())
			{
				status=true;
				return true;
			}
			else
			{
				status=false;
				return false;
			}
		}
		public void Stop()
		{
			ProServer.StopServer();
			status=false;
		}
		public bool Status
		{
			get{return status;}
			set{status=value;}
		}
		public string GetLastLog()
		{
			return ProServer.GetLastProxy();
		}
		public int GetChainCount()
		{
			return ProServer.GetChainCount();
		}
		public int GetProxiesCountAt(int index)
		{
			return ProServer.GetChainProxiesCount(index);
		}
		public string GetProxyAt(int ChainNumber,int ProxyNumber)
		{
			return ProServer.GetProxyAt(ChainNumber,ProxyNumber);
		}
		/// <summary>
		/// Rebuilds ChainsLog from scratch by asking the server for each chain's proxy count and
		/// then for each proxy; an exception is caught, and whatever was collected before it stays
		/// in ChainsLog.
		/// </summary>
		public void FillTheChains()
		{
			try
			{ 
                this.ChainsLog.Clear();
				ArrayList ChainLog;
				for(int i=0;i<ProServer.GetChainCount();i++)
				{
					ChainLog = new ArrayList();
					for(int j=0;j<ProServer.GetChainProxiesCount(i);j++)
					{
						ChainLog.Add(ProServer.GetProxyAt(i, j));
					}
					this.ChainsLog.Add(ChainLog);
				}
			}
			catch(Exception msg1)
			{
				string x=msg1.Message;
			}
		}
		/// <summary>
		/// With five entries in ChainsLog and CurrentChainCount at 3, this returns nodes titled
		/// Chain 4 and Chain 5 and moves the counter to 5.
		/// </summary>
		public System.Windows.Forms.TreeNode[] GetChains()
		{
			
			System.Windows.Forms.TreeNode[] Log=new System.Windows.Forms.TreeNode[ChainsLog.Count-CurrentChainCount];
			try
			{
				int NodeCounter=0;
				for(int i=CurrentChainCount;i<ChainsLog.Count;i++)
				{
	
					System.Windows.Forms.TreeNode tempNode=new System.Windows.Forms.TreeNode("Chain "+(i+1).ToString());
					for(int j=0;j<((ArrayList)ChainsLog[i]).Count ;j++)
					{
						tempNode.Nodes .Add(((ArrayList)ChainsLog[i])[j].ToString());
                    }
					// A chain with no proxies yet is shown as still connecting instead of by its
					// number.
					if(tempNode.Nodes.Count==0)
					{
						tempNode.Text="Connecting ... ";
					}
					Log[NodeCounter]= tempNode;
					NodeCounter++;
				}
				CurrentChainCount=ChainsLog.Count;
			}
			catch(Exception msg)
			{
				string x=msg.Message;
			}
			return Log;
		}
		/// <summary>
		/// Ids 0, 1 and 2 give HTTP, SOCKS4 and SOCKS5; every other id gives UnKnown.
		/// </summary>
		public static ProxyType GetTypeById(int ID)
		{
			ProxyType Type=ProxyType.UnKnown;
			switch(ID)
			{
				case 0:
					Type=ProxyType.HTTP;
					break;
				case 1:
					Type=ProxyType.SOCKS4;
					break;
				case 2:
					Type=ProxyType.SOCKS5;
					break;
			}
			return Type;
		}
		/// <summary>
		/// Matching is exact and case-sensitive, so a string such as http gives UnKnown.
		/// </summary>
		public static ProxyType GetTypeByString(string Type)
		{
			ProxyType ReturnedType=ProxyType.UnKnown;
			switch(Type)
			{
				case "HTTP":
					ReturnedType=ProxyType.HTTP;
					break;
				case "HTTPS":
					ReturnedType=ProxyType.HTTPS;
					break;
				case "SOCKS4":
					ReturnedType=ProxyType.SOCKS4;
					break;
				case "SOCKS5":
					ReturnedType=ProxyType.SOCKS5;
					break;
			}
			return ReturnedType;
		}
		/// <summary>
		/// HTTPS shares id 0 with HTTP, and UnKnown also falls back to 0, so GetTypeById never
		/// gives HTTPS back.
		/// </summary>
		public static int GetIdByType(ProxyType Type)
		{
			int IdType=0;
			switch(Type)
			{
				case ProxyType.HTTP:
					IdType=0;
					break;
				case ProxyType.HTTPS:
					IdType=0;
					break;
				case ProxyType.SOCKS4:
					IdType=1;
					break;
				case ProxyType.SOCKS5:
					IdType=2;
					break;
			}
			return IdType;
		}
		/// <summary>
		/// Gives positions 0 to 3 for HTTP, HTTPS, SOCKS4 and SOCKS5, with anything else falling
		/// back to 0.
		/// </summary>
		public static int GetComboIndexByType(ProxyType Type)
		{
			int IndexType=0;
			switch(Type)
			{
				case ProxyType.HTTP:
					IndexType=0;
					break;
				case ProxyType.HTTPS:
					IndexType=1;
					break;
				case ProxyType.SOCKS4:
					IndexType=2;
					break;
				case ProxyType.SOCKS5:
					IndexType=3;
					break;
			}
			return IndexType;
		}
	
	}
}
