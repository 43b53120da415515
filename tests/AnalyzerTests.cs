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
	/// The Proxy Analyzer jobs that run the analysis: Play, Stop and Refresh.
	/// </summary>
	public class AnalyzerTests
	{
		// The paste and text import parser takes four-digit ports and pairs an address with the
		// ports between the dotted words around it, so a dotted word after each proxy keeps
		// every port with its own address.
		static string List(params string[] proxies)
		{
			return string.Join(" v1.0\r\n", proxies) + " v1.0\r\n";
		}

		static AnalyzerControl Analyzer(MainForm form)
		{
			Ui.Show(form, "lblAnalyzer");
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

		[Fact]
		public void PlayAnalyzesTheWaitingProxiesAndStopEndsTheWorkers()
		{
			int live = Ui.FreePort4(), dead = Ui.FreePort4();
			TcpListener silent = new TcpListener(IPAddress.Parse("127.0.0.3"), Ui.FreePort4());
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
		public void ThreadCountLoweredAndRaisedWhileAnalyzingKeepsEachWorker()
		{
			TcpListener silent = new TcpListener(IPAddress.Parse("127.0.0.3"), Ui.FreePort4());
			silent.Start();
			int quiet = ((IPEndPoint)silent.LocalEndpoint).Port;
			using(WebServer web = CheckServer())
			try
			{
				MainForm form = Ui.Start();
				AnalyzerControl a = Analyzer(form);
				a.nmiThreads.Value = 3;
				Paste(a, List("127.0.0.3:" + quiet));
				Ui.Click(a.tbrAnalyzer, a.tlbtnPlay);
				Assert.True(Ui.Pump(() => Proxy(form, "127.0.0.3", quiet).AnalyzeState == 2, 10));
				Thread[] workers = Ui.Get<Thread[]>(form, "ThreadsAnalyzingArray");
				Thread[] started = workers.Take(3).ToArray();
				a.nmiThreads.Value = 2;
				a.nmiThreads.Value = 3;
				Assert.Equal(started, workers.Take(3));
				Assert.Equal(3, Ui.Get<int>(form, "analyzerThreadCounter"));
				Ui.Click(a.tbrAnalyzer, a.tlbtnStop);
				Assert.True(Ui.Pump(() => Ended(form, a) && Array.TrueForAll(started, t => !t.IsAlive), 10));
			}
			finally
			{
				silent.Stop();
			}
		}

		/// <summary>
		/// A fresh program whose analyzer waits on one working SOCKS5 proxy on 127.0.0.1, with the
		/// check server up; the proxy's listener is stopped at the end.
		/// </summary>
		static void WithWorkingProxy(Action<MainForm, AnalyzerControl, int, WebServer, ListenerActivation> test)
		{
			int live = Ui.FreePort4();
			using(WebServer web = CheckServer())
			{
				ListenerActivation listener = Socks(live);
				try
				{
					MainForm form = Ui.Start();
					AnalyzerControl a = Analyzer(form);
					Paste(a, List("127.0.0.1:" + live));
					test(form, a, live, web, listener);
				}
				finally
				{
					listener.Stop();
				}
			}
		}

		[Fact]
		public void PlayAfterPauseResumesTheWorkers()
		{
			WithWorkingProxy((form, a, live, web, listener) =>
			{
				Ui.Click(a.tbrAnalyzer, a.tlbtnPlay);
				Ui.Click(a.tbrAnalyzer, a.tlbtnPause);
				Ui.Pump(null, 0.5);
				Ui.Click(a.tbrAnalyzer, a.tlbtnPlay);
				Assert.True(a.PauseStatus && !a.PlayStatus);
				Assert.True(Ui.Pump(() => Ended(form, a), 30));
				Assert.Equal(3, Proxy(form, "127.0.0.1", live).AnalyzeState);
			});
		}

		[Fact]
		public void RefreshRechecksTheAnalyzedRowsAndAutoDeleteRemovesAFailedOne()
		{
			WithWorkingProxy((form, a, live, web, listener) =>
			{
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
				// The project keeps it as failed, not as working.
				Assert.Equal(4, Proxy(form, "127.0.0.1", live).AnalyzeState);
			});
		}
	}
}
