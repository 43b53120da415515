/*
 * Drives the main form through the Ui helper to test the Analyzer's lists, the menus gated by the
 * licence check, file export and import, the proxy type mappings and the steps of a proxy's
 * analyze state. The project table is keyed by host and port run together, and its AnalyzeState
 * values are checked next to the visible rows, so each test holds the table and the lists in step.
 * The states seen are 0 hunted, 1 waiting, 2 taken for analysis, 3 analyzed and 4 failed.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProxyAnalyzerControl;
using ProxyHuntControl;
using Xunit;

namespace Belridex.Tests
{
	/// <summary>
	/// The Analyzer list jobs, file import and export, and the type and state rules they rest on.
	/// </summary>
	public class AnalyzerListsAndFilesTests
	{
		static AnalyzerControl Analyzer(MainForm form)
		{
			return Ui.Get<AnalyzerControl>(form, "analyzerControl");
		}

		static int State(MainForm form, string key)
		{
			return ((ProxySettings)form.ProjectProxyTable[key]).AnalyzeState;
		}

		// Analyzed rows as the analysis leaves them: state 3 in the table, eight columns in the list.
		static void Analyzed(MainForm form, params string[] hosts)
		{
			ArrayList done = new ArrayList();
			foreach(string host in hosts)
			{
				// The last argument is the state, 3 as after a finished analysis; the table key
				// matches what State looks up.
				ProxySettings proxy = new ProxySettings(host, "8080", ProxyType.HTTP, 12, 100, "", 3);
				form.ProjectProxyTable.Add(host + "8080", proxy);
				done.Add(proxy);
			}
			// The rows are built from the same settings objects that went into the table, so both
			// sides hold the same proxies.
			Analyzer(form).FillTheAnalyzedList(form.ConvertProxiesToItems(done));
		}

		static MainForm InAnalyzer()
		{
			MainForm form = Ui.Start();
			Ui.Show(form, "lblAnalyzer");
			return form;
		}

		[Fact]
		public void PasteCutAndRemoveOnBothLists()
		{
			MainForm form = InAnalyzer();
			AnalyzerControl analyzer = Analyzer(form);
			// One port for both: the parser also pairs an address with the port before it.
			Clipboard.SetDataObject("10.7.7.1 8080\r\n10.7.7.2 8080");
			Ui.Click(analyzer.tbrAnalyzer, analyzer.tlbtnPaste);
			Assert.Equal(new[] {"10.7.7.1:8080", "10.7.7.2:8080"}, Ui.Rows(analyzer.lsvHuntedProxies.Items));
			// A pasted proxy enters the table as waiting, state 1.
			Assert.Equal(1, State(form, "10.7.7.18080"));
			Assert.Equal(1, State(form, "10.7.7.28080"));

			analyzer.lsvHuntedProxies.Items[0].Selected = true;
			analyzer.mniCutAnalyzer.PerformClick();
			// Cut copies the row as host:port followed by a line break.
			Assert.Equal("10.7.7.1:8080\r\n", Clipboard.GetText());
			analyzer.lsvHuntedProxies.Items[0].Selected = true;
			// The cut row is gone already, so this removes the second proxy and leaves both the
			// list and the table empty.
			Ui.Click(analyzer.tbrAnalyzer, analyzer.tlbtnRemove);
			Assert.Empty(analyzer.lsvHuntedProxies.Items);
			Assert.Empty(form.ProjectProxyTable);

			Analyzed(form, "10.7.7.3", "10.7.7.4");
			analyzer.lsvAnlyzedProxy.Items[0].Selected = true;
			analyzer.mniCutAnalyzed.PerformClick();
			Assert.Equal(new[] {"10.7.7.4:8080"}, Ui.Rows(analyzer.lsvAnlyzedProxy.Items));
			// Cutting an analyzed row also drops its table entry.
			Assert.False(form.ProjectProxyTable.ContainsKey("10.7.7.38080"));
			// The cut row pastes back into the waiting list, ready again.
			analyzer.nmiPaste.PerformClick();
			Assert.Equal(new[] {"10.7.7.3:8080"}, Ui.Rows(analyzer.lsvHuntedProxies.Items));
			Assert.Equal(1, State(form, "10.7.7.38080"));

			analyzer.lsvAnlyzedProxy.Items[0].Selected = true;
			Ui.Click(analyzer.tlbAnalyzedProxies, analyzer.tlbtnRemoveAnalyzed);
			Assert.Empty(analyzer.lsvAnlyzedProxy.Items);
			Assert.False(form.ProjectProxyTable.ContainsKey("10.7.7.48080"));
			// The success counter falls back to "0" once the last analyzed row is removed.
			Assert.Equal("0", analyzer.Succ);
		}

		[Fact]
		public void GatedMenusShowTheRegisterDialog()
		{
			MainForm form = Ui.Start();
			AnalyzerControl analyzer = Analyzer(form);
			HuntControl hunt = Ui.Get<HuntControl>(form, "huntControl");
			foreach(MenuItem item in new[] {analyzer.mnifromText, analyzer.mniFromXml, analyzer.mniTotext, analyzer.mniToXml, hunt.mniText, hunt.mniXml, hunt.mniImportUrls})
			{
				item.PerformClick();
				Form register = Ui.OpenForm(f => f is RegisterNow);
				Assert.True(register != null, item.Text);
				register.Close();
				// A short pump lets the closed dialog go before the next item is clicked.
				Ui.Pump(null, 0.05);
			}
		}

		[Fact]
		public void TextAndXmlExportsOfTheAnalyzedListImportBackReadyAndUrlsImport()
		{
			string text = Ui.TempFile("export.txt", null), xml = Ui.TempFile("export.xml", null);
			MainForm form = InAnalyzer();
			AnalyzerControl analyzer = Analyzer(form);
			Analyzed(form, "10.9.9.1", "10.9.9.2");
			Ui.Answer<TextFileSetting>(t =>
			{
				// Waits up to 3 seconds for the dialog to become fully opaque before filling it
				// in.
				Ui.Pump(() => t.Opacity >= 1.0, 3);
				t.txtfilepath.Text = text;
				Ui.Get<ComboBox>(t, "cmbFirstDel").Text = " ";
				Ui.Get<ComboBox>(t, "cmbMiddeldel").Text = ";";
				Ui.Get<Button>(t, "btnSave").PerformClick();
			});
			form.SAVETEXTFILE();
			Assert.Equal(new[] {"10.9.9.1 8080;HTTP", "10.9.9.2 8080;HTTP"}, File.ReadAllLines(text));
			Ui.AnswerFileDialog(xml);
			form.SAVEXMLFILE();
			Assert.True(File.Exists(xml));

			foreach(string file in new[] {text, xml})
			{
				// Table and list are cleared first, so the rows come only from the file; imported
				// proxies come back as waiting.
				form.ProjectProxyTable.Clear();
				analyzer.ClearAll();
				Ui.AnswerFileDialog(file);
				if(file == text)
					form.IMPORTFROMTEXT();
				else
					form.IMPORTFROMXML();
				Assert.Equal(new[] {"10.9.9.1:8080", "10.9.9.2:8080"}, Ui.Rows(analyzer.lsvHuntedProxies.Items));
				Assert.Equal(1, State(form, "10.9.9.18080"));
				Assert.Equal(1, State(form, "10.9.9.28080"));
			}

			HuntControl hunt = Ui.Get<HuntControl>(form, "huntControl");
			// A blank line, a line padded with spaces and a repeated URL check that import trims,
			// skips blanks and keeps one copy of each.
			Ui.AnswerFileDialog(Ui.TempFile("urls.txt", "http://127.0.0.1:1/a\r\n\r\n  http://127.0.0.1:1/b  \r\nhttp://127.0.0.1:1/a\r\n"));
			form.IMPORTURL();
			Assert.Equal(new[] {"http://127.0.0.1:1/a", "http://127.0.0.1:1/b"}, hunt.lsbUrls.Items.Cast<ListViewItem>().Select(i => i.Text));
		}

		[Theory]
		[InlineData(0, "UnResolved", ProxyType.UnResolved, 0, 0)]
		[InlineData(1, "UnKnown", ProxyType.UnKnown, 1, 0)]
		[InlineData(2, "HTTP", ProxyType.HTTP, 2, 0)]
		[InlineData(3, "HTTPS", ProxyType.HTTPS, 3, 1)]
		[InlineData(4, "SOCKS4", ProxyType.SOCKS4, 4, 2)]
		[InlineData(5, "SOCKS5", ProxyType.SOCKS5, 5, 3)]
		// Fallbacks: an id out of range, a string in another case or none.
		[InlineData(6, "http", ProxyType.UnKnown, 1, 0)]
		[InlineData(-1, null, ProxyType.UnKnown, 1, 0)]
		public void TypeMappings_RoundTripAndFallBackToUnKnown(int id, string name, ProxyType type, int backId, int combo)
		{
			Assert.Equal(type, ProxyAnalyzerClass.GetTypeById(id));
			Assert.Equal(type, ProxyAnalyzerClass.GetTypeByString(name));
			Assert.Equal(backId, ProxyAnalyzerClass.GetIdByType(type));
			Assert.Equal(combo, ProxyAnalyzerClass.GetComboIndexByType(type));
		}

		static void Update(MainForm form, params object[] args)
		{
			// The overload is chosen by the runtime types of the arguments, so two arguments and
			// three arguments reach different private methods.
			typeof(MainForm).GetMethod("UpdateToAnalyzingStatus", BindingFlags.NonPublic | BindingFlags.Instance, null,
				args.Select(a => a.GetType()).ToArray(), null).Invoke(form, args);
		}

		[Fact]
		public void AnalyzerStates_TakeTheWaitingProxyAndRecordOrDropTheResult()
		{
			MainForm form = Ui.Start();
			Assert.Null(Ui.Call(form, "GetAvilableProxyToAnalyze"));
			ProxySettings hunted = new ProxySettings("10.8.8.1", "8080", ProxyType.HTTP, 0, 0, "", 0);
			ProxySettings waiting = new ProxySettings("10.8.8.2", "8080", ProxyType.HTTP, 0, 0, "", 1);
			form.ProjectProxyTable.Add("10.8.8.18080", hunted);
			form.ProjectProxyTable.Add("10.8.8.28080", waiting);
			// Only a waiting proxy is taken, and taking it moves it to state 2, so a second call
			// finds none.
			Assert.Same(waiting, Ui.Call(form, "GetAvilableProxyToAnalyze"));
			Assert.Equal(2, waiting.AnalyzeState);
			Assert.Null(Ui.Call(form, "GetAvilableProxyToAnalyze"));
			Assert.Equal(0, hunted.AnalyzeState);

			// A row-made copy, as Refresh passes it: the counts go into the table's entry.
			ProxySettings result = new ProxySettings("10.8.8.2", "8080");
			result.SuccessCount = 3;
			result.FailCount = 1;
			// The copy is matched by host and port, and its counts land on the original entry.
			Update(form, result, 3);
			Assert.Equal(new[] {3, 3, 1}, new[] {waiting.AnalyzeState, waiting.SuccessCount, waiting.FailCount});
			Update(form, result, 4, false);
			Assert.Equal(4, State(form, "10.8.8.28080"));
			// A failure with true removes the entry, while false keeps it as state 4.
			Update(form, result, 4, true);
			Assert.False(form.ProjectProxyTable.ContainsKey("10.8.8.28080"));
			// A proxy not in the table changes nothing.
			Update(form, new ProxySettings("10.8.8.9", "80"), 3);
			Assert.Single(form.ProjectProxyTable);
			Assert.Equal("1", Ui.Get<HuntControl>(form, "huntControl").txtNoOfHuntedProxy.Text);
		}
	}
}
