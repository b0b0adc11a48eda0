/*
 * Base user control for console taskpads. It holds the current folder, its rights, a status bar
 * handler and a loading flag, plus a few values for background work and a grid search reference.
 * Its update, security and context menu hooks do nothing here, so a subclass overrides only the
 * ones it needs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucBaseTaskpad.
	/// </summary>
	public class ucBaseTaskpad : System.Windows.Forms.UserControl
	{
		#region Class Member Declarations
		/// <summary>
		/// Base for taskpads. Every hook is an empty virtual or accepts by default, so a
		/// subclass overrides only what it needs.
		/// </summary>
		private System.ComponentModel.Container components = null;

		// Base Informaion for all Tasklists
		private PP_Folder g_folder = null;
		private PP_FolderRights g_folderrights = null;
		private PP_StatusBarUpdateEventHandler g_statusbareventhandler = null;

		private bool g_loading = false;
		private bool g_left = false;
		private int g_dummyctr = 0;
		private GridSearch gridsearch = null;

		#endregion
	
		#region Constructor Code
		public ucBaseTaskpad()
		{
			InitializeComponent();
		}
		#endregion
	
		#region Overriden Class Functions
		protected override void Dispose( bool disposing )
		{
			// Only the component container is disposed here; the UserControl base disposes the
			// child controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Get/Set Functions
		public virtual bool Loading
		{
			set { g_loading = value; }
			get { return g_loading; }
		}

		/// <summary>
		/// Setting the folder only stores it, and no refresh runs here.
		/// </summary>
		public virtual PP_Folder Folder
		{
			set { g_folder = value; }
			get { return g_folder; }
		}

		public virtual PP_FolderRights Rights
		{
			set { g_folderrights = value; }
			get { return g_folderrights; }
		}

		public virtual PP_StatusBarUpdateEventHandler StatusBarEvent
		{
			set { g_statusbareventhandler = value; }
			get { return g_statusbareventhandler; }
		}

		#endregion

		#region Function Overriders
		public virtual void ClearInformation()
		{ }

		public virtual void UpdateSecurity()
		{ }

		public virtual void UpdateInformation()
		{ }

		public virtual void UpdateToolbar( Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar )
		{ }

		/// <summary>
		/// The base clears the menu so that a node without entries of its own shows none; a null
		/// menu is ignored.
		/// </summary>
		public virtual void UpdateContextMenu( Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu )
		{ if( contextMenu != null ) contextMenu.Items.Clear(); }

		public virtual void PoppingContextMenu()
		{ }

		public virtual void Leaving()
		{ }

		#endregion

		#region Background Thread Helper Functions
		public int DummyCtr1
		{
			get { return g_dummyctr; }
			set{ g_dummyctr = value; }
		}

		/// <summary>
		/// LeftControl and DummyCtr1 are stored with no logic in this class, so their meaning lies
		/// with the code that sets them.
		/// </summary>
		public bool LeftControl
		{
			get { return g_left; }
			set{ g_left = value; }
		}
		#endregion

		#region Get/Set Grid Search
		public GridSearch gridSearch
		{
			get { return gridsearch; }
			set { gridsearch = value; }
		}
		#endregion

		#region WindowsUI Created Code
		/// <summary>
		/// Creates only the container that Dispose releases.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
