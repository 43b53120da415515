namespace Belridex
{
	/// <summary>
	/// Designer part of TextFileSetting: the file path, the two separators with their preview,
	/// and Save/Cancel.
	/// </summary>
	public partial class TextFileSetting
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.label4 = new System.Windows.Forms.Label();
			this.txtfilepath = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbFirstDel = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbMiddeldel = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lblDim1 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.lblDim2 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			// timer1
			//
			this.timer1.Interval = 50;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			//
			// label4
			//
			this.label4.Location = new System.Drawing.Point(8, 12);
			this.label4.Size = new System.Drawing.Size(64, 20);
			this.label4.Text = "File path:";
			//
			// txtfilepath
			//
			this.txtfilepath.Location = new System.Drawing.Point(72, 10);
			this.txtfilepath.Size = new System.Drawing.Size(240, 20);
			//
			// btnBrowse
			//
			this.btnBrowse.Location = new System.Drawing.Point(320, 8);
			this.btnBrowse.Size = new System.Drawing.Size(72, 24);
			this.btnBrowse.Text = "Browse...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			//
			// groupBox1
			//
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label3,
				this.label1,
				this.cmbFirstDel,
				this.label2,
				this.cmbMiddeldel,
				this.label5,
				this.label8,
				this.lblDim1,
				this.label9,
				this.lblDim2,
				this.label6});
			this.groupBox1.Location = new System.Drawing.Point(8, 40);
			this.groupBox1.Size = new System.Drawing.Size(384, 136);
			this.groupBox1.Text = "Separators";
			//
			// label3
			//
			this.label3.Location = new System.Drawing.Point(8, 18);
			this.label3.Size = new System.Drawing.Size(368, 16);
			this.label3.Text = "Choose or type the separators written on each line:";
			//
			// label1
			//
			this.label1.Location = new System.Drawing.Point(8, 42);
			this.label1.Size = new System.Drawing.Size(160, 20);
			this.label1.Text = "Between host and port:";
			//
			// cmbFirstDel
			//
			this.cmbFirstDel.Items.AddRange(new object[] {":", ";", ",", "|", "-"});
			this.cmbFirstDel.Location = new System.Drawing.Point(176, 40);
			this.cmbFirstDel.Size = new System.Drawing.Size(80, 21);
			this.cmbFirstDel.Text = ":";
			this.cmbFirstDel.SelectedIndexChanged += new System.EventHandler(this.cmbFirstDel_SelectedIndexChanged);
			this.cmbFirstDel.TextChanged += new System.EventHandler(this.cmbFirstDel_TextChanged);
			//
			// label2
			//
			this.label2.Location = new System.Drawing.Point(8, 70);
			this.label2.Size = new System.Drawing.Size(160, 20);
			this.label2.Text = "Between port and type:";
			//
			// cmbMiddeldel
			//
			this.cmbMiddeldel.Items.AddRange(new object[] {":", ";", ",", "|", "-"});
			this.cmbMiddeldel.Location = new System.Drawing.Point(176, 68);
			this.cmbMiddeldel.Size = new System.Drawing.Size(80, 21);
			this.cmbMiddeldel.Text = ":";
			this.cmbMiddeldel.SelectedIndexChanged += new System.EventHandler(this.cmbMiddeldel_SelectedIndexChanged);
			this.cmbMiddeldel.TextChanged += new System.EventHandler(this.cmbMiddeldel_TextChanged);
			//
			// preview: host lblDim1 port lblDim2 type
			//
			this.label5.Location = new System.Drawing.Point(8, 104);
			this.label5.Size = new System.Drawing.Size(56, 20);
			this.label5.Text = "Preview:";
			this.label8.Location = new System.Drawing.Point(72, 104);
			this.label8.Size = new System.Drawing.Size(32, 20);
			this.label8.Text = "host";
			this.lblDim1.Location = new System.Drawing.Point(104, 104);
			this.lblDim1.Size = new System.Drawing.Size(24, 20);
			this.lblDim1.Text = ":";
			this.lblDim1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.label9.Location = new System.Drawing.Point(128, 104);
			this.label9.Size = new System.Drawing.Size(32, 20);
			this.label9.Text = "port";
			this.lblDim2.Location = new System.Drawing.Point(160, 104);
			this.lblDim2.Size = new System.Drawing.Size(24, 20);
			this.lblDim2.Text = ":";
			this.lblDim2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.label6.Location = new System.Drawing.Point(184, 104);
			this.label6.Size = new System.Drawing.Size(40, 20);
			this.label6.Text = "type";
			//
			// btnSave
			//
			this.btnSave.Location = new System.Drawing.Point(232, 184);
			this.btnSave.Size = new System.Drawing.Size(75, 24);
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			//
			// btnCancel (no handler: as the form's CancelButton it closes the modal dialog)
			//
			this.btnCancel.Location = new System.Drawing.Point(317, 184);
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Text = "Cancel";
			//
			// TextFileSetting
			//
			this.AcceptButton = this.btnSave;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(400, 216);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label4,
				this.txtfilepath,
				this.btnBrowse,
				this.groupBox1,
				this.btnSave,
				this.btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TextFileSetting";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Save proxies to a text file";
			this.Load += new System.EventHandler(this.TextFileSetting_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
