/*
 * A wizard page for naming a DNSBL entry, giving it a description and turning it on or off, and
 * then saving the entry. Init fills the controls from ItemDataList. ValidateData writes them back
 * and checks the name. GetNextStep appends one PP4_DNSBL record, plus one PP4_DNSBL_RETURNS record
 * for each grid row stored under RETVALS. It takes the name, description and enable flag from the
 * controls. Other settings, such as HOST, CHECK_SENDERIP and the archive keys, come from
 * ItemDataList entries that this page does not set. In PropertiesMode the name and caption are
 * hidden and the name checks are skipped.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Xceed.Grid;
	using CodeBase;

	using QuariTo.PolicyPatrol.Email.Administration.Resources;
	using QuariTo.PolicyPatrol.Email.Administration.Utils;

	public class ucStep3_DNSBL : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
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

		#region " Windows Form Designer generated code "

		/// <summary>
		/// Holds designer components; Dispose releases it only when it is non-null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Errors during setup are shown in a dialog, not thrown, so the control may exist with
		/// default texts or size.
		/// </summary>
		public ucStep3_DNSBL()
		{
			try
			{
				InitializeComponent();

				// Size
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Text
				this.lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP3_LBLDESC");
				this.lblTemplateName.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP3_LBLDNSBLNAME");
				this.lblTemplateDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP3_LBLDNSBLDESC");
				this.chkEnable.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP3_CHKENABLE");
			}
			catch (Exception err)
			{
				frmException msg = new frmException(err);
				msg.ShowDialog();
			}
		}

		/// <summary>
		/// The control size is saved before the components are released. Errors are reported in a
		/// dialog, not rethrown.
		/// </summary>
		protected override void Dispose(bool disposing) 
		{
			try
			{
				if (disposing) 
				{
					// Size
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception err)
			{
				frmException msg = new frmException(err, Folder.Component);
				msg.ShowDialog();
			}
		}

		#endregion

		#region " Override Methods "

		/// <summary>
		/// Sets every out parameter before the first try block, so the caller always gets values
		/// even if loading the settings fails.
		/// </summary>
		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// Init
			StepIndex = 2;
			StepCount = 2;
			CaptionImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			string CompleteCaption;
			String[] replstrings;
			#region " Captions "

			if (PropertiesMode)
			{
				FormCaption = ResourceUtils.GetString("ALLFORMS_TABDESC");
				WizardCaption = ResourceUtils.GetString("ALLFORMS_TABDESC");
			}
			else
			{
				// The step index and count are passed as replacement values to the caption
				// resource, so the caption gets "2" and "2".
				replstrings = new String[2];
				replstrings[0] = StepIndex.ToString();
				replstrings[1] = StepCount.ToString();
				CompleteCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_CAPTION", replstrings);
				FormCaption = CompleteCaption;
				WizardCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP3_CAPTION");
			}

			#endregion

			// Missing entries default to enabled, an empty name and an empty description.
			try
			{
				// Init Settings
				this.chkEnable.Checked = ItemDataList.GetItemValueBool("ENABLED", true);
				this.txtTemplateName.Text = ItemDataList.GetItemValueStr("NAME", "");
				this.txtTemplateDesc.Text = ItemDataList.GetItemValueStr("DESC", "");
				this.txtTemplateName.Focus();

				// In properties mode the name cannot be seen or edited; only the description and
				// the enable box stay usable.
				if (PropertiesMode)
				{
					this.panelCaption.Visible = false;
					this.lblTemplateName.Visible = false;
					this.txtTemplateName.Visible = false;
					this.panelSep1.Visible = false;
				}
			}
			catch (Exception err)
			{
				frmException msg = new frmException(err, Folder.Component);
				msg.ShowDialog();
			}
		}

		/// <summary>
		/// The values are copied into ItemDataList before any check runs, so the list holds the
		/// edited text even when validation returns false. Any exception also makes it return
		/// false.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// Settings
				ItemDataList.UpdateItem("NAME", this.txtTemplateName.Text);
				ItemDataList.UpdateItem("DESC", this.txtTemplateDesc.Text);
				ItemDataList.UpdateItem("ENABLED", this.chkEnable.Checked);

				// Name checks run only when creating a new entry. In properties mode any name,
				// including an empty one, passes.
				if (!PropertiesMode)
				{
					// Name
					if (this.txtTemplateName.Text.Length == 0)
					{
						if (ShowMessages)
						{
							MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP3_VALIDATION_NONAMESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						this.txtTemplateName.Focus();
						return false;
					}
					// Check Duplicate Entry
					if (DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase, "PP4_DNSBL", "NAME", this.txtTemplateName.Text, true, "FOLDER_ID", Folder.FolderID))
					{
						if (ShowMessages)
						{
							MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP3_VALIDATION_ITEMEXISTS", this.txtTemplateName.Text), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						this.txtTemplateName.Focus();
						return false;
					}
				}
			}
			catch (Exception err)
			{
				frmException msg = new frmException(err, Folder.Component);
				msg.ShowDialog();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns a new ucStep1_DNSBL instance, or null if creating it throws.
		/// </summary>
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				return new ucStep1_DNSBL();
			}
			catch (Exception err)
			{
				frmException msg = new frmException(err, Folder.Component);
				msg.ShowDialog();
			}
			return null;
		}

		/// <summary>
		/// Returns null on every path: after saving, after a table fails to open, and after an
		/// exception.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				Data4 tableDNSBL;
				frmDataError errdlg;
				Field4 fidDNSBL_ID, fName, fDesc, fType, fEnable, fHost;
				Field4 fProc_Next, fOrder_ID;
				Field4 fArchive, fArchive_ID, fArch_All;
				Field4 fFolder_ID;
				Field4 fC_Date, fC_User, fLM_Date, fLM_User;
				int iNextPK;
				int iNextOrderID;
				Data4 tableDNSBL_RETURNS;
				Field4 fRET_DNSBL_ID, fRET, fRET_HASH, fRET_AHASH;
				Field4 fPRI_ACTION, fPRI_DATA, fACT_HEAD, fHEAD_NAME, fHEAD_VALUE, fACT_TAG, fTAG_ID;
				Field4 fACT_SCL, fSCL_VALUE, fACT_BLKLST, fNOT_SND, fSND_ID, fNOT_ADM, fADM_ID;
				Field4 fNOT_OTH, fOTH_ID, fOTH_EMAIL, fNOT_RCP, fRCP_ID, fNOT_MAN, fMAN_ID;
				PP4_AntiSpamActionInformation retinfo;

				#region " DNSBL "

				// Datei oeffnen
				tableDNSBL = new Data4(Folder.Component.Computer.Codebase, "PP4_DNSBL");
				// If the table fails to open, the error dialog is shown and nothing is written.
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					errdlg = new frmDataError(Folder.Component.Computer.Codebase);
					errdlg.ShowDialog();
					errdlg.Dispose();
					return null;
				}

				// Felder holen
				fidDNSBL_ID = new Field4(tableDNSBL, "DNSBL_ID");
				fName = new Field4(tableDNSBL, "NAME");
				fDesc = new Field4(tableDNSBL, "DESC");
				fType = new Field4(tableDNSBL, "TYPE");
				fEnable = new Field4(tableDNSBL, "ENABLE");
				fHost = new Field4(tableDNSBL, "HOST");
				fProc_Next = new Field4(tableDNSBL, "PROC_NEXT");
				fOrder_ID = new Field4(tableDNSBL, "ORDER_ID");
				fArchive = new Field4(tableDNSBL, "ARCHIVE");
				fArchive_ID = new Field4(tableDNSBL, "ARCHIVE_ID");
				fArch_All = new Field4(tableDNSBL, "ARCH_ALL");
				fFolder_ID = new Field4(tableDNSBL, "FOLDER_ID");
				fC_Date = new Field4(tableDNSBL, "C_DATE");
				fC_User = new Field4(tableDNSBL, "C_USER");
				fLM_Date = new Field4(tableDNSBL, "LM_DATE");
				fLM_User = new Field4(tableDNSBL, "LM_USER");

				// Lock
				tableDNSBL.lockAll();

				// NEU ANHÄNGEN
				tableDNSBL.appendStart();
				tableDNSBL.blank();

				// iNextPK becomes the new record's DNSBL_ID and is written again into every
				// returns row as their link. ORDER_ID gets its own next value from the same
				// helper.
				iNextPK = DataUtils.GetNextPKEx(tableDNSBL, fidDNSBL_ID.name());
				iNextOrderID = DataUtils.GetNextPKEx(tableDNSBL, fOrder_ID.name());
				fidDNSBL_ID.assignInt(iNextPK);
				// Text stored with assignUnicode ends in two null characters; text stored with
				// assign ends in one.
				fName.assignUnicode(this.txtTemplateName.Text + "\0\0");
				fDesc.assignUnicode(this.txtTemplateDesc.Text + "\0\0");
				// Maps the two check flags to TYPE: header only gives 3, sender only gives 2, and
				// both or neither give 1. Both flags default to true, so missing entries give 1.
				if ((!ItemDataList.GetItemValueBool("CHECK_SENDERIP", true)) &&
					(ItemDataList.GetItemValueBool("CHECK_HEADERIP", true)))
				{
					fType.assignInt(3);
				}
				else if ((ItemDataList.GetItemValueBool("CHECK_SENDERIP", true)) &&
					(!ItemDataList.GetItemValueBool("CHECK_HEADERIP", true)))
				{
					fType.assignInt(2);
				}
				else
				{
					fType.assignInt(1);
				}
				fEnable.assignInt((chkEnable.Checked ? 1 : 0));
				fHost.assign(ItemDataList.GetItemValueStr("HOST", "") + "\0");
				fProc_Next.assignInt(1);
				fOrder_ID.assignInt(iNextOrderID);
				// ARCH_ALL is the inverse of ARCHIVE_TRIGGERED. The default of true gives 0; false
				// gives 1.
				fArchive.assignInt((ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false) ? 1 : 0));
				fArchive_ID.assignInt(ItemDataList.GetItemValueInt("ARCHIVE_ID", 0));
				fArch_All.assignInt((ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", true) ? 0 : 1));
				fFolder_ID.assignInt(Folder.FolderID);
				// Creation and last-modified times get the same 14-digit yyyyMMddHHmmss stamp,
				// built from two separate DateTime.Now reads.
				fC_Date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				fC_User.assignUnicode(Folder.Component.Computer.User.Username);
				fLM_Date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				fLM_User.assignUnicode(Folder.Component.Computer.User.Username);

				tableDNSBL.append();
				tableDNSBL.unlock();
				tableDNSBL.close();

				#endregion

				#region " Returns "

				// RETURNS
				if (ItemDataList.ValueExists("RETVALS"))
				{
					// open file
					tableDNSBL_RETURNS = new Data4(Folder.Component.Computer.Codebase, "PP4_DNSBL_RETURNS");
					if (Folder.Component.Computer.Codebase.errorCode != 0)
					{
						errdlg = new frmDataError(Folder.Component.Computer.Codebase);
						errdlg.ShowDialog();
						errdlg.Dispose();
						return null;
					}

					// List
					fRET_DNSBL_ID = new Field4(tableDNSBL_RETURNS, "DNSBL_ID");
					fRET = new Field4(tableDNSBL_RETURNS, "RET");
					fRET_HASH = new Field4(tableDNSBL_RETURNS, "RET_HASH");
					fRET_AHASH = new Field4(tableDNSBL_RETURNS, "RET_AHASH");
					fPRI_ACTION = new Field4(tableDNSBL_RETURNS, "PRI_ACTION");
					fPRI_DATA = new Field4(tableDNSBL_RETURNS, "PRI_DATA");
					fACT_HEAD = new Field4(tableDNSBL_RETURNS, "ACT_HEAD");
					fHEAD_NAME = new Field4(tableDNSBL_RETURNS, "HEAD_NAME");
					fHEAD_VALUE = new Field4(tableDNSBL_RETURNS, "HEAD_VALUE");
					fACT_TAG = new Field4(tableDNSBL_RETURNS, "ACT_TAG");
					fTAG_ID = new Field4(tableDNSBL_RETURNS, "TAG_ID");
					fACT_SCL = new Field4(tableDNSBL_RETURNS, "ACT_SCL");
					fSCL_VALUE = new Field4(tableDNSBL_RETURNS, "SCL_VALUE");
					fACT_BLKLST = new Field4(tableDNSBL_RETURNS, "ACT_BLKLST");
					fNOT_SND = new Field4(tableDNSBL_RETURNS, "NOT_SND");
					fSND_ID = new Field4(tableDNSBL_RETURNS, "SND_ID");
					fNOT_ADM = new Field4(tableDNSBL_RETURNS, "NOT_ADM");
					fADM_ID = new Field4(tableDNSBL_RETURNS, "ADM_ID");
					fNOT_OTH = new Field4(tableDNSBL_RETURNS, "NOT_OTH");
					fOTH_ID = new Field4(tableDNSBL_RETURNS, "OTH_ID");
					fOTH_EMAIL = new Field4(tableDNSBL_RETURNS, "OTH_EMAIL");
					fNOT_RCP = new Field4(tableDNSBL_RETURNS, "NOT_RCP");
					fRCP_ID = new Field4(tableDNSBL_RETURNS, "RCP_ID");
					fNOT_MAN = new Field4(tableDNSBL_RETURNS, "NOT_MAN");
					fMAN_ID = new Field4(tableDNSBL_RETURNS, "MAN_ID");

					// lock
					tableDNSBL_RETURNS.lockAll();
					// The finally block unlocks and closes the returns table even if a row throws.
					// The exception then reaches the outer catch, and the DNSBL record already
					// appended stays in place.
					try
					{

					// all
					foreach (DataRow row in (Xceed.Grid.Collections.DataRowList)ItemDataList.GetItemValue("RETVALS"))
					{
						// Each grid row must carry a PP4_AntiSpamActionInformation in its Tag; any
						// other object makes this cast throw.
						retinfo = (PP4_AntiSpamActionInformation)row.Tag;

						// ANHÄNGEN
						tableDNSBL_RETURNS.appendStart();
						tableDNSBL_RETURNS.blank();

						fRET_DNSBL_ID.assignInt(iNextPK);
						fRET.assign(row.Cells["RETVAL"].Value.ToString() + "\0");
						// Both hashes are taken from the lower-cased return value, so values that
						// differ only in case hash alike. RET_HASH uses String.GetHashCode, and
						// RET_AHASH uses MiscUtils.GetAltHashCode stored as text.
						fRET_HASH.assignInt(row.Cells["RETVAL"].Value.ToString().ToLower().GetHashCode());
						fRET_AHASH.assign(MiscUtils.GetAltHashCode(row.Cells["RETVAL"].Value.ToString().ToLower()) + "\0");
						fPRI_ACTION.assignInt(retinfo.PriAction);
						// PRI_DATA depends on the primary action. Action 1 stores code|message,
						// for example 550 and "Denied" become "550|Denied". Action 2 stores the
						// redirect address. Action 3 stores the folder ID with "CR" appended when
						// a challenge is sent, so folder 7 gives "7CR". Action 4 stores "JUNK" or
						// an empty string. Any other action leaves the blanked value.
						switch (retinfo.PriAction)
						{
							case 1:
								fPRI_DATA.assign(retinfo.RejectCode.ToString() + "|" + retinfo.RejectMessage + "\0");
								break;
							case 2:
								fPRI_DATA.assign(retinfo.RedirectAddress + "\0");
								break;
							case 3:
								fPRI_DATA.assign(retinfo.MoveToFolderID.ToString() + (retinfo.SendChallengeResponseRequest?"CR":"") + "\0");
								break;
							case 4:
								fPRI_DATA.assign((retinfo.MoveToSpamFolder?"JUNK":"") + "\0");
								break;
						}
						fACT_HEAD.assignInt((retinfo.AddHeader?1:0));
						fHEAD_NAME.assign(retinfo.HeaderName + "\0");
						fHEAD_VALUE.assign(retinfo.HeaderValue + "\0");
						fACT_TAG.assignInt((retinfo.AddTag?1:0));
						fTAG_ID.assignInt(retinfo.AddTagID);
						fACT_SCL.assignInt((retinfo.SetSCL?1:0));
						fSCL_VALUE.assignInt(retinfo.SCLValue);
						// Encodes the two blacklist options in one field: sender only gives 1, IP
						// only gives 2, both give 3, and neither gives 0.
						if ((retinfo.AddToBlacklist) && (!retinfo.AddToBlacklistIP))
						{
							fACT_BLKLST.assignInt(1);
						}
						else if ((!retinfo.AddToBlacklist) && (retinfo.AddToBlacklistIP))
						{
							fACT_BLKLST.assignInt(2);
						}
						else if ((retinfo.AddToBlacklist) && (retinfo.AddToBlacklistIP))
						{
							fACT_BLKLST.assignInt(3);
						}
						else 
						{
							fACT_BLKLST.assignInt(0);
						}

						// Each notification target is stored as an on/off flag plus its ID. The
						// "other" target also stores its address.
						fNOT_SND.assignInt((retinfo.NotSender?1:0));
						fSND_ID.assignInt(retinfo.NotSenderID);
						fNOT_ADM.assignInt((retinfo.NotAdmin?1:0));
						fADM_ID.assignInt(retinfo.NotAdminID);
						fNOT_OTH.assignInt((retinfo.NotOther?1:0));
						fOTH_ID.assignInt(retinfo.NotOtherID);
						fOTH_EMAIL.assign(retinfo.NotOtherAddress + "\0");
						fNOT_RCP.assignInt((retinfo.NotRecipient?1:0));
						fRCP_ID.assignInt(retinfo.NotRecipientID);
						fNOT_MAN.assignInt((retinfo.NotRecipientManager?1:0));
						fMAN_ID.assignInt(retinfo.NotRecipientManagerID);

						tableDNSBL_RETURNS.append();
					}
					}
					finally
					{
					tableDNSBL_RETURNS.unlock();
					tableDNSBL_RETURNS.close();
					}
				}

				#endregion
			}
			catch (Exception err)
			{
				frmException msg = new frmException(err, Folder.Component);
				msg.ShowDialog();
			}
			return null;
		}

		#endregion

		/// <summary>
		/// Every control docks to the top, and they are added in reverse visual order: the caption
		/// panel is added last and appears first. The texts set here are replaced by resource
		/// strings in the constructor. The name allows 49 characters and the description 100.
		/// picCaption stays hidden; Init only reads its image.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep3_DNSBL));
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
			this.picCaption.Location = new System.Drawing.Point(4, 292);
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
			// ucStep3_DNSBL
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
			this.Name = "ucStep3_DNSBL";
			this.Size = new System.Drawing.Size(492, 316);
			this.panelCaption.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
