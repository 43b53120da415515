/*
 * Main window of a proxy tool. It keeps one shared table of proxies, ProjectProxyTable, keyed by
 * the host text followed by the port text, and moves those proxies through hunting, analyzing,
 * listeners, chains, multi-proxy lists and application capture. The constructor loads the saved
 * project into the table and into each panel's lists, and closing saves it back. URL hunting runs
 * worker threads that take pending URLs from MyUrlTable, download and parse each page, add new
 * proxies to the table and queue the page's links one level deeper until MaxDepth. Analyzer
 * workers take entries whose AnalyzeState is 1, mark them 2 and test them through
 * ProxyAnalyzerClass, ending at 3 or 4, while a watcher thread stops the workers once no entry is
 * left in state 1 or 2. Clicking a left-hand label or a Tools menu item calls a Show method, which
 * brings that tool's panel to the front and refills the File import and export submenus.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Reflection;

using ProxyHuntControl;
using ProxyCM;
using ProxyChainControl;
using ProxyServerControl;
using ProxyAnalyzerControl;
using ProxyCapControl;
using MultiServerControl;
using Microsoft.Win32;

namespace Belridex
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Designer controls
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem mniFile;
		private System.Windows.Forms.MenuItem mniEdit;
		private System.Windows.Forms.MenuItem mniTools;
		private System.Windows.Forms.MenuItem mniHelp;
		private System.Windows.Forms.ImageList ProxyToolsImages;
		private System.Windows.Forms.ImageList ToolBarImageList;
		private System.Windows.Forms.ImageList ToolBarEditImageList;
		private System.Windows.Forms.Timer GCTimer;
		private System.Diagnostics.PerformanceCounter performanceCounter1;
		private System.Windows.Forms.ImageList PanelimageList;
		private System.Windows.Forms.Panel pnlLeftMain;
		private System.Windows.Forms.Label lblCap;
		private System.Windows.Forms.Label lblChain;
		private System.Windows.Forms.Label lblMulty;
		private System.Windows.Forms.Label lblServer;
		private System.Windows.Forms.Label lblAnalyzer;
		private System.Windows.Forms.Label lblHunt;
		private System.Windows.Forms.Panel pnlLeft;
		private System.Windows.Forms.Timer ServerTimer;
		private System.Windows.Forms.Timer AutoSaveTimer;
		private System.Windows.Forms.Timer MaxMin;
		private System.Windows.Forms.Timer AutoSaveAnalyzer;
		private System.ComponentModel.IContainer components;
		#endregion

		#region Fields
		/// <summary>
		/// File menu entries whose submenus are emptied by ClearMenues and refilled by ShowHunt and
		/// ShowAnalyzer with clones of the front panel's context menu items. Every other Show
		/// method disables both entries, so they are usable only while Hunt or Analyzer is in
		/// front.
		/// </summary>
		private RichMenuItem		FileImportMenu, FileExportMenu;
		
		/// <summary>
		/// Files waiting for folder hunting, keyed by full path. AddDir rebuilds the table when it
		/// is called at depth 0, and GetAvailableFile sets HuntFinish on each entry it hands out
		/// instead of removing it.
		/// </summary>
		private Hashtable MyDirTable;
		/// <summary>
		/// Pending URLs for URL hunting, keyed by path. GetAvailableUri removes each entry it hands
		/// out, so the table holds only URLs not yet started. It is saved with the project, and
		/// LoadMe shows what remains as Ready rows.
		/// </summary>
		private Hashtable MyUrlTable = new Hashtable();
	
		/// <summary>
		/// Trial mode: hunting stops at 100 proxies, copy, cut and paste show the registration
		/// prompt, and chains, listeners and multi-proxy lists are limited to one each.
		/// MainForm_Load sets it to false, and only the Register menu can set it back to true.
		/// </summary>
		public bool Trial = false;

		/// <summary>
		/// Hunting worker threads, indexed by the number stored in each thread's Name. btnBeginHunt
		/// sizes the array to MaxThreads, DoWork fills every slot, and DoOneWork refills a slot
		/// whose index an idle worker left in MyQue.
		/// </summary>
		private Thread[] ThreadsArray = null;
        /// <summary>
        /// Thread running DoHuntToFolder, created by DoDirWork. stopThreads aborts it when folder
        /// mode is active.
        /// </summary>
        private Thread RunDirHunt = null;
        /// <summary>
        /// Thread running DoHuntToFile for the single file chosen in mniHuntFromFile_Click.
        /// </summary>
        private Thread RunFileHunt = null;
        /// <summary>
        /// Thread running DoWork, which starts the URL hunting workers and the two watcher threads.
        /// </summary>
        private Thread HuntMainThread = null;


        /// <summary>
        /// Deepest link level that is followed, copied from the hunt control when a hunt begins.
        /// With MaxDepth 1, the start URL (depth 0) queues its links at depth 1; those pages are
        /// parsed for proxies but their links are not queued. AddDir uses the same limit for
        /// subfolders.
        /// </summary>
        private int MaxDepth = 0;
        /// <summary>
        /// Number of URL hunting workers. It also serves as the idle threshold in
        /// checkFinishThreads. RunMyParser sets it to 0 when the trial limit is hit, so DoHunt no
        /// longer queues its index (queue count below 0 is never true).
        /// </summary>
        private int MaxThreads = 1;
        /// <summary>
        /// Filled through ref by the controls' GetSelectedList before copy and cut. Its initial
        /// single null slot is skipped by ConvertItemsToProxies, whose try catches the null access.
        /// </summary>
        public ListViewItem[] bufferdArrayForCopyAndPaste = new ListViewItem[1];
        /// <summary>
        /// Passed to ParsingPageTogetHref. HuntNow copies it from the Exclude checkbox when URL
        /// hunting starts, so changing the box during a hunt has no effect until the next Begin.
        /// </summary>
        private bool ExculdeForiegnServer = false;
        /// <summary>
        /// Set together with ParseFolder by the file and folder pickers; exactly one of the two is
        /// true after a pick. When URL mode is off, they choose between DoHuntToFileThreads and the
        /// folder path in HuntNow, HuntValidation and stopThreads.
        /// </summary>
        private bool ParseFile = false;
        private bool ParseFolder = false;
        public Hashtable ProjectProxyTable = new Hashtable();
		private RichMenuItem HelpRegistertMenu;
		/// <summary>
		/// Chains, multi-proxy lists, listeners and capture applications, kept in the same order as
		/// their panel's ListView rows. Edit and remove code addresses them by row index.
		/// </summary>
		public ArrayList AvilableChains = new ArrayList();
        public ArrayList AvilableListeners = new ArrayList();
        public ArrayList AvilableMultiProxies = new ArrayList();
        /// <summary>
        /// One ListenerActivation per entry of AvilableListeners, at the same index. AddListener,
        /// EditListener, RemoveListeners and the clear commands change both lists together to keep
        /// that pairing, which the server and capture panels rely on.
        /// </summary>
        public ArrayList AvilableServersForCom = new ArrayList();
        public ArrayList AvilableCap = new ArrayList();
		/// <summary>
		/// Type id of the listener chosen in the capture combo, set by
		/// cmbTypes_SelectedIndexChanged and passed to ProCap.AddFiles when an application is
		/// hooked.
		/// </summary>
		private int CapProxyType = 0;
		private ProxyCapCM ProCap = new ProxyCapCM();
		/// <summary>
		/// Recent URLs read by ShowHunt from the Cash store to fill the hunt control's history
		/// list.
		/// </summary>
		private ArrayList CashUri;
        /// <summary>
        /// Settings saved with the project. SetTheProgectSettings copies the controls into it and
        /// GetTheProgectSettings copies it back and sets the auto-save timers.
        /// </summary>
        private ProjectSettings MyProjectSettings = new ProjectSettings();
        /// <summary>
        /// Watcher thread running CheckFinishAnalyzing, started by PreparePlayAnalyzing.
        /// </summary>
        private Thread ThreadCheckFinishAnalyzing;
        /// <summary>
        /// Watcher threads of URL hunting: checkFinishThreads ends the hunt when all workers are
        /// idle, and InterNetConnection pauses it when the connection drops.
        /// </summary>
        private Thread CheckHuntFinish;
        private Thread ConnectionThread;		
		/// <summary>
		/// One analyzer object shared by every analyzer and refresh thread.
		/// </summary>
		private ProxyAnalyzerClass analyzerClass = new ProxyAnalyzerClass();
		/// <summary>
		/// Analyzer worker threads. The constructor sizes the array to 100, and IntializeThreads
		/// fills it from analyzerThreadCounter upward.
		/// </summary>
		Thread[] ThreadsAnalyzingArray = null;
		/// <summary>
		/// Number of analyzer threads created in the current session. It bounds the stop, pause and
		/// resume loops, and only PreparePlayAnalyzing resets it to 0.
		/// </summary>
		private int analyzerThreadCounter = 0;


		/// <summary>
		/// Stop request read by the analyzer workers after they take a proxy and again before they
		/// record a result. Stop methods set it to true; Prepare and Resume set it to false.
		/// </summary>
		private bool StopThreadsAnalyzing = false;
		/// <summary>
		/// True when no analyzing session is set up. Play then calls PreparePlayAnalyzing instead
		/// of ResumeAnalyzing, and hunting code starts a session when the first proxy enters an
		/// empty table.
		/// </summary>
		private bool PlayFotFirstTime = true;
		/// <summary>
		/// Running count of failed analyses shown in the analyzer's Fail field. ShowAnalyzer and
		/// RemoveThisFromHash overwrite the shown value with the count of state-4 entries.
		/// </summary>
		private int FailedProxies = 0;
		/// <summary>
		/// Next analyzed-list row to hand to a refresh thread. It is read and incremented under
		/// lock(this) so each thread claims a different row.
		/// </summary>
		private int ProxyAnalyzedIndex = 0;
		private Wiating WaitMe = new Wiating();
		/// <summary>
		/// Number of refresh threads that have finished, incremented with Interlocked. When it
		/// reaches the analyzed-row count, the progress bar stops and Play is enabled again.
		/// </summary>
		private int CounterRedresh = 0;
		/// <summary>
		/// Set to true by GetAvailableUri when it finds no pending URL and to false when it hands
		/// one out. checkFinishThreads and the worker-restart loops in RunMyParser read it.
		/// </summary>
		private bool FinishedHunt = false;
		/// <summary>
		/// Indexes of hunting workers that exited because no URL was pending. DoOneWork dequeues
		/// one and starts a new thread in that slot, and checkFinishThreads treats a queue of
		/// MaxThreads entries as all workers idle.
		/// </summary>
		private Queue MyQue = new Queue();
		private bool StopPressed = false;
		/// <summary>
		/// 1 while the hunt control's "using analyzer" box is checked, 0 otherwise. At 1, hunted
		/// proxies go straight to the analyzer's list instead of the hunt list. The value is also
		/// passed to each parser call.
		/// </summary>
		public int ExportToAnalyzerState = 0;
		/// <summary>
		/// Index of the running listener whose chain tree ServerTimer refreshes; -1 means none, and
		/// ShowServerLog then returns at once.
		/// </summary>
		private int ServerSelectedIndex = -1;
		/// <summary>
		/// Makes RunMyParser show the trial registration prompt once per session; later hits of the
		/// limit only stop the hunt.
		/// </summary>
		private bool TrialFirstTime = true;

		#endregion

		#region Flags
		/// <summary>
		/// Which tool panel is in front. Switch compares it with the target to skip a redundant
		/// switch, and the Edit and File menu handlers use it to route to the front panel.
		/// </summary>
		private ProxyLables CurrentLable = ProxyLables.lblHunt;
		/// <summary>
		/// The six tool controls. Each is hosted by the panel of the same name and raises the
		/// events wired in the Set...Events methods.
		/// </summary>
		private HuntControl huntControl = new HuntControl();
		private ChainControl chainControl = new ChainControl();
		private ServerControl serverControl = new ServerControl();
		private AnalyzerControl analyzerControl = new AnalyzerControl();
		private CapControl capControl = new CapControl();
		private MultiControl multiControl = new MultiControl();
		#endregion

		#region Panel Controls
		/// <summary>
		/// Host panels, one per tool. AddControls fills them and each Show method docks its panel
		/// to Fill and brings it to the front.
		/// </summary>
		private System.Windows.Forms.Panel pnlHunt = new Panel();
		private System.Windows.Forms.Panel pnlAnalyzer = new Panel();
		private System.Windows.Forms.Panel pnlServer = new Panel();
		private System.Windows.Forms.Panel pnlMulti = new Panel();
		private System.Windows.Forms.Panel pnlCap = new Panel();
		private System.Windows.Forms.Panel pnlChain = new Panel();
		#endregion

		#region Splash class
		/// <summary>
		/// Static because Main shows the splash screen before the form exists, and MainForm_Load
		/// closes it once the form is loaded.
		/// </summary>
		private static SplashScreen Splach;
		#endregion

		#region Inisilzer code
		/// <summary>
		/// Constructor order matters. The designer controls must exist before the events are wired,
		/// the menus must exist before any Show method enables them, the panels must be added
		/// before they are shown, and the project must be loaded before the panels are first shown.
		/// </summary>
		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			#region Seting Events

			// Events are wired before LoadMe. When GetTheProgectSettings sets chkUsingAnalyzer to
			// a saved true value, its CheckedChanged handler runs, so ExportToAnalyzerState
			// matches the loaded setting.
			SetHunterEvents();
			SetAnalyzerEvents();
			SetChainEvents();
			SetServerEvents();
			SetMultiProxyEvents();
			SetCapEvents();
			
			#endregion

			// Must run before the Show calls below, because they set Enabled on FileImportMenu and
			// FileExportMenu, which addMenues creates.
			addMenues();
			AddControls();
			// 100 slots: IntializeThreads writes indexes up to the requested thread count minus
			// one.
			ThreadsAnalyzingArray = new Thread[100];
			#region Loading files
			LoadMe();				
			#endregion
			#region Switching
			// Each Show method runs once so its panel is docked and set up. ShowHunt runs last to
			// leave Hunt in front. CurrentLable is set by hand because the Show methods do not
			// change it.
			ShowAnalyzer();
			ShowCap();
			ShowChain();
			ShowServer();
			ShowMulti();
			ShowHunt();
			CurrentLable = ProxyLables.lblHunt;
			#endregion

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// The splash screen is shown before the form is built, so it stays up while the
			// constructor loads the project.
			Splach = new SplashScreen();
			Splach.Show();
			try
			{
				// An exception thrown while the form is built or while the message loop runs ends
				// here with the error box, after which Main returns.
				Application.Run(new MainForm());
			}
			catch(Exception ex)
			{
				MessageBox.Show("Sorry,the Application couldn't be started because of some internal errors.Please contact the support team\r\n " + ex.Message,
					"Belridex Team - Error Code 102",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			Splach.Close();
			// Trial starts false at every load; only the Register menu can turn trial mode back
			// on.
			Trial = false;
		}
		private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Answering No cancels the close and keeps the application and its running tasks
			// alive.
			if(MessageBox.Show(this,"You are about to close the application and this will stop any running tasks\r\nAre you sure you want to exit?",
				"Confirm..",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No)
			{
				e.Cancel = true;
				return;
			}
			// Save runs before Environment.Exit. Exit also ends any hunting and analyzer threads
			// that are not background threads. A project that can't be saved is told first.
			if(!Save() && MessageBox.Show(this,"The project couldn't be saved in " + Application.StartupPath + "\r\nDo you want to exit anyway?",
				"Belridex",MessageBoxButtons.YesNo,MessageBoxIcon.Warning) == DialogResult.No)
			{
				e.Cancel = true;
				return;
			}
			Environment.Exit(0);
		}
		#endregion

		#region Loading and saving
		///<summary>
		///Load the saved project (proxies, urls, chains, listeners, applications and settings)
		///</summary>
		private void LoadMe()
		{
			// Any exception while loading is swallowed. Fields already assigned keep their loaded
			// values and the rest keep their initial values, so a missing or unreadable project
			// file starts an empty project.
			try
			{
				SerializeSettings Loader = new SerializeSettings();
				SerializseMe Data = new SerializseMe();
				Loader.LoadData(ref Data,Application.StartupPath);

				// Each collection that the loaded data leaves null is replaced by an empty one, so
				// later code can iterate and add without null checks.
				ProjectProxyTable = Data.AllProxies;
				if(ProjectProxyTable == null)
					ProjectProxyTable = new Hashtable();
				MyUrlTable = Data.UrlsList;
				if(MyUrlTable == null)
					MyUrlTable = new Hashtable();
				AvilableChains = Data.Chains;
				if(AvilableChains == null)
					AvilableChains = new ArrayList();
				AvilableMultiProxies = Data.Mulit;
				if(AvilableMultiProxies == null)
					AvilableMultiProxies = new ArrayList();
				AvilableListeners = Data.Listeners;
				if(AvilableListeners == null)
					AvilableListeners = new ArrayList();
				AvilableCap = Data.Cap;
				if(AvilableCap == null)
					AvilableCap = new ArrayList();

				// One ListenerActivation per listener, in the same order, which builds the index
				// pairing between AvilableListeners and AvilableServersForCom.
				foreach (ProxyServerSettings listener in AvilableListeners)
					AvilableServersForCom.Add(new ListenerActivation(listener));

				MyProjectSettings = Data.MyProjectSettings;
				if(MyProjectSettings == null)
					MyProjectSettings = new ProjectSettings();

				// The table is split into the hunt list, the analyzer's waiting list and the
				// analyzed list by filters on the loaded data. ConvertProxiesToItems puts state-2
				// entries back to 1 as it builds the rows.
				ArrayList hunted = Data.GetHuntedProxies(ProjectProxyTable);
				huntControl.FillTheHuntedList(ConvertProxiesToItems(hunted));
				analyzerControl.FillTheHuntedList(ConvertProxiesToItems(Data.GetTheRequestAnalyzingProxies(ProjectProxyTable)));
				analyzerControl.FillTheAnalyzedList(ConvertProxiesToItems(Data.GetAnalyzedProxies(ProjectProxyTable)));
				chainControl.FillTheList(ConvertChainsToItems(AvilableChains));
				multiControl.FillTheList(ConvertMultiToItems(AvilableMultiProxies));
				serverControl.FillTheList(ConvertListernersToItems(AvilableListeners));
				capControl.FillTheList(ConvertCapsToItems(AvilableCap));
				// The URLs still pending in MyUrlTable become Ready rows in the URL list.
				LoadUriToUrlList();
				// The saved settings are pushed into the controls after the lists are filled; this
				// also turns the auto-save timers on or off.
				GetTheProgectSettings();
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
		}
		///<summary>
		///Save the current project; false when it couldn't be written
		///</summary>
		private bool Save()
		{
			// Returns true only if SaveData completed. Any exception, such as a folder that cannot
			// be written, is swallowed and gives false, which MainForm_Closing reports.
			try
			{
				// Every capture application is saved unhooked, which matches ConvertCapsToItems
				// showing "UnHooked" for each one on load.
				foreach (ProxyCapSetting cap in AvilableCap)
					cap.Hook = false;
				// The current control values are copied into MyProjectSettings first, so the saved
				// settings match what is on screen.
				SetTheProgectSettings();
				SerializeSettings Saver = new SerializeSettings();
				SerializseMe Data = new SerializseMe(ProjectProxyTable,MyUrlTable,AvilableChains,AvilableMultiProxies,AvilableListeners,AvilableCap,MyProjectSettings);
				Saver.SaveData(Data,Application.StartupPath);
				return true;
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
			return false;
		}
		///<summary>
		///Copy the values of the controls to the project settings
		///</summary>
		private void SetTheProgectSettings()
		{
			try
			{
				// Reads the controls in this order. An exception on one read leaves that field and
				// every later one unchanged.
				MyProjectSettings.AnalyzerIntervalRefressh = Convert.ToInt32(analyzerControl.nmiRefreshInterval.Value);
				MyProjectSettings.AnalyzerMaxFailsNo = analyzerControl.MaximumFails;
				MyProjectSettings.AnalyzerNoTrials = analyzerControl.NumberOfTrials;
				MyProjectSettings.AnalyzerThreadsNo = analyzerControl.WorkinThread;
				MyProjectSettings.AutoDeleteAnalyzer = analyzerControl.AutoDelete;
				MyProjectSettings.AutoRefreshAnalyzer = analyzerControl.AutoRefresh;
				MyProjectSettings.CrawlDepth = huntControl.Depth;
				MyProjectSettings.ExcludeForignServers = huntControl.chkExculdeServer.Checked;
				MyProjectSettings.ExportToAnalyzerCheck = huntControl.chkUsingAnalyzer.Checked;
				MyProjectSettings.HunterThreadsNo = huntControl.WorkinThread;
				MyProjectSettings.SingleUrl = huntControl.Url;
				MyProjectSettings.AnalyzerSuccess = analyzerControl.Succ;
				MyProjectSettings.AnalyzerFail = analyzerControl.Fail;
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
		}
		///<summary>
		///Copy the project settings to the controls and the auto save timers
		///</summary>
		private void GetTheProgectSettings()
		{
			try
			{
				// If the saved refresh interval is outside the control's range, setting
				// NumericUpDown.Value throws, and the catch skips every later line, including the
				// timer setup.
				analyzerControl.nmiRefreshInterval.Value = Convert.ToDecimal(MyProjectSettings.AnalyzerIntervalRefressh);
				analyzerControl.MaximumFails = MyProjectSettings.AnalyzerMaxFailsNo;
				analyzerControl.NumberOfTrials = MyProjectSettings.AnalyzerNoTrials;
				analyzerControl.WorkinThread = MyProjectSettings.AnalyzerThreadsNo;
				analyzerControl.AutoDelete = MyProjectSettings.AutoDeleteAnalyzer;
				analyzerControl.AutoRefresh = MyProjectSettings.AutoRefreshAnalyzer;
				analyzerControl.Fail = MyProjectSettings.AnalyzerFail;
				huntControl.Depth = MyProjectSettings.CrawlDepth;
				huntControl.chkExculdeServer.Checked = MyProjectSettings.ExcludeForignServers;
				huntControl.chkUsingAnalyzer.Checked = MyProjectSettings.ExportToAnalyzerCheck;
				huntControl.WorkinThread = MyProjectSettings.HunterThreadsNo;
				huntControl.Url = MyProjectSettings.SingleUrl;
				if(MyProjectSettings.AnalyzerAutoSave)
				{
					// Converts minutes to milliseconds, e.g. 5 gives 5 * 60 * 1000 = 300000. A
					// value of 0 gives 0, which Timer.Interval rejects with an exception that the
					// catch swallows, so the hunter timer lines below are not run.
					AutoSaveAnalyzer.Interval = MyProjectSettings.AnalyzerIntervalAutoSave * 60 * 1000;
					AutoSaveAnalyzer.Enabled = true;
				}
				else
					AutoSaveAnalyzer.Enabled = false;
				if(MyProjectSettings.HunterAutoSave)
				{
					// Same minutes-to-milliseconds conversion for the hunt list's auto-save timer.
					AutoSaveTimer.Interval = MyProjectSettings.HunterIntervalAutoSave * 60 * 1000;
					AutoSaveTimer.Enabled = true;
				}
				else
					AutoSaveTimer.Enabled = false;
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
		}
		#endregion

		#region Methods 

		#region Event handling
		/// <summary>
		/// Connects the hunt control's buttons, toolbars and menu items to handlers on this form.
		/// The handlers then work on the control's public members and on the shared tables.
		/// </summary>
		private void SetHunterEvents()
		{
			huntControl.btnAdvanced.Click += new EventHandler(btnAdvanced_Click);
			huntControl.btnBeginHunt.Click += new EventHandler(btnBeginHunt_Click);
			huntControl.btnStopHunt.Click += new EventHandler(btnStopHunt_Click);
            huntControl.btnGo.Click += new EventHandler(btnGo_Click);
			huntControl.tlbtnUrls.ButtonClick +=new ToolBarButtonClickEventHandler(tlbtnUrls_ButtonClick);
			huntControl.tlbProxiesList.ButtonClick +=new ToolBarButtonClickEventHandler(tlbProxiesList_ButtonClick);
            huntControl.mniText.Click +=new EventHandler(mniTextsave_Click);
            huntControl.mniXml.Click +=new EventHandler(mniXmlsave_Click);
			huntControl.mniHuntFromFile.Click +=new EventHandler(mniHuntFromFile_Click);
			huntControl.mniHuntfromFolder.Click +=new EventHandler(mniHuntfromFolder_Click);
			huntControl.nmiCopy.Click +=new EventHandler(mniCopyHunt_Click);
			huntControl.nmiPaste.Click +=new EventHandler(mniPasteHunt_Click);
			huntControl.mniCutHunter.Click +=new EventHandler(mniCutHunt_Click);
			huntControl.mniDeleteHunted.Click +=new EventHandler(mniDelHunt_Click);
			huntControl.mniRemoveUrls.Click +=new EventHandler(mniRemUrls_Click);
			huntControl.mniSelctAllUrls.Click +=new EventHandler(mniSelectAllURLS_Click);
			huntControl.mniImportUrls.Click +=new EventHandler(ImportUrls_Click);
			huntControl.mniSelectAllHunter.Click +=new EventHandler(mniSelectAllHunt_Click);
			huntControl.mniExportToAnalyzer.Click +=new EventHandler(mniExportToAnalyzer_Click);
			huntControl.chkUsingAnalyzer.CheckedChanged +=new EventHandler(chkUsingAnalyzer_CheckedChanged);
			huntControl.LinkLableAnalyzer.Click +=new EventHandler(LinkLableAnalyzer_ClickChanged);
		}
		/// <summary>
		/// Connects the analyzer control's import, export, clipboard, remove, toolbar, thread-count
		/// and refresh-timer events.
		/// </summary>
		private void SetAnalyzerEvents()
		{
			analyzerControl.mnifromText.Click +=new EventHandler(mnifromText_Click);
			analyzerControl.mniFromXml.Click +=new EventHandler(mniFromXml_Click);
			analyzerControl.mniTotext.Click +=new EventHandler(mniTotext_Click);
			analyzerControl.mniToXml.Click +=new EventHandler(mniToXml_Click);
			analyzerControl.nmiPaste.Click +=new EventHandler(mniPaste_Click);
			analyzerControl.mniCutAnalyzer.Click +=new EventHandler(mniCutAnalyzer_Click);
			analyzerControl.mniCutAnalyzed.Click +=new EventHandler(mniCutAnalyzed_Click);
			analyzerControl.mniCopyAnalyzer.Click +=new EventHandler(mniCopyAnalyzer_Click);
			analyzerControl.mniSelectAllAnalyzer.Click +=new EventHandler(mniSelectAllAnalyzer_Click);
			analyzerControl.mniCopyAnalyzed.Click +=new EventHandler(mniCopyAnalyzed_Click);
			analyzerControl.mniSelectAllAbalyzed.Click +=new EventHandler(mniSelectAllAnalyzed_Click);
			analyzerControl.mniRemoveHunted.Click +=new EventHandler(mniRemoveHunted_Click);
			analyzerControl.mniRemove.Click +=new EventHandler(mniRemove_Click);
			analyzerControl.mniGetFromHunter.Click +=new EventHandler(mniGetFromHunter_Click);
			analyzerControl.nmimaxTrials.ValueChanged +=new EventHandler(nmimaxTrials_ValueChanged);
			analyzerControl.nmiThreads.ValueChanged +=new EventHandler(nmiThreads_ValueChanged);
			analyzerControl.tbrAnalyzer.ButtonClick +=new ToolBarButtonClickEventHandler(tbrAnalyzer_ButtonClick);
			analyzerControl.tlbAnalyzedProxies.ButtonClick +=new ToolBarButtonClickEventHandler(tlbAnalyzedProxies_ButtonClick);
			analyzerControl.timerRefresh.Tick +=new EventHandler(timerRefresh_Tick);
		}
		/// <summary>
		/// Connects the chain panel's toolbar and context menu to AddChain, EditChain, RemoveChain,
		/// ClearChain and SelectAll.
		/// </summary>
		private void SetChainEvents()
		{
			chainControl.tlbtnChains.ButtonClick +=new ToolBarButtonClickEventHandler(tlbtnChains_ButtonClick); 
			chainControl.mniAdd.Click +=new EventHandler(mniAddChain_Click);
			chainControl.mniRemove.Click +=new EventHandler(mniRemoveChain_Click);
			chainControl.mniEdit.Click +=new EventHandler(mniEditChain_Click);
			chainControl.mniClear.Click +=new EventHandler(mniClearChain_Click);
			chainControl.mniSelectAll.Click +=new EventHandler(mniSelectAllrChain_Click);

		}
		/// <summary>
		/// Connects the listener panel's toolbar, list selection and context menu.
		/// </summary>
		private void SetServerEvents()
		{
			serverControl.tlbtnListeners.ButtonClick +=new ToolBarButtonClickEventHandler(tlbtnListeners_ButtonClick);
			serverControl.lsvListeners.SelectedIndexChanged +=new EventHandler(lsvListeners_SelectedIndexChanged);
			serverControl.mniAdd.Click +=new EventHandler(mniAddListener_Click);
			serverControl.mniRemove.Click +=new EventHandler(mniRemoveListener_Click);
			serverControl.mniEdit.Click +=new EventHandler(mniEditListener_Click);
			serverControl.mniClear.Click +=new EventHandler(mniClearListener_Click);
			serverControl.mniSlectAll.Click +=new EventHandler(mniSelectAllListeneers_Click);
		}
		/// <summary>
		/// Connects the multi-proxy panel's toolbar and context menu.
		/// </summary>
		private void SetMultiProxyEvents()
		{
			multiControl.tlbtnMultiProxy.ButtonClick +=new ToolBarButtonClickEventHandler(tlbtnMultiProxy_ButtonClick); 
			multiControl.mniAdd.Click +=new EventHandler(mniAddMulti_Click);
			multiControl.mniRemove.Click +=new EventHandler(mniRemoveMulti_Click);
			multiControl.mniEdit.Click +=new EventHandler(mniEditMulti_Click);
			multiControl.mniClear.Click +=new EventHandler(mniClearMulti_Click);
			multiControl.mnislectAll.Click +=new EventHandler(mniSelectAllMulti_Click);
		}
		/// <summary>
		/// Connects the capture panel's toolbar, application list, listener combo and the Start and
		/// Stop buttons.
		/// </summary>
		private void SetCapEvents()
		{
			capControl.tlbAppliction.ButtonClick +=new ToolBarButtonClickEventHandler(tlbAppliction_ButtonClick); 
			capControl.lsvApplications.SelectedIndexChanged +=new EventHandler(lsvApplications_SelectedIndexChanged);
			capControl.cmbTypes.SelectedIndexChanged +=new EventHandler(cmbTypes_SelectedIndexChanged);
			capControl.btnStart.Click +=new EventHandler(CapbtnStart_Click);
			capControl.btnStop.Click +=new EventHandler(CapbtnStop_Click);
		}

		#endregion

		/// <summary>
		/// Each tool control fills its own panel, and all six panels are added to the form. Which
		/// one is seen depends on the BringToFront call in the Show methods.
		/// </summary>
		private void AddControls()
		{
			#region Analyzer
			this.pnlAnalyzer.Controls.Add(this.analyzerControl);
			this.analyzerControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Controls.Add(this.pnlAnalyzer);
			#endregion
			#region Hunt
			this.pnlHunt.Controls.Add(this.huntControl);
			this.huntControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Controls.Add(this.pnlHunt);
			#endregion
			#region Server
			this.pnlServer.Controls.Add(this.serverControl);
			this.serverControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Controls.Add(this.pnlServer);
			#endregion
			#region Multi Proxy
			this.pnlMulti.Controls.Add(this.multiControl);
			this.multiControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Controls.Add(this.pnlMulti);
			#endregion
			#region Cap
			this.pnlCap.Controls.Add(this.capControl);
			this.capControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Controls.Add(this.pnlCap);
			#endregion
			#region Chain
			this.pnlChain.Controls.Add(this.chainControl);
			this.chainControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Controls.Add(this.pnlChain);
			#endregion

		}
		/// <summary>
		/// Removes item 0 as many times as the submenu had items when the loop began; e.g. a Count
		/// of 2 gives two RemoveAt(0) calls. Each submenu is cleared in its own try, so a failure
		/// on one still lets the other be cleared.
		/// </summary>
		private void ClearMenues()
		{
			 try
			{
			   for (int i=FileImportMenu.MenuItems.Count,j=0;j<i;j++)
					FileImportMenu.MenuItems.RemoveAt(0);
			}
			catch(Exception ex)
			{ string test = ex.Message; }
			
			try
			{
				for (int i=FileExportMenu.MenuItems.Count,j=0;j<i;j++)
					FileExportMenu.MenuItems.RemoveAt(0);
			}
			catch(Exception ex)
			{ string test = ex.Message; }

		}
		/// <summary>
		/// Builds the File, Edit, Tools and Help entries with images taken by index from the
		/// designer image lists. Import and Export start disabled until a Show method enables them,
		/// and Register stays disabled until a registration attempt fails.
		/// </summary>
		private void addMenues()
		{
			#region New MenuItems (File)
			FileImportMenu = new RichMenuItem("&Import proxy list", new System.EventHandler(this.ImportMenuItem_Clicked),ToolBarImageList.Images[0]);
			FileExportMenu = new RichMenuItem("&Export proxy list", new System.EventHandler(this.ExportMenuItem_Clicked),ToolBarImageList.Images[1]);
			RichMenuItem FileSettingMenu = new RichMenuItem("&Settings",new System.EventHandler(this.SettingsMenuItem_Clicked),ToolBarImageList.Images[7]);
			FileImportMenu.Enabled = false;
			FileExportMenu.Enabled = false;
			RichMenuItem line1 = new RichMenuItem("-");
			
			RichMenuItem FileExitMenu = new RichMenuItem("E&xit", new System.EventHandler(this.ExitMenuItem_Clicked),System.Windows.Forms.Shortcut.AltF4,ToolBarImageList.Images[14]);
			#endregion
			#region New MenuItems (Edit)
			RichMenuItem editCutMenu = new RichMenuItem("&Cut", new System.EventHandler(this.CutMenuItem_Clicked),ToolBarEditImageList.Images[0]);
			RichMenuItem editCopyMenu = new RichMenuItem("&Copy", new System.EventHandler(this.CopyMenuItem_Clicked),ToolBarEditImageList.Images[1]);
			RichMenuItem editPasteMenu = new RichMenuItem("&Paste", new System.EventHandler(this.PasteMenuItem_Clicked),ToolBarEditImageList.Images[2]);
			RichMenuItem line2 = new RichMenuItem("-");
			RichMenuItem editSelectMenu = new RichMenuItem("&Select All", new System.EventHandler(this.SelectAllMenuItem_Clicked));
			#endregion
			#region Tools
			RichMenuItem ToolsHuntMenu = new RichMenuItem("Proxy &Hunt", new System.EventHandler(this.HuntMenuItem_Clicked),ProxyToolsImages.Images[0]);
			RichMenuItem ToolsAnalyzerMenu = new RichMenuItem("Proxy &Analyzer", new System.EventHandler(this.AnalyzerMenuItem_Clicked),ProxyToolsImages.Images[1]);
			RichMenuItem ToolsServerMenu = new RichMenuItem("Proxy &Server", new System.EventHandler(this.ServerMenuItem_Clicked),ProxyToolsImages.Images[2]);
			RichMenuItem ToolsCapExMenu = new RichMenuItem("Proxy Ca&pture", new System.EventHandler(this.CapMenuItem_Clicked),ProxyToolsImages.Images[3]);
			RichMenuItem ToolsChainsMenu = new RichMenuItem("Proxy &Chain", new System.EventHandler(this.ChainMenuItem_Clicked),ProxyToolsImages.Images[4]);
			RichMenuItem ToolsMultiMenu = new RichMenuItem("&Multi Proxy ", new System.EventHandler(this.MultiMenuItem_Clicked),ProxyToolsImages.Images[5]);
			#endregion
			#region Help
			RichMenuItem HelpContentsMenu = new RichMenuItem("&Contents", new System.EventHandler(this.HelpMenuItem_Clicked),System.Windows.Forms.Shortcut.F1,ToolBarImageList.Images[15]);
			RichMenuItem HelpAboutMenu = new RichMenuItem("&About",new System.EventHandler(this.HelpAboutMenuItem_Clicked));
			HelpRegistertMenu = new RichMenuItem("&Register",new System.EventHandler(this.HelpMenuItemRegester_Clicked),ToolBarImageList.Images[22]);
			HelpRegistertMenu.Enabled = false;
			#endregion
			#region Add menuItems
			#region File
			this.mniFile.MenuItems.Add(FileImportMenu);
			this.mniFile.MenuItems.Add(FileExportMenu);
			this.mniFile.MenuItems.Add(FileSettingMenu);
			this.mniFile.MenuItems.Add(line1);
			this.mniFile.MenuItems.Add(FileExitMenu);
			#endregion
			#region Edit
			this.mniEdit.MenuItems.Add(editCutMenu);
			this.mniEdit.MenuItems.Add(editCopyMenu);
			this.mniEdit.MenuItems.Add(editPasteMenu);
			this.mniEdit.MenuItems.Add(line2);
			this.mniEdit.MenuItems.Add(editSelectMenu);
			#endregion
			#region Tools
			this.mniTools.MenuItems.Add(ToolsHuntMenu);
			this.mniTools.MenuItems.Add(ToolsAnalyzerMenu);
			this.mniTools.MenuItems.Add(ToolsServerMenu);
			this.mniTools.MenuItems.Add(ToolsCapExMenu);
			this.mniTools.MenuItems.Add(ToolsChainsMenu);
			this.mniTools.MenuItems.Add(ToolsMultiMenu);
			#endregion
			#region Help
			this.mniHelp.MenuItems.Add(HelpContentsMenu);
			this.mniHelp.MenuItems.Add(HelpAboutMenu);
			this.mniHelp.MenuItems.Add(HelpRegistertMenu);
			#endregion
			#endregion
		}
		/// <summary>
		/// Uses the clicked label's Name as the target, so a label only switches panels if its Name
		/// matches one of Switch's case strings, such as "lblHunt". Other names leave the view
		/// unchanged, and any exception is ignored.
		/// </summary>
		private void lblHunt_Click(object sender, System.EventArgs e)
		{
			try
			{
				Switch(CurrentLable,((Label)sender).Name);	
			}
			catch
			{}
		}	
		/// <summary>
		/// Refreshes the chain tree of the running listener at ServerSelectedIndex. It is called by
		/// ServerTimer on each tick and when a running listener is selected; with no running
		/// listener selected it returns at once.
		/// </summary>
		private void ShowServerLog()
		{
			try
			{
				if(ServerSelectedIndex  == -1)
					return;
				((ListenerActivation)this.AvilableServersForCom[ServerSelectedIndex]).FillTheChains();
				serverControl.InsertNodesInTheTree(((ListenerActivation)this.AvilableServersForCom[ServerSelectedIndex]).GetChains());
			}
			catch
			{}
		}
		/// <summary>
		/// Refreshes the Running or Not Running column of the capture applications. btnBeginHunt
		/// enables this timer.
		/// </summary>
		private void GCTimer_Tick(object sender, System.EventArgs e)
		{
			try
			{
				showCapStatus();
			}
			catch
			{}
		}
		/// <summary>
		/// With true, the tool labels move onto pnlLeftMain, which shows a background image loaded
		/// from a file, using one layout. With false, they move onto pnlLeft, which shows an
		/// image-list picture, using a second layout. Adding a control to another Controls
		/// collection takes it off its previous parent, so the labels follow whichever panel is in
		/// use.
		/// </summary>
		private void BringLablesToFront(bool Main)
		{
			if(Main)
			{
				this.pnlLeftMain.Controls.AddRange(new Control[] {this.lblServer,this.lblAnalyzer,this.lblHunt,this.lblCap,this.lblChain,this.lblMulty});
				this.lblHunt.Location = new System.Drawing.Point(33,72);
				this.lblHunt.BringToFront();
				this.lblAnalyzer.Location = new System.Drawing.Point(25,104);
				this.lblAnalyzer.BringToFront();
				this.lblMulty.Location = new System.Drawing.Point(41,240);
				this.lblMulty.BringToFront();
				this.lblChain.Location = new System.Drawing.Point(41,208);
				this.lblChain.BringToFront();
				this.lblCap.Location = new System.Drawing.Point(25,176);
				this.lblCap.BringToFront();
				this.lblServer.Location = new System.Drawing.Point(33,136);
				this.lblServer.BringToFront();
			}
			else
			{
				this.lblHunt.Location = new System.Drawing.Point(32,32);
				this.lblHunt.BringToFront();
				this.lblAnalyzer.Location = new System.Drawing.Point(24,64);
				this.lblAnalyzer.BringToFront();
				this.lblMulty.Location = new System.Drawing.Point(40,200);
				this.lblMulty.BringToFront();
				this.lblChain.Location = new System.Drawing.Point(40,166);
				this.lblChain.BringToFront();
				this.lblCap.Location = new System.Drawing.Point(27,133);
				this.lblCap.BringToFront();
				this.lblServer.Location = new System.Drawing.Point(36,98);
				this.lblServer.BringToFront();

				this.pnlLeft.Controls.AddRange(new Control[] {this.lblServer,this.lblAnalyzer,this.lblHunt,this.lblCap,this.lblChain,this.lblMulty});
			}
		}
		#endregion

		#region Events handling
		// Handles which mode should we show -- Hunt , Analyzer , Server , ...

		private void ShowHunt()
		{
			// Shows the Hunt panel. The background comes from Images\1-up.jpg under the startup
			// folder; if Image.FromFile throws, for example because the file is missing, pnlLeft
			// with image-list picture 0 is used instead.
			try
			{
				#region Background
				try
				{
					this.pnlLeftMain.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\1-up.jpg");
					this.pnlLeft.Visible = false;
					BringLablesToFront(true);
				}
				catch
				{
					this.pnlLeft.Visible = true;
					this.pnlLeft.BackgroundImage = this.PanelimageList.Images[0];
					BringLablesToFront(false);
				}
				#endregion
				#region Title
				this.pnlHunt.BringToFront();
				this.pnlHunt.Dock = System.Windows.Forms.DockStyle.Fill;
				// Hunt enables both File entries but fills only the export submenu, from the hunt
				// control's first two save-menu items.
				this.FileImportMenu.Enabled = true;
				this.FileExportMenu.Enabled = true;
				ClearMenues();
				try
				{
					FileExportMenu.MenuItems.Add(huntControl.contextMenuSave.MenuItems[0].CloneMenu());
					FileExportMenu.MenuItems.Add(huntControl.contextMenuSave.MenuItems[1].CloneMenu());
				}
				catch(Exception ex)
				{
					string test = ex.Message;
				}

				//importing cash
				Cash MyCash = new Cash();
				// The recent-URL history is reloaded from the Cash store each time Hunt is shown.
				CashUri = new ArrayList();
				CashUri = MyCash.RecentUri();
								
				this.huntControl.lsbCash.Items.Clear();
				foreach (string item in CashUri)
				{
					// Contains keeps repeated history entries from appearing twice in the list.
					if (!this.huntControl.lsbCash.Items.Contains(item))
						this.huntControl.lsbCash.Items.Add(item);
				}
				#endregion
			}
			catch(Exception ex)
			{string tes = ex.Message;}

			// The count shown is the whole project table, analyzed entries included, not just the
			// rows of the hunt list.
			this.huntControl.txtNoOfHuntedProxy.Text = this.ProjectProxyTable.Count.ToString();
		}
		/// <summary>
		/// Shows the Chain panel with background 5-up.jpg or image-list picture 4, and disables the
		/// File import and export entries.
		/// </summary>
		private void ShowChain()
		{ 
			try
			{
				#region Background
				try
				{
					this.pnlLeftMain.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\5-up.jpg");
					BringLablesToFront(true);
					this.pnlLeft.Visible = false;
				}
				catch
				{
					this.pnlLeft.Visible = true;
					this.pnlLeft.BackgroundImage = this.PanelimageList.Images[4];
					BringLablesToFront(false);
				}
				#endregion
				#region Title
				this.pnlChain.Dock = System.Windows.Forms.DockStyle.Fill;
				this.pnlChain.BringToFront();
				this.FileImportMenu.Enabled = false;
				this.FileExportMenu.Enabled = false;
				ClearMenues();
				#endregion
			}
			catch(Exception ex)
			{string tes = ex.Message;}
		}
		/// <summary>
		/// Shows the Server panel with background 3-up.jpg or image-list picture 2. The import and
		/// export entries are disabled.
		/// </summary>
		private void ShowServer()
		{
			try
			{
				#region Background
				try
				{
					this.pnlLeftMain.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\3-up.jpg");
					BringLablesToFront(true);
					this.pnlLeft.Visible = false;
				}
				catch
				{
					this.pnlLeft.Visible = true;
					this.pnlLeft.BackgroundImage = this.PanelimageList.Images[2];
					BringLablesToFront(false);
				}
				#endregion
				#region Title
				this.pnlServer.Dock = System.Windows.Forms.DockStyle.Fill;
				this.pnlServer.BringToFront();
				this.FileImportMenu.Enabled = false;
				this.FileExportMenu.Enabled = false;
				ClearMenues();
				#endregion
			}
			catch(Exception ex)
			{string tes = ex.Message;}
		}

		/// <summary>
		/// Shows the Analyzer panel with background 2-up.jpg or image-list picture 1. Both File
		/// submenus are filled with clones of the first two items of the analyzer's import and
		/// export menus.
		/// </summary>
		private void ShowAnalyzer()
		{
			try
			{
				#region Background
				try
				{
					this.pnlLeftMain.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\2-up.jpg");
					BringLablesToFront(true);
					this.pnlLeft.Visible = false;
				}
				catch
				{
					this.pnlLeft.Visible = true;
					this.pnlLeft.BackgroundImage = this.PanelimageList.Images[1];
					BringLablesToFront(false);
				}
				#endregion
				#region Title
				this.pnlAnalyzer.Dock = System.Windows.Forms.DockStyle.Fill;
				this.pnlAnalyzer.BringToFront();
				this.FileImportMenu.Enabled = true;
				this.FileExportMenu.Enabled = true;
				ClearMenues();
				this.FileImportMenu.MenuItems.Add(analyzerControl.contextImport.MenuItems[0].CloneMenu());
				this.FileImportMenu.MenuItems.Add(analyzerControl.contextImport.MenuItems[1].CloneMenu());
				this.FileExportMenu.MenuItems.Add(analyzerControl.contextExport.MenuItems[0].CloneMenu());
				this.FileExportMenu.MenuItems.Add(analyzerControl.contextExport.MenuItems[1].CloneMenu());
				#endregion
			}
			catch(Exception ex)
			{string tes = ex.Message;}

			// Runs outside the try, so the Fail field is recounted from the state-4 entries of the
			// table each time the analyzer is shown.
			analyzerControl.Fail = GetFailProxy().ToString();


		}
		/// <summary>
		/// Shows the Multi Proxy panel with background 6-up.jpg or image-list picture 5. The import
		/// and export entries are disabled.
		/// </summary>
		private void ShowMulti()
		{
			try
			{
				#region Background
				try
				{
					this.pnlLeftMain.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\6-up.jpg");
					BringLablesToFront(true);
					this.pnlLeft.Visible = false;
				}
				catch
				{
					this.pnlLeft.Visible = true;
					this.pnlLeft.BackgroundImage = this.PanelimageList.Images[5];
					BringLablesToFront(false);
				}
				#endregion
				#region Title
				this.pnlMulti.Dock = System.Windows.Forms.DockStyle.Fill;
				this.pnlMulti.BringToFront();
				this.FileImportMenu.Enabled = false;
				this.FileExportMenu.Enabled = false;
				ClearMenues();
				#endregion
			}
			catch(Exception ex)
			{string tes = ex.Message;}
		}
		/// <summary>
		/// Shows the Capture panel with background 4-up.jpg or image-list picture 3.
		/// </summary>
		private void ShowCap()
		{
			try
			{
				#region Background
				try
				{
					this.pnlLeftMain.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\4-up.jpg");
					BringLablesToFront(true);
					this.pnlLeft.Visible = false;
				}
				catch
				{
					this.pnlLeft.Visible = true;
					this.pnlLeft.BackgroundImage = this.PanelimageList.Images[3];
					BringLablesToFront(false);
				}
				
				#endregion
				#region Title
				this.pnlCap.Dock = System.Windows.Forms.DockStyle.Fill;
				this.pnlCap.BringToFront();
				this.FileImportMenu.Enabled = false;
				this.FileExportMenu.Enabled = false;
				ClearMenues();
				// The listener combo is rebuilt in AvilableListeners order, so combo index i is
				// listener i and AvilableServersForCom entry i. cmbTypes_SelectedIndexChanged and
				// CapbtnStart_Click depend on that.
				this.capControl.cmbTypes.Items.Clear();
				foreach (ProxyServerSettings item in this.AvilableListeners)
				{
					try
					{
						this.capControl.cmbTypes.Items.Add(item.ListenerName);
					}
					catch
					{}
				}
				#endregion
			}
			catch(Exception ex)
			{string tes = ex.Message;}
		}
		/// <summary>
		/// Copies the controls into the settings first so the dialog opens with the current values.
		/// After OK, the dialog's settings replace the project's and are pushed back into the
		/// controls and auto-save timers. A cancel leaves the controls as they were.
		/// </summary>
		private void ShowSettings()
		{
			SetTheProgectSettings();
			Settings AdvancedOptions = new Settings(MyProjectSettings);
			AdvancedOptions.ShowDialog();
			if(AdvancedOptions.OkPressed)
			{
                MyProjectSettings = AdvancedOptions.MyProjectSett;
				GetTheProgectSettings();
			}
		}
		/// <summary>
		/// The enum name is compared with the target string, e.g. ProxyLables.lblHunt gives
		/// "lblHunt". Picking the panel already in front does nothing, so its submenus are not
		/// rebuilt. A string that matches no case leaves CurrentLable unchanged.
		/// </summary>
		private void Switch(ProxyLables From, string To)
		{
			if(To == From.ToString())return;
			switch(To)
			{
				case ("lblHunt"):
					ShowHunt();
					this.CurrentLable = ProxyLables.lblHunt;
					break;
				case ("lblAnalyzer"):
					ShowAnalyzer();
					this.CurrentLable = ProxyLables.lblAnalyzer;
					break;
				case ("lblCap"):
					ShowCap();
					this.CurrentLable = ProxyLables.lblCap;
					break;
				case ("lblChain"):
					ShowChain();
					this.CurrentLable = ProxyLables.lblChain;
					break;
				case ("lblMulty"):
					ShowMulti();
					this.CurrentLable = ProxyLables.lblMulty;
					break;
				case ("lblServer"):
					ShowServer();
					this.CurrentLable = ProxyLables.lblServer;
					break;
			}
		}

		// Begin converting Methods 
		
		/// <summary>
		/// Conversting ArrayList of ProxySettings to an array of ListViewItems
		/// <param name="Proxies">ArrayList contains a list of ProxySettings to convert</param>
		/// </summary>
		public ListViewItem[] ConvertProxiesToItems(ArrayList Proxies)
		{
			// Builds one eight-column row per proxy: name, port, type, average time, rank,
			// location, successes and failures. The array is sized to the input count and filled
			// in order. An element that is not a ProxySettings throws InvalidCastException from
			// the foreach.
			ListViewItem[] items = new ListViewItem[Proxies.Count];
			int counter = 0;
			ListViewItem MyItem;
			foreach(ProxySettings proxy in Proxies)
			{
				MyItem = new ListViewItem(new String[] {proxy.MyProxyName,proxy.MyProxyPort,proxy.MyProxyType.ToString(),proxy.AverageTime.ToString(),
				proxy.Rank.ToString(),proxy.MyLocation,proxy.SuccessCount.ToString(),proxy.FailCount.ToString()});
				// Row image by state: 1 gives 25, 2 gives 18, 3 gives 4 and 4 gives 5. Other
				// states, such as 0, keep the ListViewItem's default image.
				if(proxy.AnalyzeState == 1 ||proxy.AnalyzeState == 1 )
                    MyItem.ImageIndex = 25;
				else if(proxy.AnalyzeState == 2 )
				{
                    MyItem.ImageIndex = 18;
					// The ProxySettings passed in is changed from 2 back to 1, so a proxy that was
					// in progress is shown and kept as ready to be picked again.
					proxy.AnalyzeState = 1;
				}
				else if(proxy.AnalyzeState == 3)
                    MyItem.ImageIndex = 4;
				else if(proxy.AnalyzeState == 4)
                    MyItem.ImageIndex = 5;
				items[counter] = MyItem;
				counter++;
			}
			return items;
		}
		/// <summary>
		/// Conversting ArrayList of ProxyChainSettings to an array of ListViewItems
		/// <param name="Chains">ArrayList contains a list of ProxyChainSettings to convert</param>
		/// </summary>
        public ListViewItem[] ConvertChainsToItems(ArrayList Chains)
		{
			// Four columns (name, length, change flag, proxy count), the same shape AddChain and
			// EditChain write.
			ListViewItem[] Items = new ListViewItem[Chains.Count];
			int counter = 0;
			foreach(ProxyChainSettings chain in Chains)
			{
				Items[counter] = new ListViewItem(new String[] {chain.ChainName,chain.ChainLength.ToString(),chain.ChangeChain.ToString(),chain.Proxies.Count.ToString()});
				counter++;
			}
			return Items;
		}
		/// <summary>
		/// Conversting ArrayList of ProxyCapSetting to an array of ListViewItems
		/// <param name="Caps">ArrayList contains a list of ProxyCapSetting to convert</param>
		/// </summary>
		public ListViewItem[] ConvertCapsToItems(ArrayList Caps)
		{
			// Every saved application starts as "UnHooked" and "NotRunning". showCapStatus later
			// rewrites the running column from the live process list.
			ListViewItem[] Items = new ListViewItem[Caps.Count];
			int counter = 0;
			foreach(ProxyCapSetting Cap in Caps)
			{
				Items[counter] = new ListViewItem(new String[] {Cap.ID.ToString(),Cap.FilePath,"UnHooked","NotRunning"});
				counter++;
			}
			return Items;
		}
		/// <summary>
		/// Conversting ArrayList of ProxyChainSettings (MultiProxy) to an array of ListViewItems
		/// <param name="Chains">ArrayList contains a list of ProxyChainSettings to convert</param>
		/// </summary>
		public ListViewItem[] ConvertMultiToItems(ArrayList Chains)
		{
			// Three columns (name, change flag, proxy count) with no length column, the same shape
			// AddMulti and EditMulti write.
			ListViewItem[] Items = new ListViewItem[Chains.Count];
			int counter = 0;
			foreach(ProxyChainSettings chain in Chains)
			{
				Items[counter] = new ListViewItem(new String[] {chain.ChainName,chain.ChangeChain.ToString(),chain.Proxies.Count.ToString()});
				counter++;
			}
			return Items;
		}
		/// <summary>
		/// Conversting ArrayList of ProxyServerSettings (Listeners) to an array of ListViewItems
		/// <param name="Listerners">ArrayList contains a list of ProxyServerSettings to convert</param>
		/// </summary>
        public ListViewItem[] ConvertListernersToItems(ArrayList Listerners)
		{
			// The status column starts as "Stopped"; the Start button changes it through
			// ModifyItemStatus.
			ListViewItem[] Items = new ListViewItem[Listerners.Count];
			int counter = 0;
			foreach(ProxyServerSettings Listern in Listerners)
			{
				Items[counter] = new ListViewItem(new String[] 
				{Listern.ListenerName,Listern.Port.ToString(),Listern.ListenerType.ToString(),Listern.ListenerUsage.ToString(),"Stopped"});
				counter++;
			}
			return Items;
		}
		#region Hunter
		///<summary>
		///Covert ListViewItem in the Hunt list to ProxySettings
		///<param name="List">ListViewItem list to convert all list to ArrayLIst of ProxSettings</param>
		///</summary>
		public ArrayList ConvertItemsToProxies(ListViewItem[] List)
		{
			// Picks the constructor by column count. Eight or more columns give the full record,
			// with " %" taken off the rank, e.g. "85 %" becomes 85. Three to seven columns give
			// name, port and type; two give name and port; one gives the name. A row that fails to
			// parse, or a null entry, throws inside the try and is skipped, so the result can be
			// shorter than the input.
			ArrayList proxies = new ArrayList(List.Length);
			foreach(ListViewItem item in List)	
			{
				try
				{
					if(item.SubItems.Count >7)				
				proxies.Add(new ProxySettings(item.SubItems[0].Text,item.SubItems[1].Text,ProxyAnalyzerClass.GetTypeByString(item.SubItems[2].Text),
							Single.Parse(item.SubItems[3].Text),Single.Parse(item.SubItems[4].Text.Replace(" %","")),item.SubItems[5].Text,Int32.Parse(item.SubItems[6].Text),Int32.Parse(item.SubItems[7].Text)));
					else if(item.SubItems.Count > 2)
						proxies.Add(new ProxySettings(item.SubItems[0].Text,item.SubItems[1].Text,ProxyAnalyzerClass.GetTypeByString(item.SubItems[2].Text)));						
					else if(item.SubItems.Count > 1)
						proxies.Add(new ProxySettings(item.SubItems[0].Text,item.SubItems[1].Text));      						
					else
						proxies.Add(new ProxySettings(item.SubItems[0].Text));
				}
				catch(Exception ex)
				{
					string test = ex.Message;
				}
			}
			return proxies;
		}
		///<summary>
		///Convert a ProxySettings to a ListViewItem
		///<param name="Proxy">ProxySettings to convert to ListViewItem</param>
		///</summary>
		public ListViewItem ConvertProxyToItem(ProxySettings Proxy)
		{
			// Builds a three-column row of name, port and type. This is the shape hunting code
			// inserts one proxy at a time into the analyzer's waiting list.
			ListViewItem item;
			try
			{
				  item =  new ListViewItem(new String[] {Proxy.MyProxyName,Proxy.MyProxyPort,Proxy.MyProxyType.ToString()});  
			}
			catch
			{
				item = new ListViewItem(new String[] {Proxy.MyProxyName,Proxy.MyProxyPort,Proxy.MyProxyType.ToString()});
			}
			return item;
		}
		///<summary>
		///Covert ListViewItem in the Hunt list to ProxySettings
		///<param name="Item">ListViewItem to convert to proxySettings </param>
		///</summary> 
		public ProxySettings ConvertItemToProxy(ListViewItem Item)
		{
			// Starts from a name-only proxy built from Item.Text, which is what is returned if any
			// later parse throws. Otherwise the column count picks the constructor as in
			// ConvertItemsToProxies.
			ProxySettings proxy =  new ProxySettings(Item.Text);
			try
			{
				if(Item.SubItems.Count >6)				
					proxy = new ProxySettings(Item.SubItems[0].Text,Item.SubItems[1].Text,ProxyAnalyzerClass.GetTypeByString(Item.SubItems[2].Text),
						Single.Parse(Item.SubItems[3].Text),Single.Parse(Item.SubItems[4].Text.Replace(" %","")),Item.SubItems[5].Text,Int32.Parse(Item.SubItems[6].Text),Int32.Parse(Item.SubItems[7].Text));
				else if(Item.SubItems.Count >2)
					proxy = new ProxySettings(Item.SubItems[0].Text,Item.SubItems[1].Text,ProxyAnalyzerClass.GetTypeByString(Item.SubItems[2].Text));						
				else if(Item.SubItems.Count >1)
					proxy = new ProxySettings(Item.SubItems[0].Text,Item.SubItems[1].Text);  						
				else
					proxy = new ProxySettings(Item.SubItems[0].Text);
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
			return proxy;
		}
		#endregion

		///<summary>
		///Convert a string containing a proxy list to an ArrayList of ProxySettings
		///<param name="Source">The string to convert</param>   
		///</summary>
		public ArrayList ConvertStringToArrayList(string Source)
		{
			// Parses free text such as clipboard contents or a text file with the parser's
			// ParsingPageToGetProxyList2, passing 0 for its state argument. Returns null if
			// parsing throws, which the paste handlers check.
			try
			{
				ProxyHunt ProxyParser = new ProxyHunt();
				ArrayList MyList = new ArrayList();
				MyList = ProxyParser.ParsingPageToGetProxyList2(Source,0);
				return MyList;
			}
			catch
			{ return null; }
		}
		// End converting Methods 

		#region Analyzer
		private void UpdateThis()
		{			
			// Moves every hunted-only proxy (state 0) to ready (state 1), takes their rows out of
			// the hunt list and adds them to the analyzer's waiting list.
			ArrayList protemp = new ArrayList();
			ArrayList MyList = new ArrayList();
			try
			{
				int i = this.ProjectProxyTable.Count;
				foreach (ProxySettings proxy in this.ProjectProxyTable.Values)
				{
					if(proxy.AnalyzeState ==0)
					{
						proxy.AnalyzeState = 1;
						protemp.Add(proxy);
					}
				}
				// The remove and add happen in a second loop because changing a Hashtable while
				// enumerating its Values throws InvalidOperationException. The same object goes
				// back under the same key.
				foreach (ProxySettings proxy in protemp)
				{
					this.ProjectProxyTable.Remove(proxy.MyProxyName + proxy.MyProxyPort);
					this.ProjectProxyTable.Add(proxy.MyProxyName + proxy.MyProxyPort,proxy);
				}
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}

            // Hunt rows are matched by name and port, so each moved proxy loses its row in the
            // hunt list before it appears in the analyzer.
            ClearSelectedList(protemp);
			analyzerControl.FillTheHuntedList(ConvertProxiesToItems(protemp));
			this.huntControl.txtNoOfHuntedProxy.Text = ProjectProxyTable.Count.ToString();
		}
		private void UpdatethisSelected()
		{			
			// Like UpdateThis, but only for the selected hunt rows. Each proxy is rebuilt from the
			// row's name and port columns with state 1, and it replaces any table entry under that
			// key, so fields held only by the old object are not kept.
			ArrayList protemp = new ArrayList();
			ArrayList MyList = new ArrayList();
			try
			{
				for( int i= 0;i< huntControl.lsvHuntedProxies.Items.Count;i++)
				{
					if(huntControl.lsvHuntedProxies.Items[i].Selected)
					{
						ProxySettings proxy = new ProxySettings(huntControl.lsvHuntedProxies.Items[i].SubItems[0].Text ,huntControl.lsvHuntedProxies.Items[i].SubItems[1].Text);
						proxy.AnalyzeState = 1;
						protemp.Add(proxy);
					}
				}
				foreach (ProxySettings proxy in protemp)
				{
					this.ProjectProxyTable.Remove(proxy.MyProxyName + proxy.MyProxyPort);
					this.ProjectProxyTable.Add(proxy.MyProxyName + proxy.MyProxyPort,proxy);
				}
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}

			ClearSelectedList(protemp);
			analyzerControl.FillTheHuntedList(ConvertProxiesToItems(protemp));
			this.huntControl.txtNoOfHuntedProxy.Text = ProjectProxyTable.Count.ToString();
		}  
        /// <summary>
        /// Hands every hunted proxy to the analyzer and starts a session if none is set up and the
        /// table is not empty.
        /// </summary>
        private void ExportAll()
		{
			try
			{
                UpdateThis();
                if (this.ProjectProxyTable != null)
                    if (PlayFotFirstTime)
                        if (ProjectProxyTable.Count > 0)
                            PreparePlayAnalyzing();                 
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
		}
		/// <summary>
		/// Removes from the hunt list the first row whose trimmed, lower-cased name and port equal
		/// the proxy's; a second matching row stays.
		/// </summary>
		private void ClearSelectedList(ArrayList select)
		{
			foreach (ProxySettings proxy in select)
			{
				for(int i = 0;i<huntControl.lsvHuntedProxies.Items.Count;i++)
				{
					if(proxy.MyProxyName.Trim().ToLower() == huntControl.lsvHuntedProxies.Items[i].SubItems[0].Text.Trim().ToLower() &&
						proxy.MyProxyPort.Trim().ToLower() == huntControl.lsvHuntedProxies.Items[i].SubItems[1].Text.Trim().ToLower() )
					{
						huntControl.lsvHuntedProxies.Items[i].Remove();break;
					}
				}
			}
		}
		#endregion

		#region Main Menu
		#region Main Events handling
		/// <summary>
		/// Modal registration prompt for the 100-proxy trial limit. btnBeginHunt calls it directly;
		/// the hunting workers start it on a thread of its own.
		/// </summary>
		private void ShowReg()
		{
			RegisterNow reg = new RegisterNow("Sorry, this is a trial version,you can hunt only 100 proxies. To hunt more proxies please register your version.");
			reg.ShowDialog();
		}
		/// <summary>
		/// Only Hunt is handled; with it in front the entry imports URLs. With any other panel in
		/// front, clicking it does nothing.
		/// </summary>
		private void ImportMenuItem_Clicked(object sender, System.EventArgs e)
		{
			if(typeof(RichMenuItem).IsInstanceOfType(sender))
			{
				switch(CurrentLable)
				{
					case (ProxyLables.lblHunt):
						ImportUrls();
						break;
				}
			}
			
		}
		private void ExportMenuItem_Clicked(object sender, System.EventArgs e)
		{
			if(typeof(RichMenuItem).IsInstanceOfType(sender))
			{
			}
			
		}	
		private void SettingsMenuItem_Clicked(object sender, System.EventArgs e)
		{
			if(typeof(RichMenuItem).IsInstanceOfType(sender))
				ShowSettings();
			
		}	
		private void ExitMenuItem_Clicked(object sender, System.EventArgs e)
		{
			this.Close();
		}
		private void ServersMenuItem_Clicked(object sender, System.EventArgs e)
		{
			if(typeof(RichMenuItem).IsInstanceOfType(sender))
			{
					
			}
			
		}
		
		/// <summary>
		/// Opens the contents of BelridexHelp.chm from the startup folder. A missing file or other
		/// failure is ignored.
		/// </summary>
		private void HelpMenuItem_Clicked(object sender, System.EventArgs e)
		{
			if(typeof(RichMenuItem).IsInstanceOfType(sender))
			{
				try
				{
					Help.ShowHelp(this, Application.StartupPath + @"\BelridexHelp.chm", HelpNavigator.TableOfContents);
				}
				catch
				{ }
				
			}
			
		}	
		/// <summary>
		/// A status other than 1 after the attempt puts the program in trial mode and keeps
		/// Register enabled. Status 1 turns trial mode off and disables the menu entry.
		/// </summary>
		private void HelpMenuItemRegester_Clicked(object sender, System.EventArgs e)
		{
			if(typeof(RichMenuItem).IsInstanceOfType(sender))
			{
				try
				{
					SLibrary.Authenticate MyAuth = new SLibrary.Authenticate("Belridex");
					MyAuth.TryToRegister();
					if(MyAuth.status != 1)
					{
						this.HelpRegistertMenu.Enabled = true;
						Trial = true;
					}
					else
					{
						Trial = false;
						this.HelpRegistertMenu.Enabled = false;
					}
					
				}
				catch
				{ }

			}
		}
		/// <summary>
		/// Routes Cut to the front panel. In the analyzer, the waiting list is used if it has
		/// focus, otherwise the analyzed list. Other panels ignore it.
		/// </summary>
		private void CutMenuItem_Clicked(object sender, System.EventArgs e)
		{
			if(typeof(RichMenuItem).IsInstanceOfType(sender))
			{
				try
				{
					switch(CurrentLable)
					{
						case (ProxyLables.lblHunt):
							mniCutHunt_Click(sender,e);
							break;
						case (ProxyLables.lblAnalyzer):
							if(analyzerControl.lsvHuntedProxies.Focused)
							mniCutAnalyzer_Click(sender,e);
						else
							mniCutAnalyzed_Click(sender,e);
							break;
					}
				}
				catch
				{ }
			}
		}

		/// <summary>
		/// Routes Copy the same way as Cut: hunt list, or the analyzer list chosen by focus.
		/// </summary>
		private void CopyMenuItem_Clicked(object sender, System.EventArgs e)
		{
			if(typeof(RichMenuItem).IsInstanceOfType(sender))
			{
				try
				{
					switch(CurrentLable)
					{
						case (ProxyLables.lblHunt):
							mniCopyHunt_Click(sender,e);
							break;
						case (ProxyLables.lblAnalyzer):
							if(analyzerControl.lsvHuntedProxies.Focused)
							mniCopyAnalyzer_Click(sender,e);
							else
							mniCopyAnalyzed_Click(sender,e);
							break;
					}
				}
				catch
				{ }
			}
		}
		/// <summary>
		/// In the analyzer, pasting works only while the waiting list has focus; with the analyzed
		/// list focused, nothing happens.
		/// </summary>
		private void PasteMenuItem_Clicked(object sender, System.EventArgs e)
		{
			if(typeof(RichMenuItem).IsInstanceOfType(sender))
			{
				try
				{
					switch(CurrentLable)
					{
						case (ProxyLables.lblHunt):
							mniPasteHunt_Click(sender,e);
							break;
						case (ProxyLables.lblAnalyzer):
							if(analyzerControl.lsvHuntedProxies.Focused)
							mniPaste_Click(sender,e);
							break;
					}
				}
				catch
				{
				  
				}
				
			}
		}
		/// <summary>
		/// Routes Select All to the hunt list or to the analyzer list chosen by focus.
		/// </summary>
		private void SelectAllMenuItem_Clicked(object sender, System.EventArgs e)
		{
			if(typeof(RichMenuItem).IsInstanceOfType(sender))
			{
				try
				{
					switch(CurrentLable)
					{
						case (ProxyLables.lblHunt):
							mniSelectAllHunt_Click(sender,e);
							break;
						case (ProxyLables.lblAnalyzer):
							if(analyzerControl.lsvHuntedProxies.Focused)
							mniSelectAllAnalyzer_Click(sender,e);
						else
							mniSelectAllAnalyzed_Click(sender,e);
							break;
					}
				}
				catch
				{
				  
				}
				
			}
		}
		/// <summary>
		/// The trial flag is passed so the dialog can show the licence state, and the dialog is
		/// disposed once closed.
		/// </summary>
		private void HelpAboutMenuItem_Clicked(object sender, System.EventArgs e)
		{
			if(typeof(RichMenuItem).IsInstanceOfType(sender))
			{
				AboutDialog dlg = new AboutDialog(this.Trial);
				dlg.ShowDialog();
				dlg.Dispose();
			}
		}
		/// <summary>
		/// Each Tools entry passes the label name that Switch expects for its panel.
		/// </summary>
		private void HuntMenuItem_Clicked(object sender, System.EventArgs e)
		{
			if(typeof(RichMenuItem).IsInstanceOfType(sender))
				Switch(CurrentLable,"lblHunt");
			
		}
		private void AnalyzerMenuItem_Clicked(object sender, System.EventArgs e)
		{
			if(typeof(RichMenuItem).IsInstanceOfType(sender))
				Switch(CurrentLable,"lblAnalyzer");
			
		}
		private void ServerMenuItem_Clicked(object sender, System.EventArgs e)
		{
			if(typeof(RichMenuItem).IsInstanceOfType(sender))
				Switch(CurrentLable,"lblServer");
			
		}
		private void CapMenuItem_Clicked(object sender, System.EventArgs e)
		{
			if(typeof(RichMenuItem).IsInstanceOfType(sender))
				Switch(CurrentLable,"lblCap");
			
		}
		private void ChainMenuItem_Clicked(object sender, System.EventArgs e)
		{
			if(typeof(RichMenuItem).IsInstanceOfType(sender))
				Switch(CurrentLable,"lblChain");
			
		}
		private void MultiMenuItem_Clicked(object sender, System.EventArgs e)
		{
			if(typeof(RichMenuItem).IsInstanceOfType(sender))
				Switch(CurrentLable,"lblMulty");
			
		}
		#endregion

		#region Hunter Events
		#region Helping
		private void RemoveThisFromHash(ArrayList RemovedList)
		{
			try
			{
				foreach (ProxySettings proxy in RemovedList)
				{
					string title = proxy.MyProxyName + proxy.MyProxyPort;
					if(this.ProjectProxyTable.ContainsKey(title.Trim()))
						this.ProjectProxyTable.Remove(title.Trim());
				}
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
			this.huntControl.txtNoOfHuntedProxy.Text = ProjectProxyTable.Count.ToString();
			analyzerControl.Fail = GetFailProxy().ToString();
		}
		#endregion
		#endregion
		#region Analyzer Events

		#region Menues
		#region Main MenuItems
		/// <summary>
		/// Cuts from the analyzed list (false selects it). The selected proxies leave the table
		/// first, then "host:port" lines go to the clipboard and the rows are removed. In trial
		/// mode only a non-modal prompt is shown.
		/// </summary>
		public void mniCutAnalyzed_Click(object sender, System.EventArgs e)
		{
			if(!this.Trial)
			{
				this.analyzerControl.GetSelectedList(ref this.bufferdArrayForCopyAndPaste,false);
				string copyList = "";
				
			RemoveThisFromHash(this.ConvertItemsToProxies(bufferdArrayForCopyAndPaste));
				
				foreach (ProxySettings proxy in this.ConvertItemsToProxies(bufferdArrayForCopyAndPaste))
					copyList += proxy.MyProxyName + ":" + proxy.MyProxyPort + "\r\n";
				Clipboard.SetDataObject(copyList);
				this.analyzerControl.RemoveSelected(false);
			}
			else
			{
				RegisterNow reg = new RegisterNow("This feature has been disabled in the trial version. Please register your product by clicking 'Buy now'");
				reg.Show();
			}
		}
		/// <summary>
		/// Same cut for the analyzer's waiting list (true selects it).
		/// </summary>
		public void mniCutAnalyzer_Click(object sender, System.EventArgs e)
		{
			if(!this.Trial)
			{
				this.analyzerControl.GetSelectedList(ref this.bufferdArrayForCopyAndPaste,true);
				string copyList = "";
				
			RemoveThisFromHash(this.ConvertItemsToProxies(bufferdArrayForCopyAndPaste));
				
				foreach (ProxySettings proxy in this.ConvertItemsToProxies(bufferdArrayForCopyAndPaste))
					copyList += proxy.MyProxyName + ":" + proxy.MyProxyPort + "\r\n";
				Clipboard.SetDataObject(copyList);
				this.analyzerControl.RemoveSelected(true);
			}
			else
			{
				RegisterNow reg = new RegisterNow("This feature has been disabled in the trial version, please register your product by clicking 'Buy now'");
				reg.Show();
			}
		}
		/// <summary>
		/// Copies the waiting list's selection as one "host:port" line each, e.g. two rows give
		/// "a:80\r\nb:8080\r\n". The table and the list are left unchanged.
		/// </summary>
		public void mniCopyAnalyzer_Click(object sender, System.EventArgs e)
		{
			if(!this.Trial)
			{
				this.analyzerControl.GetSelectedList(ref this.bufferdArrayForCopyAndPaste,true);
				string copyList = "";
				foreach (ProxySettings proxy in this.ConvertItemsToProxies(bufferdArrayForCopyAndPaste))
					copyList += proxy.MyProxyName + ":" + proxy.MyProxyPort + "\r\n";
				Clipboard.SetDataObject(copyList);
			}
			else
			{
				RegisterNow reg = new RegisterNow("This feature has been disabled in the trial version please, register your product by clicking 'Buy now'");
				reg.Show();
			}

		}
		/// <summary>
		/// Each analyzed proxy is written between a leading and a trailing line break, so entries
		/// are separated by a blank line, e.g. "\r\na:80\r\n\r\nb:8080\r\n".
		/// </summary>
		public void mniCopyAnalyzed_Click(object sender, System.EventArgs e)
		{
			if(!this.Trial)
			{
				this.analyzerControl.GetSelectedList(ref this.bufferdArrayForCopyAndPaste,false);
				string copyList = "";
				foreach (ProxySettings proxy in this.ConvertItemsToProxies(bufferdArrayForCopyAndPaste))
					copyList += "\r\n" + proxy.MyProxyName + ":" + proxy.MyProxyPort + "\r\n";
				Clipboard.SetDataObject(copyList);
			}
			else
			{
				RegisterNow reg = new RegisterNow("This feature has been disabled in the trial version, please register your product by clicking 'Buy now'");
				reg.Show();
			}
		}
		/// <summary>
		/// true selects every row of the waiting list and false every row of the analyzed list, the
		/// same flag meaning GetSelectedList uses.
		/// </summary>
		public void mniSelectAllAnalyzer_Click(object sender, System.EventArgs e)
		{
			this.analyzerControl.SelectAll(true);
		}
		public void mniSelectAllAnalyzed_Click(object sender, System.EventArgs e)
		{
			this.analyzerControl.SelectAll(false);
		}
		/// <summary>
		/// A fresh buffer is used so the copy and paste buffer keeps its contents. The selected
		/// waiting rows leave the table and then the list.
		/// </summary>
		public void mniRemoveHunted_Click(object sender, System.EventArgs e)
		{
			try
			{
				ListViewItem[] bufferdArrayForDelete = new ListViewItem[1];
                this.analyzerControl.GetSelectedList(ref bufferdArrayForDelete, true);
                RemoveThisFromHash(this.ConvertItemsToProxies(bufferdArrayForDelete));
                this.analyzerControl.RemoveSelected(true);
			}
			catch{}

		}
		/// <summary>
		/// Same removal for the analyzed list.
		/// </summary>
		public void mniRemove_Click(object sender, System.EventArgs e)
		{
			ListViewItem[] bufferdArrayForDelete = new ListViewItem[1];
			this.analyzerControl.GetSelectedList(ref bufferdArrayForDelete,false);
			RemoveThisFromHash(this.ConvertItemsToProxies(bufferdArrayForDelete));
			this.analyzerControl.RemoveSelected(false);
		}
		/// <summary>
		/// Parses the clipboard text into proxies. New keys are added with state 1; an existing
		/// entry keeps its object but is set to 1. Both kinds are taken out of the hunt list and
		/// shown in the analyzer's waiting list, using the pasted copies.
		/// </summary>
		public void mniPaste_Click(object sender, System.EventArgs e)
		{
			if(!this.Trial)
			{
			try
			{
				IDataObject Obj = Clipboard.GetDataObject();
				// If the clipboard holds no text, GetData returns null and ToString throws. The
				// catch ends the paste and only the count is refreshed.
				string _StringData = Obj.GetData(DataFormats.StringFormat).ToString();
				if(_StringData.Length > 0)
				{
					ArrayList buffdete = this.ConvertStringToArrayList(_StringData);
					if(buffdete != null)
						if(buffdete.Count > 0)
					{
						//handling multiple Proxies paste
						ArrayList save = new ArrayList();
						foreach (ProxySettings proxy in buffdete)
						{
							string title = proxy.MyProxyName + proxy.MyProxyPort;
							if(!this.ProjectProxyTable.ContainsKey(title.Trim()))
							{
								proxy.AnalyzeState = 1;
								this.ProjectProxyTable.Add(title.Trim(),proxy);
								save.Add(proxy);
							}
							else
							{
								((ProxySettings)ProjectProxyTable[proxy.MyProxyName + proxy.MyProxyPort]).AnalyzeState = 1;
                                save.Add(proxy);
							}
						}
                        huntControl.RemoveList(this.ConvertProxiesToItems(save));
						this.analyzerControl.FillTheHuntedList(this.ConvertProxiesToItems(save));
					}
				}
			}
			catch
			{ }
			this.huntControl.txtNoOfHuntedProxy.Text = ProjectProxyTable.Count.ToString();
			}
			else
			{
				RegisterNow reg = new RegisterNow("This feature has been disabled in the trial version, please register your product by clicking 'Buy now'");
				reg.Show();
			}
		}
        /// <summary>
        /// Looks up a public method of this form whose name is entry 4 of
        /// SLibrary.Authenticate.FunctionList and invokes it with no arguments. If no method is
        /// found, or the call throws (wrapped in TargetInvocationException), the registration
        /// prompt is shown instead.
        /// </summary>
        public void mnifromText_Click(object sender, System.EventArgs e)
		{
            try
            {
                MethodInfo Mif =  this.GetType().GetMethod(SLibrary.Authenticate.FunctionList[4].ToString());
                Mif.Invoke(this,null);
            }
            catch
            {
                RegisterNow reg = new RegisterNow("This feature has been disabled in the trial version, please register your product by clicking 'Buy now'");
                reg.Show();
            }
			
		}
		/// <summary>
		/// Clicked while the analyzer is in front, so mniExportToAnalyzer_Click takes its default
		/// branch and moves every state-0 proxy.
		/// </summary>
		public void mniGetFromHunter_Click(object sender, System.EventArgs e)
		{
			this.mniExportToAnalyzer_Click(sender,e);    
		}
		/// <summary>
		/// Gated call by reflection, as in mnifromText_Click, using entry 3 of FunctionList.
		/// </summary>
		public void mniFromXml_Click(object sender, System.EventArgs e)
		{
            try
            {
                MethodInfo Mif = this.GetType().GetMethod(SLibrary.Authenticate.FunctionList[3].ToString());
                Mif.Invoke(this, null);
            }
            catch
            {
                RegisterNow reg = new RegisterNow("This feature has been disabled in the trial version, please register your product by clicking 'Buy now'");
                reg.Show();
            }
		}
		public void mniTotext_Click(object sender, System.EventArgs e)
		{
			this.SaveResultsText();
		}
		public void mniToXml_Click(object sender, System.EventArgs e)
		{
			this.SaveToXml(); 
		}
		#endregion
		#region Adv.
		/// <summary>
		/// The maximum number of fails cannot exceed the number of trials, e.g. 5 trials caps fails
		/// at 5. NumericUpDown lowers its Value when the new Maximum is below it.
		/// </summary>
		private void nmimaxTrials_ValueChanged(object sender, System.EventArgs e)
		{
			this.analyzerControl.nmiMaxFail.Maximum = this.analyzerControl.nmimaxTrials.Value;
		}
		/// <summary>
		/// Reacts only to a value strictly inside the control's range. New threads are created only
		/// while StopStatus and PauseStatus are both true, which Prepare and Resume set during a
		/// run. Lowering the count creates nothing and leaves running threads alone, because
		/// IntializeThreads only grows the pool.
		/// </summary>
		private void nmiThreads_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.analyzerControl.nmiThreads.Value > this.analyzerControl.nmiThreads.Minimum &&
				this.analyzerControl.nmiThreads.Value < this.analyzerControl.nmiThreads.Maximum)
			{        
				if(this.analyzerControl.StopStatus && this.analyzerControl.PauseStatus)
					IntializeThreads(this.analyzerControl.WorkinThread,this.analyzerThreadCounter);
				this.analyzerControl.CurrentThreads = analyzerControl.WorkinThread;
			}
		}
		#endregion

		#endregion

		#region Controls - Events

		#region ToolBars
		/// <summary>
		/// The export menu opens under the pressed button, at its left edge and bottom, e.g. a
		/// button at (40, 0) with height 22 gives (40, 22).
		/// </summary>
		private void tlbAnalyzedProxies_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button == analyzerControl.tlbtnExport)
				this.analyzerControl.contextExport.Show(this.analyzerControl.tlbAnalyzedProxies,new System.Drawing.Point(e.Button.Rectangle.Location.X,e.Button.Rectangle.Location.Y+e.Button.Rectangle.Height));
			if(e.Button == analyzerControl.tlbtnRemoveAnalyzed)
			{
				ListViewItem[] bufferdArrayForDelete = new ListViewItem[1];
				this.analyzerControl.GetSelectedList(ref bufferdArrayForDelete,false);
				RemoveThisFromHash(this.ConvertItemsToProxies(bufferdArrayForDelete));
				this.analyzerControl.RemoveSelected(false);
			}
			if(e.Button == analyzerControl.tlbtnClearAnlyzed)
			{
				if(MessageBox.Show("Are you sure you want to clear the list","Confirm..",MessageBoxButtons.YesNo,MessageBoxIcon.Question)== DialogResult.No)
					return;
				else
				{
					// Clearing the analyzed list also deletes every one of its proxies from the
					// project table.
					RemoveThisFromHash(this.ConvertItemsToProxies(this.analyzerControl.AnalyzedProxies));
					this.analyzerControl.ClearTheAnalyzedList();
					analyzerControl.tlbtnRemoveAnalyzed.Enabled= analyzerControl.tlbtnCopyAnalyzer.Enabled = false;
				}
			}
			if(e.Button == analyzerControl.tlbtnCopyAnalyzer)
			{
				this.mniCopyAnalyzed_Click(sender,e);
			}
			if(e.Button == analyzerControl.tlbtnCutAnalyzed)
			{
				this.mniCutAnalyzed_Click(sender,e);
			}
			// Refresh runs only while Play is enabled, and it disables Play so a second refresh or
			// a Play cannot start on top of it; the last refresh thread re-enables it.
			if(e.Button == analyzerControl.tlbtnRefreshAnalyzing)
				if(this.analyzerControl.tlbtnPlay.Enabled)
				{           
					this.analyzerControl.tlbtnPlay.Enabled = false;
					this.PrepareRefresh(); 
				}
		}
		private void tbrAnalyzer_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button == analyzerControl.tlbtnImport)
				analyzerControl.contextImport.Show(this.analyzerControl.tbrAnalyzer,new System.Drawing.Point(e.Button.Rectangle.Location.X,e.Button.Rectangle.Location.Y+e.Button.Rectangle.Height));

			//start processing 
			if(e.Button == analyzerControl.tlbtnPlay)
			{
				// A connection check comes first, so Play does nothing without connectivity.
				// Otherwise, with no session set up a new one is prepared; else the paused one
				// resumes.
				if(!ProxyHunt.IsConnected())
				{
					MessageBox.Show("Unable to establish connection, Please make sure that you are connected to the Internet and the try again","Connection failed ",MessageBoxButtons.OK,MessageBoxIcon.Information);
					return;
				}
			if(PlayFotFirstTime == true)
					this.PreparePlayAnalyzing();				
			else
					this.ResumeAnalyzing();
			}
			if(e.Button == analyzerControl.tlbtnStop)
				this.StopTheAnalyzing();
			if(e.Button == analyzerControl.tlbtnPause)
				this.PauseAnalyzing();
			if(e.Button == analyzerControl.tlbtnClear)
			{
				if(MessageBox.Show("Are you sure you want to clear the list","Confirm..",MessageBoxButtons.YesNo,MessageBoxIcon.Question)== DialogResult.No)
					return;
				else
				{
				// Clearing the waiting list deletes all of its proxies from the table before the
				// rows go.
				this.RemoveThisFromHash(this.ConvertItemsToProxies(this.analyzerControl.HuntedProxies));
					this.analyzerControl.ClearAll();
				}
			}
			if(e.Button == analyzerControl.tlbtnRemove)
			{
				try
				{
					// A fresh buffer keeps the copy and paste buffer intact while the selected
					// waiting rows are removed.
					ListViewItem[] bufferdArrayForDelete = new ListViewItem[1];
					this.analyzerControl.GetSelectedList(ref bufferdArrayForDelete,true);
					RemoveThisFromHash(this.ConvertItemsToProxies(bufferdArrayForDelete));
					this.analyzerControl.RemoveSelected(true);
				}
				catch{}
			}
			if(e.Button == analyzerControl.tlbtnPaste)
				this.mniPaste_Click(sender,e);
			if(e.Button == analyzerControl.tlbtnCut)
				this.mniCutAnalyzer_Click(sender,e);
			if(e.Button == analyzerControl.tlbtnCopy)
				this.mniCopyAnalyzer_Click(sender,e);
		}
		#endregion

		/// <summary>
		/// Tries the line-based XML layout first and falls back to the grouped layout; if both give
		/// nothing, it returns without changes. Only keys not already in the table are added, with
		/// state 1, so existing proxies are not shown again, unlike the text import.
		/// </summary>
		public void IMPORTFROMXML()
		{
			OpenFileDialog open = new OpenFileDialog();
			open.Title = "Chose the xml file to import from:";
			open.Filter = "Xml files (*.xml)|*.xml";
			if (open.ShowDialog()==DialogResult.OK)	
			{
				try
				{
					SavingManager mysave = new SavingManager();
                    ArrayList temp = new ArrayList();
					ArrayList list = mysave.ImportFromXmlFileLines(open.FileName);
					if(list == null || list.Count <= 0)
					{
                        list = mysave.ImportFromXmlFileGroups(open.FileName);
						if(list == null || list.Count <= 0)
							return;
					}
					foreach(ProxySettings proxy in list)
					{
						string title = proxy.MyProxyName + proxy.MyProxyPort;
						if(!ProjectProxyTable.ContainsKey(title.Trim()))
						{
							proxy.AnalyzeState = 1;
							ProjectProxyTable.Add(title.Trim(),proxy);
							temp.Add(proxy);
						}
					}
					analyzerControl.FillTheHuntedList(this.ConvertProxiesToItems(temp));
					this.Cursor = Cursors.Default;
				}
				catch(Exception ex)
				{
					string test = ex.Message;
				}
				this.huntControl.txtNoOfHuntedProxy.Text = ProjectProxyTable.Count.ToString();
			}
		}  
		/// <summary>
		/// Reads the text file, parses it into proxies and adds new keys with state 1. Keys already
		/// present are set back to 1 and shown again in the waiting list.
		/// </summary>
		public void IMPORTFROMTEXT()
		{			
			
			try
			{
				OpenFileDialog open = new OpenFileDialog();
				open.Title = "Chose the text file to import from:";
				open.Filter = "Text files (*.txt)|*.txt";
				if (open.ShowDialog()==DialogResult.OK)	
				{
					SavingManager mysave = new SavingManager();
					ArrayList protemp = new ArrayList();
					// list and protemp both refer to the parsed result. A null result makes the
					// foreach throw, which the catch ends without changes.
					ArrayList list = protemp = this.ConvertStringToArrayList(mysave.ImportFileText(open.FileName));  
					this.Cursor = Cursors.WaitCursor;
					
					// remove repeated items from the list
					
					ArrayList save = new ArrayList();
					foreach (ProxySettings proxy in list)
					{
						string title = proxy.MyProxyName + proxy.MyProxyPort;
						if(!ProjectProxyTable.ContainsKey(title.Trim()))
						{
							proxy.AnalyzeState = 1;
							ProjectProxyTable.Add(title.Trim(),proxy);
							save.Add(proxy);
						}
						else
						{
                            ((ProxySettings)ProjectProxyTable[proxy.MyProxyName + proxy.MyProxyPort]).AnalyzeState = 1;
                            save.Add(proxy);
						}
					}
					
					this.analyzerControl.FillTheHuntedList(this.ConvertProxiesToItems(save));
					this.Cursor = Cursors.Default;
				}
				
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
			this.huntControl.txtNoOfHuntedProxy.Text = ProjectProxyTable.Count.ToString();
		}
	
		///<summary>
		///Checking if there is any unprocessed proxies
		///</summary>

		private void CheckFinishAnalyzing()
		{
			// Polls every 100 ms on its own thread. FirstRun ends true if any entry is in state 1
			// or 2, e.g. states {3, 1, 4}: 3 sets false, then 1 sets true and breaks. An empty
			// table leaves it false, so analyzing stops as soon as nothing is waiting or in
			// progress.
			try
			{    
				bool FirstRun =false;
				while(true)
				{
					// The workers change the table under the same lock.
					lock(this)
					foreach (ProxySettings proxy in this.ProjectProxyTable.Values)
					{
						if(proxy.AnalyzeState == 1 || proxy.AnalyzeState == 2)
						{
							FirstRun = true;
							break;
						}
						else
							FirstRun = false;
					}
					// A lost connection also ends the session, after a message box shown from this
					// watcher thread.
					if(!ProxyHunt.IsConnected())
					{
						MessageBox.Show("Unable to establish connection, Please make sure that you are connected to the Internet and the try again","Connection failed ",MessageBoxButtons.OK,MessageBoxIcon.Information);
						this.StopAnalyzing();
						break;
					}
					if(FirstRun == false)
					{
						this.StopAnalyzing();
						break;
					}
                    Thread.Sleep(100);
				}
			}
			catch
			{}
		}
		///<summary>
		///Getting a proxy that is not analyzed yet
		///</summary>
		private ProxySettings GetAvilableProxyToAnalyze()
		{
			// Takes the first state-1 entry in Hashtable enumeration order, which need not be
			// insertion order. It sets the entry to 2 before leaving the loop, so a worker that
			// enumerates next passes over it.
			ProxySettings pro = null;
			try
			{
				foreach (ProxySettings proxy in this.ProjectProxyTable.Values)
				{				
					// Takes the first "ready" entry and marks it "in progress" before returning
					// it. If none is found, null is returned before the Remove call: under Mono,
					// aborting a worker that caught an exception inside its lock crashes the runtime.
					if(proxy.AnalyzeState == 1)
					{
						pro = proxy;
						pro.AnalyzeState = 2;
						break;
					}				
				}
				if(pro == null) return null;
				lock(this)
				{
				this.ProjectProxyTable.Remove(pro.MyProxyName + pro.MyProxyPort);
				this.ProjectProxyTable.Add(pro.MyProxyName + pro.MyProxyPort,pro);				
				}
				return pro;
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
			// Reached only when an exception was caught above; pro may be a proxy already set to 2
			// or null.
			this.huntControl.txtNoOfHuntedProxy.Text = ProjectProxyTable.Count.ToString();
			return pro;
		}
		///<summary>
		///Preparing all advanced options to start anlyzing
		///</summary>
		private void PreparePlayAnalyzing()
		{try{            
			// Marks the session as set up and flips the toolbar so Play is off and Stop and Pause
			// are on. It then starts the watcher, resets the thread count and creates WorkinThread
			// workers, e.g. 5 gives slots 0 to 4 and a count of 5.
			PlayFotFirstTime = false;
			this.analyzerControl.PlayStatus = false;
			this.analyzerControl.StopStatus = this.analyzerControl.PauseStatus = true;
			this.analyzerControl.tlbtnRefreshAnalyzing.Enabled = false ;
				ThreadCheckFinishAnalyzing = new Thread(new ThreadStart(this.CheckFinishAnalyzing));												  
				ThreadCheckFinishAnalyzing.Start();
			

			
            this.analyzerControl.startProgress();
			StopThreadsAnalyzing = false;			
			this.analyzerThreadCounter = 0;	
			IntializeThreads(analyzerControl.WorkinThread, this.analyzerThreadCounter);			
			
			
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
		}
		/// <summary>
		/// Only grows the pool: old 3 and new 6 create threads in slots 3, 4 and 5, and a new value
		/// at or below the old one creates none. The array has 100 slots, so a request above 100
		/// throws IndexOutOfRangeException once slot 100 is reached.
		/// </summary>
		private void IntializeThreads(int NewThreadNumber,int OldThreadCount)
		{	
			if (NewThreadNumber == OldThreadCount)
				return;
			// Above 20 threads a warning is shown unless the registry flag read by IfShow hides
			// it. Ticking the box stores the flag so the warning is not shown again.
			if(NewThreadNumber > 20)
				if(IfShow("Analyze"))
				{
					MessageBoxEE MessageDialog = new MessageBoxEE();
					MessageDialog.ShowM("WARNING: Using more than 20 threads in Proxy Analyzer may overload computer memory.");
					MessageDialog.ShowDialog();
					if(MessageDialog.cboChecked.Checked)
					{
						SetDontShow("Analyze");
					}
				}

			if(NewThreadNumber > OldThreadCount  )		
				for(int i = OldThreadCount ;i<NewThreadNumber;i++)
				{
					this.ThreadsAnalyzingArray[i] = new Thread(new ThreadStart(this.StartAnalyzer));
					this.ThreadsAnalyzingArray[i].Name = "Analyzer_Thread " + i.ToString() ;
					this.ThreadsAnalyzingArray[i].Start();
					// The count rises once per started thread, so stop, pause and resume loops
					// cover exactly the slots filled so far.
					lock(this)
					{
				this.analyzerThreadCounter = this.analyzerThreadCounter + 1;
				}
				}
		}
		///<summary>
		///Start the Threads
		///</summary>
		private void StartAnalyzer()
		{
			// Worker loop: take a ready proxy, mark it, test it, record success or failure, append
			// to the log and pause 100 ms. It ends only through the stop flag or Thread.Abort.
			string LogText = "";
			ProxySettings pro = null;
			while(true)
			{
				try
				{
					// Picking and marking happen under the table lock so two workers cannot take
					// the same proxy. When none is ready, the one-second wait happens while that
					// lock is held.
					lock(ProjectProxyTable)
					{
						pro  = this.GetAvilableProxyToAnalyze();							
						if(pro == null)
						{
							Thread.Sleep(1000);		
							continue;
						}
						this.UpdateToAnalyzingStatus(pro,2);
					}
					if(this.StopThreadsAnalyzing)
						try
						{break;}
						catch{break;}
					LogText = "Connecting to : " + pro.MyProxyName + " Port :" + pro.MyProxyPort;
					
					this.analyzerControl.MarkIp(pro.MyProxyName);	

					//Analyzer Proxy
					int type = ProxyAnalyzerClass.GetIdByType(pro.MyProxyType);
					string location = "";
					// AnalyzeMe fills the detected type id, average time, rank and location
					// through ref arguments, writing straight into the proxy's fields. A port that
					// is not a number makes Int32.Parse throw, which the catch below counts as a
					// failure.
					bool sucess = this.analyzerClass.AnalyzeMe(pro.MyProxyName,Int32.Parse(pro.MyProxyPort),analyzerControl.NumberOfTrials,analyzerControl.MaximumFails,ref type,ref pro.AverageTime, ref pro.Rank,ref location);
					pro.MyProxyType = ProxyAnalyzerClass.GetTypeById(type);
					pro.MyLocation = location;
					if(sucess)
					{
						// Locking the analyzed list keeps concurrent successes from inserting rows
						// at the same time. The rank is written with " %", which
						// ConvertItemsToProxies removes when reading rows back.
						lock(this.analyzerControl.lsvAnlyzedProxy)
						{
							if(this.StopThreadsAnalyzing)
								try
							{break;}
							catch{break;}
							pro.SuccessCount += 1;
							this.analyzerControl.InsertitemInAnalyzed(new ListViewItem(new String[] 
								{pro.MyProxyName,pro.MyProxyPort,pro.MyProxyType.ToString(),pro.AverageTime.ToString(),pro.Rank.ToString() + " %",location,
									pro.SuccessCount.ToString(),pro.FailCount.ToString()}));

							analyzerControl.MarkIp(pro.MyProxyName,true,true);
							this.UpdateToAnalyzingStatus(pro,3);
							LogText += " Connection Success";
						}			

					}	
					else
					{	
						// A failed proxy is marked in the list and set to state 4, and when
						// AutoDelete is on it is also removed from the table.
						if(this.StopThreadsAnalyzing)
							try
						{break;}
						catch{break;}
						this.analyzerControl.MarkIp(pro.MyProxyName,false,analyzerControl.AutoDelete);
						this.UpdateToAnalyzingStatus(pro,4,analyzerControl.AutoDelete);
						this.FailedProxies++;
						pro.FailCount +=1;
						analyzerControl.Fail = this.FailedProxies.ToString();
						LogText += " Connection Failed";
					}
				}
				catch(Exception ex)
				{
					string test = ex.Message;
					LogText += ex.Message;
					// The failure is recorded here as well; if pro is still null, the marking
					// throws and the inner catch drops the rest.
					try
					{
						lock(this)
						{
							this.analyzerControl.MarkIp(pro.MyProxyName,false,analyzerControl.AutoDelete);
							this.UpdateToAnalyzingStatus(pro,4,analyzerControl.AutoDelete);
						}
						this.FailedProxies++;
						analyzerControl.Fail = this.FailedProxies.ToString();
						LogText += " Connection Failed";
					}
					catch(Exception ex2)
					{
						string test2 = ex2.Message;
					}
				}
				// Once the log reaches 1000 characters it is emptied before the next line is
				// appended.
				if(analyzerControl.Log.Length >=1000)
					analyzerControl.Log = "";
				analyzerControl.Log += LogText + "\r\n";
				Thread.Sleep(100);
			}
		}
		///<summary>
		///How wait will show
		///</summary>
		private void ShowWaitME()
		{
			try
			{
				WaitMe.ShowDialog();
				WaitMe.StartTheProg();
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
		}
		///<summary>
		///Stopping all advanced options
		///</summary>

		private void StopAnalyzing()
		{
			// Called from the watcher thread when nothing is left or the connection is lost. It
			// resets the flags so the next Play prepares a new session, then aborts each live
			// worker, waiting one second if a thread is still alive right after the abort.
			this.PlayFotFirstTime = true;
			StopThreadsAnalyzing = true;
			this.analyzerControl.PlayStatus = true;
			this.analyzerControl.StopStatus = this.analyzerControl.PauseStatus = false;
			if(ThreadsAnalyzingArray != null)
				for(int i = 0;i<analyzerThreadCounter;i++) 
					if(ThreadsAnalyzingArray[i] != null && ThreadsAnalyzingArray[i].IsAlive)
					{	
						try
						{
							this.ThreadsAnalyzingArray[i].Abort();
						if(this.ThreadsAnalyzingArray[i].IsAlive)
							Thread.Sleep(1000);
						}
						catch(Exception ex)
						{
							string test = ex.Message;
						}
					}
            this.analyzerControl.stopProgress();
			this.analyzerControl.tlbtnRefreshAnalyzing.Enabled = true;			
		}
		
		/// <summary>
		/// Stop button path: the same reset as StopAnalyzing, plus a progress dialog. With 4
		/// threads the bar takes values 0 to 3 and the label shows 0, 25, 50 and 75 %, Math.Floor(i
		/// / 4 * 100), before the dialog is hidden.
		/// </summary>
		private void StopTheAnalyzing()
		{
			PlayFotFirstTime = true;
			StopThreadsAnalyzing = true;
			this.analyzerControl.PlayStatus = true;
			this.analyzerControl.StopStatus = this.analyzerControl.PauseStatus = false;
			// The wait dialog is shown on this thread and repainted after each worker: under Mono a
			// dialog run on a second thread, then aborted, breaks the main window.
			WaitMe.Show();
			WaitMe.ProBar.Maximum = this.analyzerThreadCounter;
			WaitMe.ProBar.Value = 0;
			WaitMe.lblCounter.Text = "";
			if(ThreadsAnalyzingArray != null)
				for(int i = 0;i<analyzerThreadCounter;i++) 
				{
					if(ThreadsAnalyzingArray[i] != null && ThreadsAnalyzingArray[i].IsAlive)
					{	
						try
						{
							this.ThreadsAnalyzingArray[i].Abort();
							if(this.ThreadsAnalyzingArray[i].IsAlive)
								Thread.Sleep(1000);
						}
						catch(Exception ex)
						{
							string test = ex.Message;
						}
					}
					WaitMe.ProBar.Value = i;
					double d = Convert.ToDouble(i) / Convert.ToDouble(this.analyzerThreadCounter) * 100;d = Math.Floor(d);
					WaitMe.lblCounter.Text = d.ToString() + " %";
					WaitMe.Refresh();
				}
			WaitMe.StopTheProg();
			WaitMe.Hide();
			this.analyzerControl.stopProgress();
			this.analyzerControl.tlbtnRefreshAnalyzing.Enabled = true;

		}

		///<summary>
		///Resume all advanced options 
		///</summary>
		private void ResumeAnalyzing()
		{
			// Resumes every worker that PauseAnalyzing suspended, then tops the pool up to
			// WorkinThread in case the count was raised while paused.
			this.analyzerControl.tlbtnRefreshAnalyzing.Enabled = false;
			StopThreadsAnalyzing = false;
			this.analyzerControl.PlayStatus = false;
			this.analyzerControl.StopStatus = this.analyzerControl.PauseStatus = true;
			if(ThreadsAnalyzingArray != null)
				for(int i = 0;i<analyzerThreadCounter;i++) 
				{
					Thread me = this.ThreadsAnalyzingArray[i];
					if(me != null && me.ThreadState == System.Threading.ThreadState.Suspended)
					{	
						try
						{
							me.Resume();
						}
						catch(Exception ex)
						{
							string test = ex.Message;
						}
					}
				}
				IntializeThreads(this.analyzerControl.WorkinThread,this.analyzerThreadCounter);

		}
	
		///<summary>
		///Pausing all advanced options 
		///</summary>
		
		private void PauseAnalyzing()
		{

			// Suspends only workers whose state is exactly Running. A worker that is sleeping at
			// that moment is in WaitSleepJoin, so it is not suspended and carries on.
			PlayFotFirstTime = false;
			this.analyzerControl.PauseStatus = false;
			this.analyzerControl.StopStatus = this.analyzerControl.PlayStatus = true;
			
			for(int i = 0;i<analyzerThreadCounter;i++) 
				if(ThreadsAnalyzingArray[i] != null && ThreadsAnalyzingArray[i].ThreadState == System.Threading.ThreadState.Running)
				{	
					try
					{
					
						ThreadsAnalyzingArray[i].Suspend();

					}
					catch(Exception ex)
					{
						string test = ex.Message;
					}
				}

		}
		/// <summary>
		/// The timer's refresh uses the same guard as the toolbar button: it does nothing while
		/// Play is disabled.
		/// </summary>
		private void timerRefresh_Tick(object sender, System.EventArgs e)
		{
			if(this.analyzerControl.tlbtnPlay.Enabled)
			{
				this.analyzerControl.tlbtnPlay.Enabled = false;
				this.PrepareRefresh();
			}
		}
		///<summary>
		///Preparing all advanced options to start Refreshing(analyzing same proxies)
		///</summary>
		private void PrepareRefresh()
		{
			// Starts one thread per analyzed row, e.g. 50 rows give 50 threads. Each thread claims
			// the next index through ProxyAnalyzedIndex, and the finish counter is reset first.
			this.analyzerControl.startProgress();
			ProxyAnalyzedIndex = 0;
			CounterRedresh = 0;
			Thread[] Refrehser = new Thread[analyzerControl.AnalyzedProxies.Length];
			for(int i = 0;i<this.analyzerControl.AnalyzedProxies.Length;i++)
			{
				Refrehser[i] = new Thread(new ThreadStart(this.StartRefreshAnalyzer));									  
				Refrehser[i].Name = "AnalyzerRefresh_Thread " + i.ToString() ;
				Refrehser[i].Start();
			}
		}

		///<summary>
		///Describes how Proxy analyzer tools work
		///</summary>
		private void StartRefreshAnalyzer()
		{
			// Re-tests one analyzed row. The row becomes a ProxySettings again and is tested with
			// the same trial settings, its row mark is updated, and state 3 or 4 goes into the
			// table.
			string LogText = "";
			ProxySettings pro = null;
			// 3 = Yes proxy, 4 = No Proxy, as the check finds it.
			int State = 3;
			try
			{
				int i = 0;
				lock(this)
				{
                    if (ProxyAnalyzedIndex <= analyzerControl.lsvAnlyzedProxy.Items.Count)
                    { 
					    i = ProxyAnalyzedIndex;
					    ProxyAnalyzedIndex++;
					}
					else
						return;
				}
				// Rebuilds the proxy from the claimed row's columns; see ConvertItemToProxy for
				// how the columns are read.
				pro = this.ConvertItemToProxy(analyzerControl.lsvAnlyzedProxy.Items[i]);
				LogText = "Connecting to : " + pro.MyProxyName + " Port :" + pro.MyProxyPort;
				analyzerControl.MarkIp(i);	

				//Analyzer Proxy

				int type = ProxyAnalyzerClass.GetIdByType(pro.MyProxyType);
				string location = "";
				bool sucess = this.analyzerClass.AnalyzeMe(pro.MyProxyName,Int32.Parse(pro.MyProxyPort),analyzerControl.NumberOfTrials,analyzerControl.MaximumFails,ref type,ref pro.AverageTime, ref pro.Rank,ref location);
				pro.MyProxyType = ProxyAnalyzerClass.GetTypeById(type);
				if(sucess)
				{
					lock(this.analyzerControl.lsvAnlyzedProxy)
					{
						pro.SuccessCount += 1;
						this.analyzerControl.MarkIpAna(pro.MyProxyName,true,analyzerControl.AutoDelete);
						LogText += " Connection Success";
					}								 
				}
				else
				{
					State = 4;
					pro.FailCount += 1;
					this.analyzerControl.MarkIpAna(pro.MyProxyName,false,analyzerControl.AutoDelete);
					LogText += " Connection Failed";
				}
			}
			catch(Exception ex)
			{
				string test = ex.Message;
				LogText+= ex.Message;
				try
				{
					State = 4;
					pro.FailCount += 1;
					this.analyzerControl.MarkIpAna(pro.MyProxyName,false,analyzerControl.AutoDelete);
				}
				catch(Exception ex2)
				{
					string test2 = ex2.Message;
					LogText+= ex2.Message;
				}
			}
			// UpdateToAnalyzingStatus copies the new counts and state onto the table's object for
			// this key; a key that is no longer in the table is passed over by its catch.
			this.UpdateToAnalyzingStatus(pro,State);
			if(analyzerControl.Log.Length >=1000)
				analyzerControl.Log = "";
			analyzerControl.Log += LogText + "\r\n";
			// The last thread to finish sees the count reach the row count, stops the progress bar
			// and re-enables Play.
			Interlocked.Increment(ref CounterRedresh);
            if (CounterRedresh >= analyzerControl.lsvAnlyzedProxy.Items.Count)
            {
                analyzerControl.stopProgress();
                analyzerControl.tlbtnPlay.Enabled = true;
            }
		}
		/// <summary>
		/// Gated call by reflection using entry 2 of FunctionList; a failed lookup or call shows
		/// the registration prompt.
		/// </summary>
		private void SaveToXml()
		{
            try
            {
                MethodInfo Mif = this.GetType().GetMethod(SLibrary.Authenticate.FunctionList[2].ToString());
                Mif.Invoke(this, null);
            }
            catch
            {
                RegisterNow reg = new RegisterNow("This feature has been disabled in the trial version, please register your product by clicking 'Buy now'");
                reg.Show();
            }
		}
        /// <summary>
        /// Same gated call as SaveToXml, used by the hunt control's XML save item.
        /// </summary>
        private void SaveResultXml()
        {
            try
            {
                MethodInfo Mif = this.GetType().GetMethod(SLibrary.Authenticate.FunctionList[2].ToString());
                Mif.Invoke(this, null);
            }
            catch
            {
                RegisterNow reg = new RegisterNow("This feature has been disabled in the trial version, please register your product by clicking 'Buy now'");
                reg.Show();
            }
        }
        /// <summary>
        /// Exports the front panel's list to XML: the hunt list, which must not be empty, or the
        /// analyzer's analyzed list. Any exception is swallowed.
        /// </summary>
        public void SAVEXMLFILE()
        {
            try
            {
                switch (CurrentLable)
                {
                    case (ProxyLables.lblHunt):
                        if (huntControl.lsvHuntedProxies.Items.Count <= 0)
                        {
                            MessageBox.Show(this, "Hunted proxy list is empty", "Belridex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        SaveFileDialog save = new SaveFileDialog();
                        save.Filter = "Xml files (*.xml)|*.xml";
                        if (save.ShowDialog() == DialogResult.OK)
                        {
                            SavingManager mysave = new SavingManager();
                            mysave.ExportProxiesToXmlFileLines(this.ConvertItemsToProxies(huntControl.HuntedProxies), save.FileName);
                        }
                        break;
                    case (ProxyLables.lblAnalyzer):
                        SaveFileDialog save2 = new SaveFileDialog();
                        save2.Title = "Chose the xml file to export to:";
                        save2.Filter = "Xml files (*.xml)|*xml";
                        if (save2.ShowDialog() == DialogResult.OK)
                        {
                            SavingManager mysave = new SavingManager();
                            mysave.ExportProxiesToXmlFileLines(this.ConvertItemsToProxies(this.analyzerControl.AnalyzedProxies), save2.FileName);
                        }
                        break;
                }

            }
            catch
            { }
        }   
		/// <summary>
		/// Gated call by reflection using entry 1 of FunctionList.
		/// </summary>
		private void SaveResultsText()
		{
            try
            {
                MethodInfo Mif = this.GetType().GetMethod(SLibrary.Authenticate.FunctionList[1].ToString());
                Mif.Invoke(this, null);
            }
            catch
            {
                RegisterNow reg = new RegisterNow("This feature has been disabled in the trial version, please register your product by clicking 'Buy now'");
                reg.Show();
            }
		}
        /// <summary>
        /// Hands the hunt list, which must not be empty, or the analyzed list to the text export
        /// dialog.
        /// </summary>
        public void SAVETEXTFILE()
        {
            try
            {
                switch (CurrentLable)
                {
                    case (ProxyLables.lblHunt):
                        if (huntControl.lsvHuntedProxies.Items.Count <= 0)
                        {
                            MessageBox.Show(this, "Hunted proxy list is empty", "Belridex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }


                        TextFileSetting txt = new TextFileSetting(this.ConvertItemsToProxies(huntControl.HuntedProxies));
                        txt.ShowDialog();
                        break;
                    case (ProxyLables.lblAnalyzer):
                        TextFileSetting txt2 = new TextFileSetting(this.ConvertItemsToProxies(this.analyzerControl.AnalyzedProxies));
                        txt2.Text = "Chose the text file to export to:";
                        txt2.ShowDialog();
                        break;
                }
            }
            catch
            { }
		}
		#endregion

		#region Hunter

		/// <summary>
		/// Picking a folder puts the program in folder-hunting mode and turns file mode off.
		/// </summary>
		private void BrowseForFolder()
		{
			BrowseForFolderClass BrowsFor = new BrowseForFolderClass();
			BrowsFor.Title = "Select folder to parse";
			if (BrowsFor.ShowDialog() == DialogResult.OK)
			{
                huntControl.txtFileOrFolderPath.Text = BrowsFor.DirectoryPath;
				ParseFolder = true;
				ParseFile = false;
			}
		}
		///<summary>
		///Resuming the proxy hunt operation if it is stopped
		///</summary>
		private void ResumeThreads()
		{
			huntControl.startProgress();
			this.huntControl.btnStopHunt.Enabled = true;
			CheckHuntFinish = new Thread(new ThreadStart(this.checkFinishThreads));
			CheckHuntFinish.Start();
			ConnectionThread = new Thread(new ThreadStart(this.InterNetConnection));
			ConnectionThread.Start();
			try
			{
				ConnectionThread.Start();
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
			try
			{
				CheckHuntFinish.Start();
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
			if(!huntControl.rdbUrl.Checked)
			{
				if(ParseFolder)
				{
					try{this.RunDirHunt.Resume();}catch(Exception ex)
					{ string test = ex.Message; }
				}
				else if(this.ParseFile)
				{
					try{this.RunFileHunt.Resume();}catch(Exception ex)
					{ string test = ex.Message; }
				}
			}
			else
			{
				try
				{
					foreach (Thread thr in ThreadsArray)
					{
						try
						{
							thr.Resume();
						}
						catch(Exception ex)
						{string test = ex.Message;}
					}
				}
				catch(Exception ex)
				{string test = ex.Message;}
				try
				{
					this.HuntMainThread.Resume();
				}
				catch(Exception ex)
				{string test = ex.Message;}
			}
		}
		///<summary>
		///Pausing all threads
		///</summary>
		private void PauseThreads()
		{
            // Called by InterNetConnection when the connection drops. It stops the progress bar,
            // aborts the two watcher threads and suspends the workers of the current mode: the
            // file or folder thread, or every URL worker plus the main hunt thread.
            huntControl.stopProgress();
			try
			{ ConnectionThread.Abort();}catch(Exception ex){string test = ex.Message;}
			try
			{CheckHuntFinish.Abort();}catch(Exception ex){string test = ex.Message;}
			if(!huntControl.rdbUrl.Checked)
			{
				if(ParseFolder)
				{
					try{this.RunDirHunt.Suspend();}catch(Exception ex)
					{ string test = ex.Message; }
				}
				else if(this.ParseFile)
				{
					try{this.RunFileHunt.Suspend();}catch(Exception ex)
					{ string test = ex.Message; }
				}
			}
			else
			{
				try
				{
					foreach (Thread thr in ThreadsArray)
					{
						try
						{
							thr.Suspend();
						}
						catch(Exception ex)
						{string test = ex.Message;}
					}
				}
				catch(Exception ex)
				{string test = ex.Message;}
				try
				{
					this.HuntMainThread.Suspend();
				}
				catch(Exception ex)
				{string test = ex.Message;}
			}
		}
		///<summary>
		///Hunting another folder
		///</summary>
		private void HuntDirThreads()
		{
			// Starts the folder-hunting thread.
			DoDirWork();

		}
		///<summary>
		///Initialize all works 
		///</summary>
		private void DoWork()
		{
			
			#region Internet connectivity
			// Runs on HuntMainThread. It starts the connectivity and finish watchers, then
			// MaxThreads background workers named "0", "1" and so on, so that an idle worker can
			// queue its own index.
			ConnectionThread = new Thread(new ThreadStart(this.InterNetConnection));
			ConnectionThread.Start();
			#endregion
			CheckHuntFinish = new Thread(new ThreadStart(this.checkFinishThreads));
			CheckHuntFinish.Start();
			for(int i = 0;i<this.MaxThreads;i++)
			{
				ThreadsArray[i] = new Thread(new ThreadStart(this.DoHunt));
				ThreadsArray[i].Name = i.ToString();
				ThreadsArray[i].IsBackground = true;
				ThreadsArray[i].Start();
			}
		}
		private void DoOneWork()
		{
			try
			{
			// Restarts one idle slot: the dequeued index names a new DoHunt thread in
			// ThreadsArray. With an empty queue, Dequeue throws InvalidOperationException and
			// nothing starts.
			int ThreadName =Convert.ToInt32(this.MyQue.Dequeue());
            ThreadsArray[ThreadName] = new Thread(new ThreadStart(this.DoHunt));
			ThreadsArray[ThreadName].Name = ThreadName.ToString();
			ThreadsArray[ThreadName].IsBackground = true;
			ThreadsArray[ThreadName].Start();
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
		}
        /// <summary>
        /// Runs on the "Huntnow" thread. URL mode copies the Exclude flag and starts DoWork; file
        /// mode starts the single-file thread. Folder mode first builds MyDirTable from the chosen
        /// folder at depth 0 and then starts the folder thread.
        /// </summary>
        private void HuntNow()
		{
			if(this.huntControl.rdbUrl.Checked)
			{				
				this.ExculdeForiegnServer = this.huntControl.chkExculdeServer.Checked;
					HuntMainThread = new Thread(new ThreadStart(this.DoWork));
					HuntMainThread.Start();
			}
			else
				{if(ParseFile)
						 DoHuntToFileThreads();
				else if(ParseFolder)
				{
					//first parent folder 
					AddDir(this.huntControl.txtFileOrFolderPath.Text,0);
				    HuntDirThreads();
				}
				}					
		}
		///<summary>
		///Initialize parsing single file operation
		///</summary>
		private void DoHuntToFileThreads()
		{
			RunFileHunt = new Thread(new ThreadStart(this.DoHuntToFile));
			RunFileHunt.Start();

		}
		///<summary>
		///Chekcing the input validation before hunting
		///</summary>
		private bool HuntValidation()
		{
			// URL mode needs at least one URL row. File and folder modes need a path that exists
			// as a file or a folder for the mode picked, and each failure shows a message and
			// returns false.
			if(huntControl.rdbUrl.Checked)
			{
				if(huntControl.lsbUrls.Items.Count <=0)
				{
					MessageBox.Show(this,"please insert at least Url to start the hunter from it" ,"Proxian",MessageBoxButtons.OK,MessageBoxIcon.Information);
					return false;
				}

			}
			else
			{
				if(huntControl.txtFileOrFolderPath.Text.Trim() == "")
				{
					MessageBox.Show(this,"Please insert an existing file or folder to start the hunter" ,"Proxian",MessageBoxButtons.OK,MessageBoxIcon.Information);
					return false;
				}
				if(ParseFile ==true)
				{
					if(!File.Exists(huntControl.txtFileOrFolderPath.Text))
					{
						MessageBox.Show(this,"The file not found please insert an existing file to start the hunter" ,"Proxian",MessageBoxButtons.OK,MessageBoxIcon.Information);
						return false;
					}
				}
				if(ParseFolder ==true)
				{
					if(!Directory.Exists(huntControl.txtFileOrFolderPath.Text))
					{
						MessageBox.Show(this,"The Folder not found, please insert an existing folder to start the hunter" ,"Proxian",MessageBoxButtons.OK,MessageBoxIcon.Information);
						return false;
					}
				}
			}
			return true;
		}
		///<summary>
		///Hunting in the singe folder code
		///</summary>
		private void DoDirWork()
		{
			// Starts the folder-hunting thread.
			RunDirHunt = new Thread(new ThreadStart(this.DoHuntToFolder));
			RunDirHunt.Start();
		}
		///<summary>
		///Hunting thread: takes the available URLs one by one and parses them
		///</summary>
		private void DoHunt()
		{
			// Worker loop. While URLs are pending it parses them one after another. When none is
			// left it puts its own index, parsed from the thread name, into MyQue if fewer than
			// MaxThreads are queued, then exits so DoOneWork can start it again when links arrive.
			while(true)
			{
				MyUri RunningNow = new MyUri();
				try
				{
					RunningNow = GetAvailableUri();
					if(RunningNow != null)
						RunMyParser(RunningNow);
					else
					{
						try
						{
							if(this.MyQue.Count < this.MaxThreads)
								this.MyQue.Enqueue(Int32.Parse(Thread.CurrentThread.Name));
							break;
						}
						catch(Exception ex)
						{
							string test = ex.Message;
						}
					}
				}
				catch(Exception ex)
				{
					string test = ex.Message;
				}
				Thread.Sleep(100);
		}
		}
		///<summary>
		///Downloading and parsing one URL
		///</summary>
		#region In order to get the location
		private void RunMyParser(MyUri RunningNow)
		{	
			// Handles one URL. It downloads the page, follows 302 redirects, and on 200 parses
			// proxies with up to three parsers, adding new ones to the table. Below MaxDepth it
			// queues the page's links and wakes idle workers; each stage is reported in the start
			// URL's row.
			ProxyHunt MyParser = new ProxyHunt();
			string pagetext = "";	
			
			ShowStatus(RunningNow.MyParentPath,RunningNow.Depth,"DownLoad",0);
			
			Detail DetailOfChild = new Detail();
			// The returned text starts with the HTTP status line, which HandlingStatus reads. An
			// empty or null page is reported as "Fail to connect" and ends this URL.
			DetailOfChild.pageText = MyParser.GetPageText(RunningNow,ref pagetext );
			int i = 0;
			if(DetailOfChild.pageText != null && DetailOfChild.pageText != "")
                i = HandlingStatus(DetailOfChild.pageText);
			else
			{
				this.ShowStatus(RunningNow.MyParentPath,RunningNow.Depth,"Fail to connect",0);
				return;
			}
			// For each 302, the old key leaves MyUrlTable and the Location header's value is added
			// as the new key. The page is then fetched again and its status read again, until it
			// is no longer 302.
			while(i == 302)
			{
				MyUrlTable.Remove(RunningNow.MyPath);
				
				
				RunningNow.MyPath = GetMyLocation(DetailOfChild.pageText);
                MyUrlTable.Add(RunningNow.MyPath, RunningNow);
				
				
				huntControl.OnOwnThread(delegate { this.huntControl.txtLog.Text = pagetext; });
				DetailOfChild.pageText = MyParser.GetPageText(RunningNow,ref pagetext );
				huntControl.OnOwnThread(delegate { huntControl.txtLog.Text = pagetext; });
				i = this.HandlingStatus(DetailOfChild.pageText);
			}
			// Only status 200 is parsed; any other code is reported as "Fail".
			if( i == 200 )
			{
				huntControl.OnOwnThread(delegate { this.huntControl.txtLog.Text = pagetext; });
				ShowStatus(RunningNow.MyParentPath,RunningNow.Depth,"Parse",0);
				// Three parsers are tried in turn: ParsingPageToGetProxyList, then ...List1, then
				// ...List2. The first that returns entries supplies the proxies for this page.
				DetailOfChild.proxylist = MyParser.ParsingPageToGetProxyList(DetailOfChild.pageText,ExportToAnalyzerState);				
				
				if(DetailOfChild.proxylist.Count > 0)
				{
					foreach (ProxySettings proxy in DetailOfChild.proxylist)
					{
						try
						{
                            string title = proxy.MyProxyName + proxy.MyProxyPort;
							// Keys already in the table are skipped, so a proxy found on several
							// pages is added once.
							if(!this.ProjectProxyTable.ContainsKey(title.Trim()))
							{
                                // In trial mode, reaching 100 entries stops the hunt. MaxThreads
                                // becomes 0, the prompt is started once under the lock,
                                // stopThreads runs from this worker thread, and the rest of the
                                // page is dropped.
                                if (Trial && ProjectProxyTable.Count >= 100)
                                {
                                    this.MaxThreads = 0;
                                    lock (this)
                                    {
                                        if (TrialFirstTime)
                                        {
                                            TrialFirstTime = false;
                                            Thread MyThread = new Thread(new ThreadStart(this.ShowReg));
                                            MyThread.Start();
                                            stopThreads();
                                        }
                                        else
                                            stopThreads();
                                    }
                                    
                                    return;
                                }
								this.ProjectProxyTable.Add(title.Trim(),proxy);
								// With the analyzer option on, the first proxy in an empty table
								// starts an analyzing session, and each proxy is shown in the
								// analyzer's waiting list. Otherwise it goes to the hunt list with
								// image 18, added on the control's own thread.
								if(this.ExportToAnalyzerState == 1)
								{ 
									if(this.ProjectProxyTable.Count == 1)
										if(this.PlayFotFirstTime)
										this.PreparePlayAnalyzing();									
									
									analyzerControl.InserOneItemInHunted(this.ConvertProxyToItem(proxy));
									this.huntControl.ShowAnalzedState(true); 
									
								}
								else
								{
									huntControl.OnOwnThread(delegate { this.huntControl.lsvHuntedProxies.Items.Add(new ListViewItem(new string[] {proxy.MyProxyName,proxy.MyProxyPort},18)); });
									this.huntControl.ShowAnalzedState(false);
								}
								huntControl.OnOwnThread(delegate { this.huntControl.txtNoOfHuntedProxy.Text = ProjectProxyTable.Count.ToString(); });	
							}
						}
						catch(Exception ex)
						{
							string test = ex.Message;
						}
					}
				}
				else
				{
					// The first parser found nothing, so the second is tried with the same
					// duplicate check and trial limit.
					DetailOfChild.proxylist.Clear();
					DetailOfChild.proxylist = MyParser.ParsingPageToGetProxyList1(DetailOfChild.pageText,ExportToAnalyzerState);
					if(DetailOfChild.proxylist.Count > 0)
					{
						foreach (ProxySettings proxy in DetailOfChild.proxylist)
						{
							try
							{
                                if (Trial && ProjectProxyTable.Count >= 100)
                                {
                                    this.MaxThreads = 0;
                                    lock (this)
                                    {
                                        if (TrialFirstTime)
                                        {
                                            TrialFirstTime = false;
                                            Thread MyThread = new Thread(new ThreadStart(this.ShowReg));
                                            MyThread.Start();
                                            stopThreads();
                                        }
                                        else
                                            stopThreads();
                                    }

                                    return;
                                }
								string title = proxy.MyProxyName + proxy.MyProxyPort;
								if(!this.ProjectProxyTable.ContainsKey(title.Trim()))
								{
									this.ProjectProxyTable.Add(title.Trim(),proxy);
									if(this.ExportToAnalyzerState == 1)
									{ 
										if(this.ProjectProxyTable.Count == 1)
										if(this.PlayFotFirstTime)
											this.PreparePlayAnalyzing();
										analyzerControl.InserOneItemInHunted(this.ConvertProxyToItem(proxy));
										this.huntControl.ShowAnalzedState(true); 
									}
									else
									{
										huntControl.OnOwnThread(delegate { this.huntControl.lsvHuntedProxies.Items.Add(new ListViewItem(new string[] {proxy.MyProxyName,proxy.MyProxyPort},18)); });
										this.huntControl.ShowAnalzedState(false);
									}
									huntControl.OnOwnThread(delegate { this.huntControl.txtNoOfHuntedProxy.Text = ProjectProxyTable.Count.ToString(); });
									
								}
							}
							catch(Exception ex)
							{
								string test = ex.Message;
							}
						}				
					}
						else
						{
							// Both earlier parsers found nothing, so the third is tried with the
							// same rules.
							DetailOfChild.proxylist.Clear();
							DetailOfChild.proxylist = MyParser.ParsingPageToGetProxyList2(DetailOfChild.pageText,ExportToAnalyzerState);
							if(DetailOfChild.proxylist.Count > 0)
							{
								foreach (ProxySettings proxy in DetailOfChild.proxylist)
								{
									try
									{
                                        if (Trial && ProjectProxyTable.Count >= 100)
                                        {
                                            this.MaxThreads = 0;
                                            lock (this)
                                            {
                                                if (TrialFirstTime)
                                                {
                                                    TrialFirstTime = false;
                                                    Thread MyThread = new Thread(new ThreadStart(this.ShowReg));
                                                    MyThread.Start();
                                                    stopThreads();
                                                }
                                                else
                                                    stopThreads();
                                            }

                                            return;
                                        }
										string title = proxy.MyProxyName + proxy.MyProxyPort;
										if(!this.ProjectProxyTable.ContainsKey(title.Trim()))
										{
											this.ProjectProxyTable.Add(title.Trim(),proxy);
											if(this.ExportToAnalyzerState == 1)
											{ 
												if(this.ProjectProxyTable.Count == 1)
												if(this.PlayFotFirstTime)
													this.PreparePlayAnalyzing();
												analyzerControl.InserOneItemInHunted(this.ConvertProxyToItem(proxy));
												this.huntControl.ShowAnalzedState(true); 
											}
											else
											{
												huntControl.OnOwnThread(delegate { this.huntControl.lsvHuntedProxies.Items.Add(new ListViewItem(new string[] {proxy.MyProxyName,proxy.MyProxyPort},18)); });
												this.huntControl.ShowAnalzedState(false);
											}
											huntControl.OnOwnThread(delegate { this.huntControl.txtNoOfHuntedProxy.Text = ProjectProxyTable.Count.ToString(); });
											
										}
									}
									catch(Exception ex)
									{
										string test = ex.Message;
									}
								}
							}
						}
					}

					//cheking if the current depth is maximum
					if(RunningNow.Depth < this.MaxDepth)
					{
						try
						{
							ShowStatus(RunningNow.MyParentPath,RunningNow.Depth,"Get Links",0);
							DetailOfChild.HrefLinks = MyParser.ParsingPageTogetHref(DetailOfChild.pageText,ExculdeForiegnServer,RunningNow);
							if(DetailOfChild.HrefLinks.Count > 0)
							{
								// Links are added and idle workers restarted under the same lock
								// that GetAvailableUri takes, so workers cannot take half-added
								// batches.
								lock(this)
								{
									foreach (string Url in DetailOfChild.HrefLinks)
									{
										try
										{
											string path = Url;
											if(path.StartsWith("/"))
												path = RunningNow.Host + path;
											if(!path.StartsWith("http://"))
												path = "http://" + path;
											MyUri URi = new MyUri();
											Uri RealUri =  new Uri(path);
											URi.Depth = RunningNow.Depth +1;
											URi.MyPath = path;
											URi.MyParentPath = RunningNow.MyParentPath;
											URi.Host =RealUri.Host;
											URi.Port = RealUri.Port;
											// Hashtable.Add throws on a key already pending, so
											// each path is queued at most once while it waits; the
											// catch skips the repeat.
											MyUrlTable.Add(path,URi);
										}
										catch(Exception ex)
										{
											string test = ex.Message;
										}
									}
									// Restarts idle workers one by one while any are queued and
									// URLs remain.
									while(MyQue.Count > 0 && FinishedHunt == false)
									{
										try
										{
											DoOneWork();
										}
										catch(Exception ex)
										{
											string test = ex.Message;
										}
									}
								}
							}
						}
						catch(Exception ex)
						{
							string test = ex.Message;
						}
					}
					else
					{
						// At the deepest level no links are added, but idle workers are still
						// restarted while URLs remain.
						while(MyQue.Count > 0 && FinishedHunt == false)
						{
							try
							{
								DoOneWork();
							}
							catch(Exception ex)
							{
								string test = ex.Message;
							}
						}
					}
					// Adds this page's proxy count to the start URL's row and marks it "Success".
					ShowStatus(RunningNow.MyParentPath,RunningNow.Depth,"Success",DetailOfChild.proxylist.Count);
				}
				else
					ShowStatus(RunningNow.MyParentPath,RunningNow.Depth,"Fail",0);
			try
			{
				// Releases the page data. HrefLinks is null when links were not fetched, so the
				// clear throws and the catch skips the remaining lines, which only drop
				// references.
				DetailOfChild.HrefLinks.Clear();DetailOfChild.HrefLinks = null;
				DetailOfChild.proxylist.Clear();DetailOfChild.proxylist = null;
				DetailOfChild.pageText = "";
				RunningNow = null;
				MyParser = null;
				DetailOfChild = null;
				}
			catch
			{}
			GC.Collect();
		}

		/// <summary>
		/// Returns the text after "Location: " on the first line that starts with "Location", e.g.
		/// "Location: /next" gives "/next". If no such line exists, the last line read is returned,
		/// trimmed.
		/// </summary>
		private string GetMyLocation(string pagetext)
		{
			// The raw response is written to a file of its own on disk so it can be read back line
			// by line, and the file is deleted afterwards. Threads following redirects at the same
			// time each get their own file.
			string LocationFile = Path.GetTempFileName();
			StreamWriter w = new StreamWriter(LocationFile);
			w.Write(pagetext);
			w.Close();
			StreamReader reader = new StreamReader(LocationFile);
			string me = "";
			while(reader.Peek() != -1)
			{
				me = reader.ReadLine();
				if(me.StartsWith("Location"))
				{
					me = me.Replace("Location: ","");
					break;
				}
			}
			reader.Close();
			w=null;
			reader = null;
			GC.Collect();
			GC.WaitForPendingFinalizers();
			File.Delete(LocationFile);
			return me.Trim();
		}
		#endregion
		private void MyMessageBox()
		{
			MessageBox.Show("Unable to establish connection, Please make sure that you are connected to the Internet and the try to resume loading again",
				"Connection fails with your servers",MessageBoxButtons.OK,MessageBoxIcon.Information);			
		}
		///<summary>
		///Handling all progress for one URL
		///<param name="Running">Current running Parent Url</param> 
		///<param name="Depth">Current depth of the parsing</param>
		///<param name="status">Show the status of the page (Download, Fails to conenct, Getting Links, Sucess, Parsing)</param> 
		///<param name="ProxyNo">Number of proxies that found in the next Url</param> 
		///</summary>
		public void ShowStatus(string Running,int Depth,string status,int ProxyNo)
		{
			// The hunting threads call this: the URL rows are changed on the control's own thread.
			if(huntControl.InvokeRequired)
			{
				// ShowStatus then runs again on the control's thread, where InvokeRequired is
				// false, and this call returns.
				huntControl.OnOwnThread(delegate { ShowStatus(Running,Depth,status,ProxyNo); });
				return;
			}
			try
			{
				lock(this)
				{
					// Updates the row whose first column equals the start URL: text turns red and
					// the status is set. The depth column keeps the largest depth seen and the
					// proxy column adds ProxyNo, e.g. "1" and "4" with depth 2 and 3 proxies
					// become "2" and "7".
					for(int i= 0;i< this.huntControl.lsbUrls.Items.Count ;i++)
					{
						if(this.huntControl.lsbUrls.Items[i].SubItems[0].Text == Running)
						{
							this.huntControl.lsbUrls.Items[i].ForeColor = Color.Red;
							this.huntControl.lsbUrls.Items[i].SubItems[1].Text = status;
							if(Depth > Int32.Parse(this.huntControl.lsbUrls.Items[i].SubItems[2].Text))
								this.huntControl.lsbUrls.Items[i].SubItems[2].Text = Depth.ToString();
							this.huntControl.lsbUrls.Items[i].SubItems[3].Text = 
								Convert.ToString(Int32.Parse(this.huntControl.lsbUrls.Items[i].SubItems[3].Text) + ProxyNo) ;
							break;

						}
						
					}
				}
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
		}
		///<summary>
		///Abort all  threads and also set all proxies in the list to Stop 
		///</summary>
		private void stopThreads() 
		{
			// Ends hunting from the Stop button, from a worker that hit the trial limit, or from
			// checkFinishThreads. It resets the buttons and URL rows, empties the pending work,
			// aborts the threads of the current mode and re-adds the listed URLs so the next Begin
			// starts over.
			this.StopPressed = true;
			this.huntControl.stopProgress();
			this.huntControl.btnBeginHunt.Enabled = true;
			this.huntControl.btnStopHunt.Enabled = false;
			
			try{ConnectionThread.Abort();}catch(Exception ex){string test = ex.Message;}
			for(int i = 0; i<huntControl.lsbUrls.Items.Count;i++)
			{
				huntControl.lsbUrls.Items[i].ForeColor = Color.FromArgb(0,0,192);//Blue
				huntControl.lsbUrls.Items[i].SubItems[1].Text = "Stopped";
			}
			try
			{
				// Clearing the queue and the pending table first means any worker still running
				// finds no URL and no idle slot to restart.
				this.MyQue.Clear();
				this.MyUrlTable.Clear();
				this.MyUrlTable = new Hashtable();
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
			if(!huntControl.rdbUrl.Checked)
			{
				if(ParseFolder)
				{
                    
					try
					{this.RunDirHunt.Abort();}catch(Exception ex){string test = ex.Message;}
				}
				else if(this.ParseFile)
				{
                  
					try
					{this.RunFileHunt.Abort();}catch(Exception ex){string test = ex.Message;}
				}
			}
			else
			{
				try
				{
					// One foreach pass raises i to the array length, so the while loop ends after
					// a single pass. A null slot makes Abort throw and is skipped by the inner
					// catch.
					int i =0;
					while(i<this.ThreadsArray.Length)
					{
						foreach (Thread thr in ThreadsArray)
						{
							i ++;
							try
							{
								thr.Abort();
							}
							catch(Exception ex)
							{string test = ex.Message;}
						}
					}
				}
				catch(Exception ex)
				{string test = ex.Message;}
				try
				{
					this.HuntMainThread.Abort();
				}
				catch(Exception ex)
				{string test = ex.Message;}
			}

			#region  Importing all urls in the listView if the URl Hashtable is empty
			
				// The pending table was just emptied, so every URL row is queued again at depth 0
				// under its normalized text, with a trailing "/" removed, ready for the next hunt.
				if(this.MyUrlTable.Count <=0 && this.huntControl.lsbUrls.Items.Count >0)
				{
					for(int i = 0;i<huntControl.lsbUrls.Items.Count;i++)
					{
					try
					{
					ProxyHunt MyHonter = new ProxyHunt();string Url = huntControl.lsbUrls.Items[i].SubItems[0].Text;
					MyHonter.Normailze(ref Url); MyHonter = null;
					Url = Url.TrimEnd(new char[] {'/'}); Url = Url.Trim();
					Uri RealUri =  new Uri(Url);
					MyUri UriUrl = new MyUri();
					UriUrl.Depth = 0;
					UriUrl.MyPath = Url;
					UriUrl.MyParentPath = Url;
					UriUrl.Host =RealUri.Host;
					UriUrl.Port = RealUri.Port;
					
						try
						{
							lock(this)
							{
								MyUrlTable.Add(UriUrl.MyPath,UriUrl);UriUrl = null;
							}
						}
						catch(Exception ex)
						{
							string test = ex.Message;
						}					
					
					}
					catch{}
					}
				}

			#endregion 
		}
		///<summary>
		///Getting one URL that hunting is not started it yet
		///If there is an Uri then return it,
		///if there is no URI then return null 
		///</summary>
		private MyUri GetAvailableUri()
		{
			
			// Hands out a copy of the first pending URL in enumeration order and removes it from
			// MyUrlTable under the lock. An empty table, or an exception, sets FinishedHunt to
			// true and returns null.
			try
			{
				MyUri RetUri = new MyUri();
				bool found = false;
				lock(this)
				{
					foreach (MyUri UrlAddres in MyUrlTable.Values)
					{
						RetUri = new MyUri();
						RetUri.Host = UrlAddres.Host;
						RetUri.MyPath = UrlAddres.MyPath;
						RetUri.Depth = UrlAddres.Depth;
						RetUri.Port = UrlAddres.Port;
						RetUri.MyParentPath = UrlAddres.MyParentPath;
						found = true;
						break;
					}
					if(found)
					{
						MyUrlTable.Remove(RetUri.MyPath);
						FinishedHunt = false;
						return RetUri;
					}
				}
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
			
			FinishedHunt = true;
			return null;
									
		}


		/// <summary>
		/// Takes the first file not yet handed out and marks it done. The remove and re-add happen
		/// after the enumeration because changing the Hashtable while enumerating it throws.
		/// Returns null when every file is taken.
		/// </summary>
		private MyFileInfo GetAvailableFile()
		{
			
			try
			{
				lock(this)
				{
					bool found =false;
					MyFileInfo RetUri = new MyFileInfo();
					foreach (MyFileInfo UrlAddres in this.MyDirTable.Values)
					{
						if(!UrlAddres.HuntFinish)
						{
							RetUri = UrlAddres;
							found = true;
							break;
						}
					}
					if(found)
					{
						this.MyDirTable.Remove(RetUri.MyPath);RetUri.HuntFinish = true;
						this.MyDirTable.Add(RetUri.MyPath,RetUri);
						return RetUri;
					}	
				}
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
			return null;
									
		}

		///<summary>
		///Parsing one file 
		///</summary>
		private void DoHuntToFile()
		{
			// Parses one local file with the same three-parser fallback and trial limit as
			// RunMyParser, without a ContainsKey check. A key already in the table makes Add
			// throw, and that proxy is skipped by the catch. Finally the hunt buttons are reset.
			ProxyHunt MyParser = new ProxyHunt();
			string pagetext = MyParser.GetPageFromFile(huntControl.txtFileOrFolderPath.Text);
			
			ArrayList proxylist = new ArrayList();
			
			proxylist  = MyParser.ParsingPageToGetProxyList(pagetext,this.ExportToAnalyzerState) ;
				
			if(proxylist .Count >0)
			{
				foreach (ProxySettings proxy in proxylist )
				{
					try
					{
                        if (Trial && ProjectProxyTable.Count >= 100)
                        {
                            Thread MyThread = new Thread(new ThreadStart(this.ShowReg));
                            MyThread.Start();
                            break;
                        }
						this.ProjectProxyTable.Add(proxy.MyProxyName + proxy.MyProxyPort,proxy);
						if(this.ExportToAnalyzerState == 1)
						{ 
							if(this.ProjectProxyTable.Count == 1)
								if(this.PlayFotFirstTime)
								this.PreparePlayAnalyzing();
							
							analyzerControl.InserOneItemInHunted(this.ConvertProxyToItem(proxy));
							this.huntControl.ShowAnalzedState(true); 
						}
						else
						{
							this.huntControl.lsvHuntedProxies.Items.Add(new ListViewItem(new string[] {proxy.MyProxyName,proxy.MyProxyPort},18));
							this.huntControl.ShowAnalzedState(false);
						}
						this.huntControl.txtNoOfHuntedProxy.Text = ProjectProxyTable.Count.ToString();
					}
					catch(Exception ex)
					{
						string test = ex.Message;
					}
				}
			}
			else
			{
				proxylist .Clear();
				proxylist  = MyParser.ParsingPageToGetProxyList1(pagetext,this.ExportToAnalyzerState) ;
				if(proxylist .Count >0)
				{
					foreach (ProxySettings proxy in proxylist )
					{
						try
						{
                            if (Trial && ProjectProxyTable.Count >= 100)
                            {
                                Thread MyThread = new Thread(new ThreadStart(this.ShowReg));
                                MyThread.Start();
                                break;
                            }
							this.ProjectProxyTable.Add(proxy.MyProxyName + proxy.MyProxyPort,proxy);
							if(this.ExportToAnalyzerState == 1)
							{ 
								if(this.ProjectProxyTable.Count == 1)
									if(this.PlayFotFirstTime)
									this.PreparePlayAnalyzing();
								analyzerControl.InserOneItemInHunted(this.ConvertProxyToItem(proxy));
								this.huntControl.ShowAnalzedState(true); 
							}
							else
							{
								this.huntControl.lsvHuntedProxies.Items.Add(new ListViewItem(new string[] {proxy.MyProxyName,proxy.MyProxyPort},18));
								this.huntControl.ShowAnalzedState(false);
							}
							this.huntControl.txtNoOfHuntedProxy.Text = ProjectProxyTable.Count.ToString();
						}
						catch(Exception ex)
						{
							string test = ex.Message;
						}
					}				
				}
				else
				{
					proxylist.Clear();
					proxylist = MyParser.ParsingPageToGetProxyList2(pagetext,this.ExportToAnalyzerState);
					foreach (ProxySettings proxy in proxylist)
					{
						try
						{
                            if (Trial && ProjectProxyTable.Count >= 100)
                            {
                                Thread MyThread = new Thread(new ThreadStart(this.ShowReg));
                                MyThread.Start();
                                break;
                            }
							this.ProjectProxyTable.Add(proxy.MyProxyName + proxy.MyProxyPort,proxy);
							if(this.ExportToAnalyzerState == 1)
							{ 
								if(this.ProjectProxyTable.Count == 1)
									if(this.PlayFotFirstTime)
									this.PreparePlayAnalyzing();
								analyzerControl.InserOneItemInHunted(this.ConvertProxyToItem(proxy));
								this.huntControl.ShowAnalzedState(true); 
							}
							else
							{
								this.huntControl.lsvHuntedProxies.Items.Add(new ListViewItem(new string[] {proxy.MyProxyName,proxy.MyProxyPort},18));
								this.huntControl.ShowAnalzedState(false);
							}
							this.huntControl.txtNoOfHuntedProxy.Text = ProjectProxyTable.Count.ToString();
						}
						catch(Exception ex)
						{
							string test = ex.Message;
						}
					}
				}
			}
			huntControl.stopProgress();
			this.huntControl.btnBeginHunt.Enabled = true;
			this.huntControl.btnStopHunt.Enabled = false;
											
		}
		///<summary>
		///Parsing one directory 
		///</summary>
		private void DoHuntToFolder()
		{
			// Runs at most one pass per file in MyDirTable, taking each file through
			// GetAvailableFile and stopping early when it returns null. Mess makes the trial
			// prompt start only once for the whole folder.
			try
			{
				bool Mess = false;
				ProxyHunt MyParser = new ProxyHunt();
				for(int i=0;i<MyDirTable.Count;i++)
				{
					MyFileInfo CurrentUri = GetAvailableFile();
					if(CurrentUri == null)
						break;
					CurrentUri.pageText = MyParser.GetPageFromFile(CurrentUri.MyPath);
					if(CurrentUri.pageText != "" || CurrentUri.pageText != null)
					{
						CurrentUri.proxylist = MyParser.ParsingPageToGetProxyList(CurrentUri.pageText,this.ExportToAnalyzerState);
						if(CurrentUri.proxylist.Count > 0)
						{
							foreach (ProxySettings proxy in CurrentUri.proxylist)
							{
								try
								{

                                    if (Trial && ProjectProxyTable.Count >= 100)
                                    {
                                        if (!Mess)
                                        {
                                            Thread MyThread = new Thread(new ThreadStart(this.ShowReg));
                                            MyThread.Start();
                                            Mess = true;
                                        }
                                        break;
                                    }
									this.ProjectProxyTable.Add(proxy.MyProxyName + proxy.MyProxyPort,proxy);
									if(this.ExportToAnalyzerState == 1)
									{ 
										if(this.ProjectProxyTable.Count == 1)
										if(this.PlayFotFirstTime)
											this.PreparePlayAnalyzing();
										analyzerControl.InserOneItemInHunted(this.ConvertProxyToItem(proxy));
										this.huntControl.ShowAnalzedState(true); 
									}
									else
									{
										this.huntControl.lsvHuntedProxies.Items.Add(new ListViewItem(new string[] {proxy.MyProxyName,proxy.MyProxyPort},18));
										this.huntControl.ShowAnalzedState(false);
									}
									this.huntControl.txtNoOfHuntedProxy.Text = ProjectProxyTable.Count.ToString();
								}
								catch(Exception ex)
								{
									string test = ex.Message;
								}
							}
						}
						else
						{
							CurrentUri.proxylist.Clear();
							CurrentUri.proxylist = MyParser.ParsingPageToGetProxyList1(CurrentUri.pageText,this.ExportToAnalyzerState);
							if(CurrentUri.proxylist.Count > 0)
							{
								foreach (ProxySettings proxy in CurrentUri.proxylist)
								{
									try
									{
                                        if (Trial && ProjectProxyTable.Count >= 100)
                                        {
                                            if (!Mess)
                                            {
                                                Thread MyThread = new Thread(new ThreadStart(this.ShowReg));
                                                MyThread.Start();
                                                Mess = true;
                                            }
                                            break;
                                        }
										this.ProjectProxyTable.Add(proxy.MyProxyName + proxy.MyProxyPort,proxy);
										if(this.ExportToAnalyzerState == 1)
										{ 
											if(this.ProjectProxyTable.Count == 1)
												if(this.PlayFotFirstTime)
											{
													this.PreparePlayAnalyzing();
											}
											this.huntControl.ShowAnalzedState(true); 
											analyzerControl.InserOneItemInHunted(this.ConvertProxyToItem(proxy));
										}
										else
										{
											this.huntControl.lsvHuntedProxies.Items.Add(new ListViewItem(new string[] {proxy.MyProxyName,proxy.MyProxyPort},18));
											this.huntControl.ShowAnalzedState(false);
										}
										this.huntControl.txtNoOfHuntedProxy.Text = ProjectProxyTable.Count.ToString();
									}
									catch(Exception ex)
									{
										string test = ex.Message;
									}
								}
							}
							else
							{
								CurrentUri.proxylist.Clear();
								CurrentUri.proxylist = MyParser.ParsingPageToGetProxyList2(CurrentUri.pageText,this.ExportToAnalyzerState);
								if(CurrentUri.proxylist.Count > 0)
								{
									foreach (ProxySettings proxy in CurrentUri.proxylist)
									{
										try
										{
                                            if (Trial && ProjectProxyTable.Count >= 100)
                                            {
                                                if (!Mess)
                                                {
                                                    Thread MyThread = new Thread(new ThreadStart(this.ShowReg));
                                                    MyThread.Start();
                                                    Mess = true;
                                                }
                                                break;
                                            }
											this.ProjectProxyTable.Add(proxy.MyProxyName + proxy.MyProxyPort,proxy);
											if(this.ExportToAnalyzerState == 1)
											{ 
												if(this.ProjectProxyTable.Count == 1)
													if(this.PlayFotFirstTime)
												{
													this.PreparePlayAnalyzing();
												}
												analyzerControl.InserOneItemInHunted(this.ConvertProxyToItem(proxy));
												this.huntControl.ShowAnalzedState(true); 
											}
											else
											{
												this.huntControl.lsvHuntedProxies.Items.Add(new ListViewItem(new string[] {proxy.MyProxyName,proxy.MyProxyPort},18));
												this.huntControl.ShowAnalzedState(false);
											}
											
											this.huntControl.txtNoOfHuntedProxy.Text = ProjectProxyTable.Count.ToString();

										}
										catch(Exception ex)
										{
											string test = ex.Message;
										}
									}
								}
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
			huntControl.stopProgress();
			this.huntControl.btnBeginHunt.Enabled = true;
			this.huntControl.btnStopHunt.Enabled = false;
											
		}
		///<summary>
		///Check if all threads is finished their job , then stop the and return 
		///</summary>
		private void checkFinishThreads()
		{
			// Polls once a second. The hunt is over when no URL is pending, every worker has
			// queued its index and the connection is still up. stopThreads then runs on the
			// control's thread and the URL rows are set to gray "Finish".
			while(true)
			{
				if(this.FinishedHunt == true)
					if(MyQue.Count >=this.MaxThreads)
						if(ProxyHunt.IsConnected())
					{
						huntControl.OnOwnThread(delegate {
						this.stopThreads();
						FinishedHunt = false;
						for(int i = 0; i<huntControl.lsbUrls.Items.Count;i++)
						{
							huntControl.lsbUrls.Items[i].ForeColor = Color.Gray;
							huntControl.lsbUrls.Items[i].SubItems[1].Text = "Finish";
						}
						});
						break;
					}
					Thread.Sleep(1000);
			}
		}
		
		///<summary>
		///Calculate number of proxies to analyze in the queue
		///</summary>
		private int GetHuntNo()
		{
			int counter = 0;
			foreach (ProxySettings proxy in this.ProjectProxyTable.Values)
			{
				
				if(proxy.AnalyzeState == 0)
					counter++;
			}
			return counter;
		}
		///<summary>
		///Calculate number of failed proxies
		///</summary>
		private int GetFailProxy()
		{
			
			// Counts state-4 entries, the proxies whose analysis failed.
			int counter = 0;
			foreach (ProxySettings proxy in this.ProjectProxyTable.Values)
			{
                if (proxy.AnalyzeState == 4)
					counter++;
			}
			return counter;
		}
		///<summary>
		///Checking if internet Connected
		///<remark>Note this thread will handling only when  What fails call abort the Function will not do 
		///it current work and join the other function works</remark>
		///</summary>
		private void InterNetConnection()
		{
			// Polls connectivity without pausing between checks until it fails, then shows a
			// message and pauses the hunt.
			while(ProxyHunt.IsConnected() == true)
			{}
			MessageBox.Show("Unable to establish connection, Please make sure that you are connected to the Internet and the try to resume loading again",
				"Connection fails with your servers",MessageBoxButtons.OK,MessageBoxIcon.Information);
			this.PauseThreads();			
		}
		///<summary>
		///Load the old URL's and Recently Used URL's 
		///</summary>
		private void LoadUriToUrlList()
		{
            // Each pending URL gets a Ready row with its saved depth, a proxy count of 0 and image
            // 17.
            foreach (MyUri UrlAddres in this.MyUrlTable.Values)
            {
                this.huntControl.lsbUrls.Items.Add(new ListViewItem(
                    new string[] { UrlAddres.MyPath, "Ready", UrlAddres.Depth.ToString(), "0" }, 17));
            }
		}
        ///<summary>
        ///Add one Url and view it in the List with Ready Status
        ///<param name="NewUri">URL to add</param>
        ///</summary>
        private void AddUri(string NewUri)
		{
			//ADD and view it in the List with Ready Status
			if(!this.MyUrlTable.ContainsKey(NewUri))
            huntControl.lsbUrls.Items.Add(new ListViewItem(new string[] {NewUri,"Ready","0","0"},17));
			
			//adding it to the Hash table
            ProxyHunt MyHonter = new ProxyHunt(); string Url = NewUri;
			// The URL is normalized only to read Host and Port; the table key and parent path stay
			// the text passed in. An invalid URL makes new Uri throw to the caller, and a key
			// already pending makes Add throw, which the catch below ignores.
			MyHonter.Normailze(ref Url); MyHonter = null;
			Url = Url.TrimEnd(new char[] {'/'}); Url = Url.Trim();
			Uri RealUri =  new Uri(Url);
			MyUri UriUrl = new MyUri();
			UriUrl.Depth = 0;
			UriUrl.MyPath = NewUri;
			UriUrl.MyParentPath = NewUri;
			UriUrl.Host =RealUri.Host;
			UriUrl.Port = RealUri.Port;
			try
			{
				lock(this)
				{
					MyUrlTable.Add(UriUrl.MyPath,UriUrl);UriUrl = null;
				}
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
			RealUri = null;
			GC.Collect();
		}
		///<summary>
		///Add all all files from the directory
		///<param name="NewDir">The name of the dirctory to open</param>
		///</summary>
		private void AddDir(string NewDir,int DirDepth)
		{
			#region hunting in the main folder
			// A call at depth 0 starts a new table. Files are keyed by full path, and subfolders
			// are read while depth is below MaxDepth, e.g. MaxDepth 1 takes the chosen folder's
			// files and those one folder down.
			if(DirDepth == 0) MyDirTable = new Hashtable();
            DirectoryInfo MyDir = new DirectoryInfo(NewDir);
			FileInfo[] files = MyDir.GetFiles();
			foreach (FileInfo file in files)
			{
				MyFileInfo NewFile = new MyFileInfo();
				NewFile.Depth = DirDepth;
				NewFile.HuntFinish = false;
				NewFile.MyPath = file.FullName;
				NewFile.ThreadFinish = false;
				try
				{
					MyDirTable.Add(file.FullName,NewFile);
				}
				catch(Exception ex)
				{
					string test = ex.Message;
				}
			}
			#endregion
			#region checking for multi level hunting
			if(DirDepth < this.MaxDepth)
			{
				DirectoryInfo[] folders = MyDir.GetDirectories();
				foreach (DirectoryInfo folder in folders)
					AddDir(folder.FullName,DirDepth + 1);
			}
			#endregion
		}
		///<summary>
		///Clearing Recently Uri History
		///</summary>
		private void ClearHistory()
		{
			// Clears the stored recent-URL history and the history list on screen.
			Cash MyCash = new Cash();
			MyCash.Clearhis();
			huntControl.lsbCash.Items.Clear();
		}
		///<summary>
		///Reading the HTTP status code from the response header
		///</summary>
		private int HandlingStatus(string PageText)
		{
			// Reads the three characters after "HTTP/1.x ", e.g. "HTTP/1.1 302 Found" gives 302.
			// Text shorter than 12 characters throws ArgumentOutOfRangeException, and a non-number
			// throws FormatException; both reach DoHunt's catch.
			string Status = PageText.Substring(9,3);
			if(Status == "200")
				return 200;
			else
				return Int32.Parse(Status);
		}
		///<summary>
		///Import URLs from URLFile and check if there is any repeated onces 
		///</summary>
		private void ImportUrls()
		{
            // Gated call by reflection using entry 0 of FunctionList.
            try
            {
                MethodInfo Mif = this.GetType().GetMethod(SLibrary.Authenticate.FunctionList[0].ToString());
                Mif.Invoke(this, null);
            }
            catch
            {
                RegisterNow reg = new RegisterNow("This feature has been disabled in the trial version, please register your product by clicking 'Buy now'");
                reg.Show();
            }
		}
        /// <summary>
        /// Adds each trimmed, non-empty line of the chosen text file as a URL unless it is already
        /// pending. A line that is not a valid URL is skipped.
        /// </summary>
        public void IMPORTURL()
        {
            try
            {
                OpenFileDialog open = new OpenFileDialog();
                open.Filter = "Text files (*.txt)|*.txt";
                if (open.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        foreach (string ur in this.GetUrls(open.FileName))
                        {
                            try
                            {
                                if (!MyUrlTable.ContainsKey(ur))
                                    this.AddUri(ur);
                            }
                            catch (Exception ex)
                            {
                                string test = ex.Message;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        string test = ex.Message;
                    }
                }
            }
            catch (Exception ex)
            {
                string test = ex.Message;
            }
        }
		///<summary>
		///Retrive URL from the itext file and store it to ArrayList for faster access
		///</summary>
		private ArrayList GetUrls(string FileName)
		{
			
			// Returns the trimmed, non-empty lines of the file, or null if the file cannot be
			// read.
			try
			{
				ArrayList UrlArray = new ArrayList();
				StreamReader MyStream = new StreamReader(FileName); 
				while (MyStream.Peek() != -1)
				{
					string temp = MyStream.ReadLine().Trim();
					if(temp != "" && temp != null )
					{
						UrlArray.Add(temp);
					}
				}
				MyStream.Close();
				MyStream = null;
				GC.Collect();
				GC.WaitForPendingFinalizers();
				return UrlArray;
			}
			catch
			{
				GC.Collect();
				GC.WaitForPendingFinalizers();
				return null;
			}
			
		}
		///<summary>
		///Export the list of proxy list from Hunted proxies to the Analyzer list
		///</summary>
		private void mniExportToAnalyzer_Click(object sender, System.EventArgs e)
		{
			// From the hunt panel only the selected rows move to the analyzer; from any other
			// panel every state-0 proxy moves. A session is started if none is set up and the
			// table is not empty.
			try
			{
				switch(CurrentLable)
				{
					case (ProxyLables.lblHunt):
						this.UpdatethisSelected();
                        if (this.ProjectProxyTable != null)
                            if (PlayFotFirstTime)
                                if (ProjectProxyTable.Count > 0)
                                    PreparePlayAnalyzing();
						break;
					default:
						this.UpdateThis();
                        if (this.ProjectProxyTable != null)
                            if (PlayFotFirstTime)
                                if (ProjectProxyTable.Count > 0)
						this.PreparePlayAnalyzing();
						break;
				}
			}
			catch
			{ }
		}
		///<summary>
		///Selecting all proxies in the Hunter Panel
		///</summary>
		private void mniSelectAllHunt_Click(object sender, System.EventArgs e)
		{
			huntControl.SelectAll();
		}			
		/// <summary>
		/// Deletes the selected hunt rows from the table and the list.
		/// </summary>
		private void mniDelHunt_Click(object sender, System.EventArgs e)
		{
			this.RemoveThisFromHash(ConvertItemsToProxies(this.huntControl.GetSelectedList()));
			huntControl.RemoveSelected();
			this.huntControl.txtNoOfHuntedProxy.Text = ProjectProxyTable.Count.ToString();
		}
		private void mniSelectAllURLS_Click(object sender, System.EventArgs e)
		{
			huntControl.SelectAllURLS();
		}
		private void mniRemUrls_Click(object sender, System.EventArgs e)
		{
			try
			{
				
				// Removes from the pending table every URL whose parent is a selected row, then
				// the first selected row's own entry, and finally the selected rows.
				ArrayList Removed = new ArrayList();
				//Remove all it is children first


				foreach (ListViewItem url in huntControl.GetSelectedUrlList())
				{
					foreach (MyUri ur in MyUrlTable.Values)
					{
						if(ur.MyParentPath == url.Text)
							Removed.Add(ur.MyPath);
					}
				}
				foreach (string ur in Removed)
				{
					if(MyUrlTable.ContainsKey(ur))
						this.MyUrlTable.Remove(ur);
				}
				//Remove the current one

				this.MyUrlTable.Remove(this.huntControl.lsbUrls.SelectedItems[0].SubItems[0].Text);
				huntControl.RemoveSelectedUrls();
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
		}
		private void ImportUrls_Click(object sender, System.EventArgs e)
		{
            ImportUrls();
		}	
		private void mniCutHunt_Click(object sender, System.EventArgs e)
		{
			
			if(!this.Trial)
			{
				try
				{
					// Clipboard text puts a line break before each "host:port". The hunt count
					// afterwards shows the hunt list's row count, not the table's.
					this.huntControl.GetSelectedList(ref this.bufferdArrayForCopyAndPaste);
					string copyList = "";
					foreach (ProxySettings proxy in this.ConvertItemsToProxies(bufferdArrayForCopyAndPaste))
						copyList += "\r\n" + proxy.MyProxyName + ":" + proxy.MyProxyPort;
					Clipboard.SetDataObject(copyList);
					this.RemoveThisFromHash(ConvertItemsToProxies(this.huntControl.GetSelectedList()));
					huntControl.RemoveSelected();
					this.huntControl.txtNoOfHuntedProxy.Text = this.huntControl.lsvHuntedProxies.Items.Count.ToString();
				}
				catch(Exception ex)
				{
					string test = ex.Message;
				}
			}
			else
			{
				RegisterNow reg = new RegisterNow("This feature has been disabled in the trial version, please register your product by clicking 'Buy now'");
				reg.Show();
				return;
			}
			
		}
		private void mniCopyHunt_Click(object sender, System.EventArgs e)
		{
			if(!this.Trial)
			{
				this.huntControl.GetSelectedList(ref this.bufferdArrayForCopyAndPaste);
			
				string copyList = "";
				foreach (ProxySettings proxy in this.ConvertItemsToProxies(bufferdArrayForCopyAndPaste))
					copyList += proxy.MyProxyName + ":" + proxy.MyProxyPort + "\r\n";
				Clipboard.SetDataObject(copyList);
			
			}
			else
			{
				RegisterNow reg = new RegisterNow("This feature has been disabled in the trial version, please register your product by clicking 'Buy now'");
				reg.Show();
			}
		}
		private void mniPasteHunt_Click(object sender, System.EventArgs e)
		{
			if(!this.Trial)
			{
			try
			{
				// Only keys not yet in the table are added and listed; those already present are
				// skipped and keep their current state.
				IDataObject Obj = Clipboard.GetDataObject();
				string _StringData = Obj.GetData(DataFormats.StringFormat).ToString();                
				if(_StringData.Length > 0)
				{
					ArrayList buffdete = this.ConvertStringToArrayList(_StringData);
					if(buffdete !=null && buffdete.Count > 0)
					{
						//handling multiple Proxies paste
						ArrayList save = new ArrayList();
						foreach (ProxySettings proxy in buffdete)
						{ 
							string title = proxy.MyProxyName + proxy.MyProxyPort;
							if(!this.ProjectProxyTable.ContainsKey(title.Trim()))
							{
								this.ProjectProxyTable.Add(title.Trim(),proxy);
								save.Add(proxy);
							}
						}			
                        huntControl.FillTheHuntedList(this.ConvertProxiesToItems(save));
					}
				}
			
                
				this.huntControl.txtNoOfHuntedProxy.Text = ProjectProxyTable.Count.ToString();
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
			}
			else
			{
				RegisterNow reg = new RegisterNow("This feature has been disabled in the trial version, please register your product by clicking 'Buy now'");
				reg.Show();
			}
		}
		private void mniHuntFromFile_Click(object sender, System.EventArgs e)
		{
			// Picking a file puts the program in file-hunting mode and turns folder mode off.
			OpenFileDialog open = new OpenFileDialog();
			if (open.ShowDialog()==DialogResult.OK)	
			{
				this.huntControl.txtFileOrFolderPath.Text = open.FileName;
				ParseFile = true;
				ParseFolder = false;
			}
            open.Dispose();
            open = null;
		}
		private void mniHuntfromFolder_Click(object sender, System.EventArgs e)
		{
			BrowseForFolder();
		}
		private void tlbProxiesList_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			#region Cath error
			try
			{
				#endregion
				// The save menu opens under the Save button. Clear and Remove also delete the
				// proxies from the table, and Export to Analyzer moves every hunted proxy.
				if(e.Button == huntControl.tlbtnSave)
				{
					this.huntControl.contextMenuSave.Show(this.huntControl.tlbProxiesList,new System.Drawing.Point(e.Button.Rectangle.Location.X,e.Button.Rectangle.Location.Y+e.Button.Rectangle.Height));
				}
				else if(e.Button == this.huntControl.tlbtnClearHuntedList)
				{
					if(MessageBox.Show("Are you sure you want to clear the list","Confirm..",MessageBoxButtons.YesNo,MessageBoxIcon.Question)== DialogResult.No)
						return;
					this.RemoveThisFromHash(this.ConvertItemsToProxies(this.huntControl.HuntedProxies));
					this.huntControl.ClearList();
					this.huntControl.txtNoOfHuntedProxy.Text = ProjectProxyTable.Count.ToString();
				}
				else if(e.Button == this.huntControl.tlbtnRemove)
				{
					try
					{
						this.RemoveThisFromHash(this.ConvertItemsToProxies(this.huntControl.GetSelectedList()));
						huntControl.RemoveSelected();
					}
					catch(Exception ex)
					{string test = ex.Message;}
					this.huntControl.txtNoOfHuntedProxy.Text = ProjectProxyTable.Count.ToString();
				}
				
				else if(e.Button == this.huntControl.tlbtnCopy)
					this.mniCopyHunt_Click(sender,e);
				else if(e.Button == this.huntControl.tlbtnCut)
					this.mniCutHunt_Click(sender,e);
				else if(e.Button == this.huntControl.tlbtnPaste)
					this.mniPasteHunt_Click(sender,e);
				else if(e.Button == this.huntControl.tlbtnExportToAnalyzer)
				{
					try
					{
						ExportAll();
					}
					catch(Exception ex)
					{string test = ex.Message;}
				}
				#region Cath Error
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
			#endregion
		}
		private void mniTextsave_Click(object sender, System.EventArgs e)
		{
			SaveResultsText();    
		}
        private void mniXmlsave_Click(object sender, System.EventArgs e)
        {
            SaveResultXml();
        }
		private void btnGo_Click(object sender, System.EventArgs e)
		{
			if (this.huntControl.txtUrlSingle.Text.Trim() != "")
			{
				try
				{
					if(!this.huntControl.txtUrlSingle.Text.StartsWith("http://"))
						huntControl.txtUrlSingle.Text = "http://" + huntControl.txtUrlSingle.Text;		
					this.AddUri(huntControl.txtUrlSingle.Text);
					Cash MyCash = new Cash();MyCash.AddNewUri(huntControl.txtUrlSingle.Text);
					huntControl.txtUrlSingle.Text ="";
				}
				catch(Exception ex)
				{
					string test = ex.Message;
					MessageBox.Show(ex.Message,"Belridex",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
			}
		}
		private void tlbtnUrls_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Clearing empties both the URL rows and the pending table. Removing URLs follows the
			// same child-then-self order as mniRemUrls_Click.
			if(e.Button == huntControl.tlbtnImport)
				this.ImportUrls();
			if(e.Button == this.huntControl.tlbtnClearUrls)
			{
				if(MessageBox.Show("Are you sure you want to clear the list","Confirm..",MessageBoxButtons.YesNo,MessageBoxIcon.Question)== DialogResult.No)
					return;
				huntControl.lsbUrls.Items.Clear();
				this.MyUrlTable.Clear();
				this.MyUrlTable = new Hashtable();
			}
			if(e.Button == huntControl.tlbtnRemoveUrl)
			{
				try
				{
					
					ArrayList Removed = new ArrayList();
					foreach (ListViewItem url in huntControl.GetSelectedUrlList())
					{
						foreach (MyUri ur in this.MyUrlTable.Values)
						{
							if(ur.MyParentPath == url.Text)
								Removed.Add(ur.MyPath);
						}
					}
					foreach (string ur in Removed)
					{
						if(MyUrlTable.ContainsKey(ur))
							this.MyUrlTable.Remove(ur);
					}
					
					//Remove the current one

					this.MyUrlTable.Remove(this.huntControl.lsbUrls.SelectedItems[0].SubItems[0].Text);
					huntControl.RemoveSelectedUrls();
				}
				catch(Exception ex)
				{string test = ex.Message;}
			}
			if(e.Button == huntControl.tlbtnClearHistory)
				this.ClearHistory();

		}
		private void btnAdvanced_Click(object sender, System.EventArgs e)
		{
			ShowSettings();
		}
		private void btnBeginHunt_Click(object sender, System.EventArgs e)
		{
            // In trial mode with 100 or more proxies already in the table, the prompt is shown and
            // no hunt starts.
            if (Trial && ProjectProxyTable.Count >= 100)
            {
                ShowReg();
                return;
            }

				if(HuntValidation())
				{
					huntControl.startProgress();
					this.GCTimer.Enabled = true;
					this.AutoSaveTimer.Enabled = MyProjectSettings.HunterAutoSave;
					#region Handling Move, Resume Panels
					// Begin is disabled and Stop enabled until stopThreads or a file or folder
					// hunt ends.
					this.huntControl.btnBeginHunt.Enabled = false;
					this.huntControl.btnStopHunt.Enabled = true;
					#endregion
                    // Depth and thread count are read once here, so changing them during a hunt
                    // has no effect until the next Begin.
                    MaxDepth = huntControl.Depth;
					for(int i = 0; i<huntControl.lsbUrls.Items.Count;i++)
					{
						huntControl.lsbUrls.Items[i].ForeColor = Color.FromArgb(0,0,192); //Blue
						huntControl.lsbUrls.Items[i].SubItems[1].Text = "Ready";
						huntControl.lsbUrls.Items[i].SubItems[2].Text = "0";
						huntControl.lsbUrls.Items[i].SubItems[3].Text = "0";
					}
                    MaxThreads = huntControl.WorkinThread;
					
					if(MaxThreads > 10)
						if(IfShow("Hunt"))
						{
							MessageBoxEE MessageDialog = new MessageBoxEE();
							MessageDialog.ShowM("WARNING: Using more than 10 threads in Proxy Hunt may overload computer memory.");
							MessageDialog.ShowDialog();
							if(MessageDialog.cboChecked.Checked)
							{
								
                                SetDontShow("Hunt");
							}
						}
					// The worker array is sized to the thread count before the hunt thread starts,
					// since DoWork fills every slot.
					ThreadsArray = new Thread[this.MaxThreads];
					Thread MyHunt = new Thread(new ThreadStart(this.HuntNow));
					MyHunt.Name = "Huntnow";
					MyHunt.Start();
				}
		}
		/// <summary>
		/// Returns true, meaning "show the warning", unless HKLM\SOFTWARE\Belridex holds the value
		/// "0"-free flag set by SetDontShow. A missing key or value, or unreadable text, also gives
		/// true.
		/// </summary>
		private bool IfShow(string Msg)
		{
			// Parses the text stored under the name in HKLM\SOFTWARE\Belridex. A value of 0 gives
			// true and any other number false, so the "1" written by SetDontShow hides the
			// message. A missing key, missing value or text that is not a number throws and gives
			// true.
			try
			{
				Microsoft.Win32.RegistryKey KEY_LOCAL_MACHINE= Microsoft.Win32.Registry.LocalMachine;
				Microsoft.Win32.RegistryKey KEY_SOFTWARE = KEY_LOCAL_MACHINE.OpenSubKey(@"SOFTWARE\Belridex");
				int SOFTWARE_VALUE = 0; 
				SOFTWARE_VALUE = Int32.Parse((string)KEY_SOFTWARE.GetValue(Msg));
				if(SOFTWARE_VALUE == 0)
					return true;
				else
					return false;
			}
			catch
			{
				return true;
			}
		}
		/// <summary>
		/// Writes "1" under the name so IfShow returns false later. Writing to HKLM can fail
		/// without sufficient rights; the exception is ignored and the message keeps appearing.
		/// </summary>
		private void SetDontShow(string Msg)
		{
			try
			{
				Microsoft.Win32.RegistryKey KEY_LOCAL_MACHINE= Microsoft.Win32.Registry.LocalMachine;
				Microsoft.Win32.RegistryKey KEY_SOFTWARE = KEY_LOCAL_MACHINE.CreateSubKey(@"SOFTWARE\Belridex");
				KEY_SOFTWARE.SetValue(Msg,"1");
				
				}
			catch(Exception)
			{
			}
		}
		private void btnStopHunt_Click(object sender, System.EventArgs e)
		{
			this.stopThreads();
		}
		private void LinkLableAnalyzer_ClickChanged(object sender, System.EventArgs e)
		{
			this.Switch(CurrentLable,"lblAnalyzer");
		}
		private void chkUsingAnalyzer_CheckedChanged(object sender, System.EventArgs e)
		{
			// While checked, hunted proxies go straight to the analyzer and the manual export
			// commands are disabled; unchecking restores them.
			if(huntControl.chkUsingAnalyzer.Checked)
			{
				huntControl.tlbtnExportToAnalyzer.Enabled =false;
				huntControl.mniExportToAnalyzer.Enabled = false;
				this.ExportToAnalyzerState = 1;
			}
			else
			{
				huntControl.tlbtnExportToAnalyzer.Enabled =true;
				huntControl.mniExportToAnalyzer.Enabled = true;
				this.ExportToAnalyzerState = 0;
			}
		}
		///<summary>
		///Update the hashTable Content to the State
		///<param name="Proxy">Proxy to Update</param>
		///<param name="State">New State of the proxy</param>
		///<remarks>New States 0 = Just in Hunt , 1 = Ready to analyze , 2 = currently proccessing , 3 = Yes proxy 
		///, 4 = No Proxy</remarks>
		///</summary>
		private void UpdateToAnalyzingStatus(ProxySettings Proxy, int State)
		{
			// Sets the state and copies the success and fail counts onto the table's own object
			// for this key, then re-adds it under the same key. A key no longer in the table gives
			// null, and the catch skips the update.
			try
			{
				ProxySettings temp = (ProxySettings)this.ProjectProxyTable[Proxy.MyProxyName + Proxy.MyProxyPort];
				temp.AnalyzeState = State;
				temp.FailCount = Proxy.FailCount;
				temp.SuccessCount = Proxy.SuccessCount;
				lock(this)
				{
					this.ProjectProxyTable.Remove(Proxy.MyProxyName + Proxy.MyProxyPort);
					this.ProjectProxyTable.Add(temp.MyProxyName + Proxy.MyProxyPort,temp);			
				}
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
			this.huntControl.txtNoOfHuntedProxy.Text = ProjectProxyTable.Count.ToString();
		}
		///<summary>
		///Update the hashTable Content to the State
		///<param name="Proxy">Proxy to Update</param>
		///<param name="State">New State of the proxy</param>
		///<param name="Delete">Show if the proxy will be deleted</param>
		///<remarks>New States 0 = Just in Hunt , 1 = Ready to analyze , 2 = currently proccessing , 3 = Yes proxy 
		///, 4 = No Proxy</remarks>
		///</summary>

		private void UpdateToAnalyzingStatus(ProxySettings Proxy, int State,bool Delete)
		{
			// Sets only the state, not the counts. When Delete is true the entry is removed and
			// not added back, so an auto-deleted failure disappears from the table.
			try
			{
				ProxySettings temp = (ProxySettings)this.ProjectProxyTable[Proxy.MyProxyName + Proxy.MyProxyPort];
				temp.AnalyzeState = State;			
				lock(this)
				{
				this.ProjectProxyTable.Remove(Proxy.MyProxyName + Proxy.MyProxyPort);
				if(!Delete)
				this.ProjectProxyTable.Add(temp.MyProxyName + Proxy.MyProxyPort,temp);			
				}

			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
			this.huntControl.txtNoOfHuntedProxy.Text = ProjectProxyTable.Count.ToString();

		}
		#endregion

		#region Chain
		private void AddChain()
		{
			// Trial mode allows one chain. A confirmed dialog adds the row and the list entry
			// together, so row index and list index stay in step.
			if(this.Trial)
			{
				if(this.AvilableChains.Count > 0)
				{
                    RegisterNow reg = new RegisterNow("Sorry, this is a trial version,you can add only one chain if you want to add more buy by clicking 'Buy now'");
                    reg.Show();
                    return;
				}
			}
			ChainSettings Chain = new ChainSettings(false,this);
			Chain.ShowDialog();
			if(Chain.OkPressed)
				if(Chain.Set != null)
				{
					chainControl.AddListItem(new ListViewItem(new string[] 
					{Chain.Set.ChainName,Chain.Set.ChainLength.ToString(),Chain.Set.ChangeChain.ToString(),Chain.Set.Proxies.Count.ToString()}));
					AvilableChains.Add(Chain.Set);
				}
		}
		private void EditChain()
		{
			// Opens the selected chain for editing and, on OK, replaces both the row and the list
			// entry at the same index.
			int index = chainControl.GetSelectedIndex();
			ChainSettings Chain = new ChainSettings(true,this);
			Chain.Set = (ProxyChainSettings)this.AvilableChains[index];
			Chain.ShowDialog();
			if(Chain.OkPressed)
				if(Chain.Set != null)
				{
					chainControl.ChangeListItem(new ListViewItem(new string[] {Chain.Set.ChainName,Chain.Set.ChainLength.ToString(),Chain.Set.ChangeChain.ToString(),Chain.Set.Proxies.Count.ToString()}),
						index);
					AvilableChains[index]= Chain.Set;
				}
		}
		private void RemoveChain()
		{
			try
			{
				// Removes every chain whose name matches a selected row. ToArray takes a snapshot,
				// so removing from the list inside the loop is allowed.
				foreach (string name in chainControl.GetSelectedItems())
					foreach (ProxyChainSettings chain in AvilableChains.ToArray())
				{
					if (chain.ChainName == name)
						AvilableChains.Remove(chain);
				}
			}
			catch
			{}
			chainControl.RemoveSelected();
		}
		private void ClearChain()
		{
			// After confirmation, empties the chain list and its rows.
			if(MessageBox.Show("Are you sure you want to clear the list","Confirm..",MessageBoxButtons.YesNo,MessageBoxIcon.Question)== DialogResult.No)
				return;
			AvilableChains.Clear();
			chainControl.ClearList();
		}
		private void tlbtnChains_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button == this.chainControl.tlbtnAddChain)
				this.AddChain();
			if(e.Button == this.chainControl.tlbtnProperties)
			{
				this.EditChain();
			}
			if(e.Button == this.chainControl.tlbtnRemove)
			{
				this.RemoveChain();
			}
			if(e.Button == this.chainControl.tlbtnClear)
			{
				this.ClearChain();
			}
		}
		private void mniAddChain_Click(object sender, System.EventArgs e)
		{
			this.AddChain();
		}
		private void mniRemoveChain_Click(object sender, System.EventArgs e)
		{
			this.RemoveChain();
		}
		private void mniEditChain_Click(object sender, System.EventArgs e)
		{
			this.EditChain();
		}
		private void mniClearChain_Click(object sender, System.EventArgs e)
		{
			this.ClearChain();
		}
		private void mniSelectAllrChain_Click(object sender, System.EventArgs e)
		{
			chainControl.SelectAll();
		}
		#endregion

		#region Server
		private void AddListener()
		{
			// Trial mode allows one listener. A confirmed dialog adds a "Stopped" row, the
			// settings and a new ListenerActivation, all at the same index.
			if(this.Trial)
			{
                if(this.AvilableServersForCom.Count > 0)
				{
					RegisterNow reg = new RegisterNow("Sorry,this is a trial version. You can add only one Listener. If you want to add more please register your version.");
					reg.Show();
					return;
				}
			}
            Listenersettings Set = new Listenersettings(false,this);
			Set.ShowDialog();
			if(Set.OkPressed)
				if(Set.Listener != null)
				{
					serverControl.AddListItem(new ListViewItem(new string[] 
					{Set.Listener.ListenerName,Set.Listener.Port.ToString(),Set.Listener.ListenerType.ToString(),Set.Listener.ListenerUsage.ToString(),"Stopped"},12));
					AvilableListeners.Add(Set.Listener);
					AvilableServersForCom.Add(new ListenerActivation(Set.Listener));
				}
		}
		private string[] getListenerProxies(ArrayList Start,ArrayList Mid,ArrayList End)
		{
			string[] me =new string[Start.Count + Mid.Count + End.Count];
			int counter = 0;
			for(counter = 0;counter<Start.Count;counter++)
			{
				me[counter] = ((ProxySettings)Start[counter]).MyProxyName;
			}
			for(;counter<Mid.Count;counter++)
			{
				me[counter] = ((ProxySettings)Mid[counter]).MyProxyName;
			}
			for(;counter<End.Count;counter++)
			{
				me[counter] = ((ProxySettings)End[counter]).MyProxyName;
			}
			if(me.Length ==0) me[0]="127.0.0.1";
			return me;
		}
		private void EditListener()
		{
			// A running listener cannot be edited. On OK the row, the settings and the activation
			// at that index are all replaced, so the new settings take effect the next time the
			// listener starts.
			int index = serverControl.GetSelectedIndex();
			if(((ListenerActivation)AvilableServersForCom[index]).Status == true)
			{
				MessageBox.Show(this,"Please stop the listener before you edit it","Belridex..",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
            Listenersettings Set = new Listenersettings(true,this);
			Set.Listener = (ProxyServerSettings)AvilableListeners[index];
			Set.ShowDialog();
			if(Set.OkPressed)
				if(Set.Listener != null)
				{
					serverControl.ChangeListItem(new ListViewItem(new string[] 
					{Set.Listener.ListenerName,Set.Listener.Port.ToString(),Set.Listener.ListenerType.ToString(),Set.Listener.ListenerUsage.ToString(),"Stopped"},12),index);
					try
					{
						AvilableListeners.RemoveAt(index);
						AvilableListeners.Insert(index,Set.Listener);
						AvilableServersForCom.RemoveAt(index);
						AvilableServersForCom.Insert(index,new ListenerActivation(Set.Listener));
					}
					catch
					{
					}
				}
		}
		private void RemoveListeners()
		{
			try
			{
				// Only the first selected listener is checked for running. Each selected name is
				// matched in AvilableListeners with a counter kept in step, so the activation at
				// the same position is removed too. The timer stops once no rows are left.
				int index = serverControl.GetSelectedIndex();
				if(((ListenerActivation)AvilableServersForCom[index]).Status == true)
				{
					MessageBox.Show(this,"Please stop the listener before you remove it","Belridex..",MessageBoxButtons.OK,MessageBoxIcon.Information);
					return;
				}
				foreach (string ListnerName in serverControl.GetSelectedItems())
				{
					int i =0;
					foreach (ProxyServerSettings listern in AvilableListeners)
					{
						if(listern.ListenerName == ListnerName)
						{
							AvilableListeners.Remove(listern);
							AvilableServersForCom.RemoveAt(i);
							break;
						}
						i++;
					}
				}
			}
			catch
			{}
			serverControl.RemoveSelected();
			
			if(serverControl.lsvListeners.Items.Count == 0)
				this.ServerTimer.Enabled = false;
		}
		private void tlbtnListeners_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Clear refuses while any listener runs. Start records the row as ServerSelectedIndex
			// and enables ServerTimer so its chain tree refreshes; Stop sets the index back to -1.
			if(e.Button == serverControl.tlbtnAddListener)
				this.AddListener();
			if(e.Button == serverControl.tlbtnEdieListener)
			{
				this.EditListener();
			}
			if(e.Button == serverControl.tlbtnRemove)
			{
				this.RemoveListeners();
			}
			if(e.Button == serverControl.tlbtnClear)
			{
				try
				{
					foreach (ListenerActivation me in AvilableServersForCom)
						if(me.Status == true)
					{
						MessageBox.Show(this,"Please stop the working listener(s) before you removing","Belridex..",MessageBoxButtons.OK,MessageBoxIcon.Information);
						return;
					}
					if(MessageBox.Show("Are you sure you want to clear the list","Confirm..",MessageBoxButtons.YesNo,MessageBoxIcon.Question)== DialogResult.No)
						return;
					AvilableListeners.Clear();
					AvilableServersForCom.Clear();
					serverControl.ClearList();
					ServerTimer.Enabled = false;
				}
				catch
				{}
			}
			else if(e.Button == serverControl.tlbtnStart)
			{
				try
				{
					if(((ListenerActivation)AvilableServersForCom[serverControl.GetSelectedIndex()]).Start() == false)
					{
						MessageBox.Show(this,"Unable to start Listening,Please check your Connection or your proxy list and try again","Listening Failed",MessageBoxButtons.OK,MessageBoxIcon.Information);
						return;
					}
					this.serverControl.Shown = true;
					ServerSelectedIndex = serverControl.GetSelectedIndex();
					serverControl.ModifyItemStatus(true,serverControl.GetSelectedIndex());
					serverControl.tlbtnStart.Enabled = false;
					serverControl.tlbtnStop.Enabled = true;
                    ServerTimer.Enabled = true;
					serverControl.ShowStatistics();
				}
				catch
				{}
			}
			else if(e.Button == serverControl.tlbtnStop)
			{
				try
				{
					((ListenerActivation)AvilableServersForCom[serverControl.GetSelectedIndex()]).Stop();
				}
				catch{}
				ServerSelectedIndex = -1;
				serverControl.ModifyItemStatus(false,serverControl.GetSelectedIndex());
				serverControl.tlbtnStop.Enabled = false;
				serverControl.tlbtnStart.Enabled = true;
				serverControl.HideStatistics();
			}
			else if(e.Button == serverControl.tlbtnStatus)
			{
				serverControl.ShowStatistics();
			}
		}
		private void lsvListeners_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// With a row selected, the Start and Stop buttons follow that listener's running
				// state, and a running one gets its statistics and chain tree shown from a chain
				// count reset to 0. With no selection the buttons are disabled and no listener is
				// tracked.
				if(serverControl.lsvListeners.SelectedItems.Count > 0)
				{
					serverControl.tlbtnRemove.Enabled = serverControl.tlbtnEdieListener.Enabled =
						serverControl.mniRemove.Enabled = serverControl.mniEdit.Enabled = true;
					if(((ListenerActivation)AvilableServersForCom[serverControl.GetSelectedIndex()]).Status == true)
					{
						serverControl.tlbtnStart.Enabled = false;
						serverControl.tlbtnStop.Enabled = true;
						ServerSelectedIndex = serverControl.GetSelectedIndex();
						this.serverControl.Shown = true;
						serverControl.ShowStatistics();
						serverControl.ClearTree();
                        ((ListenerActivation)AvilableServersForCom[serverControl.GetSelectedIndex()]).CurrentChainCount = 0;
						this.ShowServerLog();
					}
					else
					{
						this.serverControl.HideStatistics();
						serverControl.tlbtnStart.Enabled = true;
						serverControl.tlbtnStop.Enabled = false;
						ServerSelectedIndex = -1;
						serverControl.ClearTree();
                        ((ListenerActivation)AvilableServersForCom[serverControl.GetSelectedIndex()]).CurrentChainCount = 0;
					}
				}
				else
				{
					serverControl.tlbtnRemove.Enabled = serverControl.tlbtnEdieListener.Enabled = 
						serverControl.tlbtnStart.Enabled = serverControl.tlbtnStop.Enabled = 
					serverControl.mniRemove.Enabled = serverControl.mniEdit.Enabled= false;
					serverControl.HideStatistics();
					ServerSelectedIndex = -1;
				}
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
		}
		private void mniAddListener_Click(object sender, System.EventArgs e)
		{
			this.AddListener();
		}
		private void mniRemoveListener_Click(object sender, System.EventArgs e)
		{
			this.RemoveListeners();
		}
		private void mniEditListener_Click(object sender, System.EventArgs e)
		{
			this.EditListener();
		}
		private void mniClearListener_Click(object sender, System.EventArgs e)
		{
			
			// Clearing is refused while any listener is running; otherwise, after confirmation,
			// both lists, the rows and the timer are reset.
			foreach (ListenerActivation me in AvilableServersForCom)
				if(me.Status == true)
			{
				MessageBox.Show(this,"Please stop the working listener(s) before you removing","Belridex..",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			if(MessageBox.Show("Are you sure you want to clear the list","Confirm..",MessageBoxButtons.YesNo,MessageBoxIcon.Question)== DialogResult.No)
				return;
			AvilableListeners.Clear();
			AvilableServersForCom.Clear();
			serverControl.ClearList();
			ServerTimer.Enabled = false;
		}
		private void mniSelectAllListeneers_Click(object sender, System.EventArgs e)
		{
			serverControl.SelectAll();
		}
		#endregion

		#region Multi Proxy
		private void AddMulti()
		{
			// Trial mode allows one multi-proxy list. A confirmed dialog adds a row and the list
			// entry at the same index.
			if(this.Trial)
			{
				if(this.AvilableMultiProxies.Count > 0)
				{
					RegisterNow reg = new RegisterNow("Sorry,this is a trial version,you can Add  only one Multiproxy list. If you want to add more please register your version.");
					reg.Show();
					return;
				}
			}
			MultiProxySettings Multi = new MultiProxySettings(false,this);
			Multi.ShowDialog();
			if(Multi.OkPressed)
				if(Multi.Set != null)
				{
					multiControl.AddListItem(new ListViewItem(new string[] 
					{Multi.Set.ChainName,Multi.Set.ChangeChain.ToString(),Multi.Set.Proxies.Count.ToString()}));
					this.AvilableMultiProxies.Add(Multi.Set);
				}
		}
		private void EditMulti()
		{
			// On OK replaces the selected list's row and entry at the same index.
			int index = multiControl.GetSelectedIndex();
			MultiProxySettings Multi = new MultiProxySettings(true,this);
			Multi.Set = (ProxyChainSettings)AvilableMultiProxies[index];
			Multi.ShowDialog();
			if(Multi.OkPressed)
				if(Multi.Set != null)
				{
					multiControl.ChangeListItem(new ListViewItem(new string[] {Multi.Set.ChainName,Multi.Set.ChangeChain.ToString(),Multi.Set.Proxies.Count.ToString()}),
						index);
					this.AvilableMultiProxies[index]= Multi.Set;
				}
		}
		private void RemoveMulti()
		{
			try
			{
				// Removes every list whose name matches a selected row, iterating over a snapshot.
				foreach(string name in multiControl.GetSelectedItems())
					foreach (ProxyChainSettings chain in AvilableMultiProxies.ToArray())
				{
					if (chain.ChainName == name)
						AvilableMultiProxies.Remove(chain);
				}
			}
			catch
			{}
			multiControl.RemoveSelected();
		}
		/// <summary>
		/// After confirmation, empties the multi-proxy lists and rows.
		/// </summary>
		private void ClearMulti()
		{
			if(MessageBox.Show("Are you sure you want to clear the list","Confirm..",MessageBoxButtons.YesNo,MessageBoxIcon.Question)== DialogResult.No)
				return;
			this.AvilableMultiProxies.Clear();
			this.multiControl.ClearList();
		}
		private void tlbtnMultiProxy_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button == multiControl.tlbtnAddMultiProxyList)
				this.AddMulti();
			if(e.Button == multiControl.tlbtnProperties)
			{
				this.EditMulti();
			}
			if(e.Button == multiControl.tlbtnRemove)
			{
				this.RemoveMulti();
			}
			if(e.Button == multiControl.tlbtnClear)
			{
				this.ClearMulti();
			}
		}
		private void mniAddMulti_Click(object sender, System.EventArgs e)
		{
			this.AddMulti();
		}
		private void mniRemoveMulti_Click(object sender, System.EventArgs e)
		{
			this.RemoveMulti();
		}
		private void mniEditMulti_Click(object sender, System.EventArgs e)
		{
			this.EditMulti();
		}
		private void mniClearMulti_Click(object sender, System.EventArgs e)
		{
			this.ClearMulti();
		}
		private void mniSelectAllMulti_Click(object sender, System.EventArgs e)
		{
			this.multiControl.SelectAll();
		}
        private void mniFile_Click(object sender, System.EventArgs e)
        {

        }
		#endregion
		#region Cap
		private void tlbAppliction_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Add picks an executable. Clear removes every hook and then every entry, Remove
			// removes the selected entry and its hook, and Hook toggles the selected entry.
			if(e.Button == capControl.tlbtnAdd)
			{
				try
				{
					this.AddNewApp();
				}
				catch(Exception ex)
				{string test = ex.Message;}
			}
			else if(e.Button == capControl.tlbtnClear)
			{
				try
				{
					stopAllHook();
					this.ClearAllFiles();
				}
				catch(Exception ex)
				{string test = ex.Message;}
			}
			else if(e.Button == capControl.tlbtnRemove)
			{
				try
				{
					this.stopHook(true);
				}
				catch(Exception ex)
				{string test = ex.Message;}
			}
			else if(e.Button == capControl.tlbtnHook)
			{
				try
				{
					this.startHook();
				}
				catch(Exception ex)
				{string test = ex.Message;}
			}
		}
		private void showCapStatus()
		{
			try
			{
				// Derives a process name from each row's path by taking the part after the last
				// separator and dropping ".exe" or ".EXE", e.g. "tool.EXE" gives "tool". The row
				// shows "Running" if any process has that name.
				if(capControl.lsvApplications.Items.Count > 0)
				{
					foreach (ListViewItem Item in capControl.lsvApplications.Items)
					{
						string title = Item.SubItems[1].Text.Trim().Substring(Item.SubItems[1].Text.LastIndexOfAny(new char[] {'\\', Path.DirectorySeparatorChar}) + 1);
						title = title.Replace(".exe","");
						title = title.Replace(".EXE","");
						Process[] proc = Process.GetProcessesByName(title.Trim());
						if(proc.Length >0)
						{
							Item.SubItems[3].Text = "Running";
						}
						else 
							Item.SubItems[3].Text = "Not Running";
					}
				}
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
		}
		private void ClearAllFiles()
		{
			try
			{
				// Empties the application rows and settings together so their indexes stay in
				// step.
				capControl.lsvApplications.Items.Clear();
				AvilableCap.Clear();
				capControl.tlbtnRemove.Enabled = false;
			}
			catch{}
		}
		private void stopAllHook()
		{
			try
			{
				// Removes the hook of every listed application through ProCap; one failure ends
				// the loop.
				foreach (ListViewItem Item in capControl.lsvApplications.Items)
				{
					ProCap.DeletFile(Item.SubItems[1].Text);
				}			 
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}

		}
		private void stopHook(bool Remove)
		{
			try
			{
				// Works on the first selected application. With Remove true, its settings and row
				// are deleted at the same index; otherwise it is marked unhooked and the button
				// reads "Hook" again.
				ListViewItem Item = this.capControl.lsvApplications.SelectedItems[0];
				
				ProCap.DeletFile(Item.SubItems[1].Text);
				if(Remove)
				{
					this.AvilableCap.RemoveAt(Item.Index);
					Item.Remove();
				}
				else
				{
					((ProxyCapSetting)this.AvilableCap[Item.Index]).Hook = false;
					Item.SubItems[2].Text = "UnHooking";
					capControl.tlbtnHook.Text = "Hook";
				}
				if(capControl.lsvApplications.Items.Count ==0)
				capControl.tlbtnRemove.Enabled = false;
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}

		}
		private void lsvApplications_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The Hook button reads "Unhook" or "Hook" from the selected entry's settings, and
				// it is enabled only while capture is running, which is when Stop is enabled.
				if(capControl.lsvApplications.SelectedItems.Count == 1)
				{

					if(((ProxyCapSetting)this.AvilableCap[ capControl.lsvApplications.SelectedItems[0].Index]).Hook)
						capControl.tlbtnHook.Text = "Unhook";
					else
						capControl.tlbtnHook.Text = "Hook";  
					capControl.tlbtnRemove.Enabled = true;
					capControl.tlbtnHook.Enabled = capControl.btnStop.Enabled;
					
				}
				else
					capControl.tlbtnRemove.Enabled = capControl.tlbtnHook.Enabled = false;
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
		}
		private void AddNewApp()
		{
			// The new entry's number is the count plus one, e.g. the third application gets 3. Its
			// settings and row are added together, and the running column is refreshed at once.
			OpenFileDialog open = new OpenFileDialog();
			open.Filter = "Excutable Files (*.exe)|*.exe";
			if (open.ShowDialog()==DialogResult.OK)	
			{
				int number = AvilableCap.Count + 1;
				ProxyCapSetting newitem = new ProxyCapSetting(number,open.FileName,false,false);
				AvilableCap.Add(newitem);
				capControl.lsvApplications.Items.Add(new ListViewItem(new string[] {number.ToString(),open.FileName,"UnHooking","Not Running"}));
				this.showCapStatus();
			}
		}
		private void startHook()
		{

			// Hooking an already hooked application unhooks it instead. A new hook is recorded
			// only if ProCap.AddFiles succeeds, using the type of the listener picked in the
			// combo.
			if(capControl.lsvApplications.SelectedItems.Count <1)
			{
				MessageBox.Show("Please select the application then you can start hook","Belridex",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				return;
			}
			ListViewItem Item = capControl.lsvApplications.SelectedItems[0];
			if(((ProxyCapSetting)AvilableCap[Item.Index]).Hook)
			{
				this.stopHook(false);
				return;
			}
			if(this.ProCap.AddFiles(Item.SubItems[1].Text,CapProxyType))
			{
				((ProxyCapSetting)AvilableCap[Item.Index]).Hook = true;
				Item.SubItems[2].Text = "Hooking";
				capControl.tlbtnHook.Text = "Unhook";
			}
		}
		private void cmbTypes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The combo index addresses AvilableListeners directly, which works because ShowCap
			// fills the combo in that order. The chosen listener's name, type and port fill the
			// properties box, and its type id is kept for hooking.
			capControl.gbxProp.Enabled = true;
			capControl.txtListenername.Text = ((ProxyServerSettings)AvilableListeners[capControl.cmbTypes.SelectedIndex]).ListenerName;
			capControl.txtListenerType.Text = ((ProxyServerSettings)AvilableListeners[capControl.cmbTypes.SelectedIndex]).ListenerType.ToString();
			CapProxyType = ListenerActivation.GetIdByType(((ProxyServerSettings)AvilableListeners[capControl.cmbTypes.SelectedIndex]).ListenerType);
			capControl.txtListenerPort.Text =((ProxyServerSettings)AvilableListeners[capControl.cmbTypes.SelectedIndex]).Port.ToString();
		}
		private void CapbtnStart_Click(object sender, System.EventArgs e)
		{ 

			try
			{
					// With nothing picked, the first listener is used. That listener must be
					// running, and capture starts on the entered IP and the listener's port. Any
					// failure, including an empty listener list, ends in the message box of the
					// catch.
					if(capControl.cmbTypes.SelectedIndex == -1)
						capControl.cmbTypes.SelectedIndex = 0;
					if(capControl.cmbTypes.SelectedIndex == -1 && capControl.cmbTypes.Text.Trim().Length <=0)
					{
						MessageBox.Show("Unable to start capping ,Please select a listener or create a new one.",
							"Belridex",MessageBoxButtons.OK,MessageBoxIcon.Information);
						return;
					}
					if(((ListenerActivation)AvilableServersForCom[capControl.cmbTypes.SelectedIndex]).Status == false)
					{
						MessageBox.Show("Please start the listener before you use it.",
							"Belridex",MessageBoxButtons.OK,MessageBoxIcon.Information);
						return;
					}
					if(!this.ProCap.StartCap(capControl.txtIp.Text,Int32.Parse(capControl.txtListenerPort.Text)))
					{
						MessageBox.Show("Unable to start Hooking ,Please check your connection settings or your listeners",
							"Belridex",MessageBoxButtons.OK,MessageBoxIcon.Information);
						return;
					}
						// A note about slower connections is shown once unless the registry flag
						// hides it.
						if(IfShow("Cap"))
						{
							MessageBoxEE MessageDialog = new MessageBoxEE();
							MessageDialog.ShowM("NOTE: You may experience connection slow down while using Proxy Capture.");
							MessageDialog.ShowDialog();
							if(MessageDialog.cboChecked.Checked)
							{
								
								SetDontShow("Cap");
							}
						}
					capControl.btnStop.Enabled = true;
					capControl.btnStart.Enabled = false;
					capControl.tlbtnAdd.Enabled = true;
					capControl.tlbtnHook.Enabled = true;
					capControl.cmbTypes.Enabled = false;
			}
				catch(Exception ex)
			{
					MessageBox.Show("Unable to start capping ,Please select a valid listener or create a new one.",
						"Belridex",MessageBoxButtons.OK,MessageBoxIcon.Information);
					string test = ex.Message;
				}
		}
		private void CapbtnStop_Click(object sender, System.EventArgs e)
		{
			try
			{
				// If StopCap reports failure, every hook is removed here. In both cases the
				// controls return to the not-capturing layout.
				if(!this.ProCap.StopCap())
						this.stopAllHook();
				capControl.btnStop.Enabled = false;
				capControl.btnStart.Enabled = true;
				capControl.tlbtnAdd.Enabled = false;
				capControl.tlbtnHook.Enabled = false;
				capControl.cmbTypes.Enabled = true;
			}
			catch(Exception ex)
			{
				
				string test = ex.Message;
				
			}
		}
		#endregion

		#endregion
		#region Background timerHandling
		private void ServerTimer_Tick(object sender, System.EventArgs e)
		{
			// Refreshes the running listener's chain tree on each tick.
			ShowServerLog();
		}
		private void AutoSaveTimer_Tick(object sender, System.EventArgs e)
		{
			HuntAutoSave();
		}
		private void HuntAutoSave()
		{
			try
			{
				// Appends each hunt row as "host:port" to the configured file and then empties the
				// hunt list. The project table keeps the proxies, so only the on-screen list is
				// reset.
				StreamWriter writer = new StreamWriter(MyProjectSettings.HunterAutoSaveFile,true);                
				ArrayList proxylist = this.ConvertItemsToProxies(huntControl.HuntedProxies);
				foreach (ProxySettings proxy in proxylist)
				{
					try
					{
						writer.WriteLine(proxy.MyProxyName + ":" + proxy.MyProxyPort);
					}
					catch(Exception ex)
					{
						string test = ex.Message;
					}
				}
				writer.Close();
				huntControl.lsvHuntedProxies.Items.Clear();
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
		}
		private void AnalyzeAutoSave()
		{
			try
			{
				// Same append-and-clear for the analyzed list, into the analyzer's auto-save file.
				StreamWriter writer = new StreamWriter(MyProjectSettings.AnalyzerAutoSaveFile,true);                
				ArrayList proxylist = this.ConvertItemsToProxies(analyzerControl.AnalyzedProxies);
				foreach (ProxySettings proxy in proxylist)
				{
					try
					{
						writer.WriteLine(proxy.MyProxyName + ":" + proxy.MyProxyPort);
					}
					catch(Exception ex)
					{
						string test = ex.Message;
					}
				}
				writer.Close();
				analyzerControl.lsvAnlyzedProxy.Items.Clear();
			}
			catch(Exception ex)
			{
				string test = ex.Message;
			}
		}
		private void MaxMin_Tick(object sender, System.EventArgs e)
		{
			Process[] MyCurrentProcces = Process.GetProcessesByName("Belridex");
			performanceCounter1.NextValue();

		}
		#endregion

        private void AutoSaveAnalyzer_Tick(object sender, EventArgs e)
        {
            // Saves and clears the analyzed list on each tick of the analyzer auto-save timer.
            AnalyzeAutoSave();
        }
		#endregion
		#endregion
    }
}
