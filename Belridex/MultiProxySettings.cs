/*
 * Edits one proxy chain, made of a name, a chain-change time and the proxy rows in
 * lsvAnlyzedProxy, whose columns are name, port, type, success count and fail count. Rows come
 * from the main form's project table (proxies marked as successes), from text or XML files, or
 * from the clipboard, and can be cut, copied, pasted, removed or selected by port or type.
 * Refreshes start on a worker thread, and RefreshMe moves the work back onto the form's thread. OK
 * validates the form, rebuilds Set from the rows, sets OkPressed and closes; the caller reads both
 * afterwards.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using System.Windows;
using System.Net.NetworkInformation;

namespace Belridex
{
	/// <summary>
	/// Summary description for MultiProxySettings.
	/// </summary>
	
	public partial class MultiProxySettings : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.NumericUpDown nudChainTime;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label lblChainTime;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblMultiProxyName;
		private System.Windows.Forms.TextBox txtMultiProxyName;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ListView lsvAnlyzedProxy;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.NumericUpDown nmiRefreshInterval;
		public System.Windows.Forms.CheckBox chkArefresh;
		private System.Windows.Forms.Label lblProxyCounter;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ToolBar tlbtnChains;
		private System.Windows.Forms.ColumnHeader clmName;
		private System.Windows.Forms.ColumnHeader clmPort;
		private System.Windows.Forms.ColumnHeader clmType;
		private System.Windows.Forms.ToolBarButton tlbtnImport;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton tlbtnRemove;
		private System.Windows.Forms.ToolBarButton tlbtnClear;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton tlbtnCutChain;
		private System.Windows.Forms.ToolBarButton tlbtnCopyChain;
		private System.Windows.Forms.ToolBarButton tlbtnPasteChain;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private System.Windows.Forms.ToolBarButton tlbtnRefresh;
		private System.Windows.Forms.ImageList ToolBarImageList;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Input when the form is opened with Open true, because Load passes it to FillControl, so
		/// it must be assigned before the form is shown; after a successful OK it holds the chain
		/// rebuilt from the rows.
		/// </summary>
		public ProxyChainSettings Set=null;					// this object is settings
		private System.Windows.Forms.Timer timerRefresh;
		/// <summary>
		/// The main form supplies the trial flag, the project proxy table, the shared copy buffer,
		/// the existing chains and the text-to-proxy parsing.
		/// </summary>
		private MainForm MyParent = null;
		private ContextMenu contextMenuImport;
		private MenuItem mnifromText;
		private MenuItem mniXmlFile;
		private ContextMenu contextMenuCopy;
		private MenuItem menuItem2;
		private MenuItem mniPaste;
		private MenuItem menuItem6;
		private MenuItem mniSelectAll;
		private MenuItem mniImportAnalyzer;
		private MenuItem mniCopy;
		private MenuItem mniCut;
		private MenuItem mniRemove;
		private ContextMenu contextMenuType;
		private ContextMenu contextMenuPorts;
		private MenuItem mni80;
		private MenuItem mni8080;
		private MenuItem mni1080;
		private MenuItem mni3128;
		private MenuItem mniOthersPorts;
		private MenuItem mniHTTP;
		private MenuItem mniHTTPS;
		private MenuItem mniSocks4;
		private MenuItem mniSocks5;
		private MenuItem mniOthersTypes;
		private ColumnHeader clmSucc;
		private ColumnHeader clmFail;
		/// <summary>
		/// Taken from the constructor; when true, Load fills the controls from Set, otherwise the
		/// form starts empty.
		/// </summary>
		private bool from_Open = false;
		/// <summary>
		/// The chain name as it was loaded, so OK can accept an unchanged name without reporting it
		/// as a duplicate of the chain itself.
		/// </summary>
		private string OldName="";

		/// <summary>
		/// Scratch list that FillTheSucc rebuilds and FillTheProxyList shows; RefreshMe only
		/// touches it on the form's thread.
		/// </summary>
		System.Collections.ArrayList AvailableProxies = new ArrayList();
		/// <summary>
		/// Stays false until OK passes validation and Set is built, so a cancel or a failed OK
		/// leaves it false.
		/// </summary>
		public bool OkPressed = false;

		public MultiProxySettings(bool Open,MainForm Papa)
		{
			// 
			// Required for Windows Form Designer support
			//

			InitializeComponent();
			MyParent = Papa;
			from_Open =Open;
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
		/// Each button is tested in its own if, so a click runs only the branch whose button
		/// matches.
		/// </summary>
		private void tlbtnChains_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			//Import Chains
			if(e.Button==this.tlbtnImport )
			{
				if(!MyParent.Trial)
				{
					// Drops the import menu directly under the clicked button by adding the
					// button's height to the y of its top-left corner.
					this.contextMenuImport.Show(this.tlbtnChains,new Point(e.Button.Rectangle.Location.X,e.Button.Rectangle.Location.Y + e.Button.Rectangle.Height));
				}
				else
				{
					RegisterNow regg = new RegisterNow("This feature has been disabled in the trial version please register your product by clicking 'Buy now'");
					regg.Show();

				}
			}

			//Clear All
			if(e.Button==this.tlbtnClear )
			{
				lsvAnlyzedProxy.Items.Clear();
				lblProxyCounter.Text=lsvAnlyzedProxy.Items.Count.ToString();
			}
			
			//Remove Selected
			if(e.Button==this.tlbtnRemove)
			{
				RemoveSelected();
			}

			//Refresh
			if(e.Button==this.tlbtnRefresh)
			{
				// RefreshMe sends itself from this worker thread to the form's own thread.
				Thread PP = new Thread(new ThreadStart(this.RefreshMe));
				PP.Start();
			}
			
			//Cut Proxies
			if(e.Button==this.tlbtnCutChain)
			{
				Cut();
			}

			//Copy Proxies
			if(e.Button==this.tlbtnCopyChain)
			{
				Copy();
			}
			
			//Paste from the clipboard
			if(e.Button==this.tlbtnPasteChain)
			{
				Paste();
			}
		}
		
		#region private void Copy()
		/// <summary>
		/// Stores the selection in the main form's shared buffer, then writes the whole buffer to
		/// the clipboard as lines of name:port:type:average:rank. Each line is prefixed with
		/// "\r\n", so the text begins with a line break. Only runs when the trial flag is off.
		/// </summary>
		private void Copy()
		{
			if(!MyParent.Trial)
			{
				try
				{
					ListViewItem[] Items=null;
					GetSelectedList(ref Items);
					// An empty selection leaves the shared buffer as it was.
					if (Items != null && Items.Length > 0)
					{
						MyParent.bufferdArrayForCopyAndPaste=Items;
					}
					
					// The text is built from the buffer, not from the selection, so with nothing
					// selected the clipboard receives the items buffered by an earlier copy or
					// cut.
					string str = "";
					foreach (ProxySettings Proxy in 
					MyParent.ConvertItemsToProxies(MyParent.bufferdArrayForCopyAndPaste))
					{
						str+="\r\n" + Proxy.MyProxyName + ":" + Proxy.MyProxyPort +":"+Proxy.MyProxyType.ToString ()  + ":" + Proxy.AverageTime.ToString() + ":" + Proxy.Rank.ToString();
					}
					Clipboard.SetDataObject(str);
				}
				catch(Exception ee)
				{
					// Any failure is swallowed; the message is only kept in a local variable.
					string err = ee.Message;
				}
			}
			else
			{
				RegisterNow regg = new RegisterNow("This feature has been disabled in the trial version please register your product by clicking 'Buy now'");
				regg.Show();

			}
		}

		#endregion

		#region private void Cut()
		/// <summary>
		/// Works like Copy, but each line carries only name:port:type, and the selected rows are
		/// removed afterwards. With nothing selected, the clipboard is rewritten from the earlier
		/// buffer and no row is removed.
		/// </summary>
		private void Cut()
		{
			if(!MyParent.Trial)
			{
				try
				{
					ListViewItem[] Items=null;
					GetSelectedList(ref Items);
					if (Items != null && Items.Length > 0)
					{
						MyParent.bufferdArrayForCopyAndPaste=Items;
					}
					
					string str = "";
					foreach (ProxySettings Proxy in 
						MyParent.ConvertItemsToProxies(MyParent.bufferdArrayForCopyAndPaste))
					{
						str+="\r\n" + Proxy.MyProxyName + ":" + Proxy.MyProxyPort +":"+Proxy.MyProxyType.ToString () ;
					}
					Clipboard.SetDataObject(str);
					// Removal comes after the clipboard write, so if SetDataObject throws, the
					// catch is reached and the rows stay.
					RemoveSelected();
				}
				catch
				{
					
				}
			}
			else
			{
				RegisterNow regg = new RegisterNow("This feature has been disabled in the trial version please register your product by clicking 'Buy now'");
				regg.Show();

			}
		}
		#endregion 

		#region private void Paste()
		/// <summary>
		/// Parses the clipboard text with the main form's ConvertStringToArrayList. If at least one
		/// proxy results, the whole list is replaced with them, because FillTheProxyList clears the
		/// rows first; nothing is appended. A clipboard without text makes this line throw, and the
		/// empty catch swallows it.
		/// </summary>
		private void Paste()
		{
			if(!MyParent.Trial)
			{
				try
				{
					string ClipboardText =System.Windows.Forms.Clipboard.GetDataObject().GetData(System.Windows.Forms.DataFormats.StringFormat).ToString();
					
					if(ClipboardText.Length > 0)
					{
						ArrayList List = this.MyParent.ConvertStringToArrayList(ClipboardText);
						if(List!=null && List.Count>0)
						{
							FillTheProxyList(List);
						}

					}
				}
				catch
				{
				}
			}
			else
			{
				RegisterNow regg = new RegisterNow("This feature has been disabled in the trial version please register your product by clicking 'Buy now'");
				regg.Show();

			}
		}
		#endregion

		#region public void SelectAll()
		/// <summary>
		/// Marks every row selected, which raises SelectedIndexChanged and so enables the cut, copy
		/// and remove controls.
		/// </summary>
		public void SelectAll()
		{
			try
			{
				foreach(ListViewItem Item in this.lsvAnlyzedProxy.Items)
				{
					Item.Selected=true;
				}
			}
			catch
			{
			}
		}
		#endregion

		private void MultiProxySettings_Load(object sender, System.EventArgs e)
		{
			if(from_Open)
			{
				FillControl(Set);
			}		
		}

		#region private void FillTheSucc()
		/// <summary>
		/// Rebuilds AvailableProxies from the project table, keeping only proxies whose
		/// AnalyzeState is 3. In trial mode the size check runs before each entry, so once 10 are
		/// collected a modal notice appears and the loop stops; for example, 15 successes yield 10
		/// rows. An exception leaves whatever had been collected so far.
		/// </summary>
		private void FillTheSucc()
		{
			try
			{
				AvailableProxies.Clear();	
				foreach(ProxySettings P in this.MyParent.ProjectProxyTable.Values)
				{
					if(MyParent.Trial && AvailableProxies.Count==10)
					{
						RegisterNow regg = new RegisterNow("Sorry, this is a trial version,you can add only 10 proxies in the list,if you want more proxies buy by clicking 'Buy now'");
						regg.ShowDialog ();
						break;
					}
					//success
					if(P.AnalyzeState==3)
					{
						AvailableProxies.Add(P);
					}
				}
			}
			catch
			{
			}
		}
		#endregion

		#region private void FillTheProxyList(System.Collection.ArrayList Proxies)
		/// <summary>
		/// Replaces all rows with one row per proxy, in the column order name, port, type, success
		/// count, fail count, each with image index 4. btnOk and the Select methods read SubItems
		/// by these positions, so the order must stay in step with them. The counter label is
		/// updated after the loop.
		/// </summary>
		private void FillTheProxyList(System.Collections.ArrayList Proxies)
		{
			try
			{
				lsvAnlyzedProxy.Items.Clear();
				foreach(ProxySettings OneProxy in Proxies)
				{
					lsvAnlyzedProxy.Items.Add(new ListViewItem(new string[]
						{  OneProxy.MyProxyName,
						   OneProxy.MyProxyPort,	
						   OneProxy.MyProxyType.ToString (),OneProxy.SuccessCount.ToString () ,OneProxy.FailCount.ToString ()}, 4));
				}
				lblProxyCounter.Text=lsvAnlyzedProxy.Items.Count.ToString();
				
			}
			catch
			{
			}
		}

		#endregion

		#region private void RefreshMe()
		/// <summary>
		/// Started on a worker thread from the toolbar, the menu and the timer; it runs on the
		/// form's own thread, so two refreshes never overlap on AvailableProxies.
		/// </summary>
		private void RefreshMe()
		{
			// Off the form's thread, Invoke runs this method again synchronously on the form's
			// thread, and the worker returns without doing anything more.
			if(InvokeRequired)
			{
				Invoke(new MethodInvoker(RefreshMe));
				return;
			}
			// FillTheSucc has to run first so that the list shows the freshly rebuilt
			// AvailableProxies.
			FillTheSucc();				
			FillTheProxyList(this.AvailableProxies);
		}
		#endregion

		#region private void FillControl(ProxyChainSettings Set)
		/// <summary>
		/// Loads an existing chain. The name is also kept in OldName, the change time is passed
		/// through its string form into the decimal control, and the chain's proxies become the
		/// rows. A change time outside the control's range makes the Value assignment throw.
		/// </summary>
		private void FillControl(ProxyChainSettings Set)
		{
			OldName=this.txtMultiProxyName.Text=Set.ChainName;
			nudChainTime.Value=decimal.Parse(Set.ChangeChain.ToString ());
			FillTheProxyList(Set.Proxies);
		}

		#endregion

		#region public void RemoveSelected()
		/// <summary>
		/// Removes the selected rows, disables the remove button once no rows are left, and
		/// refreshes the counter.
		/// </summary>
		public void RemoveSelected()
		{
			if(lsvAnlyzedProxy.SelectedItems.Count>0)
			{
				foreach(ListViewItem Item in lsvAnlyzedProxy.SelectedItems)
				{
					Item.Remove ();
				}
			}
			if(lsvAnlyzedProxy.Items.Count==0)
			{
				this.tlbtnRemove.Enabled=false;
			}
			this.lblProxyCounter.Text=lsvAnlyzedProxy.Items.Count.ToString();
		}
		#endregion

		#region public void GetSelectedList(ref ListViewItem[] ret)
		/// <summary>
		/// Fills ret with clones of the selected rows, so the shared buffer does not hold this list
		/// view's own items. An empty selection gives a zero-length array, never null.
		/// </summary>
		public void GetSelectedList(ref ListViewItem[] ret)
		{
			ret=new ListViewItem[lsvAnlyzedProxy.SelectedItems.Count];
			int Index =0;
			foreach( ListViewItem item in this.lsvAnlyzedProxy.SelectedItems )
			{
				ret[Index]=(ListViewItem)item.Clone();
				Index++;
			}
		}
		#endregion
		
		/// <summary>
		/// Outside trial mode, checking the box sets the timer from the seconds value (for example
		/// 30 becomes 30000 ms) and enables both the timer and the interval control; unchecking
		/// disables both. In trial mode, checking shows a modal notice and unchecks the box, which
		/// runs this handler again with Checked false, and that pass does nothing.
		/// </summary>
		private void chkArefresh_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!MyParent.Trial)
			{
				if(chkArefresh.Checked )
				{
					int Interval = System.Convert.ToInt32(this.nmiRefreshInterval.Value) * 1000;
					this.timerRefresh.Interval  =Interval;
					this.nmiRefreshInterval.Enabled = this.timerRefresh.Enabled =true;
				
				}
				else
				{
					this.nmiRefreshInterval.Enabled = this.timerRefresh.Enabled =false;
				}
			}
			else
			{
				if(this.chkArefresh.Checked)
				{
					RegisterNow regg = new RegisterNow("This feature has been disabled in the trial version please register your product by clicking 'Buy now'");
					regg.ShowDialog();
					this.chkArefresh.Checked =false;
				}
			}
		}

		/// <summary>
		/// Keeps the timer in step with the seconds control, for example 5 becomes 5000 ms.
		/// Timer.Interval rejects values below 1, so the control's minimum has to stay at 1 or
		/// more.
		/// </summary>
		private void nmiRefreshInterval_ValueChanged(object sender, System.EventArgs e)
		{
			int Interval = System.Convert.ToInt32(this.nmiRefreshInterval.Value) * 1000;
			this.timerRefresh.Interval  =Interval;
		}

		/// <summary>
		/// Each tick starts a new worker thread, and RefreshMe sends the work straight back to the
		/// form's thread.
		/// </summary>
		private void timerRefresh_Tick(object sender, System.EventArgs e)
		{
			Thread PP = new Thread(new ThreadStart(this.RefreshMe));
			PP.Start();
		}

		/// <summary>
		/// Keeps the remove, copy and cut toolbar buttons and their three menu items enabled
		/// exactly while at least one row is selected.
		/// </summary>
		private void lsvAnlyzedProxy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(lsvAnlyzedProxy.SelectedItems.Count>0)
				{
					this.tlbtnRemove.Enabled  =this.tlbtnCopyChain.Enabled =this.tlbtnCutChain.Enabled =this.mniCopy.Enabled =this.mniCut.Enabled =this.mniRemove.Enabled =true;
				}
				else
				{
					this.tlbtnRemove.Enabled  =this.tlbtnCopyChain.Enabled =this.tlbtnCutChain.Enabled =this.mniCopy.Enabled =this.mniCut.Enabled =this.mniRemove.Enabled =false;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Checks run in this order: the name is not empty; the name does not match an existing
		/// chain, ignoring case, unless it equals OldName ignoring case; at least one row exists.
		/// Each failure shows a message and returns with the form still open.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				//empty name
				if(this.txtMultiProxyName.Text.Length <= 0)
				{
					System.Windows.Forms.MessageBox.Show(this,"Plesae specify a name for the new MultiProxy",
						"invalid name",MessageBoxButtons.OK,MessageBoxIcon.Information);
					return;
				}
				//check existing names
				if(this.txtMultiProxyName.Text.ToLower()!=OldName.ToLower())
				{
					foreach(ProxyChainSettings Chain in MyParent.AvilableMultiProxies)
					{
						if(this.txtMultiProxyName.Text.ToLower()==Chain.ChainName.ToLower())
						{
							System.Windows.Forms.MessageBox.Show(this,"Plesae specify another name for the new MultiProxy,this name is already exists",
								"Existing name",MessageBoxButtons.OK,MessageBoxIcon.Information);
							this.txtMultiProxyName.Focus ();
							return;	
						}
					}
				}
				//no proxies
				if(lsvAnlyzedProxy.Items.Count <=0)
				{
					System.Windows.Forms.MessageBox.Show(this,"You must have at least one proxy to create the MultiProxy",
						"Multi Proxy",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
				// Creates the chain from the name, the constant 1, the change time parsed from the
				// control's text, and two empty lists; the third list is sized to the row count
				// and receives the proxies below.
				Set=new ProxyChainSettings(this.txtMultiProxyName.Text,1,int.Parse (this.nudChainTime.Value.ToString())
					,new ArrayList(0),new ArrayList(0),new ArrayList(this.lsvAnlyzedProxy.Items.Count ));
				foreach(ListViewItem Proxy in lsvAnlyzedProxy.Items)
				{
					// Reads back the columns that FillTheProxyList wrote: the type text goes
					// through GetTypeByString and the counts through int.Parse. A count that is
					// not a number throws into the catch, which shows the message and leaves the
					// form open with OkPressed false.
					ProxySettings PS = new ProxySettings(Proxy.Text,Proxy.SubItems[1].Text,ProxyAnalyzerClass.GetTypeByString(Proxy.SubItems[2].Text));
					PS.SuccessCount=int.Parse(Proxy.SubItems[3].Text );
					PS.FailCount=int.Parse(Proxy.SubItems[4].Text );
					Set.Proxies.Add(PS);
				}
			}
			catch(Exception Ex)
			{
				System.Windows.Forms.MessageBox.Show(this,Ex.Message,"Multi Proxy",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			OkPressed = true;
			this.Close();
		}

		/// <summary>
		/// Imports proxies from a text file parsed by the main form. A proxy is kept only if its
		/// name is not already a key in the project table; kept proxies are marked AnalyzeState 3,
		/// added to that table and shown. The key is the name alone, so a later entry with the same
		/// name and a different port is skipped. The rows are replaced with just the newly added
		/// proxies.
		/// </summary>
		private void mnifromText_Click(object sender, System.EventArgs e)
		{
			if(!MyParent.Trial)
			{
				try
				{
					OpenFileDialog ofd = new OpenFileDialog();
					ofd.Title = "Chose the text file to import from:";
					ofd.Filter = "Text files (*.txt)|*.txt";
					if (ofd.ShowDialog() == DialogResult.OK)
					{
						this.Cursor  =Cursors.WaitCursor ;
						SavingManager Manager = new SavingManager();	
						ArrayList ProxiesStringList = new ArrayList();
						ProxiesStringList = this.MyParent.ConvertStringToArrayList(Manager.ImportFileText (ofd.FileName));
						ArrayList Proxies= new ArrayList();
						this.Cursor =Cursors.WaitCursor ;					
						foreach(ProxySettings P in ProxiesStringList)
						{
							//add the proxy if there is no same proxy
							//if that proxy dosnot exist on the chain Project
							if(this.MyParent.ProjectProxyTable.ContainsKey(P.MyProxyName)==false)
							{
								P.AnalyzeState=3;	// success
								MyParent.ProjectProxyTable.Add(P.MyProxyName,P);
								Proxies.Add(P);
							}
						}
						this.FillTheProxyList(Proxies);
						this.Cursor =Cursors.Default ;					
					}
				}
				catch (Exception exc)
				{
					this.Cursor =Cursors.Default ;
					System.Windows.Forms.MessageBox.Show(this,exc.Message,"Multi Proxy",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
			else
			{
				RegisterNow regg = new RegisterNow("This feature has been disabled in the trial version please register your product by clicking 'Buy now'");
				regg.Show();
			}
		}

		/// <summary>
		/// Same as the text import but for an XML file: the line-based reader is tried first, and
		/// the group-based reader only when the first gives nothing. If both give nothing, the
		/// method returns and the list is left as it was.
		/// </summary>
		private void mniXmlFile_Click(object sender, System.EventArgs e)
		{
			if(!MyParent.Trial)
			{
				OpenFileDialog ofd = new OpenFileDialog();
				ofd.Title = "Chose the xml file to import from:";
				ofd.Filter = "Xml files (*.xml)|*.xml";
				if (ofd.ShowDialog() == DialogResult.OK)
				{
					try
					{
						SavingManager Manager = new SavingManager();
						
						ArrayList ProxiesStringList = new ArrayList();
						ProxiesStringList = Manager.ImportFromXmlFileLines(ofd.FileName);
						if(ProxiesStringList==null || ProxiesStringList.Count <=0)
						{
							ProxiesStringList = Manager.ImportFromXmlFileGroups(ofd.FileName );
							if(ProxiesStringList==null || ProxiesStringList.Count <=0)
							{
								return;
							}
						}
						ArrayList Proxies= new ArrayList();
						
						foreach(ProxySettings P in ProxiesStringList)
						{
							//add the proxy if there is no same proxy
							//if that proxy dosnot exist on the chain Project
							if(this.MyParent.ProjectProxyTable.ContainsKey(P.MyProxyName)==false)
							{
								P.AnalyzeState=3;	// success
								MyParent.ProjectProxyTable.Add(P.MyProxyName,P);
								Proxies.Add(P);
							}
						}
						FillTheProxyList(Proxies);
						this.Cursor =Cursors.Default ;					
					}
					catch (Exception exc)
					{
						System.Windows.Forms.MessageBox.Show(this,exc.Message,"Multi Proxy",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
			else
			{
				RegisterNow regg = new RegisterNow("This feature has been disabled in the trial version please register your product by clicking 'Buy now'");
				regg.Show();
			}
		}

		private void mniCut_Click(object sender, System.EventArgs e)
		{
           Cut();
		}

		private void mniCopy_Click(object sender, System.EventArgs e)
		{
			Copy();
		}

		private void mniPaste_Click(object sender, System.EventArgs e)
		{
			Paste();
		}


		private void mniSelectAll_Click(object sender, System.EventArgs e)
		{
			SelectAll();
		}

		/// <summary>
		/// Runs the same worker-thread refresh as the toolbar's Refresh button.
		/// </summary>
		private void mniImportAnalyzer_Click(object sender, System.EventArgs e)
		{
			Thread PP = new Thread(new ThreadStart(this.RefreshMe));
			PP.Start();
		}

		private void mniRemove_Click(object sender, System.EventArgs e)
		{
			RemoveSelected();
		}

		#region Select Methodes
		
		//Ports
		private void SelectPorts(string Type)
		{
			// Adds every row whose trimmed port text equals the given text to the selection; rows
			// that were already selected stay selected.
			foreach(ListViewItem Item in this.lsvAnlyzedProxy.Items )
			{
				if (Item.SubItems[1].Text.Trim() == Type)
				{
					Item.Selected=true;
				}
			}
		}
		/// <summary>
		/// Selects the rows whose port is none of 80, 8080, 1080 and 3128, which covers the "other"
		/// ports.
		/// </summary>
		private void SelectNonePorts()
		{
			foreach(ListViewItem Item in this.lsvAnlyzedProxy.Items )
			{
				if (Item.SubItems[1].Text.Trim() != "80"
					&& Item.SubItems[1].Text.Trim() != "8080"
					&& Item.SubItems[1].Text.Trim() != "1080"
					&& Item.SubItems[1].Text.Trim() != "3128")
				{
					Item.Selected=true;
				}
			}
		}
		/// <summary>
		/// Returns a popup point under a column header. x is the sum of the widths of the columns
		/// before index, so widths 120 and 60 give x = 180 for index 2; y is the list's top minus
		/// 7.
		/// </summary>
		private Point GetLocation(int index)
		{
			int x =0;
			int y=0;
			for(int i=0;i<index;i++)
			{
				x+=this.lsvAnlyzedProxy.Columns[i].Width ;
			}
			y = this.lsvAnlyzedProxy.Location.Y -7;
			return new Point(x,y);
		}
		//Types
		private void SelectTypes(string Type)
		{
			// Type counterpart of SelectPorts, comparing against the third column.
			foreach(ListViewItem Item in this.lsvAnlyzedProxy.Items )
			{
				if (Item.SubItems[2].Text.Trim() == Type)
				{
					Item.Selected=true;
				}
			}
		}
		private void SelectNoneTypes()
		{
			// Selects rows whose type is none of HTTP, HTTPS, SOCKS4 and SOCKS5, for example
			// UnKnown or UnResolved.
			foreach(ListViewItem Item in this.lsvAnlyzedProxy.Items )
			{
				if (Item.SubItems[2].Text.Trim() != "HTTP"
					&& Item.SubItems[2].Text.Trim() != "HTTPS"
					&& Item.SubItems[2].Text.Trim() != "SOCKS4"
					&& Item.SubItems[2].Text.Trim() != "SOCKS5")
				{
					Item.Selected=true;
				}
			}
		}

		#endregion


		private void mniHTTP_Click(object sender, System.EventArgs e)
		{
			// The handler uses the clicked item's own text as the value to match, so that text
			// must equal the type column exactly as ProxyType.ToString writes it.
			this.SelectTypes(((MenuItem)sender).Text );
		}

		private void mniOthersTypes_Click(object sender, System.EventArgs e)
		{
			this.SelectNoneTypes ();
		}

		private void mni80_Click(object sender, System.EventArgs e)
		{
			// As with the type items, the clicked item's text must equal the trimmed port text
			// exactly.
			this.SelectPorts(((MenuItem)sender).Text );
		}

		private void mniOthersPorts_Click(object sender, System.EventArgs e)
		{
			this.SelectNonePorts ();
		}

		/// <summary>
		/// Clicking the port or type header drops the matching select menu under that header;
		/// clicks on other columns do nothing.
		/// </summary>
		private void lsvAnlyzedProxy_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			try
			{
				if(e.Column==1)
				{
					this.contextMenuPorts.Show(this.lsvAnlyzedProxy,GetLocation(1));
				}
				if(e.Column==2)
				{
					this.contextMenuType.Show(this.lsvAnlyzedProxy,GetLocation(2));
				}
			}
			catch{}

		}
	}
}
