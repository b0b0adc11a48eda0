/*
 * Final page of a user-import wizard: it lets the operator choose whether to create a junk-mail
 * folder for the imported users, and then writes those users and any resolved groups into the user
 * tables. State passes through the shared ItemDataList, which earlier steps fill with "TYPE", the
 * "USERS" grid rows and "RESOLVED_GROUPS". Init reads that list to decide whether the junk option
 * can be offered. ValidateData writes the choice and folder name back into the list, and
 * GetNextStep consumes them. GetNextStep appends one PP4_USERS record per user and group, extra
 * addresses to PP4_USERS_PROXY, and source servers to PP4_AUTOLICENSE, then returns null because
 * no step follows.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Wizard page hosted through the BaseUCWizard overrides; all data it needs arrives through
	/// ItemDataList, Folder and PropertiesMode from the base.
	/// </summary>
	public class ucImportStep3 : BaseUCWizard
	{
		/// <summary>
		/// Hidden; it exists only to supply the caption image that Init hands back to the wizard
		/// host.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelCaption;
		/// <summary>
		/// Its Enabled state is decided in Init, and its Checked state drives panelJunkFolder
		/// through chkJunkEnable_CheckedChanged.
		/// </summary>
		private System.Windows.Forms.CheckBox chkJunkEnable;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblFolder;
		private System.Windows.Forms.Panel panel3;
		/// <summary>
		/// Folder name shown to the user; it is loaded from SYS_JUNKFOLDER_NAME in Init and stored
		/// into ItemDataList in ValidateData.
		/// </summary>
		private System.Windows.Forms.TextBox txtJunkFolder;
		private System.Windows.Forms.Panel panelJunkFolder;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Hidden by default; Init shows it, and linkFolderAccess, depending on whether MAPI is
		/// installed.
		/// </summary>
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.LinkLabel linkFolderAccess;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label lblDesc;

		/// <summary>
		/// Builds the controls, restores the saved size and swaps the designer placeholder texts
		/// for resource strings; any exception is shown in frmException instead of propagating, so
		/// the control may be left only partly set up.
		/// </summary>
		public ucImportStep3()
		{
			try
			{
				Xceed.Grid.Licenser.LicenseKey = "XXXXX-XXXXX-XXXXX-XXXX";

				InitializeComponent();
				// Must follow InitializeComponent because it sizes controls that only exist
				// afterwards; Dispose saves the size back with SaveControlSize.
				Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);

				lblDesc.Text = Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP2_LBLDESC");
				lblNote.Text = Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP2_LBLNOTE");
				chkJunkEnable.Text = Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP2_CHKENABLEJUNKMAIL");
				lblFolder.Text = Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP2_LBLFOLDERNAME");
			}
			catch(Exception exc)
			{
				Utils.frmException Frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exc);
				Frm.ShowDialog();
			}
		}
 

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if(disposing)
				{
					// Saved only when disposing is true and before base.Dispose, while the child
					// controls still exist.
					Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch(Exception exc)
			{
				Utils.frmException Frm = new Utils.frmException(exc,Folder.Component);
				Frm.ShowDialog();
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucImportStep3));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.chkJunkEnable = new System.Windows.Forms.CheckBox();
            this.panelJunkFolder = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtJunkFolder = new System.Windows.Forms.TextBox();
            this.lblFolder = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkFolderAccess = new System.Windows.Forms.LinkLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblNote = new System.Windows.Forms.Label();
            this.panelCaption.SuspendLayout();
            this.panelJunkFolder.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(360, 156);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(24, 20);
            this.picCaption.TabIndex = 6;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // panelCaption
            // 
            this.panelCaption.Controls.Add(this.lblDesc);
            this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCaption.Location = new System.Drawing.Point(0, 0);
            this.panelCaption.Name = "panelCaption";
            this.panelCaption.Size = new System.Drawing.Size(548, 50);
            this.panelCaption.TabIndex = 8;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(0, 0);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(548, 50);
            this.lblDesc.TabIndex = 8;
            this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
            // 
            // chkJunkEnable
            // 
            this.chkJunkEnable.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkJunkEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkJunkEnable.Location = new System.Drawing.Point(0, 84);
            this.chkJunkEnable.Name = "chkJunkEnable";
            this.chkJunkEnable.Size = new System.Drawing.Size(548, 20);
            this.chkJunkEnable.TabIndex = 9;
            this.chkJunkEnable.Text = "enable junk mail folder";
            this.chkJunkEnable.CheckedChanged += new System.EventHandler(this.chkJunkEnable_CheckedChanged);
            // 
            // panelJunkFolder
            // 
            this.panelJunkFolder.Controls.Add(this.panel3);
            this.panelJunkFolder.Controls.Add(this.lblFolder);
            this.panelJunkFolder.Controls.Add(this.panel2);
            this.panelJunkFolder.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelJunkFolder.Enabled = false;
            this.panelJunkFolder.Location = new System.Drawing.Point(0, 104);
            this.panelJunkFolder.Name = "panelJunkFolder";
            this.panelJunkFolder.Size = new System.Drawing.Size(548, 48);
            this.panelJunkFolder.TabIndex = 10;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtJunkFolder);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(12, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(280, 32);
            this.panel3.TabIndex = 2;
            // 
            // txtJunkFolder
            // 
            this.txtJunkFolder.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtJunkFolder.Location = new System.Drawing.Point(0, 0);
            this.txtJunkFolder.Name = "txtJunkFolder";
            this.txtJunkFolder.Size = new System.Drawing.Size(280, 21);
            this.txtJunkFolder.TabIndex = 0;
            this.txtJunkFolder.Text = "Junk E-mail";
            // 
            // lblFolder
            // 
            this.lblFolder.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFolder.Location = new System.Drawing.Point(12, 0);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(536, 16);
            this.lblFolder.TabIndex = 1;
            this.lblFolder.Text = "folder name:";
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(12, 48);
            this.panel2.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.linkFolderAccess);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.lblNote);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(548, 34);
            this.panel1.TabIndex = 12;
            // 
            // linkFolderAccess
            // 
            this.linkFolderAccess.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkFolderAccess.Location = new System.Drawing.Point(32, 17);
            this.linkFolderAccess.Name = "linkFolderAccess";
            this.linkFolderAccess.Size = new System.Drawing.Size(516, 16);
            this.linkFolderAccess.TabIndex = 13;
            this.linkFolderAccess.TabStop = true;
            this.linkFolderAccess.Text = "Click here for instructions on how to set mailbox store access.";
            this.linkFolderAccess.Visible = false;
            this.linkFolderAccess.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkFolderAccess_LinkClicked);
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 17);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(32, 17);
            this.panel4.TabIndex = 14;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNote.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblNote.Location = new System.Drawing.Point(0, 0);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(440, 17);
            this.lblNote.TabIndex = 12;
            this.lblNote.Text = "note: you need full access to the mailbox store to enable junk e-mail folders.";
            this.lblNote.Visible = false;
            // 
            // ucImportStep3
            // 
            this.Controls.Add(this.panelJunkFolder);
            this.Controls.Add(this.chkJunkEnable);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelCaption);
            this.Controls.Add(this.picCaption);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucImportStep3";
            this.Size = new System.Drawing.Size(548, 228);
            this.panelCaption.ResumeLayout(false);
            this.panelJunkFolder.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Reports this page to the wizard host as step 3 of 3, with Back disabled and Next
		/// enabled, and then decides whether the junk-folder option can be used.
		/// </summary>
		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, 
								  out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex		= 3;
			StepCount		= 3;

			// Both numbers are substituted into the caption resource, e.g. "3" and "3" for a
			// step-3-of-3 title.
			string strStep	= StepIndex.ToString();
			string strCount	= StepCount.ToString();

			FormCaption		= Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_CAPTION",strStep,strCount);
			WizardCaption	= Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP2_CAPTION");
			CaptionImage	= picCaption.Image;

			EnableBack		= false;
			EnableNext		= true;

			try
			{
				// When a USERS list exists, the checkbox is disabled first and re-enabled only if
				// a row asks for a junk folder and MAPI is installed; with no USERS entry it keeps
				// its designer state, which is enabled.
				if(ItemDataList.ValueExists("USERS") == true)
				{
					chkJunkEnable.Enabled = false;
					foreach(Xceed.Grid.DataRow rowCells in ItemDataList.GetItemValue("USERS") as Xceed.Grid.Collections.DataRowList)
					{
						// Only the first row with JUNKENABLE true is examined, because of the
						// break below; a cell value that is not a bool makes the cast throw, and
						// the catch at the end reports it.
						if((bool)rowCells.Cells["JUNKENABLE"].Value == true)
						{
							// The MAPI check always uses a local Monitoring object, unlike
							// GetNextStep, which may use a remote one.
							Remoting.Monitoring remoteMonitoring = new QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring();
							bool bInstalled = remoteMonitoring.MapiInstalled();
							if(bInstalled == true)
							{
								chkJunkEnable.Enabled				= true;
								lblNote.Visible						= true;
								linkFolderAccess.Visible			= true;
							}
							else
							{
								// Without MAPI the checkbox stays disabled and the note text is
								// replaced with the no-MAPI message.
								lblNote.Text						= Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP2_LBLNOTE_NOMAPI");
								lblNote.Visible						= true;
							}	//if(bInstalled == true)...else...
							break;
						}	// if((bool)rowCells.Cells["JUNKENABLE"].Value == true)...
					}	// foreach(Xceed.Grid.DataRow rowCells in ...
				}	//	if(ItemDataList.ValueExists("USERS") == true)

				// The saved choice (default true) is restored only when the checkbox is enabled,
				// otherwise it is forced off; a change of Checked fires CheckedChanged, which
				// keeps panelJunkFolder in step.
				chkJunkEnable.Checked				= chkJunkEnable.Enabled == true ? ItemDataList.GetItemValueBool("JUNKMAIL_ENABLE",true) : false;
				// Overwrites the designer text with the stored system parameter, falling back to
				// "Junk E-mail".
				txtJunkFolder.Text					= Utils.DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"SYS_JUNKFOLDER_NAME","Junk E-mail");
				if(PropertiesMode == true)
					panelCaption.Visible			= false;
			
			}
			catch(Exception exc)
			{
				Utils.frmException Frm = new Utils.frmException(exc,Folder.Component);
				Frm.ShowDialog();
			}
		}

		/// <summary>
		/// Stores the checkbox state and folder name in ItemDataList before checking them, so they
		/// are written even when the method returns false; the folder name also goes to
		/// SYS_JUNKFOLDER_NAME whenever the box is checked.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				ItemDataList.UpdateItem("JUNKMAIL_ENABLE",chkJunkEnable.Checked);
				ItemDataList.UpdateItem("JUNKMAIL_FOLDER",txtJunkFolder.Text);
				if(chkJunkEnable.Checked == true)
					Utils.DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_JUNKFOLDER_NAME",txtJunkFolder.Text);

				// Trim means a name of only spaces, e.g. "   ", counts as empty and fails
				// validation while the box is checked.
				if((chkJunkEnable.Checked == true) && (txtJunkFolder.Text.Trim().Length == 0))
				{
					// With ShowMessages false the caller gets the result without any message box.
					if(ShowMessages == true)
					{
						MessageBox.Show(this,Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP2_VALIDATION_NOFOLDERSPECIFIED"),
							Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
					return false;
				}	// 	if((chkJunkEnable.Checked == true) && (txtJunkFolder.Text.Trim().Length == 0))
				return true;
			}
			catch(Exception exc)
			{
				Utils.frmException Frm = new Utils.frmException(exc,Folder.Component);
				Frm.ShowDialog();
			}
			// Reached only after an exception has been shown; returning true lets the wizard move
			// on anyway.
			return true;
		}

		/// <summary>
		/// Maps the import source stored in "TYPE" back to its step-2 page; a missing or
		/// unrecognised value (the default is "") returns null.
		/// </summary>
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				switch(ItemDataList.GetItemValueStr("TYPE",""))
				{
					case "AD":
						return new ucImportStep2_AD();
					case "EX55":
						return new ucImportStep2_Ex55();
					case "NOTES":
						return new ucImportStep2_Notes();
					case "MANUAL":
						return new ucImportStep2_Manual();
				}
			}
			catch(Exception exc)
			{
				Utils.frmException Frm = new Utils.frmException(exc,Folder.Component);
				Frm.ShowDialog();
			}
			return null;
		}

		/// <summary>
		/// Performs the import itself and returns null on every path, since this is the last page.
		/// The order of work is: progress form, monitoring object, open and lock both user tables,
		/// write users, write groups, release the tables, then the auto-license entries.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// The progress range is the user row count plus the resolved group count, with an
				// empty Hashtable used when there are no groups; e.g. 5 users and 2 groups gives 7
				// StepStatus calls.
				Utils.ProgressFormEx frmProgress = new Utils.ProgressFormEx(FindForm(),Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"),(ItemDataList.GetItemValue("USERS") as Xceed.Grid.Collections.DataRowList).Count + (ItemDataList.GetItemValue("RESOLVED_GROUPS",new Hashtable()) as Hashtable).Count,false);

                CodeBase.Data4				data4PP4Users		= null;
                CodeBase.Data4				data4PP4UsersProxy	= null;
                CodeBase.Field4				field4UserID		= null;
                CodeBase.Field4				field4Type			= null;
                CodeBase.Field4				field4Name			= null;
                CodeBase.Field4				field4NameHash		= null;
                CodeBase.Field4				field4NameAHash		= null;
                CodeBase.Field4				field4DomName		= null;
                CodeBase.Field4				field4GUID			= null;
                CodeBase.Field4				field4GUIDHash		= null;
                CodeBase.Field4				field4GUIDAHash		= null;
                CodeBase.Field4				field4Email			= null;
                CodeBase.Field4				field4EmailHash		= null;
                CodeBase.Field4				field4EmailAHash	= null;
                CodeBase.Field4				field4ManName		= null;			
                CodeBase.Field4				field4ManEmail		= null;
                CodeBase.Field4				field4PathType		= null;
                CodeBase.Field4				field4UPath			= null;
                CodeBase.Field4				field4PathHash		= null;
                CodeBase.Field4				field4PathAHash		= null;
                CodeBase.Field4				field4AccName		= null;
                CodeBase.Field4				field4MBXServer		= null;
                CodeBase.Field4				field4MBXPath		= null;
                CodeBase.Field4				field4JunkEnable	= null;
                CodeBase.Field4				field4FolderID		= null;
                CodeBase.Field4				field4DateAdded		= null;
                CodeBase.Field4				field4AddedBy		= null;

                CodeBase.Field4				field4ProxyUID		= null;
                CodeBase.Field4				field4ProxyType		= null;
                CodeBase.Field4				field4ProxyEmail	= null;
                CodeBase.Field4				field4ProxyEmailHash= null;
                CodeBase.Field4				field4ProxyAEmailHash= null;

				// strMailAccount and strMailPassword start empty and keep whatever the login
				// dialog returns, so credentials entered for one user are reused for every later
				// user.
				string						strException		= "";
				int							iNextPK				= 0;
				string						strMailAccount		= "";
				string						strMailPassword		= "";

				bool						bEnableJunkFolder	= false;

				Remoting.Monitoring			remoteMonitoring	= null;
				System.Runtime.Remoting.Channels.IChannel	channel = null;

                // Uses a local Monitoring object when the computer is local or
                // SYS_JUNKEMAIL_LOGON_REMOTLEY is 1 (the default); otherwise it connects to the
                // remote monitor by IP and port, and the channel it returns is closed after
                // writing.
                if (Folder.Component.Computer.IsLocal == true || Utils.DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_JUNKEMAIL_LOGON_REMOTLEY", 1) == 1)
                    remoteMonitoring = new QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring();
                else if (Remoting.RemotingUtils.GetRemoteMonitorObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out remoteMonitoring, out channel, out strException) == false)
                {
                    // Cancel abandons the import; OK carries on, and the per-user junk step is
                    // skipped whenever remoteMonitoring is null.
                    if (MessageBox.Show(this, Resources.ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, strException), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
                    {
                        frmProgress.CloseIt();
                        return null;
                    }
                }

				// Open failures are reported through Codebase.errorCode rather than exceptions, so
				// the code checks it after each table open.
				data4PP4Users	= new CodeBase.Data4(Folder.Component.Computer.Codebase,"PP4_USERS");
				if(Folder.Component.Computer.Codebase.errorCode != 0)
				{
					Utils.frmDataError frmError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
					frmError.ShowDialog();
					frmError.Dispose();
					return null;
				}	// if(Folder.Component.Computer.Codebase.errorCode != 0)
				
				data4PP4UsersProxy	= new CodeBase.Data4(Folder.Component.Computer.Codebase,"PP4_USERS_PROXY");
				if(Folder.Component.Computer.Codebase.errorCode != 0)
				{
					Utils.frmDataError frmError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
					frmError.ShowDialog();
					frmError.Dispose();
					return null;
				}	// if(Folder.Component.Computer.Codebase.errorCode != 0)
				
				// Each Field4 binds a column of the table's current record buffer; values assigned
				// to these fields are written when append is called.
				field4UserID			= new CodeBase.Field4(data4PP4Users,"USER_ID");
				field4Type				= new CodeBase.Field4(data4PP4Users,"TYPE");
				field4Name				= new CodeBase.Field4(data4PP4Users,"NAME");
				field4NameHash			= new CodeBase.Field4(data4PP4Users,"NAME_HASH");
				field4NameAHash			= new CodeBase.Field4(data4PP4Users,"NAME_AHASH");
				field4DomName			= new CodeBase.Field4(data4PP4Users,"DOM_NAME");
				field4GUID				= new CodeBase.Field4(data4PP4Users,"GUID");
				field4GUIDHash			= new CodeBase.Field4(data4PP4Users,"GUID_HASH");
				field4GUIDAHash			= new CodeBase.Field4(data4PP4Users,"GUID_AHASH");
				field4Email				= new CodeBase.Field4(data4PP4Users,"EMAIL");
				field4EmailHash			= new CodeBase.Field4(data4PP4Users,"EMAIL_HASH");
				field4EmailAHash		= new CodeBase.Field4(data4PP4Users,"EMAIL_AHSH");
				field4ManName			= new CodeBase.Field4(data4PP4Users,"MAN_NAME");
				field4ManEmail			= new CodeBase.Field4(data4PP4Users,"MAN_EMAIL");
				field4PathType			= new CodeBase.Field4(data4PP4Users,"PATH_TYPE");
				field4UPath				= new CodeBase.Field4(data4PP4Users,"PATH");
				field4PathHash			= new CodeBase.Field4(data4PP4Users,"PATH_HASH");
				field4PathAHash			= new CodeBase.Field4(data4PP4Users,"PATH_AHASH");
				field4AccName			= new CodeBase.Field4(data4PP4Users,"ACC_NAME");
				field4MBXServer			= new CodeBase.Field4(data4PP4Users,"MBX_SERVER");
				field4MBXPath			= new CodeBase.Field4(data4PP4Users,"MBX_PATH");
				field4JunkEnable		= new CodeBase.Field4(data4PP4Users,"JUNKENABLE");
				field4FolderID			= new CodeBase.Field4(data4PP4Users,"FOLDER_ID");
				field4DateAdded			= new CodeBase.Field4(data4PP4Users,"DATE_ADDED");
				field4AddedBy			= new CodeBase.Field4(data4PP4Users,"ADDED_BY");

				field4ProxyUID			= new CodeBase.Field4(data4PP4UsersProxy,"USER_ID");
				field4ProxyType			= new CodeBase.Field4(data4PP4UsersProxy,"EMAIL_TYPE");
				field4ProxyEmail		= new CodeBase.Field4(data4PP4UsersProxy,"EMAIL");
				field4ProxyEmailHash	= new CodeBase.Field4(data4PP4UsersProxy,"EMAIL_HASH");
				field4ProxyAEmailHash	= new CodeBase.Field4(data4PP4UsersProxy,"EMAIL_AHSH");

				// Both tables stay locked for the whole write; every exit from the try block
				// (Abort, an exception, or normal completion) unlocks and closes them.
				data4PP4UsersProxy.lockAll();
				data4PP4Users.lockAll();
				try
				{

				strException			= "";
				// Keys are handed out one after another from the value returned here, which is
				// asked for with the row count plus 10; e.g. a start of 100 gives 100, 101 and 102
				// to three users.
				iNextPK					= Utils.DataUtils.GetNextUserPK(Folder.Component.Computer.Codebase,(ItemDataList.GetItemValue("USERS") as Xceed.Grid.Collections.DataRowList).Count + 10);
				strMailAccount			= "";
				strMailPassword			= "";
                foreach (Xceed.Grid.DataRow rowCells in ItemDataList.GetItemValue("USERS") as Xceed.Grid.Collections.DataRowList)
				{
					bEnableJunkFolder	= false;
					// The mailbox is only touched when the box is checked, the row itself asks for
					// it and a monitoring object exists; otherwise the user's JUNKENABLE column is
					// written as 0.
					if((chkJunkEnable.Checked == true) && ((bool)rowCells.Cells["JUNKENABLE"].Value == true) && (remoteMonitoring != null))
					{
						frmProgress.UpdateMessage(Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP2_ENABLEJUNKMAIL_ENABLING",rowCells.Cells["EMAIL"].Value.ToString()));
						// Retries until the folder is enabled or the operator gives up. Abort
						// closes the tables and leaves the method, Ignore or a cancelled login
						// leaves the loop with the flag false, and Retry with new credentials
						// tries again.
						while(true)
						{
							Utils.LogUtils.LogToFile("Junk folder: User:" + rowCells.Cells["EMAIL"].Value.ToString());
							Utils.LogUtils.LogToFile("Junk folder: Server:" + rowCells.Cells["MBX_SERVER"].Value.ToString());
							// Any existing folder or rule with this name is removed before
							// enabling; its result is not checked, and strException is overwritten
							// by the enable call.
							remoteMonitoring.DeleteJunkMailFolder(rowCells.Cells["MBX_SERVER"].Value.ToString(),strMailAccount,strMailPassword,rowCells.Cells["EMAIL"].Value.ToString(),	Utils.DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"SYS_JUNKMAIL_RULE_NAME","Policy Patrol Anti-Spam"),out strException);
							if(remoteMonitoring.EnableJunkMailFolder(rowCells.Cells["MBX_SERVER"].Value.ToString(),strMailAccount,strMailPassword,rowCells.Cells["EMAIL"].Value.ToString(),ItemDataList.GetItemValueStr("JUNKMAIL_FOLDER","Junk E-mail"),
								Utils.DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"SYS_JUNKMAIL_RULE_NAME","Policy Patrol Anti-Spam"),Utils.DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"SYS_JUNKMAIL_RULE_CONDITION","X-PPSPAM"),out strException) == true)
							{
								bEnableJunkFolder	= true;
								break;
							}
							else
							{
								Utils.LogUtils.LogToFile(Utils.PP_LogTypeEnum.Error,"Junk folder: Failed to enable. Error:" + strException);
								// The progress form is hidden so the error box and login dialog
								// are not covered; DoEvents lets the screen repaint before they
								// appear.
								frmProgress.Hide();
								Application.DoEvents();
								Utils.MailBoxLogin frmLogin		= new QuariTo.PolicyPatrol.Email.Administration.Utils.MailBoxLogin();
								bool bIgnore					= false;
								switch(MessageBox.Show(this,Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP2_ENABLEJUNKMAIL_ERR_FAILEDTOENABLE",rowCells.Cells["EMAIL"].Value.ToString(),strException),
									Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.AbortRetryIgnore,MessageBoxIcon.Error))
								{
									case DialogResult.Abort:
										data4PP4UsersProxy.unlock();
										data4PP4UsersProxy.close();
										data4PP4Users.unlock();
										data4PP4Users.close();
										frmProgress.CloseIt();
										return null;
									case DialogResult.Retry:
										break;
									default:
										bIgnore						= true;
										break;
								}	// switch(MessageBox.Show(this...
								if(bIgnore == true)
								{
									frmProgress.Show();
									Application.DoEvents();
									break;
								}	// if(bIgnore == true)
								frmLogin.UserName			= strMailAccount;
								if(frmLogin.ShowDialog(FindForm()) != DialogResult.OK)
								{
									frmProgress.Show();
									Application.DoEvents();
									break;
								}	// if(frmLogin.ShowDialog(FindForm()) != DialogResult.OK)
								strMailAccount				= frmLogin.UserName;
								strMailPassword				= frmLogin.Password;
								frmProgress.Show();
							}
						}	// while(true)
						frmProgress.UpdateMessage(Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"));
					}	// if((chkJunkEnable.Checked == true) && ((bool)rowCells.Cells["JUNKENABLE"].Value == true) && (remoteMonitoring != null))
					
					// appendStart and blank clear the record buffer so no value from the previous
					// row carries into this record.
					data4PP4Users.appendStart();
					data4PP4Users.blank();

					field4UserID.assignInt(iNextPK);
					field4Type.assignInt(Convert.ToInt32(rowCells.Cells["IMAGE"].Value));
					field4Name.assignUnicode(rowCells.Cells["NAME"].Value.ToString());
					// Name, email and path are each stored with an int GetHashCode and an
					// alternate hash, both taken from the lower-cased text so that lookups can
					// ignore case.
					field4NameHash.assignInt(rowCells.Cells["NAME"].Value.ToString().ToLower().GetHashCode());
					// The trailing '\x0' ends the string for fields filled with assign;
					// assignUnicode calls are given no terminator.
					field4NameAHash.assign(Utils.MiscUtils.GetAltHashCode(rowCells.Cells["NAME"].Value.ToString().ToLower()) + '\x0');
					field4DomName.assign(rowCells.Cells["DOMAINNAME"].Value.ToString() + '\x0');
					// The GUID columns are left empty, with a hash of 0.
					field4GUID.assign('\x0' + "");
					field4GUIDHash.assignInt(0);
					field4GUIDAHash.assign('\x0' + "");
					field4Email.assign(rowCells.Cells["EMAIL"].Value.ToString().ToLower() + '\x0');
					field4EmailHash.assignInt(rowCells.Cells["EMAIL"].Value.ToString().ToLower().GetHashCode());
					field4EmailAHash.assign(Utils.MiscUtils.GetAltHashCode(rowCells.Cells["EMAIL"].Value.ToString().ToLower()) + '\x0');
					field4ManName.assignUnicode(rowCells.Cells["MAN_NAME"].Value.ToString());
					field4ManEmail.assign(rowCells.Cells["MAN_EMAIL"].Value.ToString().ToLower() + '\x0');

					// Source codes: AD=1, EX55=2, NOTES=3, and anything else, such as MANUAL, 0;
					// the same mapping is repeated for groups and for the license entries.
					switch(ItemDataList.GetItemValueStr("TYPE"))
					{
						case "AD":
							field4PathType.assignInt(1);
							break;
						case "EX55":
							field4PathType.assignInt(2);
							break;
						case "NOTES":
							field4PathType.assignInt(3);
							break;
						default:
							field4PathType.assignInt(0);
							break;
					}	// switch(ItemDataList.GetItemValueStr("TYPE"))

					field4UPath.assignUnicode(rowCells.Cells["PATH"].Value.ToString());
					field4PathHash.assignInt(rowCells.Cells["PATH"].Value.ToString().ToLower().GetHashCode());
					field4PathAHash.assign(Utils.MiscUtils.GetAltHashCode(rowCells.Cells["PATH"].Value.ToString().ToLower()) + '\x0');
					// Records whether the folder was actually enabled for this user, not merely
					// whether the row requested it.
					field4JunkEnable.assignInt(bEnableJunkFolder == true ? 1 : 0);
					field4AccName.assign(rowCells.Cells["ACC_NAME"].Value.ToString() + '\x0');
					field4MBXServer.assign(rowCells.Cells["MBX_SERVER"].Value.ToString() + '\x0');
					field4MBXPath.assignUnicode(rowCells.Cells["MBX_PATH"].Value.ToString());
					field4FolderID.assignInt(Folder.FolderID);
					// The timestamp is stored as fourteen digits in the form yyyyMMddHHmmss.
					field4DateAdded.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + '\x0');
					field4AddedBy.assignUnicode(Folder.Component.Computer.User.Username);

					data4PP4Users.append();

					// OTHER_MAILBOX holds '|'-separated addresses and empty pieces are skipped;
					// e.g. "a@x|b@x|" yields two proxy records, each with this user's key and
					// EMAIL_TYPE 0.
					if(rowCells.Cells["OTHER_MAILBOX"].Value.ToString().Length > 0)
					{
						string[] strOthers = rowCells.Cells["OTHER_MAILBOX"].Value.ToString().Split('|');
						foreach(string strVal in strOthers)
						{
							if(strVal.Length > 0)
							{
								data4PP4UsersProxy.appendStart();
								data4PP4UsersProxy.blank();
								field4ProxyUID.assignInt(iNextPK);
								field4ProxyType.assignInt(0);
								field4ProxyEmail.assign(strVal.ToLower() + '\x0');
								field4ProxyEmailHash.assignInt(strVal.ToLower().GetHashCode());
								field4ProxyAEmailHash.assign(Utils.MiscUtils.GetAltHashCode(strVal.ToLower()) + '\x0');
								data4PP4UsersProxy.append();
							}	// if(strVal.Length > 0)
						}	// foreach(string strVal in strOthers)
					}	// if(rowCells.Cells["OTHER_MAILBOX"].Value.ToString().Length > 0)

					frmProgress.StepStatus();

					// Incremented only after the proxy records, so they share the key of the user
					// record they belong to.
					iNextPK++;
				}	// foreach(Xceed.Grid.DataRow rowCells in ItemDataList.GetItemValue("USERS"))

				// Groups get a fresh starting key, requested with the group count plus 10, and are
				// then numbered one after another like users.
				if((ItemDataList.ValueExists("RESOLVED_GROUPS") == true) && ((ItemDataList.GetItemValue("RESOLVED_GROUPS") as Hashtable).Count > 0))
				{
					iNextPK				= Utils.DataUtils.GetNextUserPK(Folder.Component.Computer.Codebase,(ItemDataList.GetItemValue("RESOLVED_GROUPS") as Hashtable).Count + 10);
					foreach(DictionaryEntry deVal in (ItemDataList.GetItemValue("RESOLVED_GROUPS") as Hashtable))
					{
						// Each value is a string array, of which indexes 1 (name), 3 (domain), 4
						// (source) and 5 (path) are used here; groups are written with type 1 and
						// blank email columns, and columns not assigned keep their blank() values.
						string[] strVals = (string[])deVal.Value;
						data4PP4Users.appendStart();
						data4PP4Users.blank();

						field4UserID.assignInt(iNextPK);
						field4Type.assignInt(1);
						field4Name.assignUnicode(strVals[1]);
						field4NameHash.assignInt(strVals[1].ToLower().GetHashCode());
						field4NameAHash.assign(Utils.MiscUtils.GetAltHashCode(strVals[1].ToLower()) + '\x0');
						field4DomName.assign(strVals[3] + '\x0');
						field4GUID.assign('\x0' + "");
						field4GUIDHash.assignInt(0);
						field4GUIDAHash.assign('\x0' + "");
						field4Email.assign('\x0' + "");
						field4EmailHash.assignInt(0);
						field4EmailAHash.assign('\x0' + "");


					    // Uses each group's own source string rather than the wizard-wide "TYPE".
					    switch (strVals[4].ToString())
                        {
							case "AD":
								field4PathType.assignInt(1);
								break;
							case "EX55":
								field4PathType.assignInt(2);
								break;
							case "NOTES":
								field4PathType.assignInt(3);
								break;
							default:
								field4PathType.assignInt(0);
								break;
						}	// switch(strVals[4].ToString())

						field4UPath.assignUnicode(strVals[5]);
						field4PathHash.assignInt(strVals[5].ToLower().GetHashCode());
						field4PathAHash.assign(Utils.MiscUtils.GetAltHashCode(strVals[5].ToLower()) + '\x0');
						field4FolderID.assignInt(Folder.FolderID);
						field4DateAdded.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + '\x0');
						field4AddedBy.assignUnicode(Folder.Component.Computer.User.Username);

						data4PP4Users.append();
						frmProgress.StepStatus();

						iNextPK++;
					}	// foreach(DictionaryEntry deVal in (ItemDataList.GetItemValue("RESOLVED_GROUPS") as Hashtable))
				}	// if((ItemDataList.ValueExists("RESOLVED_GROUPS") == true) && ((ItemDataList.GetItemValue("RESOLVED_GROUPS") as Hashtable).Count > 0))
				}
				catch
				{
					// On any exception while writing, the tables, channel and progress form are
					// released, and the rethrow sends the error to the outer catch, which shows
					// it.
					data4PP4UsersProxy.unlock();
					data4PP4UsersProxy.close();
					data4PP4Users.unlock();
					data4PP4Users.close();
					if(channel != null)
						Remoting.RemotingUtils.CloseMonitoringObject(channel,out strException);
					frmProgress.CloseIt();
					throw;
				}

				// The normal path releases the tables and the remote channel in the same order as
				// the error path.
				data4PP4UsersProxy.unlock();
				data4PP4UsersProxy.close();

				data4PP4Users.unlock();
				data4PP4Users.close();
				if(channel != null)
					Remoting.RemotingUtils.CloseMonitoringObject(channel,out strException);

				// The auto-license part runs only when PP4_AUTOLICENSE opens without an error
				// code; otherwise it is skipped without a message.
				CodeBase.Data4				data4AutoLicense	= new CodeBase.Data4(Folder.Component.Computer.Codebase,"PP4_AUTOLICENSE");
				if(Folder.Component.Computer.Codebase.errorCode == 0)
				{
                    CodeBase.Field4				field4LicenseType= new CodeBase.Field4(data4AutoLicense,"TYPE");
                    CodeBase.Field4				field4LicenseServer= new CodeBase.Field4(data4AutoLicense,"SERVER");
                    CodeBase.Field4				field4LicenseFailed= new CodeBase.Field4(data4AutoLicense,"FAILED");
                    CodeBase.Field4				field4LicensePath= new CodeBase.Field4(data4AutoLicense,"PATH");

                    // The relation is used only to query for existing rows before new ones are
                    // appended.
                    CodeBase.Relate4set			relLicense		= new CodeBase.Relate4set(data4AutoLicense);
					Hashtable					hshTypes		= new Hashtable();
					int							iType			= 0;
					string						strComputer		= "";
					// iType comes from the wizard-wide "TYPE", so it is the same for every row;
					// for MANUAL or unknown sources it is 0 and no row is processed.
					foreach(Xceed.Grid.DataRow rowCells in ItemDataList.GetItemValue("USERS") as Xceed.Grid.Collections.DataRowList)
					{
						iType						= 0;
						switch(ItemDataList.GetItemValueStr("TYPE"))
						{
							case "AD":
								iType				= 1;
								break;
							case "EX55":
								iType				= 2;
								break;
							case "NOTES":
								iType				= 3;
								break;
						}	//	switch(ItemDataList.GetItemValueStr("TYPE"))

						if(iType != 0)
						{
							strComputer				= rowCells.Cells["COMPUTER"].Value.ToString().ToLower();
							// Keys such as "1_server01" make sure each source and computer pair is
							// queried only once per import.
							if(hshTypes.ContainsKey(iType.ToString() + "_" + strComputer) == false)
							{
								if(strComputer.Length > 0)
								{
									// Single quotes are removed from the name before it is placed
									// inside the quoted query value; a nonzero eof after top means
									// no match, so a new entry is appended.
									relLicense.querySet("TYPE=" + iType.ToString() + ".AND.SERVER='" + strComputer.Replace("'","") + "'");
									relLicense.top();
									if(relLicense.eof() != 0)
									{
										data4AutoLicense.lockAll();
										data4AutoLicense.appendStart();
										data4AutoLicense.blank();
										field4LicenseType.assignInt(iType);
										field4LicenseServer.assign(strComputer + '\x0');
										field4LicenseFailed.assignInt(0);

										// Only AD entries get a PATH, filled from the naming
										// context that ADUtils returns for the computer.
										if(iType == 1)
											field4LicensePath.assign(Utils.ADUtils.GetNamingContextEx(strComputer) + '\x0');
											
										data4AutoLicense.append();
										data4AutoLicense.unlock();
									}
								}
								else
								{
									// With no computer name the query checks the type alone, so an
									// entry with an empty server is added only if no entry of that
									// type exists.
									relLicense.querySet("TYPE=" + iType.ToString());
									relLicense.top();
									if(relLicense.eof() != 0)
									{
										data4AutoLicense.lockAll();
										data4AutoLicense.appendStart();
										data4AutoLicense.blank();
										field4LicenseType.assignInt(iType);
										field4LicenseServer.assign(strComputer + '\x0');
										field4LicenseFailed.assignInt(0);

										if(iType == 1)
											field4LicensePath.assign( Utils.ADUtils.GetNamingContextEx(strComputer) + '\x0');
											
										data4AutoLicense.append();
										data4AutoLicense.unlock();
									}
								}
								// Recorded whether or not a row was appended, so later rows with
								// the same pair are skipped.
								hshTypes.Add(iType.ToString() + "_" + strComputer,null);
							}
						}	// if(iType != 0)
					}	// foreach(Xceed.Grid.DataRow rowCells in ....
					// The relation is freed before its table is closed.
					relLicense.free();
					data4AutoLicense.close();
				}	// if(Folder.Component.Computer.Codebase.errorCode == 0)

				frmProgress.CloseIt();

				return null;
			
			}
			catch(Exception exc)
			{
				Utils.frmException Frm = new Utils.frmException(exc,Folder.Component);
				Frm.ShowDialog();
			}
			return null;
		}

		/// <summary>
		/// There is nothing to load in properties mode, so this always succeeds.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			return true;
		}

		/// <summary>
		/// There is nothing to save here, since GetNextStep does the writing; this always succeeds.
		/// </summary>
		public override bool SavePropertyData()
		{
			return true;
		}

		#region Event Handlers
		private void chkJunkEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			// The folder name can be edited only while the option is checked.
			panelJunkFolder.Enabled = chkJunkEnable.Checked;
		}
		#endregion

		private void linkFolderAccess_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the help topic on setting mailbox store access, relative to the wizard's form.
			Utils.HelpUtils.ShowHelp(FindForm(),"UsersWizard3AD.htm");	
		}
	}
}
