// Replacement for the outside proxy-server module (ProxyCM.ProxyServerCM), which can't be had; see README.md.
// One instance is one listener: it takes HTTP, SOCKS4 or SOCKS5 clients on 127.0.0.1 and connects them to
// their destination through a chain drawn from its start, middle and end proxies.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ProxyCM
{
	public class ProxyServerCM
	{
		private class Proxy
		{
			public string Host;
			public int Port;
			public int Type;
			public override string ToString()
			{
				return Host+":"+Port;
			}
		}

		private static Encoding Latin1 = Encoding.GetEncoding(28591);
		private object Sync = new object();
		private int ServerPort, ServerType, ChainLength, Interval;
		private ArrayList StartList = new ArrayList(), MidList = new ArrayList(), EndList = new ArrayList();
		private ArrayList Chain = new ArrayList();	// the current chain, of Proxy
		private ArrayList Log = new ArrayList();	// every chain drawn, as an ArrayList of "host:port"
		private ArrayList Open = new ArrayList();	// open connections, dropped by StopServer
		private DateTime ChainTime;
		private string LastProxy = "";
		private TcpListener Listener;
		private Random Rand = new Random();

		#region settings
		public void SetServerPort(int Port) { ServerPort = Port; }
		/// <summary>0 HTTP, 1 SOCKS4, 2 SOCKS5.</summary>
		public void SetServerType(int Type) { ServerType = Type; }
		public void SetChainLenth(int Length) { ChainLength = Length; }
		/// <summary>Seconds after which a new chain is drawn; 0 keeps the chain.</summary>
		public void SetChangingInterval(int Seconds) { Interval = Seconds; }

		// The type is 2 HTTP, 3 HTTPS, 4 SOCKS4, 5 SOCKS5; the last argument is not used.
		public void AddStartProxy(string Host, int Port, int Type, float Rank) { Add(StartList, Host, Port, Type); }
		public void AddMidProxy(string Host, int Port, int Type, float Rank) { Add(MidList, Host, Port, Type); }
		public void AddEndProxy(string Host, int Port, int Type, float Rank) { Add(EndList, Host, Port, Type); }
		public void DelStartRange(int From, int Count) { Del(StartList, From, Count); }
		public void DelMidRange(int From, int Count) { Del(MidList, From, Count); }
		public void DelEndRange(int From, int Count) { Del(EndList, From, Count); }

		/// <summary>
		/// Puts the proxy first and drops an older entry with the same host and port, so the ones added
		/// since the last Del...Range are the first ones.
		/// </summary>
		private void Add(ArrayList List, string Host, int Port, int Type)
		{
			lock(Sync)
			{
				for(int i=List.Count-1;i>=0;i--)
				{
					if(((Proxy)List[i]).Host==Host && ((Proxy)List[i]).Port==Port)
						List.RemoveAt(i);
				}
				Proxy p = new Proxy();
				p.Host = Host;
				p.Port = Port;
				p.Type = Type;
				List.Insert(0, p);
			}
		}
		/// <summary>
		/// Removes Count entries from From on; a Count of 0 removes to the end.
		/// </summary>
		private void Del(ArrayList List, int From, int Count)
		{
			lock(Sync)
			{
				if(From>=List.Count)
					return;
				if(Count==0 || From+Count>List.Count)
					Count = List.Count-From;
				List.RemoveRange(From, Count);
			}
		}
		#endregion

		#region server
		/// <summary>
		/// Listens on 127.0.0.1 at the port and draws the first chain; false when the port is taken.
		/// </summary>
		public bool StartServer()
		{
			TcpListener listener;
			try
			{
				listener = new TcpListener(IPAddress.Loopback, ServerPort);
				listener.Start();
			}
			// A taken port, or one out of range.
			catch(Exception)
			{
				return false;
			}
			lock(Sync)
			{
				Listener = listener;
				DrawChain();
			}
			Run(new ParameterizedThreadStart(AcceptLoop), listener);
			return true;
		}
		/// <summary>
		/// Stops listening and drops every open connection.
		/// </summary>
		public void StopServer()
		{
			lock(Sync)
			{
				if(Listener!=null)
					Listener.Stop();
				Listener = null;
				foreach(TcpClient c in Open.ToArray())
					Drop(c);
				Open.Clear();
			}
		}
		private void AcceptLoop(object Listening)
		{
			try
			{
				while(true)
				{
					TcpClient client = ((TcpListener)Listening).AcceptTcpClient();
					lock(Sync)
					{
						if(Listener!=Listening)
						{
							Drop(client);
							return;
						}
						Open.Add(client);
					}
					Run(new ParameterizedThreadStart(Serve), client);
				}
			}
			catch(Exception)
			{
				// the listener was stopped
			}
		}
		private static void Run(ParameterizedThreadStart Work, object Arg)
		{
			Thread t = new Thread(Work);
			t.IsBackground = true;
			t.Start(Arg);
		}
		/// <summary>
		/// Reads the client's request by the listener type, connects, and relays both ways.
		/// </summary>
		private void Serve(object Client)
		{
			TcpClient client = (TcpClient)Client;
			TcpClient server = null;
			try
			{
				NetworkStream cs = client.GetStream();
				if(ServerType==1)
					server = ServeSocks4(cs);
				else if(ServerType==2)
					server = ServeSocks5(cs);
				else
					server = ServeHttp(cs);
				if(server!=null)
				{
					Run(new ParameterizedThreadStart(Pump), new TcpClient[] { server, client });
					Pump(new TcpClient[] { client, server });
				}
			}
			catch(Exception)
			{
			}
			Close(client);
			Close(server);
		}
		/// <summary>
		/// Copies from the first connection to the second until one side closes, then closes both.
		/// </summary>
		private void Pump(object Pair)
		{
			TcpClient[] pair = (TcpClient[])Pair;
			try
			{
				NetworkStream from = pair[0].GetStream(), to = pair[1].GetStream();
				byte[] buffer = new byte[8192];
				int n;
				while((n = from.Read(buffer, 0, buffer.Length))>0)
					to.Write(buffer, 0, n);
			}
			catch(Exception)
			{
			}
			Close(pair[0]);
			Close(pair[1]);
		}
		private void Close(TcpClient c)
		{
			if(c==null)
				return;
			lock(Sync)
				Open.Remove(c);
			Drop(c);
		}
		private static void Drop(TcpClient c)
		{
			try
			{
				c.Client.Shutdown(SocketShutdown.Both);
			}
			catch(Exception)
			{
			}
			c.Close();
		}
		#endregion

		#region inbound
		/// <summary>
		/// CONNECT host:port is answered 200 and tunnelled; a request for an absolute http:// URI goes
		/// to that host with the path alone.
		/// </summary>
		private TcpClient ServeHttp(NetworkStream cs)
		{
			string head = ReadHead(cs);
			int eol = head.IndexOf("\r\n");
			string[] line = head.Substring(0, eol).Split(' ');
			string host;
			int port;
			TcpClient server;
			if(line.Length<3)
				return null;
			if(line[0].ToUpper()=="CONNECT")
			{
				SplitHost(line[1], 443, out host, out port);
				server = Connect(host, port);
				if(server!=null)
					Send(cs, "HTTP/1.0 200 Connection established\r\n\r\n");
				return server;
			}
			if(!line[1].ToLower().StartsWith("http://"))
				return null;
			string rest = line[1].Substring(7);
			int slash = rest.IndexOf('/');
			SplitHost(slash<0 ? rest : rest.Substring(0, slash), 80, out host, out port);
			server = Connect(host, port);
			if(server!=null)
				Send(server.GetStream(), line[0]+" "+(slash<0 ? "/" : rest.Substring(slash))+" "+line[2]+head.Substring(eol));
			return server;
		}
		private TcpClient ServeSocks4(NetworkStream cs)
		{
			byte[] req = ReadFull(cs, 8);
			while(cs.ReadByte()>0) ;	// the user id
			if(req[0]!=4 || req[1]!=1)
				return null;
			TcpClient server = Connect(new IPAddress(new byte[] { req[4], req[5], req[6], req[7] }).ToString(), req[2]*256+req[3]);
			req[0] = 0;
			req[1] = (byte)(server!=null ? 0x5A : 0x5B);
			cs.Write(req, 0, 8);
			return server;
		}
		/// <summary>
		/// No authentication; CONNECT to an IPv4 address or a domain name.
		/// </summary>
		private TcpClient ServeSocks5(NetworkStream cs)
		{
			byte[] hello = ReadFull(cs, 2);
			ReadFull(cs, hello[1]);
			cs.Write(new byte[] { 5, 0 }, 0, 2);
			byte[] req = ReadFull(cs, 4);
			string host;
			if(req[3]==1)
				host = new IPAddress(ReadFull(cs, 4)).ToString();
			else if(req[3]==3)
				host = Latin1.GetString(ReadFull(cs, cs.ReadByte()));
			else
				return null;
			byte[] port = ReadFull(cs, 2);
			TcpClient server = req[1]==1 ? Connect(host, port[0]*256+port[1]) : null;
			cs.Write(new byte[] { 5, (byte)(server!=null ? 0 : 1), 0, 1, 0, 0, 0, 0, 0, 0 }, 0, 10);
			return server;
		}
		#endregion

		#region outbound
		/// <summary>
		/// Connects to host:port through the current chain, or straight when there is none. A failure
		/// draws a new chain, which is tried once more.
		/// </summary>
		private TcpClient Connect(string Host, int Port)
		{
			for(int attempt=0;;attempt++)
			{
				Proxy[] chain;
				lock(Sync)
				{
					if(Interval>0 && (DateTime.Now-ChainTime).TotalSeconds>=Interval)
						DrawChain();
					chain = (Proxy[])Chain.ToArray(typeof(Proxy));
				}
				TcpClient c = new TcpClient();
				lock(Sync)
					Open.Add(c);
				try
				{
					if(chain.Length==0)
						c.Connect(Host, Port);
					else
						c.Connect(chain[0].Host, chain[0].Port);
					NetworkStream s = c.GetStream();
					for(int i=0;i<chain.Length;i++)
					{
						if(i+1<chain.Length)
							Tunnel(s, chain[i].Type, chain[i+1].Host, chain[i+1].Port);
						else
							Tunnel(s, chain[i].Type, Host, Port);
					}
					lock(Sync)
						LastProxy = chain.Length==0 ? "" : chain[chain.Length-1].ToString();
					return c;
				}
				catch(Exception)
				{
					Close(c);
					if(chain.Length>0)
					{
						lock(Sync)
							DrawChain();
					}
					if(chain.Length==0 || attempt>0)
						return null;
				}
			}
		}
		/// <summary>
		/// Asks the proxy at the end of the stream to open a tunnel to host:port: 4 SOCKS4, 5 SOCKS5,
		/// anything else (2 HTTP, 3 HTTPS) by CONNECT.
		/// </summary>
		private static void Tunnel(NetworkStream s, int Type, string Host, int Port)
		{
			if(Type==4)
			{
				byte[] ip = Resolve(Host);
				byte[] req = { 4, 1, (byte)(Port>>8), (byte)Port, ip[0], ip[1], ip[2], ip[3], 0 };
				s.Write(req, 0, req.Length);
				if(ReadFull(s, 8)[1]!=0x5A)
					throw new IOException("SOCKS4 refused");
			}
			else if(Type==5)
			{
				s.Write(new byte[] { 5, 1, 0 }, 0, 3);
				if(ReadFull(s, 2)[1]!=0)
					throw new IOException("SOCKS5 refused");
				MemoryStream req = new MemoryStream();
				req.Write(new byte[] { 5, 1, 0 }, 0, 3);
				IPAddress ip;
				if(IPAddress.TryParse(Host, out ip) && ip.AddressFamily==AddressFamily.InterNetwork)
				{
					req.WriteByte(1);
					req.Write(ip.GetAddressBytes(), 0, 4);
				}
				else
				{
					byte[] name = Latin1.GetBytes(Host);
					req.WriteByte(3);
					req.WriteByte((byte)name.Length);
					req.Write(name, 0, name.Length);
				}
				req.WriteByte((byte)(Port>>8));
				req.WriteByte((byte)Port);
				s.Write(req.ToArray(), 0, (int)req.Length);
				byte[] rep = ReadFull(s, 4);
				if(rep[1]!=0)
					throw new IOException("SOCKS5 refused");
				ReadFull(s, rep[3]==1 ? 6 : rep[3]==4 ? 18 : s.ReadByte()+2);
			}
			else
			{
				Send(s, "CONNECT "+Host+":"+Port+" HTTP/1.0\r\nHost: "+Host+":"+Port+"\r\n\r\n");
				string[] status = ReadHead(s).Split(' ');
				if(status.Length<2 || status[1]!="200")
					throw new IOException("CONNECT refused");
			}
		}
		private static byte[] Resolve(string Host)
		{
			foreach(IPAddress a in Dns.GetHostAddresses(Host))
			{
				if(a.AddressFamily==AddressFamily.InterNetwork)
					return a.GetAddressBytes();
			}
			throw new IOException("no IPv4 address for "+Host);
		}
		#endregion

		#region chain and log
		/// <summary>
		/// Draws a new chain (the caller holds Sync): a start proxy, pool proxies, an end proxy, up to the
		/// chain length and no proxy twice. A chain that has proxies goes into the log.
		/// </summary>
		private void DrawChain()
		{
			Chain = new ArrayList();
			ChainTime = DateTime.Now;
			if(Chain.Count<ChainLength)
				Pick(StartList);
			while(Chain.Count<ChainLength-(EndList.Count>0 ? 1 : 0) && Pick(MidList)) ;
			if(Chain.Count<ChainLength)
				Pick(EndList);
			if(Chain.Count==0)
				return;
			ArrayList entry = new ArrayList();
			foreach(Proxy p in Chain)
				entry.Add(p.ToString());
			Log.Add(entry);
		}
		/// <summary>
		/// Adds a random proxy of the list that is not in the chain yet; false when there is none.
		/// </summary>
		private bool Pick(ArrayList List)
		{
			ArrayList left = new ArrayList();
			foreach(Proxy p in List)
			{
				bool used = false;
				foreach(Proxy q in Chain)
					used |= q.ToString()==p.ToString();
				if(!used)
					left.Add(p);
			}
			if(left.Count==0)
				return false;
			Chain.Add(left[Rand.Next(left.Count)]);
			return true;
		}
		/// <summary>The last proxy a connection went through, "" when it went straight.</summary>
		public string GetLastProxy()
		{
			lock(Sync)
				return LastProxy;
		}
		public int GetChainCount()
		{
			lock(Sync)
				return Log.Count;
		}
		public int GetChainProxiesCount(int ChainNumber)
		{
			lock(Sync)
				return ((ArrayList)Log[ChainNumber]).Count;
		}
		public string GetProxyAt(int ChainNumber, int ProxyNumber)
		{
			lock(Sync)
				return (string)((ArrayList)Log[ChainNumber])[ProxyNumber];
		}
		#endregion

		#region helpers
		private static void Send(Stream s, string Text)
		{
			byte[] b = Latin1.GetBytes(Text);
			s.Write(b, 0, b.Length);
		}
		private static void SplitHost(string HostPort, int DefaultPort, out string Host, out int Port)
		{
			int colon = HostPort.LastIndexOf(':');
			Host = colon<0 ? HostPort : HostPort.Substring(0, colon);
			Port = colon<0 ? DefaultPort : int.Parse(HostPort.Substring(colon+1));
		}
		/// <summary>Reads up to and including the blank line that ends a request or answer head.</summary>
		private static string ReadHead(Stream s)
		{
			StringBuilder head = new StringBuilder();
			while(head.Length<4 || head.ToString(head.Length-4, 4)!="\r\n\r\n")
			{
				int b = s.ReadByte();
				if(b<0)
					throw new IOException("closed");
				head.Append((char)b);
			}
			return head.ToString();
		}
		private static byte[] ReadFull(Stream s, int Count)
		{
			byte[] b = new byte[Count];
			for(int n=0;n<Count;)
			{
				int r = s.Read(b, n, Count-n);
				if(r<=0)
					throw new IOException("closed");
				n += r;
			}
			return b;
		}
		#endregion
	}
}
