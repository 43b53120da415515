/*
 * A Windows Forms user control showing an applications list view with a toolbar and listener
 * setting fields. Most child controls are public so hosting code can read and wire them directly.
 * The constructor runs InitializeComponent, Dispose releases the components container, and
 * FillTheList appends items to the list.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ProxyCapControl
{
	public partial class CapControl : System.Windows.Forms.UserControl
	{ 
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.ColumnHeader columnHeaderHoked;
		public System.Windows.Forms.ToolBarButton tlbtnAdd;
		private System.Windows.Forms.ImageList ToolBarImageList;
		private System.Windows.Forms.ColumnHeader columnHeaderState;
		private System.Windows.Forms.Panel pnlApps;
		public System.Windows.Forms.ListView lsvApplications;
		public System.Windows.Forms.ToolBar tlbAppliction;
		private System.Windows.Forms.ColumnHeader columnHeaderIndex;
		public System.Windows.Forms.ToolBarButton tlbtnHook;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		public System.Windows.Forms.ToolBarButton tlbtnRemove;
		public System.Windows.Forms.ToolBarButton tlbtnClear;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.ComboBox cmbTypes;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox txtIp;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox txtListenerPort;
		public System.Windows.Forms.TextBox txtListenerType;
		public System.Windows.Forms.Button btnStart;
		public System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.TextBox txtListenername;
		public System.Windows.Forms.GroupBox gbxProp;
		public System.Windows.Forms.GroupBox gbxFile;
		private System.ComponentModel.IContainer components;
		public CapControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on explicit disposal, not on the finalizer
			// path.
			if( disposing )
			{
				// The container may be null, so it is checked before use.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs in both cases so the base control still releases its own resources.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Appends to any existing items, so calling twice lists entries twice; a null array throws
		/// at the foreach.
		/// </summary>
		public void FillTheList(ListViewItem[] App){
			foreach(ListViewItem item in App)
			lsvApplications.Items.Add(item);
		}
	}

}
