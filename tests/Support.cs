using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Belridex.Tests
{
	/// <summary>
	/// Drives the program as a user does: starts MainForm as Main does, reaches its parts and
	/// answers the dialogs a path opens. Everything runs on the test's own thread.
	/// </summary>
	public static class Ui
	{
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		/// <summary>
		/// Starts the program as Main does: the splash, then the main window, which loads the
		/// project from the program's folder. A fresh start removes the saved project first.
		/// </summary>
		public static MainForm Start(bool fresh = true)
		{
			if(fresh)
				File.Delete(Path.Combine(Application.StartupPath, "Belridex.prj"));
			SplashScreen splash = new SplashScreen();
			splash.Show();
			typeof(MainForm).GetField("Splach", Any).SetValue(null, splash);
			MainForm form = new MainForm();
			form.Show();
			Pump(null, 0.2);
			return form;
		}

		public static T Get<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, Any).GetValue(owner);
		}

		public static void Set(object owner, string name, object value)
		{
			owner.GetType().GetField(name, Any).SetValue(owner, value);
		}

		public static object Call(object owner, string name, params object[] args)
		{
			return owner.GetType().GetMethod(name, Any).Invoke(owner, args);
		}

		/// <summary>
		/// A click on a tool bar button, as the tool bar raises it.
		/// </summary>
		public static void Click(ToolBar bar, ToolBarButton button)
		{
			Call(bar, "OnButtonClick", new ToolBarButtonClickEventArgs(button));
		}

		/// <summary>
		/// Processes window messages until the condition holds or the time is up.
		/// </summary>
		public static bool Pump(Func<bool> until, double seconds)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while(true)
			{
				Application.DoEvents();
				if(until != null && until())
					return true;
				if(DateTime.Now > end)
					return until == null;
				Thread.Sleep(20);
			}
		}

		/// <summary>
		/// Once a form that matches is open (a modal dialog runs its own message loop, so the
		/// timer still ticks), acts on it once.
		/// </summary>
		public static void When(Func<Form, bool> match, Action<Form> act)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach(Form form in Application.OpenForms)
					if(form.Visible && match(form))
					{
						timer.Stop();
						act(form);
						return;
					}
			};
			timer.Start();
		}

		public static void Answer<T>(Action<T> act) where T : Form
		{
			When(f => f is T, f => act((T)f));
		}

		/// <summary>
		/// Answers the next message box with the given button.
		/// </summary>
		public static void AnswerMessageBox(DialogResult result)
		{
			When(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = result);
		}

		/// <summary>
		/// Types a path into the next open or save file dialog and presses its Open or Save button.
		/// </summary>
		public static void AnswerFileDialog(string path)
		{
			When(f => f.GetType().Name == "DialogForm", f =>
			{
				foreach(Control c in All(f))
					if(c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
						c.Text = path;
				foreach(Control c in All(f))
					if(c is Button && (c.Text == "Open" || c.Text == "Save"))
					{
						((Button)c).PerformClick();
						return;
					}
			});
		}

		/// <summary>
		/// Picks a folder of the home folder in the next folder dialog and presses its OK button.
		/// </summary>
		public static void AnswerFolderDialog(string name)
		{
			When(f => f.GetType().Name == "DialogForm", f =>
			{
				TreeView tree = All(f).OfType<TreeView>().First();
				TreeNode home = tree.Nodes[0].Nodes[0];
				home.Expand();
				tree.SelectedNode = home.Nodes.Cast<TreeNode>().First(n => n.Text == name);
				All(f).OfType<Button>().First(b => b.Text == "OK").PerformClick();
			});
		}

		public static IEnumerable<Control> All(Control parent)
		{
			foreach(Control c in parent.Controls)
			{
				yield return c;
				foreach(Control child in All(c))
					yield return child;
			}
		}

		public static Form OpenForm(Func<Form, bool> match)
		{
			foreach(Form form in Application.OpenForms)
				if(match(form))
					return form;
			return null;
		}

		/// <summary>
		/// The rows of a proxy list as "host:port".
		/// </summary>
		public static string[] Rows(System.Collections.IEnumerable items)
		{
			return items.Cast<ListViewItem>().Select(i => i.Text + ":" + i.SubItems[1].Text).ToArray();
		}

		/// <summary>
		/// Switches the main window to a tool, as a click on its label on the left does.
		/// </summary>
		public static void Show(MainForm form, string label)
		{
			Call(Get<Label>(form, label), "OnClick", EventArgs.Empty);
		}

		/// <summary>
		/// A free four-digit port: the proxy parsers read only four-digit ports (or 80 and 81).
		/// </summary>
		public static int FreePort4()
		{
			while(true)
			{
				int port = random.Next(2000, 9999);
				TcpListener probe = new TcpListener(IPAddress.Loopback, port);
				try { probe.Start(); probe.Stop(); return port; }
				catch(SocketException) {}
			}
		}

		static Random random = new Random();

		public static int FreePort()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		public static string TempFile(string name, string text)
		{
			string path = Path.Combine(Path.GetTempPath(), "belridex-test-" + name);
			if(text != null)
				File.WriteAllText(path, text);
			else
				File.Delete(path);
			return path;
		}
	}

	/// <summary>
	/// A small HTTP server on 127.0.0.1: answers each path with the raw response the test gives
	/// ("HTTP/1.0 ..." headers and body), or 404, and counts its requests.
	/// </summary>
	public class WebServer : IDisposable
	{
		private TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		public Dictionary<string, string> Pages = new Dictionary<string, string>();
		public int Requests;
		public int Port;

		public WebServer()
		{
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			Thread accept = new Thread(Accept);
			accept.IsBackground = true;
			accept.Start();
		}

		public string Url(string path)
		{
			return "http://127.0.0.1:" + Port + path;
		}

		public static string Page(string body)
		{
			return "HTTP/1.0 200 OK\r\nContent-Type: text/html\r\n\r\n" + body;
		}

		private void Accept()
		{
			try
			{
				while(true)
				{
					Socket client = listener.AcceptSocket();
					new Thread(() => Serve(client)) { IsBackground = true }.Start();
				}
			}
			catch {}
		}

		private void Serve(Socket client)
		{
			try
			{
				string request = "";
				byte[] buffer = new byte[4096];
				while(!request.Contains("\r\n\r\n"))
				{
					int read = client.Receive(buffer);
					if(read <= 0)
						break;
					request += Encoding.ASCII.GetString(buffer, 0, read);
				}
				Interlocked.Increment(ref Requests);
				string path = request.Split(' ')[1];
				if(path.StartsWith("http://"))
					path = new Uri(path).PathAndQuery;
				string answer;
				if(!Pages.TryGetValue(path, out answer))
					answer = "HTTP/1.0 404 Not Found\r\n\r\n";
				client.Send(Encoding.ASCII.GetBytes(answer));
				client.Shutdown(SocketShutdown.Both);
			}
			catch {}
			client.Close();
		}

		public void Dispose()
		{
			listener.Stop();
		}
	}
}
