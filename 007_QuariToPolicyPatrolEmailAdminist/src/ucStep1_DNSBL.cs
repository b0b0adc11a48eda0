/*
 * Wizard page that edits one list entry: a host name, two check options and a grid of return
 * values, each grid row carrying a PP4_AntiSpamActionInformation object in its Tag. All data
 * passes through the shared ItemDataList under keys such as HOST, CHECK_SENDERIP, CHECK_HEADERIP
 * and RETVALS. Init copies those keys into the controls, and ValidateData copies the controls back
 * and checks them before GetNextStep hands over to ucStep3_DNSBL. LoadPropertyData reads an
 * existing PP4_DNSBL record and its PP4_DNSBL_RETURNS rows into the grid and ItemDataList.
 * SavePropertyData writes them back, replacing every stored return row for that id. The Add,
 * Remove and Properties buttons edit grid rows through frmDNSBLReturnValue.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Xceed.Grid;
using Xceed.Grid.Collections;
using CodeBase;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucStep1_DNSBL.
	/// </summary>
	public class ucStep1_DNSBL : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		#region // DESIGNER
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Label lblHost;
		/// <summary>
		/// Host text that ValidateData requires to be non-empty and normally to contain a dot.
		/// </summary>
		private System.Windows.Forms.TextBox txtHost;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblReturnValues;
		/// <summary>
		/// Two string columns, RETVAL (sorted ascending) and ACTION_DESC; each row's Tag holds the
		/// full action settings that SavePropertyData persists.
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
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Label lblOptions;
		/// <summary>
		/// Together with chkHeaderIP this maps to the TYPE column: sender only gives 2, header only
		/// gives 3, anything else gives 1.
		/// </summary>
		private System.Windows.Forms.CheckBox chkSenderIP;
		private System.Windows.Forms.CheckBox chkHeaderIP;
		private System.Windows.Forms.Label lblDesc;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region // INIT
		/// <summary>
		/// Builds the controls, restores the saved control size and replaces the designer
		/// placeholder texts with localized strings.
		/// </summary>
		public ucStep1_DNSBL() 
		{
			// Any failure here is shown in an exception dialog built from the exception alone, and
			// construction still completes.
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Load control size
				QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Init locales
				lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_LBLDESC");
				// The designer texts such as "host:" are only fallbacks; every visible caption is
				// overwritten here from resources.
				lblHost.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_LBLHOST");
				lblReturnValues.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_LBLRESULTS");				
				colRetval.Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_COLRETURNVALUE");
				colAction.Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_COLACTION");				
				btnAdd.Text = ResourceUtils.GetString("BTN_ADD");
				btnRemove.Text = ResourceUtils.GetString("BTN_REMOVE");
				btnProperties.Text = ResourceUtils.GetString("BTN_PROPERTIES");
				lblOptions.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_LBLOPTIONS");			
				chkSenderIP.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_CHKSENDERIP");
				chkHeaderIP.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_CHKHEADERIP");				
			}
			catch(Exception ex)
			{
				// Show exception form
				frmException exception = new frmException(ex);
				// The error is reported and then swallowed, so callers still receive a constructed
				// page.
				exception.ShowDialog();
			}
		}

		// DISPOSE
		protected override void Dispose( bool disposing )
		{
			// The control size is saved before the child components are disposed, while the
			// control is still intact.
			try
			{
				// Save control size
				if (disposing) QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				
				// Dispose
				if( disposing ) if (components != null) components.Dispose();
				// The base dispose runs after the local components, and also when disposing is
				// false, so unmanaged cleanup in the base class is not skipped.
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				// Show exception form
				frmException exception = new frmException(ex, this.Folder.Component);
				// This handler reads this.Folder.Component, so it needs Folder to be set by the
				// time the page is disposed.
				exception.ShowDialog();
			}
		}
		
		/// <summary>
		/// Reports the navigation state to the hosting wizard through out parameters and then fills
		/// the controls from ItemDataList.
		/// </summary>
		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// Navigation
			StepIndex = 1;
			// StepIndex and StepCount are both fed into the caption resource, giving for example
			// the arguments "1" and "2" for the form caption.
			StepCount = 2;
			FormCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_CAPTION",StepIndex.ToString(),StepCount.ToString());
			WizardCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_CAPTION");
			CaptionImage = picCaption.Image;
			// The Back button is disabled because this is the first page; Next is always offered
			// and ValidateData decides whether leaving is allowed.
			EnableBack = false;
			EnableNext = true;

			// The out parameters are all assigned before this try, so they are set even if loading
			// the values fails.
			try 
			{							
				// Set values from p_ItemDatalist
				txtHost.Text = this.ItemDataList.GetItemValueStr("HOST", "");
				// A new entry therefore starts with both IP options checked, which already passes
				// the rule that at least one option must be on.
				chkSenderIP.Checked = this.ItemDataList.GetItemValueBool("CHECK_SENDERIP", true);
				chkHeaderIP.Checked = this.ItemDataList.GetItemValueBool("CHECK_HEADERIP", true);
                				
				// Copy return values
				if (this.ItemDataList.ValueExists("RETVALS") && !this.PropertiesMode) 
				{
					// Loop through items
					foreach (Xceed.Grid.DataRow row in (Xceed.Grid.Collections.DataRowList)this.ItemDataList.GetItemValue("RETVALS")) 
					{
						// Add row to the internal grid
						Xceed.Grid.DataRow row1 = gridItems.DataRows.AddNew();
						// Cells are matched by field name, so the source rows must use the RETVAL
						// and ACTION_DESC field names of this grid.
						foreach(Xceed.Grid.Cell cell in((Xceed.Grid.CellRow)row).Cells)	row1.Cells[cell.FieldName].Value = cell.Value;
						// The Tag reference is carried over as is, so the new row and the source
						// row point to the same action object.
						row1.Tag = row.Tag;
						// EndEdit commits the row added by AddNew; without it the grid would still
						// hold the row as pending.
						row1.EndEdit();
					}
				}

				// Show or hide components
				if (this.PropertiesMode) panelCaption.Visible = false;
			} 
			catch(Exception ex) 
			{
				// Show exception form
				frmException exception = new frmException(ex, this.Folder.Component);
				// Errors are reported but Init returns normally, leaving whatever controls were
				// already filled.
				exception.ShowDialog();
			}
		}
		#endregion

		#region // INTERNAL
		/// <summary>
		/// Stores the control values in ItemDataList first and only then checks them, so the list
		/// is updated even when the page is rejected.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			// Checks run in a fixed order and the first failing one decides the message: empty
			// host, no IP option, host without a dot, then an empty grid.
			try
			{
				// Update p_ItemDataList
				this.ItemDataList.UpdateItem("HOST", txtHost.Text);
				// The grid's DataRows collection is what later becomes RETVALS for
				// SavePropertyData and for Init when the page is shown again.
				this.ItemDataList.UpdateItem("RETVALS", gridItems.DataRows);
				this.ItemDataList.UpdateItem("CHECK_SENDERIP", chkSenderIP.Checked);
				this.ItemDataList.UpdateItem("CHECK_HEADERIP", chkHeaderIP.Checked);
   	
				// Check correctness
				if (txtHost.Text.Length == 0)
				{
					// With ShowMessages false every rule still applies, but the user is not told
					// which one failed.
					if (ShowMessages) MessageBox.Show(this,ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_VALIDATION_NOHOSTSPECIFIED"),
													ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);
					return false;
				}
				// Both options off is rejected because the stored TYPE has no value that means
				// neither.
				if (!chkSenderIP.Checked && !chkHeaderIP.Checked) 
				{
					if (ShowMessages) MessageBox.Show(this,ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_VALIDATION_NOIPSELECTED"),
													ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);
					return false;
				}
				// A host without a dot is only a warning: answering Yes accepts it, and with
				// ShowMessages false it passes silently. For example "localhost" triggers the
				// question, and "bl.example.org" does not.
				if (txtHost.Text.IndexOf(".") == -1) 
				{
					if (ShowMessages) if (MessageBox.Show(this,ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_VALIDATION_HOSTINVALID",txtHost.Text),
													ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No) return false;
				}
				// At least one return value row is required before the page can be left.
				if (this.gridItems.DataRows.Count == 0)
				{
					if (ShowMessages) MessageBox.Show(this,ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_VALIDATION_NORETURNVALUESPECIFIED"),
													ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);
					return false;
				}
			}
			catch(Exception ex)
			{
				// Show exception form
				frmException exception = new frmException(ex, this.Folder.Component);
				exception.ShowDialog();
			}
			// Reached when every check passes and after a handled exception.
			return true;
		}

		/// <summary>
		/// Always creates a fresh next page; null is returned only if its construction throws.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// Moves straight to the step 3 page type while Init reports a count of two steps.
				return new ucStep3_DNSBL();
			}
			catch(Exception ex)
			{
				// Show exception form
				frmException exception = new frmException(ex, this.Folder.Component);
				exception.ShowDialog();
			}
			return null;
		}

		/// <summary>
		/// Loads one saved entry, identified by its DNSBL_ID, into the grid and into ItemDataList;
		/// returns false after a data error, a missing record or an exception.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			try 
			{
				// Declarations
				ProgressFormEx pf = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"),false); 
				// Locals start as empty defaults and are written to ItemDataList only after both
				// tables have been read successfully.
				string pName = "";
				string pDesc = "";
				string pHost = "";
				bool pEnabled = false;
				string pCreated = "";
				string pCreatedUsername = "";
				string pModified = "";
				string pModifiedUsername = "";			
				int pType = 0;

				// Opening the table reports failure through the shared Codebase errorCode, which
				// is checked right after.
				CodeBase.Data4 dbTable = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_DNSBL");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frmDataErr = new frmDataError(this.Folder.Component.Computer.Codebase);
					frmDataErr.ShowDialog();
					frmDataErr.Dispose();
					// Returns early with the table not opened and the progress form not closed by
					// this path.
					return false;
				}
				//
				Field4 pIDField = new Field4(dbTable, "DNSBL_ID");
				Field4 pNameField = new Field4(dbTable, "NAME");
				Field4 pDescField = new Field4(dbTable, "DESC");
				Field4 pTypeField = new Field4(dbTable, "TYPE");
				Field4 pEnabledField = new Field4(dbTable, "ENABLE");				
				Field4 pHostField = new Field4(dbTable, "HOST");
				Field4 pProcNextField = new Field4(dbTable, "PROC_NEXT");
				Field4 pOrderField = new Field4(dbTable, "ORDER_ID");
				Field4 pArchivingEnabledField = new Field4(dbTable, "ARCHIVE");
				Field4 pArchivingIDField = new Field4(dbTable, "ARCHIVE_ID");
				Field4 pArchivingTriggersField = new Field4(dbTable, "ARCH_ALL");
				Field4 pFolderIDField = new Field4(dbTable, "FOLDER_ID");
				Field4 pCreatedField = new Field4(dbTable, "C_DATE");
				Field4 pCreatedUsernameField = new Field4(dbTable, "C_USER");
				Field4 pModifiedField = new Field4(dbTable, "LM_DATE");
				Field4 pModifiedUsernameField = new Field4(dbTable, "LM_USER");
				//
				Relate4set relSet = new Relate4set(dbTable);
				// The identifier is joined into the query text, for example "DNSBL_ID=17"; it must
				// also parse as an integer for the PKID update further down.
				relSet.querySet("DNSBL_ID=" + ItemIdentifier);
				relSet.top();
				// Only the first matching record is read; eof() returning 0 means a record was
				// found.
				if (relSet.eof() == 0) 
				{
					pName = pNameField.str();
					pDesc = pDescField.str();
					pHost = pHostField.str();
					// ENABLE holds 1 for enabled, and any other number reads as disabled.
					pEnabled = (pEnabledField.getInt() == 1);
					pCreated = pCreatedField.str();
					pCreatedUsername = pCreatedUsernameField.str();
					pModified = pModifiedField.str();
					pModifiedUsername = pModifiedUsernameField.str();
					//
					pType = pTypeField.getInt();
					// TYPE values 0 and 1 both mean both checks, 2 means sender only and 3 means
					// header only; any other value leaves the two check keys untouched.
					switch (pType) 
					{
						case 0:
						case 1: 
							this.ItemDataList.UpdateItem("CHECK_SENDERIP", true);
							this.ItemDataList.UpdateItem("CHECK_HEADERIP", true);
							break;
						case 2: 
							this.ItemDataList.UpdateItem("CHECK_SENDERIP", true);
							this.ItemDataList.UpdateItem("CHECK_HEADERIP", false);
							break;
						case 3: 
							this.ItemDataList.UpdateItem("CHECK_SENDERIP", false);
							this.ItemDataList.UpdateItem("CHECK_HEADERIP", true);
							break;
					}
					//
					this.ItemDataList.UpdateItem("ENABLE_ARCHIVING", (pArchivingEnabledField.getInt() == 1));
					this.ItemDataList.UpdateItem("ARCHIVE_ID", pArchivingIDField.getInt());
					// ARCH_ALL is stored inverted: 0 in the table means ARCHIVE_TRIGGERED is true,
					// matching the 1/0 write in SavePropertyData.
					this.ItemDataList.UpdateItem("ARCHIVE_TRIGGERED", (pArchivingTriggersField.getInt() == 0));
					this.ItemDataList.UpdateItem("ARCHIVE_NAME", 
						DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase,
												"PP4_ARCHIVES",
												"ARCHIVE_ID=" + pArchivingIDField.getInt(),"NAME"));
				}
				else
				{
					// Close progress form
					pf.CloseIt();

					// Inform user
					MessageBox.Show(this,ResourceUtils.GetString("ALLFORMS_ERR_DB_READING","Failed to read entry"),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					// A missing record ends the load after telling the user; the query set and
					// table are left as they are on this path.
					return false;
				}
				// The main record is released before the return values table is opened, so only
				// one table is open at a time.
				relSet.free();
				dbTable.close();

				// Load return values
				Data4 dbTable1 = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_DNSBL_RETURNS");
				// The same errorCode check as above, now for the return values table.
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frmDataErr = new frmDataError(this.Folder.Component.Computer.Codebase);
					frmDataErr.ShowDialog();
					frmDataErr.Dispose();
					return false;
				}
				//
				Field4 pIDField1 = new Field4(dbTable1, "DNSBL_ID");
				Field4 pRetValField = new Field4(dbTable1, "RET");
				Field4 pRetValHashField = new Field4(dbTable1, "RET_HASH");
				Field4 pPriActionField = new Field4(dbTable1, "PRI_ACTION");
				Field4 pPriDataField = new Field4(dbTable1, "PRI_DATA");
				Field4 pActionHeaderField = new Field4(dbTable1, "ACT_HEAD");
				Field4 pHeaderNameField = new Field4(dbTable1, "HEAD_NAME");
				Field4 pHeaderValueField = new Field4(dbTable1, "HEAD_VALUE");
				Field4 pActionTagSubjectField = new Field4(dbTable1, "ACT_TAG");
				Field4 pTagIDField = new Field4(dbTable1, "TAG_ID");
				Field4 pActionSCLField = new Field4(dbTable1, "ACT_SCL");
				Field4 pSCLField = new Field4(dbTable1, "SCL_VALUE");
				Field4 pActionBlacklistField = new Field4(dbTable1, "ACT_BLKLST");
				Field4 pNotifySenderField = new Field4(dbTable1, "NOT_SND");
				Field4 pSenderIDField = new Field4(dbTable1, "SND_ID");
				Field4 pNotifyAdminField = new Field4(dbTable1, "NOT_ADM");
				Field4 pAdminIDField = new Field4(dbTable1, "ADM_ID");
				Field4 pNotifyOtherField = new Field4(dbTable1, "NOT_OTH");
				Field4 pOtherIDField = new Field4(dbTable1, "OTH_ID");
				Field4 pOtherEmailField = new Field4(dbTable1, "OTH_EMAIL");
				Field4 pNotifyRecipientField = new Field4(dbTable1, "NOT_RCP");
				Field4 pRecipientIDField = new Field4(dbTable1, "RCP_ID");
				Field4 pNotifyRecipientManagerField = new Field4(dbTable1, "NOT_MAN");
				Field4 pRecipientManagerIDField = new Field4(dbTable1, "MAN_ID");
				//
				Relate4set relSet1 = new Relate4set(dbTable1);
				// Every return row stored under the same identifier becomes one grid row, in the
				// order the query yields them.
				relSet1.querySet("DNSBL_ID=" + ItemIdentifier);
				relSet1.top();
				while (relSet1.eof() == 0) 
				{
					// Add row + fill data
					Xceed.Grid.DataRow row = this.gridItems.DataRows.AddNew();
					// The RETVAL cell holds the raw stored return value text, which is also the
					// grid's sort key.
					row.Cells["RETVAL"].Value = pRetValField.str();
					// 
					string pPriActionData = pPriDataField.str();
					int pRejectCode = 0;
					string pRejectMessage = "";
					string pRedirectAddress = "";
					int pMoveToFolderID = 0;
					bool pSendCR = false;
					bool pMoveToSpamFolder = false;
					string[] arrItems = null;
					// PRI_DATA is decoded according to PRI_ACTION, which is the reverse of the
					// encoding in SavePropertyData.
					switch (pPriActionField.getInt())
					{
						// Reject data is "code|message", for example "550|Blocked" gives code 550
						// and message "Blocked"; a value without the separator makes arrItems[1]
						// throw, and the whole load fails into the catch.
						case 1:
							row.Cells["ACTION_DESC"].Value = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_ACTION_REJECT");
							arrItems = pPriActionData.Split("|".ToCharArray());
							pRejectCode = Convert.ToInt32(arrItems[0]);
							pRejectMessage = arrItems[1];
							break;
						case 2:
							row.Cells["ACTION_DESC"].Value = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_ACTION_REDIRECT");
							pRedirectAddress = pPriActionData;
							break;
						// Move data is the folder id with an optional "CR" marker, for example
						// "12CR" sets pSendCR and leaves "12" to parse as folder 12.
						case 3:
							pSendCR = (pPriActionData.IndexOf("CR") != -1);
							pPriActionData = pPriActionData.Replace("CR","");
							row.Cells["ACTION_DESC"].Value = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_ACTION_MOVE");
							pMoveToFolderID = Convert.ToInt32(pPriActionData);
							break;
						case 4:
							row.Cells["ACTION_DESC"].Value = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_ACTION_IDENTIFY");
							// Identify data is either "JUNK" or empty; only the presence of the
							// marker is read.
							pMoveToSpamFolder = (pPriActionData.IndexOf("JUNK") != -1);
							break;
					}
					// The folder and tag names are passed as empty strings because the table
					// stores only their ids.
					row.Tag = new PP4_AntiSpamActionInformation(
						pRetValField.str(),							// RET
						pPriActionField.getInt(),					// PRI_ACTION
						pRejectCode,								// REJECT_CODE
						pRejectMessage,								// REJECT_MESSAGE
						pRedirectAddress,							// REDIRECT_ADDRESS
						pMoveToFolderID,							// MOVE_FOLDER_ID
						"",											// MOVE_FOLDER_NAME
						pSendCR,									// CR_SEND
						pMoveToSpamFolder,							// MOVE_SPAMFOLDER
						(pActionHeaderField.getInt() == 1),			// ACTION_HEADER
						pHeaderNameField.str(),						// HEADER_NAME
						pHeaderValueField.str(),					// HEADER_VALUE
						(pActionTagSubjectField.getInt() == 1),		// ACTION_TAG
						pTagIDField.getInt(),						// TAG_ID
						"",											// TAG_NAME
						(pActionSCLField.getInt() == 1),			// ACTION_SCL
						pSCLField.getInt(),							// SCL_VALUE
						(pActionBlacklistField.getInt() == 1 || pActionBlacklistField.getInt() == 3), // ACTION_BLACKLIST
						(pActionBlacklistField.getInt() == 2 || pActionBlacklistField.getInt() == 3)); // ACTION_BLACKLIST_IP
					// EndEdit commits the row before the cursor moves on to the next stored
					// record.
					row.EndEdit();
					//
					relSet1.skip(1);
				}
				// The query set and table are released only after every return row has been read.
				relSet1.free();
				dbTable1.close();

				// Update p_ItemDataList
				this.ItemDataList.UpdateItem("PKID", Convert.ToInt32(ItemIdentifier));
				this.ItemDataList.UpdateItem("NAME", pName);
				this.ItemDataList.UpdateItem("DESC", pDesc);
				this.ItemDataList.UpdateItem("HOST", pHost);
				this.ItemDataList.UpdateItem("ENABLED", pEnabled);
				this.ItemDataList.UpdateItem("C_DATE", pCreated);
				this.ItemDataList.UpdateItem("C_USER", pCreatedUsername);
				this.ItemDataList.UpdateItem("LM_DATE", pModified);
				this.ItemDataList.UpdateItem("LM_USER", pModifiedUsername);
				// RETVALS points at this grid's own row collection, which is why Init skips
				// copying it in properties mode.
				this.ItemDataList.UpdateItem("RETVALS", gridItems.DataRows);

				// Close progress form
				pf.CloseIt();
			}
			catch (Exception ex) 
			{
				// Show exception form
				frmException frmException = new frmException(ex, this.Folder.Component);
				// Any exception while reading is shown and reported as a failed load.
				frmException.ShowDialog();
				return false;
			}
			return true;
		}
		 
		/// <summary>
		/// Writes ItemDataList back to the PP4_DNSBL record with the PKID id and, when RETVALS is
		/// present, rebuilds all of its PP4_DNSBL_RETURNS rows; it updates an existing record only
		/// and never creates one.
		/// </summary>
		public override bool SavePropertyData()
		{
			try
			{
				// Declarations
				ProgressFormEx pf = new ProgressFormEx(this.FindForm(),ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"),false); 
				
				// Save item
				CodeBase.Data4 dbTable = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_DNSBL");
				// The same errorCode check as in LoadPropertyData guards every table open here.
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frmDataErr = new frmDataError(this.Folder.Component.Computer.Codebase);
					frmDataErr.ShowDialog();
					frmDataErr.Dispose();
					return false;
				}
				Field4 pNameField = new Field4(dbTable, "NAME");
				Field4 pDescField = new Field4(dbTable, "DESC");
				Field4 pTypeField = new Field4(dbTable, "TYPE");
				Field4 pEnabledField = new Field4(dbTable, "ENABLE");
				Field4 pHostField = new Field4(dbTable, "HOST");
				Field4 pProcNextField = new Field4(dbTable, "PROC_NEXT");
				Field4 pArchivingEnabledField = new Field4(dbTable, "ARCHIVE");
				Field4 pArchivingIDField = new Field4(dbTable, "ARCHIVE_ID");
				Field4 pArchivingTriggersField = new Field4(dbTable, "ARCH_ALL");
				Field4 pModifiedField = new Field4(dbTable, "LM_DATE");
				Field4 pModifiedUsernameField = new Field4(dbTable, "LM_USER");
				//
				Relate4set relSet = new Relate4set(dbTable);
				// The record is found by the PKID string, so PKID must already be set, normally by
				// LoadPropertyData.
				relSet.querySet("DNSBL_ID=" + this.ItemDataList.GetItemValueStr("PKID",""));
				relSet.top();
				if (relSet.eof() == 0)
				{
					// The table stays locked while the field assignments run and is unlocked right
					// after the last one.
					dbTable.lockAll();
					
					pNameField.assignUnicode(this.ItemDataList.GetItemValueStr("NAME",""));
					pDescField.assignUnicode(this.ItemDataList.GetItemValueStr("DESC",""));
					// Only one option on selects 3 or 2; both on, or any other case, falls through
					// to 1, which LoadPropertyData reads back as both options checked.
					if (!this.ItemDataList.GetItemValueBool("CHECK_SENDERIP",true) && this.ItemDataList.GetItemValueBool("CHECK_HEADERIP",true))
					{
						pTypeField.assignInt(3);				// Message header
					}
					else if (this.ItemDataList.GetItemValueBool("CHECK_SENDERIP",true) && !this.ItemDataList.GetItemValueBool("CHECK_HEADERIP",true))
					{
						pTypeField.assignInt(2);				// SMTP sender
					}
					else
					{
						pTypeField.assignInt(1);				// Complete email
					}
					// ENABLED defaults to true here, so an entry without that key is saved as
					// enabled.
					pEnabledField.assignInt(this.ItemDataList.GetItemValueBool("ENABLED",true) ? 1 : 0);
					// Strings written with assign get a trailing null character, and those written
					// with assignUnicode do not.
					pHostField.assign(this.ItemDataList.GetItemValueStr("HOST","") + '\0');
					pArchivingEnabledField.assignInt(this.ItemDataList.GetItemValueBool("ENABLE_ARCHIVING",false) ? 1 : 0);
					pArchivingIDField.assignInt(this.ItemDataList.GetItemValueInt("ARCHIVE_ID",0));
					// The archive trigger flag is stored inverted: true is written as 0 and false
					// as 1.
					pArchivingTriggersField.assignInt(this.ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED",false) ? 0 : 1);
					// The modified date uses a 14-digit yyyyMMddHHmmss text, for example
					// 20240131154500 for 31 January 2024, 15:45:00.
					pModifiedField.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + '\0');
					pModifiedUsernameField.assignUnicode(this.Folder.Component.Computer.User.Username);
					
					// The main record is unlocked before the return rows are touched, so the two
					// tables are never locked at the same time.
					dbTable.unlock();

					// Update return values
					if (this.ItemDataList.ValueExists("RETVALS"))
					{
						// Drop old values
						DataUtils.DeleteFromTable(this.Folder.Component.Computer.Codebase,
							"PP4_DNSBL_RETURNS",
							"DNSBL_ID=" + this.ItemDataList.GetItemValueInt("PKID",0),true);
						//
						Data4 dbTable1 = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_DNSBL_RETURNS");
						if (this.Folder.Component.Computer.Codebase.errorCode != 0)
						{
							frmDataError frmDataErr = new frmDataError(this.Folder.Component.Computer.Codebase);
							frmDataErr.ShowDialog();
							frmDataErr.Dispose();
							return false;
						}
						//
						Field4 pIDField1 = new Field4(dbTable1, "DNSBL_ID");
						Field4 pRetValField = new Field4(dbTable1, "RET");
						Field4 pRetValHashField = new Field4(dbTable1, "RET_HASH");
						Field4 pRetValAltHashField = new Field4(dbTable1, "RET_AHASH");
						Field4 pPriActionField = new Field4(dbTable1, "PRI_ACTION");
						Field4 pPriDataField = new Field4(dbTable1, "PRI_DATA");
						Field4 pActionHeaderField = new Field4(dbTable1, "ACT_HEAD");
						Field4 pHeaderNameField = new Field4(dbTable1, "HEAD_NAME");
						Field4 pHeaderValueField = new Field4(dbTable1, "HEAD_VALUE");
						Field4 pActionTagSubjectField = new Field4(dbTable1, "ACT_TAG");
						Field4 pTagIDField = new Field4(dbTable1, "TAG_ID");
						Field4 pActionSCLField = new Field4(dbTable1, "ACT_SCL");
						Field4 pSCLField = new Field4(dbTable1, "SCL_VALUE");
						Field4 pActionBlacklistField = new Field4(dbTable1, "ACT_BLKLST");
						Field4 pNotifySenderField = new Field4(dbTable1, "NOT_SND");
						Field4 pSenderIDField = new Field4(dbTable1, "SND_ID");
						Field4 pNotifyAdminField = new Field4(dbTable1, "NOT_ADM");
						Field4 pAdminIDField = new Field4(dbTable1, "ADM_ID");
						Field4 pNotifyOtherField = new Field4(dbTable1, "NOT_OTH");
						Field4 pOtherIDField = new Field4(dbTable1, "OTH_ID");
						Field4 pOtherEmailField = new Field4(dbTable1, "OTH_EMAIL");
						Field4 pNotifyRecipientField = new Field4(dbTable1, "NOT_RCP");
						Field4 pRecipientIDField = new Field4(dbTable1, "RCP_ID");
						Field4 pNotifyRecipientManagerField = new Field4(dbTable1, "NOT_MAN");
						Field4 pRecipientManagerIDField = new Field4(dbTable1, "MAN_ID");
						//
						dbTable1.lockAll();
						try
						{
						//
						foreach (Xceed.Grid.DataRow row in (Xceed.Grid.Collections.DataRowList)this.ItemDataList.GetItemValue("RETVALS")) 
						{
							// Get anti-spam information
							PP4_AntiSpamActionInformation info = (PP4_AntiSpamActionInformation)row.Tag;
							
							// Add new value
							dbTable1.appendStart();
							dbTable1.blank();
							
							pIDField1.assignInt(this.ItemDataList.GetItemValueInt("PKID",0));
							pRetValField.assign(row.Cells["RETVAL"].Value.ToString() + "\0");
							// Both hash fields use the lower-cased value, so "ABC" and "abc" store
							// the same hashes while RET keeps the original case.
							pRetValHashField.assignInt(row.Cells["RETVAL"].Value.ToString().ToLower().GetHashCode());
							pRetValAltHashField.assign(MiscUtils.GetAltHashCode(row.Cells["RETVAL"].Value.ToString().ToLower()) + "\0");
							pPriActionField.assignInt(info.PriAction);
							
							// PRI_DATA encoding: 1 gives "code|message", 2 gives the redirect
							// address, 3 gives the folder id plus an optional "CR", 4 gives "JUNK"
							// or nothing; other actions leave the field blank.
							switch(info.PriAction)
							{
								case 1:
									pPriDataField.assign(info.RejectCode.ToString() + "|" + info.RejectMessage + "\0");
									break;
								case 2:
									pPriDataField.assign(info.RedirectAddress + "\0");
									break;
								case 3:
									pPriDataField.assign(info.MoveToFolderID.ToString() + (info.SendChallengeResponseRequest ? "CR" : "") + "\0");
									break;
								case 4:
									pPriDataField.assign((info.MoveToSpamFolder ? "JUNK" : "") + "\0");
									break;
							}
							pActionHeaderField.assignInt(info.AddHeader ? 1 : 0);
							pHeaderNameField.assign(info.HeaderName + "\0");
							pHeaderValueField.assign(info.HeaderValue + "\0");
							pActionTagSubjectField.assignInt(info.AddTag ? 1 : 0);
							pTagIDField.assignInt(info.AddTagID);
							pActionSCLField.assignInt(info.SetSCL ? 1 : 0);
							pSCLField.assignInt(info.SCLValue);
							// The two blacklist flags are packed into one number: list only 1, IP
							// only 2, both 3, neither 0, which LoadPropertyData unpacks again.
							if (info.AddToBlacklist && !info.AddToBlacklistIP)
							{
								pActionBlacklistField.assignInt(1);
							}
							else if (!info.AddToBlacklist && info.AddToBlacklistIP)
							{
								pActionBlacklistField.assignInt(2);
							}
							else if (info.AddToBlacklist && info.AddToBlacklistIP)
							{
								pActionBlacklistField.assignInt(3);
							}
							else
							{
								pActionBlacklistField.assignInt(0);
							}
							// The notification fields are written from the info object even though
							// LoadPropertyData does not read them back into the Tag.
							pNotifySenderField.assignInt(info.NotSender ? 1 : 0);
							pSenderIDField.assignInt(info.NotSenderID);
							pNotifyAdminField.assignInt(info.NotAdmin ? 1 : 0);
							pAdminIDField.assignInt(info.NotAdminID);
							pNotifyOtherField.assignInt(info.NotOther ? 1 : 0);
							pOtherIDField.assignInt(info.NotOtherID);
							pOtherEmailField.assign(info.NotOtherAddress + "\0");
							pNotifyRecipientField.assignInt(info.NotRecipient ? 1 : 0);
							pRecipientIDField.assignInt(info.NotRecipientID);
							pNotifyRecipientManagerField.assignInt(info.NotRecipientManager ? 1 : 0);
							pRecipientManagerIDField.assignInt(info.NotRecipientManagerID);
							//
							dbTable1.append();
						}
						}
						finally
						{
						// Unlock and close happen whether or not the loop finished, so a failed
						// row does not leave the table locked.
						dbTable1.unlock();
						dbTable1.close();
						}
					}
				}
				else
				{
					// Close progress form
					relSet.free();
					// The query set is freed here too because this path returns before the shared
					// cleanup below.
					pf.CloseIt();

					// Inform user
					MessageBox.Show(this,ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING","Failed to write entry"),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					// A missing record means nothing was written, and the caller gets false.
					return false;
				}
				// Reached after a successful update, whether or not the return rows were rebuilt.
				relSet.free();
				dbTable.close();

				// Close progress form
				pf.CloseIt();
			}
			catch(Exception ex)
			{
				// Show exception form
				frmException frmException = new frmException(ex, this.Folder.Component);
				frmException.ShowDialog();
				// Exceptions are shown and reported as a failed save; return rows deleted before
				// the failure stay deleted.
				return false;
			}
			return true;
		}
		#endregion

		#region // EVENTHANDLER
		/// <summary>
		/// Remove and Properties act on the selected row, so they are enabled only while a row is
		/// selected.
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			this.btnRemove.Enabled = gridItems.SelectedRows.Count > 0;
			this.btnProperties.Enabled = gridItems.SelectedRows.Count > 0;
		}

		/// <summary>
		/// Shows the return value dialog until the user cancels or enters a value not yet in the
		/// grid, then adds one row.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// Show form
			frmDNSBLReturnValue frmDNSBLReturnValue = new frmDNSBLReturnValue(this.Folder,0,false,false);  
			// The loop reopens the same dialog after a duplicate, so the user can correct the
			// value without losing the other settings.
			while (frmDNSBLReturnValue.ShowDialog(this) == DialogResult.OK) 
			{
				// Check for uniqueness
				bool exists = false;
				foreach(Xceed.Grid.DataRow row in gridItems.DataRows) 
				{
					// Duplicates are found by exact, case-sensitive text comparison against every
					// RETVAL cell.
					if (row.Cells["RETVAL"].Value.ToString().Equals(frmDNSBLReturnValue.ReturnValue))
					{
						MessageBox.Show(this,ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_RETURNVALUEALREADYEXISTS",frmDNSBLReturnValue.ReturnValue), 
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
						exists = true;
						break;
					}
				}
				// continue shows the dialog again instead of adding the duplicate.
				if (exists) continue;

				// Add data
				Xceed.Grid.DataRow row1 = gridItems.DataRows.AddNew();
				row1.Cells["RETVAL"].Value = frmDNSBLReturnValue.ReturnValue;
				// The action text for the grid uses the same mapping as LoadPropertyData; other
				// action numbers leave the description empty.
				switch(frmDNSBLReturnValue.PriAction)
				{
					case 1:
						row1.Cells["ACTION_DESC"].Value = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_ACTION_REJECT");
						break;
					case 2:
						row1.Cells["ACTION_DESC"].Value = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_ACTION_REDIRECT");
						break;
					case 3:
						row1.Cells["ACTION_DESC"].Value = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_ACTION_MOVE");
						break;
					case 4:
						row1.Cells["ACTION_DESC"].Value = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_ACTION_IDENTIFY");
						break;
				}
				// The Tag object carries every setting from the dialog and is what
				// SavePropertyData reads when writing the row.
				row1.Tag = new PP4_AntiSpamActionInformation(frmDNSBLReturnValue.ReturnValue,frmDNSBLReturnValue.PriAction,
					frmDNSBLReturnValue.RejectCode,frmDNSBLReturnValue.RejectMessage,
					frmDNSBLReturnValue.RedirectEmail,
					frmDNSBLReturnValue.MoveToFolderID,frmDNSBLReturnValue.MoveToFolderName,
					frmDNSBLReturnValue.ChallengeResponse,frmDNSBLReturnValue.MoveToSpamFolder,
					frmDNSBLReturnValue.AddHeader,frmDNSBLReturnValue.AddHeaderName,frmDNSBLReturnValue.AddHeaderValue,
					frmDNSBLReturnValue.AddTagToSubject,frmDNSBLReturnValue.AddTagID,frmDNSBLReturnValue.AddTagName,
					frmDNSBLReturnValue.SetSCLValue,frmDNSBLReturnValue.SCLValue,
					frmDNSBLReturnValue.AddToBlacklist,frmDNSBLReturnValue.AddToBlacklistIP);
				row1.EndEdit();
				// break leaves the loop after one successful add; only Cancel or a duplicate keeps
				// it going.
				break;
			}

			// CleanUp
			frmDNSBLReturnValue.Dispose();
		}

		/// <summary>
		/// Removes the selected row after a Yes answer; the grid allows only one selected row, so
		/// index 0 is that row.
		/// </summary>
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			if (gridItems.SelectedRows.Count > 0) 
			{
				// Get selected row
				Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)gridItems.SelectedRows[0];
				
				// Confirm deletion
				if (MessageBox.Show(this,ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_CONFIRM_DELETERETURNVALUE",row.Cells["RETVAL"].Value.ToString()), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
					// Remove
					row.Remove();
			}
		}

		/// <summary>
		/// Opens the selected row in the dialog for editing; it also runs on a double click of
		/// either data cell, hence the selection check.
		/// </summary>
		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			if (gridItems.SelectedRows.Count > 0) 
			{
				// Get selected row
				Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)gridItems.SelectedRows[0];
		
				// Get anti-spam information
				PP4_AntiSpamActionInformation info = (PP4_AntiSpamActionInformation)row.Tag;

				// Edit
				frmDNSBLReturnValue frmDNSBLReturnValue = new frmDNSBLReturnValue(this.Folder,0,true,false);  
				// The dialog is seeded from the row's Tag, not from the grid cells, because the
				// Tag holds the full settings.
				frmDNSBLReturnValue.ReturnValue = info.RetVal;
				frmDNSBLReturnValue.PriAction = info.PriAction;
				frmDNSBLReturnValue.RejectCode = info.RejectCode;
				frmDNSBLReturnValue.RejectMessage = info.RejectMessage;
				frmDNSBLReturnValue.RedirectEmail = info.RedirectAddress;
				frmDNSBLReturnValue.MoveToFolderID = info.MoveToFolderID;
				frmDNSBLReturnValue.ChallengeResponse = info.SendChallengeResponseRequest;
				frmDNSBLReturnValue.MoveToSpamFolder = info.MoveToSpamFolder;
				frmDNSBLReturnValue.AddHeader = info.AddHeader;
				frmDNSBLReturnValue.AddHeaderName = info.HeaderName;
				frmDNSBLReturnValue.AddHeaderValue = info.HeaderValue;
				frmDNSBLReturnValue.AddTagToSubject = info.AddTag;
				frmDNSBLReturnValue.AddTagID = info.AddTagID;
				frmDNSBLReturnValue.SetSCLValue = info.SetSCL;
				frmDNSBLReturnValue.SCLValue = info.SCLValue;
				frmDNSBLReturnValue.AddToBlacklist = info.AddToBlacklist;
				frmDNSBLReturnValue.AddToBlacklistIP = info.AddToBlacklistIP;
				// Cancel leaves the row and its Tag unchanged.
				if (frmDNSBLReturnValue.ShowDialog(this) == DialogResult.OK) 
				{
					// Update item
					row.BeginEdit();
					// The edited value is not checked against the other rows, unlike in
					// btnAdd_Click.
					row.Cells["RETVAL"].Value = frmDNSBLReturnValue.ReturnValue;
					switch(frmDNSBLReturnValue.PriAction)
					{
						case 1:
							row.Cells["ACTION_DESC"].Value = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_ACTION_REJECT");
							break;
						case 2:
							row.Cells["ACTION_DESC"].Value = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_ACTION_REDIRECT");
							break;
						case 3:
							row.Cells["ACTION_DESC"].Value = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_ACTION_MOVE");
							break;
						case 4:
							row.Cells["ACTION_DESC"].Value = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_ACTION_IDENTIFY");
							break;
					}
					// A new Tag object replaces the old one, so any other reference to the
					// previous object keeps the old settings.
					row.Tag = new PP4_AntiSpamActionInformation(frmDNSBLReturnValue.ReturnValue,frmDNSBLReturnValue.PriAction,
						frmDNSBLReturnValue.RejectCode,frmDNSBLReturnValue.RejectMessage,
						frmDNSBLReturnValue.RedirectEmail,
						frmDNSBLReturnValue.MoveToFolderID,frmDNSBLReturnValue.MoveToFolderName,
						frmDNSBLReturnValue.ChallengeResponse,frmDNSBLReturnValue.MoveToSpamFolder,
						frmDNSBLReturnValue.AddHeader,frmDNSBLReturnValue.AddHeaderName,frmDNSBLReturnValue.AddHeaderValue,
						frmDNSBLReturnValue.AddTagToSubject,frmDNSBLReturnValue.AddTagID,frmDNSBLReturnValue.AddTagName,
						frmDNSBLReturnValue.SetSCLValue,frmDNSBLReturnValue.SCLValue,
						frmDNSBLReturnValue.AddToBlacklist,frmDNSBLReturnValue.AddToBlacklistIP);
					// EndEdit closes the BeginEdit above, which commits the changes and lets the
					// grid re-sort by RETVAL.
					row.EndEdit();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1_DNSBL));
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
			this.panel7 = new System.Windows.Forms.Panel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.lblOptions = new System.Windows.Forms.Label();
			this.chkSenderIP = new System.Windows.Forms.CheckBox();
			this.chkHeaderIP = new System.Windows.Forms.CheckBox();
			this.panelCaption.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel8.SuspendLayout();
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
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.Size = new System.Drawing.Size(480, 105);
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
			this.panel2.Location = new System.Drawing.Point(0, 105);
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
			// panel7
			// 
			this.panel7.Controls.Add(this.gridItems);
			this.panel7.Controls.Add(this.panel2);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel7.Location = new System.Drawing.Point(0, 89);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(480, 135);
			this.panel7.TabIndex = 15;
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.chkHeaderIP);
			this.panel8.Controls.Add(this.chkSenderIP);
			this.panel8.Controls.Add(this.lblOptions);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel8.Location = new System.Drawing.Point(0, 224);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(480, 56);
			this.panel8.TabIndex = 16;
			// 
			// lblOptions
			// 
			this.lblOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblOptions.Location = new System.Drawing.Point(0, 0);
			this.lblOptions.Name = "lblOptions";
			this.lblOptions.Size = new System.Drawing.Size(480, 16);
			this.lblOptions.TabIndex = 10;
			this.lblOptions.Text = "options:";
			// 
			// chkSenderIP
			// 
			this.chkSenderIP.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSenderIP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSenderIP.Location = new System.Drawing.Point(0, 16);
			this.chkSenderIP.Name = "chkSenderIP";
			this.chkSenderIP.Size = new System.Drawing.Size(480, 20);
			this.chkSenderIP.TabIndex = 11;
			this.chkSenderIP.Text = "check sender ip address";
			// 
			// chkHeaderIP
			// 
			this.chkHeaderIP.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkHeaderIP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkHeaderIP.Location = new System.Drawing.Point(0, 36);
			this.chkHeaderIP.Name = "chkHeaderIP";
			this.chkHeaderIP.Size = new System.Drawing.Size(480, 20);
			this.chkHeaderIP.TabIndex = 12;
			this.chkHeaderIP.Text = "check ip address(es) found in message headers";
			// 
			// ucStep1_DNSBL
			// 
			this.Controls.Add(this.panel7);
			this.Controls.Add(this.panel8);
			this.Controls.Add(this.lblReturnValues);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.txtHost);
			this.Controls.Add(this.lblHost);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep1_DNSBL";
			this.Size = new System.Drawing.Size(480, 280);
			this.panelCaption.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
