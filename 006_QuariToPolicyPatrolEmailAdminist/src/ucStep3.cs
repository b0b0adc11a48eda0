using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using System.Runtime.Remoting.Channels;
using System.Web;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep3 : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		private System.Windows.Forms.Panel panelSep1;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.TextBox txtFilterDesc;
		private System.Windows.Forms.Label lblFilterDesc;
		private System.Windows.Forms.TextBox txtFilterName;
		private System.Windows.Forms.Label lblFilterName;
		private System.ComponentModel.Container components = null;

		public ucStep3()
		{
			try {
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// load the size of the control from the saved layout settings
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				//Init the captions on the controls
				this.lblDesc.Text = ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP3_LBLDESC");
				this.lblFilterName.Text = ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP3_LBLFILTERNAME");
				this.lblFilterDesc.Text = ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP3_LBLFILTERDESC");

			}
			catch (Exception ex) {
				// The constructor runs before Folder is assigned, so the exception form is shown
				// without a component.
				frmException exform = new frmException(ex);
				exform.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try {
				if( disposing ) {
					// save the size of the control to the layout settings
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				 
					if(components != null) {
						components.Dispose();
					}

				}
				base.Dispose( disposing );
			}
			catch (Exception ex) {
				frmException exform = new frmException(ex, this.Folder.Component);
				exform.ShowDialog();
			}

		}
	
		/// <summary>
		/// Called before the step control is put on the stage
		/// </summary>
		/// <param name="FormCaption">Sets the text on the 'More Info' caption  (for this wizard control)</param>
		/// <param name="WizardCaption">Sets the text on the form that hosts the wizard</param>
		/// <param name="CaptionImage">An Image that will be shown on the top left hand corner of the hosting form</param>
		/// <param name="StepIndex">The index of this step. Should be less or equal to StepCount</param>
		/// <param name="StepCount">The total number of steps in this wizard</param>
		/// <param name="EnableBack">If true, the 'Back' button is enabled</param>
		/// <param name="EnableNext">If true, the 'Next' button is enabled</param>
		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext) {
			// This is the final step: index 3 of 3.
			StepIndex = 3;
			StepCount = 3;
			EnableBack = true;
			EnableNext = true;
			CaptionImage = this.picCaption.Image;

			// Set the captions for the steps wizard
			if(PropertiesMode) { // as properties we display a main caption and a step 1 caption 
				// In properties mode both captions use the generic tab description instead of the
				// step counter.
				FormCaption = ResourceUtils.GetString("ALLFORMS_TABDESC");
				WizardCaption = ResourceUtils.GetString("ALLFORMS_TABDESC");
			}
			else {
				// The caption is filled with the step index and count, for example "3" and "3".
				FormCaption = ResourceUtils.GetString("PP4_AGENTS_WIZARD_CAPTION", StepIndex.ToString(), StepCount.ToString());
				WizardCaption = ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP3_CAPTION");
			}


			//Init the data on the wizard
			try {
				this.txtFilterName.Text = this.ItemDataList.GetItemValueStr("NAME", "");
				this.txtFilterDesc.Text = this.ItemDataList.GetItemValueStr("DESC", "");
				this.txtFilterName.Focus();

				////// special treatment for properties mode
				if(this.PropertiesMode) {
					// In properties mode the name cannot be changed here, so the name field, its
					// label, the intro caption and the separator are hidden.
					this.panelCaption.Visible = false;
					this.lblFilterName.Visible = false;
					this.txtFilterName.Visible = false;
					this.panelSep1.Visible = false;
				}
			}
			catch (Exception ex) {
				frmException exform = new frmException(ex, this.Folder.Component);
				exform.ShowDialog();
			}
		}



		/// <summary>
		/// Called before moving to the next step. If returns false, the next step will not be initialized
		/// </summary>
		/// <param name="ShowMessages">If true some validation messages are allowed to be shown by the ustep</param>
		/// <returns>true if validation succeeded</returns>
		public override bool ValidateData(bool ShowMessages) 
		{
			try {
				// save the data to the item data list
				this.ItemDataList.UpdateItem("NAME", this.txtFilterName.Text);
				this.ItemDataList.UpdateItem("DESC", this.txtFilterDesc.Text);

				// In properties mode the name is hidden, so it is neither checked for being empty
				// nor checked for uniqueness.
				if(!this.PropertiesMode) {

					////// first check that a name has been entered
					if(txtFilterName.Text.Length == 0) {
						if(ShowMessages) MessageBox.Show(this, ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP3_VALIDATION_EMPTYNAME"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						txtFilterName.Focus();
						return false;
					}

					////// now check that there is no other agent with that name
					if(DataUtils.RowExistsInTable(this.Folder.Component.Computer.Codebase, "PP4_AGENTS", "NAME", txtFilterName.Text, true, "FOLDER_ID", this.Folder.FolderID)) {
						if(ShowMessages) MessageBox.Show(this, ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP3_VALIDATION_ITEMEXISTS", txtFilterName.Text), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						txtFilterName.Focus();
						return false;
					}


				}


				////// Register the sink on the store
				if(!this.PropertiesMode) {

                    // Sink registration happens only on an interactive validation. A silent
                    // validation (ShowMessages false) skips it, so GUID and NEW_AGENTID are not
                    // set on that path.
                    if (ShowMessages)
                    {

                        ///// setup the monitoring object. check for remote connectivity:
                        /// (the easy way would be to use the Administration Data object, but this might not be registered 
                        /// so we do a remote connect to the monitoring object)

                        QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring remoteMonitor = null;
                        IChannel remoteMonitorChannel = null;
                        string remoteConnectErr = "";

                        // if were local, don't marshal through remoting
                        if (this.Folder.Component.Computer.IsLocal || QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_AGENT_LOGON_REMOTLEY", 1) == 1) {
                            remoteMonitor = new QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring();
                        }
                        else {
                            // On connection failure the user sees the error and the step stays
                            // open. No channel is returned, so nothing needs closing.
                            if (!QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.GetRemoteMonitorObject(this.Folder.Component.Computer.IP, this.Folder.Component.Computer.RemotePort,
                                out remoteMonitor, out remoteMonitorChannel, out remoteConnectErr)) {
                                MessageBox.Show(this, ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", this.Folder.Component.Computer.IP, remoteConnectErr),
                                    ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;

                            }
                        }

                        //// Get the next agent id and put it in the item data list for future usage
                        int nextID = DataUtils.GetNextPKEx(this.Folder.Component.Computer.Codebase, "PP4_AGENTS", "AGENT_ID");
                        this.ItemDataList.UpdateItem("NEW_AGENTID", nextID);

                        // Repeat the sink registration until it succeeds, the user cancels, or the
                        // login dialog is dismissed. Each pass builds a new GUID, so a retry never
                        // reuses the identifier from a failed attempt.
                        while (true) {

                            ////// If DAV mode used we can set it up her (otherwise we give the store id).
                            if (QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_AGENT_REGISTER_USE_WEBDAV", 1) == 1) {
                                // Builds the GUID as "PP4_", the agent ID, "_", then 32 hex digits
                                // with the dashes removed. For agent 12 this gives "PP4_12_"
                                // followed by 32 hex characters.
                                string guid = "PP4_" + nextID.ToString() + "_" + Guid.NewGuid().ToString().Replace("-", "");
                                this.ItemDataList.UpdateItem("GUID", guid);

                                // Get the uncpath for the services account
                                string svcAccUncPath = QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.GetPPStringEx(this.Folder.Component.Computer, "ComPlusDomainAcc");

                                ////// first lets give the service account access to the public folder (only if a service account is set)
                                if (svcAccUncPath.Length > 0) {
                                    QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile("Agent: Got service account:" + svcAccUncPath);

                                    // An empty user and password mean that the current logon is
                                    // used. Otherwise the user is sent as DOMAIN\USER.
                                    string credUser = this.ItemDataList.GetItemValueBool("CRED_USECURRENT", true) ? "" : (this.ItemDataList.GetItemValueStr("CRED_DOMAIN", "") + "\\" + this.ItemDataList.GetItemValueStr("CRED_USER", ""));
                                    string credPass = this.ItemDataList.GetItemValueBool("CRED_USECURRENT", true) ? "" : (this.ItemDataList.GetItemValueStr("CRED_PASSWORD", ""));

                                    ///// if were a mailbox monitor mark the outlook folder
                                    if (this.ItemDataList.GetItemValueInt("AGENT_TYPE", 1) == (int)QuariTo.PolicyPatrol.Email.Administration.Utils.PP4_AgentTypeEnum.MailboxMonitor) {
                                        // Mailbox paths are converted to the WebDAV admin form
                                        // before rights are assigned. File-system paths are used
                                        // as they are.
                                        string adminPath = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.MakeWebDavAdminPath(this.ItemDataList.GetItemValueStr("PATH", ""));

                                        QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile("Agent: Assigning service account rights to folder:" + adminPath);

                                        // A failure to assign folder rights is logged and shown to
                                        // the user but does not stop the wizard. Sink registration
                                        // still goes ahead.
                                        if (!remoteMonitor.AssignPublicFolderRights(adminPath, svcAccUncPath, credUser, credPass, out remoteConnectErr)) {
                                            QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LogTypeEnum.Information, "Agent: Failed to assign rights. Error:" + remoteConnectErr);
                                            // PATH is stored URL-encoded, so it is decoded only
                                            // for display in the message.
                                            MessageBox.Show(this, ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP3_ERR_FAILEDTOASSIGNFOLDERRIGHTS", svcAccUncPath, System.Web.HttpUtility.UrlDecode(this.ItemDataList.GetItemValueStr("PATH", "")), remoteConnectErr), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    ///// if were a filesystem monitor mark the filesystem folder
                                    else if (this.ItemDataList.GetItemValueInt("AGENT_TYPE", 1) == (int)QuariTo.PolicyPatrol.Email.Administration.Utils.PP4_AgentTypeEnum.FileSystemMonitor) {
                                        string folderPath = this.ItemDataList.GetItemValueStr("PATH", "");

                                        QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile("Agent: Assigning service account rights to folder:" + folderPath);

                                        if (!remoteMonitor.AssignPublicFolderRights(folderPath, svcAccUncPath, credUser, credPass, out remoteConnectErr)) {
                                            QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LogTypeEnum.Information, "Agent: Failed to assign rights. Error:" + remoteConnectErr);
                                            MessageBox.Show(this, ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP3_ERR_FAILEDTOASSIGNFOLDERRIGHTS", svcAccUncPath, System.Web.HttpUtility.UrlDecode(this.ItemDataList.GetItemValueStr("PATH", "")), remoteConnectErr), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }

                                // now use the remoting server to register the sync event sink. if a service account is set
                                // and sink registrations are disabled, don't bother
                                if ((svcAccUncPath.Length != 0 && QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_AGENT_USE_EVENTSINK", 0) != 1) || remoteMonitor.RegisterStoreSinkWebDav(guid, this.ItemDataList.GetItemValueStr("PATH", ""), this.ItemDataList.GetItemValueBool("CRED_USECURRENT", true), this.ItemDataList.GetItemValueStr("CRED_USER", ""), this.ItemDataList.GetItemValueStr("CRED_DOMAIN", ""), this.ItemDataList.GetItemValueStr("CRED_PASSWORD", ""), this.ItemDataList.GetItemValueBool("CRED_NTLM", false), this.ItemDataList.GetItemValueBool("CRED_SSL", false), QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_AGENT_USE_SYNCEVENT", 0) == 1, out remoteConnectErr)) {
                                    break;
                                }


                                // Retry first asks for new WebDAV credentials and writes them back
                                // to the item data list. The next pass of the loop then registers
                                // with those values.
                                if (MessageBox.Show(this, ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP3_ERR_FAILEDTOCREATESINK", System.Web.HttpUtility.UrlDecode(this.ItemDataList.GetItemValueStr("PATH", "")), remoteConnectErr), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry) {

                                    frmMailBoxLogin frmLoginWebDAV = new frmMailBoxLogin(false, false);
                                    // The current logon is offered only when the console runs on
                                    // the monitored computer itself.
                                    frmLoginWebDAV.CanUseCurrent = this.Folder.Component.Computer.IsLocal;
                                    frmLoginWebDAV.ShowUseSSL = false;

                                    // If the login dialog is closed without OK, validation
                                    // returns false.
                                    if (frmLoginWebDAV.ShowDialog(this.FindForm()) != DialogResult.OK) {
                                        if (remoteMonitorChannel != null) RemotingUtils.CloseMonitoringObject(remoteMonitorChannel, out remoteConnectErr);
                                        return false;
                                    }

                                    this.ItemDataList.UpdateItem("CRED_SERVER", frmLoginWebDAV.Server);
                                    this.ItemDataList.UpdateItem("CRED_USECURRENT", frmLoginWebDAV.UseCurrent);
                                    this.ItemDataList.UpdateItem("CRED_USER", frmLoginWebDAV.UserName);
                                    this.ItemDataList.UpdateItem("CRED_DOMAIN", frmLoginWebDAV.UserDomain);
                                    this.ItemDataList.UpdateItem("CRED_PASSWORD", frmLoginWebDAV.Password);
                                    this.ItemDataList.UpdateItem("CRED_NTLM", frmLoginWebDAV.UseNTLM);
                                    this.ItemDataList.UpdateItem("CRED_SSL", frmLoginWebDAV.UseSSL);

                                }
                                else {
                                    // The remoting channel is closed before every exit from this
                                    // method. A channel exists only when the remote path was
                                    // taken.
                                    if (remoteMonitorChannel != null) RemotingUtils.CloseMonitoringObject(remoteMonitorChannel, out remoteConnectErr);
                                    return false;
                                }
                            }

                            //// Not Webdav, useful if using PP with public folder on same box.
                            else {
                                // Same GUID format as in the WebDAV branch: "PP4_", the agent ID,
                                // "_", then 32 hex digits.
                                string guid = "PP4_" + nextID.ToString() + "_" + Guid.NewGuid().ToString().Replace("-", "");
                                this.ItemDataList.UpdateItem("GUID", guid);

                                // NOTE: Must pass real username/pass (this will be encrypted before storing in store)
                                if (!remoteMonitor.RegisterStoreSink(guid, this.ItemDataList.GetItemValueStr("PATH", ""), this.ItemDataList.GetItemValueStr("USERNAME", ""), this.ItemDataList.GetItemValueStr("PASSWORD", ""), out remoteConnectErr)) {

                                    // In this branch Retry loops straight back with the same
                                    // USERNAME/PASSWORD values. No new login is requested.
                                    if (MessageBox.Show(this, ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP3_ERR_FAILEDTOCREATESINK", this.ItemDataList.GetItemValueStr("PATH", ""), remoteConnectErr), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
                                        continue;
                                    else {
                                        if (remoteMonitorChannel != null) RemotingUtils.CloseMonitoringObject(remoteMonitorChannel, out remoteConnectErr);
                                        return false;
                                    }
                                }
                                else
                                    break;
                            }


                        }
                        // Release the remoting channel once registration has ended.
                        if (remoteMonitorChannel != null) RemotingUtils.CloseMonitoringObject(remoteMonitorChannel, out remoteConnectErr);
                    }

				}

			}
			catch (Exception ex) {
				frmException exform = new frmException(ex, this.Folder.Component);
				exform.ShowDialog();
				return false;
			}


			return true;
		}


		/// <summary>
		/// Called before moving to the previous step.
		/// </summary>
		/// <returns>The ucStep instance to go to. Return null to abort</returns>
		public override BaseUCWizard GetPrevStep() {
			try {
				// Each backward move creates a fresh step 2 control, which reloads its values from
				// the shared item data list.
				return new ucStep2();
			}
			catch (Exception ex) {
				frmException exform = new frmException(ex, this.Folder.Component);
				exform.ShowDialog();
			}

			return null;
		}

		/// <summary>
		/// Called before moving to the next step.
		/// </summary>
		/// <returns>The ucStep instance to go to. Return null to stay in this ucStep</returns>
		public override BaseUCWizard GetNextStep() {
			// save the properties to the PP4_AGENTS table

			try {

				// Opening the table reports failure through the Codebase errorCode rather than an
				// exception, so that code is checked before any field is used.
				CodeBase.Data4 Data = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_AGENTS");
				if(this.Folder.Component.Computer.Codebase.errorCode != 0) {
					frmDataError dataerrform = new frmDataError(this.Folder.Component.Computer.Codebase);
					dataerrform.ShowDialog();
					dataerrform.Dispose();
					return null;
				}

				//// get the data fields
				CodeBase.Field4 f_AgentID = new CodeBase.Field4(Data, "AGENT_ID");
				CodeBase.Field4 f_Title = new CodeBase.Field4(Data, "NAME");
				CodeBase.Field4 f_Desc = new CodeBase.Field4(Data, "DESC");
				CodeBase.Field4 f_Type = new CodeBase.Field4(Data, "TYPE");
				CodeBase.Field4 f_Enable = new CodeBase.Field4(Data, "ENABLE");
				CodeBase.Field4 f_GUID = new CodeBase.Field4(Data, "GUID");
				CodeBase.Field4 f_Path = new CodeBase.Field4(Data, "PATH");
				CodeBase.Field4 f_Disppath = new CodeBase.Field4(Data, "DISP_PATH");
				CodeBase.Field4 f_AddSender = new CodeBase.Field4(Data, "ADD_SENDER");
				CodeBase.Field4 f_SenderID = new CodeBase.Field4(Data, "SENDER_ID");
				CodeBase.Field4 f_AddRecip = new CodeBase.Field4(Data, "ADD_RECIP");
				CodeBase.Field4 f_RecipID = new CodeBase.Field4(Data, "RECIP_ID");
				CodeBase.Field4 f_Bayesian = new CodeBase.Field4(Data, "BAYESIAN");
				CodeBase.Field4 f_AutoDel = new CodeBase.Field4(Data, "AUTO_DEL");
				CodeBase.Field4 f_Archive   = new CodeBase.Field4(Data, "ARCHIVE");
				CodeBase.Field4 f_ArchiveID = new CodeBase.Field4(Data, "ARCHIVE_ID");
				CodeBase.Field4 f_FolderID = new CodeBase.Field4(Data, "FOLDER_ID");
				CodeBase.Field4 f_C_DATE = new CodeBase.Field4(Data, "C_DATE");
				CodeBase.Field4 f_C_USER = new CodeBase.Field4(Data, "C_USER");
				CodeBase.Field4 f_LM_DATE = new CodeBase.Field4(Data, "LM_DATE");
				CodeBase.Field4 f_LM_USER = new CodeBase.Field4(Data, "LM_USER");

				// Falls back to 0 when ValidateData did not run its registration path.
				int NewAgentID = this.ItemDataList.GetItemValueInt("NEW_AGENTID", 0);

				// store the new agent
				Data.lockAll();
				Data.appendStart();
				Data.blank();

				f_AgentID.assignInt(NewAgentID);
				f_Title.assignUnicode(this.txtFilterName.Text);
				f_Desc.assignUnicode(this.txtFilterDesc.Text);
				f_Type.assignInt(this.ItemDataList.GetItemValueInt("AGENT_TYPE", 1));
				f_Enable.assignInt(1);
				// These character fields get an explicit "\0" terminator after the text.
				f_GUID.assign(this.ItemDataList.GetItemValueStr("GUID", "" ) + "\0");
				f_Path.assign(this.ItemDataList.GetItemValueStr("PATH", "" ) + "\0");
				f_Disppath.assign(this.ItemDataList.GetItemValueStr("DISPLAY_PATH", "" ) + "\0");
				f_AddSender.assignInt(this.ItemDataList.GetItemValueBool("ADD_FROM", false ) ? 1 : 0);
				// The sender ID is stored only when ADD_FROM is set. Otherwise it is 0, matching
				// ADD_SENDER = 0. The recipient fields below follow the same pattern.
				f_SenderID.assignInt(this.ItemDataList.GetItemValueBool("ADD_FROM", false ) ? this.ItemDataList.GetItemValueInt("FROM_ID", 0) : 0);
				f_AddRecip.assignInt(this.ItemDataList.GetItemValueBool("ADD_TO", false ) ? 1 : 0);
				f_RecipID.assignInt(this.ItemDataList.GetItemValueBool("ADD_TO", false ) ? this.ItemDataList.GetItemValueInt("TO_ID", 0) : 0);
				// The Bayesian database index is stored plus one, so 0 means "no Bayesian check".
				// Index 0 is stored as 1, and index 2 as 3.
				f_Bayesian.assignInt(this.ItemDataList.GetItemValueBool("ADD_BAYESIAN", false ) ? (ItemDataList.GetItemValueInt("BAYESIAN_DB",0) + 1) : 0);
				f_AutoDel.assignInt(this.ItemDataList.GetItemValueBool("AUTO_DEL", false ) ? 1 : 0);
				f_FolderID.assignInt(this.Folder.FolderID);
				// Dates are stored as 14-digit local-time text in the form yyyyMMddHHmmss.
				// Creation and last-modified get the same value on insert.
				f_C_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_C_USER.assignUnicode(this.Folder.Component.Computer.User.Username);
				f_LM_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_LM_USER.assignUnicode(this.Folder.Component.Computer.User.Username);
			

				Data.append();
				Data.unlock();
				Data.close();
			}
			catch (Exception ex) {
				frmException exform = new frmException(ex, this.Folder.Component);
				exform.ShowDialog();
			}

			// This is the last step, so null is returned both after a successful save and after an
			// error.
			return null;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep3));
            this.txtFilterDesc = new System.Windows.Forms.TextBox();
            this.lblFilterDesc = new System.Windows.Forms.Label();
            this.panelSep1 = new System.Windows.Forms.Panel();
            this.txtFilterName = new System.Windows.Forms.TextBox();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.lblFilterName = new System.Windows.Forms.Label();
            this.panelCaption = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelCaption.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFilterDesc
            // 
            this.txtFilterDesc.AcceptsReturn = true;
            this.txtFilterDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFilterDesc.Location = new System.Drawing.Point(0, 92);
            this.txtFilterDesc.MaxLength = 100;
            this.txtFilterDesc.Multiline = true;
            this.txtFilterDesc.Name = "txtFilterDesc";
            this.txtFilterDesc.Size = new System.Drawing.Size(492, 65);
            this.txtFilterDesc.TabIndex = 1;
            this.txtFilterDesc.Text = "";
            // 
            // lblFilterDesc
            // 
            this.lblFilterDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFilterDesc.Location = new System.Drawing.Point(0, 76);
            this.lblFilterDesc.Name = "lblFilterDesc";
            this.lblFilterDesc.Size = new System.Drawing.Size(492, 16);
            this.lblFilterDesc.TabIndex = 22;
            this.lblFilterDesc.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERDESC";
            // 
            // panelSep1
            // 
            this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSep1.Location = new System.Drawing.Point(0, 68);
            this.panelSep1.Name = "panelSep1";
            this.panelSep1.Size = new System.Drawing.Size(492, 8);
            this.panelSep1.TabIndex = 21;
            // 
            // txtFilterName
            // 
            this.txtFilterName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFilterName.Location = new System.Drawing.Point(0, 48);
            this.txtFilterName.MaxLength = 49;
            this.txtFilterName.Name = "txtFilterName";
            this.txtFilterName.Size = new System.Drawing.Size(492, 20);
            this.txtFilterName.TabIndex = 0;
            this.txtFilterName.Text = "";
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(4, 276);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(24, 20);
            this.picCaption.TabIndex = 19;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // lblFilterName
            // 
            this.lblFilterName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFilterName.Location = new System.Drawing.Point(0, 32);
            this.lblFilterName.Name = "lblFilterName";
            this.lblFilterName.Size = new System.Drawing.Size(492, 16);
            this.lblFilterName.TabIndex = 18;
            this.lblFilterName.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERNAME";
            // 
            // panelCaption
            // 
            this.panelCaption.Controls.Add(this.lblDesc);
            this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCaption.Location = new System.Drawing.Point(0, 0);
            this.panelCaption.Name = "panelCaption";
            this.panelCaption.Size = new System.Drawing.Size(492, 32);
            this.panelCaption.TabIndex = 17;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(0, 0);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(492, 32);
            this.lblDesc.TabIndex = 8;
            this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP3_LBLDESC";
            // 
            // ucStep3
            // 
            this.Controls.Add(this.txtFilterDesc);
            this.Controls.Add(this.lblFilterDesc);
            this.Controls.Add(this.panelSep1);
            this.Controls.Add(this.txtFilterName);
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.lblFilterName);
            this.Controls.Add(this.panelCaption);
            this.Name = "ucStep3";
            this.Size = new System.Drawing.Size(492, 316);
            this.panelCaption.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
