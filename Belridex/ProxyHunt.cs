/*
 * Finds candidate proxy servers in web page text, and fetches that text. A page comes from a raw
 * HTTP/1.0 socket request, a WebClient download or a local file. ParsingPageTogetHref pulls
 * followable links from the page. The three ParsingPageToGetProxyList variants scan it for dotted
 * host or IPv4 tokens, attach nearby port numbers that IsValidPort accepts, and return one
 * ProxySettings per address and port. Connect, GetPageText and DisConnect share the sock field,
 * and a static buffer holds the connection name that IsConnected fills and ConnectionName reads.
 */
using System;
using System.Text.RegularExpressions;
using System.Text;
using System.Net.Sockets;
using System.Collections;
using System.Net;
using System.Runtime.InteropServices;
using System.IO;

namespace Belridex
{
	public class ProxyHunt
	{
		public ProxyHunt()
		{
		}
		private Socket sock;
		/// <summary>
		/// Both timeouts are in seconds. Connect multiplies them by 1000 for the socket options, so
		/// 20 means 20000 ms, and a change takes effect on the next Connect.
		/// </summary>
		public int SendTimeout=20;
		public int ReceiveTimeout=20;

		/// <summary>
		/// Static, so it is shared by all instances: IsConnected hands it to
		/// InternetGetConnectedStateEx with its capacity of 255 as the length.
		/// </summary>
		private static System.Text.StringBuilder connectionName = new System.Text.StringBuilder(255);


		~ProxyHunt()
		{
			sock = null;
		}

		public ArrayList ParsingPageTogetHref(string PageText, bool ExculdForiegne,MyUri OldUri)
		{
			ArrayList OutArrayList = new ArrayList ();
			// The first pattern takes quoted values and stops at a quote, '#' or '>'. The second
			// takes unquoted values, which must end in '#', '>' or a space.
			string[] URL = { @"(href|HREF|src|SRC)[ ]*=[ ]*[""'][^""'#>]+[""']",
								@"(href|HREF|src|SRC)[ ]*=[ ]*[^""'#> ]+[#> ]"};

			for (int i=0; i<2;i++)
			{
				Regex RefOrSRCAttrib = new Regex(URL[i]);
				MatchCollection matches =RefOrSRCAttrib.Matches(PageText);

				foreach (Match refOrScrMatch in matches)
				{
					// Takes everything after the first '=' and trims quotes, '#', spaces and '>',
					// so src = 'a/../b.htm' gives a/../b.htm.
					string href =refOrScrMatch.Value.Substring(refOrScrMatch.Value.IndexOf('=')+ 1)
						.Trim('"', '\'', '#',' ', '>');
					try
					{
						if (href.IndexOf("..") !=-1 || href.StartsWith("/")||href.StartsWith("http://"))
						{
							// A link relative to the page, such as "../a.htm", is made absolute
							// against the page's own address.
							if (!href.StartsWith("/") && !href.StartsWith("http://"))
								href = new Uri(new Uri(OldUri.MyPath), href).AbsoluteUri;
							// With ExculdForiegne false, root-relative links are returned unchanged
							// and never checked against OldUri.
							if (ExculdForiegne == false)
							{
								if (!href.EndsWith(".gif"))
								{
									OutArrayList.Add(href);
								}
							}
							else
							{
								if (href.StartsWith("/"))
								{
									href = OldUri.Host + href;
								}
								if (!href.StartsWith("http://"))
								{
									href =  "http://" + href;
								}

								// Built only so that a malformed address throws, which the catch
								// turns into a skipped link.
								Uri NewUri = new Uri(href);

								if (IsForgnServer(OldUri,href) == false
									&& !href.EndsWith(".gif"))
								{
									OutArrayList.Add(href);
								}
							}
						}
					}
					catch(Exception)
					{
					}
				}
			}
			return OutArrayList;
		}

