// Stand-in for the outside ProxyCM capture module: hooking into another process is not rebuilt,
// it only checks the listener and remembers the listener and the hooked files.
using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;

namespace ProxyCM
{
	public class ProxyCapCM
	{
		// The listener while capture runs ("ip:port"), else null.
		private string listener = null;
		private ArrayList files = new ArrayList();

		/// <summary>
		/// True only when a TCP connection to the listener succeeds.
		/// </summary>
		public bool StartCap(string ip,int port)
		{
			try
			{
				using(TcpClient client = new TcpClient())
					client.Connect(ip,port);
			}
			catch{return false;}
			listener = ip + ":" + port;
			return true;
		}

		public bool StopCap()
		{
			listener = null;
			files.Clear();
			return true;
		}

		/// <summary>
		/// True only while capture runs and the file exists.
		/// </summary>
		public bool AddFiles(string file,int type)
		{
			if(listener == null || !File.Exists(file))
				return false;
			files.Add(file);
			return true;
		}

		public void DeletFile(string file)
		{
			files.Remove(file);
		}
	}
}
