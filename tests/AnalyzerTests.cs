using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ProxyAnalyzerControl;
using ProxyHuntControl;
using Xunit;

namespace Belridex.Tests
{
	/// <summary>
	/// The Proxy Analyzer jobs (J6 to J9) and the rules they rest on.
	/// </summary>
	public class AnalyzerTests
	{
		// The paste and text import parser takes four-digit ports and pairs an address with the
		// ports up to the next dotted word (none after the last one), so each proxy gets one.
		static string List(params string[] proxies)
		{
			return string.Join(" v1.0\r\n", proxies) + " v1.0\r\n";
		}

		static Random random = new Random();

		static int Port4()
		{
			while(true)
			{
				int port = random.Next(2000, 9999);
				TcpListener probe = new TcpListener(IPAddress.Loopback, port);
				try { probe.Start(); probe.Stop(); return port; }
				catch(SocketException) {}
			}
		}

		static AnalyzerControl Analyzer(MainForm form)
		{
			Ui.Call(Ui.Get<Label>(form, "lblAnalyzer"), "OnClick", EventArgs.Empty);
			AnalyzerControl a = Ui.Get<AnalyzerControl>(form, "analyzerControl");
			// One worker: each thread is aborted at the end, and Mono 6.8 sometimes fails on an abort.
			a.nmiThreads.Value = 1;
			return a;
		}

		static void Paste(AnalyzerControl a, string text)
		{
			Clipboard.SetDataObject(text);
			Ui.Click(a.tbrAnalyzer, a.tlbtnPaste);
		}

		// Play enabled again and the check thread gone: its worker aborts are over (under Mono an
		// abort running on into the next steps can bring the runtime down).
		static bool Ended(MainForm form, AnalyzerControl a)
		{
			return a.PlayStatus && !Ui.Get<Thread>(form, "ThreadCheckFinishAnalyzing").IsAlive;
		}

		static ProxySettings Proxy(MainForm form, string host, int port)
		{
			return (ProxySettings)form.ProjectProxyTable[host + port];
		}

		// A listener of the program with no chain: a SOCKS5 proxy on 127.0.0.1.
		static ListenerActivation Socks(int port)
		{
			ListenerActivation listener = new ListenerActivation(new ProxyServerSettings("p", ProxyType.SOCKS5, new ProxyChainSettings(), 2, port, false));
			Assert.True(listener.Start());
			return listener;
		}

		static WebServer CheckServer()
		{
			WebServer web = new WebServer();
			web.Pages["/"] = WebServer.Page("ok");
			Environment.SetEnvironmentVariable("BELRIDEX_CHECK_URL", web.Url("/"));
			return web;
		}

		// A MainForm that loaded two analyzed proxies from the project.
		static MainForm WithAnalyzed()
		{
			MainForm first = Ui.Start();
			first.ProjectProxyTable.Add("10.0.0.18080", new ProxySettings("10.0.0.1", "8080", ProxyType.SOCKS5, 12, 100, "", 3));
			first.ProjectProxyTable.Add("10.0.0.23128", new ProxySettings("10.0.0.2", "3128", ProxyType.HTTP, 12, 100, "", 3));
			Ui.Call(first, "Save");
			return Ui.Start(false);
		}

		[Fact]
		public void J6_PlayAnalyzesTheWaitingProxiesAndStopEndsTheWorkers()
		{
			int live = Port4(), dead = Port4();
			TcpListener silent = new TcpListener(IPAddress.Parse("127.0.0.3"), Port4());
			silent.Start();
			int quiet = ((IPEndPoint)silent.LocalEndpoint).Port;
			using(WebServer web = CheckServer())
			{
				ListenerActivation listener = Socks(live);
				try
				{
					MainForm form = Ui.Start();
					AnalyzerControl a = Analyzer(form);
					Paste(a, List("127.0.0.1:" + live, "127.0.0.2:" + dead));
					Ui.Click(a.tbrAnalyzer, a.tlbtnPlay);
					Assert.True(Ui.Pump(() => Ended(form, a), 30));
					ListViewItem row = Assert.Single(a.lsvAnlyzedProxy.Items.Cast<ListViewItem>());
					Assert.Equal(new string[] {"127.0.0.1", live.ToString(), "SOCKS5"}, new string[] {row.Text, row.SubItems[1].Text, row.SubItems[2].Text});
					Assert.Equal("1", a.Fail);
					Assert.Equal(3, Proxy(form, "127.0.0.1", live).AnalyzeState);
					Assert.Equal(4, Proxy(form, "127.0.0.2", dead).AnalyzeState);
					Assert.True(web.Requests > 0);

					// Stop while a worker waits on a proxy that never answers.
					Paste(a, List("127.0.0.3:" + quiet));
					Ui.Click(a.tbrAnalyzer, a.tlbtnPlay);
					Assert.True(Ui.Pump(() => Proxy(form, "127.0.0.3", quiet).AnalyzeState == 2, 10));
					Ui.Click(a.tbrAnalyzer, a.tlbtnStop);
					Thread[] workers = Ui.Get<Thread[]>(form, "ThreadsAnalyzingArray");
					Assert.True(Ui.Pump(() => Ended(form, a) && Array.TrueForAll(workers, t => t == null || !t.IsAlive), 10));
					Assert.Null(Ui.OpenForm(f => f is Wiating && f.Visible));
				}
				finally
				{
					listener.Stop();
					silent.Stop();
				}
			}
		}

