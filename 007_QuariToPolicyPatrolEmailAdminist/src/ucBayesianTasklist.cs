/*
 * Shows and edits the Bayesian filter settings, which are kept as system parameters in the
 * Codebase database reached through the folder's computer. UpdateInformation reads the learning,
 * filtering and threshold parameters and the learned message counts into the controls. The
 * checkbox and combo change handlers write each change straight back, but skip the write while the
 * shared Loading flag is set. UpdateSecurity gates the controls by folder rights, and
 * UpdateToolbar and UpdateContextMenu hand this panel's hidden toolbar and menu items to the host.
 * The buttons open the advanced properties, the word list, an import from CSV or WebDAV, and a
 * clear that empties the PP4_BAYESIAN table and resets the counters.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.IO;
	using System.Text;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Reflection;
	using System.Security.Cryptography;

	using Xceed.Grid;
	using Xceed.SmartUI;
	using Xceed.SmartUI.Controls;
	using Xceed.SmartUI.UIStyle;
	using Xceed.SmartUI.Controls.ToolBar;
	using Xceed.SmartUI.Controls.ButtonControl;
	using Xceed.SmartUI.Controls.ProductBar;
	using Xceed.SmartUI.Controls.MenuBar;

	using CodeBase;

	using QuariTo.PolicyPatrol.Email.Administration.Utils;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;
	using QuariTo.PolicyPatrol.Email.Administration.Controls;

	/// <summary>
	/// Folder, Rights, Loading and StatusBarEvent, used throughout, come from ucBaseTasklist.
	/// </summary>
	public class ucBayesianTasklist : ucBaseTasklist
	{
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelTopLine;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panelTop2;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelRight;
		/// <summary>
		/// Hidden holder for the toolbar items that UpdateToolbar passes to the host toolbar.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		/// <summary>
		/// Hidden holder whose contextMenuParent items UpdateContextMenu copies into the host's
		/// popup menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuFolderProperties;
		private System.Windows.Forms.Label lblDesc;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panelButton_sep2;
		private System.Windows.Forms.Button btnWords;
		private System.Windows.Forms.Button btnProperties;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblNoLegitimate;
		private System.Windows.Forms.Label lblNoLegitimateCaption;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label lblNoSpam;
		private System.Windows.Forms.Label lblNoSpamCaption;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Button btnImport;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.ComboBox comboThreshold;
		private System.Windows.Forms.Label lblThreshold;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.CheckBox chkEnableProtection;
		private System.Windows.Forms.CheckBox chkEnableLearning;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.GroupBox groupOptions;

		public ucBayesianTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
		{
			try
			{
				// The license keys are set before InitializeComponent creates the Xceed toolbar
				// and menu bar.
				Xceed.SmartUI.Licenser.LicenseKey = "XXXXX-XXXXX-XXXXX-XXXX";
				Xceed.Grid.Licenser.LicenseKey = "XXXXX-XXXXX-XXXXX-XXXX";

				// LoadControlSize runs after InitializeComponent so it acts on controls that
				// already exist; Dispose saves them back with SaveControlSize.
				InitializeComponent();

				// forms layout
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				// event to update the statusbar information
				this.StatusBarEvent = StatusbarEventHandler;

				groupOptions.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BAYESIAN_GROUPBAYESIAN");
				lblCaption.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BAYESIAN_LBLCAPTION");
				lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BAYESIAN_LBLDESC");

				// descriptions
				chkEnableLearning.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_CHKENABLELEARNING");
				chkEnableProtection.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_CHKENABLEPROTECTION");

				lblThreshold.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_LBLTHRESHOLD");
				// The five designer items are replaced in place by index, so their order (very
				// high to very low) must match the stored threshold index. Removing an item would
				// make these assignments throw.
				comboThreshold.Items[0] = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_COMBOTHRESHOLD_VERYHIGH");
				comboThreshold.Items[1] = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_COMBOTHRESHOLD_HIGH");
				comboThreshold.Items[2] = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_COMBOTHRESHOLD_NORMAL");
				comboThreshold.Items[3] = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_COMBOTHRESHOLD_LOW");
				comboThreshold.Items[4] = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_COMBOTHRESHOLD_VERYLOW");

				lblNoLegitimateCaption.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BAYESIAN_LBLNOLEGITIMATE");
				lblNoSpamCaption.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BAYESIAN_LBLNOSPAM");

				// menu
				this.contextMenuFolderProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_FOLDERPROPERTIES");

				// standard editor
				this.btnProperties.Text = ResourceUtils.GetString("BTN_ACTIONS");
				this.btnWords.Text = ResourceUtils.GetString("BTN_VIEWWORDS");
				this.btnImport.Text = ResourceUtils.GetString("BTN_IMPORT");
				this.btnClear.Text = ResourceUtils.GetString("BTN_CLEAR");
			}
			catch (Exception exc)
			{
				// A failure here is shown in the exception form instead of thrown, so the control
				// still gets created, possibly with untranslated designer text.
				frmException fExc = new frmException(exc);
				fExc.ShowDialog();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if (disposing)
				{
					// Sizes are saved only on an explicit dispose, not when disposing is false.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception exc)
			{
				frmException fExc = new frmException(exc, this.Folder.Component);
				fExc.ShowDialog();
			}
		}

		public override void ClearInformation()
		{
			// not necessary - no subitems...
		}

		public override void UpdateSecurity()
		{		
			try
			{
				// Rights is cached here. The folder-properties, properties and words handlers and
				// the protection checkbox handler all read this cached value, not fresh rights.
				this.Rights = this.Folder.GetFolderRights();
			
				this.toolFolderProperties.Visible = this.Rights.Owner;
				this.toolSep1.Visible = this.Rights.Owner;
			
				this.chkEnableLearning.Enabled = this.Rights.Edit;
				this.chkEnableProtection.Enabled = this.Rights.Edit;
				this.comboThreshold.Enabled = this.Rights.Edit;
			
				this.btnImport.Enabled = this.Rights.Edit;
				this.btnWords.Enabled = this.Rights.Edit;
				// Clearing the learned data needs the Delete right, while the other editing
				// controls need Edit.
				this.btnClear.Enabled = this.Rights.Delete;
			}
			catch (Exception exc)
			{
				frmException fExc = new frmException(exc, this.Folder.Component);
				fExc.ShowDialog();
			}
		}

		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
		{
			try
			{				
				// Appends to the host toolbar without clearing it first, unlike UpdateContextMenu
				// below.
				for (int i=0; i < smartToolBar1.Items.Count; i++)
				{
					toolbar.Items.Add(smartToolBar1.Items[i]);
				};
			}
			catch (Exception exc)
			{
				frmException fExc = new frmException(exc, this.Folder.Component);
				fExc.ShowDialog();
			}
		}

		public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu)
		{
			try
			{
				// remove all items
				contextMenu.Items.Clear();

				// The host menu is emptied first, so afterwards it holds only this panel's items.
				for (int i = 0; i < contextMenuParent.Items.Count; i++)
				{				
					contextMenu.Items.Add(contextMenuParent.Items[i]);
				};
			}
			catch (Exception exc)
			{
				frmException fExc = new frmException(exc, this.Folder.Component);
				fExc.ShowDialog();
			}
		}

		public override void UpdateInformation() 
		{
			try
			{
				// Loading stays true while the controls are filled so their change handlers do not
				// write the values they were just given back to the system parameters. If anything
				// here throws, the catch resets Loading.
				this.Loading = true;

				// get configuration
				this.chkEnableLearning.Checked = (DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_BAYESIAN_LEARNING_ENABLE", 0).Equals(1));
				// Only a stored 1 checks a box; 0, a missing value (default 0) or any other number
				// leaves it unchecked. Because Checked is set while Loading is true,
				// chkEnableProtection_CheckedChanged still runs its enabling lines at the end and
				// turns panelOptions on when filtering is enabled.
				this.chkEnableProtection.Checked = (DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_BAYESIAN_ENABLE", 0).Equals(1));
				// The threshold is stored as the combo index, 0 for "very high" through 4 for
				// "very low", with 2 ("normal") when unset. A stored value outside 0..4 makes
				// SelectedIndex throw and lands in the catch below.
				this.comboThreshold.SelectedIndex = DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_BAYESIAN_THRESHOLD", 2);

				// get data
				this.lblNoLegitimate.Text = DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_BAYESIAN_NOLEGMESSAGES", "0").Trim();
				this.lblNoSpam.Text = DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_BAYESIAN_NOSPAMMESSAGES", "0").Trim();

				// clear the status bar message
				UpdateStatusbar("", 0);

				this.Loading = false;
			}
			catch (Exception exc)
			{
				this.Loading = false;
				frmException fExc = new frmException(exc, this.Folder.Component);
				fExc.ShowDialog();
			}
		}

		private void UpdateStatusbar(string text, int progress)
		{
			try
			{
				// The host handler receives this control as sender, and the text and progress are
				// wrapped in PP_StatusBarUpdateEventArgs.
				object[] sParameters = {this, new PP_StatusBarUpdateEventArgs(text, progress)};
				this.StatusBarEvent.DynamicInvoke(sParameters);
			}
			catch (Exception exc)
			{
				frmException fExc = new frmException(exc, this.Folder.Component);
				fExc.ShowDialog();
			}
		}

		private void contextMenuFolderProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Only owners may edit the folder, matching the visibility that UpdateSecurity
				// gives the toolbar tool. The tool and the menu item both use this handler.
				if (this.Rights.Owner)
				{
					// Caption and description are refreshed only when the dialog reports a change.
					if (this.Folder.FolderProperties(false, false))
					{
						this.lblCaption.Text = this.Folder.Name;
						this.lblDesc.Text = this.Folder.Description;
					}
				}
			}
			catch (Exception exc)
			{
				frmException fExc = new frmException(exc, this.Folder.Component);
				fExc.ShowDialog();
			}
		}

		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Loading also guards against a second click while a dialog from this panel is
				// open. It is reset on the normal path and in the catch.
				if (this.Loading)
				{
					return;
				}

				this.Loading = true;

				// advanced properties dialog
				if (this.Rights.Edit)
				{
					// A null result means no property pages exist for BAYESIAN, and then nothing
					// is shown.
					Control[] tabPages = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("BAYESIAN");
					if (tabPages != null)
					{
						if (this.Folder.ItemProperties(tabPages, "1000010", ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BAYESIAN_LBLCAPTION"), "BAYESIAN"))
						{
							// The panel reloads only when ItemProperties returns true.
							UpdateInformation();
						}

						// BringToFront
						this.FindForm().BringToFront();
					}
				}

				this.Loading = false;
			}
			catch (Exception exc)
			{
				this.Loading = false;
				frmException fExc = new frmException(exc, this.Folder.Component);
				fExc.ShowDialog();
			}			
		}

		private void btnWords_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.Loading)
				{
					return;
				}

				this.Loading = true;

				// show words dialog
				if (this.Rights.Edit)
				{
					// The list is filled, with the host form passed in, before the modal dialog
					// opens. The dialog is disposed once it closes.
					frmBayesianWords f = new frmBayesianWords(this.Folder);
					f.FillList(this.FindForm());
					f.ShowDialog(this);
					f.Dispose();
				}

				this.Loading = false;
			}
			catch (Exception exc)
			{
				this.Loading = false;
				frmException fExc = new frmException(exc, this.Folder.Component);
				fExc.ShowDialog();
			}
		}

		private void btnImport_Click(object sender, System.EventArgs e)
		{
			// show import dialog
			frmImportOptions f = new frmImportOptions(this.Folder);
			// Access is controlled by btnImport.Enabled, which UpdateSecurity ties to the Edit
			// right.
			if (f.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				// CSV:
				if (f.ImportCSV)
				{
					BayeisanImportUtils.ImportCSV(this.FindForm(), this.Folder.Component.Computer.Codebase, f.Filename, f.Legitimate);
				}
					// WEBDAV
				else
				{
					// The credentials from the import dialog are used as they are, unless it
					// reports that it has none.
					string NT_USERNAME = f.UserName;
					string NT_USERDOMAIN = f.UserDomain;
					string NT_PASSWORD = f.UserPassword;
					bool USENTLM = f.UseNTLM;
					bool USESSL = f.UseSSL;

					if (!f.GotCredentials)
					{
						// show mailbox login form
						frmMailBoxLogin Form = new frmMailBoxLogin(true, !f.ImportFromPublicFolder);
						// The login form is pre-filled with the IP of the folder's computer as the
						// server. Cancelling it returns without importing and without refreshing.
						Form.Server = this.Folder.Component.Computer.IP;
						if (Form.ShowDialog(this) != DialogResult.OK)
						{
							return;
						}

						NT_USERNAME = Form.UserName;
						NT_USERDOMAIN = Form.UserDomain;
						NT_PASSWORD = Form.Password;
						USENTLM = Form.UseNTLM;
						USESSL = Form.UseSSL;
					}

					string URL = null;
					BayeisanImportUtils.ImportWebDAV(this.FindForm(), this.Folder.Component.Computer.Codebase, f.Path, NT_USERDOMAIN, NT_USERNAME, NT_PASSWORD, USENTLM, USESSL, false, f.Legitimate, out URL);
				}

				// get information
				this.UpdateInformation();
			}
		}

		private void btnClear_Click(object sender, System.EventArgs e)
		{
			// How to delete all records from a database table
			// 1) Use the functions lockAll(), zap(), pack() and unlock()
			// 2) Correctly close the table before opening it again!!!
			if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BAYESIAN_CLEARDATABASE_CONFIRM"), ResourceUtils.GetString("MSGBOX_EXCLAMATION_CAPTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				// display progress form
				ProgressFormEx f = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_DELETING"), false);

				// An open failure shows up in Codebase.errorCode rather than as an exception. The
				// shared error code is reset to 0, the progress form is closed, and nothing is
				// cleared.
				Data4 maBayes = new Data4(this.Folder.Component.Computer.Codebase, "PP4_BAYESIAN");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					this.Folder.Component.Computer.Codebase.errorCode = 0;
					f.CloseIt();
					return;
				}
			
				maBayes.lockAll();
				maBayes.zap();

				maBayes.pack();

				maBayes.unlock();

				maBayes.close();
			
				// clear values
				DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_BAYESIAN_NOLEGMESSAGES", "0");
				DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_BAYESIAN_NOSPAMMESSAGES", "0");
				DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_BAYESIAN_ENABLE", "0");

				// finished
				f.CloseIt();

				// get information
				this.UpdateInformation();
			}
		}

		#region Configuration 

		private void chkEnableProtection_CheckedChanged(object sender, System.EventArgs e)
		{
			// check if enough messages have been learned
			if (this.chkEnableProtection.Checked
				&& !this.Loading)
			{
				// Runs only when a user turns filtering on. The missing minimum defaults to 1000.
				// For example, 250 learned legitimate messages against 1000 brings up the question
				// with No as the default button.
				if (DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_BAYESIAN_NOLEGMESSAGES", 0) < DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_BAYESIAN_MINLEGMESSAGES", 1000))
				{
					if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_NOTENOUGHLEGMESSAGES_QUESTION", DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_BAYESIAN_NOLEGMESSAGES", 0).ToString(), DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_BAYESIAN_MINLEGMESSAGES", 1000).ToString()), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
					{
						// Any answer other than Yes unchecks the box. That re-enters this handler
						// with Checked false, which stores 0 and disables the options before this
						// call returns.
						this.chkEnableProtection.Checked = false;
						return;
					}
				}

				// The spam count is checked only after the legitimate check passes or is
				// confirmed, so a user may be asked twice.
				if (DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_BAYESIAN_NOSPAMMESSAGES", 0) < DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_BAYESIAN_MINSPAMMESSAGES", 1000))
				{
					if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_NOTENOUGHSPAMMESSAGES_QUESTION", DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_BAYESIAN_NOSPAMMESSAGES", 0).ToString(), DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_BAYESIAN_MINSPAMMESSAGES", 1000).ToString()), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
					{
						this.chkEnableProtection.Checked = false;
						return;
					}
				}
			}

			// turn on/off bayesian filtering
			if (!this.Loading)
			{
				// Stored as 1 or 0.
				DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_BAYESIAN_ENABLE", this.chkEnableProtection.Checked?1:0);
			}

			// These two lines run even while loading, so a loaded enabled state also enables the
			// threshold options. The properties button also needs the Edit right.
			this.panelOptions.Enabled = this.chkEnableProtection.Checked;
			this.btnProperties.Enabled = (this.chkEnableProtection.Checked && this.Rights.Edit);
		}

		private void chkEnableLearning_CheckedChanged(object sender, System.EventArgs e)
		{
			// update data
			if (!this.Loading)
			{
				// Stored as 1 or 0, which is the only form UpdateInformation reads as checked.
				DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_BAYESIAN_LEARNING_ENABLE", this.chkEnableLearning.Checked?1:0);
			}
		}

		private void comboThreshold_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// update data
			if (!this.Loading)
			{
				// Stores the combo index 0 through 4, the same value UpdateInformation gives back
				// to SelectedIndex.
				DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_BAYESIAN_THRESHOLD", this.comboThreshold.SelectedIndex);
			}
		}

		#endregion

		#region Generated Code

		private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{

		}

		private void menuHelp_Click(object sender, System.EventArgs e)
		{

		}

		private void menuItemHelp_Click(object sender, System.EventArgs e)
		{

		}


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucBayesianTasklist));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelTopLine = new System.Windows.Forms.Panel();
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.panelTop2 = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelRight = new System.Windows.Forms.Panel();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
			this.contextMenuFolderProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuFolderProperties");
			this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnClear = new System.Windows.Forms.Button();
			this.panel10 = new System.Windows.Forms.Panel();
			this.btnImport = new System.Windows.Forms.Button();
			this.panel6 = new System.Windows.Forms.Panel();
			this.btnWords = new System.Windows.Forms.Button();
			this.panelButton_sep2 = new System.Windows.Forms.Panel();
			this.btnProperties = new System.Windows.Forms.Button();
			this.panel5 = new System.Windows.Forms.Panel();
			this.groupOptions = new System.Windows.Forms.GroupBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.lblNoSpam = new System.Windows.Forms.Label();
			this.lblNoSpamCaption = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblNoLegitimate = new System.Windows.Forms.Label();
			this.lblNoLegitimateCaption = new System.Windows.Forms.Label();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.comboThreshold = new System.Windows.Forms.ComboBox();
			this.lblThreshold = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.chkEnableProtection = new System.Windows.Forms.CheckBox();
			this.chkEnableLearning = new System.Windows.Forms.CheckBox();
			this.panel8 = new System.Windows.Forms.Panel();
			this.panel9 = new System.Windows.Forms.Panel();
			this.panelTop.SuspendLayout();
			this.panelTop2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
			this.panelButtons.SuspendLayout();
			this.panel5.SuspendLayout();
			this.groupOptions.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panelOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelTop.Controls.Add(this.lblCaption);
			this.panelTop.Controls.Add(this.picCaption);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 50);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(648, 36);
			this.panelTop.TabIndex = 26;
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCaption.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblCaption.Location = new System.Drawing.Point(32, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(616, 36);
			this.lblCaption.TabIndex = 1;
			this.lblCaption.Text = "PP30_FILTERS_TASKLIST_LBLCAPTION";
			this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCaption.UseMnemonic = false;
			// 
			// picCaption
			// 
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(0, 0);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(32, 36);
			this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picCaption.TabIndex = 0;
			this.picCaption.TabStop = false;
			// 
			// panelTopLine
			// 
			this.panelTopLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTopLine.Location = new System.Drawing.Point(12, 86);
			this.panelTopLine.Name = "panelTopLine";
			this.panelTopLine.Size = new System.Drawing.Size(636, 4);
			this.panelTopLine.TabIndex = 37;
			// 
			// panelLeft2
			// 
			this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft2.Location = new System.Drawing.Point(0, 86);
			this.panelLeft2.Name = "panelLeft2";
			this.panelLeft2.Size = new System.Drawing.Size(12, 382);
			this.panelLeft2.TabIndex = 36;
			// 
			// panelTop2
			// 
			this.panelTop2.Controls.Add(this.lblDesc);
			this.panelTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop2.Location = new System.Drawing.Point(12, 90);
			this.panelTop2.Name = "panelTop2";
			this.panelTop2.Size = new System.Drawing.Size(628, 50);
			this.panelTop2.TabIndex = 38;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(628, 50);
			this.lblDesc.TabIndex = 7;
			this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelRight
			// 
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(640, 90);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(8, 378);
			this.panelRight.TabIndex = 48;
			// 
			// smartToolBar1
			// 
			this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				this.toolFolderProperties});
			this.smartToolBar1.Location = new System.Drawing.Point(0, 24);
			this.smartToolBar1.Name = "smartToolBar1";
			this.smartToolBar1.Size = new System.Drawing.Size(648, 26);
			this.smartToolBar1.TabIndex = 50;
			this.smartToolBar1.Text = "smartToolBar1";
			this.smartToolBar1.Visible = false;
			// 
			// toolFolderProperties
			// 
			this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
			this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
			// 
			// contextMenuBar
			// 
			this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				 this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(648, 24);
			this.contextMenuBar.TabIndex = 62;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.WindowsClassic;
			this.contextMenuBar.Visible = false;
			// 
			// contextMenuParent
			// 
			this.contextMenuParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																					this.contextMenuFolderProperties});
			this.contextMenuParent.Text = "contextMenuParent";
			// 
			// contextMenuFolderProperties
			// 
			this.contextMenuFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuFolderProperties.Image")));
			this.contextMenuFolderProperties.Text = "contextMenuFolderProperties";
			this.contextMenuFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
			// 
			// toolSep1
			// 
			this.toolSep1.Cursor = System.Windows.Forms.Cursors.Default;
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(12, 444);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(628, 24);
			this.panel1.TabIndex = 67;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnClear);
			this.panelButtons.Controls.Add(this.panel10);
			this.panelButtons.Controls.Add(this.btnImport);
			this.panelButtons.Controls.Add(this.panel6);
			this.panelButtons.Controls.Add(this.btnWords);
			this.panelButtons.Controls.Add(this.panelButton_sep2);
			this.panelButtons.Controls.Add(this.btnProperties);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtons.Location = new System.Drawing.Point(7, 151);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(618, 22);
			this.panelButtons.TabIndex = 69;
			// 
			// btnClear
			// 
			this.btnClear.BackColor = System.Drawing.SystemColors.Control;
			this.btnClear.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnClear.Location = new System.Drawing.Point(288, 0);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(92, 22);
			this.btnClear.TabIndex = 8;
			this.btnClear.Text = "clear";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// panel10
			// 
			this.panel10.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel10.Location = new System.Drawing.Point(284, 0);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(4, 22);
			this.panel10.TabIndex = 7;
			// 
			// btnImport
			// 
			this.btnImport.BackColor = System.Drawing.SystemColors.Control;
			this.btnImport.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnImport.Location = new System.Drawing.Point(192, 0);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(92, 22);
			this.btnImport.TabIndex = 6;
			this.btnImport.Text = "import";
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel6.Location = new System.Drawing.Point(188, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(4, 22);
			this.panel6.TabIndex = 5;
			// 
			// btnWords
			// 
			this.btnWords.BackColor = System.Drawing.SystemColors.Control;
			this.btnWords.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnWords.Location = new System.Drawing.Point(96, 0);
			this.btnWords.Name = "btnWords";
			this.btnWords.Size = new System.Drawing.Size(92, 22);
			this.btnWords.TabIndex = 4;
			this.btnWords.Text = "BTN_SHOWWORDS";
			this.btnWords.Click += new System.EventHandler(this.btnWords_Click);
			// 
			// panelButton_sep2
			// 
			this.panelButton_sep2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButton_sep2.Location = new System.Drawing.Point(92, 0);
			this.panelButton_sep2.Name = "panelButton_sep2";
			this.panelButton_sep2.Size = new System.Drawing.Size(4, 22);
			this.panelButton_sep2.TabIndex = 3;
			// 
			// btnProperties
			// 
			this.btnProperties.BackColor = System.Drawing.SystemColors.Control;
			this.btnProperties.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnProperties.Location = new System.Drawing.Point(0, 0);
			this.btnProperties.Name = "btnProperties";
			this.btnProperties.Size = new System.Drawing.Size(92, 22);
			this.btnProperties.TabIndex = 0;
			this.btnProperties.Text = "BTN_ACTION";
			this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.groupOptions);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(12, 140);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(628, 304);
			this.panel5.TabIndex = 73;
			// 
			// groupOptions
			// 
			this.groupOptions.Controls.Add(this.panelButtons);
			this.groupOptions.Controls.Add(this.panel4);
			this.groupOptions.Controls.Add(this.panel3);
			this.groupOptions.Controls.Add(this.panel2);
			this.groupOptions.Controls.Add(this.panelOptions);
			this.groupOptions.Controls.Add(this.chkEnableProtection);
			this.groupOptions.Controls.Add(this.chkEnableLearning);
			this.groupOptions.Controls.Add(this.panel8);
			this.groupOptions.Controls.Add(this.panel9);
			this.groupOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupOptions.Location = new System.Drawing.Point(0, 0);
			this.groupOptions.Name = "groupOptions";
			this.groupOptions.Size = new System.Drawing.Size(628, 180);
			this.groupOptions.TabIndex = 0;
			this.groupOptions.TabStop = false;
			this.groupOptions.Text = "bayesian filter";
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(7, 144);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(618, 7);
			this.panel4.TabIndex = 73;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.lblNoSpam);
			this.panel3.Controls.Add(this.lblNoSpamCaption);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(7, 124);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(618, 20);
			this.panel3.TabIndex = 72;
			// 
			// lblNoSpam
			// 
			this.lblNoSpam.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblNoSpam.Location = new System.Drawing.Point(188, 0);
			this.lblNoSpam.Name = "lblNoSpam";
			this.lblNoSpam.Size = new System.Drawing.Size(64, 20);
			this.lblNoSpam.TabIndex = 1;
			this.lblNoSpam.Text = "0";
			this.lblNoSpam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNoSpamCaption
			// 
			this.lblNoSpamCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblNoSpamCaption.Location = new System.Drawing.Point(0, 0);
			this.lblNoSpamCaption.Name = "lblNoSpamCaption";
			this.lblNoSpamCaption.Size = new System.Drawing.Size(188, 20);
			this.lblNoSpamCaption.TabIndex = 0;
			this.lblNoSpamCaption.Text = "no. spam messages scanned:";
			this.lblNoSpamCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.lblNoLegitimate);
			this.panel2.Controls.Add(this.lblNoLegitimateCaption);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(7, 104);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(618, 20);
			this.panel2.TabIndex = 71;
			// 
			// lblNoLegitimate
			// 
			this.lblNoLegitimate.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblNoLegitimate.Location = new System.Drawing.Point(188, 0);
			this.lblNoLegitimate.Name = "lblNoLegitimate";
			this.lblNoLegitimate.Size = new System.Drawing.Size(64, 20);
			this.lblNoLegitimate.TabIndex = 1;
			this.lblNoLegitimate.Text = "0";
			this.lblNoLegitimate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNoLegitimateCaption
			// 
			this.lblNoLegitimateCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblNoLegitimateCaption.Location = new System.Drawing.Point(0, 0);
			this.lblNoLegitimateCaption.Name = "lblNoLegitimateCaption";
			this.lblNoLegitimateCaption.Size = new System.Drawing.Size(188, 20);
			this.lblNoLegitimateCaption.TabIndex = 0;
			this.lblNoLegitimateCaption.Text = "no. legitimate messages scanned:";
			this.lblNoLegitimateCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.Add(this.comboThreshold);
			this.panelOptions.Controls.Add(this.lblThreshold);
			this.panelOptions.Controls.Add(this.panel7);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptions.Enabled = false;
			this.panelOptions.Location = new System.Drawing.Point(7, 61);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(618, 43);
			this.panelOptions.TabIndex = 76;
			// 
			// comboThreshold
			// 
			this.comboThreshold.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboThreshold.Items.AddRange(new object[] {
																"very high",
																"high",
																"normal",
																"low",
																"very low"});
			this.comboThreshold.Location = new System.Drawing.Point(12, 16);
			this.comboThreshold.Name = "comboThreshold";
			this.comboThreshold.Size = new System.Drawing.Size(140, 21);
			this.comboThreshold.TabIndex = 2;
			this.comboThreshold.SelectedIndexChanged += new System.EventHandler(this.comboThreshold_SelectedIndexChanged);
			// 
			// lblThreshold
			// 
			this.lblThreshold.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblThreshold.Location = new System.Drawing.Point(12, 0);
			this.lblThreshold.Name = "lblThreshold";
			this.lblThreshold.Size = new System.Drawing.Size(606, 16);
			this.lblThreshold.TabIndex = 1;
			this.lblThreshold.Text = "threshold:";
			// 
			// panel7
			// 
			this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(12, 43);
			this.panel7.TabIndex = 0;
			// 
			// chkEnableProtection
			// 
			this.chkEnableProtection.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkEnableProtection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkEnableProtection.Location = new System.Drawing.Point(7, 41);
			this.chkEnableProtection.Name = "chkEnableProtection";
			this.chkEnableProtection.Size = new System.Drawing.Size(618, 20);
			this.chkEnableProtection.TabIndex = 75;
			this.chkEnableProtection.Text = "enable bayesian filtering";
			this.chkEnableProtection.CheckedChanged += new System.EventHandler(this.chkEnableProtection_CheckedChanged);
			// 
			// chkEnableLearning
			// 
			this.chkEnableLearning.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkEnableLearning.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkEnableLearning.Location = new System.Drawing.Point(7, 21);
			this.chkEnableLearning.Name = "chkEnableLearning";
			this.chkEnableLearning.Size = new System.Drawing.Size(618, 20);
			this.chkEnableLearning.TabIndex = 74;
			this.chkEnableLearning.Text = "enable automatic learning";
			this.chkEnableLearning.CheckedChanged += new System.EventHandler(this.chkEnableLearning_CheckedChanged);
			// 
			// panel8
			// 
			this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel8.Location = new System.Drawing.Point(3, 21);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(4, 156);
			this.panel8.TabIndex = 77;
			// 
			// panel9
			// 
			this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel9.Location = new System.Drawing.Point(3, 17);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(622, 4);
			this.panel9.TabIndex = 78;
			// 
			// ucBayesianTasklist
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelTop2);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.panelTopLine);
			this.Controls.Add(this.panelLeft2);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucBayesianTasklist";
			this.Size = new System.Drawing.Size(648, 468);
			this.panelTop.ResumeLayout(false);
			this.panelTop2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.groupOptions.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panelOptions.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#endregion Generated Code

	}
}
