/*
 * Final wizard page for an IP-range action, also reused as a properties tab. It edits the action's
 * name, description and enabled flag. Init loads these from ItemDataList and ValidateData writes
 * them back; in wizard mode ValidateData also rejects an empty name or one already used in the
 * same folder. GetNextStep then inserts one row into PP4_IP_ACTIONS from the values gathered
 * across the wizard. It adds one PP4_IP_RANGES row per grid entry, each linked to the new row by
 * its key.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;

	using CodeBase;

	using QuariTo.PolicyPatrol.Email.Administration.Utils;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;

	/// <summary>
	/// Summary description for ucStep4_IPRNG.
	/// </summary>
	public class ucStep4_IPRNG : BaseUCWizard
	{
		/// <summary>
		/// Spacer below the name box; Init hides it in properties mode together with the caption
		/// and the name controls.
		/// </summary>
		private System.Windows.Forms.Panel panelSep1;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Label lblDesc;
		/// <summary>
		/// The designer caps the description at 100 characters and the name at 49, so GetNextStep
		/// writes text no longer than that.
		/// </summary>
		private System.Windows.Forms.TextBox txtTemplateDesc;
		private System.Windows.Forms.TextBox txtTemplateName;
		private System.Windows.Forms.Label lblTemplateName;
		private System.Windows.Forms.Label lblTemplateDesc;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Spacer between the description box and the enable checkbox; it is never hidden.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.CheckBox chkEnable;

		/// <summary>
		/// Builds the controls and applies the stored size. It then replaces the designer's
		/// placeholder label texts with resource strings. Any exception is shown in a dialog and
		/// swallowed, so the control can be left partly initialised.
		/// </summary>
		public ucStep4_IPRNG()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				// Must run after InitializeComponent, because the controls it sizes only exist
				// from that point on.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);			

				// The designer texts are only resource keys; these lookups supply the text the
				// user actually sees.
				lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP4_LBLDESC");
				lblTemplateName.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP4_LBLIPRNGNAME");
				lblTemplateDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP4_LBLIPRNGDESC");
				chkEnable.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP4_CHKENABLE");
			}
			catch(Exception ex)
			{
				frmException frmException = new frmException(ex);

				frmException.ShowDialog();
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
					// Counterpart of LoadControlSize in the constructor; it only runs on an
					// explicit dispose, not from a finaliser.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);			

					if(components != null)
					{
						components.Dispose();
					}

				}
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				// If an earlier step throws, base.Dispose is skipped and the error is only shown
				// to the user.
				frmException frmException = new frmException(ex, Folder.Component);

				frmException.ShowDialog();
			}
		}

		#region "INIT / UI"

		/// <summary>
		/// Initializes the user control on step 3.
		/// </summary>
		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			//highlight step 3 of this wizard
			StepIndex = 3;

			//step 3 is the last step
			StepCount = 3;

			//set the image from the caption picture box
			CaptionImage = picCaption.Image;

			// Both buttons stay enabled on this page; GetNextStep returns null, so Next leads to
			// no further page.
			EnableBack = true;
			EnableNext = true;

			// In properties mode both captions show the generic tab text. In wizard mode the form
			// caption is formatted with the step numbers, for example {"3", "3"} for step 3 of 3.
			if(PropertiesMode == true)
			{
				FormCaption = ResourceUtils.GetString("ALLFORMS_TABDESC");
				WizardCaption = ResourceUtils.GetString("ALLFORMS_TABDESC");
			}
			else
			{
				FormCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_CAPTION", new string[2] { StepIndex.ToString(), StepCount.ToString() });
				WizardCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP4_CAPTION");
			}

			// Every out parameter is assigned before this block, so the early return in the catch
			// is still valid C#.
			try
			{
				// Missing items fall back to defaults: the action starts enabled, with an empty
				// name and description.
				chkEnable.Checked = ItemDataList.GetItemValueBool("ENABLED", true);
				txtTemplateName.Text = ItemDataList.GetItemValueStr("NAME", "");
				txtTemplateDesc.Text = ItemDataList.GetItemValueStr("DESC", "");

				txtTemplateName.Focus();

				// In properties mode the name cannot be edited, which matches ValidateData
				// skipping the name checks there.
				if(PropertiesMode == true)
				{
					panelCaption.Visible = false;
					lblTemplateName.Visible = false;
					txtTemplateName.Visible = false;
					panelSep1.Visible = false;
  				}
			}
			catch(Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);

				frmException.ShowDialog();

				return;
			}
		}
		#endregion

		#region "BaseUCWizard Members"

		/// <summary>
		/// ValidateData
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// Values are stored before validation, so ItemDataList mirrors the UI even when
				// this method then returns false.
				ItemDataList.UpdateItem("NAME", txtTemplateName.Text);
				ItemDataList.UpdateItem("DESC", txtTemplateDesc.Text);
				ItemDataList.UpdateItem("ENABLED", chkEnable.Checked);

				// Name checks apply only when creating a new action; properties mode accepts
				// whatever is stored.
				if(PropertiesMode == false)
				{
					// Only a zero-length name is rejected; a name of spaces passes this check.
					if(txtTemplateName.Text.Length == 0)
					{
						if(ShowMessages == true)
						{
							MessageBox.Show((ucStep4_IPRNG)this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP4_VALIDATION_NONAMESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}

						txtTemplateName.Focus();

						return false;
					}

					//check to see if the filter name is already used in this folder
					if( DataUtils.RowExistsInTable(
						this.Folder.Component.Computer.Codebase,
						"PP4_IP_ACTIONS",
						"NAME",
						this.txtTemplateName.Text,
						true,
						"FOLDER_ID",
						this.Folder.FolderID))
					{
						// Reached when RowExistsInTable finds this NAME among PP4_IP_ACTIONS rows
						// with the current FOLDER_ID, so names need only be unique within one
						// folder.
						if(ShowMessages == true)
						{
							MessageBox.Show((ucStep4_IPRNG)this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP4_VALIDATION_ITEMEXISTS", txtTemplateName.Text), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}

						txtTemplateName.Focus();

						return false;
					}
				}
			}
			catch(Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);

				frmException.ShowDialog();
			}

			return true;
		}

		/// <summary>
		/// GetPrevStep
		/// </summary>
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				// A fresh step-2 control is built on every call; on failure the error is shown and
				// null is returned.
				return new ucStep2_IPRNG();
			}
			catch(Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);

				frmException.ShowDialog();

				return null;
			}
		}
		#endregion

		/// <summary>
		/// GetNextStep
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			// Both tables start as null so the catch block can tell which ones are still open and
			// need closing.
			Data4 dat = null;
			Data4 ranges = null;
			frmDataError frmDE;

			Field4 fldIPActID;
			Field4 fldName;
			Field4 fldDesc;
			Field4 fldType;
			Field4 fldEnable;
			Field4 fldPriAction;
			Field4 fldPriData;
			Field4 fldActHead;
			Field4 fldHeadName;
			Field4 fldHeadValue;
			Field4 fldActTag;
			Field4 fldTagID;
			Field4 fldActSCL;
			Field4 fldSCLValue;
			Field4 fldActBlkLst;
			Field4 fldNotSnd;
			Field4 fldSndID;
			Field4 fldNotAdm;
			Field4 fldAdmID;
			Field4 fldNotOth;
			Field4 fldOthID;
			Field4 fldOthEmail;
			Field4 fldNotRcp;
			Field4 fldRcpID;
			Field4 fldNotMan;
			Field4 fldManID;
			Field4 fldProcNext;
			Field4 fldOrderID;
			Field4 fldArchive;
			Field4 fldArchiveID;
			Field4 fldArchAll;

			int PK;
			int iMergeID;
			PP4_AntiSpamActionInformation objActionInfo;

			try
			{
				dat = new Data4(Folder.Component.Computer.Codebase, "PP4_IP_ACTIONS");
				// Open failures are reported through the shared Codebase error code rather than an
				// exception, so it must be checked right after construction.
				if(Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDE = new frmDataError(Folder.Component.Computer.Codebase);

					frmDE.ShowDialog();
					frmDE.Dispose();

					return null;
				}

				// Each Field4 binds to one column of the open table. Values assigned below fill
				// the pending record and are stored by dat.append().
				fldIPActID = new Field4(dat, "IPACT_ID");
				fldName = new Field4(dat, "NAME");
				fldDesc = new Field4(dat, "DESC");
				fldType = new Field4(dat, "TYPE");
				fldEnable = new Field4(dat, "ENABLE");

				fldPriAction = new Field4(dat, "PRI_ACTION");
				fldPriData = new Field4(dat, "PRI_DATA");

				fldActHead = new Field4(dat, "ACT_HEAD");
				fldHeadName = new Field4(dat, "HEAD_NAME");
				fldHeadValue = new Field4(dat, "HEAD_VALUE");

				fldActTag = new Field4(dat, "ACT_TAG");
				fldTagID = new Field4(dat, "TAG_ID");
	
				fldActSCL = new Field4(dat, "ACT_SCL");
				fldSCLValue = new Field4(dat, "SCL_VALUE");
				fldActBlkLst = new Field4(dat, "ACT_BLKLST");

				fldNotSnd = new Field4(dat, "NOT_SND");
				fldSndID = new Field4(dat, "SND_ID");

				fldNotAdm = new Field4(dat, "NOT_ADM");
				fldAdmID = new Field4(dat, "ADM_ID");

				fldNotOth = new Field4(dat, "NOT_OTH");
				fldOthID = new Field4(dat, "OTH_ID");
				fldOthEmail = new Field4(dat, "OTH_EMAIL");

				fldNotRcp = new Field4(dat, "NOT_RCP");
				fldRcpID = new Field4(dat, "RCP_ID");

				fldNotMan = new Field4(dat, "NOT_MAN");
				fldManID = new Field4(dat, "MAN_ID");

				fldProcNext = new Field4(dat, "PROC_NEXT");

				fldOrderID = new Field4(dat, "ORDER_ID");

				fldArchive = new Field4(dat, "ARCHIVE");
				fldArchiveID = new Field4(dat, "ARCHIVE_ID");
				fldArchAll = new Field4(dat, "ARCH_ALL");

				Field4 fldFolderID = new Field4(dat, "FOLDER_ID");
				Field4 fldCDate = new Field4(dat, "C_DATE");
				Field4 fldCUser = new Field4(dat, "C_USER");

				Field4 fldLMDate = new Field4(dat, "LM_DATE");
				Field4 fldLMUser = new Field4(dat, "LM_USER");

				// The table lock spans key generation and append, so the keys computed below are
				// taken and written under the same lock.
				dat.lockAll();

				dat.appendStart();
				// blank() clears the record buffer. Columns not assigned below, such as all action
				// columns when ACTION is missing, keep blank values.
				dat.blank();

				// GetNextPKEx is applied to both IPACT_ID and ORDER_ID. PK is reused later to link
				// every range row to this action.
				PK = DataUtils.GetNextPKEx(dat, fldIPActID.name());
				iMergeID = DataUtils.GetNextPKEx(dat, fldOrderID.name());


				fldIPActID.assignInt(PK);
				// Unicode text fields end in two NUL characters, while plain assign() strings
				// below end in one; new fields should follow the same convention.
				fldName.assignUnicode(this.txtTemplateName.Text + "\0\0");
				fldDesc.assignUnicode(this.txtTemplateDesc.Text + "\0\0");
				// TYPE is fixed at 1 for every row this page creates.
				fldType.assignInt(1);

				if(chkEnable.Checked == true) fldEnable.assignInt(1);
				else fldEnable.assignInt(0);

				// ACTION may be absent; the cast then yields null and every action-related column
				// stays blank.
				objActionInfo = (PP4_AntiSpamActionInformation)ItemDataList.GetItemValue("ACTION", null);

				if(objActionInfo != null)
				{
					fldPriAction.assignInt(objActionInfo.PriAction);
				
					// PRI_DATA packs action-specific data into one string. Drop/delete with
					// RejectCode 550 and message "Rejected" gives "550|Rejected". Store to folder
					// 12 with a challenge gives "12CR". Release gives "JUNK" or an empty string.
					// Other action types leave it blank.
					switch(objActionInfo.PriAction)
					{
						case (int)QuariTo.PolicyPatrol.Email.Administration.Components.enumActionTypes.atDropDelete:
							fldPriData.assign(objActionInfo.RejectCode.ToString() + "|" + objActionInfo.RejectMessage + "\0");
							break;
						case (int)QuariTo.PolicyPatrol.Email.Administration.Components.enumActionTypes.atRedirect:
							fldPriData.assign(objActionInfo.RedirectAddress + "\0");
							break;
						case (int)QuariTo.PolicyPatrol.Email.Administration.Components.enumActionTypes.atStore:
							fldPriData.assign(objActionInfo.MoveToFolderID.ToString() + ((objActionInfo.SendChallengeResponseRequest == true) ? "CR" : "") +  "\0");
							break;
						case (int)QuariTo.PolicyPatrol.Email.Administration.Components.enumActionTypes.atRelease:
							fldPriData.assign(((objActionInfo.MoveToSpamFolder == true) ? "JUNK" : "") + "\0");
							break;
					}

					if(objActionInfo.AddHeader == true)	fldActHead.assignInt(1);
					else fldActHead.assignInt(0);

					fldHeadName.assign(objActionInfo.HeaderName + "\0");
					fldHeadValue.assign(objActionInfo.HeaderValue + "\0");

					if(objActionInfo.AddTag == true)	fldActTag.assignInt(1);
					else fldActTag.assignInt(0);

					fldTagID.assignInt(objActionInfo.AddTagID);

					if(objActionInfo.SetSCL == true) fldActSCL.assignInt(1);
					else fldActSCL.assignInt(0);

					fldSCLValue.assignInt(objActionInfo.SCLValue);

					// The two blacklist flags are combined into one value: 1 for AddToBlacklist
					// only, 2 for AddToBlacklistIP only, 3 for both and 0 for neither.
					if(objActionInfo.AddToBlacklist == true && objActionInfo.AddToBlacklistIP == false)
					{
						fldActBlkLst.assignInt(1);
					}
					else if(objActionInfo.AddToBlacklist == false && objActionInfo.AddToBlacklistIP == true)
					{
						fldActBlkLst.assignInt(2);
					}
					else if(objActionInfo.AddToBlacklist == true && objActionInfo.AddToBlacklistIP == true)
					{
						fldActBlkLst.assignInt(3);
					}
					else
					{
						fldActBlkLst.assignInt(0);
					}

					if(objActionInfo.NotSender == true) fldNotSnd.assignInt(1);
					else fldNotSnd.assignInt(0);

					// Each notification's ID is written even when its flag is off, so the stored
					// ID survives while the notification is disabled.
					fldSndID.assignInt(objActionInfo.NotSenderID);

					if(objActionInfo.NotAdmin == true) fldNotAdm.assignInt(1);
					else fldNotAdm.assignInt(0);

					fldAdmID.assignInt(objActionInfo.NotAdminID);

					if(objActionInfo.NotOther == true) fldNotOth.assignInt(1);
					else fldNotOth.assignInt(0);

					fldOthID.assignInt(objActionInfo.NotOtherID);
					fldOthEmail.assign(objActionInfo.NotOtherAddress + "\0");

					if(objActionInfo.NotRecipient == true) fldNotRcp.assignInt(1);
					else fldNotRcp.assignInt(0);

					fldRcpID.assignInt(objActionInfo.NotRecipientID);

					if(objActionInfo.NotRecipientManager == true) fldNotMan.assignInt(1);
					else fldNotMan.assignInt(0);

					fldManID.assignInt(objActionInfo.NotRecipientManagerID);
				}

				//NOTE For now, this is always 1 ("next proceed") - we will add an option to update filters and 
				//proceed to the next rule/route folder in the future.
				fldProcNext.assignInt(1);

				// The new row gets the ORDER_ID value computed under the lock above.
				fldOrderID.assignInt(iMergeID);

				// ARCHIVE defaults to 0 when ENABLE_ARCHIVING was never set.
				if(ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false) == false) fldArchive.assignInt(0);
				else fldArchive.assignInt(1);

				fldArchiveID.assignInt(ItemDataList.GetItemValueInt("ARCHIVE_ID", 0));
				
				// ARCH_ALL is the inverse of ARCHIVE_TRIGGERED: triggered gives 0, and false or
				// missing gives 1.
				if(ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", false) == true) fldArchAll.assignInt(0);
				else fldArchAll.assignInt(1);

				fldFolderID.assignInt(this.Folder.FolderID);

				// Timestamps are 14-digit strings; a time of 14:05:09 ends in "140509". Creation
				// and last-modified values are both set to the current time.
				fldCDate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				fldCUser.assignUnicode(this.Folder.Component.Computer.User.Username);

				fldLMDate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				fldLMUser.assignUnicode(this.Folder.Component.Computer.User.Username);

				// The row is stored before the lock is released. Setting dat to null afterwards
				// stops the catch block from closing it a second time.
				dat.append();
				dat.unlock();

				dat.close();
				dat = null;

				//next, we add all the ranges if "RANGES" exists
				if(ItemDataList.ValueExists("RANGES") == true)
				{
					// The action row is already stored at this point. A failure from here on
					// leaves it in place without its ranges.
					ranges = new Data4(Folder.Component.Computer.Codebase, "PP4_IP_RANGES");
					if(Folder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDE = new frmDataError(Folder.Component.Computer.Codebase);

						frmDE.ShowDialog();
						frmDE.Dispose();

						return null;
					}

					Field4 fldRngIPActID = new Field4(ranges, "IPACT_ID");
					Field4 fldRngStart = new Field4(ranges, "START");
					Field4 fldRngStartHelp = new Field4(ranges, "START_HELP");
					Field4 fldRngEnd = new Field4(ranges, "END");
					Field4 fldRngEndHelp = new Field4(ranges, "END_HELP");
					Field4 fldRngIsRange = new Field4(ranges, "IS_RANGE");

					ranges.lockAll();

					// RANGES holds Xceed grid rows. The START and END cells of each row become one
					// PP4_IP_RANGES record linked by PK.
					foreach(Xceed.Grid.DataRow Item in (Xceed.Grid.Collections.DataRowList)ItemDataList.GetItemValue("RANGES"))
					{
						ranges.appendStart();
						ranges.blank();

						fldRngIPActID.assignInt(PK);

						// The address is stored as typed, and the _HELP column gets the FormatDBIP
						// form of the same value.
						fldRngStart.assign(Item.Cells["START"].Value.ToString() + "\0");
						fldRngStartHelp.assign(QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.FormatDBIP(Item.Cells["START"].Value.ToString()) + "\0");
						
						fldRngEnd.assign(Item.Cells["END"].Value.ToString() + "\0");

						if(Item.Cells["END"].Value.ToString().Length > 0)
						{
							fldRngEndHelp.assign(QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.FormatDBIP(Item.Cells["END"].Value.ToString()) + "\0");
						}
						else
						{
							fldRngEndHelp.assign(QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.FormatDBIP(Item.Cells["START"].Value.ToString()) + "\0");
						}

						if(Item.Cells["END"].Value.ToString().Length > 0) fldRngIsRange.assignInt(1);
						else fldRngIsRange.assignInt(0);
						
						ranges.append();
					}

					ranges.unlock();
					ranges.close();
					ranges = null;
				}
			}
			catch(Exception ex)
			{
				// Only tables still open are closed here, because the normal path nulls each
				// reference once it has closed the table.
				if(dat != null)
				{
					dat.unlock();
					dat.close();
				}

				if(ranges != null)
				{
					ranges.unlock();
					ranges.close();
				}

				frmException frmException = new frmException(ex, Folder.Component);

				frmException.ShowDialog();

				return null;
			}

			// Success also returns null, since this is the last step and no further page follows.
			return null;
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep4_IPRNG));
			this.txtTemplateDesc = new System.Windows.Forms.TextBox();
			this.lblTemplateDesc = new System.Windows.Forms.Label();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.txtTemplateName = new System.Windows.Forms.TextBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.lblTemplateName = new System.Windows.Forms.Label();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.chkEnable = new System.Windows.Forms.CheckBox();
			this.panelCaption.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtTemplateDesc
			// 
			this.txtTemplateDesc.AcceptsReturn = true;
			this.txtTemplateDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtTemplateDesc.Location = new System.Drawing.Point(0, 92);
			this.txtTemplateDesc.MaxLength = 100;
			this.txtTemplateDesc.Multiline = true;
			this.txtTemplateDesc.Name = "txtTemplateDesc";
			this.txtTemplateDesc.Size = new System.Drawing.Size(492, 65);
			this.txtTemplateDesc.TabIndex = 1;
			this.txtTemplateDesc.Text = "";
			// 
			// lblTemplateDesc
			// 
			this.lblTemplateDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTemplateDesc.Location = new System.Drawing.Point(0, 76);
			this.lblTemplateDesc.Name = "lblTemplateDesc";
			this.lblTemplateDesc.Size = new System.Drawing.Size(492, 16);
			this.lblTemplateDesc.TabIndex = 22;
			this.lblTemplateDesc.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERDESC";
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep1.Location = new System.Drawing.Point(0, 68);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(492, 8);
			this.panelSep1.TabIndex = 21;
			// 
			// txtTemplateName
			// 
			this.txtTemplateName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtTemplateName.Location = new System.Drawing.Point(0, 48);
			this.txtTemplateName.MaxLength = 49;
			this.txtTemplateName.Name = "txtTemplateName";
			this.txtTemplateName.Size = new System.Drawing.Size(492, 20);
			this.txtTemplateName.TabIndex = 0;
			this.txtTemplateName.Text = "";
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
			// lblTemplateName
			// 
			this.lblTemplateName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTemplateName.Location = new System.Drawing.Point(0, 32);
			this.lblTemplateName.Name = "lblTemplateName";
			this.lblTemplateName.Size = new System.Drawing.Size(492, 16);
			this.lblTemplateName.TabIndex = 18;
			this.lblTemplateName.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERNAME";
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
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 157);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(492, 8);
			this.panel1.TabIndex = 23;
			// 
			// chkEnable
			// 
			this.chkEnable.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkEnable.Location = new System.Drawing.Point(0, 165);
			this.chkEnable.Name = "chkEnable";
			this.chkEnable.Size = new System.Drawing.Size(492, 20);
			this.chkEnable.TabIndex = 24;
			this.chkEnable.Text = "enable";
			// 
			// ucStep4_IPRNG
			// 
			this.Controls.Add(this.chkEnable);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.txtTemplateDesc);
			this.Controls.Add(this.lblTemplateDesc);
			this.Controls.Add(this.panelSep1);
			this.Controls.Add(this.txtTemplateName);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.lblTemplateName);
			this.Controls.Add(this.panelCaption);
			this.Name = "ucStep4_IPRNG";
			this.Size = new System.Drawing.Size(492, 316);
			this.panelCaption.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
