using System;
using System.Collections;
using System.IO;
using System.Xml;

namespace Belridex
{
	/// <summary>
	/// Writes proxy lists to text and XML files and reads
	/// them back.
	/// </summary>
	public class SavingManager
	{
		public SavingManager()
		{
		}

		#region public void ExportProxiesToTextFile(ArrayList proxies,string path,string first,string second)
		/// <summary>
		/// One line per proxy: host, first separator, port, second separator, type.
		/// </summary>
		public void ExportProxiesToTextFile(ArrayList proxies,string path,string first,string second)
		{
			StreamWriter writer = new StreamWriter(path,false);
			try
			{
				foreach(ProxySettings proxy in proxies)
					writer.WriteLine(proxy.MyProxyName + first + proxy.MyProxyPort + second + proxy.MyProxyType.ToString());
			}
			finally
			{
				writer.Close();
			}
		}
		#endregion

		#region public string ImportFileText(string path)
		/// <summary>
		/// The whole text of the file, "" when it can't be read.
		/// </summary>
		public string ImportFileText(string path)
		{
			try
			{
				return File.ReadAllText(path);
			}
			catch
			{
				return "";
			}
		}
		#endregion

		#region public void ExportProxiesToXmlFileLines(ArrayList proxies,string path)
		/// <summary>
		/// Writes &lt;Proxies&gt; with one &lt;Proxy&gt;host:port:type&lt;/Proxy&gt; per proxy.
		/// </summary>
		public void ExportProxiesToXmlFileLines(ArrayList proxies,string path)
		{
			XmlTextWriter writer = new XmlTextWriter(path,System.Text.Encoding.UTF8);
			try
			{
				writer.Formatting = Formatting.Indented;
				writer.WriteStartDocument();
				writer.WriteStartElement("Proxies");
				foreach(ProxySettings proxy in proxies)
					writer.WriteElementString("Proxy",proxy.MyProxyName + ":" + proxy.MyProxyPort + ":" + proxy.MyProxyType.ToString());
				writer.WriteEndElement();
				writer.WriteEndDocument();
			}
			finally
			{
				writer.Close();
			}
		}
		#endregion

		#region public ArrayList ImportFromXmlFileLines(string path)
		/// <summary>
		/// Reads the layout ExportProxiesToXmlFileLines writes: each element under the root holds
		/// host:port:type as its text. Elements with child elements are skipped.
		/// </summary>
		public ArrayList ImportFromXmlFileLines(string path)
		{
			ArrayList proxies = new ArrayList();
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(path);
				foreach(XmlNode node in doc.DocumentElement.ChildNodes)
				{
					if(node.NodeType != XmlNodeType.Element || node.FirstChild == null || node.FirstChild.NodeType != XmlNodeType.Text)
						continue;
					string[] parts = node.InnerText.Trim().Split(':');
					if(parts.Length < 2)
						continue;
					string type = parts.Length > 2 ? parts[2].Trim() : "";
					proxies.Add(new ProxySettings(parts[0].Trim(),parts[1].Trim(),ProxyAnalyzerClass.GetTypeByString(type)));
				}
			}
			catch
			{
			}
			return proxies;
		}
		#endregion

		#region public ArrayList ImportFromXmlFileGroups(string path)
		/// <summary>
		/// Reads the grouped layout: each element under the root has Host, Port and Type children.
		/// </summary>
		public ArrayList ImportFromXmlFileGroups(string path)
		{
			ArrayList proxies = new ArrayList();
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(path);
				foreach(XmlNode node in doc.DocumentElement.ChildNodes)
				{
					if(node["Host"] == null || node["Port"] == null)
						continue;
					string type = node["Type"] == null ? "" : node["Type"].InnerText.Trim();
					proxies.Add(new ProxySettings(node["Host"].InnerText.Trim(),node["Port"].InnerText.Trim(),ProxyAnalyzerClass.GetTypeByString(type)));
				}
			}
			catch
			{
			}
			return proxies;
		}
		#endregion
	}
}
