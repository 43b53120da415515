/*
 * Two tests drive MainForm through the Ui helpers. The first starts fresh, switches through the
 * six tool labels, then adds a proxy, a chain and a listener and saves. It restarts without
 * deleting the project and checks that these items were loaded back. The second makes the save
 * fail and checks what happens on exit.
 */
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Belridex.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartsWithSixToolsAndKeepsTheProjectInItsFolder()
		{
			MainForm form = Ui.Start();
			Assert.Equal(4, form.Menu.MenuItems.Count);
			Assert.Equal(6, form.Menu.MenuItems[2].MenuItems.Count);
			foreach(string name in new string[] {"lblAnalyzer", "lblServer", "lblCap", "lblChain", "lblMulty", "lblHunt"})
			{
				Ui.Show(form, name);
				// Each label switch is expected to leave CurrentLable's text equal to that label's
				// field name.
				Assert.Equal(name, Ui.Get<object>(form, "CurrentLable").ToString());
			}

			// The table key is the host and port joined with no separator.
			form.ProjectProxyTable.Add("10.0.0.18080", new ProxySettings("10.0.0.1", "8080", ProxyType.HTTP, 12, 100, "", 3));
			ProxyChainSettings chain = new ProxyChainSettings("Chain1", 1, 0, new ArrayList(), new ArrayList(), new ArrayList());
			form.AvilableChains.Add(chain);
			form.AvilableListeners.Add(new ProxyServerSettings("Listener1", ProxyType.HTTP, chain, 0, Ui.FreePort(), false));
			Ui.Call(form, "Save");

			// Passing false keeps Belridex.prj, so the new form loads what Save wrote.
			MainForm again = Ui.Start(false);
			Assert.True(again.ProjectProxyTable.ContainsKey("10.0.0.18080"));
			Assert.Equal("Chain1", ((ProxyChainSettings)again.AvilableChains[0]).ChainName);
			Assert.Equal("Listener1", ((ProxyServerSettings)again.AvilableListeners[0]).ListenerName);
			Assert.Single(again.AvilableServersForCom);
			ProxyAnalyzerControl.AnalyzerControl analyzer = Ui.Get<ProxyAnalyzerControl.AnalyzerControl>(again, "analyzerControl");
			Assert.Equal("10.0.0.1", analyzer.lsvAnlyzedProxy.Items[0].Text);
		}

		[Fact]
		public void ExitAsksFirstWhenTheProjectCannotBeSaved()
		{
			MainForm form = Ui.Start();
			// A folder where the project file goes: the save fails.
			string blocked = Path.Combine(Application.StartupPath, "Belridex.prj");
			Directory.CreateDirectory(blocked);
			try
			{
				string asked = null;
				// The second watcher is registered only after the first box is answered Yes, and
				// its match excludes that first form. This way it catches the message box that
				// follows and records its caption.
				Ui.When(f => f.GetType().Name == "MessageBoxForm", f =>
				{
					f.DialogResult = DialogResult.Yes;
					Ui.When(g => g != f && g.GetType().Name == "MessageBoxForm", g => { asked = g.Text; g.DialogResult = DialogResult.No; });
				});
				form.Close();
				Assert.Equal("Belridex", asked);
				// Answering No to that later box is expected to leave the window open.
				Assert.True(form.Visible);
			}
			finally
			{
				// The folder is removed so that later starts find no folder at the project path.
				Directory.Delete(blocked);
			}
		}
	}
}
