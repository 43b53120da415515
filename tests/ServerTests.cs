/*
 * Drives the Server, Capture and Help parts of a started main form through tool bar buttons, menus
 * and dialogs, and checks what reaches AvilableListeners, AvilableServersForCom, AvilableChains
 * and AvilableCap. Listener rows and their activations stay in the same order, so a row index also
 * picks the activation. AddListener and Press create, start and stop listeners, and the two tests
 * that start a working listener stop it in a finally block. The last tests call Listenersettings
 * and the static ListenerActivation type mappings directly.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using ProxyCapControl;
using ProxyServerControl;
using Xunit;

namespace Belridex.Tests
{
	/// <summary>
	/// Proxy Server, Proxy Capture, About and Help, and the listener rules they rest on.
	/// </summary>
	public class ServerTests
	{
		/// <summary>
		/// The Server tool's Add button, its dialog answered with a name, type index, port and chain or none.
		/// </summary>
		private static void AddListener(MainForm form, string name, int type, int port, bool chain)
		{
			// Set up before Press clicks Add, since that click opens the dialog. type is an index
			// into cmbListenerType; for example, 3 is SOCKS5, as ListenerTypeMappings pairs them.
			Ui.Answer<Listenersettings>(d =>
			{
				Ui.Get<TextBox>(d, "txtListenerName").Text = name;
				Ui.Get<ComboBox>(d, "cmbListenerType").SelectedIndex = type;
				Ui.Get<ComboBox>(d, "txtPort").Text = port.ToString();
				Ui.Get<RadioButton>(d, chain ? "rdbChain" : "rdbNoChain").Checked = true;
				Ui.Get<Button>(d, "btnOk").PerformClick();
			});
			Press(form, -1, "tlbtnAddListener");
		}

		/// <summary>
		/// Selects only the given row in the Server view and clicks a tool bar button.
		/// </summary>
		private static ServerControl Press(MainForm form, int row, string button)
		{
			Ui.Show(form, "lblServer");
			ServerControl server = Ui.Get<ServerControl>(form, "serverControl");
			foreach(ListViewItem item in server.lsvListeners.Items)
				item.Selected = item.Index == row;
			Ui.Click(server.tlbtnListeners, Ui.Get<ToolBarButton>(server, button));
			return server;
		}

		[Fact]
		public void ListenerThroughItsChainReachesTheServerAndStopFreesThePort()
		{
			MainForm form = Ui.Start();
			using(WebServer web = new WebServer())
			{
				web.Pages["/"] = WebServer.Page("hello");
				int portB = Ui.FreePort(), portA = Ui.FreePort();
				ArrayList proxies = new ArrayList();
				// The chain's single proxy is listener B itself, added below as SOCKS5 on portB,
				// so traffic through A's chain goes on to B.
				proxies.Add(new ProxySettings("127.0.0.1", portB.ToString(), ProxyType.SOCKS5));
				// The chain is added before listener A, since asking for a chain when none exists
				// is refused with No chains or proxies, as Listenersettings_RefusesBadInput shows.
				form.AvilableChains.Add(new ProxyChainSettings("C1", 1, 0, new ArrayList(), new ArrayList(), proxies));
				AddListener(form, "B", 3, portB, false);
				AddListener(form, "A", 0, portA, true);
				// Edited and kept as it is: the port must stay.
				Ui.Answer<Listenersettings>(d => Ui.Get<Button>(d, "btnOk").PerformClick());
				Press(form, 1, "tlbtnEdieListener");
				Assert.Equal(portA, ((ProxyServerSettings)form.AvilableListeners[1]).Port);

				// B in row 0 starts before A in row 1, so the chain's hop is listening by the time
				// A is used.
				Press(form, 0, "tlbtnStart");
				ServerControl server = Press(form, 1, "tlbtnStart");
				try
				{
					Assert.Equal("Listening", server.lsvListeners.Items[1].SubItems[4].Text);
					using(TcpClient client = new TcpClient("127.0.0.1", portA))
					{
						client.ReceiveTimeout = 10000;
						// A is an HTTP listener (combo index 0), so the request uses the absolute
						// URL form sent to an HTTP proxy.
						byte[] get = Encoding.ASCII.GetBytes("GET " + web.Url("/") + " HTTP/1.0\r\n\r\n");
						client.GetStream().Write(get, 0, get.Length);
						Assert.EndsWith("hello", new StreamReader(client.GetStream()).ReadToEnd());
					}
					// Index 1 reaches A's activation, the same place as its row; its last log
					// names the hop the request passed through.
					Assert.Equal("127.0.0.1:" + portB, ((ListenerActivation)form.AvilableServersForCom[1]).GetLastLog());
					Assert.True(Ui.Pump(() => server.trvLog.Nodes.Count > 0, 3));
					Assert.Equal("Chain 1", server.trvLog.Nodes[0].Text);
					Assert.Equal("127.0.0.1:" + portB, server.trvLog.Nodes[0].Nodes[0].Text);
				}
				finally
				{
					Press(form, 1, "tlbtnStop");
					Press(form, 0, "tlbtnStop");
				}
				Assert.Equal("Stopped", server.lsvListeners.Items[1].SubItems[4].Text);
				// Binding portA again would throw if A still held it, so a plain Start and Stop is
				// the check that the port was freed.
				TcpListener again = new TcpListener(IPAddress.Loopback, portA);
				again.Start();
				again.Stop();
			}
		}

		[Fact]
		public void Remove_KeepsEachActivationBesideItsListener()
		{
			MainForm form = Ui.Start();
			foreach(string name in new string[] {"A", "B", "C"})
				AddListener(form, name, 0, Ui.FreePort(), false);
			ServerControl server = Ui.Get<ServerControl>(form, "serverControl");
			// Two rows go at once, so the activation list must stay matched to the listener list
			// as each is removed.
			server.lsvListeners.Items[1].Selected = server.lsvListeners.Items[2].Selected = true;
			Ui.Click(server.tlbtnListeners, server.tlbtnRemove);

			ProxyServerSettings kept = (ProxyServerSettings)Assert.Single(form.AvilableListeners);
			Assert.Equal("A", kept.ListenerName);
			// Assert.Same shows the remaining activation holds the very object left in
			// AvilableListeners, not only one with the same name.
			Assert.Same(kept, ((ListenerActivation)Assert.Single(form.AvilableServersForCom)).MySerever);
		}

		[Fact]
		public void CaptureWaitsForItsListenerAndHooksAnApplication()
		{
			MainForm form = Ui.Start();
			AddListener(form, "L", 0, Ui.FreePort(), false);
			CapControl cap = Ui.Get<CapControl>(form, "capControl");
			string refused = null;
			// The refusal's text comes from the message box's msgbox_text member.
			Ui.When(f => f.GetType().Name == "MessageBoxForm", f => { refused = Ui.Get<string>(f, "msgbox_text"); f.DialogResult = DialogResult.OK; });
			Ui.Show(form, "lblCap");
			cap.btnStart.PerformClick();
			// Until its listener runs, Start is refused and btnStop stays off.
			Assert.Equal("Please start the listener before you use it.", refused);
			Assert.False(cap.btnStop.Enabled);

			string app = Ui.TempFile("app.exe", "x");
			Press(form, 0, "tlbtnStart");
			try
			{
				Ui.Answer<MessageBoxEE>(d => d.Close());
				Ui.Show(form, "lblCap");
				cap.btnStart.PerformClick();
				Assert.True(cap.btnStop.Enabled);

				Ui.AnswerFileDialog(app);
				Ui.Click(cap.tlbAppliction, cap.tlbtnAdd);
				Assert.Equal(app, ((ProxyCapSetting)Assert.Single(form.AvilableCap)).FilePath);
				cap.lsvApplications.Items[0].Selected = true;
				// Hook works as a toggle: the first press sets Hook true and the status column to
				// Hooking, and the second sets it false and UnHooking.
				Ui.Click(cap.tlbAppliction, cap.tlbtnHook);
				Assert.Equal("Hooking", cap.lsvApplications.Items[0].SubItems[2].Text);
				Assert.True(((ProxyCapSetting)form.AvilableCap[0]).Hook);
				Ui.Click(cap.tlbAppliction, cap.tlbtnHook);
				Assert.Equal("UnHooking", cap.lsvApplications.Items[0].SubItems[2].Text);
				Assert.False(((ProxyCapSetting)form.AvilableCap[0]).Hook);
			}
			finally
			{
				cap.btnStop.PerformClick();
				Press(form, 0, "tlbtnStop");
				Ui.TempFile("app.exe", null);
			}
		}

		[Fact]
		public void Capture_ShowsAnApplicationRunningWhileItsProcessRuns()
		{
			MainForm form = Ui.Start();
			CapControl cap = Ui.Get<CapControl>(form, "capControl");
			Ui.Show(form, "lblCap");
			// A sleep process started from the same path as the added application must make column
			// 3 read Running; it is killed after that is seen.
			Ui.AnswerFileDialog("/usr/bin/sleep");
			Ui.Click(cap.tlbAppliction, cap.tlbtnAdd);
			using(Process sleep = Process.Start("/usr/bin/sleep", "30"))
			{
				Assert.True(Ui.Pump(() => cap.lsvApplications.Items[0].SubItems[3].Text == "Running", 5));
				sleep.Kill();
			}
		}

		[Theory]
		[InlineData(false, "Syvelio Ver 1.2", "Visit Web Site")]
		[InlineData(true, "Syvelio Trial Version", "Buy Now")]
		public void AboutFollowsTrial(bool trial, string title, string link)
		{
			MainForm form = Ui.Start();
			// The Trial flag decides both the title in label1 and the text of btnLink.
			form.Trial = trial;
			string[] shown = null;
			Ui.Answer<AboutDialog>(d =>
			{
				shown = new string[] {Ui.Get<Label>(d, "label1").Text, Ui.Get<Button>(d, "btnLink").Text};
				d.Close();
			});
			// The fourth top menu's second item opens the About dialog.
			form.Menu.MenuItems[3].MenuItems[1].PerformClick();
			Assert.Equal(new string[] {title, link}, shown);
		}

		[Fact]
		public void RegisterLeavesTheTrialAndContentsDoesNoHarm()
		{
			MainForm form = Ui.Start();
			Menu help = form.Menu.MenuItems[3];
			help.MenuItems[0].PerformClick();
			help.MenuItems[2].PerformClick();
			Assert.True(form.Trial);
			Assert.True(help.MenuItems[2].Enabled);
		}

		/// <summary>
		/// The cases are an empty name, a name differing from Lis only in case, a port with a
		/// letter, a chain asked for with no chains, the same with only a multi proxy list, and an
		/// empty port, whose caption is Belridex.
		/// </summary>
		[Theory]
		[InlineData("", "8080", true, "invalid name")]
		[InlineData("lis", "8080", true, "Existing name")]
		[InlineData("New", "80a", true, "Unvalid Port")]
		[InlineData("New", "8080", false, "No chains or proxies")]
		// A chain wanted while only a multi proxy list exists.
		[InlineData("New", "8080", false, "No chains or proxies", true)]
		[InlineData("New", "", true, "Belridex")]
		public void Listenersettings_RefusesBadInput(string name, string port, bool noChain, string caption, bool multiList = false)
		{
			MainForm form = Ui.Start();
			// The listener Lis gives the duplicate-name case something to match.
			form.AvilableListeners.Add(new ProxyServerSettings("Lis", ProxyType.HTTP, new ProxyChainSettings(), 2, 8080, false));
			if(multiList)
				form.AvilableMultiProxies.Add(new ProxyChainSettings("M", 1, 0, new ArrayList(), new ArrayList(), new ArrayList()));
			Listenersettings dialog = new Listenersettings(false, form);
			dialog.Show();
			Ui.Get<TextBox>(dialog, "txtListenerName").Text = name;
			Ui.Get<ComboBox>(dialog, "txtPort").Text = port;
			Ui.Get<RadioButton>(dialog, "rdbNoChain").Checked = noChain;
			string shown = null;
			Ui.When(f => f.GetType().Name == "MessageBoxForm", f => { shown = f.Text; f.DialogResult = DialogResult.OK; });
			Ui.Get<Button>(dialog, "btnOk").PerformClick();
			Assert.Equal(caption, shown);
			// After any refusal, the dialog reports OkPressed false and no Listener.
			Assert.False(dialog.OkPressed);
			Assert.Null(dialog.Listener);
			dialog.Close();
		}

		/// <summary>
		/// HTTPS shares id 0 with HTTP and comes back as HTTP, and UnKnown also maps to id 0 and
		/// combo 0. Combo indexes run 0 to 3 as HTTP, HTTPS, SOCKS4, SOCKS5, and each type name
		/// parses back to its type.
		/// </summary>
		[Theory]
		[InlineData(ProxyType.HTTP, 0, 0, ProxyType.HTTP)]
		[InlineData(ProxyType.HTTPS, 0, 1, ProxyType.HTTP)]
		[InlineData(ProxyType.SOCKS4, 1, 2, ProxyType.SOCKS4)]
		[InlineData(ProxyType.SOCKS5, 2, 3, ProxyType.SOCKS5)]
		[InlineData(ProxyType.UnKnown, 0, 0, ProxyType.HTTP)]
		public void ListenerTypeMappings(ProxyType type, int id, int combo, ProxyType back)
		{
			Assert.Equal(id, ListenerActivation.GetIdByType(type));
			Assert.Equal(back, ListenerActivation.GetTypeById(id));
			Assert.Equal(combo, ListenerActivation.GetComboIndexByType(type));
			Assert.Equal(type, ListenerActivation.GetTypeByString(type.ToString()));
		}

		[Fact]
		public void ListenerTypeById_OtherIdsGiveUnKnown()
		{
			// Id 3, one past the 2 that SOCKS5 maps to, gives UnKnown.
			Assert.Equal(ProxyType.UnKnown, ListenerActivation.GetTypeById(3));
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void Start_TellsWhenTheListenerCannotListen(bool taken)
		{
			// Port 0 lets the system pick a free port, which this listener then holds for the
			// taken case.
			TcpListener other = new TcpListener(IPAddress.Loopback, 0);
			other.Start();
			MainForm form = Ui.Start();
			// A port that another program holds, or one out of range.
			AddListener(form, "T", 0, taken ? ((IPEndPoint)other.LocalEndpoint).Port : 99999, false);
			string shown = null;
			Ui.When(f => f.GetType().Name == "MessageBoxForm", f => { shown = f.Text; f.DialogResult = DialogResult.OK; });
			Press(form, 0, "tlbtnStart");
			Assert.Equal("Listening Failed", shown);
			// A failed start leaves the activation's Status false.
			Assert.False(((ListenerActivation)Assert.Single(form.AvilableServersForCom)).Status);
			other.Stop();
		}
	}
}
