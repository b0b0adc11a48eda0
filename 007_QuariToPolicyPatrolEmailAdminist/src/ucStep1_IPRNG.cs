/*
 * Provides the first page of a three-step wizard that edits an anti-spam IP range action. The page
 * is a grid of START/END address pairs: new pairs are typed into a header insertion row, and
 * selected rows are removed with the Delete key. In wizard mode, Init copies any RANGES list
 * already held in the shared ItemDataList into the grid. In properties mode, LoadPropertyData
 * fills the grid and the ItemDataList from the PP4_IP_ACTIONS and PP4_IP_RANGES tables instead.
 * ValidateData stores the grid rows back under RANGES and checks each address, and
 * SavePropertyData writes the action fields and replaces the stored range rows for the item's
 * PKID. Errors in the constructor, Dispose, the wizard overrides and both grid handlers are caught
 * and shown in an frmException dialog rather than passed to the caller.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// 
	/// Summary description for ucStep1_IPRNG.
	/// 
	public class ucStep1_IPRNG : BaseUCWizard
	{
		#region User Controls
		/// <summary>
		/// Hidden in the layout; its image is only handed to the wizard host as CaptionImage by
		/// Init.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		/// <summary>
		/// Holds the description label; Init hides this panel in properties mode.
		/// </summary>
		private System.Windows.Forms.Panel panelCaption;
		/// <summary>
		/// Has two string columns, START and END, and each data row holds one address or one range;
		/// its DataRows collection is what gets stored under RANGES.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle3;
		/// <summary>
		/// Header row where new START/END pairs are typed; insertionRow1_EndingEdit refuses to
		/// commit a row with an empty START, and ValidateData commits a pending edit before reading
		/// the grid.
		/// </summary>
		private Xceed.Grid.InsertionRow insertionRow1;
		private Xceed.Grid.InsertionCell cellinsertionRow1START;
		private Xceed.Grid.InsertionCell cellinsertionRow1END;
		private System.Windows.Forms.Label lblIPRanges;
		/// <summary>
		/// Both column titles are replaced with resource strings in the constructor, so the
		/// designer field names never show.
		/// </summary>
		private Xceed.Grid.Column colStart;
		private Xceed.Grid.Column colEnd;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblDesc;
		#endregion

		/// 
		/// Required designer variable.
		/// 
		private System.ComponentModel.Container components = null;

		#region Constructor/Deconstructor
		/// <summary>
		/// Builds the controls and restores a saved size for this control through LayoutUtils, the
		/// counterpart of the SaveControlSize call in Dispose. It then replaces the designer
		/// placeholder texts and column titles with localized resource strings. A failure here is
		/// shown in frmException without the Folder component that the other handlers pass.
		/// </summary>
		public ucStep1_IPRNG()
		{
			try
			{
				InitializeComponent();

				LayoutUtils.LoadControlSize (Assembly.GetExecutingAssembly(), this);

				// lblDesc still carries a placeholder key from the designer until this assignment.
				lblDesc.Text = ResourceUtils.GetString ("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_LBLDESC");
				lblIPRanges.Text = ResourceUtils.GetString ("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_LBLIPRANGES");
				colStart.Title = ResourceUtils.GetString ("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_COLRANGESTART");
				colEnd.Title = ResourceUtils.GetString ("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_COLRANGEEND");
			}
			catch (Exception ex)
			{
				frmException frmErr = new frmException (ex);
				frmErr.ShowDialog();
			}
		}

		/// 
		/// Clean up any resources being used.
		/// 
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// The current size is saved before the child components are disposed, so a
					// later constructor call can restore it with LoadControlSize.
					LayoutUtils.SaveControlSize (Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				// Unlike the constructor's handler, this one passes Folder.Component to the error
				// dialog.
				frmException frmErr = new frmException (ex, this.Folder.Component);
				frmErr.ShowDialog();
			}
		}
		#endregion

		#region IUCExtWizard Overrides
		/// <summary>
		/// Reports the host-form captions and button states for step 1 of 3: Back is disabled and
		/// Next is enabled. The form caption resource is formatted with the step index and count,
		/// here the strings "1" and "3". All output parameters are assigned before the try block,
		/// so they reach the caller even if restoring the grid fails.
		/// </summary>
		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage,
			out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 1;
			StepCount = 3;

			string[] argsFormCaption = new string[2];
			argsFormCaption[0] = StepIndex.ToString();
			argsFormCaption[1] = StepCount.ToString();
			FormCaption = ResourceUtils.GetString ("PP4_ANTISPAM_WIZARD_IPRNG_CAPTION", argsFormCaption);

			WizardCaption = ResourceUtils.GetString ("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_CAPTION");
			CaptionImage = picCaption.Image;

			EnableBack = false;
			EnableNext = true;

			try
			{
				// load existing data
				if (this.ItemDataList.ValueExists ("RANGES") && !this.PropertiesMode)
				{
					// The stored value is the DataRows collection that ValidateData or
					// LoadPropertyData saved, so its cells carry the START and END field names of
					// this grid's columns.
					Xceed.Grid.Collections.DataRowList ranges = (Xceed.Grid.Collections.DataRowList) this.ItemDataList.GetItemValue ("RANGES");
					foreach (Xceed.Grid.DataRow oldRange in ranges)
					{
						Xceed.Grid.DataRow newRange = this.gridItems.DataRows.AddNew();

						// Values are copied cell by cell into a fresh row of this grid, matched by
						// field name; EndEdit then commits the new row to gridItems.DataRows.
						foreach (Xceed.Grid.Cell cell in oldRange.Cells)
						{
							newRange.Cells[cell.FieldName].Value = cell.Value;
						}
						newRange.EndEdit();
					}
				}

				// Shown as a property page, the control drops its caption panel and description
				// text.
				if (this.PropertiesMode)
				{
					this.panelCaption.Visible = false;
				}
			}
			catch (Exception ex)
			{
				frmException frmErr = new frmException (ex, this.Folder.Component);
				frmErr.ShowDialog();
			}
		}

		/// <summary>
		/// Stores the grid rows under RANGES first, so SavePropertyData sees them even when a later
		/// check fails, and returns false at the first failing check. With ShowMessages false no
		/// dialog appears and an empty grid passes silently. With ShowMessages true the user is
		/// asked whether to go on with no ranges, and only a Yes answer continues. An exception
		/// during the checks, such as a cell whose Value is null, is shown and yields false.
		/// </summary>
		public override bool ValidateData (bool ShowMessages)
		{
			try
			{
				// check if the insertion row is being edited
				if (this.insertionRow1.IsBeingEdited)
				{
					// Commits a half-typed insertion row so it is part of DataRows before they are
					// stored; insertionRow1_EndingEdit can still cancel it when START is empty.
					this.insertionRow1.EndEdit();
				}

				// save existing data
				this.ItemDataList.UpdateItem ("RANGES", this.gridItems.DataRows);

				// validate that we have at least 1 entry in the datagrid
				if (this.gridItems.DataRows.Count == 0)
				{
					// With no rows, any answer other than Yes stops validation; Yes falls through
					// to the row loop, which then has nothing to check, so the method returns
					// true.
					if (ShowMessages && MessageBox.Show(this, ResourceUtils.GetString ("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_VALIDATION_NOIPRANGESSPECIFIED"), 
						ResourceUtils.GetString ("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
					{
						return false;
					}
				}

				// validate the info in the datagrid
				foreach (Xceed.Grid.DataRow dataRow in this.gridItems.DataRows)
				{
					// Empty START or END cells pass these two checks; only non-empty trimmed text
					// is run through MiscUtils.IsValidIPAddress, and the offending text is
					// inserted into the message.
					if (dataRow.Cells["START"].Value.ToString().Trim().Length > 0 && !MiscUtils.IsValidIPAddress(dataRow.Cells["START"].Value.ToString().Trim()))
					{
						if (ShowMessages)
						{
							MessageBox.Show(this, ResourceUtils.GetString ("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_VALIDATION_IPINVALID", 
								dataRow.Cells["START"].Value.ToString().Trim()), 
								ResourceUtils.GetString ("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						return false;
					}

					if (dataRow.Cells["END"].Value.ToString().Trim().Length > 0 && !MiscUtils.IsValidIPAddress(dataRow.Cells["END"].Value.ToString().Trim()))
					{
						if (ShowMessages)
						{
							MessageBox.Show(this, ResourceUtils.GetString ("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_VALIDATION_IPINVALID", 
								dataRow.Cells["END"].Value.ToString().Trim()),
								ResourceUtils.GetString ("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						return false;
					}
					
					// When both ends are filled, the MiscUtils.FormatDBIP strings of START and END
					// are converted to Int64 and compared. A start whose converted value exceeds
					// the end's is rejected, and equal values pass. The Length tests in this
					// condition use the untrimmed text.
					if (dataRow.Cells["START"].Value.ToString().Length > 0 && dataRow.Cells["END"].Value.ToString().Length > 0 && 
						Convert.ToInt64 (MiscUtils.FormatDBIP (dataRow.Cells["START"].Value.ToString().Trim())) > Convert.ToInt64 (MiscUtils.FormatDBIP (dataRow.Cells["END"].Value.ToString().Trim())))
					{
						if (ShowMessages)
						{
							MessageBox.Show(this, ResourceUtils.GetString ("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_VALIDATION_STARTIPLESSTHANEND", 
								dataRow.Cells["START"].Value.ToString().Trim(), dataRow.Cells["END"].Value.ToString().Trim()), 
								ResourceUtils.GetString ("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				frmException frmErr = new frmException (ex, this.Folder.Component);
				frmErr.ShowDialog();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Hands the wizard a new ucStep2_IPRNG instance; null is returned only if constructing it
		/// throws.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				return new ucStep2_IPRNG();
			}
			catch (Exception ex)
			{
				frmException frmErr = new frmException (ex, this.Folder.Component);
				frmErr.ShowDialog();
			}

			return null;
		}

		/// <summary>
		/// Fills the grid and the shared ItemDataList for an existing item whose key arrives as a
		/// string. Two fixed identifiers load only their IP range rows from PP4_IP_RANGES. Any
		/// other identifier also reads its PP4_IP_ACTIONS row for name, description, enabled flag,
		/// audit fields, archive settings and action settings. PKID is stored last as the integer
		/// form of the identifier. The method returns false only when a table fails to open or the
		/// action row is missing; after a caught exception it still returns true.
		/// </summary>
		public override bool LoadPropertyData (string ItemIdentifier)
		{
			try
			{
				// Created at the start of loading; CloseIt is called when loading completes and
				// before the missing-row message.
				ProgressFormEx frmPrigress = new ProgressFormEx (ResourceUtils.GetString ("PROGRESSFORM_DEFAULT_LOADING"), false);

				if (ItemIdentifier.Equals ("1000003"))
				{
					// IP Ranges
					CodeBase.Data4 dataIPrange = new CodeBase.Data4 (this.Folder.Component.Computer.Codebase, "PP4_IP_RANGES");
					// CodeBase reports a failed table open through errorCode on the shared
					// Codebase object rather than by throwing, so errorCode is checked right after
					// each Data4 is created.
					if (this.Folder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError frmDataErr = new frmDataError (this.Folder.Component.Computer.Codebase);
						frmDataErr.ShowDialog();
						frmDataErr.Dispose();
						return false;
					}

					CodeBase.Field4 fieldIPrangeActionID = new CodeBase.Field4 (dataIPrange, "IPACT_ID");
					CodeBase.Field4 fieldIPrangeStart = new CodeBase.Field4 (dataIPrange, "START");
					CodeBase.Field4 fieldIPrangeEnd = new CodeBase.Field4 (dataIPrange, "END");
					CodeBase.Relate4set setIPrange = new CodeBase.Relate4set (dataIPrange);

					// populate IP Ranges
					setIPrange.querySet ("IPACT_ID=" + ItemIdentifier);
					// The query set selects the range rows whose IPACT_ID equals the identifier;
					// top moves to the first match, and eof() stays 0 while a current record
					// exists, so an item with no ranges leaves the grid empty.
					setIPrange.top();
					while (setIPrange.eof() == 0)
					{
						Xceed.Grid.DataRow newIPrange = this.gridItems.DataRows.AddNew ();
						// Field text is trimmed before it reaches the cells, and EndEdit commits
						// each new row to gridItems.DataRows.
						newIPrange.Cells["START"].Value = fieldIPrangeStart.str ().Trim();
						newIPrange.Cells["END"].Value = fieldIPrangeEnd.str ().Trim();
						newIPrange.EndEdit ();

						setIPrange.skip (1);
					}
					setIPrange.free ();
					dataIPrange.close();

					// The freshly filled DataRows collection becomes the RANGES value that
					// ValidateData and SavePropertyData read.
					this.ItemDataList.UpdateItem ("RANGES", this.gridItems.DataRows);
				}
				else if (ItemIdentifier.Equals ("100001"))
				{
					// IP Ranges
					CodeBase.Data4 dataIPrange = new CodeBase.Data4 (this.Folder.Component.Computer.Codebase, "PP4_IP_RANGES");
					// This second fixed identifier is handled exactly like the first: only its
					// range rows are read, and no action record is consulted.
					if (this.Folder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError frmDataErr = new frmDataError (this.Folder.Component.Computer.Codebase);
						frmDataErr.ShowDialog();
						frmDataErr.Dispose();
						return false;
					}

					CodeBase.Field4 fieldIPrangeActionID = new CodeBase.Field4 (dataIPrange, "IPACT_ID");
					CodeBase.Field4 fieldIPrangeStart = new CodeBase.Field4 (dataIPrange, "START");
					CodeBase.Field4 fieldIPrangeEnd = new CodeBase.Field4 (dataIPrange, "END");
					CodeBase.Relate4set setIPrange = new CodeBase.Relate4set (dataIPrange);

					// populate IP Ranges
					setIPrange.querySet ("IPACT_ID=" + ItemIdentifier);
					setIPrange.top();
					while (setIPrange.eof() == 0)
					{
						Xceed.Grid.DataRow newIPrange = this.gridItems.DataRows.AddNew ();
						newIPrange.Cells["START"].Value = fieldIPrangeStart.str ().Trim();
						newIPrange.Cells["END"].Value = fieldIPrangeEnd.str ().Trim();
						newIPrange.EndEdit ();

						setIPrange.skip (1);
					}
					setIPrange.free ();
					dataIPrange.close();

					this.ItemDataList.UpdateItem ("RANGES", this.gridItems.DataRows);
				}
				else
				{
					// These defaults are stored only if the action row is found; a missing row
					// returns before any of them reach the ItemDataList.
					string name = "";
					string desc = "";
					bool enabled = false;
					
					string creationDate = "";
					string creationUser = "";
					string lastModificationDate = "";
					string lastModificationUser = "";

					PP4_AntiSpamActionInformation actionInfo = null;

					// The action row is read completely, and its table closed, before the range
					// table is opened.
					CodeBase.Data4 dataIPrangeAction = new CodeBase.Data4 (this.Folder.Component.Computer.Codebase, "PP4_IP_ACTIONS");
					if (this.Folder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError frmDataErr = new frmDataError (this.Folder.Component.Computer.Codebase);
						frmDataErr.ShowDialog();
						frmDataErr.Dispose();
						return false;
					}
					
					CodeBase.Field4 fieldName = new CodeBase.Field4 (dataIPrangeAction, "NAME");
					CodeBase.Field4 fieldDesc = new CodeBase.Field4 (dataIPrangeAction, "DESC");
					CodeBase.Field4 fieldEnabled = new CodeBase.Field4 (dataIPrangeAction, "ENABLE");

					CodeBase.Field4 fieldPrimaryAction = new CodeBase.Field4 (dataIPrangeAction, "PRI_ACTION");
					CodeBase.Field4 fieldPrimaryActionData = new CodeBase.Field4 (dataIPrangeAction, "PRI_DATA");

					CodeBase.Field4 fieldActionHeader = new CodeBase.Field4 (dataIPrangeAction, "ACT_HEAD");
					CodeBase.Field4 fieldHeaderName = new CodeBase.Field4 (dataIPrangeAction, "HEAD_NAME");
					CodeBase.Field4 fieldHeaderValue = new CodeBase.Field4 (dataIPrangeAction, "HEAD_VALUE");

					CodeBase.Field4 fieldActionTag = new CodeBase.Field4 (dataIPrangeAction, "ACT_TAG");
					CodeBase.Field4 fieldTagID = new CodeBase.Field4 (dataIPrangeAction, "TAG_ID");

					CodeBase.Field4 fieldActionSCL = new CodeBase.Field4 (dataIPrangeAction, "ACT_SCL");
					CodeBase.Field4 fieldSCLValue = new CodeBase.Field4 (dataIPrangeAction, "SCL_VALUE");

					CodeBase.Field4 fieldActionBlackList = new CodeBase.Field4 (dataIPrangeAction, "ACT_BLKLST");

					CodeBase.Field4 fieldNotSender = new CodeBase.Field4 (dataIPrangeAction, "NOT_SND");
					CodeBase.Field4 fieldNotSenderID = new CodeBase.Field4 (dataIPrangeAction, "SND_ID");

					CodeBase.Field4 fieldNotAdmin = new CodeBase.Field4 (dataIPrangeAction, "NOT_ADM");
					CodeBase.Field4 fieldNotAdminID = new CodeBase.Field4 (dataIPrangeAction, "ADM_ID");

					CodeBase.Field4 fieldNotOther = new CodeBase.Field4 (dataIPrangeAction, "NOT_OTH");
					CodeBase.Field4 fieldNotOtherID = new CodeBase.Field4 (dataIPrangeAction, "OTH_ID");
					CodeBase.Field4 fieldNotOtherAddress = new CodeBase.Field4 (dataIPrangeAction, "OTH_EMAIL");

					CodeBase.Field4 fieldNotRecipient = new CodeBase.Field4 (dataIPrangeAction, "NOT_RCP");
					CodeBase.Field4 fieldNotRecipientID = new CodeBase.Field4 (dataIPrangeAction, "RCP_ID");

					CodeBase.Field4 fieldNotRecManager = new CodeBase.Field4 (dataIPrangeAction, "NOT_MAN");
					CodeBase.Field4 fieldNotRecManagerID = new CodeBase.Field4 (dataIPrangeAction, "MAN_ID");

					CodeBase.Field4 fieldProcessNextAction = new CodeBase.Field4 (dataIPrangeAction, "PROC_NEXT");

					CodeBase.Field4 fieldOrderID = new CodeBase.Field4 (dataIPrangeAction, "ORDER_ID");

					CodeBase.Field4 fieldArchive = new CodeBase.Field4 (dataIPrangeAction, "ARCHIVE");
					CodeBase.Field4 fieldArchiveID = new CodeBase.Field4 (dataIPrangeAction, "ARCHIVE_ID");
					CodeBase.Field4 fieldArchivalSetting = new CodeBase.Field4 (dataIPrangeAction, "ARCH_ALL");

					CodeBase.Field4 fieldFolderID = new CodeBase.Field4 (dataIPrangeAction, "FOLDER_ID");

					CodeBase.Field4 fieldDateChanged = new CodeBase.Field4 (dataIPrangeAction, "C_DATE");
					CodeBase.Field4 fieldChangeUser = new CodeBase.Field4 (dataIPrangeAction, "C_USER");
					CodeBase.Field4 fieldLastModifyDate = new CodeBase.Field4 (dataIPrangeAction, "LM_DATE");
					CodeBase.Field4 fieldLastModifyUser = new CodeBase.Field4 (dataIPrangeAction, "LM_USER");

					CodeBase.Relate4set setIPrangeAction = new CodeBase.Relate4set (dataIPrangeAction);

					// load entry
					setIPrangeAction.querySet ("IPACT_ID=" + ItemIdentifier);
					setIPrangeAction.top();
					if (setIPrangeAction.eof() == 0)
					{
						// general properties
						name = fieldName.str();
						desc = fieldDesc.str();
						// ENABLE counts as enabled only when it holds 1; any other stored value
						// reads as disabled.
						enabled = (fieldEnabled.getInt() == 1 ? true : false);

						creationDate = fieldDateChanged.str();
						creationUser = fieldChangeUser.str();
						lastModificationDate = fieldLastModifyDate.str();
						lastModificationUser = fieldLastModifyUser.str();

						// archiving properties
						this.ItemDataList.UpdateItem ("ENABLE_ARCHIVING", (fieldArchive.getInt() == 1 ? true: false));
						this.ItemDataList.UpdateItem ("ARCHIVE_ID", fieldArchiveID.getInt());
						// ARCH_ALL is stored inverted: 0 loads as ARCHIVE_TRIGGERED true and any
						// other value as false, and SavePropertyData writes true back as 0.
						this.ItemDataList.UpdateItem ("ARCHIVE_TRIGGERED", (fieldArchivalSetting.getInt() == 0 ? true : false));
						// The archive's NAME is fetched from PP4_ARCHIVES through
						// DataUtils.GetTableValue, keyed by the stored ARCHIVE_ID.
						this.ItemDataList.UpdateItem ("ARCHIVE_NAME", DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_ARCHIVES", "ARCHIVE_ID=" + fieldArchiveID.getInt(), "NAME"));

						// action properties
						string action_priData = fieldPrimaryActionData.str();
						// Each action type packs its settings into the single PRI_DATA string;
						// these locals keep their defaults for the types that do not use them.
						int action_rejectCode = 0;
						string action_rejectMessage = "";
						string action_redirectAddress = "";
						int action_moveToFolderID = 0;
						bool action_sendChallengeResponseRequest = false;
						bool action_moveToSpamFolder = false;
						string[] datastr = null;

						// get correct the action data
						switch (fieldPrimaryAction.getInt())
						{
							case PrimaryAction.REJECT:
								// REJECT data is a code and a message joined by a pipe, as
								// SavePropertyData writes it: "550|Denied" gives code 550 and
								// message "Denied".
								datastr = action_priData.Split ("|".ToCharArray());
								action_rejectCode = Convert.ToInt32 (datastr[0]);
								action_rejectMessage = datastr[1];
							
								break;
							case PrimaryAction.REDIRECT:
								action_redirectAddress = action_priData;
							
								break;
							case PrimaryAction.MOVE:
								// MOVE data is the folder ID with an optional "CR" suffix for a
								// challenge-response request: "12CR" gives folder 12 with the
								// request on, and "12" gives folder 12 with it off. The suffix is
								// stripped before the integer conversion.
								action_sendChallengeResponseRequest = (action_priData.IndexOf ("CR") == -1 ? false : true);
								action_priData = action_priData.Replace ("CR", "");
								action_moveToFolderID = Convert.ToInt32 (action_priData);
								break;
							case PrimaryAction.MOVETOJUNK:
								// MOVETOJUNK data holds "JUNK" when the move to the spam folder is
								// on and an empty string when it is off.
								action_moveToSpamFolder = (action_priData.IndexOf ("JUNK") == -1 ? false : true);
							
								break;
						}

						string action = "";

						// A folder name is looked up in PP4_MONITOR_FOLDERS only for a folder ID
						// above 1, and a template name in PP4_TEMPLATES only for a tag ID above 0;
						// otherwise an empty name is passed. ACT_BLKLST is split into two flags: 1
						// and 3 set the first, 2 and 3 set the second, so 3 turns both on.
						actionInfo = new PP4_AntiSpamActionInformation (action,
							fieldPrimaryAction.getInt(), action_rejectCode, action_rejectMessage, action_redirectAddress, action_moveToFolderID,
							(action_moveToFolderID > 1 ? DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "FOLDER_ID=" + action_moveToFolderID, "NAME") : ""),
							action_sendChallengeResponseRequest, action_moveToSpamFolder,
							(fieldActionHeader.getInt() == 1 ? true : false), fieldHeaderName.str(), fieldHeaderValue.str(),
							(fieldActionTag.getInt() == 1 ? true : false), fieldTagID.getInt(), (fieldTagID.getInt() > 0 ? DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + fieldTagID.getInt(), "NAME") : ""),
							(fieldActionSCL.getInt() == 1 ? true : false), fieldSCLValue.getInt(),
							(fieldActionBlackList.getInt() == 1 || fieldActionBlackList.getInt() == 3 ? true : false),
							(fieldActionBlackList.getInt() == 2 || fieldActionBlackList.getInt() == 3 ? true : false));
					}
					else
					{
						// A missing action row frees and closes the table, closes the progress
						// form and returns false after a reading-error message.
						setIPrangeAction.free();
						dataIPrangeAction.close();

						frmPrigress.CloseIt();
						MessageBox.Show (this, ResourceUtils.GetString ("ALLFORMS_ERR_DB_READING", "Failed to read entry"), ResourceUtils.GetString ("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					setIPrangeAction.free();
					dataIPrangeAction.close();

					// IP Ranges
					CodeBase.Data4 dataIPrange = new CodeBase.Data4 (this.Folder.Component.Computer.Codebase, "PP4_IP_RANGES");
					if (this.Folder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError frmDataErr = new frmDataError (this.Folder.Component.Computer.Codebase);
						frmDataErr.ShowDialog();
						frmDataErr.Dispose();
						return false;
					}

					CodeBase.Field4 fieldIPrangeActionID = new CodeBase.Field4 (dataIPrange, "IPACT_ID");
					CodeBase.Field4 fieldIPrangeStart = new CodeBase.Field4 (dataIPrange, "START");
					CodeBase.Field4 fieldIPrangeEnd = new CodeBase.Field4 (dataIPrange, "END");
					CodeBase.Relate4set setIPrange = new CodeBase.Relate4set (dataIPrange);

					// populate IP Ranges
					setIPrange.querySet ("IPACT_ID=" + ItemIdentifier);
					setIPrange.top();
					while (setIPrange.eof() == 0)
					{
						Xceed.Grid.DataRow newIPrange = this.gridItems.DataRows.AddNew ();
						newIPrange.Cells["START"].Value = fieldIPrangeStart.str ().Trim();
						newIPrange.Cells["END"].Value = fieldIPrangeEnd.str ().Trim();
						newIPrange.EndEdit ();

						setIPrange.skip (1);
					}
					setIPrange.free ();
					dataIPrange.close();

					// update wizard properties
					this.ItemDataList.UpdateItem ("NAME", name);
					// The general values, the rebuilt action information and the audit fields are
					// stored together, only after both tables have been read.
					this.ItemDataList.UpdateItem ("DESC", desc);
					this.ItemDataList.UpdateItem ("ACTION", actionInfo);
					this.ItemDataList.UpdateItem ("ENABLED", enabled);

					this.ItemDataList.UpdateItem ("C_DATE", creationDate);
					this.ItemDataList.UpdateItem ("C_USER", creationUser);
					this.ItemDataList.UpdateItem ("LM_DATE", lastModificationDate);
					this.ItemDataList.UpdateItem ("LM_USER", lastModificationUser);

					this.ItemDataList.UpdateItem ("RANGES", this.gridItems.DataRows);
				}
				
				// Every successful branch ends here. The identifier is stored as the integer PKID,
				// which SavePropertyData uses both to choose its branch and as IPACT_ID. A
				// non-numeric identifier throws at this conversion and goes to the catch block.
				this.ItemDataList.UpdateItem ("PKID", Convert.ToInt32 (ItemIdentifier));
				frmPrigress.CloseIt();
			}
			catch (Exception ex)
			{
				frmException frmErr = new frmException (ex, this.Folder.Component);
				frmErr.ShowDialog();
			}

			return true;
		}

		/// <summary>
		/// Writes the edited item back using the PKID recorded by LoadPropertyData. For the two
		/// fixed identifiers it only replaces the range rows; for any other PKID it updates the
		/// existing PP4_IP_ACTIONS row in place and then replaces the ranges. Ranges are replaced
		/// rather than merged: rows with the item's IPACT_ID are deleted and one row is appended
		/// per grid row. It returns false when a table cannot be opened or the action row is gone;
		/// a caught exception still returns true.
		/// </summary>
		public override bool SavePropertyData()
		{
			try
			{	
				// Unlike the loading form, this progress form is given the parent form.
				ProgressFormEx frmPrigress = new ProgressFormEx (this.FindForm(), ResourceUtils.GetString ("PROGRESSFORM_DEFAULT_SAVING"), false);

				// PKID is compared as text here, so the two fixed identifiers take branches that
				// save ranges only.
				if (this.ItemDataList.GetItemValueStr ("PKID", "").Equals ("1000003"))
				{
					// Existing ranges are deleted before RANGES is checked, so in these branches
					// an item without a RANGES value ends up with no range rows.
					DataUtils.DeleteFromTable (this.Folder.Component.Computer.Codebase, "PP4_IP_RANGES", "IPACT_ID=" + this.ItemDataList.GetItemValueInt ("PKID", 0), true);

					if (this.ItemDataList.ValueExists ("RANGES"))
					{
						// IP Ranges
						CodeBase.Data4 dataIPrange = new CodeBase.Data4 (this.Folder.Component.Computer.Codebase, "PP4_IP_RANGES");
						if (this.Folder.Component.Computer.Codebase.errorCode != 0)
						{
							frmDataError frmDataErr = new frmDataError (this.Folder.Component.Computer.Codebase);
							frmDataErr.ShowDialog();
							frmDataErr.Dispose();
							return false;
						}
						CodeBase.Field4 fieldIPrangeActionID = new CodeBase.Field4 (dataIPrange, "IPACT_ID");
						CodeBase.Field4 fieldIPrangeStart = new CodeBase.Field4 (dataIPrange, "START");
						CodeBase.Field4 fieldIPrangeStartHelp = new CodeBase.Field4 (dataIPrange, "START_HELP");
						CodeBase.Field4 fieldIPrangeEnd = new CodeBase.Field4 (dataIPrange, "END");
						CodeBase.Field4 fieldIPrangeEndHelp = new CodeBase.Field4 (dataIPrange, "END_HELP");
						CodeBase.Field4 fieldIPrangeIsrange = new CodeBase.Field4 (dataIPrange, "IS_RANGE");

						// The table stays locked for the whole append loop and is unlocked once
						// all rows are written.
						dataIPrange.lockAll();
						foreach (Xceed.Grid.DataRow dataIPAddress in (Xceed.Grid.Collections.DataRowList) this.ItemDataList.GetItemValue ("RANGES"))
						{
							// Each row starts from a blank record, and string values are written
							// with a trailing null character, as every string assign in this file
							// does.
							dataIPrange.appendStart();
							dataIPrange.blank();
							fieldIPrangeActionID.assignInt (this.ItemDataList.GetItemValueInt ("PKID", 0));
							fieldIPrangeStart.assign (dataIPAddress.Cells["START"].Value.ToString().Trim() + '\0');
							// START_HELP holds MiscUtils.FormatDBIP of the start address, the same
							// conversion that ValidateData compares as Int64 to order range ends.
							fieldIPrangeStartHelp.assign (MiscUtils.FormatDBIP (dataIPAddress.Cells["START"].Value.ToString().Trim()) + '\0');
							fieldIPrangeEnd.assign (dataIPAddress.Cells["END"].Value.ToString().Trim() + '\0');

							// A single address has no END, so END_HELP falls back to the start's
							// converted form; a START with an empty END therefore stores equal
							// START_HELP and END_HELP and IS_RANGE 0.
							if (dataIPAddress.Cells["END"].Value.ToString().Length > 0)
							{
								fieldIPrangeEndHelp.assign (MiscUtils.FormatDBIP (dataIPAddress.Cells["END"].Value.ToString().Trim()) + '\0');
							}
							else
							{
								fieldIPrangeEndHelp.assign (MiscUtils.FormatDBIP (dataIPAddress.Cells["START"].Value.ToString().Trim()) + '\0');
							}

							// IS_RANGE is 1 only when the trimmed END text is non-empty.
							fieldIPrangeIsrange.assignInt (dataIPAddress.Cells["END"].Value.ToString().Trim().Length > 0 ? 1 : 0);

							dataIPrange.append();
						}
						dataIPrange.unlock();
						dataIPrange.close();
					}
				}
				else if (this.ItemDataList.GetItemValueStr ("PKID", "").Equals ("100001"))
				{
					// Replaces the range rows in the same way as the first fixed identifier.
					DataUtils.DeleteFromTable (this.Folder.Component.Computer.Codebase, "PP4_IP_RANGES", "IPACT_ID=" + this.ItemDataList.GetItemValueInt ("PKID", 0), true);

					if (this.ItemDataList.ValueExists ("RANGES"))
					{
						// IP Ranges
						CodeBase.Data4 dataIPrange = new CodeBase.Data4 (this.Folder.Component.Computer.Codebase, "PP4_IP_RANGES");
						if (this.Folder.Component.Computer.Codebase.errorCode != 0)
						{
							frmDataError frmDataErr = new frmDataError (this.Folder.Component.Computer.Codebase);
							frmDataErr.ShowDialog();
							frmDataErr.Dispose();
							return false;
						}
						CodeBase.Field4 fieldIPrangeActionID = new CodeBase.Field4 (dataIPrange, "IPACT_ID");
						CodeBase.Field4 fieldIPrangeStart = new CodeBase.Field4 (dataIPrange, "START");
						CodeBase.Field4 fieldIPrangeStartHelp = new CodeBase.Field4 (dataIPrange, "START_HELP");
						CodeBase.Field4 fieldIPrangeEnd = new CodeBase.Field4 (dataIPrange, "END");
						CodeBase.Field4 fieldIPrangeEndHelp = new CodeBase.Field4 (dataIPrange, "END_HELP");
						CodeBase.Field4 fieldIPrangeIsrange = new CodeBase.Field4 (dataIPrange, "IS_RANGE");

						dataIPrange.lockAll();
						foreach (Xceed.Grid.DataRow dataIPAddress in (Xceed.Grid.Collections.DataRowList) this.ItemDataList.GetItemValue ("RANGES"))
						{
							dataIPrange.appendStart();
							dataIPrange.blank();
							fieldIPrangeActionID.assignInt (this.ItemDataList.GetItemValueInt ("PKID", 0));
							fieldIPrangeStart.assign (dataIPAddress.Cells["START"].Value.ToString().Trim() + '\0');
							fieldIPrangeStartHelp.assign (MiscUtils.FormatDBIP (dataIPAddress.Cells["START"].Value.ToString().Trim()) + '\0');
							fieldIPrangeEnd.assign (dataIPAddress.Cells["END"].Value.ToString().Trim() + '\0');

							if (dataIPAddress.Cells["END"].Value.ToString().Length > 0)
							{
								fieldIPrangeEndHelp.assign (MiscUtils.FormatDBIP (dataIPAddress.Cells["END"].Value.ToString().Trim()) + '\0');
							}
							else
							{
								fieldIPrangeEndHelp.assign (MiscUtils.FormatDBIP (dataIPAddress.Cells["START"].Value.ToString().Trim()) + '\0');
							}

							fieldIPrangeIsrange.assignInt (dataIPAddress.Cells["END"].Value.ToString().Trim().Length > 0 ? 1 : 0);

							dataIPrange.append();
						}
						dataIPrange.unlock();
						dataIPrange.close();
					}
				}
				else
				{
					// save general properties
					CodeBase.Data4 dataAntiSpamIPRangeAction = new CodeBase.Data4 (this.Folder.Component.Computer.Codebase, "PP4_IP_ACTIONS");
					if (this.Folder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError frmDataErr = new frmDataError (this.Folder.Component.Computer.Codebase);
						frmDataErr.ShowDialog();
						frmDataErr.Dispose();
						return false;
					}

					// Only the fields this method writes are bound here; the creation date and
					// user are left unchanged.
					CodeBase.Field4 fieldIPrangeActionID = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "IPACT_ID");
					CodeBase.Field4 fieldDesc = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "DESC");
					CodeBase.Field4 fieldEnable = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "ENABLE");

					CodeBase.Field4 fieldPrimaryAction = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "PRI_ACTION");
					CodeBase.Field4 fieldPrimaryActionData = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "PRI_DATA");

					CodeBase.Field4 fieldActionHeader = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "ACT_HEAD");
					CodeBase.Field4 fieldHeaderName = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "HEAD_NAME");
					CodeBase.Field4 fieldHeaderValue = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "HEAD_VALUE");

					CodeBase.Field4 fieldActionTag = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "ACT_TAG");					
					CodeBase.Field4 fieldTagID = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "TAG_ID");

					CodeBase.Field4 fieldActionSCL = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "ACT_SCL");
					CodeBase.Field4 fieldSCLValue = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "SCL_VALUE");

					CodeBase.Field4 fieldActionBlackList = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "ACT_BLKLST");

					CodeBase.Field4 fieldNotSender = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "NOT_SND");
					CodeBase.Field4 fieldNotSenderID = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "SND_ID");

					CodeBase.Field4 fieldNotAdmin = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "NOT_ADM");
					CodeBase.Field4 fieldNotAdminID = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "ADM_ID");

					CodeBase.Field4 fieldNotOther = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "NOT_OTH");
					CodeBase.Field4 fieldNotOtherID = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "OTH_ID");
					CodeBase.Field4 fieldNotOtherAddress = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "OTH_EMAIL");

					CodeBase.Field4 fieldNotRecipient = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "NOT_RCP");
					CodeBase.Field4 fieldNotRecipientID = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "RCP_ID");

					CodeBase.Field4 fieldNotRecManager = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "NOT_MAN");
					CodeBase.Field4 fieldNotRecManagerID = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "MAN_ID");

					CodeBase.Field4 fieldProcessNextAction = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "PROC_NEXT");

					CodeBase.Field4 fieldArchive = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "ARCHIVE");
					CodeBase.Field4 fieldArchiveID = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "ARCHIVE_ID");
					CodeBase.Field4 fieldArchivalSetting = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "ARCH_ALL");

					CodeBase.Field4 fieldLastModifyDate = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "LM_DATE");
					CodeBase.Field4 fieldLastModifyUser = new CodeBase.Field4 (dataAntiSpamIPRangeAction, "LM_USER");

					CodeBase.Relate4set setAntiSpamIPrangeAction = new CodeBase.Relate4set (dataAntiSpamIPRangeAction);

					// load entry
					setAntiSpamIPrangeAction.querySet ("IPACT_ID=" + this.ItemDataList.GetItemValueStr ("PKID", ""));
					// The existing action row is located by PKID, and fields are assigned to this
					// current record, so no new action row is appended.
					setAntiSpamIPrangeAction.top();
					if (setAntiSpamIPrangeAction.eof() == 0)
					{
						dataAntiSpamIPRangeAction.lockAll();

						// With no ACTION value, the primary action, header, tag, SCL, blacklist
						// and notification fields keep what the row already holds.
						PP4_AntiSpamActionInformation actionInformation = (PP4_AntiSpamActionInformation) this.ItemDataList.GetItemValue ("ACTION", null);
	
						if (actionInformation != null)
						{
							// update the actioncode
							fieldPrimaryAction.assignInt (actionInformation.PriAction);

							// PRI_DATA is packed per action type in the format LoadPropertyData
							// parses: code|message, redirect address, folder ID with optional CR,
							// or JUNK or empty. Other action types leave PRI_DATA as it was.
							switch (actionInformation.PriAction)
							{
								case PrimaryAction.REJECT:
									fieldPrimaryActionData.assign (actionInformation.RejectCode + "|" + actionInformation.RejectMessage + '\0');
									break;
								case PrimaryAction.REDIRECT:
									fieldPrimaryActionData.assign (actionInformation.RedirectAddress + '\0');
									break;
								case PrimaryAction.MOVE:
									fieldPrimaryActionData.assign (actionInformation.MoveToFolderID + (actionInformation.SendChallengeResponseRequest ? "CR" : "") + '\0');
									break;
								case PrimaryAction.MOVETOJUNK:
									fieldPrimaryActionData.assign ((actionInformation.MoveToSpamFolder ? "JUNK" : "") + '\0');
									break;
							}

							fieldActionHeader.assignInt (actionInformation.AddHeader ? 1 : 0);
							fieldHeaderName.assign (actionInformation.HeaderName + '\0');
							fieldHeaderValue.assign (actionInformation.HeaderValue + '\0');

							fieldActionTag.assignInt (actionInformation.AddTag ? 1 : 0);
							fieldTagID.assignInt (actionInformation.AddTagID);

							fieldActionSCL.assignInt (actionInformation.SetSCL ? 1 : 0);
							fieldSCLValue.assignInt (actionInformation.SCLValue);

							// The two blacklist flags pick one of four AntiSpamBlacklisting
							// values: the first flag only, the second only, both, or neither.
							if (actionInformation.AddToBlacklist && !actionInformation.AddToBlacklistIP)
							{
								fieldActionBlackList.assignInt (AntiSpamBlacklisting.HEADER);
							}
							else if (!actionInformation.AddToBlacklist && actionInformation.AddToBlacklistIP)
							{
								fieldActionBlackList.assignInt (AntiSpamBlacklisting.IP);
							}
							else if (actionInformation.AddToBlacklist && actionInformation.AddToBlacklistIP)
							{
								fieldActionBlackList.assignInt (AntiSpamBlacklisting.BOTH);
							}
							else
							{
								fieldActionBlackList.assignInt (AntiSpamBlacklisting.NONE);
							}

							fieldNotSender.assignInt (actionInformation.NotSender ? 1 : 0);
							fieldNotSenderID.assignInt (actionInformation.NotSenderID);

							fieldNotAdmin.assignInt (actionInformation.NotAdmin ? 1 : 0);
							fieldNotAdminID.assignInt (actionInformation.NotAdminID);

							fieldNotOther.assignInt (actionInformation.NotOther ? 1 : 0);
							fieldNotOtherID.assignInt (actionInformation.NotOtherID);
							fieldNotOtherAddress.assign (actionInformation.NotOtherAddress + '\0');

							fieldNotRecipient.assignInt (actionInformation.NotRecipient ? 1 : 0);
							fieldNotRecipientID.assignInt (actionInformation.NotRecipientID);

							fieldNotRecManager.assignInt (actionInformation.NotRecipientManager ? 1 : 0);
							fieldNotRecManagerID.assignInt (actionInformation.NotRecipientManagerID);

						}

						// general properties
						fieldDesc.assignUnicode (this.ItemDataList.GetItemValueStr ("DESC", ""));
						// ENABLED defaults to true when the wizard never set it.
						fieldEnable.assignInt (this.ItemDataList.GetItemValueBool ("ENABLED", true) ? 1 : 0);

						// these are always update
						fieldProcessNextAction.assignInt (1);

						// archiving properties
						fieldArchive.assignInt (this.ItemDataList.GetItemValueBool ("ENABLE_ARCHIVING", false) ? 1 : 0);
						// ARCHIVE_ID defaults to 0 when none was chosen.
						fieldArchiveID.assignInt (this.ItemDataList.GetItemValueInt ("ARCHIVE_ID", 0));
						// ARCH_ALL is written inverted, 0 for a triggered archive and 1 otherwise,
						// matching how LoadPropertyData reads it.
						fieldArchivalSetting.assignInt (this.ItemDataList.GetItemValueBool ("ARCHIVE_TRIGGERED", false) ? 0 : 1);

						// last modify information
						fieldLastModifyDate.assign (DateTime.Now.ToString ("yyyyMMddHHmmss") + '\0');
						// LM_DATE has just been set to the current local time as a 14-digit
						// yyyyMMddHHmmss string, and LM_USER takes the Username of
						// Folder.Component.Computer.User.
						fieldLastModifyUser.assignUnicode (this.Folder.Component.Computer.User.Username);

						// The action row is unlocked before the range table is touched.
						dataAntiSpamIPRangeAction.unlock();

						if (this.ItemDataList.ValueExists ("RANGES"))
						{
							// Unlike the fixed branches, existing ranges are deleted here only
							// when a RANGES value exists.
							DataUtils.DeleteFromTable (this.Folder.Component.Computer.Codebase, "PP4_IP_RANGES", "IPACT_ID=" + this.ItemDataList.GetItemValueInt ("PKID", 0), true);

							// IP Ranges
							CodeBase.Data4 dataIPrange = new CodeBase.Data4 (this.Folder.Component.Computer.Codebase, "PP4_IP_RANGES");
							if (this.Folder.Component.Computer.Codebase.errorCode != 0)
							{
								frmDataError frmDataErr = new frmDataError (this.Folder.Component.Computer.Codebase);
								frmDataErr.ShowDialog();
								frmDataErr.Dispose();
								return false;
							}
							CodeBase.Field4 fieldRangeActionID = new CodeBase.Field4 (dataIPrange, "IPACT_ID");
							CodeBase.Field4 fieldIPrangeStart = new CodeBase.Field4 (dataIPrange, "START");
							CodeBase.Field4 fieldIPrangeStartHelp = new CodeBase.Field4 (dataIPrange, "START_HELP");
							CodeBase.Field4 fieldIPrangeEnd = new CodeBase.Field4 (dataIPrange, "END");
							CodeBase.Field4 fieldIPrangeEndHelp = new CodeBase.Field4 (dataIPrange, "END_HELP");
							CodeBase.Field4 fieldIPrangeIsrange = new CodeBase.Field4 (dataIPrange, "IS_RANGE");

							dataIPrange.lockAll();
							foreach (Xceed.Grid.DataRow dataIPAddress in (Xceed.Grid.Collections.DataRowList) this.ItemDataList.GetItemValue ("RANGES"))
							{
								dataIPrange.appendStart();
								dataIPrange.blank();
								fieldRangeActionID.assignInt (this.ItemDataList.GetItemValueInt ("PKID", 0));
								// Cell text is written as it stands in this branch, without the
								// Trim that the fixed-identifier branches apply.
								fieldIPrangeStart.assign (dataIPAddress.Cells["START"].Value.ToString() + '\0');
								fieldIPrangeStartHelp.assign (MiscUtils.FormatDBIP (dataIPAddress.Cells["START"].Value.ToString()) + '\0');
								fieldIPrangeEnd.assign (dataIPAddress.Cells["END"].Value.ToString() + '\0');

								if (dataIPAddress.Cells["END"].Value.ToString().Length > 0)
								{
									fieldIPrangeEndHelp.assign (MiscUtils.FormatDBIP (dataIPAddress.Cells["END"].Value.ToString()) + '\0');
								}
								else
								{
									fieldIPrangeEndHelp.assign (MiscUtils.FormatDBIP (dataIPAddress.Cells["START"].Value.ToString()) + '\0');
								}

								// IS_RANGE here tests the untrimmed END text.
								fieldIPrangeIsrange.assignInt (dataIPAddress.Cells["END"].Value.ToString().Length > 0 ? 1 : 0);

								dataIPrange.append();
							}
							dataIPrange.unlock();
							dataIPrange.close();
						}
					}
					else
					{
						// A missing action row is reported as a writing error, and nothing is
						// saved.
						setAntiSpamIPrangeAction.free();
						dataAntiSpamIPRangeAction.close();

						frmPrigress.CloseIt();
						MessageBox.Show (this, ResourceUtils.GetString ("ALLFORMS_ERR_DB_WRITING", "Failed to write entry"), ResourceUtils.GetString ("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					setAntiSpamIPrangeAction.free();
					dataAntiSpamIPRangeAction.close();
				}
				// The progress form is closed here on every path that reaches the end of the try
				// block.
				frmPrigress.CloseIt();
			}
			catch (Exception ex)
			{
				frmException frmErr = new frmException (ex, this.Folder.Component);
				frmErr.ShowDialog();
			}

			return true;
		}
		#endregion

		/// <summary>
		/// Cancels committing the insertion row while START is null or empty, so no grid row exists
		/// without a start address. A null END is replaced by an empty string so that later
		/// ToString calls on END in ValidateData and SavePropertyData do not meet null.
		/// </summary>
		private void insertionRow1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if (sender is Xceed.Grid.InsertionRow)
				{
					Xceed.Grid.InsertionRow insertionRow = (Xceed.Grid.InsertionRow) sender;
					if (insertionRow.Cells["START"].Value == null || insertionRow.Cells["START"].Value.ToString().Length == 0)
					{
						e.Cancel = true;
						return;
					}

					if (insertionRow.Cells["END"].Value == null)
						insertionRow.Cells["END"].Value = "";
				}
			}
			catch (Exception ex)
			{
				frmException frmErr = new frmException (ex, this.Folder.Component);
				frmErr.ShowDialog();
			}
		}

		/// <summary>
		/// Does nothing while the insertion row is being edited, so Delete cannot remove rows
		/// during typing. Otherwise Delete removes selected rows by taking the first one on each
		/// pass until SelectedRows is empty, which depends on Remove also taking the row out of
		/// that collection. The grid's selection mode is One, so this is normally a single row.
		/// </summary>
		private void gridItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (this.insertionRow1.IsBeingEdited)
				{
					return;
				}

				if (e.KeyData == Keys.Delete)
				{
					while (this.gridItems.SelectedRows.Count > 0)
					{
						this.gridItems.SelectedRows[0].Remove();
					}
				}
			}
			catch (Exception ex)
			{
				frmException frmErr = new frmException (ex, this.Folder.Component);
				frmErr.ShowDialog();
			}
		}

		#region Component Designer generated code
		/// 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// 
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1_IPRNG));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.lblIPRanges = new System.Windows.Forms.Label();
			this.gridItems = new Xceed.Grid.GridControl();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.colStart = new Xceed.Grid.Column();
			this.colEnd = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle3 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.insertionRow1 = new Xceed.Grid.InsertionRow();
			this.cellinsertionRow1START = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1END = new Xceed.Grid.InsertionCell();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelCaption.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).BeginInit();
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
			// lblIPRanges
			// 
			this.lblIPRanges.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblIPRanges.Location = new System.Drawing.Point(0, 32);
			this.lblIPRanges.Name = "lblIPRanges";
			this.lblIPRanges.Size = new System.Drawing.Size(480, 16);
			this.lblIPRanges.TabIndex = 12;
			this.lblIPRanges.Text = "ip ranges:";
			// 
			// gridItems
			// 
			this.gridItems.Columns.Add(this.colStart);
			this.gridItems.Columns.Add(this.colEnd);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle3);
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridItems.HeaderRows.Add(this.insertionRow1);
			this.gridItems.Location = new System.Drawing.Point(0, 48);
			this.gridItems.Name = "gridItems";
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.Size = new System.Drawing.Size(480, 276);
			this.gridItems.TabIndex = 13;
			this.gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyDown);
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Height = 16;
			// 
			// colStart
			// 
			this.colStart.SortDirection = Xceed.Grid.SortDirection.None;
			this.colStart.VisibleIndex = 0;
			this.colStart.Initialize("START", typeof(string));
			// 
			// colEnd
			// 
			this.colEnd.SortDirection = Xceed.Grid.SortDirection.None;
			this.colEnd.VisibleIndex = 1;
			this.colEnd.Width = 100;
			this.colEnd.Initialize("END", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("START");
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.Initialize("START");
			// 
			// cellcolumnManagerRow1column11
			// 
			this.cellcolumnManagerRow1column11.Initialize("END");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.Initialize("END");
			// 
			// visualGridElementStyle1
			// 
			this.visualGridElementStyle1.BackColor = System.Drawing.Color.White;
			// 
			// visualGridElementStyle3
			// 
			this.visualGridElementStyle3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			// 
			// insertionRow1
			// 
			this.insertionRow1.Cells.Add(this.cellinsertionRow1START);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1END);
			this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
			// 
			// cellinsertionRow1START
			// 
			this.cellinsertionRow1START.Initialize("START");
			// 
			// cellinsertionRow1END
			// 
			this.cellinsertionRow1END.Initialize("END");
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 324);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(480, 4);
			this.panel1.TabIndex = 14;
			// 
			// ucStep1_IPRNG
			// 
			this.Controls.Add(this.gridItems);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblIPRanges);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep1_IPRNG";
			this.Size = new System.Drawing.Size(480, 328);
			this.panelCaption.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