		[Fact]
		public void J7_RefreshRechecksTheAnalyzedRowsAndAutoDeleteRemovesAFailedOne()
		{
			int live = Port4();
			using(WebServer web = CheckServer())
			{
				ListenerActivation listener = Socks(live);
				try
				{
					MainForm form = Ui.Start();
					AnalyzerControl a = Analyzer(form);
					Paste(a, List("127.0.0.1:" + live));
					Ui.Click(a.tbrAnalyzer, a.tlbtnPlay);
					Assert.True(Ui.Pump(() => Ended(form, a) && a.lsvAnlyzedProxy.Items.Count == 1, 30));
					ListViewItem row = a.lsvAnlyzedProxy.Items[0];
					int requests = web.Requests;
					Ui.Click(a.tlbAnalyzedProxies, a.tlbtnRefreshAnalyzing);
					Assert.True(Ui.Pump(() => a.PlayStatus && row.ImageIndex == 4, 20));
					Assert.True(web.Requests > requests);

					Ui.Get<CheckBox>(a, "chkAutoDelete").Checked = true;
					listener.Stop();
					Ui.Click(a.tlbAnalyzedProxies, a.tlbtnRefreshAnalyzing);
					Assert.True(Ui.Pump(() => a.PlayStatus && a.lsvAnlyzedProxy.Items.Count == 0, 20));
					Assert.Equal("0", a.Succ);
				}
				finally
				{
					listener.Stop();
				}
			}
		}

