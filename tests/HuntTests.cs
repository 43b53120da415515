/*
 * Drives the Proxy Hunt tool of a started main form against a local web server, files and the
 * clipboard, then checks the hunted list, the URL rows and the project proxy table. A hunt starts
 * from btnBeginHunt and is read only after a wait on either the first URL row reading Finish or
 * btnBeginHunt being enabled again. The last two tests call ProxyHunt.ParsingPageToGetProxyList
 * and HuntControl.RemoveList straight, with no form.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ProxyAnalyzerControl;
using ProxyHuntControl;
using Xunit;

namespace Belridex.Tests
{
	/// <summary>
	/// The Proxy Hunt jobs and the rules they rest on.
	/// </summary>
	public class HuntTests
	{
		static HuntControl Hunt(MainForm form)
		{
			return Ui.Get<HuntControl>(form, "huntControl");
		}

		[Fact]
		public void HuntsAUrlAndItsLinkThroughA302()
		{
			using(WebServer web = new WebServer())
			{
				// The start page holds one proxy in table cells and a link to /moved. /moved is
				// given a full response with a 302 status line and a Location header instead of a
				// Page body, so reaching /more needs the redirect followed.
				web.Pages["/"] = WebServer.Page("<table><tr><td>10.1.1.1</td><td>8080</td></tr></table><a href=\"" + web.Url("/moved") + "\">more</a>");
				web.Pages["/moved"] = "HTTP/1.0 302 Found\r\nLocation: " + web.Url("/more") + "\r\n\r\n";
				web.Pages["/more"] = WebServer.Page("<td>10.2.2.2</td><td>3128</td>");
				MainForm form = Ui.Start();
				HuntControl hunt = Hunt(form);
				hunt.txtUrlSingle.Text = web.Url("/");
				hunt.btnGo.PerformClick();
				Ui.Show(form, "lblAnalyzer");
				Ui.Show(form, "lblHunt");
				// btnGo records the start URL in lsbCash, which the clear-history button empties
				// at the end.
				Assert.Contains(web.Url("/"), hunt.lsbCash.Items.Cast<string>());

				hunt.Depth = 1;
				hunt.btnBeginHunt.PerformClick();
				Assert.True(Ui.Pump(() => hunt.lsbUrls.Items[0].SubItems[1].Text == "Finish", 20));
				// No sorting here: the start page's proxy is expected before the one behind the
				// redirect.
				Assert.Equal(new[] {"10.1.1.1:8080", "10.2.2.2:3128"}, Ui.Rows(hunt.HuntedProxies));
				Assert.Equal("1", hunt.lsbUrls.Items[0].SubItems[2].Text);
				Assert.Equal("2", hunt.txtNoOfHuntedProxy.Text);

				Ui.Click(hunt.tlbtnUrls, hunt.tlbtnClearHistory);
				Assert.Empty(hunt.lsbCash.Items);
			}
		}

		[Fact]
		public void FollowsALinkWithDotsWhenForeignServersAreExcluded()
		{
			using(WebServer web = new WebServer())
			{
				// ../b.htm from /dir/a.htm resolves to /b.htm on the same host and port, so
				// checking chkExculdeServer must not keep the hunt from following it.
				web.Pages["/dir/a.htm"] = WebServer.Page("<a href=\"../b.htm\">next</a>");
				web.Pages["/b.htm"] = WebServer.Page("<td>10.7.7.7</td><td>8080</td>");
				MainForm form = Ui.Start();
				HuntControl hunt = Hunt(form);
				hunt.txtUrlSingle.Text = web.Url("/dir/a.htm");
				hunt.btnGo.PerformClick();
				hunt.chkExculdeServer.Checked = true;
				hunt.Depth = 1;
				hunt.btnBeginHunt.PerformClick();
				Assert.True(Ui.Pump(() => hunt.lsbUrls.Items[0].SubItems[1].Text == "Finish", 20));
				Assert.Equal(new[] {"10.7.7.7:8080"}, Ui.Rows(hunt.HuntedProxies));
			}
		}

		[Fact]
		public void ThreadsFollowingRedirectsAtOnceEachReachTheirOwnPage()
		{
			using(WebServer web = new WebServer())
			{
				string links = "";
				// Each of the eight links goes to its own redirect, which points to its own page
				// holding 10.8.8.i; for example, /r3 leads to /p3 with 10.8.8.3.
				for(int i = 0; i < 8; i++)
				{
					links += "<a href=\"" + web.Url("/r" + i) + "\">r</a>";
					web.Pages["/r" + i] = "HTTP/1.0 302 Found\r\nLocation: " + web.Url("/p" + i) + "\r\n\r\n";
					web.Pages["/p" + i] = WebServer.Page("<td>10.8.8." + i + "</td><td>8080</td>");
				}
				web.Pages["/"] = WebServer.Page(links);
				MainForm form = Ui.Start();
				HuntControl hunt = Hunt(form);
				hunt.txtUrlSingle.Text = web.Url("/");
				hunt.btnGo.PerformClick();
				hunt.Depth = 1;
				// Eight threads let all eight redirects be followed at once. The rows are sorted
				// because threads finish in any order, and each address being found once shows
				// that no thread landed on another's page.
				hunt.WorkinThread = 8;
				hunt.btnBeginHunt.PerformClick();
				Assert.True(Ui.Pump(() => hunt.lsbUrls.Items[0].SubItems[1].Text == "Finish", 30));
				Assert.Equal(Enumerable.Range(0, 8).Select(i => "10.8.8." + i + ":8080"), Ui.Rows(hunt.HuntedProxies).OrderBy(r => r));
			}
		}

		[Fact]
		public void HuntsAFileAndAFolderWithItsSubfolder()
		{
			string file = Ui.TempFile("hunt.htm", "<td>10.3.3.3</td><td>8080</td>");
			// The folder dialog opens on the desktop, with the home folder first.
			string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "belridex-test-hunt");
			// The folder holds one page and its subfolder another; Depth 1 before the second hunt
			// is what lets it reach sub/b.htm.
			Directory.CreateDirectory(Path.Combine(dir, "sub"));
			File.WriteAllText(Path.Combine(dir, "a.htm"), "<td>10.4.4.4</td><td>3128</td>");
			File.WriteAllText(Path.Combine(dir, "sub", "b.htm"), "<td>10.5.5.5</td><td>1080</td>");
			MainForm form = Ui.Start();
			HuntControl hunt = Hunt(form);
			Ui.Get<RadioButton>(hunt, "rdbFileOrFolder").PerformClick();
			Ui.AnswerFileDialog(file);
			hunt.mniHuntFromFile.PerformClick();
			hunt.btnBeginHunt.PerformClick();
			Assert.True(Ui.Pump(() => hunt.btnBeginHunt.Enabled, 10));
			Assert.Equal(new[] {"10.3.3.3:8080"}, Ui.Rows(hunt.HuntedProxies));

			// The folder is picked by its name as the dialog lists it, and its full path must come
			// back in txtFileOrFolderPath.
			Ui.AnswerFolderDialog("belridex-test-hunt");
			hunt.mniHuntfromFolder.PerformClick();
			Assert.Equal(dir, hunt.txtFileOrFolderPath.Text);
			hunt.Depth = 1;
			hunt.btnBeginHunt.PerformClick();
			Assert.True(Ui.Pump(() => hunt.btnBeginHunt.Enabled, 10));
			Assert.Equal(new[] {"10.3.3.3:8080", "10.4.4.4:3128", "10.5.5.5:1080"}, Ui.Rows(hunt.HuntedProxies).OrderBy(r => r));
			Directory.Delete(dir, true);
		}

		[Fact]
		public void CopyPasteDeleteAndClearTheHuntedList()
		{
			MainForm form = Ui.Start();
			HuntControl hunt = Hunt(form);
			Clipboard.SetDataObject("10.6.6.1 8080");
			hunt.nmiPaste.PerformClick();
			Assert.Equal(new[] {"10.6.6.1:8080"}, Ui.Rows(hunt.HuntedProxies));

			hunt.lsvHuntedProxies.Items[0].Selected = true;
			hunt.nmiCopy.PerformClick();
			Assert.Equal("10.6.6.1:8080\r\n", Clipboard.GetText());
			hunt.mniDeleteHunted.PerformClick();
			Assert.Empty(Ui.Rows(hunt.HuntedProxies));
			Assert.Equal("0", hunt.txtNoOfHuntedProxy.Text);
			// The clipboard still holds the copied form, with a colon and a line break, and
			// pasting it from the tool bar brings the row back and the count to 1.
			Ui.Click(hunt.tlbProxiesList, hunt.tlbtnPaste);
			Assert.Equal(new[] {"10.6.6.1:8080"}, Ui.Rows(hunt.HuntedProxies));
			Assert.Equal("1", hunt.txtNoOfHuntedProxy.Text);

			Ui.AnswerMessageBox(DialogResult.Yes);
			// Clearing after the Yes answer empties both the list and form.ProjectProxyTable, so
			// hunted rows are held in that table too.
			Ui.Click(hunt.tlbProxiesList, hunt.tlbtnClearHuntedList);
			Assert.Empty(Ui.Rows(hunt.HuntedProxies));
			Assert.Empty(form.ProjectProxyTable);
			Assert.Equal("0", hunt.txtNoOfHuntedProxy.Text);
		}

		[Fact]
		public void ExportSendsTheHuntedProxiesToTheAnalyzerReady()
		{
			using(WebServer web = new WebServer())
			{
				Environment.SetEnvironmentVariable("BELRIDEX_CHECK_URL", web.Url("/"));
				// Nothing answers on this port.
				int port = Ui.FreePort4();
				MainForm form = Ui.Start();
				HuntControl hunt = Hunt(form);
				Clipboard.SetDataObject("127.0.0.1 " + port);
				hunt.nmiPaste.PerformClick();
				// Table keys are the address and port joined with no separator, so the lookup
				// builds the same string.
				ProxySettings proxy = (ProxySettings)form.ProjectProxyTable["127.0.0.1" + port];
				AnalyzerControl analyzer = Ui.Get<AnalyzerControl>(form, "analyzerControl");

				// The analyzer's workers wait for the table, so the state is seen as the export leaves it.
				lock(form.ProjectProxyTable)
				{
					Ui.Click(hunt.tlbProxiesList, hunt.tlbtnExportToAnalyzer);
					// Inside the lock, the export has already set AnalyzeState to 1, emptied the
					// hunted list and put the proxy in the analyzer's first row.
					Assert.Equal(1, proxy.AnalyzeState);
					Assert.Empty(hunt.lsvHuntedProxies.Items);
					Assert.Equal("127.0.0.1", analyzer.lsvHuntedProxies.Items[0].Text);
				}
				// Once the dead proxy has failed, no proxy is left to check and the analysis stops by itself.
				Assert.True(Ui.Pump(() => Ui.Get<Thread[]>(form, "ThreadsAnalyzingArray").All(t => t == null || !t.IsAlive), 20));
				Assert.Equal(4, proxy.AnalyzeState);
			}
		}

		/// <summary>
		/// The cases cover an address followed by a port cell and an address with ports on both
		/// sides: 3128 after a port cell before it, and 81 after it. They also cover a host name,
		/// and three strings not taken as addresses: an octet of 300, three parts, and letters. The
		/// last case has 8080px, which is not taken as a port, and 123, which is not paired either.
		/// </summary>
		[Theory]
		[InlineData("<td>10.1.1.1</td><td>8080</td>", "10.1.1.1:8080")]
		[InlineData("<td>port</td><td>3128</td><td>10.1.1.1</td><td>81</td>", "10.1.1.1:3128 10.1.1.1:81")]
		[InlineData("<p>proxy.example.com 8080</p>", "proxy.example.com:8080")]
		[InlineData("<p>300.1.1.1 8080 10.1.1 8080 a.b.c.d 8080</p>", "")]
		[InlineData("<p>10.1.1.1 8080px 123</p>", "")]
		public void ParsingPageToGetProxyList_PairsAddressesWithThePortsAroundThem(string page, string expected)
		{
			var found = new ProxyHunt().ParsingPageToGetProxyList(page, 0).Cast<ProxySettings>();
			Assert.Equal(expected, string.Join(" ", found.Select(p => p.MyProxyName + ":" + p.MyProxyPort)));
		}

		static ListViewItem Row(string proxy, string port)
		{
			return new ListViewItem(new string[] {proxy, port}, 18);
		}

		[Fact]
		public void RemoveList_RemovesExactlyTheMatchingRows()
		{
			HuntControl hunt = new HuntControl();
			hunt.FillTheHuntedList(new[] {Row("10.0.0.1", "8080"), Row("10.0.0.1", "3128"), Row("10.0.0.2", "8080")});
			// Same proxy with another port, and a row not in the list, leave the others.
			hunt.RemoveList(new[] {Row("10.0.0.1", "8080"), Row("10.0.0.9", "80")});
			Assert.Equal(new[] {"10.0.0.1:3128", "10.0.0.2:8080"}, Ui.Rows(hunt.HuntedProxies));
		}
	}
}
