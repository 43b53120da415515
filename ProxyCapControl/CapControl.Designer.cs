namespace ProxyCapControl
{
	public partial class CapControl
	{
		#region Component Designer generated code
		/// <summary>
		/// The listener box on top (choose a listener, Start/Stop capture) over the applications box.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolBarImageList = new System.Windows.Forms.ImageList(this.components);
			this.pnlApps = new System.Windows.Forms.Panel();
			this.gbxProp = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbTypes = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtListenername = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtListenerType = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtListenerPort = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtIp = new System.Windows.Forms.TextBox();
			this.btnStart = new System.Windows.Forms.Button();
			this.btnStop = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.gbxFile = new System.Windows.Forms.GroupBox();
			this.tlbAppliction = new System.Windows.Forms.ToolBar();
			this.tlbtnAdd = new System.Windows.Forms.ToolBarButton();
			this.tlbtnHook = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.tlbtnRemove = new System.Windows.Forms.ToolBarButton();
			this.tlbtnClear = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.lsvApplications = new System.Windows.Forms.ListView();
			this.columnHeaderIndex = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderHoked = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderState = new System.Windows.Forms.ColumnHeader();
			this.pnlApps.SuspendLayout();
			this.gbxProp.SuspendLayout();
			this.gbxFile.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbxProp
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 23);
			this.label1.Text = "Listener:";
			this.cmbTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTypes.Location = new System.Drawing.Point(72, 20);
			this.cmbTypes.Name = "cmbTypes";
			this.cmbTypes.Size = new System.Drawing.Size(160, 21);
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 51);
			this.label5.Text = "Name:";
			this.txtListenername.Location = new System.Drawing.Point(72, 48);
			this.txtListenername.Name = "txtListenername";
			this.txtListenername.ReadOnly = true;
			this.txtListenername.Size = new System.Drawing.Size(160, 20);
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(248, 51);
			this.label2.Text = "Type:";
			this.txtListenerType.Location = new System.Drawing.Point(296, 48);
			this.txtListenerType.Name = "txtListenerType";
			this.txtListenerType.ReadOnly = true;
			this.txtListenerType.Size = new System.Drawing.Size(100, 20);
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(412, 51);
			this.label3.Text = "Port:";
			this.txtListenerPort.Location = new System.Drawing.Point(456, 48);
			this.txtListenerPort.Name = "txtListenerPort";
			this.txtListenerPort.ReadOnly = true;
			this.txtListenerPort.Size = new System.Drawing.Size(60, 20);
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(248, 23);
			this.label4.Text = "IP:";
			this.txtIp.Location = new System.Drawing.Point(296, 20);
			this.txtIp.Name = "txtIp";
			this.txtIp.Size = new System.Drawing.Size(100, 20);
			this.txtIp.Text = "127.0.0.1";
			this.btnStart.Location = new System.Drawing.Point(72, 78);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(100, 23);
			this.btnStart.Text = "Start Capture";
			this.btnStop.Enabled = false;
			this.btnStop.Location = new System.Drawing.Point(180, 78);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(100, 23);
			this.btnStop.Text = "Stop Capture";
			this.gbxProp.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label1, this.cmbTypes, this.label4, this.txtIp, this.label5, this.txtListenername,
				this.label2, this.txtListenerType, this.label3, this.txtListenerPort, this.btnStart, this.btnStop});
			this.gbxProp.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbxProp.Name = "gbxProp";
			this.gbxProp.Size = new System.Drawing.Size(600, 112);
			this.gbxProp.Text = "Listener Properties";
			// 
			// groupBox1
			// 
			// A thin line between the listener and applications boxes.
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(600, 4);
			// 
			// tlbAppliction
			// 
			this.tlbtnAdd.Text = "Add Application";
			this.tlbtnAdd.Enabled = false;
			this.tlbtnHook.Text = "Hook";
			this.tlbtnHook.Enabled = false;
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tlbtnRemove.Text = "Remove";
			this.tlbtnRemove.Enabled = false;
			this.tlbtnClear.Text = "Clear";
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tlbAppliction.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tlbAppliction.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
				this.tlbtnAdd, this.tlbtnHook, this.toolBarButton1, this.tlbtnRemove, this.tlbtnClear, this.toolBarButton2});
			this.tlbAppliction.ImageList = this.ToolBarImageList;
			this.tlbAppliction.Name = "tlbAppliction";
			this.tlbAppliction.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			// 
			// lsvApplications
			// 
			this.columnHeaderIndex.Text = "No.";
			this.columnHeaderIndex.Width = 40;
			this.columnHeaderName.Text = "Application";
			this.columnHeaderName.Width = 300;
			this.columnHeaderHoked.Text = "Hooked";
			this.columnHeaderHoked.Width = 90;
			this.columnHeaderState.Text = "State";
			this.columnHeaderState.Width = 90;
			this.lsvApplications.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeaderIndex, this.columnHeaderName, this.columnHeaderHoked, this.columnHeaderState});
			this.lsvApplications.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lsvApplications.FullRowSelect = true;
			this.lsvApplications.HideSelection = false;
			this.lsvApplications.Name = "lsvApplications";
			this.lsvApplications.View = System.Windows.Forms.View.Details;
			// 
			// gbxFile
			// 
			this.gbxFile.Controls.Add(this.lsvApplications);
			this.gbxFile.Controls.Add(this.tlbAppliction);
			this.gbxFile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbxFile.Name = "gbxFile";
			this.gbxFile.Text = "Applications";
			// 
			// pnlApps
			// 
			this.pnlApps.Controls.Add(this.gbxFile);
			this.pnlApps.Controls.Add(this.groupBox1);
			this.pnlApps.Controls.Add(this.gbxProp);
			this.pnlApps.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlApps.Name = "pnlApps";
			// 
			// CapControl
			// 
			this.Controls.Add(this.pnlApps);
			this.Name = "CapControl";
			this.Size = new System.Drawing.Size(600, 424);
			this.gbxProp.ResumeLayout(false);
			this.gbxProp.PerformLayout();
			this.gbxFile.ResumeLayout(false);
			this.pnlApps.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
