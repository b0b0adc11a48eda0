/*
 * Edits the list of file names for a filter, either as step 2 of 3 in the filter wizard or as a
 * single properties page. Each grid row holds the visible FILE text and four hidden columns:
 * REC_NO (the element's record number in PP4_FILTER_ELEMS, 0 if not yet stored) and the NEW_ROW,
 * CHANGED_ROW and DEL_ROW flags. In wizard mode Init copies rows in from the ItemDataList entry
 * "FILES" and ValidateData writes the grid back to it. In properties mode LoadPropertyData fills
 * the grid and ItemDataList from PP4_FILTERS and PP4_FILTER_ELEMS, and SavePropertyData walks
 * "FILES" and deletes, appends or rewrites element records according to each row's flags. The edit
 * handlers set those flags, and exceptions are shown in a frmException dialog rather than passed
 * to the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

using System.Drawing;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.Grid;
using Xceed.Grid.Collections;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using CodeBase;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ToolBar;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// User control for the file name step of the filter wizard
    /// </summary>
    public class ucStep2_file : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
    {
        private System.Windows.Forms.Panel panelCaption;
        private System.Windows.Forms.Label lblDesc;
        private Xceed.SmartUI.Controls.ToolBar.SmartToolBar tbMain;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolImport;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolExport;
        private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep2;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolPack;
        /// <summary>
        /// Owns the toolbar so that Dispose can release it along with the other designer
        /// components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hidden at run time; it only holds the image that Init hands to the wizard frame as the
        /// caption image.
        /// </summary>
        private System.Windows.Forms.PictureBox picCaption;
        private Xceed.Grid.GridControl gridItems;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private Xceed.Grid.DataRow dataRowTemplate1;
        /// <summary>
        /// Visible column for the file name text; its field name "FILE" is the key used throughout
        /// the load, save and edit handlers.
        /// </summary>
        private Xceed.Grid.Column colFile;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
        private Xceed.Grid.DataCell celldataRowTemplate1column1;
        /// <summary>
        /// Header row where new names are typed; its EndingEdit handler marks committed entries as
        /// new rows.
        /// </summary>
        private Xceed.Grid.InsertionRow insertionRow1;
        private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
        private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
        /// <summary>
        /// Hidden column for the physical record number in PP4_FILTER_ELEMS. A value above 0 means
        /// the row already exists on disk and can be reached with go().
        /// </summary>
        private Xceed.Grid.Column colRecNo;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
        private Xceed.Grid.InsertionCell cellinsertionRow1column1;
        private Xceed.Grid.DataCell celldataRowTemplate1column11;
        /// <summary>
        /// Hidden flag set for rows entered through the insertion row; SavePropertyData appends
        /// these as new records.
        /// </summary>
        private Xceed.Grid.Column colNewRow;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
        private Xceed.Grid.InsertionCell cellinsertionRow1column11;
        private Xceed.Grid.DataCell celldataRowTemplate1column12;
        /// <summary>
        /// Hidden flag set whenever a data row edit is committed; for stored rows it makes
        /// SavePropertyData rewrite the record in place.
        /// </summary>
        private Xceed.Grid.Column colChangedRow;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
        private Xceed.Grid.InsertionCell cellinsertionRow1column12;
        private Xceed.Grid.DataCell celldataRowTemplate1column13;
        /// <summary>
        /// Hidden flag set by the Delete key; the row stays in the grid and is only removed from
        /// disk by SavePropertyData.
        /// </summary>
        private Xceed.Grid.Column colDelRow;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
        private Xceed.Grid.InsertionCell cellinsertionRow1column13;
        private Xceed.Grid.DataCell celldataRowTemplate1column14;
        private Xceed.Grid.InsertionCell cellinsertionRow1FILE;

        /// <summary>
        /// <c>ucStep2_file()</c> C'tor 
        /// </summary>
        public ucStep2_file()
        {
            try
            {
                // Creates the controls first; the size restore and the text assignments below need
                // them to exist.
                InitializeComponent();

                // Restores a previously saved size for this control; Dispose stores the size again
                // when the control is torn down.
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

                // Init
                lblDesc.Text = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_FILE_LBLDESC");

                // Toolbar tools get localized tooltips only; their images come from the designer
                // resources.
                toolImport.ToolTipText = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_FILE_BTNIMPORT");
                toolExport.ToolTipText = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_FILE_BTNEXPORT");
                toolPack.ToolTipText = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_FILE_BTNPACK");

                colFile.Title = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_FILE_COLFILENAME");
                // Leaves 50 pixels of the grid beside the file column. At the designer width of
                // 568 this gives 518, but a restored size can change the grid width first.
                colFile.Width = gridItems.Width - 50;
            }
            catch (Exception Ex)
            {
                // A failure here leaves the control partly initialised; the error is shown and
                // construction still completes.
                frmException ffrmExc = new frmException(Ex);
                ffrmExc.ShowDialog();
            }
        }

        /// <summary>
        /// <c>Dispose()</c> Dispose resources
        /// </summary>
        /// <param name="disposing">
        /// Set to true to dispose managed resources
        /// </param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Saves the size only on an explicit dispose, before the components are released.
                if (disposing)
                {
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

                    if (components != null)
                        components.Dispose();
                }

                // Call base
                base.Dispose(disposing);
            }
            catch (Exception Ex)
            {
                // Errors while disposing are shown in a dialog, and base disposal may be skipped
                // if the save step throws.
                frmException ffrmExc = new frmException(Ex, Folder.Component);
                ffrmExc.ShowDialog();
            }
        }

        /// <summary>
        /// <c>Init()</c> Init the UC 
        /// </summary>
        /// <param name="FormCaption">
        /// Form caption
        /// </param>
        /// <param name="WizardCaption">
        /// Wizard caption (for the header)
        /// </param>
        /// <param name="StepIndex">
        /// Step index value
        /// </param>
        /// <param name="StepCount">
        /// Total step count value
        /// </param>
        /// <param name="EnableBack">
        /// Enable back button
        /// </param>
        /// <param name="EnableNext">
        /// Enable next button
        /// </param>
        public override void Init(out string FormCaption, 
                                  out string WizardCaption, 
                                  out Image CaptionImage, 
                                  out int StepIndex, 
                                  out int StepCount, 
                                  out bool EnableBack, 
                                  out bool EnableNext)
        {
            // The step position is fixed at 2 of 3 and fed into the form caption resource as its
            // two arguments.
            StepIndex = 2;
            StepCount = 3;
            // Reuses the hidden picture box's image as the caption image for the wizard header.
            CaptionImage = picCaption.Image;

            FormCaption = ResourceUtils.GetString("PP4_FILTERS_WIZARD_CAPTION", StepIndex.ToString(), StepCount.ToString());
            WizardCaption = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_FILE_CAPTION");

            // All out values are set before the try block, so they are assigned even when loading
            // the rows throws and the error is swallowed.
            EnableBack = true;
            EnableNext = true;

            try
            {
                // Load data from itemdatalist
                if (ItemDataList.ValueExists("FILES") && !PropertiesMode)
                {
                    // Each cell is copied by its FieldName, so the hidden REC_NO and flag values
                    // travel with the file name. In properties mode this copy is skipped because
                    // LoadPropertyData fills the grid directly.
                    foreach (DataRow oRow in (DataRowList)ItemDataList.GetItemValue("FILES"))
                    {
                        DataRow newRow = gridItems.DataRows.AddNew();

                        foreach (Cell oCell in oRow.Cells)                        
                            newRow.Cells[oCell.FieldName].Value = oCell.Value;

                        // Commits the new grid row after all of its cells are filled.
                        newRow.EndEdit();
                    }
                }

                // In properties mode we don't need the caption bar for this step because we only display
                // one single step (no wizard)
                if (PropertiesMode)
                {
                    // A properties page shows one step on its own, so the wizard description panel
                    // is hidden.
                    panelCaption.Visible = false;
                }
            }
            catch (Exception Ex)
            {
                frmException ffrmExc = new frmException(Ex, Folder.Component);
                ffrmExc.ShowDialog();
            }
        }

        /// <summary>
        /// <c>ValidateData()</c> Validate data of this step 
        /// </summary>
        /// <param name="ShowMessages">
        /// Flag to show validation messages
        /// </param>
        /// <returns>
        /// True if data is valid otherwise false
        /// </returns>
        public override bool ValidateData(bool ShowMessages)
        {
            try
            {
                // Commits a half-typed insertion row first, so that the name reaches DataRows
                // before the grid is stored under "FILES". Rows marked for deletion stay in
                // DataRows, so they are stored too and count toward the emptiness check.
                if (insertionRow1.IsBeingEdited)
                    insertionRow1.EndEdit();

                // Set itemdat
                ItemDataList.UpdateItem("FILES", gridItems.DataRows, null);

                // Make sure there is at least one entry 
                if (gridItems.DataRows.Count == 0)
                {
                    // An empty list is not rejected outright. With messages the user confirms with
                    // Yes to continue, and No keeps the step open. Without messages an empty list
                    // passes.
                    if (ShowMessages)
                    {
                        DialogResult oRes = MessageBox.Show(this,
                                                            ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_FILE_VALIDATION_NOFILENAMESPECIFIED"),
                                                            ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),
                                                            MessageBoxButtons.YesNo,
                                                            MessageBoxIcon.Warning);

                        if (oRes == DialogResult.No)
                            return false;
                    }
                }
            }
            catch (Exception Ex)
            {
                frmException ffrmExc = new frmException(Ex, Folder.Component);
                ffrmExc.ShowDialog();
            }

            // Data validated ok
            return true;
        }

        /// <summary>
        /// <c>GetNextStep()</c> Returns an instance of the next step UC 
        /// </summary>
        public override BaseUCWizard GetNextStep()
        {
            try
            {
                // Each call builds a new step instance. Data moves between steps only through
                // ItemDataList, not through this control's grid.
                return new ucStep3();
            }
            catch (Exception Ex)
            {
                // On failure the error is shown and null is returned to the wizard.
                frmException ffrmExc = new frmException(Ex, Folder.Component);
                ffrmExc.ShowDialog();
            }

            // Not reached
            return null;
        }

        /// <summary>
        /// <c>GetPrevStep()</c> Returns an instance of the previous step UC 
        /// </summary>
        public override BaseUCWizard GetPrevStep()
        {
            try
            {
                // Same pattern as GetNextStep: a new first-step control is created each time.
                return new ucStep1();
            }
            catch (Exception Ex)
            {
                frmException ffrmExc = new frmException(Ex, Folder.Component);
                ffrmExc.ShowDialog();
            }

            // Not reached
            return null;
        }

        /// <summary>
        /// <c>LoadPropertyData()</c> Init the UC for property view
        /// </summary>
        /// <param name="ItemIdentifier">
        /// Identifier of the individual item (ID of e.g. a template, a rule, etc.)
        /// </param>        
        public override bool LoadPropertyData(string ItemIdentifier)
        {
            try
            {
                // The progress form is closed at the end of a successful load or before the
                // not-found message.
                ProgressFormEx Progress = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

                // Header fields default to empty strings if no record is read.
                string sName = "";
                string sDesc = "";
                string sCreatedDate = "";
                string sCreator = "";
                string sModifiedDate = "";
                string sModifier = "";

                // Only a numeric identifier goes into the query expression
                int iFilterId;
                // TryParse leaves 0 for non-numeric text, so the query becomes "FLT_ID=0". For
                // "42" the query is "FLT_ID=42".
                int.TryParse(ItemIdentifier, out iFilterId);

                // Open database
                Data4 workData = new Data4(Folder.Component.Computer.Codebase, "PP4_FILTERS");
                // The shared Codebase object reports open failures through errorCode; any non-zero
                // value shows the data error dialog and aborts the load.
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError ffrmDataError = new frmDataError(Folder.Component.Computer.Codebase);
                    ffrmDataError.ShowDialog();
                    ffrmDataError.Dispose();
                    return false;
                }

                // Define fields
                Field4 f_PKID = new Field4(workData, "FLT_ID");
                // Each Field4 is bound by name to the table's current record, so reading them
                // after top() returns the matched filter's values.
                Field4 f_NAME = new Field4(workData, "NAME");
                Field4 f_DESC = new Field4(workData, "DESC");
                Field4 f_C_DATE = new Field4(workData, "C_DATE");
                Field4 f_C_USER = new Field4(workData, "C_USER");
                Field4 f_LM_DATE = new Field4(workData, "LM_DATE");
                Field4 f_LM_USER = new Field4(workData, "LM_USER");

                // The query selects the filter header with this ID; top() moves to the first
                // match, and eof() returning 0 means a record was found.
                Relate4set workRel = new Relate4set(workData);
                workRel.querySet("FLT_ID=" + iFilterId);
                workRel.top();
                if (workRel.eof() == 0)
                {
                    // All header values, dates included, are read as strings and passed on
                    // unchanged into ItemDataList.
                    sName = f_NAME.str();
                    sDesc = f_DESC.str();
                    sCreatedDate = f_C_DATE.str();
                    sCreator = f_C_USER.str();
                    sModifiedDate = f_LM_DATE.str();
                    sModifier = f_LM_USER.str();
                }
                else
                {
                    // With no matching header the load stops with an error message and returns
                    // false; the grid and ItemDataList are left unchanged.
                    Progress.CloseIt();
                    MessageBox.Show(this,
                                    ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read template entry"),
                                    ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return false;
                }

                // Release relation
                workRel.free();
                // The filter table is closed before the element table is opened on the same
                // Codebase object.
                workData.close();

                // Load separate data (elements)
                Data4 workData2 = new Data4(Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS");
                // Same open check as for the header table, applied to the element table.
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError ffrmDataError = new frmDataError(Folder.Component.Computer.Codebase);
                    ffrmDataError.ShowDialog();
                    ffrmDataError.Dispose();
                    return false;
                }

                Field4 f_PKID2 = new Field4(workData2, "FLT_ID");
                // DATA holds the file name as entered; the other element fields are written by
                // SavePropertyData and not read here.
                Field4 f_DATA = new Field4(workData2, "DATA");

                Relate4set workRel2 = new Relate4set(workData2);
                // Selects every element record that belongs to this filter, in query order.
                workRel2.querySet("FLT_ID=" + iFilterId);
                workRel2.top();
                // Walks the matches one record at a time with skip(1) until eof() reports the end.
                while (workRel2.eof() == 0)
                {
                    // Records flagged as deleted are skipped, which hides the rows that
                    // SavePropertyData removed with deleteRec.
                    if (workData2.deleted() == 0)
                    {
                        // Load data
                        DataRow newRow = gridItems.DataRows.AddNew();
                        // REC_NO keeps the physical record number for later go() calls. All three
                        // flags start false, so an untouched row causes no write on save.
                        newRow.Cells["FILE"].Value = f_DATA.str();
                        newRow.Cells["REC_NO"].Value = workData2.recNo();
                        newRow.Cells["NEW_ROW"].Value = false;
                        newRow.Cells["CHANGED_ROW"].Value = false;
                        newRow.Cells["DEL_ROW"].Value = false;
                        newRow.EndEdit();
                    }

                    // Move to next row
                    workRel2.skip(1);
                }

                // Release resources
                workRel2.free();
                workData2.close();

                // PKID is stored as an int; SavePropertyData uses it both to find the header and
                // to stamp FLT_ID on new elements.
                ItemDataList.UpdateItem("PKID", Convert.ToInt32(ItemIdentifier));
                ItemDataList.UpdateItem("NAME", sName);
                ItemDataList.UpdateItem("DESC", sDesc);
                ItemDataList.UpdateItem("C_DATE", sCreatedDate);
                ItemDataList.UpdateItem("C_USER", sCreator);
                ItemDataList.UpdateItem("LM_DATE", sModifiedDate);
                ItemDataList.UpdateItem("LM_USER", sModifier);

                // Load data into itemdatalist
                ItemDataList.UpdateItem("FILES", gridItems.DataRows);

                // Closing the progress form here marks a completed load; the method returns true
                // afterwards.
                Progress.CloseIt();
            }
            catch (Exception Ex)
            {
                frmException ffrmExc = new frmException(Ex, Folder.Component);
                ffrmExc.ShowDialog();
            }

            // DONE
            return true;
        }

        /// <summary>
        /// <c>SavePropertyData()</c> Save entity in property mode 
        /// </summary>
        public override bool SavePropertyData()
        {
            try
            {
                // This progress form is owned by the hosting form and counts rows as they are
                // written.
                ProgressFormEx Progress = new ProgressFormEx(FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

                // Open database
                Data4 workData = new Data4(Folder.Component.Computer.Codebase, "PP4_FILTERS");
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError ffrmDataError = new frmDataError(Folder.Component.Computer.Codebase);
                    ffrmDataError.ShowDialog();
                    ffrmDataError.Dispose();
                    return false;
                }

                // Define fields
                Field4 f_DESC = new Field4(workData, "DESC");
                Field4 f_LM_DATE = new Field4(workData, "LM_DATE");
                Field4 f_LM_USER = new Field4(workData, "LM_USER");

                Relate4set workRel = new Relate4set(workData);
                // Finds the header by the PKID stored in ItemDataList, with 0 as the default when
                // none is stored.
                workRel.querySet("FLT_ID=" + ItemDataList.GetItemValueInt("PKID", 0));
                workRel.top();
                if (workRel.eof() == 0)
                {
                    // Locks the table around the assignments. Only the description and the
                    // last-modified fields change here; the name and creation fields are left as
                    // stored.
                    workData.lockAll();
                    // DESC is written as Unicode followed by two zero characters.
                    f_DESC.assignUnicode(ItemDataList.GetItemValueStr("DESC", "") + "\0\0");
                    // The modified time is a 14-digit local timestamp, year through second,
                    // followed by one zero character.
                    f_LM_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    f_LM_USER.assignUnicode(Folder.Component.Computer.User.Username);
                    workData.unlock();
                }
                else
                {
                    // A missing header stops the save before any element record is touched.
                    Progress.CloseIt();
                    MessageBox.Show(this,
                                    ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write template entry"),
                                    ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return false;
                }

                // Release relation
                workRel.free();
                workData.close();


                // Save element data in separate datafile
                Data4 workData2 = new Data4(Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS");
                // Same open check as for the header table, applied to the element table.
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError ffrmDataError = new frmDataError(Folder.Component.Computer.Codebase);
                    ffrmDataError.ShowDialog();
                    ffrmDataError.Dispose();
                    return false;
                }

                Field4 f_PKID2 = new Field4(workData2, "FLT_ID");
                Field4 f_DATA2 = new Field4(workData2, "DATA");
                Field4 f_DATA2_2 = new Field4(workData2, "DATA2");
                // Besides the original text, each element stores a lowercase copy and hashes of
                // both, and the derived fields below are filled from them.
                Field4 f_DATA2_HASH = new Field4(workData2, "DATA_HASH");
                Field4 f_DATA2_HASH2 = new Field4(workData2, "DATA_HASH2");
                Field4 f_DATA2_ALT_HASH = new Field4(workData2, "ALT_HASH");
                Field4 f_DATA2_ALT_HASH2 = new Field4(workData2, "ALT_HASH2");
                Field4 f_DATA2_REGEX = new Field4(workData2, "DATA_REGEX");
                Field4 f_IS_REGEX = new Field4(workData2, "IS_REGEX");
                Field4 f_HAS_WLDCRD = new Field4(workData2, "HAS_WLDCRD");
                Field4 f_CASE_SENS = new Field4(workData2, "CASE_SENS");
                Field4 f_MULTI_CNT = new Field4(workData2, "MULTI_CNT");
                Field4 f_SCORE = new Field4(workData2, "SCORE");

                // Save files
                if (ItemDataList.ValueExists("FILES"))
                {
                    // The progress bar range equals the number of rows in "FILES", and every row
                    // steps it once.
                    Progress.ShowStatus((ItemDataList.GetItemValue("FILES") as DataRowList).Count);

                    // One lock covers the whole loop; it is released after the last row.
                    workData2.lockAll();

                    foreach (DataRow oDataRow in (DataRowList) ItemDataList.GetItemValue("FILES"))
                    {
                        // Rows with a null FILE are skipped entirely; they only advance the
                        // progress bar.
                        if (oDataRow.Cells["FILE"].Value != null)
                        {
                            // A non-empty name goes through the flag checks below. An empty name,
                            // for example one cleared during editing, deletes the stored record
                            // when REC_NO is above 0.
                            if (oDataRow.Cells["FILE"].Value.ToString().Length > 0)
                            {
                                // DEL_ROW is checked first, so a row added and then deleted before
                                // saving (REC_NO 0) is never appended. The (bool) casts expect
                                // every flag cell to hold a bool, as LoadPropertyData and the
                                // insertion row handler set them.
                                if ((bool) oDataRow.Cells["DEL_ROW"].Value == true)
                                {
                                    // Row deleted (maybe new or existing row, but we simply have
                                    // to delete the record if exists (REC_NO != 0)
                                    if (Convert.ToInt32(oDataRow.Cells["REC_NO"].Value) > 0)
                                    {
                                        // Positions on the stored record and marks it deleted;
                                        // LoadPropertyData then skips it.
                                        workData2.go(Convert.ToInt32(oDataRow.Cells["REC_NO"].Value));
                                        workData2.deleteRec();
                                    }
                                }
                                else if ((bool) oDataRow.Cells["NEW_ROW"].Value == true)
                                {
                                    // New row
                                    workData2.appendStart();
                                    // Clears the append buffer, so no field keeps a value from the
                                    // record that was current before.
                                    workData2.blank();
                                    // Links the new element to the filter through its PKID.
                                    f_PKID2.assignInt(ItemDataList.GetItemValueInt("PKID", 0));
                                    // Inserted rows carry both NEW_ROW and CHANGED_ROW, and since
                                    // NEW_ROW is tested before CHANGED_ROW such rows are appended
                                    // and not updated.
                                    f_DATA2.assignUnicode(oDataRow.Cells["FILE"].Value.ToString());
                                    f_DATA2_2.assign(oDataRow.Cells["FILE"].Value.ToString().ToLower());
                                    // HASH and HASH2 store the string hash code of the original
                                    // and of the lowercase text as integers.
                                    f_DATA2_HASH.assignInt(oDataRow.Cells["FILE"].Value.ToString().GetHashCode());
                                    f_DATA2_HASH2.assignInt(oDataRow.Cells["FILE"].Value.ToString().ToLower().GetHashCode());
                                    // The two alternative hashes come from MiscUtils and are
                                    // written as text followed by one zero character.
                                    f_DATA2_ALT_HASH.assign(MiscUtils.GetAltHashCode(oDataRow.Cells["FILE"].Value.ToString()) + "\0");
                                    f_DATA2_ALT_HASH2.assign(MiscUtils.GetAltHashCode(oDataRow.Cells["FILE"].Value.ToString().ToLower()) + "\0");
                                    // Case sensitivity, multi count, regex flag and score are
                                    // reset to 0 for file-name elements.
                                    f_CASE_SENS.assignInt(0);
                                    f_MULTI_CNT.assignInt(0);
                                    f_IS_REGEX.assignInt(0);
                                    f_SCORE.assignInt(0);
                                    // Only names with a wildcard get a regex mask built by
                                    // MiscUtils; otherwise the regex field is set to an empty
                                    // string.
                                    bool bHasWildcard = MiscUtils.StringHasWildcard(oDataRow.Cells["FILE"].Value.ToString());
                                    f_HAS_WLDCRD.assignInt(bHasWildcard ? 1 : 0);
                                    if (bHasWildcard)
                                    {
                                        string sFReg = MiscUtils.CreateAttachEmailRegexMask(oDataRow.Cells["FILE"].Value.ToString());
                                        f_DATA2_REGEX.assignUnicode(sFReg);                                        
                                    }
                                    else
                                        f_DATA2_REGEX.assignUnicode("");

                                    // Writes the prepared record to the element table.
                                    workData2.append();
                                }
                                else if ((bool) oDataRow.Cells["CHANGED_ROW"].Value == true)
                                {
                                    // Change of an existing row
                                    if (Convert.ToInt32(oDataRow.Cells["REC_NO"].Value) > 0)
                                    {
                                        // Move to record
                                        workData2.go(Convert.ToInt32(oDataRow.Cells["REC_NO"].Value));

                                        // Modified row           
                                        f_DATA2.assignUnicode(oDataRow.Cells["FILE"].Value.ToString());
                                        // A changed stored row rewrites the same derived fields as
                                        // an append in its existing record; FLT_ID is left as it
                                        // was. Changed rows with REC_NO 0 are not written.
                                        f_DATA2_2.assign(oDataRow.Cells["FILE"].Value.ToString().ToLower());
                                        f_DATA2_HASH.assignInt(oDataRow.Cells["FILE"].Value.ToString().GetHashCode());
                                        f_DATA2_HASH2.assignInt(oDataRow.Cells["FILE"].Value.ToString().ToLower().GetHashCode());
                                        f_DATA2_ALT_HASH.assign(MiscUtils.GetAltHashCode(oDataRow.Cells["FILE"].Value.ToString()) + "\0");
                                        f_DATA2_ALT_HASH2.assign(MiscUtils.GetAltHashCode(oDataRow.Cells["FILE"].Value.ToString().ToLower()) + "\0");
                                        f_CASE_SENS.assignInt(0);
                                        f_MULTI_CNT.assignInt(0);
                                        f_IS_REGEX.assignInt(0);
                                        f_SCORE.assignInt(0);
                                        bool bHasWildcard = MiscUtils.StringHasWildcard(oDataRow.Cells["FILE"].Value.ToString());
                                        f_HAS_WLDCRD.assignInt(bHasWildcard ? 1 : 0);
                                        if (bHasWildcard)
                                        {
                                            string sFReg = MiscUtils.CreateAttachEmailRegexMask(oDataRow.Cells["FILE"].Value.ToString());
                                            f_DATA2_REGEX.assignUnicode(sFReg);
                                        }
                                        else
                                            f_DATA2_REGEX.assignUnicode("");
                                    }
                                }
                            }
                            else
                            {
                                // Empty value means delete (was blanked out)
                                if (Convert.ToInt32(oDataRow.Cells["REC_NO"].Value) > 0)
                                {
                                    // Move to record
                                    workData2.go(Convert.ToInt32(oDataRow.Cells["REC_NO"].Value));

                                    // Delete
                                    workData2.deleteRec();
                                }
                            }
                        }

                        // Show progress
                        Progress.StepStatus();
                    }

                    // Release data locks
                    workData2.unlock();
                }

                // Release resources
                workData2.close();

                // DONE
                Progress.CloseIt();
            }
            catch (Exception Ex)
            {
                // Any exception during the save is shown and reported as a failed save.
                frmException ffrmExc = new frmException(Ex, Folder.Component);
                ffrmExc.ShowDialog();
                return false;
            }

            // Exceptions are reported in a dialog and return false; a completed save returns true.
            return true;
        }

        /// <summary>
        /// <c>toolImport_Click()</c> Toolbar import 
        /// </summary>
        private void toolImport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                // Commits a pending insertion row so that the typed entry is in DataRows before
                // the import runs.
                if (insertionRow1.IsBeingEdited)
                    insertionRow1.EndEdit();

                // Call import
                gridItems.BeginInit();
                // The import runs between BeginInit and EndInit so the grid updates once after all
                // rows are added.
                ImportExport.ImportFileNamesFromFile(this.FindForm(), gridItems.DataRows);
                gridItems.EndInit();
                // Widens the grid by one pixel after the batch, prompting it to lay out again.
                gridItems.Width = gridItems.Width + 1;

                // Reset focus to this control
                this.Focus();
            }
            catch (Exception Ex)
            {
                frmException ffrmExc = new frmException(Ex, Folder.Component);
                ffrmExc.ShowDialog();
            }
        }

        /// <summary>
        /// <c>toolExport_Click()</c> Toolbar export 
        /// </summary>
        private void toolExport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                if (insertionRow1.IsBeingEdited)
                    insertionRow1.EndEdit();

                // Exports the current DataRows, including any rows marked for deletion that are
                // still shown.
                ImportExport.ExportFileNamesToFile(this.FindForm(), gridItems.DataRows);

                // Reset focus to this control
                this.Focus();
            }
            catch (Exception Ex)
            {
                frmException ffrmExc = new frmException(Ex, Folder.Component);
                ffrmExc.ShowDialog();
            }
        }

        /// <summary>
        /// <c>toolPack_Click()</c> Toolbar pack 
        /// </summary>
        private void toolPack_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                if (insertionRow1.IsBeingEdited)
                    insertionRow1.EndEdit();

                // Call pack
                gridItems.BeginInit();
                // The pack runs in the same batched way as the import and is followed by the same
                // one-pixel width nudge.
                ImportExport.PackFileNames(this.FindForm(), gridItems.DataRows);
                gridItems.EndInit();
                gridItems.Width = gridItems.Width + 1;

                // Reset focus to this control
                this.Focus();
            }
            catch (Exception Ex)
            {
                frmException ffrmExc = new frmException(Ex, Folder.Component);
                ffrmExc.ShowDialog();
            }
        }

        /// <summary>
        /// <c>insertionRow1_EndingEdit()</c> Ending edit event handler 
        /// </summary>
        private void insertionRow1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Cancelling the commit on a null or empty FILE keeps blank entries out of the
                // grid.
                if (sender is InsertionRow)
                {
                    InsertionRow InsertionRow = (InsertionRow)sender;

                    if (InsertionRow.Cells["FILE"].Value == null)
                        e.Cancel = true;
                    else if (InsertionRow.Cells["FILE"].Value.ToString().Length == 0)
                        e.Cancel = true;
                    else
                    {
                        // A committed entry has no stored record yet (REC_NO 0) and is flagged
                        // new, so SavePropertyData appends it.
                        InsertionRow.Cells["REC_NO"].Value = 0;
                        InsertionRow.Cells["NEW_ROW"].Value = true;
                        InsertionRow.Cells["CHANGED_ROW"].Value = true;
                        InsertionRow.Cells["DEL_ROW"].Value = false;
                    }
                }
            }
            catch (Exception Ex)
            {
                frmException ffrmExc = new frmException(Ex, Folder.Component);
                ffrmExc.ShowDialog();
            }
        }

        /// <summary>
        /// <c>gridItems_KeyDown()</c> KeyDown event 
        /// </summary>
        private void gridItems_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The Delete key only acts while the insertion row is not being edited and at
                // least one row is selected.
                if (e.KeyData == Keys.Delete && !insertionRow1.IsBeingEdited && gridItems.SelectedRows.Count > 0)
                {
                    foreach (DataRow oDataRow in gridItems.SelectedRows)
                    {
                        // Rows are not removed but made read-only, struck through and flagged, and
                        // the deletion takes effect only when SavePropertyData runs.
                        oDataRow.ReadOnly = true;
                        oDataRow.Font = new Font(oDataRow.Font, FontStyle.Strikeout);
                        oDataRow.Cells["DEL_ROW"].Value = true;
                    }
                }
            }
            catch (Exception Ex)
            {
                frmException ffrmExc = new frmException(Ex, Folder.Component);
                ffrmExc.ShowDialog();
            }
        }

        /// <summary>
        /// <c>dataRowTemplate1_EndingEdit()</c> Data row edit 
        /// </summary>
        private void dataRowTemplate1_EndingEdit(object sender, CancelEventArgs e)
        {
            // Any committed edit of a data row sets CHANGED_ROW; for a loaded row with REC_NO
            // above 0 this causes an in-place update on save.
            if (sender is DataRow)
                (sender as DataRow).Cells["CHANGED_ROW"].Value = true;
        }

        /// <summary>
        /// <c>InitializeComponent()</c> Designer layout of the UC
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_file));
            this.panelCaption = new System.Windows.Forms.Panel();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.tbMain = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.toolImport = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolExport = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolSep2 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.toolPack = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.gridItems = new Xceed.Grid.GridControl();
            this.colFile = new Xceed.Grid.Column();
            this.colRecNo = new Xceed.Grid.Column();
            this.colNewRow = new Xceed.Grid.Column();
            this.colChangedRow = new Xceed.Grid.Column();
            this.colDelRow = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
            this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
            this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
            this.insertionRow1 = new Xceed.Grid.InsertionRow();
            this.cellinsertionRow1FILE = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column1 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column11 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column12 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column13 = new Xceed.Grid.InsertionCell();
            this.panelCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelCaption
            // 
            this.panelCaption.Controls.Add(this.picCaption);
            this.panelCaption.Controls.Add(this.lblDesc);
            this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCaption.Location = new System.Drawing.Point(0, 0);
            this.panelCaption.Name = "panelCaption";
            this.panelCaption.Size = new System.Drawing.Size(568, 32);
            this.panelCaption.TabIndex = 10;
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(484, 6);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(24, 20);
            this.picCaption.TabIndex = 13;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(0, 0);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(568, 32);
            this.lblDesc.TabIndex = 8;
            this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP2_ATTACHMENT_LBLDESC";
            // 
            // tbMain
            // 
            this.tbMain.BackColor = System.Drawing.SystemColors.Control;
            this.tbMain.Items.AddRange(new object[] {
                this.toolImport,
                this.toolExport,
                this.toolSep2,
                this.toolPack});
            this.tbMain.Location = new System.Drawing.Point(0, 32);
            this.tbMain.Name = "tbMain";
            this.tbMain.Size = new System.Drawing.Size(568, 26);
            this.tbMain.TabIndex = 11;
            this.tbMain.UIStyle = (Xceed.SmartUI.UIStyle.UIStyle)1;
            // 
            // toolImport
            // 
            this.toolImport.Image = ((System.Drawing.Image)(resources.GetObject("toolImport.Image")));
            this.toolImport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolImport_Click);
            // 
            // toolExport
            // 
            this.toolExport.Image = ((System.Drawing.Image)(resources.GetObject("toolExport.Image")));
            this.toolExport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolExport_Click);
            // 
            // toolPack
            // 
            this.toolPack.Image = ((System.Drawing.Image)(resources.GetObject("toolPack.Image")));
            this.toolPack.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolPack_Click);
            // 
            // gridItems
            // 
            this.gridItems.Columns.Add(this.colFile);
            this.gridItems.Columns.Add(this.colRecNo);
            this.gridItems.Columns.Add(this.colNewRow);
            this.gridItems.Columns.Add(this.colChangedRow);
            this.gridItems.Columns.Add(this.colDelRow);
            this.gridItems.DataRowTemplate = this.dataRowTemplate1;
            this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
            this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
            this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
            this.gridItems.HeaderRows.Add(this.insertionRow1);
            this.gridItems.Location = new System.Drawing.Point(0, 58);
            this.gridItems.Name = "gridItems";
            this.gridItems.SingleClickEdit = true;
            this.gridItems.Size = new System.Drawing.Size(568, 334);
            this.gridItems.TabIndex = 13;
            this.gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyDown);
            // 
            // colFile
            // 
            this.colFile.SortDirection = Xceed.Grid.SortDirection.None;
            this.colFile.VisibleIndex = 0;
            this.colFile.Width = 300;
            this.colFile.Initialize("FILE", typeof(string));
            // 
            // colRecNo
            // 
            this.colRecNo.Visible = false;
            this.colRecNo.VisibleIndex = 1;
            this.colRecNo.Initialize("REC_NO", typeof(int));
            // 
            // colNewRow
            // 
            this.colNewRow.Visible = false;
            this.colNewRow.VisibleIndex = 2;
            this.colNewRow.Initialize("NEW_ROW", typeof(bool));
            // 
            // colChangedRow
            // 
            this.colChangedRow.Visible = false;
            this.colChangedRow.VisibleIndex = 3;
            this.colChangedRow.Initialize("CHANGED_ROW", typeof(bool));
            // 
            // colDelRow
            // 
            this.colDelRow.Visible = false;
            this.colDelRow.VisibleIndex = 4;
            this.colDelRow.Initialize("DEL_ROW", typeof(bool));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
            this.dataRowTemplate1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.dataRowTemplate1_EndingEdit);
            this.celldataRowTemplate1column1.Initialize("FILE");
            this.celldataRowTemplate1column11.Initialize("REC_NO");
            this.celldataRowTemplate1column12.Initialize("NEW_ROW");
            this.celldataRowTemplate1column13.Initialize("CHANGED_ROW");
            this.celldataRowTemplate1column14.Initialize("DEL_ROW");
            // 
            // visualGridElementStyle1
            // 
            this.visualGridElementStyle1.BackColor = System.Drawing.Color.White;
            // 
            // visualGridElementStyle2
            // 
            this.visualGridElementStyle2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
            this.columnManagerRow1.Height = 16;
            this.cellcolumnManagerRow1column1.Initialize("FILE");
            this.cellcolumnManagerRow1column11.Initialize("REC_NO");
            this.cellcolumnManagerRow1column12.Initialize("NEW_ROW");
            this.cellcolumnManagerRow1column13.Initialize("CHANGED_ROW");
            this.cellcolumnManagerRow1column14.Initialize("DEL_ROW");
            // 
            // insertionRow1
            // 
            this.insertionRow1.Cells.Add(this.cellinsertionRow1FILE);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column1);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column11);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column12);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column13);
            this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
            this.cellinsertionRow1FILE.Initialize("FILE");
            this.cellinsertionRow1column1.Initialize("REC_NO");
            this.cellinsertionRow1column11.Initialize("NEW_ROW");
            this.cellinsertionRow1column12.Initialize("CHANGED_ROW");
            this.cellinsertionRow1column13.Initialize("DEL_ROW");
            // 
            // ucStep2_file
            // 
            this.Controls.Add(this.gridItems);
            this.Controls.Add(this.tbMain);
            this.Controls.Add(this.panelCaption);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucStep2_file";
            this.Size = new System.Drawing.Size(568, 392);
            this.panelCaption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
