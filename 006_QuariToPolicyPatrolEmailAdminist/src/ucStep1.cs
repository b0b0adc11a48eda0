/*
 * Runs the first page of a three-step agent wizard, where the user picks a public folder or a
 * mailbox as the agent's location. The wizard calls Init to fill the page from ItemDataList, then
 * ValidateData to check the choice and write DISPLAY_PATH, PATH and AGENT_TYPE back into that
 * list, then GetNextStep to move on. The system parameter SYS_AGENT_REGISTER_USE_WEBDAV picks
 * between two modes: a WebDAV browser that also stores login credentials, or a folder browser
 * whose choice is turned into a backofficestorage path built from a domain name. In properties
 * mode, LoadPropertyData and SavePropertyData copy an existing agent between the PP4_AGENTS table
 * and ItemDataList.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Controls;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Wizard page holding the folder-or-mailbox choice; all data shared with the other steps
	/// passes through the inherited ItemDataList.
	/// </summary>
	public class ucStep1 : BaseUCWizard
	{
		/// <summary>
		/// Kept hidden; only its image is used, handed to the wizard as the caption image in Init.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Panel panelFolderPath;
		/// <summary>
		/// Text holds the path shown to the user and Tag holds the storage path, which ValidateData
		/// copies into PATH in WebDAV mode; it is read-only, so it changes only through
		/// btnPath_Click or Init.
		/// </summary>
		private System.Windows.Forms.TextBox txtPath;
		private System.Windows.Forms.Button btnPath;
		private System.Windows.Forms.RadioButton radioFolder;
		private System.Windows.Forms.RadioButton radioMailbox;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Same Text/Tag split as txtPath; ValidateData only accepts text that contains a "/".
		/// </summary>
		private System.Windows.Forms.TextBox txtMailbox;
		private System.Windows.Forms.Panel panelFolder;
		/// <summary>
		/// Left-docked 12-pixel spacer that indents the folder label and path row under their radio
		/// button; panel6 does the same for the mailbox block.
		/// </summary>
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panelMailbox;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Label lblFolder;
		private System.Windows.Forms.Label lblMailbox;
		private System.Windows.Forms.Button btnMailbox;
		private System.Windows.Forms.Label lblDesc;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Any failure while building or translating the page is shown in an exception dialog
		/// instead of being thrown to the caller.
		/// </summary>
		public ucStep1()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();		
				// Restores a saved size for this control; Dispose saves it again, so the two calls
				// must stay paired.
				QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Setup captions according to language
				this.lblDesc.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP1_LBLDESC");
				// Replaces the placeholder texts set by InitializeComponent with localized
				// strings, so it has to run after that call.
				this.radioFolder.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP1_RADIOPUBLICFOLDER");
				this.lblFolder.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP1_LBLFOLDERPATH");
				this.btnPath.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_BROWSE");
				this.radioMailbox.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP1_RADIOMAILBOX");
				this.lblMailbox.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP1_LBLMAILBOXPATH");
			}
			catch(Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Saves the current size before the child components are released, so the next
					// LoadControlSize can restore it.
					QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				// Errors during disposal are shown rather than thrown.
				frmException dlg = new frmException(ex, this.Folder.Component);
				dlg.ShowDialog();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelFolderPath = new System.Windows.Forms.Panel();
			this.txtPath = new System.Windows.Forms.TextBox();
			this.btnPath = new System.Windows.Forms.Button();
			this.radioFolder = new System.Windows.Forms.RadioButton();
			this.radioMailbox = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtMailbox = new System.Windows.Forms.TextBox();
			this.panelFolder = new System.Windows.Forms.Panel();
			this.lblFolder = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panelMailbox = new System.Windows.Forms.Panel();
			this.lblMailbox = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.btnMailbox = new System.Windows.Forms.Button();
			this.panelCaption.SuspendLayout();
			this.panelFolderPath.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelFolder.SuspendLayout();
			this.panelMailbox.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(252, 8);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 6;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelCaption
			// 
			this.panelCaption.Controls.Add(this.picCaption);
			this.panelCaption.Controls.Add(this.lblDesc);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(376, 32);
			this.panelCaption.TabIndex = 8;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(376, 32);
			this.lblDesc.TabIndex = 8;
			this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
			// 
			// panelFolderPath
			// 
			this.panelFolderPath.Controls.Add(this.txtPath);
			this.panelFolderPath.Controls.Add(this.btnPath);
			this.panelFolderPath.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFolderPath.Location = new System.Drawing.Point(12, 15);
			this.panelFolderPath.Name = "panelFolderPath";
			this.panelFolderPath.Size = new System.Drawing.Size(364, 21);
			this.panelFolderPath.TabIndex = 9;
			// 
			// txtPath
			// 
			this.txtPath.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtPath.Location = new System.Drawing.Point(0, 0);
			this.txtPath.Name = "txtPath";
			this.txtPath.ReadOnly = true;
			this.txtPath.Size = new System.Drawing.Size(340, 21);
			this.txtPath.TabIndex = 0;
			this.txtPath.Text = "";
			// 
			// btnPath
			// 
			this.btnPath.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnPath.Location = new System.Drawing.Point(340, 0);
			this.btnPath.Name = "btnPath";
			this.btnPath.Size = new System.Drawing.Size(24, 21);
			this.btnPath.TabIndex = 1;
			this.btnPath.Text = "...";
			this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
			// 
			// radioFolder
			// 
			this.radioFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioFolder.Location = new System.Drawing.Point(0, 32);
			this.radioFolder.Name = "radioFolder";
			this.radioFolder.Size = new System.Drawing.Size(376, 20);
			this.radioFolder.TabIndex = 11;
			this.radioFolder.Text = "public folder";
			this.radioFolder.CheckedChanged += new System.EventHandler(this.radioFolder_CheckedChanged);
			// 
			// radioMailbox
			// 
			this.radioMailbox.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioMailbox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioMailbox.Location = new System.Drawing.Point(0, 92);
			this.radioMailbox.Name = "radioMailbox";
			this.radioMailbox.Size = new System.Drawing.Size(376, 20);
			this.radioMailbox.TabIndex = 12;
			this.radioMailbox.Text = "mailbox";
			this.radioMailbox.CheckedChanged += new System.EventHandler(this.radioFolder_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.txtMailbox);
			this.panel1.Controls.Add(this.btnMailbox);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(12, 15);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(364, 21);
			this.panel1.TabIndex = 13;
			// 
			// txtMailbox
			// 
			this.txtMailbox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtMailbox.Location = new System.Drawing.Point(0, 0);
			this.txtMailbox.Name = "txtMailbox";
			this.txtMailbox.ReadOnly = true;
			this.txtMailbox.Size = new System.Drawing.Size(340, 21);
			this.txtMailbox.TabIndex = 0;
			this.txtMailbox.Text = "";
			// 
			// panelFolder
			// 
			this.panelFolder.Controls.Add(this.panelFolderPath);
			this.panelFolder.Controls.Add(this.lblFolder);
			this.panelFolder.Controls.Add(this.panel4);
			this.panelFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFolder.Location = new System.Drawing.Point(0, 52);
			this.panelFolder.Name = "panelFolder";
			this.panelFolder.Size = new System.Drawing.Size(376, 40);
			this.panelFolder.TabIndex = 15;
			// 
			// lblFolder
			// 
			this.lblFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFolder.Location = new System.Drawing.Point(12, 0);
			this.lblFolder.Name = "lblFolder";
			this.lblFolder.Size = new System.Drawing.Size(364, 15);
			this.lblFolder.TabIndex = 11;
			this.lblFolder.Text = "lblFolder";
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(12, 40);
			this.panel4.TabIndex = 10;
			// 
			// panelMailbox
			// 
			this.panelMailbox.Controls.Add(this.panel1);
			this.panelMailbox.Controls.Add(this.lblMailbox);
			this.panelMailbox.Controls.Add(this.panel6);
			this.panelMailbox.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMailbox.Location = new System.Drawing.Point(0, 112);
			this.panelMailbox.Name = "panelMailbox";
			this.panelMailbox.Size = new System.Drawing.Size(376, 40);
			this.panelMailbox.TabIndex = 16;
			// 
			// lblMailbox
			// 
			this.lblMailbox.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblMailbox.Location = new System.Drawing.Point(12, 0);
			this.lblMailbox.Name = "lblMailbox";
			this.lblMailbox.Size = new System.Drawing.Size(364, 15);
			this.lblMailbox.TabIndex = 11;
			this.lblMailbox.Text = "lblMailbox";
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(12, 40);
			this.panel6.TabIndex = 10;
			// 
			// btnMailbox
			// 
			this.btnMailbox.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnMailbox.Location = new System.Drawing.Point(340, 0);
			this.btnMailbox.Name = "btnMailbox";
			this.btnMailbox.Size = new System.Drawing.Size(24, 21);
			this.btnMailbox.TabIndex = 15;
			this.btnMailbox.Text = "...";
			this.btnMailbox.Click += new System.EventHandler(this.btnMailbox_Click);

			// 
			// ucStep1
			// 
			this.Controls.Add(this.panelMailbox);
			this.Controls.Add(this.radioMailbox);
			this.Controls.Add(this.panelFolder);
			this.Controls.Add(this.radioFolder);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep1";
			this.Size = new System.Drawing.Size(376, 172);
			this.panelCaption.ResumeLayout(false);
			this.panelFolderPath.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelFolder.ResumeLayout(false);
			this.panelMailbox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region BaseUCWizard overrides

		/// <summary>
		/// The wizard calls this to get its captions and button states and to fill the page from
		/// ItemDataList. This page is step 1 of 3, Back is turned off and Next is turned on.
		/// </summary>
		public override void Init(out string FormCaption, out string WizardCaption, out System.Drawing.Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 1;
			StepCount = 3;
			
			// Setup captions according to language
            string[] args = new string[2];
            // These two values fill the placeholders of the form caption, for example step "1" of
            // "3".
            args[0] = StepIndex.ToString();
            args[1] = StepCount.ToString();
            FormCaption = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_AGENTS_WIZARD_CAPTION", args);
            WizardCaption = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP1_CAPTION");

			CaptionImage = picCaption.Image;
			EnableBack = false;
			EnableNext = true;
			try
			{
				// The browse button for mailboxes appears only in WebDAV mode (parameter missing
				// defaults to 1). When that mode is off, the button is hidden and the text box
				// below becomes editable, so the user types the mailbox path by hand.
				btnMailbox.Visible = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_AGENT_REGISTER_USE_WEBDAV", 1) == 1;
				txtMailbox.ReadOnly = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_AGENT_REGISTER_USE_WEBDAV", 1) == 1;

				// init UI data from item data list
				switch (ItemDataList.GetItemValueInt("AGENT_TYPE", 1))
				{
					// Types 1 and 3 both mean public folder: ValidateData writes 3 in WebDAV mode
					// and 1 otherwise. A missing AGENT_TYPE defaults to 1, so a new agent starts
					// with the folder option selected.
					case 1:
					case 3:
						this.radioFolder.Checked = true;
						this.txtPath.Text = ItemDataList.GetItemValueStr("DISPLAY_PATH", "");
						this.txtPath.Tag = ItemDataList.GetItemValueStr("PATH", "");
						break;
					// Types 2 and 4 both mean mailbox, with 4 written in WebDAV mode and 2
					// otherwise.
					case 2:
					case 4:
						this.radioMailbox.Checked = true;
						this.txtMailbox.Text = ItemDataList.GetItemValueStr("DISPLAY_PATH", "");
						this.txtMailbox.Tag = ItemDataList.GetItemValueStr("PATH", "");
						break;
					// Any other type leaves both radio buttons unchecked, so both path panels stay
					// disabled.
					default:
						break;
				}

				// show/enable some stuff if in properties mode
				if (this.PropertiesMode)
				{
					// When editing an existing agent, the location cannot be changed: the
					// description is hidden and both options and their panels are disabled. Only
					// the checks in ValidateData then apply.
					panelCaption.Visible = false;
					radioFolder.Enabled = false;
					radioMailbox.Enabled = false;
					panelFolder.Enabled = false;
					panelMailbox.Enabled = false;
				}
			}
			catch(Exception ex)
			{
				frmException dlg = new frmException(ex, this.Folder.Component);
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// Returns whether the wizard may move on. The two input checks always run; ShowMessages
		/// only controls whether their reasons are shown. Outside properties mode, it also turns
		/// the choice into DISPLAY_PATH, PATH and AGENT_TYPE. Connection and domain-lookup failures
		/// show a message whatever ShowMessages is.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)  // returns if it's ok to go forward
		{
			string psDomainServer, psMessage;
			QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring oRemoteMonitorObject;
			string psFinalPathFolder, psFinalPathMailbox;

			try
			{
				// A folder is required once the folder option is checked; the path box is
				// read-only, so an empty value means nothing was browsed.
				if (this.radioFolder.Checked && (this.txtPath.Text.Length == 0))
				{
					if (ShowMessages)
						MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP1_VALIDATION_INVALIDFOLDERPATH"), 
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}

				// An empty mailbox text fails here too, because IndexOf returns -1 when no "/" is
				// found.
				if (this.radioMailbox.Checked && (this.txtMailbox.Text.IndexOf("/") == -1))
				{
					if (ShowMessages)
						MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP1_VALIDATION_INVALIDMAILBOXPATH"), 
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}

				// In properties mode nothing is written back, because the location fields are
				// locked.
				if(!this.PropertiesMode)
				{
					if(QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_AGENT_REGISTER_USE_WEBDAV", 1) == 1)
					{
						if(this.radioFolder.Checked)
						{
							// In WebDAV mode the storage path already came from the browser in the
							// text box's Tag, so it is stored as it is, with type 3 for a folder
							// or 4 for a mailbox.
							base.ItemDataList.UpdateItem("DISPLAY_PATH", this.txtPath.Text);
							base.ItemDataList.UpdateItem("PATH", this.txtPath.Tag.ToString());
							base.ItemDataList.UpdateItem("AGENT_TYPE", 3);
						}
						else
						{
							base.ItemDataList.UpdateItem("DISPLAY_PATH", this.txtMailbox.Text);
							base.ItemDataList.UpdateItem("PATH", this.txtMailbox.Tag.ToString());
							base.ItemDataList.UpdateItem("AGENT_TYPE", 4);
						}
					}
					else
					{
						psDomainServer = "";
						psMessage= "";
						oRemoteMonitorObject = null;

						// construct and validate the new path
                        System.Runtime.Remoting.Channels.IChannel oMonitorChannel = null;
						// The domain name comes from a monitoring object: for a local computer one
						// is created in process, and for a remote one it is reached over remoting
						// through a channel that must be closed afterwards.
						if (this.Folder.Component.Computer.IsLocal)
						{
							oRemoteMonitorObject = new QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring();
						}
						else
						{
							if (!QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.GetRemoteMonitorObject(this.Folder.Component.Computer.IP, this.Folder.Component.Computer.RemotePort, out oRemoteMonitorObject, out oMonitorChannel, out psMessage))
							{
								MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", this.Folder.Component.Computer.IP, psMessage), 
									QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
								return false;
							}
						}

						// An administrator-set domain in SYS_AGENT_REG_OVERRIDE_EMAILDOMAIN takes
						// priority. Only when it is blank after trimming does the code ask the
						// monitoring object, and it aborts if that lookup fails.
						psDomainServer = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_AGENT_REG_OVERRIDE_EMAILDOMAIN", "").Trim();
						if ((psDomainServer.Length == 0) && (!oRemoteMonitorObject.GetADODomainName(out psDomainServer, out psMessage)))
						{
							MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP1_VALIDATION_FAILEDTOREADDOMAINNAME", psMessage), 
								QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
							// The remoting channel is closed on this failure path as well as on
							// the success path below, so it is not left open.
							if(oMonitorChannel != null)
								QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.CloseMonitoringObject(oMonitorChannel, out psMessage);
							return false;
						}

						if(oMonitorChannel != null)
						{
							QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.CloseMonitoringObject(oMonitorChannel, out psMessage);
						}

						if(this.radioFolder.Checked)
						{
							psFinalPathFolder ="file://./backofficestorage/" + QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_AGENT_ADMIN_PREFIX", "admin/") + psDomainServer.ToLower() + @"/" + QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_AGENT_PUBLICFOLDER_TREE_NAME", "public folders") + @"/" + this.txtPath.Text;
							// Forces a trailing slash, so a path that already ends in "/" is not
							// doubled.
							if (!psFinalPathFolder.EndsWith("/")) psFinalPathFolder += "/";

							base.ItemDataList.UpdateItem("DISPLAY_PATH", this.txtPath.Text);
							base.ItemDataList.UpdateItem("PATH", psFinalPathFolder);
							// Outside WebDAV mode a folder agent is stored as type 1 and a mailbox
							// agent as type 2, matching the cases in Init.
							base.ItemDataList.UpdateItem("AGENT_TYPE", 1);
						}
						else
						{
							psFinalPathMailbox = "file://./backofficestorage/" + QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_AGENT_ADMIN_PREFIX", "admin/") + psDomainServer.ToLower() + @"/" + QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_AGENT_MAILBOX_TREE_NAME", "mbx") + @"/" + this.txtMailbox.Text;
							if (!psFinalPathMailbox.EndsWith("/")) psFinalPathMailbox += "/";

							base.ItemDataList.UpdateItem("DISPLAY_PATH", this.txtMailbox.Text);
							base.ItemDataList.UpdateItem("PATH", psFinalPathMailbox);
							base.ItemDataList.UpdateItem("AGENT_TYPE", 2);
						}
					}
				}
			}
			catch(Exception ex)
			{
				// Any exception blocks moving on and is shown in a dialog.
				frmException dlg = new frmException(ex, this.Folder.Component);
				dlg.ShowDialog();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Creates a fresh second-step page on each call; returns null if that fails.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				return new ucStep2();
			}
			catch(Exception ex)
			{
				frmException dlg = new frmException(ex, this.Folder.Component);
				dlg.ShowDialog();
				return null;
			}
		}

		/// <summary>
		/// Reads the PP4_AGENTS record whose AGENT_ID matches ItemIdentifier and copies its fields
		/// into ItemDataList under the keys the other steps use. Returns false and shows a dialog
		/// if the table cannot be opened, the record is missing, or an exception occurs.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
            CodeBase.Data4 data;
            CodeBase.Field4 fAgentId, fName, fDesc, fType, fEnable, fPath, fDispPath, fSender, fSenderId, fRecip, fRecipId, fBayesian, 
                fAutoDel, fArchive, fArchiveId, fFolderId, fDate, fUser, fLMDate, fLMUser;
			CodeBase.Relate4set recordFinder;

			try
			{
				data = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_AGENTS");
				// Opening the table reports failure through the shared errorCode rather than by
				// throwing, so it is checked right after the constructor.
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError frmDbError = new frmDataError(this.Folder.Component.Computer.Codebase);
					frmDbError.ShowDialog();
					frmDbError.Dispose();
					return false;
				}
				// Field handles bind to columns by name; only some of them are read below.
				fAgentId	= new CodeBase.Field4(data, "AGENT_ID");
				fName		= new CodeBase.Field4(data, "NAME");
				fDesc 		= new CodeBase.Field4(data, "DESC");
				fType 		= new CodeBase.Field4(data, "TYPE");
				fEnable		= new CodeBase.Field4(data, "ENABLE");
				fPath		= new CodeBase.Field4(data, "PATH");
				fDispPath   = new CodeBase.Field4(data, "DISP_PATH");
				fSender 	= new CodeBase.Field4(data, "ADD_SENDER");
				fSenderId	= new CodeBase.Field4(data, "SENDER_ID");
				fRecip		= new CodeBase.Field4(data, "ADD_RECIP");
				fRecipId	= new CodeBase.Field4(data, "RECIP_ID");
				fBayesian	= new CodeBase.Field4(data, "BAYESIAN");
				fAutoDel	= new CodeBase.Field4(data, "AUTO_DEL");
				fArchive	= new CodeBase.Field4(data, "ARCHIVE");
				fArchiveId	= new CodeBase.Field4(data, "ARCHIVE_ID");
				fFolderId	= new CodeBase.Field4(data, "FOLDER_ID");
				fDate 		= new CodeBase.Field4(data, "C_DATE");
				fUser 		= new CodeBase.Field4(data, "C_USER");
				fLMDate 	= new CodeBase.Field4(data, "LM_DATE");
				fLMUser 	= new CodeBase.Field4(data, "LM_USER");

				// query
				int agentId;
				// An identifier that is not a number leaves agentId at 0, so the query looks for
				// AGENT_ID=0.
				int.TryParse(ItemIdentifier, out agentId);
				recordFinder = new CodeBase.Relate4set(data);
				recordFinder.querySet("AGENT_ID=" + agentId.ToString());
				recordFinder.top();
				// eof() returning 0 means the query found a record.
				if(recordFinder.eof() == 0)
				{
					// store all into data list
					this.ItemDataList.UpdateItem("AGENT_TYPE", fType.getInt());
					this.ItemDataList.UpdateItem("PATH", fPath.str());
					this.ItemDataList.UpdateItem("DISPLAY_PATH", fDispPath.str());
					// Flag columns hold 1 for on; any other value is read as false.
					this.ItemDataList.UpdateItem("ADD_FROM", fSender.getInt() == 1);
					this.ItemDataList.UpdateItem("FROM_ID", fSenderId.getInt());
					this.ItemDataList.UpdateItem("ADD_TO", fRecip.getInt() == 1);
					this.ItemDataList.UpdateItem("TO_ID", fRecipId.getInt());
					// The BAYESIAN column holds the chosen database index plus one, with 0 meaning
					// off. For example, 3 gives ADD_BAYESIAN true and BAYESIAN_DB 2, while 0 gives
					// false and -1. SavePropertyData reverses this.
					this.ItemDataList.UpdateItem("ADD_BAYESIAN", fBayesian.getInt() > 0);
					this.ItemDataList.UpdateItem("BAYESIAN_DB", fBayesian.getInt() - 1);
					this.ItemDataList.UpdateItem("AUTO_DEL", fAutoDel.getInt() == 1);

					// The identifier is kept as PKID so SavePropertyData can find the same record
					// again.
					this.ItemDataList.UpdateItem("PKID", ItemIdentifier);
					this.ItemDataList.UpdateItem("NAME", fName.str());
					this.ItemDataList.UpdateItem("DESC", fDesc.str());
					this.ItemDataList.UpdateItem("C_DATE", fDate.str());
					this.ItemDataList.UpdateItem("C_USER", fUser.str());
					this.ItemDataList.UpdateItem("LM_DATE", fLMDate.str());
					this.ItemDataList.UpdateItem("LM_USER", fLMUser.str());
				}
				else
				{
					// The resource lookup gets a fallback text in case the key is missing.
					MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read agent entry"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return false;
				}

				recordFinder.free();
				data.close();
			}
			catch(Exception ex)
			{
				frmException dlg = new frmException(ex, this.Folder.Component);
				dlg.ShowDialog();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Writes the changes made in properties mode back to the agent record named by PKID. Only
		/// the description, sender and recipient options, Bayesian setting, auto-delete flag and
		/// last-modified date and user are written; name, type, path and creation data are left as
		/// they were.
		/// </summary>
		public override bool SavePropertyData()
		{
            CodeBase.Data4 data;
            CodeBase.Field4 fAgentId, fName, fDesc, fType, fEnable, fSender, fSenderId, fRecip, fRecipId, fBayesian, 
                fAutoDel, fArchive, fArchiveId, fFolderId, fDate, fUser, fLMDate, fLMUser;
            CodeBase.Relate4set recordFinder;

			try
			{
				data = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_AGENTS");
				// Opening the table reports failure through errorCode rather than by throwing, so
				// it is checked here.
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError frmDbError = new frmDataError(this.Folder.Component.Computer.Codebase);
					frmDbError.ShowDialog();
					frmDbError.Dispose();
					return false;
				}

				// open fileds
				fAgentId = new CodeBase.Field4(data, "AGENT_ID");
				fName	 = new CodeBase.Field4(data, "NAME");
				fDesc 	 = new CodeBase.Field4(data, "DESC");
				fType 	 = new CodeBase.Field4(data, "TYPE");
				fEnable  = new CodeBase.Field4(data, "ENABLE");
				fSender  = new CodeBase.Field4(data, "ADD_SENDER");
				fSenderId= new CodeBase.Field4(data, "SENDER_ID");
				fRecip	 = new CodeBase.Field4(data, "ADD_RECIP");
				fRecipId = new CodeBase.Field4(data, "RECIP_ID");
				fBayesian= new CodeBase.Field4(data, "BAYESIAN");
				fAutoDel = new CodeBase.Field4(data, "AUTO_DEL");
				fArchive = new CodeBase.Field4(data, "ARCHIVE");
                fArchiveId=new CodeBase.Field4(data, "ARCHIVE_ID");
                fFolderId= new CodeBase.Field4(data, "FOLDER_ID");
				fDate 	 = new CodeBase.Field4(data, "C_DATE");
				fUser 	 = new CodeBase.Field4(data, "C_USER");
				fLMDate  = new CodeBase.Field4(data, "LM_DATE");
				fLMUser  = new CodeBase.Field4(data, "LM_USER");

				// query
				int agentId;
				// A missing or non-numeric PKID gives agentId 0.
				int.TryParse(ItemDataList.GetItemValueStr("PKID", "0"), out agentId);
				recordFinder = new CodeBase.Relate4set(data);
				recordFinder.querySet("AGENT_ID=" + agentId.ToString());
				recordFinder.top();
				// eof() returning 0 means the record was found; otherwise a write error is
				// reported and nothing is changed.
				if(recordFinder.eof() == 0)
				{
					// lock & assign & unlock
					data.lockAll();
					// The whole table is locked before the assignments and unlocked after them.
					fDesc.assignUnicode(ItemDataList.GetItemValueStr("DESC", ""));

					// sender
					fSender.assignInt(ItemDataList.GetItemValueBool("ADD_FROM", false) ? 1 : 0);
					// The sender ID is stored only when the sender option is on; otherwise 0 is
					// written, even if FROM_ID holds a value.
					fSenderId.assignInt(ItemDataList.GetItemValueBool("ADD_FROM", false) ? ItemDataList.GetItemValueInt("FROM_ID", 0) : 0);

					// recipient
					fRecip.assignInt(ItemDataList.GetItemValueBool("ADD_TO", false) ? 1 : 0);
					// Same rule for the recipient: TO_ID is written only when ADD_TO is true.
					fRecipId.assignInt(ItemDataList.GetItemValueBool("ADD_TO", false) ? ItemDataList.GetItemValueInt("TO_ID", 0) : 0);

					// Bayesian
					fBayesian.assignInt(ItemDataList.GetItemValueBool("ADD_BAYESIAN", false) ? ItemDataList.GetItemValueInt("BAYESIAN_DB", 0) + 1 : 0);

					// misc
					fAutoDel.assignInt(ItemDataList.GetItemValueBool("AUTO_DEL", false) ? 1 : 0);

					// The timestamp is written as a 14-digit local-time string, for example
					// 20240131235959, with a null character added at the end.
					fLMDate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
					// The last-modified user is the login name attached to the managed computer.
					fLMUser.assignUnicode(this.Folder.Component.Computer.User.Username);

                    // unlock
					data.unlock();
				}
				else
				{
					// The resource lookup gets a fallback text in case the key is missing.
					MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write agent entry"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return false;
				}

				recordFinder.free();
				data.close();
			}
			catch(Exception ex)
			{
				frmException dlg = new frmException(ex, this.Folder.Component);
				dlg.ShowDialog();
				return false;
			}

			return true;
		}

		#endregion

		/// <summary>
		/// Lets the user pick a public folder. In WebDAV mode it asks for mailbox credentials,
		/// lists folders over WebDAV, and on success stores the credentials under the CRED_ keys in
		/// ItemDataList. Otherwise it opens the plain folder browser. In both modes, the chosen
		/// storage path goes into txtPath.Tag and the display path into txtPath.Text.
		/// </summary>
		private void btnPath_Click(object sender, System.EventArgs e)
		{
			if(QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_AGENT_REGISTER_USE_WEBDAV", 1) == 1)
			{
				// The first argument decides whether the server field is shown (parameter defaults
				// to 1). The second is false here and true in btnMailbox_Click. Logging in as the
				// current user is turned off.
				frmMailBoxLogin frmMBLogin = new frmMailBoxLogin(QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_AGENT_SHOW_SERVER", 1) == 1, false);
				frmMBLogin.CanUseCurrent = false;

				string psMessage = "";
				QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring oRemoteMonitorObject = null;
                System.Runtime.Remoting.Channels.IChannel oMonitorChannel = null;
				// The monitoring object is only used to fill in the login form's default server
				// with its fully qualified computer name; a remote channel is closed right after
				// that call.
				if(this.Folder.Component.Computer.IsLocal)
				{
					oRemoteMonitorObject = new QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring();
				}
				else
				{
					if (!QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.GetRemoteMonitorObject(this.Folder.Component.Computer.IP, this.Folder.Component.Computer.RemotePort, out oRemoteMonitorObject, out oMonitorChannel, out psMessage))
					{
						MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", this.Folder.Component.Computer.IP, psMessage), 
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return;
					}
				}
				frmMBLogin.Server = oRemoteMonitorObject.GetFullyQualifiedComputerName();

				if(oMonitorChannel != null)
				{
					QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.CloseMonitoringObject(oMonitorChannel, out psMessage);
				}

				// Cancelling the login form ends the action without changing anything.
				if (frmMBLogin.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					frmBrowseForPublicFolderWebDav dlg = new frmBrowseForPublicFolderWebDav(this.Folder.Component.Computer, "", "");
                    ProgressFormEx oProgress = new ProgressFormEx(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
					// When UseCurrent is set, domain, user name and password are passed as empty
					// strings. The mailbox argument is empty and the flag is true for folder
					// browsing; btnMailbox_Click passes the mailbox and false.
					if(dlg.FillList(frmMBLogin.Server, frmMBLogin.UseCurrent? "" : frmMBLogin.UserDomain, frmMBLogin.UseCurrent ? "" : frmMBLogin.UserName, frmMBLogin.UseCurrent ? "" : frmMBLogin.Password, "", true, frmMBLogin.UseSSL, frmMBLogin.UseNTLM, out psMessage))
					{
						// The progress form is closed both when the list loads and when it fails,
						// before any dialog is shown.
						oProgress.CloseIt();
						if(dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
						{
							// Credentials are saved only once a folder is confirmed, so cancelling
							// the browser leaves both the earlier choice and the earlier
							// credentials in place.
							base.ItemDataList.UpdateItem("CRED_SERVER", frmMBLogin.Server);
							base.ItemDataList.UpdateItem("CRED_MAILBOX", frmMBLogin.Mailbox);
							base.ItemDataList.UpdateItem("CRED_USECURRENT", frmMBLogin.UseCurrent);
							base.ItemDataList.UpdateItem("CRED_USER", frmMBLogin.UserName);
							base.ItemDataList.UpdateItem("CRED_DOMAIN", frmMBLogin.UserDomain);
							base.ItemDataList.UpdateItem("CRED_PASSWORD", frmMBLogin.Password);
							base.ItemDataList.UpdateItem("CRED_NTLM", frmMBLogin.UseNTLM);
							base.ItemDataList.UpdateItem("CRED_SSL", frmMBLogin.UseSSL);

							this.txtPath.Tag = dlg.Path;
							this.txtPath.Text = dlg.DisplayPath;
						}
					}
					else
					{
						oProgress.CloseIt();
						MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMBROWSEFORPUBLICFOLDER_ERR_READLIST", psMessage), 
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
			}
			else
			{
				// Without WebDAV, the browser fills its list while showing progress through the
				// form it is given.
				QuariTo.PolicyPatrol.Email.Administration.Components.frmBrowseForPublicFolder dlg = new frmBrowseForPublicFolder(this.Folder.Component.Computer, "", "");
                ProgressFormEx oProgress = new ProgressFormEx(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
				if(dlg.FillList(oProgress))
				{
					oProgress.CloseIt();
					if(dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
					{
						this.txtPath.Tag = dlg.SelectedPath;
						this.txtPath.Text = dlg.SelectedDisplayPath;
					}
				}
			}
		}

		/// <summary>
		/// Mailbox version of btnPath_Click, using the mailbox name from the login form. It does
		/// nothing when WebDAV mode is off; in that mode Init hides this button and the user types
		/// the path into txtMailbox.
		/// </summary>
		private void btnMailbox_Click(object sender, System.EventArgs e)
		{
			if(QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_AGENT_REGISTER_USE_WEBDAV", 1) == 1)
			{
				// The second argument is true here, compared with false when browsing public
				// folders.
				frmMailBoxLogin frmMBLogin = new frmMailBoxLogin(QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_AGENT_SHOW_SERVER", 1) == 1, true);
				frmMBLogin.CanUseCurrent = false;

				string psMessage = "";
				QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring oRemoteMonitorObject = null;
                System.Runtime.Remoting.Channels.IChannel oMonitorChannel = null;
				// The monitoring object only supplies the default server name; a remote channel is
				// closed right after use.
				if(this.Folder.Component.Computer.IsLocal)
				{
					oRemoteMonitorObject = new QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring();
				}
				else
				{
					if (!QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.GetRemoteMonitorObject(this.Folder.Component.Computer.IP, this.Folder.Component.Computer.RemotePort, out oRemoteMonitorObject, out oMonitorChannel, out psMessage))
					{
						MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", this.Folder.Component.Computer.IP, psMessage), 
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return;
					}
				}
				frmMBLogin.Server = oRemoteMonitorObject.GetFullyQualifiedComputerName();

				if(oMonitorChannel != null)
				{
					QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.CloseMonitoringObject(oMonitorChannel, out psMessage);
				}

				if (frmMBLogin.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					frmBrowseForPublicFolderWebDav dlg = new frmBrowseForPublicFolderWebDav(this.Folder.Component.Computer, "", "");
                    ProgressFormEx oProgress = new ProgressFormEx(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
					// Passes the mailbox name entered at login and false for the flag that is true
					// in folder browsing; credentials are blanked when the current user is used.
					if(dlg.FillList(frmMBLogin.Server, frmMBLogin.UseCurrent? "" : frmMBLogin.UserDomain, frmMBLogin.UseCurrent ? "" : frmMBLogin.UserName, frmMBLogin.UseCurrent ? "" : frmMBLogin.Password, frmMBLogin.Mailbox, false, frmMBLogin.UseSSL, frmMBLogin.UseNTLM, out psMessage))
					{
						oProgress.CloseIt();
						if(dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
						{
							// Stored only after the user confirms a location in the browser, under
							// the same CRED_ keys as the folder browser, so the last confirmed
							// browse wins.
							base.ItemDataList.UpdateItem("CRED_SERVER", frmMBLogin.Server);
							base.ItemDataList.UpdateItem("CRED_MAILBOX", frmMBLogin.Mailbox);
							base.ItemDataList.UpdateItem("CRED_USECURRENT", frmMBLogin.UseCurrent);
							base.ItemDataList.UpdateItem("CRED_USER", frmMBLogin.UserName);
							base.ItemDataList.UpdateItem("CRED_DOMAIN", frmMBLogin.UserDomain);
							base.ItemDataList.UpdateItem("CRED_PASSWORD", frmMBLogin.Password);
							base.ItemDataList.UpdateItem("CRED_NTLM", frmMBLogin.UseNTLM);
							base.ItemDataList.UpdateItem("CRED_SSL", frmMBLogin.UseSSL);

							this.txtMailbox.Tag = dlg.Path;
							this.txtMailbox.Text = dlg.DisplayPath;
						}
					}
					else
					{
						oProgress.CloseIt();
						MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMBROWSEFORPUBLICFOLDER_ERR_READLIST", psMessage), 
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
			}
		}

		/// <summary>
		/// Both radio buttons share this handler. Each path panel is enabled only while its option
		/// is both checked and enabled, so in properties mode, where Init disables the options,
		/// both panels stay disabled.
		/// </summary>
		private void radioFolder_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelFolder.Enabled = radioFolder.Enabled && this.radioFolder.Checked;
			this.panelMailbox.Enabled = radioMailbox.Enabled && this.radioMailbox.Checked;
		}
	}
}