		/// <summary>
		/// Joins the text between tags with spaces, then tries every token of two to five
		/// dot-separated parts as an address. For each valid address it looks for ports in two
		/// windows: from the previous token's start up to this address, and from this address's end
		/// to the next token's start or the end of text. Each distinct port becomes an HTTP
		/// ProxySettings. An address with no port yields nothing, and an address that appears twice
		/// in the page is returned twice.
		/// </summary>
		public ArrayList ParsingPageToGetProxyList(string PageText, int ExportAnalyzerState)
		{
			ArrayList OutArrayList = new ArrayList();
			Regex HtmlTagRex = new Regex(">[^<]+<");
			MatchCollection TagsTextMatches = HtmlTagRex.Matches(PageText);

			string StrippdString="";

			foreach(Match MATCH_MyTagTexRegex in TagsTextMatches)
			{
				// Each piece is followed by a space, so the string ends in a space whenever any
				// text was found, and IsValidPort can always read the character after a port.
				StrippdString = StrippdString + MATCH_MyTagTexRegex.Value.Trim('<','>','\r','\n') + ' ';
			}

			string VALUE = @"[^ .@#%\r\n\t?;,:=\\/]+";
			
			HtmlTagRex = new Regex(
				VALUE+@"\."+VALUE+@"\."+VALUE+@"\."+VALUE+@"\."+VALUE+
				"|"+
				VALUE+@"\."+VALUE+@"\."+VALUE+@"\."+VALUE+
				"|"+
				VALUE+@"\."+VALUE+@"\."+VALUE+"|"+
				VALUE+@"\."+VALUE);

			Match FirstMostIPMatch = HtmlTagRex.Match(StrippdString);

			int LastMatchIndex=0;

			for(;FirstMostIPMatch.Success;FirstMostIPMatch=FirstMostIPMatch.NextMatch())
			{
				try
				{
					string MyChar_string="'";
					String ipAddress = FirstMostIPMatch.Value.Trim('"',char.Parse(MyChar_string),'"',' ','{','}',']','[',')','(');
					string PortBefore="";
					string PortAfter="";

					ArrayList Ports=new ArrayList();
					if (IsValidAddress(ipAddress,3))
					{
						if (ipAddress.Length !=0)
						{
							// Only a run of four digits, or 80 or 81, counts as a port: 3128 and
							// 8080 are found, 443 is not, and a five-digit run yields its first
							// four digits.
							string RegexString="(\\d{4}|80|81)";
							// The window starts at the previous token's start rather than its end,
							// so a port lying between two addresses is credited to both of them.
							Match FirstMostPortMatch = new Regex(RegexString).Match(StrippdString,LastMatchIndex,FirstMostIPMatch.Index-LastMatchIndex);
							try
							{
								for(;FirstMostPortMatch.Success;FirstMostPortMatch=FirstMostPortMatch.NextMatch())
								{
									PortBefore =FirstMostPortMatch.Value;
									if ((IsValidPort(StrippdString,FirstMostPortMatch.Index,FirstMostPortMatch.Value)==true) && !Ports.Contains(PortBefore))
									{
										Ports.Add(PortBefore);
									}
								}

							}
							catch(Exception)
							{
							}				
							// Searches up to the next address; the last address has none, so the
							// search runs to the end of the text.
							Match myPortMatch = new Regex(RegexString).Match(StrippdString,(FirstMostIPMatch.Index+FirstMostIPMatch.Length),(FirstMostIPMatch.NextMatch().Success ? FirstMostIPMatch.NextMatch().Index : StrippdString.Length)-(FirstMostIPMatch.Index+FirstMostIPMatch.Length));
							try
							{
								for(;myPortMatch.Success;myPortMatch=myPortMatch.NextMatch())
								{
									PortAfter =myPortMatch.Value;

									if ((IsValidPort(StrippdString,myPortMatch.Index,myPortMatch.Value)==true) && !Ports.Contains(PortAfter))
									{
										Ports.Add(PortAfter);
									}
								}
							}
							catch(Exception)
							{
							}
						} //if( ipAddress.Length >0 )

						try
						{
							if (Ports.Count >0 )
							{
								foreach (string InPort in Ports)
								{
									ProxySettings MyProxySetting = new ProxySettings(ipAddress,InPort,ProxyType.HTTP,1,0,"",ExportAnalyzerState,true);
									OutArrayList.Add(MyProxySetting);
								}
							}
						}
						catch(Exception)
						{
						}
					}//if isvalid
				}// tr
				catch(Exception)
				{
				}
				// Set for every token, valid or not, so the next before-window starts at the token
				// just handled.
				LastMatchIndex = FirstMostIPMatch.Index;
			}//reg
			return OutArrayList;
		}
		/// <summary>
		/// Runs the same search as ParsingPageToGetProxyList, but on the text inside '&lt;' and
		/// '&gt;', so addresses in attribute values are found and those in visible text are not.
		/// Its before-window loop has no catch of its own, so an exception there drops that whole
		/// address.
		/// </summary>
		public ArrayList ParsingPageToGetProxyList1(string PageText, int ExportAnalyzerState)
		{
			ArrayList OutArrayList = new ArrayList();

			Regex HtmlTagRex = new Regex("<[^>]+>");
			MatchCollection TagsTextMatches = HtmlTagRex.Matches(PageText);

			string StrippdString="";

			foreach(Match MATCH_MyTagTexRegex in TagsTextMatches)
			{
				StrippdString = StrippdString + MATCH_MyTagTexRegex.Value.Trim('<','>','\r','\n') + ' ';
			}

			string VALUE = @"[^ .@#%\r\n\t?;,:=\\/]+";

			HtmlTagRex = new Regex(
				VALUE+@"\."+VALUE+@"\."+VALUE+@"\."+VALUE+@"\."+VALUE+
				"|"+
				VALUE+@"\."+VALUE+@"\."+VALUE+@"\."+VALUE+
				"|"+
				VALUE+@"\."+VALUE+@"\."+VALUE+"|"+
				VALUE+@"\."+VALUE);


			Match FirstMostIPMatch = HtmlTagRex.Match(StrippdString);

			int LastMatchIndex=0;

			for(;FirstMostIPMatch.Success;FirstMostIPMatch=FirstMostIPMatch.NextMatch())
			{
				try
				{
					string MyChar_string="'";
					String ipAddress = FirstMostIPMatch.Value.Trim('"',char.Parse(MyChar_string),'"',' ','{','}',']','[',')','(');
					string PortBefore="";
					string PortAfter="";

					ArrayList Ports=new ArrayList();
					if (IsValidAddress(ipAddress,3))
					{
						if (ipAddress.Length !=0)
						{
							string RegexString="(\\d{4}|80|81)";
							for(Match FirstMostPortMatch = new Regex(RegexString).Match(StrippdString,LastMatchIndex,FirstMostIPMatch.Index-LastMatchIndex);
								FirstMostPortMatch.Success;
								FirstMostPortMatch=FirstMostPortMatch.NextMatch())
							{
								PortBefore =FirstMostPortMatch.Value;
								if ((IsValidPort(StrippdString,FirstMostPortMatch.Index,FirstMostPortMatch.Value)==true) && !Ports.Contains(PortBefore))
								{
									Ports.Add(PortBefore);
								}
							}

							Match myPortMatch = new Regex(RegexString).Match(StrippdString,FirstMostIPMatch.Index+FirstMostIPMatch.Length,(FirstMostIPMatch.NextMatch().Success ? FirstMostIPMatch.NextMatch().Index : StrippdString.Length)-(FirstMostIPMatch.Index+ FirstMostIPMatch.Length));
							try
							{
								for(;myPortMatch.Success;myPortMatch=myPortMatch.NextMatch())
								{
									PortAfter =myPortMatch.Value;
									if((IsValidPort(StrippdString,myPortMatch.Index,myPortMatch.Value)==true) && !Ports.Contains(PortAfter))
									{
										Ports.Add(PortAfter);
									}
								}
							}
							catch(Exception)
							{
							}
						} //if( ipAddress.Length >0 )

						if (Ports.Count >0 )
						{
							foreach (string InPort in Ports)
							{
								ProxySettings MyProxySetting = new ProxySettings(ipAddress,InPort,ProxyType.HTTP,1,0,"",ExportAnalyzerState,true);
								OutArrayList.Add(MyProxySetting);
							}
						}
					}//if isvalid
				}// tr
				catch(Exception)
				{
				}
				LastMatchIndex = FirstMostIPMatch.Index;

			}//reg

			return OutArrayList;
		}

