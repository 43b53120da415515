namespace Belridex
{
	/// <summary>
	/// Designer part of Listenersettings: name, type and port of the listener, the chain or multi
	/// proxy list it uses (or none), and OK/Cancel.
	/// </summary>
	public partial class Listenersettings
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.label3 = new System.Windows.Forms.Label();
			this.txtListenerName = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbListenerType = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtPort = new System.Windows.Forms.ComboBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.rdbChain = new System.Windows.Forms.RadioButton();
			this.cmbChains = new System.Windows.Forms.ComboBox();
			this.rdbMulti = new System.Windows.Forms.RadioButton();
			this.cmbMulti = new System.Windows.Forms.ComboBox();
			this.rdbNoChain = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			//
			// label3
			//
			this.label3.Location = new System.Drawing.Point(8, 14);
			this.label3.Size = new System.Drawing.Size(88, 20);
			this.label3.Text = "Listener name:";
			//
			// txtListenerName
			//
			this.txtListenerName.Location = new System.Drawing.Point(104, 12);
			this.txtListenerName.Size = new System.Drawing.Size(224, 20);
			//
			// groupBox1
			//
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label1,
				this.cmbListenerType,
				this.label2,
				this.txtPort});
			this.groupBox1.Location = new System.Drawing.Point(8, 40);
			this.groupBox1.Size = new System.Drawing.Size(320, 80);
			this.groupBox1.Text = "Listener";
			//
			// label1
			//
			this.label1.Location = new System.Drawing.Point(8, 22);
			this.label1.Size = new System.Drawing.Size(80, 20);
			this.label1.Text = "Type:";
			//
			// cmbListenerType
			//
			this.cmbListenerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbListenerType.Items.AddRange(new object[] {"HTTP", "HTTPS", "SOCKS4", "SOCKS5"});
			this.cmbListenerType.Location = new System.Drawing.Point(96, 20);
			this.cmbListenerType.Size = new System.Drawing.Size(120, 21);
			this.cmbListenerType.SelectedIndexChanged += new System.EventHandler(this.cmbListenerType_SelectedIndexChanged);
			//
			// label2
			//
			this.label2.Location = new System.Drawing.Point(8, 50);
			this.label2.Size = new System.Drawing.Size(80, 20);
			this.label2.Text = "Port:";
			//
			// txtPort (editable: a listed port or any typed one)
			//
			this.txtPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.txtPort.Location = new System.Drawing.Point(96, 48);
			this.txtPort.Size = new System.Drawing.Size(120, 21);
			//
			// groupBox2
			//
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.rdbChain,
				this.cmbChains,
				this.rdbMulti,
				this.cmbMulti,
				this.rdbNoChain});
			this.groupBox2.Location = new System.Drawing.Point(8, 128);
			this.groupBox2.Size = new System.Drawing.Size(320, 108);
			this.groupBox2.Text = "Connect through";
			//
			// rdbChain
			//
			this.rdbChain.Checked = true;
			this.rdbChain.Location = new System.Drawing.Point(8, 20);
			this.rdbChain.Size = new System.Drawing.Size(120, 20);
			this.rdbChain.Text = "Proxy chain";
			this.rdbChain.CheckedChanged += new System.EventHandler(this.rdbChain_CheckedChanged);
			//
			// cmbChains
			//
			this.cmbChains.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbChains.Location = new System.Drawing.Point(136, 20);
			this.cmbChains.Size = new System.Drawing.Size(176, 21);
			//
			// rdbMulti
			//
			this.rdbMulti.Location = new System.Drawing.Point(8, 48);
			this.rdbMulti.Size = new System.Drawing.Size(120, 20);
			this.rdbMulti.Text = "Multi proxy list";
			this.rdbMulti.CheckedChanged += new System.EventHandler(this.rdbMulti_CheckedChanged);
			//
			// cmbMulti (disabled while the chain is chosen)
			//
			this.cmbMulti.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMulti.Enabled = false;
			this.cmbMulti.Location = new System.Drawing.Point(136, 48);
			this.cmbMulti.Size = new System.Drawing.Size(176, 21);
			//
			// rdbNoChain
			//
			this.rdbNoChain.Location = new System.Drawing.Point(8, 76);
			this.rdbNoChain.Size = new System.Drawing.Size(200, 20);
			this.rdbNoChain.Text = "No chain (direct connection)";
			this.rdbNoChain.CheckedChanged += new System.EventHandler(this.rdbNoChain_CheckedChanged);
			//
			// panel1
			//
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.btnOk,
				this.btnCancel});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Size = new System.Drawing.Size(336, 40);
			//
			// btnOk
			//
			this.btnOk.Location = new System.Drawing.Point(168, 8);
			this.btnOk.Size = new System.Drawing.Size(75, 24);
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			//
			// btnCancel
			//
			this.btnCancel.Location = new System.Drawing.Point(253, 8);
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			//
			// Listenersettings
			//
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(336, 284);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label3,
				this.txtListenerName,
				this.groupBox1,
				this.groupBox2,
				this.panel1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Listenersettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Listener settings";
			this.Load += new System.EventHandler(this.Listenersettings_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
