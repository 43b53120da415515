/*
 * A dialog for building or editing one proxy chain: a name, a chain length, a change interval,
 * start and end proxy lists, and a list of candidate proxies. Candidates come from the owner
 * form's project proxy table (entries whose analyze state is 3), from text or XML imports, or from
 * the clipboard. Selected candidates are copied into the start or end list by toolbar buttons or
 * by dropping onto those lists. When the form is constructed with Open true, Load copies the
 * public Set field into the controls, so the caller must assign Set before showing the form. On OK
 * the inputs are validated, Set is replaced by a chain built from the three lists, and OkPressed
 * is raised before closing; the caller reads both afterwards.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Belridex
{
	public partial class ChainSettings : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ImageList ToolBarImageList;
		private System.Windows.Forms.Label label2;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// When the form is opened for editing, this is read by Load; after a successful OK it is
		/// replaced by the chain built from the form.
		/// </summary>
		public ProxyChainSettings Set;
		private System.Windows.Forms.GroupBox gbxProxyChainSettings;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown nudChainTime;
		private System.Windows.Forms.NumericUpDown nudChainLength;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label lblChainTime;
		private System.Windows.Forms.Label lblChainName;
		private System.Windows.Forms.TextBox txtChainName; 
		
	    private System.Windows.Forms.Label lblChainLength;
		private System.Windows.Forms.Panel panel1;
		private ListViewEx lsvAnlyzedProxy;
		private System.Windows.Forms.ColumnHeader clmName;
		private System.Windows.Forms.ColumnHeader clmPort;
		private System.Windows.Forms.ColumnHeader clmType;
		private System.Windows.Forms.ToolBarButton tlbtnStart;
		private System.Windows.Forms.ToolBarButton tlbtnEnd;
		private System.Windows.Forms.GroupBox gbxEndProxy;
		private System.Windows.Forms.Button btnremoveEnd;
		private ListViewEx lsvEndProxy;
		private System.Windows.Forms.ColumnHeader columnHeaderIp;
		private System.Windows.Forms.ColumnHeader columnHeaderStartPort;
		private System.Windows.Forms.ColumnHeader columnHeaderStartType;
		private System.Windows.Forms.GroupBox gbxStartProxy;
		private System.Windows.Forms.Button btnRemoveStart;
		private ListViewEx lsvStartProxy;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ToolBar tlbtnChains;
		private System.Windows.Forms.ToolBarButton tlbtnImport;
		private System.Windows.Forms.ToolBarButton tlbtnRemove;
		private System.Windows.Forms.ToolBarButton tlbtnClear;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBarButton tlbtnRefresh;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblProxyCounter;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ContextMenu contextMenuChainCopy;
		public System.Windows.Forms.MenuItem mniCopyChain;
		public System.Windows.Forms.MenuItem mniCutChain;
		public System.Windows.Forms.MenuItem mniPasteChain;
		private System.Windows.Forms.MenuItem menuItem4;
		public System.Windows.Forms.MenuItem mniSelectAllChain;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private System.Windows.Forms.ToolBarButton tlbtnCopyChain;
		private System.Windows.Forms.ToolBarButton tlbtnPasteChain;
		private System.Windows.Forms.ToolBarButton tlbtnCutChain;
		private System.Windows.Forms.ListViewItem[] Buffer = new ListViewItem[1];
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.NumericUpDown nmiRefreshInterval;
		public System.Windows.Forms.CheckBox chkArefresh;
		private System.Windows.Forms.Timer timerRefresh;
		public Listenersettings Listener;
		/// <summary>
		/// Set once by the constructor; decides whether Load fills the controls from Set.
		/// </summary>
		private bool from_Open = false;
		/// <summary>
		/// Name the chain had when loaded. OK skips the duplicate-name check when the typed name
		/// equals this one, ignoring case, so an edited chain is not rejected for clashing with
		/// itself.
		/// </summary>
		private String OldName = "";             
		/// <summary>
		/// Becomes true only after OK passed every check and rebuilt Set; Cancel or closing the
		/// window leaves it false.
		/// </summary>
		public bool OkPressed=false;
		/// <summary>
		/// Rebuilt by FillTheSucc on every refresh: cleared, then filled with project table entries
		/// in analyze state 3, capped at 10 in trial mode.
		/// </summary>
		private ArrayList AvailableProxies = new ArrayList();
		/// <summary>
		/// Owner form; supplies the Trial flag, the project proxy table, the existing chains for
		/// the name check, the shared copy-paste buffer and the string-to-proxy conversions.
		/// </summary>
		private MainForm MyParent;
		private System.Windows.Forms.ContextMenu contextMenuImport;
		private System.Windows.Forms.MenuItem mniromText;
		private System.Windows.Forms.MenuItem mniXmlFile;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem mniImportAnalyzer;
		private System.Windows.Forms.MenuItem mniRemove;
		private System.Windows.Forms.ContextMenu contextMenuPorts;
		private System.Windows.Forms.MenuItem mni80;
		private System.Windows.Forms.MenuItem mni8080;
		private System.Windows.Forms.MenuItem mni1080;
		private System.Windows.Forms.MenuItem mni3128;
		private System.Windows.Forms.MenuItem mniOthersPorts;
		private System.Windows.Forms.MenuItem mniHTTP;
		private System.Windows.Forms.MenuItem mniHTTPS;
		private System.Windows.Forms.MenuItem mniSocks4;
		private System.Windows.Forms.MenuItem mniSocks5;
		private System.Windows.Forms.MenuItem mniOtherTypes;
		private System.Windows.Forms.ContextMenu contextMenuType;
		private System.Windows.Forms.ColumnHeader clmSucc;
		private System.Windows.Forms.ColumnHeader clmFail;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.ColumnHeader columnHeader12;
		private System.Windows.Forms.ColumnHeader columnHeader13;
		private System.Windows.Forms.ColumnHeader columnHeader14;

		/// <summary>
		/// Papa must not be null, since almost every handler reads MyParent; Open only takes effect
		/// later, in Load.
		/// </summary>
		public ChainSettings(Boolean Open,MainForm Papa)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			MyParent = Papa;
			from_Open = Open;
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

		/// <summary>
		/// Load runs after the constructor and before the form is shown, which is the window in
		/// which the caller must have assigned Set.
		/// </summary>
		private void ChainSettings_Load(object sender, System.EventArgs e)
		{
			if (from_Open)
			{
				FillControl(Set);
			}
		}

		/// <summary>
		/// Dispatches on the clicked button by comparing it with each toolbar field; unmatched
		/// buttons such as separators fall through and do nothing.
		/// </summary>
		private void tlbtnChains_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if ( e.Button == tlbtnImport)
			{
				if (!MyParent.Trial)
				{
					// Places the drop-down at the button's left edge and bottom, so it opens just
					// below the Import button.
					contextMenuImport.Show(tlbtnChains, new Point(e.Button.Rectangle.Location.X, e.Button.Rectangle.Location.Y + e.Button.Rectangle.Height));
				}
				else
				{
					RegisterNow MyRegister = new RegisterNow("This feature has been disabled in the trial version please register your product by clicking 'Buy now'");
					MyRegister.Show();
				}
			}
			else if ( e.Button == tlbtnStart )
			{
				// Image index 5 marks start rows and 6 marks end rows, the same indexes
				// FillControl uses.
				Add(lsvAnlyzedProxy, ref lsvStartProxy,5 );
			}
			else if ( e.Button == tlbtnEnd )
			{
				Add(lsvAnlyzedProxy, ref lsvEndProxy,6 );
			}
			else if ( e.Button == tlbtnClear )
			{
				lsvAnlyzedProxy.Items.Clear();
				// The counter label is rewritten after each change to the candidate list so it
				// matches the row count.
				lblProxyCounter.Text = lsvAnlyzedProxy.Items.Count.ToString();
			}
			else if ( e.Button == tlbtnRemove)
			{
				RemoveSelected();
			}
			else if ( e.Button == tlbtnRefresh)
			{
				// A new thread is started per click; RefreshMe immediately marshals itself back to
				// the form's thread with Invoke, so this thread only waits for that call.
				System.Threading.Thread RefreshThread = new System.Threading.Thread(new System.Threading.ThreadStart(RefreshMe));
				RefreshThread.Start();
			}
			else if (e.Button == tlbtnCutChain)
			{
				Cut();
			}
			else if (e.Button == tlbtnCopyChain)
			{
				Copy();
			}
			else if (e.Button == tlbtnPasteChain)
			{
				Paste();
			}
		}

		/// <summary>
		/// Checks run in order: a non-empty name, a name unused by other chains, distinct start and
		/// end when each holds one proxy, and enough proxies for the chain length. Any exception
		/// while building the lists is shown in a message box and keeps the dialog open.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (txtChainName.Text.Length > 0)
				{
					// The unique-name loop runs only for a new or changed name; it compares
					// case-insensitively against every chain in the owner's list.
					if (txtChainName.Text.ToLower() != OldName.ToLower())
					{
						foreach(ProxyChainSettings Chain in MyParent.AvilableChains )
						{
							if( txtChainName.Text.ToLower() == Chain.ChainName.ToLower())
							{
								MessageBox.Show(this,"Plesae specify another name for the new Chian,this name is already exists","Existing name",MessageBoxButtons.OK,MessageBoxIcon.Information);
								txtChainName.Focus();
								return;
							}
						}
					}
				}
				else
				{
					MessageBox.Show(this,"Plesae specify a name for the new Chian", "invalid name", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				// Only the single-start, single-end case is compared, and only by host text in
				// column 0.
				if ( lsvEndProxy.Items.Count == 1 && lsvStartProxy.Items.Count == 1)
				{
					if (lsvStartProxy.Items[0].Text == lsvEndProxy.Items[0].Text)
					{
						MessageBox.Show(this,"Start proxy and end proxy can not be the same !!", "Proxy Chain", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return;
					}
				}
				// Every row of all three lists is counted. Example: 3 candidates, 1 start and 1
				// end give 5; with chain length 6 the chain is rejected.
				if ((lsvAnlyzedProxy.Items.Count + lsvEndProxy.Items.Count + lsvStartProxy.Items.Count) < Convert.ToInt32(nudChainLength.Value))
				{
					MessageBox.Show(this, "Number of proxies can not be less than chain length.", "Proxy Chain", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return;
				}
				ArrayList StartProxies = new ArrayList( lsvStartProxy.Items.Count);
				ArrayList EndProxies = new ArrayList( lsvEndProxy.Items.Count );
				ArrayList Analyzer = new ArrayList( lsvAnlyzedProxy.Items.Count );
				// Start and end rows hold only host, port and type text; GetTypeByString turns the
				// type text back into the proxy type.
				foreach(ListViewItem MyItem in lsvEndProxy.Items)
				{
					ProxySettings MyProxy = new ProxySettings( MyItem.Text, MyItem.SubItems[1].Text,ProxyAnalyzerClass.GetTypeByString(MyItem.SubItems[2].Text));
					EndProxies.Add(MyProxy);
				}
				foreach(ListViewItem MyItem in lsvStartProxy.Items)
				{
					ProxySettings MyProxy = new ProxySettings( MyItem.Text, MyItem.SubItems[1].Text,ProxyAnalyzerClass.GetTypeByString(MyItem.SubItems[2].Text));
					StartProxies.Add(MyProxy);
				}
				foreach(ListViewItem MyItem in lsvAnlyzedProxy.Items)
				{
					ProxySettings MyProxy = new ProxySettings( MyItem.Text, MyItem.SubItems[1].Text,ProxyAnalyzerClass.GetTypeByString(MyItem.SubItems[2].Text));
					// Candidate rows carry success and fail counts in columns 3 and 4, as written
					// by FillTheProxyList; text that is not an integer throws and is reported by
					// the catch below.
					MyProxy.SuccessCount = int.Parse(MyItem.SubItems[3].Text) ;
					MyProxy.FailCount = int.Parse(MyItem.SubItems[4].Text);
					Analyzer.Add(MyProxy);
				}
				// Set is replaced only here, after all checks passed, so a rejected OK leaves the
				// caller's Set untouched.
				this.Set = new ProxyChainSettings(txtChainName.Text, int.Parse(this.nudChainLength.Value.ToString()),int.Parse(this.nudChainTime.Value.ToString()),StartProxies,EndProxies, Analyzer);
			}
			catch(Exception ex)
			{
				MessageBox.Show(this, ex.Message, "Proxy Chain", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			// Reached only when the try block finished without an early return.
			OkPressed = true;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// The remove-start button is enabled exactly while the start list has a selection.
		/// </summary>
		private void lsvStartProxy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try 
			{
				if (lsvStartProxy.SelectedItems.Count > 0 )
				{
					btnRemoveStart.Enabled = true;
				}
				else
				{
					btnRemoveStart.Enabled = false;
				}
			}
			catch{}
		}

		/// <summary>
		/// Same rule as for the start list, applied to the end list and its remove button.
		/// </summary>
		private void lsvEndProxy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try 
			{
				if (lsvEndProxy.SelectedItems.Count > 0 )
				{
					btnremoveEnd.Enabled = true;
				}
				else
				{
					btnremoveEnd.Enabled = false;
				}
			}
			catch{}
		}

		/// <summary>
		/// Deletes every selected start row; any exception is swallowed.
		/// </summary>
		private void btnRemoveStart_Click(object sender, System.EventArgs e)
		{
			try
			{
				foreach(ListViewItem SelectedItem in lsvStartProxy.SelectedItems )
				{
					SelectedItem.Remove();
				}
			}
			catch{}
		}

		private void btnremoveEnd_Click(object sender, System.EventArgs e)
		{
			try
			{
				foreach(ListViewItem SelectedItem in lsvEndProxy.SelectedItems )
				{
					SelectedItem.Remove();
				}
			}
			catch{}
		}

		/// <summary>
		/// The actions that work on the selected candidates are enabled only while one or more are
		/// selected; Paste and Select All are not touched here.
		/// </summary>
		private void lsvAnlyzedProxy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lsvAnlyzedProxy.SelectedItems.Count > 0)
			{
				tlbtnRemove.Enabled = tlbtnStart.Enabled = tlbtnEnd.Enabled =
				tlbtnCopyChain.Enabled=tlbtnCutChain.Enabled = 
				mniCopyChain.Enabled=mniCutChain.Enabled =
				mniRemove.Enabled = true;
			}
			else
			{
				tlbtnRemove.Enabled = tlbtnStart.Enabled = tlbtnEnd.Enabled = 
				tlbtnCopyChain.Enabled=tlbtnCutChain.Enabled = 
				mniCopyChain.Enabled=mniCutChain.Enabled =
				mniRemove.Enabled = false;
			}
		}

		/// <summary>
		/// Only the port column (1) and type column (2) headers react: each opens a menu that
		/// selects rows by value. GetLocation places the menu at the clicked column's left edge.
		/// </summary>
		private void lsvAnlyzedProxy_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			try 
			{
				if (e.Column == 1)
				{
					contextMenuPorts.Show(lsvAnlyzedProxy, GetLocation(1));
				}
				if (e.Column == 2)
				{
					contextMenuType.Show(lsvAnlyzedProxy, GetLocation(2));
				}
			}
			catch{}
		}

		/// <summary>
		/// Same enable rule as lsvStartProxy_SelectedIndexChanged, without the catch.
		/// </summary>
		private void lsvStartProxy_SelectedIndexChanged_1(object sender, System.EventArgs e)
		{
			if (lsvStartProxy.SelectedItems.Count > 0 )
			{
				btnRemoveStart.Enabled = true;
			}
			else
			{
				btnRemoveStart.Enabled = false;
			}
		}

		/// <summary>
		/// Same enable rule as lsvEndProxy_SelectedIndexChanged, without the catch.
		/// </summary>
		private void lsvEndProxy_SelectedIndexChanged_1(object sender, System.EventArgs e)
		{
			if (lsvEndProxy.SelectedItems.Count > 0 )
			{
				btnremoveEnd.Enabled = true;
			}
			else
			{
				btnremoveEnd.Enabled = false;
			}
		}

		/// <summary>
		/// Same removal as btnRemoveStart_Click, without the catch.
		/// </summary>
		private void btnRemoveStart_Click_1(object sender, System.EventArgs e)
		{
			foreach(ListViewItem SelectedItem in lsvStartProxy.SelectedItems )
			{
				SelectedItem.Remove();
			}
		}

		private void btnremoveEnd_Click_1(object sender, System.EventArgs e)
		{
			foreach(ListViewItem SelectedItem in lsvEndProxy.SelectedItems )
			{
				SelectedItem.Remove();
			}
		}

		private void mniCutChain_Click(object sender, System.EventArgs e)
		{
			Cut();
		}

		private void mniCopyChain_Click(object sender, System.EventArgs e)
		{
			Copy();
		}

		private void mniPasteChain_Click(object sender, System.EventArgs e)
		{
			Paste();
		}

		private void mniSelectAllChain_Click(object sender, System.EventArgs e)
		{
			SelectAll();
		}
		/// <summary>
		/// Public, and also used by Cut after the clipboard is written. When the list becomes empty
		/// the remove, start and end buttons are disabled here; otherwise their state is left to
		/// the selection handler.
		/// </summary>
		public void RemoveSelected()
		{
			if (lsvAnlyzedProxy.SelectedItems.Count > 0 )
			{
				foreach(ListViewItem Item in lsvAnlyzedProxy.SelectedItems)
				{
					Item.Remove();
				}
			} 
			if (lsvAnlyzedProxy.Items.Count == 0 )
			{
				tlbtnRemove.Enabled = tlbtnStart.Enabled = tlbtnEnd.Enabled =false;
			}
			lblProxyCounter.Text = lsvAnlyzedProxy.Items.Count.ToString();
		}

		/// <summary>
		/// In trial mode, checking the box shows the registration window modally and then unchecks
		/// it; that raises this handler again with Checked false, which hits the return. Outside
		/// trial, the interval in seconds becomes milliseconds, e.g. 30 gives 30000, and the spin
		/// box is editable only while auto-refresh is on.
		/// </summary>
		private void chkArefresh_CheckedChanged(object sender, System.EventArgs e)
		{
			if (MyParent.Trial)
			{
				if (chkArefresh.Checked == true )
				{
					RegisterNow MyRegister = new RegisterNow("This feature has been disabled in the trial version please register your product by clicking 'Buy now'");
					MyRegister.ShowDialog();
					chkArefresh.Checked = false;
				}
				return;
			}
			if (chkArefresh.Checked == true )
			{
				timerRefresh.Interval = Convert.ToInt32(nmiRefreshInterval.Value) * 1000;
				nmiRefreshInterval.Enabled = timerRefresh.Enabled = true;
			}
			else
			{
				nmiRefreshInterval.Enabled = timerRefresh.Enabled = false;
			}
		}

		/// <summary>
		/// Keeps the timer interval in step with the spin box even while the timer is off.
		/// Timer.Interval throws for values of zero or less.
		/// </summary>
		private void nmiRefreshInterval_ValueChanged(object sender, System.EventArgs e)
		{
			timerRefresh.Interval = Convert.ToInt32(nmiRefreshInterval.Value) * 1000;
		}

		/// <summary>
		/// Pulls a typed value back into the spin box's range, setting it to Maximum or Minimum.
		/// </summary>
		private void nmiRefreshInterval_TextChanged(object sender, System.EventArgs e)
		{
			if (((NumericUpDown) sender).Value > ((NumericUpDown )sender).Maximum)
			{
				((NumericUpDown )sender).Value = ((NumericUpDown )sender).Maximum; 
			}
			if (((NumericUpDown) sender).Value < ((NumericUpDown )sender).Minimum)
			{
				((NumericUpDown )sender).Value = ((NumericUpDown )sender).Minimum; 
			}
		}

		/// <summary>
		/// A Windows Forms timer ticks on the form's thread; each tick starts a new refresh thread
		/// exactly like the toolbar's Refresh button.
		/// </summary>
		private void timerRefresh_Tick(object sender, System.EventArgs e)
		{
			System.Threading.Thread RefreshThread = new System.Threading.Thread(new System.Threading.ThreadStart(RefreshMe));
			RefreshThread.Start();
		}

		/// <summary>
		/// The file is read by SavingManager and parsed by the owner's ConvertStringToArrayList.
		/// Only proxies whose name is not already a key in the project table are marked state 3,
		/// added to it, and shown. The candidate list is replaced by these new ones alone: a file
		/// with 5 proxies, 2 already known, leaves 3 rows.
		/// </summary>
		private void mniromText_Click(object sender, System.EventArgs e)
		{
			if (!MyParent.Trial)
			{
				try 
				{
					OpenFileDialog saveFileDialog1 = new OpenFileDialog();
					saveFileDialog1.Title  = "Chose the text file to import from:";
					saveFileDialog1.Filter = "Text files (*.txt)|*.txt";
					if (saveFileDialog1.ShowDialog() == DialogResult.OK)
					{
						this.Cursor = Cursors.WaitCursor;
						SavingManager Save = new SavingManager();
						ArrayList MyProxies = new ArrayList();
						MyProxies = MyParent.ConvertStringToArrayList(Save.ImportFileText(saveFileDialog1.FileName));
						ArrayList MyNewone = new ArrayList();
						foreach(ProxySettings MyItem in MyProxies)
						{
							if (!MyParent.ProjectProxyTable.ContainsKey(MyItem.MyProxyName ))
							{
								MyItem.AnalyzeState = 3; 
								MyParent.ProjectProxyTable.Add(MyItem.MyProxyName,MyItem);
								MyNewone.Add(MyItem);
							}
						}
						FillTheProxyList(MyNewone);
						this.Cursor = Cursors.Default;
					}
				}
				catch(Exception ex)
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show(this, ex.Message, "Proxy Chain", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return;
				}
			}
			else
			{
				RegisterNow MyRegister = new RegisterNow("This feature has been disabled in the trial version please register your product by clicking 'Buy now'");
				MyRegister.Show();
			}
		}

		/// <summary>
		/// Tries the line-based XML layout first and falls back to the group layout when that
		/// yields null or nothing; if both are empty the method returns silently. New proxies are
		/// filtered and added exactly as in the text import.
		/// </summary>
		private void mniXmlFile_Click(object sender, System.EventArgs e)
		{
			if (!MyParent.Trial)
			{
				OpenFileDialog saveFileDialog1 = new OpenFileDialog();
				saveFileDialog1.Title  = "Chose the xml file to import from:";
				saveFileDialog1.Filter = "Xml files (*.xml)|*.xml";
				if (saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					try 
					{
						SavingManager Save = new SavingManager();
						ArrayList MyProxies = new ArrayList();
						MyProxies = Save.ImportFromXmlFileLines(saveFileDialog1.FileName);
						if (MyProxies == null || MyProxies.Count <= 0)
						{
							MyProxies = Save.ImportFromXmlFileGroups(saveFileDialog1.FileName);
							if (MyProxies == null || MyProxies.Count <= 0)
							{
								return;
							}
						}
						ArrayList MyNewone = new ArrayList();
						foreach(ProxySettings MyItem in MyProxies)
						{
							if (!MyParent.ProjectProxyTable.ContainsKey(MyItem.MyProxyName ))
							{
								MyItem.AnalyzeState = 3; 
								MyParent.ProjectProxyTable.Add(MyItem.MyProxyName,MyItem);
								MyNewone.Add(MyItem);
							}
						}
						FillTheProxyList(MyNewone);
						this.Cursor = Cursors.Default;
					}
					catch(Exception ex)
					{
						MessageBox.Show(this, ex.Message, "Proxy Chain", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return;
					}
				}
			}
			else
			{
				RegisterNow MyRegister = new RegisterNow("This feature has been disabled in the trial version please register your product by clicking 'Buy now'");
				MyRegister.Show();
			}
		}

		private void lsvAnlyzedProxy_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			return;
		}

		/// <summary>
		/// The drop handlers ignore the dropped data and copy the candidate list's current
		/// selection instead.
		/// </summary>
		private void lsvStartProxy_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			Add(lsvAnlyzedProxy, ref lsvStartProxy,5 );
		}

		private void lsvEndProxy_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			Add(lsvAnlyzedProxy, ref lsvEndProxy,6);
		}

		/// <summary>
		/// Importing from the analyzer reuses the refresh path, rebuilding the candidate list from
		/// the project table.
		/// </summary>
		private void mniImportAnalyzer_Click(object sender, System.EventArgs e)
		{
			System.Threading.Thread RefreshThread = new System.Threading.Thread(new System.Threading.ThreadStart(RefreshMe));
			RefreshThread.Start();
		}

		private void mniRemove_Click(object sender, System.EventArgs e)
		{
			RemoveSelected();
		}

		/// <summary>
		/// Port menu items share this handler: the item's caption is the port text matched against
		/// column 1.
		/// </summary>
		private void mni80_Click(object sender, System.EventArgs e)
		{
			SelectPorts(((MenuItem) sender).Text);
		}

		/// <summary>
		/// Selects rows whose port is none of 80, 8080, 1080 or 3128; rows already selected stay
		/// selected.
		/// </summary>
		private void mniOthersPorts_Click(object sender, System.EventArgs e)
		{
			SelectNonePorts();
		}

		/// <summary>
		/// Type menu items share this handler: the item's caption is matched against the type text
		/// in column 2.
		/// </summary>
		private void mniHTTP_Click(object sender, System.EventArgs e)
		{
			SelectTypes(((MenuItem) sender).Text);
		}

		private void mniOtherTypes_Click(object sender, System.EventArgs e)
		{
			SelectNoneTypes();
		}
		#region General Methods
		/// <summary>
		/// In trial mode the limit check runs before each entry is examined, so once 10 are
		/// collected the next entry, qualifying or not, shows the modal message and stops the loop;
		/// with exactly 10 qualifying entries and none after them, no message appears. Exceptions
		/// are swallowed, so the list may be partial.
		/// </summary>
		private void FillTheSucc()
		{
			try
			{ 
				AvailableProxies.Clear();
				foreach(ProxySettings MyProxy in MyParent.ProjectProxyTable.Values)
				{
					if (MyParent.Trial == true && AvailableProxies.Count == 10)
					{
						RegisterNow MyRegister = new RegisterNow("Sorry, this is a trial version,you can add only 10 proxies in the chain list,if you want more proxies buy by clicking 'Buy now'");
						MyRegister.ShowDialog();
						break;
					}
					if (MyProxy.AnalyzeState == 3 )
					{
						AvailableProxies.Add(MyProxy);
					}
				}
			}
			catch{}
		}
		/// <summary>
		/// Replaces every candidate row with five columns (host, port, type, success count, fail
		/// count) and image index 4; OK, Add and the select helpers read these column positions.
		/// </summary>
		private void FillTheProxyList( ArrayList Proxies)
		{
			try
			{
				lsvAnlyzedProxy.Items.Clear();
				foreach(ProxySettings MyItem in Proxies )
				{
					lsvAnlyzedProxy.Items.Add( new ListViewItem( new string[] {MyItem.MyProxyName, MyItem.MyProxyPort, MyItem.MyProxyType.ToString(),MyItem.SuccessCount.ToString(), MyItem.FailCount.ToString()},4));
				}
				lblProxyCounter.Text = lsvAnlyzedProxy.Items.Count.ToString();
			}
			catch{}
		}
		/// <summary>
		/// Called once from Load. Chain length and change time are set through string-to-decimal
		/// conversion; a value outside a spin box's range makes the Value setter throw, and Load
		/// has no catch. Start and end rows are appended to the existing lists.
		/// </summary>
		private void FillControl( ProxyChainSettings Set)
		{
			OldName = txtChainName.Text = Set.ChainName;
			this.nudChainLength.Value = decimal.Parse(Set.ChainLength.ToString());
			this.nudChainTime.Value = decimal.Parse(Set.ChangeChain.ToString());
			this.FillTheProxyList(Set.Proxies);
			foreach(ProxySettings MyItem in Set.End )
			{			
				lsvEndProxy.Items.Add( new ListViewItem( new string[] {MyItem.MyProxyName,MyItem.MyProxyPort,MyItem.MyProxyType.ToString()} ,6));
			}
			foreach(ProxySettings MyItem in Set.Start )
			{			
				lsvStartProxy.Items.Add( new ListViewItem(new string[] {MyItem.MyProxyName,MyItem.MyProxyPort,MyItem.MyProxyType.ToString()} ,5));
			}
		}
		/// <summary>
		/// This is started on a worker thread from the toolbar, the menu or the timer, and runs on
		/// the form's own thread, one refresh at a time. The list is rebuilt from the project
		/// table, so any hand edits are replaced.
		/// </summary>
		private void RefreshMe()
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(RefreshMe));
				return;
			}
			FillTheSucc();
			FillTheProxyList(AvailableProxies);
		}
		/// <summary>
		/// Copies the first three columns of each selected source row into Dest unless Dest already
		/// holds a row with the same host text. Only the host is compared, so the same host on
		/// another port counts as a duplicate. The flag is reset after each skipped row so the next
		/// row is checked fresh.
		/// </summary>
		private void Add( System.Windows.Forms.ListView Source, ref ListViewEx Dest, int ImageIn)
		{
			Boolean Duplicated = false;
			foreach(ListViewItem SelectedItem in Source.SelectedItems)
			{
				foreach(ListViewItem Item in Dest.Items)
				{
					if ( Item.Text == SelectedItem.Text )
					{
						Duplicated = true;
						break;
					}
				}
				if ( Duplicated )
				{
					Duplicated = false;
				}
				else
				{
					Dest.Items.Add(new ListViewItem( new string[] {SelectedItem.Text,SelectedItem.SubItems[1].Text,SelectedItem.SubItems[2].Text},ImageIn));
				}
			}
		}
		/// <summary>
		/// Returns clones sized to the selection count, zero-length when nothing is selected.
		/// Because they are clones, the buffered items survive Cut removing the original rows.
		/// </summary>
		public void GetSelectedList(ref ListViewItem[] ret)
		{
			ret = new ListViewItem[ this.lsvAnlyzedProxy.SelectedItems.Count ];
			int index = 0;
			foreach(ListViewItem SelectedItem in this.lsvAnlyzedProxy.SelectedItems)
			{
				ret[index] = ((ListViewItem)SelectedItem.Clone());
				index++;
			}
		}
		/// <summary>
		/// The shared buffer is replaced only when something is selected; otherwise the previous
		/// buffer is written to the clipboard again. Each entry is prefixed with CRLF, so the text
		/// starts with an empty line, and holds host:port:type:average time:rank. Exceptions are
		/// swallowed.
		/// </summary>
		private void Copy()
		{
			if (!MyParent.Trial)
			{
				ListViewItem[] Items = null;
				try 
				{
					GetSelectedList(ref Items);
					if (Items != null && Items.Length > 0 )
					{
						MyParent.bufferdArrayForCopyAndPaste = Items;
					}
					String Buffer= "";
					foreach(ProxySettings MyProxy in MyParent.ConvertItemsToProxies(MyParent.bufferdArrayForCopyAndPaste))
					{
						Buffer= Buffer+ "\r\n" + MyProxy.MyProxyName + ":" + MyProxy.MyProxyPort + ":" + MyProxy.MyProxyType.ToString() + ":" + MyProxy.AverageTime.ToString()+ ":" + MyProxy.Rank.ToString();			
					}
					Clipboard.SetDataObject(Buffer);
				}
				catch(Exception exx)
				{
					string ss = exx.Message;
				}
			}
			else
			{
				RegisterNow MyRegister = new RegisterNow("This feature has been disabled in the trial version please register your product by clicking 'Buy now'");
				MyRegister.Show();
			}
		}
		/// <summary>
		/// Like Copy but writes only host:port:type, then removes the selected rows; if anything
		/// before RemoveSelected throws, the rows stay.
		/// </summary>
		private void Cut()
		{
			if (!MyParent.Trial)
			{
				ListViewItem[] Items = null;
				try 
				{
					GetSelectedList(ref Items);
					if (Items != null && Items.Length > 0 )
					{
						MyParent.bufferdArrayForCopyAndPaste = Items;
					}
					String Buffer= "";
					foreach(ProxySettings MyProxy in MyParent.ConvertItemsToProxies(MyParent.bufferdArrayForCopyAndPaste))
					{
						Buffer= Buffer+ "\r\n" + MyProxy.MyProxyName + ":" + MyProxy.MyProxyPort + ":" + MyProxy.MyProxyType.ToString() ;			
					}
					Clipboard.SetDataObject(Buffer);
					RemoveSelected();
				}
				catch
				{
				}
			}
			else
			{
				RegisterNow MyRegister = new RegisterNow("This feature has been disabled in the trial version please register your product by clicking 'Buy now'");
				MyRegister.Show();
			}
		}
		/// <summary>
		/// Parses the clipboard text with the owner's converter and replaces the whole candidate
		/// list with the result. Unlike the imports, pasted proxies are not added to the project
		/// table. When the clipboard holds no text, GetData returns null, the ToString call throws,
		/// and the catch swallows it.
		/// </summary>
		private void Paste()
		{
			if (!MyParent.Trial)
			{
				try 
				{
					string ClipboardText =Clipboard.GetDataObject().GetData(DataFormats.StringFormat).ToString();
					if (ClipboardText.Length > 0)
					{
						ArrayList MyProxyCollection = MyParent.ConvertStringToArrayList(ClipboardText);
						if (MyProxyCollection != null && MyProxyCollection.Count > 0 )
						{
							FillTheProxyList(MyProxyCollection);
						}
					}
				}
				catch{}
			}
			else
			{
				RegisterNow MyRegister = new RegisterNow("This feature has been disabled in the trial version please register your product by clicking 'Buy now'");
				MyRegister.Show();
			}
		}
		/// <summary>
		/// Selecting each row raises the selection handler, which enables the selection-based
		/// actions.
		/// </summary>
		public void SelectAll()
		{
			try 
			{
				foreach(ListViewItem Item in lsvAnlyzedProxy.Items)
				{
					Item.Selected = true;
				}
			}
			catch{}
		}
		/// <summary>
		/// Exact match after trimming the cell; earlier selections are kept.
		/// </summary>
		private void SelectPorts( String Type)
		{
			foreach(ListViewItem Item in lsvAnlyzedProxy.Items)
			{
				if ( Item.SubItems[1].Text.Trim() == Type)
				{
					Item.Selected = true;
				}
			}
		}
		/// <summary>
		/// The four ports listed here are assumed to match the port menu items, so this acts as the
		/// complement of SelectPorts.
		/// </summary>
		private void SelectNonePorts()
		{
			foreach(ListViewItem Item in lsvAnlyzedProxy.Items)
			{
				if ( Item.SubItems[1].Text.Trim() != "80" && Item.SubItems[1].Text.Trim() != "8080" && Item.SubItems[1].Text.Trim() != "1080" && Item.SubItems[1].Text.Trim() != "3128")
				{
					Item.Selected = true;
				}
			}
		}
		/// <summary>
		/// x is the sum of the widths of the columns left of index: with widths 120 and 60, index 2
		/// gives 180. y is the list's top within the form minus 7, e.g. 40 gives 33;
		/// ContextMenu.Show treats the point relative to the list view.
		/// </summary>
		private System.Drawing.Point GetLocation(int index)
		{
			int x = 0, y = 0;
			for(int i = 0; i < index; i++)
			{
				x = x +lsvAnlyzedProxy.Columns[i].Width ;
			}
			y = this.lsvAnlyzedProxy.Location.Y - 7;
			return new System.Drawing.Point(x,y);
		}
		/// <summary>
		/// Exact match of trimmed type text against the menu caption; earlier selections are kept.
		/// </summary>
		private void SelectTypes( String Type)
		{
			foreach(ListViewItem Item in lsvAnlyzedProxy.Items)
			{
				if ( Item.SubItems[2].Text.Trim() == Type)
				{
					Item.Selected = true;
				}
			}
		}
		/// <summary>
		/// Selects rows whose type is none of HTTP, HTTPS, SOCKS4 or SOCKS5, the complement of the
		/// named type items.
		/// </summary>
		private void SelectNoneTypes()
		{
			foreach(ListViewItem Item in lsvAnlyzedProxy.Items)
			{
				if ( Item.SubItems[2].Text.Trim() != "HTTP" && Item.SubItems[2].Text.Trim() != "HTTPS" && Item.SubItems[2].Text.Trim() != "SOCKS4" && Item.SubItems[2].Text.Trim() != "SOCKS5" )
				{
					Item.Selected = true;
				}
			}
		}
		#endregion
	}
}