		/// <summary>
		/// Runs the same search on the raw page. Each line is trimmed of '&lt;', '&gt;', CR and LF
		/// at its ends and the lines are rejoined with spaces, so markup and text are both
		/// searched.
		/// </summary>
		public ArrayList ParsingPageToGetProxyList2(string PageText, int ExportAnalyzerState)
		{

			ArrayList OutArrayList = new ArrayList();

			string OldString = PageText;

			string[] lines=OldString.Split('\n');
			string newstring="";
			foreach(string line in lines)
			{
				newstring= newstring+line.Trim('<','>','\r','\n')+' ';
			}

			OldString=newstring;
			string VALUE = @"[^ .@#%\r\n\t?;,:=\\/]+";
			Regex IPPort = new Regex(VALUE+@"\."+VALUE+@"\."+VALUE+@"\."+VALUE+@"\."+VALUE+"|"+VALUE+@"\."+VALUE+@"\."+VALUE+@"\."+VALUE+"|"+VALUE+@"\."+VALUE+@"\."+VALUE+"|"+VALUE+@"\."+VALUE);
			Match M1 = IPPort.Match(OldString);

			int LastMatchIndex=0;
			for(;M1.Success;M1=M1.NextMatch())
			{
				try
				{
					String s1 =M1.Value.Trim('"',char.Parse("'"),'"',' ','{','}',']','[',')','(');
					string PortBefore="";
					string PortAfter="";

					ArrayList Ports=new ArrayList();
					if (IsValidAddress(s1,3) && s1.Length!=0)
					{
						string RegexString="(\\d{4}|80|81)";
						for(Match M2= new Regex(RegexString).Match(OldString,LastMatchIndex,M1.Index-LastMatchIndex);M2.Success;M2=M2.NextMatch())
						{
							PortBefore =M2.Value;
							if ((IsValidPort(OldString,M2.Index,M2.Value)==true) && !Ports.Contains(PortBefore))
							{
								Ports.Add(PortBefore);
							}
						}

						// Like the other variants, the last address searches to the end.
						Match Mhem2 = new Regex(RegexString).Match(OldString,M1.Index+M1.Length,(M1.NextMatch().Success ? M1.NextMatch().Index : OldString.Length)-(M1.Index+M1.Length));
						try
						{
							for(;Mhem2.Success;Mhem2=Mhem2.NextMatch())
							{
								PortAfter =Mhem2.Value;
								if((IsValidPort(OldString,Mhem2.Index,Mhem2.Value)==true) && !Ports.Contains(PortAfter))
								{
									Ports.Add(PortAfter);
								}
							}
						}
						catch(Exception)
						{
						}						
					}

					if (Ports.Count >0 )
					{
						foreach (string Cell in Ports)
						{
							ProxySettings MyProxySetting = new ProxySettings(s1,Cell,ProxyType.HTTP,1,0,"",ExportAnalyzerState,true);
							OutArrayList.Add(MyProxySetting);
						}
					}
				}// tr
				catch(Exception)
				{
				}
				LastMatchIndex = M1.Index;
			}//reg
			return OutArrayList;
		}

