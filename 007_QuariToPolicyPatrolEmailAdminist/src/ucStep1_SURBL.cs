/*
 * Builds the first page of a two-step wizard that edits a SURBL entry: a lookup host plus a list
 * of return values, each tied to an anti-spam action. The page shares its state with the other
 * steps through ItemDataList. Init copies HOST and RETVALS from it into the text box and grid,
 * ValidateData writes them back and checks them, and GetNextStep opens the next page. In
 * properties mode, LoadPropertyData reads one stored entry and its return rows from PP4_SURBL and
 * PP4_SURBL_RETURNS, and SavePropertyData writes them back, replacing every stored return row.
 * Each grid row keeps its full action settings in its Tag.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Collections;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep1_SURBL : BaseUCWizard
	{
		/// <summary>
		/// Holds the image that Init passes back as the caption image; the picture box itself is
		/// never shown.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		/// <summary>
		/// Header strip with the description label; Init hides it in properties mode.
		/// </summary>
		private System.Windows.Forms.Panel panelCaption;

		private System.Windows.Forms.Label lblHost;
		private System.Windows.Forms.TextBox txtHost;
		private System.Windows.Forms.Panel panel1;

		private System.Windows.Forms.Label lblReturnValues;
		/// <summary>
		/// One row per return value, with cells named RETVAL and ACTION_DESC and sorted ascending
		/// by RETVAL. Each row's Tag holds the PP4_AntiSpamActionInformation that is actually
		/// saved; the ACTION_DESC text is only a localized label for it.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colRetval;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column colAction;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;

		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Button btnProperties;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Panel panel6;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle3;
		private System.Windows.Forms.Label lblDesc;

		/// <summary>
		/// Designer container; Dispose releases it only when it was created.
		/// </summary>
		private System.ComponentModel.Container components = null;


		public ucStep1_SURBL()
		{
			try
			{
				// The controls must exist before the stored size is applied and the texts are
				// replaced by localized strings below.
				InitializeComponent();

				// Restores the size saved for this control; Dispose saves it again, so the size
				// persists across uses.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);

				lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_LBLDESC");
				lblHost.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_LBLHOST");
				lblReturnValues.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_LBLRESULTS");
				colRetval.Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_COLRETURNVALUE");
				colAction.Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_COLACTION");
				btnAdd.Text = ResourceUtils.GetString("BTN_ADD");
				btnRemove.Text = ResourceUtils.GetString("BTN_REMOVE");
				btnProperties.Text = ResourceUtils.GetString("BTN_PROPERTIES");
			}
			catch (Exception exc)
			{
				frmException frm = new frmException(exc);
				frm.ShowDialog();
			}
		}


		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					// Saves the current size before the child components are released; the
					// counterpart of LoadControlSize in the constructor.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);

					if (components != null)
						components.Dispose();
				}
				base.Dispose(disposing);
			}
			catch (Exception exc)
			{
				// Errors during disposal are shown, not rethrown, so base.Dispose may not have run
				// if the size save fails.
				frmException frm = new frmException(exc,base.Folder.Component);
				frm.ShowDialog();
			}
		}


		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// This page reports itself as step 1 of 2, and both numbers feed the form caption.
			// Back is disabled because there is no earlier step.
			StepIndex = 1;
			StepCount = 2;
			FormCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_CAPTION",StepIndex.ToString(),StepCount.ToString());
			WizardCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_CAPTION");
			CaptionImage = picCaption.Image;
			EnableBack = false;
			EnableNext = true;

			try
			{
				// An empty string is used when no HOST has been stored yet, for example when a new
				// entry is created.
				txtHost.Text = ItemDataList.GetItemValueStr("HOST","");

				// In properties mode the copy is skipped. LoadPropertyData adds rows to gridItems
				// directly and stores gridItems.DataRows as RETVALS, so copying that list back
				// into the same grid would add each row twice.
				if (ItemDataList.ValueExists("RETVALS") && !PropertiesMode)
				{
					foreach(DataRow dataRowSrc in (DataRowList) ItemDataList.GetItemValue("RETVALS"))
					{
						DataRow dataRowDest = gridItems.DataRows.AddNew();

						// Values are copied cell by cell by field name, so RETVAL and ACTION_DESC
						// in the source rows land in the matching cells here.
						foreach(Xceed.Grid.Cell cellSrc in dataRowSrc.Cells)
							dataRowDest.Cells[cellSrc.FieldName].Value = cellSrc.Value;

						// Only the reference in the Tag is carried over; the new row and the
						// source row share the same action information object.
						dataRowDest.Tag = dataRowSrc.Tag;
						dataRowDest.EndEdit();
					}
				}

				if (PropertiesMode)
					panelCaption.Visible = false;
			}
			catch (Exception exc)
			{
				frmException frm = new frmException(exc,base.Folder.Component);
				frm.ShowDialog();
			}
		}


		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// Both values are stored before any check runs, so ItemDataList reflects the page
				// even when validation returns false.
				ItemDataList.UpdateItem("HOST",txtHost.Text);
				ItemDataList.UpdateItem("RETVALS",gridItems.DataRows);

				// An empty host always fails, with an information box only when ShowMessages is
				// set.
				if (txtHost.Text.Length == 0)
				{
					if (ShowMessages)
						MessageBox.Show(this,ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_VALIDATION_NOHOSTSPECIFIED"),ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);

					return false;
				}
				else if (txtHost.Text.IndexOf(".") == -1)
				{
					if (ShowMessages && MessageBox.Show(this,ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_VALIDATION_HOSTINVALID",txtHost.Text),ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No)
						return false;
				}

				// At least one return value row is required.
				if (gridItems.DataRows.Count == 0)
				{
					if (ShowMessages)
						MessageBox.Show(this,ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_VALIDATION_NORETURNVALUESPECIFIED"),ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);

					return false;
				}
			}
			catch (Exception exc)
			{
				frmException frm = new frmException(exc,base.Folder.Component);
				frm.ShowDialog();
			}

			return true;
		}


		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// Control passes straight to ucStep3_SURBL; null is returned only if creating it
				// throws.
				return new ucStep3_SURBL();
			}
			catch (Exception exc)
			{
				frmException frm = new frmException(exc,base.Folder.Component);
				frm.ShowDialog();
			}

			return null;
		}


		/// <summary>
		/// Loads the entry whose SURBL_ID equals ItemIdentifier in two passes. The header row from
		/// PP4_SURBL fills locals and the archive settings. Then every matching PP4_SURBL_RETURNS
		/// row becomes a grid row whose Tag holds the decoded action. The locals and the grid's
		/// rows go into ItemDataList only after both tables have been read, so a failure part way
		/// through leaves those keys unchanged.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			try
			{
				ProgressFormEx frmProgress = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"),false);

				string Name = "";
				string Desc = "";
				string Host = "";
				bool Enabled = false;
				string C_Date = "";
				string C_User = "";
				string LM_Date = "";
				string LM_User = "";

				// Opening the table reports failure through the shared Codebase errorCode, not by
				// throwing, so it is checked right after each open.
				Data4 data = new Data4(base.Folder.Component.Computer.Codebase,"PP4_SURBL");
				if (base.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frm = new frmDataError(base.Folder.Component.Computer.Codebase);
					frm.ShowDialog();
					frm.Dispose();
					return false;
				}

				Field4 f_Surbl_ID = new Field4(data,"SURBL_ID");
				Field4 f_Name = new Field4(data,"NAME");
				Field4 f_Desc = new Field4(data,"DESC");
				Field4 f_Type = new Field4(data,"TYPE");
				Field4 f_Enable = new Field4(data,"ENABLE");
				Field4 f_Host = new Field4(data,"HOST");
				Field4 f_Proc_Next = new Field4(data,"PROC_NEXT");
				Field4 f_Order_ID = new Field4(data,"ORDER_ID");
				Field4 f_Archive = new Field4(data,"ARCHIVE");
				Field4 f_Archive_ID = new Field4(data,"ARCHIVE_ID");
				Field4 f_Arch_All = new Field4(data,"ARCH_ALL");
				Field4 f_Folder_ID = new Field4(data,"FOLDER_ID");
				Field4 f_C_Date = new Field4(data,"C_DATE");
				Field4 f_C_User = new Field4(data,"C_USER");
				Field4 f_LM_Date = new Field4(data,"LM_DATE");
				Field4 f_LM_User = new Field4(data,"LM_USER");

				Relate4set rel = new Relate4set(data);
				// The identifier is pasted into the query text, so it must form a valid expression
				// such as 42.
				rel.querySet("SURBL_ID=" + ItemIdentifier);
				rel.top();

				if (rel.eof() == 0)
				{
					Name = f_Name.str();
					Desc = f_Desc.str();
					Host = f_Host.str();
					// ENABLE is stored as an integer, and only the value 1 counts as enabled.
					Enabled = f_Enable.getInt() == 1;
					C_Date = f_C_Date.str();
					C_User = f_C_User.str();
					LM_Date = f_LM_Date.str();
					LM_User = f_LM_User.str();

					ItemDataList.UpdateItem("ENABLE_ARCHIVING",(f_Archive.getInt() == 1));
					ItemDataList.UpdateItem("ARCHIVE_ID",f_Archive_ID.getInt());
					// The stored flag is inverted: ARCH_ALL 0 means archiving only when triggered,
					// so ARCHIVE_TRIGGERED is true. SavePropertyData applies the same inversion in
					// reverse.
					ItemDataList.UpdateItem("ARCHIVE_TRIGGERED",(f_Arch_All.getInt() == 0));
					// Looks up the archive's display name in PP4_ARCHIVES by its id.
					ItemDataList.UpdateItem("ARCHIVE_NAME",DataUtils.GetTableValue(base.Folder.Component.Computer.Codebase,"PP4_ARCHIVES","ARCHIVE_ID=" + f_Archive_ID.getInt().ToString(),"NAME"));
				}
				else
				{
					// No matching header row: the progress form is closed before the error box so
					// the box is not hidden behind it.
					frmProgress.CloseIt();
					MessageBox.Show(this,ResourceUtils.GetString("ALLFORMS_ERR_DB_READING","Failed to read entry"),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
				rel.free();
				data.close();

				Data4 data2 = new Data4(base.Folder.Component.Computer.Codebase,"PP4_SURBL_RETURNS");
				if (base.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frm = new frmDataError(base.Folder.Component.Computer.Codebase);
					frm.ShowDialog();
					frm.Dispose();
					return false;
				}

				Field4 f_Surbl_ID2 = new Field4(data2,"SURBL_ID");
				Field4 f_RetVal2 = new Field4(data2,"RET");
				Field4 f_RetHash2 = new Field4(data2,"RET_HASH");
				Field4 f_PriAction2 = new Field4(data2,"PRI_ACTION");
				Field4 f_PriData2 = new Field4(data2,"PRI_DATA");
				Field4 f_ActHead2 = new Field4(data2,"ACT_HEAD");
				Field4 f_HeadName2 = new Field4(data2,"HEAD_NAME");
				Field4 f_HeadValue2 = new Field4(data2,"HEAD_VALUE");
				Field4 f_ActTag2 = new Field4(data2,"ACT_TAG");
				Field4 f_TagID2 = new Field4(data2,"TAG_ID");
				Field4 f_ActSCL2 = new Field4(data2,"ACT_SCL");
				Field4 f_SCLValue2 = new Field4(data2,"SCL_VALUE");
				Field4 f_ActBlkLst2 = new Field4(data2,"ACT_BLKLST");
				Field4 f_NotSnd2 = new Field4(data2,"NOT_SND");
				Field4 f_SndID2 = new Field4(data2,"SND_ID");
				Field4 f_NotAdm2 = new Field4(data2,"NOT_ADM");
				Field4 f_AdmID2 = new Field4(data2,"ADM_ID");
				Field4 f_NotOth2 = new Field4(data2,"NOT_OTH");
				Field4 f_OthID2 = new Field4(data2,"OTH_ID");
				Field4 f_OthEmail2 = new Field4(data2,"OTH_EMAIL");
				Field4 f_NotRcp2 = new Field4(data2,"NOT_RCP");
				Field4 f_RcpID2 = new Field4(data2,"RCP_ID");
				Field4 f_NotMan2 = new Field4(data2,"NOT_MAN");
				Field4 f_ManID2 = new Field4(data2,"MAN_ID");

				Relate4set rel2 = new Relate4set(data2);
				rel2.querySet("SURBL_ID=" + ItemIdentifier);
				rel2.top();
				// Walks every return row for this entry; skip(1) advances to the next match until
				// eof becomes nonzero.
				while (rel2.eof() == 0)
				{
					DataRow dataRow = gridItems.DataRows.AddNew();
					dataRow.Cells["RETVAL"].Value = f_RetVal2.str();

					string PriData = f_PriData2.str();
					string RedirectAddress = "";
					int MoveToFolderID = 0;
					bool SendChallengeResponseRequest = false;
					bool MoveToSpamFolder = false;

					// PRI_DATA holds a different payload for each action code. Any code other than
					// 1 to 4 leaves ACTION_DESC empty and no payload decoded.
					switch (f_PriAction2.getInt())
					{
						case 1: // DELETE
							dataRow.Cells["ACTION_DESC"].Value = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_ACTION_DELETE");
							break;
						case 2: // REDIRECT
							dataRow.Cells["ACTION_DESC"].Value = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_ACTION_REDIRECT");
							RedirectAddress = PriData;
							break;
						case 3: // MOVE_TO_FOLDER
							dataRow.Cells["ACTION_DESC"].Value = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_ACTION_MOVE");
							// The payload is a folder id with an optional CR suffix. For example,
							// "12CR" gives challenge-response true and folder 12, while "12" gives
							// false and 12. Convert.ToInt32 throws if anything else remains after
							// the removal.
							SendChallengeResponseRequest = (PriData.IndexOf("CR") != -1);
							PriData = PriData.Replace("CR","");
							MoveToFolderID = Convert.ToInt32(PriData);
							break;
						case 4: // IDENTIFY
							dataRow.Cells["ACTION_DESC"].Value = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_ACTION_IDENTIFY");
							// Any payload containing JUNK turns on moving to the spam folder; an
							// empty payload leaves it off.
							MoveToSpamFolder = (PriData.IndexOf("JUNK") != -1);
							break;
					}

					// ACT_BLKLST packs two flags into one value: 1 means the blacklist only, 2 the
					// IP blacklist only, 3 both, 0 neither. The reject code, reject message,
					// folder name and tag name are not stored in this table and come back as 0 or
					// empty.
					dataRow.Tag = new PP4_AntiSpamActionInformation(f_RetVal2.str(),f_PriAction2.getInt(),0,"",RedirectAddress,MoveToFolderID,"",SendChallengeResponseRequest,MoveToSpamFolder,f_ActHead2.getInt()==1,f_HeadName2.str(),f_HeadValue2.str(),f_ActTag2.getInt()==1,f_TagID2.getInt(),"",f_ActSCL2.getInt()==1,f_SCLValue2.getInt(),((f_ActBlkLst2.getInt() == 1) || (f_ActBlkLst2.getInt() == 3)),((f_ActBlkLst2.getInt() == 2) || (f_ActBlkLst2.getInt() == 3)));
                    dataRow.EndEdit();
					rel2.skip(1);
				}
				rel2.free();
				data2.close();

				// Convert.ToInt32 throws if the identifier is not numeric; the catch below then
				// reports it and returns false.
				ItemDataList.UpdateItem("PKID",Convert.ToInt32(ItemIdentifier));
				ItemDataList.UpdateItem("NAME",Name);
				ItemDataList.UpdateItem("DESC",Desc);
				ItemDataList.UpdateItem("HOST",Host);
				ItemDataList.UpdateItem("ENABLED",Enabled);
				ItemDataList.UpdateItem("C_DATE",C_Date);
				ItemDataList.UpdateItem("C_USER",C_User);
				ItemDataList.UpdateItem("LM_DATE",LM_Date);
				ItemDataList.UpdateItem("LM_USER",LM_User);

				// The grid's own row collection is stored, so later edits in the grid are seen
				// through RETVALS without storing it again.
				ItemDataList.UpdateItem("RETVALS",gridItems.DataRows);

				frmProgress.CloseIt();
			}
			catch (Exception exc)
			{
				frmException frm = new frmException(exc,base.Folder.Component);
				frm.ShowDialog();
				return false;
			}

			return true;
		}


		/// <summary>
		/// Writes the header fields of the entry with SURBL_ID equal to PKID. If RETVALS exists,
		/// every stored return row for that id is deleted and one row is appended for each grid
		/// row. This makes the table match the grid exactly, including rows the user removed.
		/// </summary>
		public override bool SavePropertyData()
		{
            try
			{
				ProgressFormEx frmProgress = new ProgressFormEx(FindForm(),ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"),false);

				Data4 data = new Data4(base.Folder.Component.Computer.Codebase,"PP4_SURBL");
				if (base.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frm = new frmDataError(base.Folder.Component.Computer.Codebase);
					frm.ShowDialog();
					frm.Dispose();
					return false;
				}

				Field4 f_Name = new Field4(data,"NAME");
				Field4 f_Desc = new Field4(data,"DESC");
				Field4 f_Type = new Field4(data,"TYPE");
				Field4 f_Enable = new Field4(data,"ENABLE");
				Field4 f_Host = new Field4(data,"HOST");
				Field4 f_Proc_Next = new Field4(data,"PROC_NEXT");
				Field4 f_Archive = new Field4(data,"ARCHIVE");
				Field4 f_Archive_ID = new Field4(data,"ARCHIVE_ID");
				Field4 f_Arch_All = new Field4(data,"ARCH_ALL");
				Field4 f_LM_Date = new Field4(data,"LM_DATE");
				Field4 f_LM_User = new Field4(data,"LM_USER");

				Relate4set rel = new Relate4set(data);
				// The record must already exist; this method only updates it and never creates the
				// header row.
				rel.querySet("SURBL_ID=" + ItemDataList.GetItemValueStr("PKID",""));
				rel.top();

				if (rel.eof() == 0)
				{
					// The table stays locked while all header fields are assigned, and is unlocked
					// right after.
					data.lockAll();
					f_Name.assignUnicode(ItemDataList.GetItemValueStr("NAME",""));
					f_Desc.assignUnicode(ItemDataList.GetItemValueStr("DESC",""));
					// TYPE is always written as 1.
					f_Type.assignInt(1);
					f_Enable.assignInt(ItemDataList.GetItemValueBool("ENABLED",true) ? 1 : 0);
					// Plain assign calls here get a trailing "\0" added to the text, while
					// assignUnicode calls do not.
					f_Host.assign(ItemDataList.GetItemValueStr("HOST","") + "\0");
					f_Archive.assignInt(ItemDataList.GetItemValueBool("ENABLE_ARCHIVING",false) ? 1 : 0);
					f_Archive_ID.assignInt(ItemDataList.GetItemValueInt("ARCHIVE_ID",0));
					// Inverse of the load mapping: ARCHIVE_TRIGGERED true is stored as ARCH_ALL 0.
					f_Arch_All.assignInt(ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED",false) ? 0 : 1);
					// Last-modified time is stored as a 14-digit local timestamp from year down to
					// seconds.
					f_LM_Date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
					f_LM_User.assignUnicode(base.Folder.Component.Computer.User.Username);
					data.unlock();

					// #### SAVE RETURN VALUE DATA ####

					if (ItemDataList.ValueExists("RETVALS"))
					{
						// Removes all existing return rows for this entry before appending, so the
						// appends below replace the set instead of adding to it.
						DataUtils.DeleteFromTable(base.Folder.Component.Computer.Codebase,"PP4_SURBL_RETURNS","SURBL_ID=" + ItemDataList.GetItemValueInt("PKID",0).ToString(),true);

						Data4 data2 = new Data4(base.Folder.Component.Computer.Codebase,"PP4_SURBL_RETURNS");
						if (base.Folder.Component.Computer.Codebase.errorCode != 0)
						{
							frmDataError frm = new frmDataError(base.Folder.Component.Computer.Codebase);
							frm.ShowDialog();
							frm.Dispose();
							return false;
						}

						Field4 f_Surbl_ID2 = new Field4(data2,"SURBL_ID");
						Field4 f_RetVal2 = new Field4(data2,"RET");
						Field4 f_RetHash2 = new Field4(data2,"RET_HASH");
						Field4 f_RetAHash2 = new Field4(data2,"RET_AHASH");
						Field4 f_PriAction2 = new Field4(data2,"PRI_ACTION");
						Field4 f_PriData2 = new Field4(data2,"PRI_DATA");
						Field4 f_ActHead2 = new Field4(data2,"ACT_HEAD");
						Field4 f_HeadName2 = new Field4(data2,"HEAD_NAME");
						Field4 f_HeadValue2 = new Field4(data2,"HEAD_VALUE");
						Field4 f_ActTag2 = new Field4(data2,"ACT_TAG");
						Field4 f_TagID2 = new Field4(data2,"TAG_ID");
						Field4 f_ActSCL2 = new Field4(data2,"ACT_SCL");
						Field4 f_SCLValue2 = new Field4(data2,"SCL_VALUE");
						Field4 f_ActBlkLst2 = new Field4(data2,"ACT_BLKLST");
						Field4 f_NotSnd2 = new Field4(data2,"NOT_SND");
						Field4 f_SndID2 = new Field4(data2,"SND_ID");
						Field4 f_NotAdm2 = new Field4(data2,"NOT_ADM");
						Field4 f_AdmID2 = new Field4(data2,"ADM_ID");
						Field4 f_NotOth2 = new Field4(data2,"NOT_OTH");
						Field4 f_OthID2 = new Field4(data2,"OTH_ID");
						Field4 f_OthEmail2 = new Field4(data2,"OTH_EMAIL");
						Field4 f_NotRcp2 = new Field4(data2,"NOT_RCP");
						Field4 f_RcpID2 = new Field4(data2,"RCP_ID");
						Field4 f_NotMan2 = new Field4(data2,"NOT_MAN");
						Field4 f_ManID2 = new Field4(data2,"MAN_ID");

						PP4_AntiSpamActionInformation Info;

						// The lock is released and the table closed in the finally block, even if
						// an append throws; the exception then reaches the outer catch.
						data2.lockAll();
						try
						{

						foreach(DataRow dataRow in (DataRowList) ItemDataList.GetItemValue("RETVALS"))
						{
							// Each row's Tag must hold a PP4_AntiSpamActionInformation, which
							// Init, LoadPropertyData and the Add and Properties handlers always
							// set.
							Info = (PP4_AntiSpamActionInformation) dataRow.Tag;

							data2.appendStart();
							data2.blank();
							f_Surbl_ID2.assignInt(ItemDataList.GetItemValueInt("PKID",0));
							f_RetVal2.assign(dataRow.Cells["RETVAL"].Value.ToString() + "\0");
							// Both hashes are taken from the lowercased return value, so values
							// that differ only in case produce the same hash even though RET keeps
							// the original text.
							f_RetHash2.assignInt(dataRow.Cells["RETVAL"].Value.ToString().ToLower().GetHashCode());
							f_RetAHash2.assign(MiscUtils.GetAltHashCode(dataRow.Cells["RETVAL"].Value.ToString().ToLower()) + "\0");
							f_PriAction2.assignInt(Info.PriAction);
							// Encodes PRI_DATA in the form LoadPropertyData decodes: empty for
							// delete, the address for redirect, the folder id plus an optional CR
							// for a move, and JUNK or empty for identify. For example, folder 12
							// with challenge-response gives "12CR".
							switch (Info.PriAction)
							{
								case 1:
									f_PriData2.assign("\0");
									break;
								case 2:
									f_PriData2.assign(Info.RedirectAddress + "\0");
									break;
								case 3:
									f_PriData2.assign(Info.MoveToFolderID.ToString() + ((Info.SendChallengeResponseRequest)?"CR":"") + "\0");
									break;
								case 4:
									f_PriData2.assign(((Info.MoveToSpamFolder)?"JUNK":"") + "\0");
									break;
							}
							f_ActHead2.assignInt(Info.AddHeader?1:0);
							f_HeadName2.assign(Info.HeaderName + "\0");
							f_HeadValue2.assign(Info.HeaderValue + "\0");
							f_ActTag2.assignInt(Info.AddTag?1:0);
							f_TagID2.assignInt(Info.AddTagID);
							f_ActSCL2.assignInt(Info.SetSCL?1:0);
							f_SCLValue2.assignInt(Info.SCLValue);
							
							// Folds the two blacklist flags into the 0 to 3 code decoded on load,
							// for example blacklist true and IP true gives 3.
							if (Info.AddToBlacklist && !Info.AddToBlacklistIP)
								f_ActBlkLst2.assignInt(1);
							else if (!Info.AddToBlacklist && Info.AddToBlacklistIP)
								f_ActBlkLst2.assignInt(2);
							else if (Info.AddToBlacklist && Info.AddToBlacklistIP)
								f_ActBlkLst2.assignInt(3);
							else
								f_ActBlkLst2.assignInt(0);

							f_NotSnd2.assignInt(Info.NotSender?1:0);
							f_SndID2.assignInt(Info.NotSenderID);
							f_NotAdm2.assignInt(Info.NotAdmin?1:0);
							f_AdmID2.assignInt(Info.NotAdminID);
							f_NotOth2.assignInt(Info.NotOther?1:0);
							f_OthID2.assignInt(Info.NotOtherID);
							f_OthEmail2.assign(Info.NotOtherAddress + "\0");
							f_NotRcp2.assignInt(Info.NotRecipient?1:0);
							f_RcpID2.assignInt(Info.NotRecipientID);
							f_NotMan2.assignInt(Info.NotRecipientManager?1:0);
							f_ManID2.assignInt(Info.NotRecipientManagerID);
							data2.append();
						}
						}
						finally
						{

						data2.unlock();
						data2.close();
						}
					}
				}
				else
				{
					// No header row found for PKID: the query is freed and the progress form
					// closed before the error is shown.
					rel.free();
					frmProgress.CloseIt();
					MessageBox.Show(this,ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING","Failed to write entry"),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
				rel.free();
				data.close();

				frmProgress.CloseIt();
			}
			catch (Exception exc)
			{
				frmException frm = new frmException(exc,base.Folder.Component);
				frm.ShowDialog();
				return false;
			}

			return true;
		}


		#region Events

		/// <summary>
		/// Remove and Properties act on the selected row, so they are enabled only while a row is
		/// selected.
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, EventArgs e)
		{
			btnRemove.Enabled = (gridItems.SelectedRows.Count > 0);
			btnProperties.Enabled = (gridItems.SelectedRows.Count > 0);
		}


		/// <summary>
		/// Opens the return value dialog and adds a row only for a value not already in the grid.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			frmDNSBLReturnValue frmEdit = new frmDNSBLReturnValue(base.Folder,1,false,true);
			bool Accepted = false;

			// Reopens the same dialog after a duplicate is rejected, so the user can change the
			// value; Cancel ends the loop with Accepted false.
			while(!Accepted && frmEdit.ShowDialog(this) == DialogResult.OK)
			{
				Accepted = true;

				foreach(DataRow row in gridItems.DataRows)
				{
					// The duplicate test is an exact, case-sensitive string comparison against
					// each row's RETVAL.
					if (row.Cells["RETVAL"].Value.ToString().Equals(frmEdit.ReturnValue))
					{
						MessageBox.Show(this,ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_RETURNVALUEALREADYEXISTS",frmEdit.ReturnValue),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
						Accepted = false;
						break;
					}
				}
			}

			if (Accepted)
			{
				DataRow dataRow = gridItems.DataRows.AddNew();
				dataRow.Cells["RETVAL"].Value = frmEdit.ReturnValue;

				// Only action codes 1 to 4 get a label; any other code leaves ACTION_DESC empty.
				switch (frmEdit.PriAction)
				{
					case 1:
						dataRow.Cells["ACTION_DESC"].Value = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_ACTION_DELETE");
						break;
					case 2:
						dataRow.Cells["ACTION_DESC"].Value = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_ACTION_REDIRECT");
						break;
					case 3:
						dataRow.Cells["ACTION_DESC"].Value = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_ACTION_MOVE");
						break;
					case 4:
						dataRow.Cells["ACTION_DESC"].Value = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_ACTION_IDENTIFY");
						break;
				}

				// The Tag stores every setting from the dialog; this object, not the visible
				// cells, is what SavePropertyData writes.
				dataRow.Tag = new PP4_AntiSpamActionInformation(frmEdit.ReturnValue,frmEdit.PriAction,frmEdit.RejectCode,frmEdit.RejectMessage,frmEdit.RedirectEmail,frmEdit.MoveToFolderID,frmEdit.MoveToFolderName,frmEdit.ChallengeResponse,frmEdit.MoveToSpamFolder,frmEdit.AddHeader,frmEdit.AddHeaderName,frmEdit.AddHeaderValue,frmEdit.AddTagToSubject,frmEdit.AddTagID,frmEdit.AddTagName,frmEdit.SetSCLValue,frmEdit.SCLValue,frmEdit.AddToBlacklist,frmEdit.AddToBlacklistIP);

				dataRow.EndEdit();
			}

			// The dialog is disposed whether the user accepted it or cancelled.
			frmEdit.Dispose();
		}


		private void btnRemove_Click(object sender, EventArgs e)
		{
			if (gridItems.SelectedRows.Count > 0)
			{
				// The selection mode allows only one row, so the first selected row is the one to
				// remove.
				DataRow dr = (DataRow) gridItems.SelectedRows[0];
				if (MessageBox.Show(this,ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_CONFIRM_DELETERETURNVALUE",dr.Cells["RETVAL"].Value.ToString()),ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
					dr.Remove();
			}
		}


		/// <summary>
		/// Also runs when a cell of either column is double-clicked. It fills the dialog from the
		/// row's Tag and, on OK, replaces both the label and the Tag with the edited values.
		/// </summary>
		private void btnProperties_Click(object sender, EventArgs e)
		{
			if (gridItems.SelectedRows.Count > 0)
			{
				DataRow dataRow = (DataRow) gridItems.SelectedRows[0];
				PP4_AntiSpamActionInformation Info = (PP4_AntiSpamActionInformation) dataRow.Tag;

				frmDNSBLReturnValue frmEdit = new frmDNSBLReturnValue(base.Folder,1,true,true);

				frmEdit.ReturnValue = Info.RetVal;
				frmEdit.PriAction = Info.PriAction;
				frmEdit.RejectCode = Info.RejectCode;
				frmEdit.RejectMessage = Info.RejectMessage;
				frmEdit.RedirectEmail = Info.RedirectAddress;
				frmEdit.MoveToFolderID = Info.MoveToFolderID;
				frmEdit.ChallengeResponse = Info.SendChallengeResponseRequest;
				frmEdit.MoveToSpamFolder = Info.MoveToSpamFolder;
				frmEdit.AddHeader = Info.AddHeader;
				frmEdit.AddHeaderName = Info.HeaderName;
				frmEdit.AddHeaderValue = Info.HeaderValue;
				frmEdit.AddTagToSubject = Info.AddTag;
				frmEdit.AddTagID = Info.AddTagID;
				frmEdit.SetSCLValue = Info.SetSCL;
				frmEdit.SCLValue = Info.SCLValue;
				frmEdit.AddToBlacklist = Info.AddToBlacklist;
				frmEdit.AddToBlacklistIP = Info.AddToBlacklistIP;

				if (frmEdit.ShowDialog(this) == DialogResult.OK)
				{
					// BeginEdit is paired with the EndEdit below, so the cell changes are
					// committed together.
					dataRow.BeginEdit();
					dataRow.Cells["RETVAL"].Value = frmEdit.ReturnValue;

					switch (frmEdit.PriAction)
					{
						case 1:
							dataRow.Cells["ACTION_DESC"].Value = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_ACTION_DELETE");
							break;
						case 2:
							dataRow.Cells["ACTION_DESC"].Value = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_ACTION_REDIRECT");
							break;
						case 3:
							dataRow.Cells["ACTION_DESC"].Value = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_ACTION_MOVE");
							break;
						case 4:
							dataRow.Cells["ACTION_DESC"].Value = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_ACTION_IDENTIFY");
							break;
					}

					// A new information object replaces the old Tag instead of changing it, so any
					// other row that shares the old object is not affected.
					dataRow.Tag = new PP4_AntiSpamActionInformation(frmEdit.ReturnValue,frmEdit.PriAction,frmEdit.RejectCode,frmEdit.RejectMessage,frmEdit.RedirectEmail,frmEdit.MoveToFolderID,frmEdit.MoveToFolderName,frmEdit.ChallengeResponse,frmEdit.MoveToSpamFolder,frmEdit.AddHeader,frmEdit.AddHeaderName,frmEdit.AddHeaderValue,frmEdit.AddTagToSubject,frmEdit.AddTagID,frmEdit.AddTagName,frmEdit.SetSCLValue,frmEdit.SCLValue,frmEdit.AddToBlacklist,frmEdit.AddToBlacklistIP);

					dataRow.EndEdit();
				}
			}
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1_SURBL));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.lblHost = new System.Windows.Forms.Label();
			this.txtHost = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblReturnValues = new System.Windows.Forms.Label();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colRetval = new Xceed.Grid.Column();
			this.colAction = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle3 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnAdd = new System.Windows.Forms.Button();
			this.panel5 = new System.Windows.Forms.Panel();
			this.btnRemove = new System.Windows.Forms.Button();
			this.panel4 = new System.Windows.Forms.Panel();
			this.btnProperties = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panelCaption.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(404, 8);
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
			this.panelCaption.Size = new System.Drawing.Size(480, 32);
			this.panelCaption.TabIndex = 8;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(480, 32);
			this.lblDesc.TabIndex = 8;
			this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
			// 
			// lblHost
			// 
			this.lblHost.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblHost.Location = new System.Drawing.Point(0, 32);
			this.lblHost.Name = "lblHost";
			this.lblHost.Size = new System.Drawing.Size(480, 16);
			this.lblHost.TabIndex = 9;
			this.lblHost.Text = "host:";
			// 
			// txtHost
			// 
			this.txtHost.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtHost.Location = new System.Drawing.Point(0, 48);
			this.txtHost.Name = "txtHost";
			this.txtHost.Size = new System.Drawing.Size(480, 21);
			this.txtHost.TabIndex = 10;
			this.txtHost.Text = "";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 69);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(480, 4);
			this.panel1.TabIndex = 11;
			// 
			// lblReturnValues
			// 
			this.lblReturnValues.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblReturnValues.Location = new System.Drawing.Point(0, 73);
			this.lblReturnValues.Name = "lblReturnValues";
			this.lblReturnValues.Size = new System.Drawing.Size(480, 16);
			this.lblReturnValues.TabIndex = 12;
			this.lblReturnValues.Text = "return values:";
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.Columns.Add(this.colRetval);
			this.gridItems.Columns.Add(this.colAction);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle3);
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridItems.Location = new System.Drawing.Point(0, 89);
			this.gridItems.Name = "gridItems";
			// 
			// 
			// 
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.Size = new System.Drawing.Size(480, 161);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colRetval});
			this.gridItems.TabIndex = 13;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			// 
			// colRetval
			// 
			this.colRetval.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colRetval.VisibleIndex = 0;
			this.colRetval.Initialize("RETVAL", typeof(string));
			// 
			// colAction
			// 
			this.colAction.SortDirection = Xceed.Grid.SortDirection.None;
			this.colAction.VisibleIndex = 1;
			this.colAction.Width = 200;
			this.colAction.Initialize("ACTION_DESC", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column1.Initialize("RETVAL");
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column11.Initialize("ACTION_DESC");
			// 
			// visualGridElementStyle1
			// 
			this.visualGridElementStyle1.BackColor = System.Drawing.Color.White;
			// 
			// visualGridElementStyle3
			// 
			this.visualGridElementStyle3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("RETVAL");
			this.cellcolumnManagerRow1column11.Initialize("ACTION_DESC");
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.btnAdd);
			this.panel2.Controls.Add(this.panel5);
			this.panel2.Controls.Add(this.btnRemove);
			this.panel2.Controls.Add(this.panel4);
			this.panel2.Controls.Add(this.btnProperties);
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Controls.Add(this.panel6);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 250);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(480, 30);
			this.panel2.TabIndex = 14;
			// 
			// btnAdd
			// 
			this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
			this.btnAdd.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAdd.Location = new System.Drawing.Point(196, 4);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(92, 22);
			this.btnAdd.TabIndex = 0;
			this.btnAdd.Text = "add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel5.Location = new System.Drawing.Point(288, 4);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(4, 22);
			this.panel5.TabIndex = 4;
			// 
			// btnRemove
			// 
			this.btnRemove.BackColor = System.Drawing.SystemColors.Control;
			this.btnRemove.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnRemove.Enabled = false;
			this.btnRemove.Location = new System.Drawing.Point(292, 4);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(92, 22);
			this.btnRemove.TabIndex = 1;
			this.btnRemove.Text = "remove";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel4.Location = new System.Drawing.Point(384, 4);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(4, 22);
			this.panel4.TabIndex = 2;
			// 
			// btnProperties
			// 
			this.btnProperties.BackColor = System.Drawing.SystemColors.Control;
			this.btnProperties.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnProperties.Enabled = false;
			this.btnProperties.Location = new System.Drawing.Point(388, 4);
			this.btnProperties.Name = "btnProperties";
			this.btnProperties.Size = new System.Drawing.Size(92, 22);
			this.btnProperties.TabIndex = 2;
			this.btnProperties.Text = "properties";
			this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(480, 4);
			this.panel3.TabIndex = 0;
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel6.Location = new System.Drawing.Point(0, 26);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(480, 4);
			this.panel6.TabIndex = 5;
			// 
			// ucStep1_SURBL
			// 
			this.Controls.Add(this.gridItems);
			this.Controls.Add(this.lblReturnValues);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.txtHost);
			this.Controls.Add(this.lblHost);
			this.Controls.Add(this.panelCaption);
			this.Controls.Add(this.panel2);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep1_SURBL";
			this.Size = new System.Drawing.Size(480, 280);
			this.panelCaption.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
