// Replacement for the outside PROXYANALYZERCMLib analyzer module: checks a proxy for real by asking it
// to reach the check address (environment variable BELRIDEX_CHECK_URL, default http://example.com/).
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace PROXYANALYZERCMLib
{
	public class ProxyAnalyzeClass
	{
		#region private fields

		// Connect, send and receive timeout in milliseconds.
		private const int Timeout = 3000;
		// Type ids as Belridex.ProxyAnalyzerClass.GetTypeById, in the order they are tried:
		// SOCKS5, SOCKS4, HTTP CONNECT (HTTPS), HTTP GET with an absolute URI (HTTP).
		private static readonly int[] Order = {5,4,3,2};

		#endregion

		#region public void Analyze(string proxy,int port,int trials,int maxFails,ref int type,ref float average,ref float rank)
		/// <summary>
		/// Up to trials attempts, stopping once maxFails have failed. The first attempt finds the type:
		/// the first protocol that reaches the check address, else the first whose handshake is accepted,
		/// else 1 (connects, speaks none) or 0 (does not resolve, nothing connects).
		/// average is the mean time in ms of the attempts that reached the check address, rank their percentage.
		/// </summary>
		public void Analyze(string proxy,int port,int trials,int maxFails,ref int type,ref float average,ref float rank)
		{
			type = 0;
			average = 0;
			rank = 0;
			Uri check = new Uri(Environment.GetEnvironmentVariable("BELRIDEX_CHECK_URL") ?? "http://example.com/");
			IPAddress address = Resolve(proxy);
			if(address == null)
				return;
			int attempts = 0,fails = 0,reached = 0;
			double total = 0;
			for(int i = 0;i < trials;i++)
			{
				Stopwatch watch = null;
				int result = 0;
				if(i == 0)
				{
					type = 1;
					foreach(int t in Order)
					{
						watch = Stopwatch.StartNew();
						result = Attempt(address,port,t,check);
						if(result < 0 && t == Order[0])
						{
							type = 0;
							return;
						}
						if(result == 2)
						{
							type = t;
							break;
						}
						if(result == 1 && type == 1)
							type = t;
					}
					if(type == 1)
						return;
				}
				else
				{
					watch = Stopwatch.StartNew();
					result = Attempt(address,port,type,check);
				}
				attempts++;
				if(result == 2)
				{
					reached++;
					total += watch.Elapsed.TotalMilliseconds;
				}
				else if(++fails >= maxFails)
					break;
			}
			if(reached > 0)
			{
				average = (float)(total / reached);
				rank = 100f * reached / attempts;
			}
		}
		#endregion

		#region public void GetCountry(string proxy,ref string country)
		/// <summary>
		/// The upper case two-letter top-level domain of the host (after a reverse lookup of an address), else Unknown.
		/// </summary>
		public void GetCountry(string proxy,ref string country)
		{
			country = "Unknown";
			try
			{
				string name = proxy;
				IPAddress ip;
				if(IPAddress.TryParse(proxy,out ip))
					name = Dns.GetHostEntry(ip).HostName;
				name = name.TrimEnd('.');
				int dot = name.LastIndexOf('.');
				string top = name.Substring(dot + 1);
				if(dot > 0 && top.Length == 2 && Char.IsLetter(top[0]) && Char.IsLetter(top[1]))
					country = top.ToUpper();
			}
			catch{}
		}
		#endregion

		#region private helpers

		private static IPAddress Resolve(string host)
		{
			try
			{
				IPAddress[] all = Dns.GetHostAddresses(host);
				foreach(IPAddress a in all)
					if(a.AddressFamily == AddressFamily.InterNetwork)
						return a;
				return all.Length > 0 ? all[0] : null;
			}
			catch{return null;}
		}

		/// <summary>
		/// One attempt in protocol t: -1 no connection, 0 the handshake is not accepted,
		/// 1 the handshake is accepted but the check address is not reached, 2 it is reached
		/// (an HTTP 2xx or 3xx answer from the check server).
		/// </summary>
		private static int Attempt(IPAddress address,int port,int t,Uri check)
		{
			int state = 0;
			Socket sock = new Socket(address.AddressFamily,SocketType.Stream,ProtocolType.Tcp);
			try
			{
				IAsyncResult ar = sock.BeginConnect(address,port,null,null);
				if(!ar.AsyncWaitHandle.WaitOne(Timeout))
					return -1;
				sock.EndConnect(ar);
			}
			catch
			{
				sock.Close();
				return -1;
			}
			try
			{
				sock.ReceiveTimeout = sock.SendTimeout = Timeout;
				NetworkStream s = new NetworkStream(sock,true);
				string path = check.PathAndQuery;
				byte[] r;
				switch(t)
				{
					case 5:
						Write(s,new byte[]{5,1,0});
						r = Read(s,2);
						if(r[0] != 5 || r[1] != 0)
							return 0;
						state = 1;
						byte[] name = Encoding.ASCII.GetBytes(check.Host);
						byte[] req = new byte[7 + name.Length];
						req[0] = 5; req[1] = 1; req[3] = 3; req[4] = (byte)name.Length;
						name.CopyTo(req,5);
						req[5 + name.Length] = (byte)(check.Port >> 8);
						req[6 + name.Length] = (byte)check.Port;
						Write(s,req);
						r = Read(s,4);
						if(r[0] != 5 || r[1] != 0)
							return state;
						// skip the bound address and port
						Read(s,(r[3] == 1 ? 4 : r[3] == 4 ? 16 : Read(s,1)[0]) + 2);
						break;
					case 4:
						byte[] ip = Resolve(check.Host).GetAddressBytes();
						Write(s,new byte[]{4,1,(byte)(check.Port >> 8),(byte)check.Port,ip[0],ip[1],ip[2],ip[3],0});
						r = Read(s,8);
						if(r[0] != 0 || r[1] < 0x5A || r[1] > 0x5D)
							return 0;
						if(r[1] != 0x5A)
							return 1;
						state = 1;
						break;
					case 3:
						Write(s,Encoding.ASCII.GetBytes("CONNECT " + check.Host + ":" + check.Port + " HTTP/1.0\r\nHost: " + check.Host + ":" + check.Port + "\r\n\r\n"));
						if(!Status(ReadHead(s,"\r\n\r\n"),'2'))
							return 0;
						state = 1;
						break;
					default:
						path = check.AbsoluteUri;
						break;
				}
				Write(s,Encoding.ASCII.GetBytes("GET " + path + " HTTP/1.0\r\nHost: " + check.Authority + "\r\nConnection: close\r\n\r\n"));
				string line = ReadHead(s,"\r\n");
				return Status(line,'2') || Status(line,'3') ? 2 : state;
			}
			catch{return state;}
			finally{sock.Close();}
		}

		private static void Write(Stream s,byte[] data)
		{
			s.Write(data,0,data.Length);
		}

		// Reads exactly n bytes; throws when the stream ends first.
		private static byte[] Read(Stream s,int n)
		{
			byte[] buf = new byte[n];
			for(int got = 0,r;got < n;got += r)
				if((r = s.Read(buf,got,n - got)) <= 0)
					throw new IOException("closed");
			return buf;
		}

		// Reads byte by byte up to and including end (at most 8 KB), so nothing behind it is taken.
		private static string ReadHead(Stream s,string end)
		{
			StringBuilder head = new StringBuilder();
			int b;
			while(head.Length < 8192 && (b = s.ReadByte()) >= 0)
			{
				head.Append((char)b);
				if(head.Length >= end.Length && head.ToString(head.Length - end.Length,end.Length) == end)
					break;
			}
			return head.ToString();
		}

		// True when line is an HTTP/1.x status line whose code starts with digit.
		private static bool Status(string line,char digit)
		{
			return line.StartsWith("HTTP/1.") && line.Length > 9 && line[8] == ' ' && line[9] == digit;
		}

		#endregion
	}
}
