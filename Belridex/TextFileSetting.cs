/*
 * Dialog that exports a proxy list handed to its constructor. It fades in when shown and collects
 * a file path and two separator strings. On Save it passes them with the list to
 * SavingManager.ExportProxiesToTextFile, then closes. Two labels echo the chosen separators as a
 * preview, updated both when an item is picked and when text is typed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Belridex
{
	/// <summary>
	/// Summary description for TextFileSetting.
	/// </summary>
	public partial class TextFileSetting : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// True while fading in; timer1_Tick clears it once Opacity reaches 1, after which a tick
		/// would fade out instead.
		/// </summary>
		private bool m_fadeInFlag;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.Button btnBrowse;
		public System.Windows.Forms.TextBox txtfilepath;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ComboBox cmbFirstDel;
		private System.Windows.Forms.ComboBox cmbMiddeldel;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblDim1;
		private System.Windows.Forms.Label lblDim2;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// The new list is replaced by the constructor argument, and that list is what Save
		/// exports.
		/// </summary>
		private System.Collections.ArrayList myProxies = new ArrayList();
        
		public TextFileSetting(System.Collections.ArrayList proxies )
		{
			InitializeComponent();
			myProxies=proxies;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Fade-in adds Interval/1000 plus 0.015 per tick, e.g. a 50 ms interval gives 0.065, about
		/// 16 ticks to opaque. Fade-out subtracts Interval/1000 and closes the form once Opacity is
		/// no longer above zero.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if(!m_fadeInFlag)
			{
				Opacity -= (timer1.Interval/1000.0);
				if(Opacity > 0.0)
				{
					timer1.Enabled = true;
					return;
				}
				timer1.Enabled=false;
				this.Close();
			}
			else
			{
				Opacity += ((timer1.Interval/1000.0)+0.015);
				timer1.Enabled = (Opacity < 1.0);
				m_fadeInFlag =  Opacity < 1.0;
			}
		}

		private void TextFileSetting_Load(object sender, System.EventArgs e)
		{
			// Skipped in the designer, so the design view is not made transparent.
			if(!DesignMode)
			{
				m_fadeInFlag = true;
				Opacity = 0.0;
				timer1.Enabled = true;
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Only the path is trimmed. The separators are checked untrimmed, so a single space is
			// accepted as a separator.
			if(txtfilepath.Text.Trim()=="")
			{
				MessageBox.Show("Please insert a file path","Proxian",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			if(cmbFirstDel.Text=="" || cmbMiddeldel.Text == "")
			{
				MessageBox.Show("Please insert a separators between proxy and it's port and type.","Proxian",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}


			SavingManager sm = new SavingManager();
			sm.ExportProxiesToTextFile(myProxies,txtfilepath.Text,cmbFirstDel.Text,cmbMiddeldel.Text);
			this.Close();
		}

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog sd = new SaveFileDialog();

			sd.Filter ="Text files (*.txt)|*.txt"; 
			// Cancel leaves the path box as it was.
			if(sd.ShowDialog() == DialogResult.OK)
				txtfilepath.Text=sd.FileName;
		}

		private void cmbFirstDel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			lblDim1.Text = cmbFirstDel.Text;
		}

		private void cmbMiddeldel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			lblDim2.Text=cmbMiddeldel.Text;
		}

		private void cmbMiddeldel_TextChanged(object sender, System.EventArgs e)
		{
			lblDim2.Text=cmbMiddeldel.Text;		
		}

		private void cmbFirstDel_TextChanged(object sender, System.EventArgs e)
		{
			lblDim1.Text = cmbFirstDel.Text;
		
		}
	}
}