		/// <summary>
		/// Replaces sock with a new IPv4 TCP socket and connects it to the host's first DNS address
		/// at MyUri.Port. Any exception, such as a failed lookup or a refused connection, closes
		/// the socket and returns false.
		/// </summary>
		private bool Connect(MyUri strURL)
		{
			sock = new Socket( AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp );

			sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, SendTimeout*1000);
			sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, ReceiveTimeout*1000);

			try
			{
				IPAddress SelectedIP = Dns.Resolve(strURL.Host).AddressList[0];
				IPEndPoint ep = new IPEndPoint(SelectedIP, strURL.Port );
				sock.Connect( ep );
				if(sock.Connected==true)
				{
					return true;
				}
				return false;
			}
			catch(Exception)
			{
				this.DisConnect();
				return false;
			}
		}

		/// <summary>
		/// Errors from Close are swallowed, which also covers sock still being null when no Connect
		/// has run.
		/// </summary>
		private void DisConnect()
		{
			try
			{
				sock.Close();
			}
			catch
			{
			}

		}

		/// <summary>
		/// Sends a plain HTTP/1.0 GET for MyPath to Host and returns the whole reply, status line
		/// and headers included. strStatus is overwritten with the request text and then appended
		/// to. The result is null on any exception, including a receive timeout, which discards
		/// bytes already read. It is empty if the connection fails, and otherwise it is whatever
		/// was received.
		/// </summary>
		public string GetPageText(MyUri strURL,ref string strStatus)
		{
			try
			{
				new Uri("http://"+strURL.Host);

				string StrRequest="";

				StrRequest="GET "+strURL.MyPath+" HTTP/1.0\r\n"+
					"Accept: */*\r\n"+
					"Accept-Language: en-us\r\n"+
					"User-Agent: Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; .NET CLR 1.0.3705)\r\n"+
					"Host: "+strURL.Host+ "\r\n"+
					"Proxy-Connection: Keep-Alive\r\n"+
					"\r\n";

				string recvPage="";
				strStatus=StrRequest;

				if (Connect(strURL)==true)
				{
					sock.Send( Encoding.ASCII.GetBytes( StrRequest ) );
					string strReceive="";
					byte[] recvBuf = new byte[1024];
					int totalBytes=0;
					// The loop ends only when Receive returns 0, meaning the peer closed the
					// connection. A stall longer than ReceiveTimeout throws instead.
					while(true)
					{
						int bytes = sock.Receive( recvBuf, 0, 1024, 0 );
						if(bytes<=0)
						{
							if (totalBytes >0)
							{
								break; // it was succesful
							}
							else
							{
								strStatus=strStatus+"Error receiving page.\r\n";
								break;
							}
						}

						// Each chunk is decoded separately as ASCII, so bytes above 127 become
						// '?'.
						strReceive = strReceive + (Encoding.ASCII.GetString(recvBuf,0,bytes));
						totalBytes=totalBytes+bytes;
					}
					strStatus=strStatus+"Downloaded: ";
					recvPage = strReceive;

					this.DisConnect();
				}
				return recvPage;
			}
			catch(Exception)
			{
				this.DisConnect();
				return null;
			}
		}

		/// <summary>
		/// Decodes the download as UTF-8. On any failure it returns an empty string and leaves
		/// strStatus unchanged. On success it appends "Downloaded: " to the caller's status rather
		/// than replacing it.
		/// </summary>
		public string GetPageTextbyWebClient(string strURL,ref string strStatus)
		{
			string StrPage="";
			try
			{
				WebClient RequestToWeb = new WebClient();
				byte[] data =RequestToWeb.DownloadData(strURL); // recvpage
				strStatus=strStatus+"Downloaded: ";
				StrPage=Encoding.UTF8.GetString(data);
			}
			catch(Exception)
			{
			}
			return StrPage;
		}

		[DllImport("wininet.dll", EntryPoint = "InternetGetConnectedStateEx", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		private static extern int InternetGetConnectedStateEx(ref int lpdwFlags, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] System.Text.StringBuilder lpszConnectionName, int dwNameLen, int dwReserved);
		/// <SUMMARY>	
		/// Returns true if there is a valid Internet connection, false otherwise.
		/// </SUMMARY>

		public static bool IsConnected()
		{
			int MyConnection = 0;
			// The flags passed by ref are overwritten on the same line by the return value, so
			// only the return value counts, and anything other than 1 gives false.
			MyConnection = InternetGetConnectedStateEx(ref MyConnection, connectionName, connectionName.Capacity, 0);
			if (MyConnection == 1)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <SUMMARY>	
		/// Returns an empty string if no connection is found;
		/// otherwise returns the name of the connection.
		/// </SUMMARY>
		public static string ConnectionName
		{
			// Reads what the last IsConnected call left in the shared buffer, and stays empty
			// until IsConnected runs.
			get
			{
				return connectionName.ToString();
			}

		}

		/// <summary>
		/// Any error, such as a missing file, returns an empty string, so a failure looks the same
		/// as an empty file.
		/// </summary>
		public string GetPageFromFile(string path)
		{
			try
			{
				StreamReader MystreamResponse = new StreamReader(path);
				string pagetext = MystreamResponse.ReadToEnd();
				MystreamResponse.Close();
				return pagetext;
			}
			catch(Exception)
			{
				return "";
			}
		}

		public void Normailze(ref string strURL)
		{
			if (!strURL.StartsWith("http://"))
			{
				strURL = "http://" + strURL;
			}

			if (strURL.IndexOf("/",8) == -1)
			{
				strURL = strURL +'/';
			}
		}

		public bool IsForgnServer(MyUri BaseServer,string NewHost)
		{
			if (NewHost.StartsWith("/"))
				return false;

			if (!NewHost.StartsWith("http://"))
			{
				NewHost =  "http://" + NewHost;
			}

			Uri NewUri = new Uri(NewHost);
			if (BaseServer.Host.ToLower() == NewUri.Host.ToLower()
				|| BaseServer.Host.ToLower().EndsWith("." + NewUri.Host.ToLower())
				|| NewUri.Host.ToLower().EndsWith("." + BaseServer.Host.ToLower())) 
			{
				return false;
			}

			return true;
		}

		private bool IsValidAddress(string szAddress, int nDotCount)
		{
			if (szAddress.IndexOf('"') >= 0)
				return false;
			if (szAddress.IndexOf(' ') >= 0)
				return false;
			if (szAddress.IndexOf(',') >= 0)
				return false;
			if (szAddress.IndexOf('{') >= 0)
				return false;
			if (szAddress.IndexOf('}') >= 0)
				return false;
			if (szAddress.IndexOf('[') >= 0)
				return false;
			if (szAddress.IndexOf(']') >= 0)
				return false;
			if (szAddress.IndexOf(',') >= 0)
				return false;
			if (szAddress.IndexOf("'") >= 0)
				return false;
			string[] arry =szAddress.Split('.');
			foreach(string s in arry)
			{
				if(s.ToLower()=="com" ||s.ToLower()=="com"||s.ToLower()=="net" ||s.ToLower()=="org" ||s.ToLower()=="au" ||s.ToLower()=="cz" ||s.ToLower()=="dk" || s.ToLower()=="lk" || s.ToLower()=="br" || s.ToLower()=="gr" || s.ToLower()=="de" ||s.ToLower()=="uk" ||s.ToLower()=="fi" ||s.ToLower()=="fr" ||s.ToLower()=="us" )
				{
					return true;
				}
			}
			int nPos = 0;
			for (int nDotIdx = 0; nDotIdx < nDotCount ; nDotIdx++)
			{
				nPos = szAddress.IndexOf("." , nPos);
				if (nPos != -1)
				{
					if (szAddress.IndexOf("."  , nPos+1) == nPos + 1)
						return false;
					nPos++;
				}
				else
					return false;
			}

			nPos = 0;
			char[] param=new char[1];
			param[0]='.';
			arry =szAddress.Split(param);
			int i = arry.Length;
			int nPartIdx = 0;
			while (i > 0)
			{
				int k;
				try
				{
					k = int.Parse(arry[nPartIdx]);
					if(k!=0)
					{
						if(k>255)
						{
							return false;
						}
						else if (k<0)
						{
							return false;
						}
					}

				}
				catch(Exception)
				{
					return false;
				}
				param=new char[1];
				param[0]='.';
				arry =szAddress.Split(param);
				i--;
				nPartIdx++;
			}
			return true;
		}

		private bool IsValidPort(string Allstring ,int startIndex,string Port)
		{
			if (Allstring[startIndex+Port.Length] != ' '
				&& Allstring[startIndex+Port.Length] != '\n'
				&& Allstring[startIndex+Port.Length] != '\r'
				&& Allstring[startIndex+Port.Length] != '\t'
				&& char.IsLetter(Allstring[startIndex+Port.Length])
				) 
			{
				return false;
			}

			if (Allstring[startIndex-1] == ' ')
			{
				return true;
			}

			if (char.IsDigit(Allstring[startIndex-2]))
			{
				int Test=startIndex-2;
				int TestStart=0;
				for (int i = Test; i > 0; i--)
				{
					if ( (Allstring[i] == ' ') || (Allstring[i] == '\n') || (Allstring[i] == '\r') )
					{
						TestStart=i;
						break;
					}
				}
				string AddrTest =Allstring.Substring(TestStart+1,Test-TestStart);
				return IsValidAddress(AddrTest,3);
			}

			return true;
		}
	}
}
