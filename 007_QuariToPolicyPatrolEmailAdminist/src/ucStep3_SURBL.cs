/*
 * Provides a wizard step for a SURBL entry: the user enters a name, a description and an enabled
 * flag, and the step saves them as a new PP4_SURBL record. Init fills the controls from the shared
 * ItemDataList. ValidateData writes the control values back into that list and, outside
 * PropertiesMode, rejects an empty or duplicate name. GetNextStep reads the text boxes and check
 * box directly, adds the HOST, archiving and RETVALS values held in ItemDataList, appends one
 * PP4_SURBL row and one PP4_SURBL_RETURNS row per return value, then returns null, so no further
 * step follows.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep3_SURBL : BaseUCWizard
	{
		private System.Windows.Forms.Panel panelSep1;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.TextBox txtTemplateDesc;
		private System.Windows.Forms.TextBox txtTemplateName;
		private System.Windows.Forms.Label lblTemplateName;
		private System.Windows.Forms.Label lblTemplateDesc;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.CheckBox chkEnable;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the designer layout, restores a saved size and replaces the placeholder label
		/// texts with resource strings; any exception is shown in a dialog instead of being thrown,
		/// so construction still completes.
		/// </summary>
		public ucStep3_SURBL()
		{
			try
			{
				//
				// Required for Windows.Forms Class Composition Designer support
				//
				InitializeComponent();

				// Paired with SaveControlSize in Dispose, so a size stored when one instance is
				// disposed is reapplied to the next instance.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP3_LBLDESC");
				lblTemplateName.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP3_LBLSURBLNAME");
				lblTemplateDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP3_LBLSURBLDESC");
				chkEnable.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP3_CHKENABLE");
			}
			catch(System.Exception ex)
			{
				frmException form = new frmException(ex);
				form.ShowDialog();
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
					// Runs only on explicit disposal (disposing true), not from a finalizer path,
					// while the control still has a valid size to store.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if(components != null)
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch(System.Exception ex)
			{
				frmException form = new frmException(ex, Folder.Component);
				form.ShowDialog();
			}
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep3_SURBL));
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
			// ucStep3_SURBL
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
			this.Name = "ucStep3_SURBL";
			this.Size = new System.Drawing.Size(492, 316);
			this.panelCaption.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Methods
		/// <summary>
		/// Reports this as step 2 of 2 with both Back and Next enabled, then loads the controls
		/// from ItemDataList.
		/// </summary>
		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 2;
			StepCount = 2;
			CaptionImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;
			if(PropertiesMode)
			{
				FormCaption = ResourceUtils.GetString("ALLFORMS_TABDESC");
				WizardCaption = ResourceUtils.GetString("ALLFORMS_TABDESC");
			}
			else
			{
				// In wizard mode the caption resource is formatted with the step numbers, here "2"
				// and "2"; PropertiesMode uses the generic tab caption instead.
				FormCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_CAPTION", StepIndex.ToString(), StepCount.ToString());
				WizardCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP3_CAPTION");
			}

			// ENABLED defaults to true when the key is absent, while NAME and DESC default to
			// empty text.
			try
			{
				// Set controls.
				chkEnable.Checked = ItemDataList.GetItemValueBool("ENABLED", true);
				txtTemplateName.Text = ItemDataList.GetItemValueStr("NAME", "");
				txtTemplateDesc.Text = ItemDataList.GetItemValueStr("DESC", "");

				// Set focus.
				txtTemplateName.Focus();

				// Hide specified controls.
				if(PropertiesMode)
				{
					// In PropertiesMode the caption, the name label and box, and the separator are
					// hidden, leaving only the description and the enabled check box visible.
					panelCaption.Visible = false;
					lblTemplateName.Visible = false;
					txtTemplateName.Visible = false;
					panelSep1.Visible = false;
				}
			}
			catch(System.Exception ex)
			{
				frmException form = new frmException(ex, Folder.Component);
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Copies the controls into ItemDataList before any check, so typed values are kept even
		/// when validation fails. Returns false on an empty name, a duplicate name or an exception;
		/// in PropertiesMode only the copy happens.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// Set data.
				ItemDataList.UpdateItem("NAME", txtTemplateName.Text);
				ItemDataList.UpdateItem("DESC", txtTemplateDesc.Text);
				ItemDataList.UpdateItem("ENABLED", chkEnable.Checked);

				// Validate interface options.
				if(!PropertiesMode)
				{
					// Only a zero-length name is rejected; a name made only of spaces passes this
					// check.
					if(txtTemplateName.Text.Length == 0)
					{
						if(ShowMessages)
							MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP3_VALIDATION_NONAMESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						txtTemplateName.Focus();
						return false;
					}

					// Ensure specified name doesn't exist.
					if(DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase, "PP4_SURBL", "NAME", txtTemplateName.Text, true, "FOLDER_ID", Folder.FolderID))
					{
						// A name already present in PP4_SURBL for the same FOLDER_ID is refused,
						// with focus moved back to the name box.
						if(ShowMessages)
							MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP3_VALIDATION_ITEMEXISTS", txtTemplateName.Text), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						txtTemplateName.Focus();
						return false;
					}
				}
			}
			catch(System.Exception ex)
			{
				frmException form = new frmException(ex, Folder.Component);
				form.ShowDialog();
				return false;
			}

			return true;
		}
		#endregion

		#region Wizard Events
		/// <summary>
		/// Returns a new step instance each time, so that step starts from its own Init and not
		/// from the state of an earlier control.
		/// </summary>
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				return new ucStep1_SURBL();
			}
			catch(System.Exception ex)
			{
				frmException form = new frmException(ex, Folder.Component);
				form.ShowDialog();
			}

			return null;
		}

		/// <summary>
		/// Saves the entry and its return-code actions, and returns null in every path.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// Save SURBL information.
				Data4 data = new Data4(Folder.Component.Computer.Codebase, "PP4_SURBL");
				// The error code is checked right after the table is opened; on failure the error
				// dialog is shown and nothing is locked or written.
				if(Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError error = new frmDataError(Folder.Component.Computer.Codebase);
					error.ShowDialog();
					error.Dispose();
					return null;
				}
				Field4 fldSURBL_ID = new Field4(data, "SURBL_ID");
				Field4 fldName = new Field4(data, "NAME");
				Field4 fldDesc = new Field4(data, "DESC");
				Field4 fldType = new Field4(data, "TYPE");
				Field4 fldEnable = new Field4(data, "ENABLE");
				Field4 fldHost = new Field4(data, "HOST");
				Field4 fldProcNext = new Field4(data, "PROC_NEXT");
				Field4 fldOrderID = new Field4(data, "ORDER_ID");
				Field4 fldArchive = new Field4(data, "ARCHIVE");
				Field4 fldArchiveID = new Field4(data, "ARCHIVE_ID");
				Field4 fldArchAll = new Field4(data, "ARCH_ALL");
				Field4 fldFolderID = new Field4(data, "FOLDER_ID");
				Field4 fldCDate = new Field4(data, "C_DATE");
				Field4 fldCUser = new Field4(data, "C_USER");
				Field4 fldLMDate = new Field4(data, "LM_DATE");
				Field4 fldLMUser = new Field4(data, "LM_USER");
				// The whole table stays locked while the next SURBL_ID and ORDER_ID are computed
				// and the row is appended.
				data.lockAll();
				data.appendStart();
				data.blank();
				int SURBLID = DataUtils.GetNextPKEx(data, fldSURBL_ID.name());
				int OrderID = DataUtils.GetNextPKEx(data, fldOrderID.name());
				fldSURBL_ID.assignInt(SURBLID);
				// Unicode fields are given two NUL terminators and ANSI fields such as HOST one,
				// matching the width of each encoding's terminator.
				fldName.assignUnicode(txtTemplateName.Text + "\0\0");
				fldDesc.assignUnicode(txtTemplateDesc.Text + "\0\0");
				fldType.assignInt(1);
				fldEnable.assignInt((chkEnable.Checked) ? 1 : 0);
				fldHost.assign(ItemDataList.GetItemValueStr("HOST", "") + "\0");
				fldProcNext.assignInt(1);
				fldOrderID.assignInt(OrderID);
				fldArchive.assignInt((ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false)) ? 1 : 0);
				fldArchiveID.assignInt(ItemDataList.GetItemValueInt("ARCHIVE_ID", 0));
				// ARCH_ALL is the inverse of ARCHIVE_TRIGGERED: true stores 0, while false or a
				// missing key stores 1.
				fldArchAll.assignInt((ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", false)) ? 0 : 1);
				fldFolderID.assignInt(Folder.FolderID);
				// Timestamps are 14-character yyyyMMddHHmmss strings in 24-hour local time.
				fldCDate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				fldCUser.assignUnicode(Folder.Component.Computer.User.Username);
				fldLMDate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				fldLMUser.assignUnicode(Folder.Component.Computer.User.Username);
				// The SURBLID computed above is reused below as the link between each return-code
				// row and this record.
				data.append(); data.unlock(); data.close();

				// Save return codes.
				if(ItemDataList.ValueExists("RETVALS"))
				{
					Data4 data2 = new Data4(Folder.Component.Computer.Codebase, "PP4_SURBL_RETURNS");
					if(Folder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError error = new frmDataError(Folder.Component.Computer.Codebase);
						error.ShowDialog();
						error.Dispose();
						return null;
					}
					Field4 fld1SURBL_ID = new Field4(data2, "SURBL_ID");
					Field4 fld1RET = new Field4(data2, "RET");
					Field4 fld1RET_HASH = new Field4(data2, "RET_HASH");
					Field4 fld1RET_AHASH = new Field4(data2, "RET_AHASH");
					Field4 fld1PRI_ACTION = new Field4(data2, "PRI_ACTION");
					Field4 fld1PRI_DATA = new Field4(data2, "PRI_DATA");
					Field4 fld1ACT_HEAD = new Field4(data2, "ACT_HEAD");
					Field4 fld1HEAD_NAME = new Field4(data2, "HEAD_NAME");
					Field4 fld1HEAD_VALUE = new Field4(data2, "HEAD_VALUE");
					Field4 fld1ACT_TAG = new Field4(data2, "ACT_TAG");
					Field4 fld1TAG_ID = new Field4(data2, "TAG_ID");
					Field4 fld1ACT_SCL = new Field4(data2, "ACT_SCL");
					Field4 fld1SCL_VALUE = new Field4(data2, "SCL_VALUE");
					Field4 fld1ACT_BLKLST = new Field4(data2, "ACT_BLKLST");
					Field4 fld1NOT_SND = new Field4(data2, "NOT_SND");
					Field4 fld1SND_ID = new Field4(data2, "SND_ID");
					Field4 fld1NOT_ADM = new Field4(data2, "NOT_ADM");
					Field4 fld1ADM_ID = new Field4(data2, "ADM_ID");
					Field4 fld1NOT_OTH = new Field4(data2, "NOT_OTH");
					Field4 fld1OTH_ID = new Field4(data2, "OTH_ID");
					Field4 fld1OTH_EMAIL = new Field4(data2, "OTH_EMAIL");
					Field4 fld1NOT_RCP = new Field4(data2, "NOT_RCP");
					Field4 fld1RCP_ID = new Field4(data2, "RCP_ID");
					Field4 fld1NOT_MAN = new Field4(data2, "NOT_MAN");
					Field4 fld1MAN_ID = new Field4(data2, "MAN_ID");
					data2.lockAll();
					try
					{
					// Each grid row carries its action settings in Tag, and each row produces one
					// PP4_SURBL_RETURNS record.
					foreach(Xceed.Grid.DataRow dataRow in (Xceed.Grid.Collections.DataRowList)ItemDataList.GetItemValue("RETVALS"))
					{
						// Get profile.
						PP4_AntiSpamActionInformation pp4_SPF_Info = (PP4_AntiSpamActionInformation)dataRow.Tag;

						data2.appendStart();
						data2.blank();
						fld1SURBL_ID.assignInt(SURBLID);
						// RET keeps the text as entered, while RET_HASH and RET_AHASH are computed
						// from its lower-cased form, so "ABC" and "abc" share both hashes.
						fld1RET.assign(dataRow.Cells["RETVAL"].Value.ToString() + "\0");
						fld1RET_HASH.assignInt(dataRow.Cells["RETVAL"].Value.ToString().ToLower().GetHashCode());
						fld1RET_AHASH.assign(MiscUtils.GetAltHashCode(dataRow.Cells["RETVAL"].Value.ToString().ToLower()) + "\0");
						fld1PRI_ACTION.assignInt(pp4_SPF_Info.PriAction);
						// PRI_DATA is encoded by action: 1 stores "code|message" (code 550 with
						// message Blocked gives "550|Blocked"), 3 stores the folder ID plus an
						// optional "CR" (folder 12 gives "12CR"), 4 stores "JUNK" or empty, and
						// other values leave the field as blanked.
						switch(pp4_SPF_Info.PriAction)
						{
							case 1: // Reject.
								fld1PRI_DATA.assign(pp4_SPF_Info.RejectCode.ToString() + "|" + pp4_SPF_Info.RejectMessage + "\0");
								break;
							case 2: // Redirect.
								fld1PRI_DATA.assign(pp4_SPF_Info.RedirectAddress + "\0");
								break;
							case 3: // Move to folder.
								fld1PRI_DATA.assign(pp4_SPF_Info.MoveToFolderID.ToString() + ((pp4_SPF_Info.SendChallengeResponseRequest) ? "CR" : "") + "\0");
								break;
							case 4: // Move to spam box.
								fld1PRI_DATA.assign(((pp4_SPF_Info.MoveToSpamFolder) ? "JUNK" : "") + "\0");
								break;
							default: // None, Ignore.
								break;
						}
						fld1ACT_HEAD.assignInt((pp4_SPF_Info.AddHeader) ? 1 : 0);
						fld1HEAD_NAME.assign(pp4_SPF_Info.HeaderName + "\0");
						fld1HEAD_VALUE.assign(pp4_SPF_Info.HeaderValue + "\0");
						fld1ACT_TAG.assignInt((pp4_SPF_Info.AddTag) ? 1 : 0);
						fld1TAG_ID.assignInt(pp4_SPF_Info.AddTagID);
						fld1ACT_SCL.assignInt((pp4_SPF_Info.SetSCL) ? 1 : 0);
						fld1SCL_VALUE.assignInt(pp4_SPF_Info.SCLValue);
						// Two flags map to one value: 1 for the address flag only, 2 for the IP
						// flag only, 3 for both and 0 for neither, the same as
						// (address?1:0)+(IP?2:0).
						if(pp4_SPF_Info.AddToBlacklist && !pp4_SPF_Info.AddToBlacklistIP)
							fld1ACT_BLKLST.assignInt(1);
						else if(!pp4_SPF_Info.AddToBlacklist && pp4_SPF_Info.AddToBlacklistIP)
							fld1ACT_BLKLST.assignInt(2);
						else if(pp4_SPF_Info.AddToBlacklist && pp4_SPF_Info.AddToBlacklistIP)
							fld1ACT_BLKLST.assignInt(3);
						else
							fld1ACT_BLKLST.assignInt(0);
						fld1NOT_SND.assignInt((pp4_SPF_Info.NotSender) ? 1 : 0);
						fld1SND_ID.assignInt(pp4_SPF_Info.NotSenderID);
						fld1NOT_ADM.assignInt((pp4_SPF_Info.NotAdmin) ? 1 : 0);
						fld1ADM_ID.assignInt(pp4_SPF_Info.NotAdminID);
						fld1NOT_OTH.assignInt((pp4_SPF_Info.NotOther) ? 1 : 0);
						fld1OTH_ID.assignInt(pp4_SPF_Info.NotOtherID);
						fld1OTH_EMAIL.assign(pp4_SPF_Info.NotOtherAddress + "\0");
						fld1NOT_RCP.assignInt((pp4_SPF_Info.NotRecipient) ? 1 : 0);
						fld1RCP_ID.assignInt(pp4_SPF_Info.NotRecipientID);
						fld1NOT_MAN.assignInt((pp4_SPF_Info.NotRecipientManager) ? 1 : 0);
						fld1MAN_ID.assignInt(pp4_SPF_Info.NotRecipientManagerID);
						data2.append();
					}
					}
					finally
					{
					// Unlocks and closes the returns table even when a row fails; the exception
					// then reaches the outer catch and its dialog.
					data2.unlock(); data2.close();
					}
				}
			}
			catch(System.Exception ex)
			{
				frmException form = new frmException(ex, Folder.Component);
				form.ShowDialog();
			}

			// Also reached after a successful save, since this step has no following step to
			// return.
			return null;
		}
		#endregion
	}
}