		[Fact]
		public void J8_PasteCutAndRemoveOnBothLists()
		{
			MainForm form = WithAnalyzed();
			AnalyzerControl a = Analyzer(form);
			Paste(a, List("10.0.1.1:3128", "10.0.1.2:8000"));
			Assert.Equal(new string[] {"10.0.1.1", "10.0.1.2"}, a.lsvHuntedProxies.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
			Assert.Equal(1, Proxy(form, "10.0.1.2", 8000).AnalyzeState);

			ListViewItem cut = a.lsvHuntedProxies.Items[0];
			cut.Selected = true;
			Ui.Click(a.tbrAnalyzer, a.tlbtnCut);
			Assert.Equal(cut.Text + ":" + cut.SubItems[1].Text + "\r\n", Clipboard.GetDataObject().GetData(DataFormats.StringFormat));
			ListViewItem removed = a.lsvAnlyzedProxy.Items[0];
			removed.Selected = true;
			Ui.Click(a.tlbAnalyzedProxies, a.tlbtnRemoveAnalyzed);

			Assert.Single(a.lsvHuntedProxies.Items);
			Assert.Single(a.lsvAnlyzedProxy.Items);
			Assert.Equal(2, form.ProjectProxyTable.Count);
			Assert.False(form.ProjectProxyTable.ContainsKey(cut.Text + cut.SubItems[1].Text));
			Assert.False(form.ProjectProxyTable.ContainsKey(removed.Text + removed.SubItems[1].Text));
		}

		[Fact]
		public void J9_GatedMenusShowRegisterAndBehindTheGateFilesGoOutAndBack()
		{
			MainForm form = WithAnalyzed();
			AnalyzerControl a = Analyzer(form);
			HuntControl hunt = Ui.Get<HuntControl>(form, "huntControl");
			foreach(MenuItem gated in new MenuItem[] {a.mnifromText, a.mniFromXml, a.mniTotext, a.mniToXml, hunt.mniText, hunt.mniXml, hunt.mniImportUrls})
			{
				gated.PerformClick();
				Form register = Ui.OpenForm(f => f is RegisterNow && f.Visible);
				Assert.NotNull(register);
				register.Close();
			}

			string text = Ui.TempFile("analyzed.txt", null), xml = Ui.TempFile("analyzed.xml", null);
			Ui.Answer<TextFileSetting>(t =>
			{
				t.txtfilepath.Text = text;
				Ui.Get<ComboBox>(t, "cmbFirstDel").Text = ":";
				Ui.Get<ComboBox>(t, "cmbMiddeldel").Text = " ";
				Ui.Get<Button>(t, "btnSave").PerformClick();
			});
			form.SAVETEXTFILE();
			Assert.Equal(new string[] {"10.0.0.1:8080 SOCKS5", "10.0.0.2:3128 HTTP"}, File.ReadAllLines(text).OrderBy(l => l));
			Ui.AnswerFileDialog(xml);
			form.SAVEXMLFILE();

			// Both read back into the waiting list, ready for Play; the XML keeps the types. The
			// text parser drops the last line's port (see List), so only the first comes back whole.
			Ui.AnswerFileDialog(text);
			form.IMPORTFROMTEXT();
			Assert.Equal("10.0.0.1", a.lsvHuntedProxies.Items[0].Text);
			Assert.Equal(1, Proxy(form, "10.0.0.1", 8080).AnalyzeState);
			MainForm other = Ui.Start();
			AnalyzerControl b = Analyzer(other);
			Ui.AnswerFileDialog(xml);
			other.IMPORTFROMXML();
			Assert.Equal(2, b.lsvHuntedProxies.Items.Count);
			Assert.Equal(ProxyType.SOCKS5, Proxy(other, "10.0.0.1", 8080).MyProxyType);
			Assert.Equal(1, Proxy(other, "10.0.0.2", 3128).AnalyzeState);

			string urls = Ui.TempFile("urls.txt", "http://127.0.0.1:81/a\r\n\r\n http://127.0.0.1:81/b \r\n");
			Ui.AnswerFileDialog(urls);
			other.IMPORTURL();
			Assert.Equal(new string[] {"http://127.0.0.1:81/a", "http://127.0.0.1:81/b"},
				Ui.Get<HuntControl>(other, "huntControl").lsbUrls.Items.Cast<ListViewItem>().Select(i => i.Text));
		}

		[Theory]
		[InlineData(ProxyType.UnResolved, 0, 0)]
		[InlineData(ProxyType.UnKnown, 1, 0)]
		[InlineData(ProxyType.HTTP, 2, 0)]
		[InlineData(ProxyType.HTTPS, 3, 1)]
		[InlineData(ProxyType.SOCKS4, 4, 2)]
		[InlineData(ProxyType.SOCKS5, 5, 3)]
		public void TypeMappingsGoBothWays(ProxyType type, int id, int comboIndex)
		{
			Assert.Equal(id, ProxyAnalyzerClass.GetIdByType(type));
			Assert.Equal(type, ProxyAnalyzerClass.GetTypeById(id));
			Assert.Equal(type, ProxyAnalyzerClass.GetTypeByString(type.ToString()));
			Assert.Equal(comboIndex, ProxyAnalyzerClass.GetComboIndexByType(type));
		}

		[Theory]
		[InlineData(-1, "")]
		[InlineData(6, "socks5")]
		public void UnknownIdsAndNamesFallBackToUnKnown(int id, string name)
		{
			Assert.Equal(ProxyType.UnKnown, ProxyAnalyzerClass.GetTypeById(id));
			Assert.Equal(ProxyType.UnKnown, ProxyAnalyzerClass.GetTypeByString(name));
		}

		static void Update(MainForm form, params object[] args)
		{
			Type[] types = {typeof(ProxySettings), typeof(int), typeof(bool)};
			typeof(MainForm).GetMethod("UpdateToAnalyzingStatus", BindingFlags.NonPublic | BindingFlags.Instance, null, types.Take(args.Length).ToArray(), null).Invoke(form, args);
		}

		[Fact]
		public void AnalyzerStatesInTheProjectTable()
		{
			MainForm form = Ui.Start();
			ProxySettings ready = new ProxySettings("10.0.0.1", "8080", ProxyType.HTTP, 0, 0, "", 1);
			form.ProjectProxyTable.Add("10.0.0.18080", ready);
			form.ProjectProxyTable.Add("10.0.0.28080", new ProxySettings("10.0.0.2", "8080", ProxyType.HTTP, 0, 0, "", 3));
			Assert.Same(ready, Ui.Call(form, "GetAvilableProxyToAnalyze"));
			Assert.Equal(2, ready.AnalyzeState);
			Assert.Null(Ui.Call(form, "GetAvilableProxyToAnalyze"));

			ProxySettings result = new ProxySettings("10.0.0.1", "8080");
			result.SuccessCount = 2;
			result.FailCount = 1;
			Update(form, result, 3);
			Assert.Equal(new int[] {3, 2, 1}, new int[] {ready.AnalyzeState, ready.SuccessCount, ready.FailCount});
			Update(form, result, 4, false);
			Assert.Equal(4, Proxy(form, "10.0.0.1", 8080).AnalyzeState);
			Update(form, result, 4, true);
			Assert.Null(Proxy(form, "10.0.0.1", 8080));
			Assert.Single(form.ProjectProxyTable);
		}
	}
}
