/*
 * A dialog that creates a new listener or edits an existing one, and ends with a
 * ProxyServerSettings in Listener. The caller picks the mode through the constructor's Open flag.
 * When editing, the caller must assign Listener before the form loads, because the Load handler
 * reads its name, type, port and usage to fill the controls. The OK handler checks that a chain or
 * multi list exists when one is asked for, that the name is non-empty and unused, and that the
 * port is digits only; it then builds the new settings and sets OkPressed before closing. The
 * radio buttons enable the combo that matches the chosen usage, and changing the listener type
 * refills the port suggestions.
 */
using System;
using System.Windows.Forms;

namespace Belridex
{
	public partial class Listenersettings : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmbListenerType;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.ComboBox cmbMulti;
		private System.Windows.Forms.ComboBox cmbChains;
		private MainForm MyParent;
		private System.Windows.Forms.TextBox txtListenerName;
		public ProxyServerSettings Listener;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RadioButton rdbChain;
		private System.Windows.Forms.RadioButton rdbMulti;
		private System.Windows.Forms.ComboBox txtPort;
		private System.Windows.Forms.RadioButton rdbNoChain;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// True when editing an existing listener; Load uses it to choose between filling defaults
		/// and copying from Listener.
		/// </summary>
		private bool From_Open=false;
		/// <summary>
		/// Read by the caller after the dialog closes; only the successful end of btnOk_Click sets
		/// it true, after Listener has been built.
		/// </summary>
		public bool OkPressed=false;
		/// <summary>
		/// The name the listener had when editing began, so keeping the same name does not clash
		/// with itself; empty for a new listener.
		/// </summary>
		private string OldName="";
		public Listenersettings(bool Open,MainForm Papa)
		{
			InitializeComponent();
			MyParent=Papa;
			From_Open=Open;
		}
		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void Listenersettings_Load(object sender, System.EventArgs e)
		{
			// Adds the names in list order, which btnOk_Click relies on when it maps the selected
			// index back to AvilableChains and AvilableMultiProxies.
			foreach(ProxyChainSettings temp in MyParent.AvilableChains)
			{
				try
				{
					cmbChains.Items.Add(temp.ChainName);
				}
				catch{}
			}
			foreach(ProxyChainSettings temp in MyParent.AvilableMultiProxies)
			{
				try
				{
					cmbMulti.Items.Add(temp.ChainName);
				}
				catch{}
			}
			if(!From_Open)
			{
				try
				{ 
					cmbListenerType.SelectedIndex=0;
					txtPort.SelectedIndex=0;
				}
				catch{}
				// Each selection sits in its own try because setting SelectedIndex to 0 on an
				// empty combo throws, and one empty list should not stop the others from being
				// set.
				try
				{ 
					cmbChains.SelectedIndex=0;
				}
				catch{}
				try
				{ 
					cmbMulti.SelectedIndex=0;
				}
				catch{}
			}
			else
			{
				try
				{ 
					OldName=txtListenerName.Text=Listener.ListenerName;
					// Setting the type fires the type handler, which resets the port list to its
					// first default, so the saved port is written to txtPort afterwards and wins.
					cmbListenerType.SelectedIndex=ProxyAnalyzerClass.GetComboIndexByType(Listener.ListenerType);
					txtPort.Text=Listener.Port.ToString();
					// Usage is read from the prefix of ListenerUsage: Pro selects a chain, Mul a
					// multi-proxy list, and anything else no chain.
					if(Listener.ListenerUsage.StartsWith("Pro"))
					{
						rdbChain.Checked=true;
						rdbMulti.Checked=false;
	
						cmbChains.SelectedItem=Listener.MyProxyChain.ChainName;
					}
					else if(Listener.ListenerUsage.StartsWith("Mul"))
					{
						rdbChain.Checked=false;
						rdbMulti.Checked=true;
						
						cmbMulti.SelectedItem=Listener.MyProxyChain.ChainName;
						
					}
					else
					{
						rdbChain.Checked=false;
						rdbMulti.Checked=false;
						rdbNoChain.Checked=true;
					}
				}
				catch{}
			}
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Blocks when the list of the wanted kind, chain or multi list, is empty.
			if((rdbChain.Checked && cmbChains.Items.Count <=0) || (rdbMulti.Checked && cmbMulti.Items.Count<=0))
			{
				MessageBox.Show("You have no proxy chains or multi proxy lists created! Please create at least one before creating a listener.","No chains or proxies",MessageBoxButtons.OK,MessageBoxIcon.Error);
				OkPressed=false;
				return;
			}
			if(txtListenerName.Text.Length<=0)
			{
				MessageBox.Show(this,"Please specify a name for the new Listener","invalid name",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			// The clash check runs only when the name differs from OldName, ignoring case, and it
			// compares against every existing listener, also ignoring case.
			if(txtListenerName.Text.ToLower()!=OldName.ToLower())
			{
				foreach(ProxyServerSettings temp in MyParent.AvilableListeners)
				{
					if(txtListenerName.Text.ToLower()==temp.ListenerName.ToLower())
					{
						MessageBox.Show(this,"Please specify another name for the new Listener,this name is already exists","Existing name",MessageBoxButtons.OK,MessageBoxIcon.Information);
						txtListenerName.Focus();
						return;
					}
				}
			}
			try
			{
				// Rejects any character that is not a digit, such as a minus sign or a space.
				foreach(char Chr in txtPort.Text)
				{
					if(!char.IsDigit(Chr))
					{
						MessageBox.Show(this,"Please specify another Port number for the Listener","Unvalid Port",MessageBoxButtons.OK,MessageBoxIcon.Information);
						txtPort.Focus();
						return;
					}
				}
			}
			catch{}
			try
			{
				ProxyChainSettings Chain=null;
				// usage is 0 for a chain, 1 for a multi-proxy list and 2 for no chain, where a
				// fresh ProxyChainSettings is passed instead.
				int usage=0;
				if(rdbChain.Checked)
				{
					Chain=((ProxyChainSettings)MyParent.AvilableChains [cmbChains.SelectedIndex]);
					usage=0;
				}
				else if(rdbMulti.Checked)
				{
					Chain=((ProxyChainSettings)MyParent.AvilableMultiProxies[cmbMulti.SelectedIndex]);
					usage=1;
				}
				else
				{
					Chain=new ProxyChainSettings();
					usage=2;
				}
				if(MyParent.Trial)
				{
					// In trial mode, any type text other than HTTP, including HTTPS, opens the
					// registration window and returns without building Listener.
					if(cmbListenerType.Text.Trim().ToUpper() != "HTTP")
					{
						RegisterNow reg=new RegisterNow("sorry this is a trial version which suports HTTP only. If you want other proxy types " +
							"please register your version.");
						reg.Show();
						return;
					}
				}
				// The type comes from the combo text through GetTypeByString, so the text must
				// match one of the type names exactly.
				this.Listener=new ProxyServerSettings(txtListenerName.Text,ProxyAnalyzerClass.GetTypeByString(cmbListenerType.Text),Chain,usage,int.Parse(txtPort.Text),false);
			}
			catch(Exception ex)
			{
				// An empty port or no chain chosen: the dialog stays open.
				MessageBox.Show(this,ex.Message,"Belridex",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			OkPressed=true;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Each radio handler enables its own combo and disables the other;
		/// rdbNoChain_CheckedChanged disables both.
		/// </summary>
		private void rdbChain_CheckedChanged(object sender, System.EventArgs e)
		{
			cmbChains.Enabled=rdbChain.Checked;
			cmbMulti.Enabled=!rdbChain.Checked;
		}

		private void rdbMulti_CheckedChanged(object sender, System.EventArgs e)
		{
			cmbMulti.Enabled=rdbMulti.Checked;
			cmbChains.Enabled=!rdbMulti.Checked;
		}

		/// <summary>
		/// Indexes 0 and 1 offer the same web ports, and indexes 2 and 3 offer 1080 only. Each
		/// branch clears the list and selects its first entry, which also overwrites any port typed
		/// before.
		/// </summary>
		private void cmbListenerType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(cmbListenerType.SelectedIndex==0)
			{
				txtPort.Items.Clear();
				txtPort.Items.Add("80");
				txtPort.Items.Add("8080");
				txtPort.Items.Add("8081");
				txtPort.Items.Add("8000");
				txtPort.Items.Add("3128");
				txtPort.SelectedIndex=0;
			}
			else if(cmbListenerType.SelectedIndex==1)
			{
				txtPort.Items.Clear();
				txtPort.Items.Add("80");
				txtPort.Items.Add("8080");
				txtPort.Items.Add("8081");
				txtPort.Items.Add("8000");
				txtPort.Items.Add("3128");
				txtPort.SelectedIndex=0;
			}
			else if(cmbListenerType.SelectedIndex==2)
			{
				txtPort.Items.Clear();
				txtPort.Items.Add("1080");
				txtPort.SelectedIndex=0;
			}
			else if(cmbListenerType.SelectedIndex==3)
			{
				txtPort.Items.Clear();
				txtPort.Items.Add("1080");
				txtPort.SelectedIndex=0;
			}
		}

		private void rdbNoChain_CheckedChanged(object sender, System.EventArgs e)
		{
			cmbChains.Enabled=!rdbNoChain.Checked;
			cmbMulti.Enabled=!rdbNoChain.Checked;

		}
	}
}
