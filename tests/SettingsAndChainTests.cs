/*
 * Works the Settings, Proxy Chain and Multi Proxy dialogs of a started main form and checks what
 * reaches the project, the tool lists and the auto-save timers. StartOn seeds ProjectProxyTable so
 * that a dialog's Refresh has analyzer results to list. Pick marks start and end proxies, and
 * PressOk presses OK and returns the caption of any refusal. The dialog work is written as a
 * handler given before the button or menu item that opens the dialog is clicked, and the
 * assertions after it check what the dialog left behind.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Belridex.Tests
{
	/// <summary>
	/// Settings and auto-save, Proxy Chain, Multi Proxy and their dialogs' checks.
	/// </summary>
	public class SettingsAndChainTests
	{
		/// <summary>
		/// A fresh program on the given tool, with three working proxies (state 3) and one waiting.
		/// </summary>
		private static MainForm StartOn(string label)
		{
			MainForm form = Ui.Start();
			for(int i = 1; i <= 4; i++)
				form.ProjectProxyTable.Add("10.0.0." + i + "8080", new ProxySettings("10.0.0." + i, "8080", ProxyType.HTTP, 12, 100, "", i < 4 ? 3 : 1));
			Ui.Show(form, label);
			return form;
		}

		/// <summary>
		/// Presses a dialog's OK; a refusal's message box is answered and its caption returned.
		/// </summary>
		private static string PressOk(Form dialog)
		{
			string caption = null;
			bool pressed = false;
			// pressed turns true right after the click, so this handler stops matching and later
			// message boxes are not taken for a refusal of this press. caption stays null when OK
			// is accepted.
			Ui.When(f => !pressed && f.GetType().Name == "MessageBoxForm", f => { caption = f.Text; f.DialogResult = DialogResult.OK; });
			Ui.Get<Button>(dialog, "btnOk").PerformClick();
			pressed = true;
			return caption;
		}

		/// <summary>
		/// Refreshes a proxy dialog's working list from the analyzer results (a worker thread).
		/// </summary>
		private static ListView Refresh(Form dialog)
		{
			ListView list = Ui.Get<ListView>(dialog, "lsvAnlyzedProxy");
			Ui.Click(Ui.Get<ToolBar>(dialog, "tlbtnChains"), Ui.Get<ToolBarButton>(dialog, "tlbtnRefresh"));
			// Three is the number of state 3 proxies that StartOn adds.
			Ui.Pump(() => list.Items.Count == 3, 5);
			return list;
		}

		/// <summary>
		/// Selects one working proxy and presses Start proxy or End proxy.
		/// </summary>
		private static void Pick(ChainSettings dialog, string host, string button)
		{
			foreach(ListViewItem item in Ui.Get<ListView>(dialog, "lsvAnlyzedProxy").Items)
				item.Selected = item.Text == host;
			Ui.Click(Ui.Get<ToolBar>(dialog, "tlbtnChains"), Ui.Get<ToolBarButton>(dialog, button));
		}

		[Fact]
		public void SettingsRefusesAutoSaveWithoutFileThenSavesAndHunterAutoSaveAppends()
		{
			MainForm form = Ui.Start();
			// The file already holds one line, so the tick must append to it rather than replace
			// it.
			string file = Ui.TempFile("hunted.txt", "10.9.9.9:80\r\n");
			string refusal = null;
			bool stayed = false;
			Ui.Answer<Settings>(s =>
			{
				Ui.Get<NumericUpDown>(s, "nmiCrawlDepth").Value = 3;
				s.nmiThreadsAnalyzer.Value = 7;
				s.chkSaveHunterToText.Checked = true;
				// chkSaveHunterToText is on with no file path yet, so this first OK is refused and
				// the dialog must stay open. The second OK, with the path set, is accepted.
				refusal = PressOk(s);
				stayed = s.Visible && !s.OkPressed;
				Ui.Get<TextBox>(s, "txtFilePathHunter").Text = file;
				PressOk(s);
				s.Close();
			});
			// The first top menu's third item opens the Settings dialog.
			form.Menu.MenuItems[0].MenuItems[2].PerformClick();

			Assert.Equal("Belridex", refusal);
			Assert.True(stayed);
			ProxyHuntControl.HuntControl hunt = Ui.Get<ProxyHuntControl.HuntControl>(form, "huntControl");
			Assert.Equal(3, hunt.Depth);
			Assert.Equal(7, Ui.Get<ProxyAnalyzerControl.AnalyzerControl>(form, "analyzerControl").WorkinThread);
			Assert.Equal(file, Ui.Get<ProjectSettings>(form, "MyProjectSettings").HunterAutoSaveFile);
			Timer timer = Ui.Get<Timer>(form, "AutoSaveTimer");
			Assert.True(timer.Enabled);
			// Turned off so the timer cannot fire by itself; the tick handler is then called once
			// by hand.
			timer.Enabled = false;

			hunt.lsvHuntedProxies.Items.Add(new ListViewItem(new string[] {"10.0.0.5", "3128"}));
			Ui.Call(form, "AutoSaveTimer_Tick", null, EventArgs.Empty);
			Assert.Equal("10.9.9.9:80\r\n10.0.0.5:3128", File.ReadAllText(file).Trim());
			Assert.Empty(hunt.lsvHuntedProxies.Items);
		}

		[Fact]
		public void Settings_RefusesAnalyzerAutoSaveWithBlankFileAndCancelKeepsTheProject()
		{
			MainForm form = Ui.Start();
			string refusal = null;
			bool stayed = false;
			Ui.Answer<Settings>(s =>
			{
				s.chkSaveAnalyzerToText.Checked = true;
				// Three spaces count as a blank path, so the analyzer auto-save is refused.
				Ui.Get<TextBox>(s, "txtFilePathAnalyzer").Text = "   ";
				refusal = PressOk(s);
				stayed = s.Visible && !s.OkPressed;
				// Cancel must leave the project's AnalyzerAutoSave off and its AutoSaveAnalyzer
				// timer stopped.
				Ui.Get<Button>(s, "btnCancel").PerformClick();
			});
			// Here the Settings dialog is opened from the hunt tool's btnAdvanced.
			Ui.Get<ProxyHuntControl.HuntControl>(form, "huntControl").btnAdvanced.PerformClick();

			Assert.Equal("Belridex", refusal);
			Assert.True(stayed);
			Assert.False(Ui.Get<ProjectSettings>(form, "MyProjectSettings").AnalyzerAutoSave);
			Assert.False(Ui.Get<Timer>(form, "AutoSaveAnalyzer").Enabled);
		}

		[Fact]
		public void BeginHunt_LeavesHunterAutoSaveOffWhenItIsOff()
		{
			using(WebServer web = new WebServer())
			{
				web.Pages["/"] = WebServer.Page("none");
				MainForm form = Ui.Start();
				ProxyHuntControl.HuntControl hunt = Ui.Get<ProxyHuntControl.HuntControl>(form, "huntControl");
				hunt.txtUrlSingle.Text = web.Url("/");
				hunt.btnGo.PerformClick();
				hunt.btnBeginHunt.PerformClick();
				// Right after Begin, the hunter's auto-save timer must still be off, as no
				// auto-save was set.
				Assert.False(Ui.Get<Timer>(form, "AutoSaveTimer").Enabled);
				// Waiting for btnBeginHunt to come back lets the hunt end before the web server is
				// disposed.
				Assert.True(Ui.Pump(() => hunt.btnBeginHunt.Enabled, 10));
			}
		}

		[Fact]
		public void ChainMadeFromAnalyzerResultsReachesTheProjectAndTheList()
		{
			MainForm form = StartOn("lblChain");
			int shown = 0;
			Ui.Answer<ChainSettings>(d =>
			{
				shown = Refresh(d).Items.Count;
				Ui.Get<TextBox>(d, "txtChainName").Text = "Chain1";
				Pick(d, "10.0.0.1", "tlbtnStart");
				Pick(d, "10.0.0.3", "tlbtnEnd");
				Ui.Get<NumericUpDown>(d, "nudChainLength").Value = 3;
				PressOk(d);
				d.Close();
			});
			ProxyChainControl.ChainControl tool = Ui.Get<ProxyChainControl.ChainControl>(form, "chainControl");
			Ui.Click(tool.tlbtnChains, tool.tlbtnAddChain);

			Assert.Equal(3, shown);
			ProxyChainSettings chain = (ProxyChainSettings)Assert.Single(form.AvilableChains);
			Assert.Equal("Chain1", chain.ChainName);
			Assert.Equal(3, chain.ChainLength);
			Assert.Equal(3, chain.Proxies.Count);
			Assert.Equal("10.0.0.1", ((ProxySettings)chain.Start[0]).MyProxyName);
			Assert.Equal("10.0.0.3", ((ProxySettings)chain.End[0]).MyProxyName);
			ListView list = Ui.Get<ListView>(tool, "lsbChains");
			Assert.Equal("Chain1", list.Items[0].Text);
			// Column 3 of the chain row shows the length.
			Assert.Equal("3", list.Items[0].SubItems[3].Text);

			// Edit: the dialog comes back filled with the chain.
			string loaded = null;
			// Editing the selected row reopens the dialog with lsvStartProxy filled from the
			// chain. Renaming must change both the project's chain and the row.
			Ui.Answer<ChainSettings>(d =>
			{
				loaded = Ui.Get<ListView>(d, "lsvStartProxy").Items[0].Text;
				Ui.Get<TextBox>(d, "txtChainName").Text = "chain1b";
				PressOk(d);
				d.Close();
			});
			list.Items[0].Selected = true;
			Ui.Click(tool.tlbtnChains, tool.tlbtnProperties);
			Assert.Equal("10.0.0.1", loaded);
			Assert.Equal("chain1b", ((ProxyChainSettings)form.AvilableChains[0]).ChainName);
			Assert.Equal("chain1b", list.Items[0].Text);
		}

		[Fact]
		public void MultiListMadeFromAnalyzerResultsReachesTheProjectAndTheList()
		{
			MainForm form = StartOn("lblMulty");
			Ui.Answer<MultiProxySettings>(d =>
			{
				Refresh(d);
				Ui.Get<TextBox>(d, "txtMultiProxyName").Text = "Multi1";
				PressOk(d);
				d.Close();
			});
			MultiServerControl.MultiControl tool = Ui.Get<MultiServerControl.MultiControl>(form, "multiControl");
			Ui.Click(tool.tlbtnMultiProxy, tool.tlbtnAddMultiProxyList);

			ProxyChainSettings multi = (ProxyChainSettings)Assert.Single(form.AvilableMultiProxies);
			Assert.Equal("Multi1", multi.ChainName);
			Assert.DoesNotContain(multi.Proxies.ToArray(), p => ((ProxySettings)p).MyProxyName == "10.0.0.4");
			Assert.Equal(3, multi.Proxies.Count);
			ListView list = Ui.Get<ListView>(tool, "lsbChains");
			Assert.Equal("Multi1", list.Items[0].Text);
			Assert.Equal("3", list.Items[0].SubItems[2].Text);
		}

		[Theory]
		[InlineData("lblChain", "chainControl", "tlbtnChains", "AvilableChains")]
		[InlineData("lblMulty", "multiControl", "tlbtnMultiProxy", "AvilableMultiProxies")]
		public void Remove_DropsEverySelectedListFromTheProject(string label, string control, string bar, string field)
		{
			MainForm form = Ui.Start();
			for(int i = 0; i < 3; i++)
				Ui.Get<ArrayList>(form, field).Add(new ProxyChainSettings("L" + i, 1, 0, new ArrayList(), new ArrayList(), new ArrayList()));
			// Save runs and a second form is started; the rows selected below are the ones it
			// shows for the saved lists.
			Ui.Call(form, "Save");
			form = Ui.Start(false);
			Ui.Show(form, label);
			UserControl tool = Ui.Get<UserControl>(form, control);
			ListView list = Ui.Get<ListView>(tool, "lsbChains");
			// Selecting L0 and L2 together leaves L1 alone, both in the project list and in the
			// tool's rows.
			list.Items[0].Selected = list.Items[2].Selected = true;
			Ui.Click(Ui.Get<ToolBar>(tool, bar), Ui.Get<ToolBarButton>(tool, "tlbtnRemove"));

			Assert.Equal("L1", ((ProxyChainSettings)Assert.Single(Ui.Get<ArrayList>(form, field))).ChainName);
			Assert.Equal("L1", ((ListViewItem)Assert.Single(list.Items)).Text);
		}

		[Theory]
		[InlineData("lblChain", "chainControl", "tlbtnChains", "tlbtnAddChain")]
		[InlineData("lblMulty", "multiControl", "tlbtnMultiProxy", "tlbtnAddMultiProxyList")]
		public void Refresh_PressedTwiceListsEachWorkingProxyOnce(string label, string control, string bar, string add)
		{
			MainForm form = Ui.Start();
			for(int i = 0; i < 300; i++)
			{
				string host = "10.1." + i / 250 + "." + i % 250;
				form.ProjectProxyTable.Add(host + "8080", new ProxySettings(host, "8080", ProxyType.HTTP, 12, 100, "", 3));
			}
			Ui.Show(form, label);
			int shown = 0;
			Ui.When(f => f is ChainSettings || f is MultiProxySettings, d =>
			{
				ToolBar tools = Ui.Get<ToolBar>(d, "tlbtnChains");
				Ui.Click(tools, Ui.Get<ToolBarButton>(d, "tlbtnRefresh"));
				// A second Refresh must not add the same proxies again: the list must show 300
				// rows, not 600.
				Ui.Click(tools, Ui.Get<ToolBarButton>(d, "tlbtnRefresh"));
				Ui.Pump(null, 3);
				shown = Ui.Get<ListView>(d, "lsvAnlyzedProxy").Items.Count;
				d.Close();
			});
			UserControl tool = Ui.Get<UserControl>(form, control);
			Ui.Click(Ui.Get<ToolBar>(tool, bar), Ui.Get<ToolBarButton>(tool, add));
			Assert.Equal(300, shown);
		}

		/// <summary>
		/// The cases are an empty name, a name matching Chain0 except in case, the same proxy as
		/// both start and end, and a length of 6 with only three working proxies listed. The last
		/// three cases share the caption Proxy Chain.
		/// </summary>
		[Theory]
		[InlineData("", 1, 2, 1, "invalid name")]
		[InlineData("cHAIN0", 1, 2, 1, "Existing name")]
		[InlineData("New", 2, 2, 1, "Proxy Chain")]
		[InlineData("New", 1, 2, 6, "Proxy Chain")]
		// A change time typed with a fraction.
		[InlineData("New", 1, 2, 1, "Proxy Chain", 1.5)]
		public void ChainSettings_RefusesBadChains(string name, int start, int end, int length, string caption, double time = 0)
		{
			MainForm form = StartOn("lblChain");
			form.AvilableChains.Add(new ProxyChainSettings("Chain0", 1, 0, new ArrayList(), new ArrayList(), new ArrayList()));
			string shown = null;
			bool stayed = false;
			Ui.Answer<ChainSettings>(d =>
			{
				Refresh(d);
				Ui.Get<TextBox>(d, "txtChainName").Text = name;
				Pick(d, "10.0.0." + start, "tlbtnStart");
				Pick(d, "10.0.0." + end, "tlbtnEnd");
				Ui.Get<NumericUpDown>(d, "nudChainLength").Value = length;
				Ui.Get<NumericUpDown>(d, "nudChainTime").Value = (decimal)time;
				shown = PressOk(d);
				stayed = d.Visible && !d.OkPressed;
				d.Close();
			});
			ProxyChainControl.ChainControl tool = Ui.Get<ProxyChainControl.ChainControl>(form, "chainControl");
			Ui.Click(tool.tlbtnChains, tool.tlbtnAddChain);

			Assert.Equal(caption, shown);
			Assert.True(stayed);
			// Only Chain0 remains, so no refused chain was added.
			Assert.Single(form.AvilableChains);
		}

		/// <summary>
		/// The cases are an empty name, Multi0 in another case, no Refresh so no proxies listed,
		/// and a change time of 1.5.
		/// </summary>
		[Theory]
		[InlineData("", true, "invalid name")]
		[InlineData("mULTI0", true, "Existing name")]
		[InlineData("New", false, "Multi Proxy")]
		[InlineData("New", true, "Multi Proxy", 1.5)]
		public void MultiProxySettings_RefusesBadLists(string name, bool proxies, string caption, double time = 0)
		{
			MainForm form = StartOn("lblMulty");
			form.AvilableMultiProxies.Add(new ProxyChainSettings("Multi0", 1, 0, new ArrayList(), new ArrayList(), new ArrayList()));
			string shown = null;
			bool stayed = false;
			Ui.Answer<MultiProxySettings>(d =>
			{
				if(proxies)
					Refresh(d);
				Ui.Get<TextBox>(d, "txtMultiProxyName").Text = name;
				Ui.Get<NumericUpDown>(d, "nudChainTime").Value = (decimal)time;
				shown = PressOk(d);
				stayed = d.Visible && !d.OkPressed;
				d.Close();
			});
			MultiServerControl.MultiControl tool = Ui.Get<MultiServerControl.MultiControl>(form, "multiControl");
			Ui.Click(tool.tlbtnMultiProxy, tool.tlbtnAddMultiProxyList);

			Assert.Equal(caption, shown);
			Assert.True(stayed);
			// Only Multi0 remains after each refusal.
			Assert.Single(form.AvilableMultiProxies);
		}
	}
}
