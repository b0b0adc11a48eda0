/*
 * Shows and edits a filter's list of e-mail addresses in a grid, as step 2 of a wizard or as a
 * properties page for an existing filter. Each grid row carries the address plus hidden NEW_ROW,
 * CHANGED_ROW and DEL_ROW flags and a REC_NO record number; the insertion row, the cell edit
 * handler and the Delete key set these flags instead of touching the database. LoadPropertyData
 * fills the grid and the shared ItemDataList from the PP4_FILTERS and PP4_FILTER_ELEMS tables, and
 * ValidateData stores the grid rows in ItemDataList under "EMAILS". SavePropertyData then reads
 * PKID and EMAILS back from ItemDataList and turns each row's flags into deletes, appends or
 * in-place rewrites.
 */
using System;
using System.Drawing;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using Xceed.SmartUI;
using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.SmartUI.Controls.ToolBar;
using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// Wizard page reporting itself as step 2 of 3; in properties mode the caption panel is hidden
    /// and the page edits a stored filter.
    /// </summary>
    public class ucStep2_email : BaseUCWizard
    {
        #region _Form_Attributes
        private Panel	            panelCaption;
        private Label				lblDesc;
        private SmartToolBar		tbMain;
        private Tool				toolImport;
        private Tool				toolExport;
        private SeparatorTool		toolSep2;
        private Tool				toolPack;
        /// <summary>
        /// Designer container; it is disposed in Dispose only when disposing is true.
        /// </summary>
        private Container			components = null;
        private PictureBox          picCaption;
        /// <summary>
        /// Grid holding one row per address; only the EMAIL column is visible, and the other four
        /// columns carry the bookkeeping read by SavePropertyData.
        /// </summary>
        private GridControl gridItems;
        private ColumnManagerRow columnManagerRow1;
        private DataRow dataRowTemplate1;
        private Column colFile;
        private ColumnManagerCell cellcolumnManagerRow1column1;
        private DataCell celldataRowTemplate1column1;
        /// <summary>
        /// Header row where new addresses are typed; its EndingEdit handler rejects blank input and
        /// flags accepted rows as new.
        /// </summary>
        private InsertionRow insertionRow1;
        private VisualGridElementStyle visualGridElementStyle1;
        private VisualGridElementStyle visualGridElementStyle2;
        private SeparatorTool separatorTool1;
        /// <summary>
        /// Check button that switches the sort comparer of the EMAIL column on and off.
        /// </summary>
        private CheckTool toolGroupByDomain;
        /// <summary>
        /// Hidden bool column; true marks a row typed in the insertion row, which SavePropertyData
        /// appends as a new record.
        /// </summary>
        private Column colNewRow;
        private ColumnManagerCell cellcolumnManagerRow1column11;
        private InsertionCell cellinsertionRow1column1;
        private DataCell celldataRowTemplate1column11;
        /// <summary>
        /// Hidden bool column; set when an existing address is edited in place, so SavePropertyData
        /// rewrites that record.
        /// </summary>
        private Column colChanged;
        private ColumnManagerCell cellcolumnManagerRow1column12;
        private InsertionCell cellinsertionRow1column11;
        private DataCell celldataRowTemplate1column12;
        /// <summary>
        /// Hidden bool column set by the Delete key; SavePropertyData deletes the matching record
        /// when REC_NO is above 0.
        /// </summary>
        private Column colDelRow;
        private ColumnManagerCell cellcolumnManagerRow1column14;
        private InsertionCell cellinsertionRow1column13;
        private DataCell celldataRowTemplate1column14;
        /// <summary>
        /// Hidden int column with the PP4_FILTER_ELEMS record number of a loaded row; rows typed in
        /// get 0, which means no record exists yet.
        /// </summary>
        private Column colRecNo;
        private ColumnManagerCell cellcolumnManagerRow1column15;
        private InsertionCell cellinsertionRow1column14;
        private DataCell celldataRowTemplate1column15;
        /// <summary>
        /// Active Directory import button; Init shows it only when the system parameter
        /// SYS_EMAILFILTER_IMPORTAD equals 1, default 0.
        /// </summary>
        private Tool toolImportAD;
        private InsertionCell cellinsertionRow1FILE;
        #endregion

        #region _Code_Initialization
        /// <summary>
        /// Builds the controls, restores saved sizes, then sets localized texts; any exception is
        /// shown in frmException and swallowed, so the control is still created but may be only
        /// partly set up.
        /// </summary>
        public ucStep2_email()
        {
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                //
                // Set up all layout for language
                //
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

                // All languages parts
                lblDesc.Text							= ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_LBLDESC");
                toolImport.ToolTipText					= ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_BTNIMPORT");
                toolImportAD.ToolTipText				= ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_BTNIMPORTAD");
                toolExport.ToolTipText					= ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_BTNEXPORT");
                toolPack.ToolTipText					= ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_BTNPACK");
                toolGroupByDomain.ToolTipText      		= ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_BTGROUPBYDOMAIN");
                // After the titles, the EMAIL column is sized to the grid width less 50 pixels,
                // for example 518 for the designer width of 568.
                colFile.Title							= ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_COLFILENAME");
                
                // compute adequate size for fields
                colFile.Width = gridItems.Width - 50;
            }
            catch (Exception exp)
            {
                frmException evtFrm = new frmException(exp);
                evtFrm.ShowDialog();
            }
        }
        #endregion

        #region _Code_Destruction
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Layout is saved only on the disposing path, while the control and its children still
            // exist; errors are reported rather than thrown out of Dispose.
            try
            {
                if ( disposing )
                {
                    //
                    // Save layouting
                    //
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
        					
                    if (components != null) 
                    {
                        components.Dispose();
                    }
                }
    							
                // Called for both disposing and finalizer paths so the base class always releases
                // its own resources.
                base.Dispose( disposing );
            }
            catch (Exception exp)
            {
                frmException evtFrm = new frmException(exp, Folder.Component);
                evtFrm.ShowDialog();
            }
        }
        #endregion

        #region _Event_Init
        /// <summary>
        /// Fills the wizard frame's caption, image, step numbers and button states, then loads rows
        /// previously kept in ItemDataList into the grid.
        /// </summary>
        public override void Init(out string FormCaption, out string WizardCaption, out System.Drawing.Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
        {	
            // Every out parameter is assigned before the try block, as C# requires them to be set
            // on every return path, including the one through the catch.
            StepIndex		= 2;
            StepCount		= 3;
            // The step index and count fill the placeholders of the caption text, here "2" and
            // "3".
            string[] values = { StepIndex.ToString(), StepCount.ToString() };
            CaptionImage	= picCaption.Image;
            FormCaption		= ResourceUtils.GetString("PP4_FILTERS_WIZARD_CAPTION",values);
            WizardCaption	= ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_CAPTION");
            EnableBack		= true;
            EnableNext		= true;

            try
            {
                // Only in wizard mode: coming back to this step rebuilds the grid from the rows
                // ValidateData stored under "EMAILS". Each cell is copied by field name, so the
                // hidden flags and REC_NO survive, and copying the font keeps the strikeout of
                // rows marked deleted.
                if ((ItemDataList.ValueExists("EMAILS") == true) && (PropertiesMode == false))
                {
                    foreach (DataRow rowItem in ItemDataList.GetItemValue("EMAILS") as DataRowList)
                    {
                        DataRow currrow = gridItems.DataRows.AddNew();
                        foreach (Cell cell in rowItem.Cells)
                        {
                            currrow.Cells[cell.FieldName].Value = cell.Value;
                        }
                        currrow.Font = rowItem.Font;
                        // EndEdit commits the new row into the grid's row collection; without it
                        // the values would stay pending.
                        currrow.EndEdit();
                    }
                }
                
                // In properties mode the rows come from LoadPropertyData instead, and the wizard
                // caption panel is hidden.
                if (PropertiesMode == true)
                {
                    panelCaption.Visible		= false;
                }

                // set visibility of the Import Directory from AD toolbar-button
                toolImportAD.Visible            = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_EMAILFILTER_IMPORTAD", 0) == 1;
            }
            catch (Exception exp)
            {
                frmException evtFrm = new frmException(exp, Folder.Component);
                evtFrm.ShowDialog();
            }
        }
        #endregion

        #region _Event_ValidateData
        /// <summary>
        /// Commits any pending edit, stores the rows under "EMAILS", and with an empty list asks
        /// the user to confirm. It returns false only when messages are shown and the user answers
        /// No; an exception is reported and still yields true.
        /// </summary>
        public override bool ValidateData(bool ShowMessages)
        {
            try
            {
                // end edit if edit is active.
                if (insertionRow1.IsBeingEdited == true)
                {
                    // Ending the insertion edit runs insertionRow1_EndingEdit, so a typed address
                    // becomes a flagged row, or a blank one is cancelled, before the rows are
                    // stored.
                    insertionRow1.EndEdit();
                }

                // The stored value is the grid's row collection, which Init and SavePropertyData
                // later read back as a DataRowList.
                ItemDataList.UpdateItem("EMAILS", gridItems.DataRows, null);

                // An empty list is stored before the check, so answering Yes moves on with no
                // addresses.
                if (gridItems.DataRows.Count == 0)
                {
                    if ((ShowMessages == true) && (
						MessageBox.Show(this, ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_VALIDATION_NOFILENAMESPECIFIED"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No))
                    {
                        return (false);
                    }
                }
            }
            catch (Exception exp)
            {
                frmException evtFrm = new frmException(exp, Folder.Component);
                evtFrm.ShowDialog();
            }
									
            return (true);
        }
        #endregion

        #region _Event_GetNextStep
        /// <summary>
        /// Returns a new ucStep3 on each call, or null when creating it throws.
        /// </summary>
        public override BaseUCWizard GetNextStep()
        {
            try
            {
                return new ucStep3();
            }
            catch (Exception exp)
            {
                frmException evtFrm = new frmException(exp, Folder.Component);
                evtFrm.ShowDialog();
            }
            return null;
        }
        #endregion

        #region _Event_GetPrevStep
        /// <summary>
        /// Returns a new ucStep1 on each call, or null when creating it throws.
        /// </summary>
        public override BaseUCWizard GetPrevStep()
        {
            try
            {
                return new ucStep1();
            }
            catch (Exception exp)
            {
                frmException evtFrm = new frmException(exp, Folder.Component);
                evtFrm.ShowDialog();
            }
            return null;
        }     
        #endregion

        #region _Event_LoadPropertyData
        /// <summary>
        /// Reads one filter for properties mode: first its header row in PP4_FILTERS, then its
        /// element rows in PP4_FILTER_ELEMS, each table opened, queried and closed in turn. It
        /// returns false when a table fails to open or the header is missing; after an exception it
        /// reports it and still returns true.
        /// </summary>
        public override bool LoadPropertyData(string ItemIdentifier)
        {
            // local varibales
            ProgressFormEx	progresForm;
            string			title;
            string			description;
            string			createDate; 
            string			createUser;
            string			updateDate;
            string			updateUser;
            int				filterId;

            // field pointers
            CodeBase.Data4	dataFilters;
            CodeBase.Field4	fieldFLT_ID;
            CodeBase.Field4	fieldNAME;
            CodeBase.Field4	fieldDESC;
            CodeBase.Field4	fieldC_DATE;
            CodeBase.Field4	fieldC_USER;
            CodeBase.Field4	fieldLM_DATE;
            CodeBase.Field4	fieldLM_USER;

            CodeBase.Relate4set	relateFilters;

            CodeBase.Data4	dataFilterElems;
            CodeBase.Field4	fieldDATA;
            CodeBase.Field4	fieldDATA_HASH2;
			
            CodeBase.Relate4set	relateFilterElems;

            Hashtable checkList;
            DataRow row;

            try
            {
                progresForm		= new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

                // Load in the defaults
                title				= "";
                description			= "";
                createDate			= "";
                createUser			= "";
                updateDate			= "";
                updateUser			= "";

                // A non-numeric identifier leaves filterId at 0, so the query below becomes
                // "FLT_ID=0".
                int.TryParse(ItemIdentifier, out filterId);

                dataFilters				= new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_FILTERS");
                // The library reports open failures through errorCode on the shared Codebase
                // object, so it is checked right after each open.
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError frm;
					
                    // error
                    frm = new frmDataError(Folder.Component.Computer.Codebase);
                    frm.ShowDialog();
                    frm.Dispose();

                    // failed
                    return (false);
                }
				
                // Field4 objects read from whichever record is current, so the values are taken
                // only after the query has positioned on a match.
                fieldFLT_ID				= new CodeBase.Field4(dataFilters, "FLT_ID");
                fieldNAME				= new CodeBase.Field4(dataFilters, "NAME");
                fieldDESC				= new CodeBase.Field4(dataFilters, "DESC");
                fieldC_DATE				= new CodeBase.Field4(dataFilters, "C_DATE");
                fieldC_USER				= new CodeBase.Field4(dataFilters, "C_USER");
                fieldLM_DATE			= new CodeBase.Field4(dataFilters, "LM_DATE");
                fieldLM_USER			= new CodeBase.Field4(dataFilters, "LM_USER");
				
                relateFilters			= new CodeBase.Relate4set(dataFilters);
				
                // For identifier "17" the query expression is "FLT_ID=17"; top moves to the first
                // match, and eof() returning 0 means a record was found.
                relateFilters.querySet("FLT_ID="+filterId);
                relateFilters.top();
                if (relateFilters.eof() == 0)
                {
                    title					= fieldNAME.str();
                    description				= fieldDESC.str();
                    createDate				= fieldC_DATE.str();
                    createUser				= fieldC_USER.str();
                    updateDate				= fieldLM_DATE.str();
                    updateUser				= fieldLM_USER.str();
                }
                else
                {
                    // Header not found: the progress form is closed before the message box so the
                    // box is not hidden behind it.
                    progresForm.CloseIt();
                    MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_READING","Failed to read template entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return (false);
                }

                // The relation is freed and the table closed before the element table is opened.
                relateFilters.free();
                dataFilters.close();
				
                // EmailList
                dataFilterElems			= new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS");
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError frm;
					
                    // error
                    frm = new frmDataError(Folder.Component.Computer.Codebase);
                    frm.ShowDialog();
                    frm.Dispose();

                    // failed
                    return (false);
                }
				
                fieldFLT_ID				= new CodeBase.Field4(dataFilterElems, "FLT_ID");
                fieldDATA				= new CodeBase.Field4(dataFilterElems, "DATA");
                fieldDATA_HASH2			= new CodeBase.Field4(dataFilterElems, "DATA_HASH2");
				
                relateFilterElems		= new CodeBase.Relate4set(dataFilterElems);
				
                // Selects every element record of the same filter.
                relateFilterElems.querySet("FLT_ID="+filterId);
				
                // Keys are the DATA strings already added to the grid, used to drop repeated
                // values.
                checkList				= new Hashtable();

                relateFilterElems.top();
                while (relateFilterElems.eof() == 0)
                {
                    if ((dataFilterElems.deleted() == 0) && (checkList.ContainsKey(fieldDATA.str()) == false))
                    {
                        row = gridItems.DataRows.AddNew();
                        row.Cells["EMAIL"].Value = fieldDATA.str();
                        // The record number lets SavePropertyData go straight back to this record
                        // to change or delete it.
                        row.Cells["REC_NO"].Value = dataFilterElems.recNo();
                        // All three flags false marks an unchanged row, which SavePropertyData
                        // leaves alone.
                        row.Cells["NEW_ROW"].Value = false;
                        row.Cells["CHANGED_ROW"].Value = false;
                        row.Cells["DEL_ROW"].Value = false;
                        row.EndEdit();
                        checkList.Add(fieldDATA.str(), null);
                    }
                    // Moves to the next record matching the query until eof.
                    relateFilterElems.skip(1);
                }
                relateFilterElems.free();
                dataFilterElems.close();



                // Load in the defaults
                ItemDataList.UpdateItem("PKID",			Convert.ToInt32(ItemIdentifier));
                // Header values go into ItemDataList for the other pages; PKID is later the key
                // SavePropertyData uses for both tables.
                ItemDataList.UpdateItem("NAME",			title);
                ItemDataList.UpdateItem("DESC",			description);
                ItemDataList.UpdateItem("C_DATE",		createDate);
                ItemDataList.UpdateItem("C_USER",		createUser);
                ItemDataList.UpdateItem("LM_DATE",		updateDate);
                ItemDataList.UpdateItem("LM_USER",		updateUser);
                // The loaded rows are also stored under "EMAILS" so SavePropertyData has them even
                // if ValidateData is never called.
                ItemDataList.UpdateItem("EMAILS",		gridItems.DataRows);

                progresForm.CloseIt();
            }
            catch (Exception exp)
            {
                frmException evtFrm = new frmException(exp, Folder.Component);
                evtFrm.ShowDialog();
            } 
			
            return (true);
        }
        #endregion

        #region _Event_SavePropertyData
        /// <summary>
        /// Writes the description and last-modified stamp to the filter header, then applies each
        /// row of "EMAILS" to PP4_FILTER_ELEMS. Per row, DEL_ROW wins over NEW_ROW, which wins over
        /// CHANGED_ROW; rows with none of them set are left as they are. It returns false on open
        /// failure, missing header or any exception.
        /// </summary>
        public override bool SavePropertyData()
        {
            // local varibales
            ProgressFormEx	progresForm;

            // field pointers
            CodeBase.Data4	dataFilters;
            CodeBase.Field4	fieldDESC;
            CodeBase.Field4	fieldLM_DATE;
            CodeBase.Field4	fieldLM_USER;

            CodeBase.Relate4set	relateFilters;


            CodeBase.Data4	dataFilterElems;
            CodeBase.Field4	fieldFLT_ID;
            CodeBase.Field4	fieldDATA;
            CodeBase.Field4	fieldDATA2;
            CodeBase.Field4	fieldHASH;
            CodeBase.Field4	fieldHASH2;
            CodeBase.Field4	fieldALTHASH;
            CodeBase.Field4	fieldALTHASH2;
            CodeBase.Field4	fieldREGEX;
            CodeBase.Field4	fieldISREGEX;
            CodeBase.Field4	fieldHASWLCARD;
            CodeBase.Field4	fieldCSTSNS;
            CodeBase.Field4	fieldMULTICNT;
            CodeBase.Field4	fieldSCR;
			
            Hashtable		checkList;
            string itemValue;
            bool hasWildCard;
            string regexMask;

            // Do work
            try
            {
                // The progress form is given the owning form so it is shown over it.
                progresForm		= new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

                dataFilters				= new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_FILTERS");
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError frm;
					
                    // error
                    frm = new frmDataError(Folder.Component.Computer.Codebase);
                    frm.ShowDialog();
                    frm.Dispose();

                    // failed
                    return (false);
                }
				
                fieldDESC				= new CodeBase.Field4(dataFilters, "DESC");
                fieldLM_DATE		    = new CodeBase.Field4(dataFilters, "LM_DATE");
                fieldLM_USER			= new CodeBase.Field4(dataFilters, "LM_USER");

                relateFilters				= new CodeBase.Relate4set(dataFilters);
				
                // PKID comes from ItemDataList with 0 as default, so LoadPropertyData must have
                // run first for the right filter to be found.
                relateFilters.querySet("FLT_ID="+ItemDataList.GetItemValueInt("PKID",0));
                relateFilters.top();						
                if (relateFilters.eof() == 0)
                {
                    // The table is locked only around the three field assignments and unlocked
                    // straight after.
                    dataFilters.lockAll();
                    fieldDESC.assignUnicode(ItemDataList.GetItemValueStr("DESC","")+"\0\0");
                    // The stamp is 14 digits, year through seconds, in local time.
                    fieldLM_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    fieldLM_USER.assignUnicode(Folder.Component.Computer.User.Username);
                    dataFilters.unlock();
                }
                else
                {
                    // Missing header: nothing in the element table is touched.
                    progresForm.CloseIt();
                    MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING","Failed to write template entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return (false);
                }

                relateFilters.free();
                dataFilters.close();

                // emails
                dataFilterElems			= new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS");
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError frm;
					
                    // error
                    frm = new frmDataError(Folder.Component.Computer.Codebase);
                    frm.ShowDialog();
                    frm.Dispose();

                    // failed
                    return (false);
                }
				
                fieldFLT_ID				= new CodeBase.Field4(dataFilterElems, "FLT_ID");
                fieldDATA				= new CodeBase.Field4(dataFilterElems, "DATA");
                fieldDATA2				= new CodeBase.Field4(dataFilterElems, "DATA2");
                fieldHASH               = new CodeBase.Field4(dataFilterElems, "DATA_HASH");
                fieldHASH2              = new CodeBase.Field4(dataFilterElems, "DATA_HASH2");
                fieldALTHASH            = new CodeBase.Field4(dataFilterElems, "ALT_HASH");
                fieldALTHASH2           = new CodeBase.Field4(dataFilterElems, "ALT_HASH2");
                fieldREGEX              = new CodeBase.Field4(dataFilterElems, "DATA_REGEX");
                fieldISREGEX            = new CodeBase.Field4(dataFilterElems, "IS_REGEX");
                fieldHASWLCARD          = new CodeBase.Field4(dataFilterElems, "HAS_WLDCRD");
                fieldCSTSNS             = new CodeBase.Field4(dataFilterElems, "CASE_SENS");
                fieldMULTICNT           = new CodeBase.Field4(dataFilterElems, "MULTI_CNT");
                fieldSCR                = new CodeBase.Field4(dataFilterElems, "SCORE");
				

                // Lower-cased addresses already appended or rewritten in this save.
                checkList				= new Hashtable();
                if (ItemDataList.ValueExists("EMAILS") == true)
                {
                    // The bar's range is the row count; StepStatus below advances it once per row,
                    // including skipped ones.
                    progresForm.ShowStatus((ItemDataList.GetItemValue("EMAILS") as DataRowList).Count);
                    // One lock covers the whole loop and is released at the unlock after it.
                    dataFilterElems.lockAll();
                    foreach (DataRow rowItem in ItemDataList.GetItemValue("EMAILS") as DataRowList)
                    {
                        // Rows whose EMAIL cell is null are skipped entirely, with no database
                        // action.
                        if (rowItem.Cells["EMAIL"].Value != null)
                        {
                            // A row whose text was cleared goes to the else branch below, which
                            // deletes its record if it has one.
                            if (rowItem.Cells["EMAIL"].Value.ToString().Length > 0)
                            {
                                // compute item string
                                itemValue = (rowItem.Cells["EMAIL"].Value.ToString()).ToLower();
				
                                // Check if recordd already in containers
                                if (checkList.ContainsKey(itemValue) == false)
                                {
                                    // The casts require each flag cell to hold a bool, which
                                    // LoadPropertyData and the insertion row always set.
                                    if ((bool)rowItem.Cells["DEL_ROW"].Value == true)
                                    {
                                        // Update container : mark for deletion
                                        if (Convert.ToInt32(rowItem.Cells["REC_NO"].Value) > 0)
                                        {
                                            // go positions on the stored record number and
                                            // deleteRec flags that record as deleted.
                                            dataFilterElems.go(Convert.ToInt32((rowItem.Cells["REC_NO"].Value)));
                                            dataFilterElems.deleteRec();
                                        }
										
                                    }
                                    else if ((bool)rowItem.Cells["NEW_ROW"].Value == true)
                                    {
                                        // Update container : create new
                                        dataFilterElems.appendStart();
										
                                        // blank clears every field of the record being appended,
                                        // so fields not assigned below do not keep values from
                                        // another record.
                                        dataFilterElems.blank();
                                        // FLT_ID ties the element to the header row of this
                                        // filter.
                                        fieldFLT_ID.assignInt(ItemDataList.GetItemValueInt("PKID",0));
                                        // DATA and DATA2 both hold the lower-cased address, DATA
                                        // as Unicode and DATA2 through plain assign.
                                        fieldDATA.assignUnicode((rowItem.Cells["EMAIL"].Value.ToString()).ToLower());
										
                                        fieldDATA2.assign((rowItem.Cells["EMAIL"].Value.ToString()).ToLower());
                                        fieldHASH.assignInt((rowItem.Cells["EMAIL"].Value.ToString()).GetHashCode());
                                        fieldHASH2.assignInt((rowItem.Cells["EMAIL"].Value.ToString()).ToLower().GetHashCode());
                                        // The alternate hashes follow the same pattern: ALT_HASH
                                        // from the text as typed and ALT_HASH2 from the
                                        // lower-cased text.
                                        fieldALTHASH.assign(MiscUtils.GetAltHashCode(rowItem.Cells["EMAIL"].Value.ToString()) + "\0");
                                        fieldALTHASH2.assign(MiscUtils.GetAltHashCode(rowItem.Cells["EMAIL"].Value.ToString().ToLower()) + "\0");
                                        // Case sensitivity, multi-count, regex and score flags are
                                        // all written as 0 for every address saved here.
                                        fieldCSTSNS.assignInt(0);
                                        fieldMULTICNT.assignInt(0);
                                        fieldISREGEX.assignInt(0);
                                        fieldSCR.assignInt(0);
                                        // Wildcard detection uses the text as typed; only when it
                                        // finds one is a regex mask built and stored, otherwise
                                        // DATA_REGEX is set empty.
                                        hasWildCard = MiscUtils.StringHasWildcard(rowItem.Cells["EMAIL"].Value.ToString());
                                        fieldHASWLCARD.assignInt(hasWildCard ? 1 : 0);
                                        if (hasWildCard)
                                        {
                                            regexMask = MiscUtils.CreateAttachEmailRegexMask(rowItem.Cells["EMAIL"].Value.ToString());
                                            fieldREGEX.assignUnicode(regexMask);
                                        }
                                        else
                                        {
                                            fieldREGEX.assignUnicode("");
                                        }
                                        // append writes the prepared record to the table.
                                        dataFilterElems.append();
										
                                        // Registered only after the append, so a failure before
                                        // this point does not mark the value as written.
                                        checkList.Add(itemValue, null);
                                    }
                                    else if ((bool)rowItem.Cells["CHANGED_ROW"].Value == true)
                                    {
                                        // Update container : change existing
                                        if (Convert.ToInt32(rowItem.Cells["REC_NO"].Value) > 0)
                                        {
                                            // Positions on the existing record; the same field
                                            // values as an append are then assigned over its
                                            // current contents.
                                            dataFilterElems.go(Convert.ToInt32(rowItem.Cells["REC_NO"].Value));
										
                                            fieldDATA.assignUnicode((rowItem.Cells["EMAIL"].Value.ToString()).ToLower());
											
                                            fieldDATA2.assign((rowItem.Cells["EMAIL"].Value.ToString()).ToLower());
                                            fieldHASH.assignInt((rowItem.Cells["EMAIL"].Value.ToString()).GetHashCode());
                                            fieldHASH2.assignInt((rowItem.Cells["EMAIL"].Value.ToString()).ToLower().GetHashCode());
                                            fieldALTHASH.assign(MiscUtils.GetAltHashCode(rowItem.Cells["EMAIL"].Value.ToString()) + "\0");
                                            fieldALTHASH2.assign(MiscUtils.GetAltHashCode(rowItem.Cells["EMAIL"].Value.ToString().ToLower()) + "\0");
                                            fieldCSTSNS.assignInt(0);
                                            fieldMULTICNT.assignInt(0);
                                            fieldISREGEX.assignInt(0);
                                            fieldSCR.assignInt(0);
                                            hasWildCard = MiscUtils.StringHasWildcard(rowItem.Cells["EMAIL"].Value.ToString());
                                            fieldHASWLCARD.assignInt(hasWildCard ? 1 : 0);
                                            if (hasWildCard)
                                            {
                                                regexMask = MiscUtils.CreateAttachEmailRegexMask(rowItem.Cells["EMAIL"].Value.ToString());
                                                fieldREGEX.assignUnicode(regexMask);
                                            }
                                            else
                                            {
                                                fieldREGEX.assignUnicode("");
                                            }
                                            // Registered so a later row with the same lower-cased
                                            // value is ignored.
                                            checkList.Add(itemValue, null);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Clearing an address's text removes its stored record, the same
                                // as pressing Delete on it.
                                if (Convert.ToInt32(rowItem.Cells["REC_NO"].Value) > 0)
                                {
                                    dataFilterElems.go(Convert.ToInt32((rowItem.Cells["REC_NO"].Value)));
                                    dataFilterElems.deleteRec();
                                }           
                            }
                        }
                        // Runs for every row, so the bar reaches the count given to ShowStatus.
                        progresForm.StepStatus();
                    }
                    // The lock is released before the table is closed.
                    dataFilterElems.unlock();
                }
                // Closed whether or not "EMAILS" existed.
                dataFilterElems.close();

                progresForm.CloseIt();
            }
            catch (Exception exp)
            {
                frmException evtFrm = new frmException(exp, Folder.Component);
                evtFrm.ShowDialog();
                // On an exception the save is reported as failed after the error dialog.
                return (false);
            }
            return (true);
        }
        #endregion

        #region _Code_Events


        /// <summary>
        /// Commits any pending typed address first so it is not lost, then lets the import add rows
        /// to the grid inside BeginInit and EndInit so the grid is not redrawn for each new row.
        /// </summary>
        private void toolImport_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                // end edit if edit is active.
                if (insertionRow1.IsBeingEdited == true)
                {
                    insertionRow1.EndEdit();
                }
                gridItems.BeginInit();
                ImportExport.ImportEmailsFromFile(this.FindForm(), gridItems.DataRows);
                gridItems.EndInit();
                gridItems.Width += 1;
                this.Focus();
            }
            catch (Exception exp)
            {
                frmException evtFrm = new frmException(exp, Folder.Component);
                evtFrm.ShowDialog();
            }
        }

        /// <summary>
        /// Commits any pending typed address so the export includes it, then writes the grid rows
        /// out through the export helper.
        /// </summary>
        private void toolExport_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                // end edit if edit is active.
                if (insertionRow1.IsBeingEdited == true)
                {
                    insertionRow1.EndEdit();
                }
                ImportExport.ExportEmailsToFile(this.FindForm(), gridItems.DataRows);
                this.Focus();
            }
            catch (Exception exp)
            {
                frmException evtFrm = new frmException(exp, Folder.Component);
                evtFrm.ShowDialog();
            }
        }

        /// <summary>
        /// Commits any pending typed address, then runs the pack helper on the grid rows inside
        /// BeginInit and EndInit, the same way as import.
        /// </summary>
        private void toolPack_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                // end edit if edit is active.
                if (insertionRow1.IsBeingEdited == true)
                {
                    insertionRow1.EndEdit();
                }
                gridItems.BeginInit();
                ImportExport.PackEmails(this.FindForm(), gridItems.DataRows);
                gridItems.EndInit();
                gridItems.Width += 1;
                this.Focus();
            }
            catch (Exception exp)
            {
                frmException evtFrm = new frmException(exp, Folder.Component);
                evtFrm.ShowDialog();
            }
        }

        /// <summary>
        /// Cancelling the end of edit keeps a null or empty address out of the grid. An accepted
        /// row gets REC_NO 0 and NEW_ROW and CHANGED_ROW both true; SavePropertyData checks NEW_ROW
        /// first, so it is appended.
        /// </summary>
        private void insertionRow1_EndingEdit(object sender, CancelEventArgs e)
        {
            try
            {
                if (sender is InsertionRow)
                {
                    InsertionRow row = (InsertionRow)sender;
                    if (row.Cells["EMAIL"].Value == null)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else if (row.Cells["EMAIL"].Value.ToString().Length == 0)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
					{
						row.Cells["REC_NO"].Value = 0;
						row.Cells["NEW_ROW"].Value = true;
						row.Cells["CHANGED_ROW"].Value = true;
						row.Cells["DEL_ROW"].Value = false;
					}
                }
            }
            catch (Exception exp)
            {
                frmException evtFrm = new frmException(exp, Folder.Component);
                evtFrm.ShowDialog();
            }
        }

        private void gridItems_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only acts outside an insertion edit and with at least one row selected, so
                // Delete while typing still edits the text.
                if ((e.KeyData == Keys.Delete)
                    && (insertionRow1.IsBeingEdited == false)
                    && (gridItems.SelectedRows.Count > 0))
                {
                    // Rows are not removed: each is made read-only, struck out and flagged, and
                    // SavePropertyData deletes the record later.
                    foreach (DataRow row in gridItems.SelectedRows)
                    {
                        row.ReadOnly = true;
                        // The new font uses Strikeout as its whole style, replacing any other
                        // style the row font had.
                        row.Font = new Font(row.Font, FontStyle.Strikeout);
                        row.Cells["DEL_ROW"].Value = true;
                    }
                }
            }
            catch (Exception exp)
            {
                frmException evtFrm = new frmException(exp, Folder.Component);
				evtFrm.ShowDialog();
            }
        }

        /// <summary>
        /// With the button checked, the EMAIL column, which is sorted ascending, compares values
        /// with XceedEMailAddressComparer; unchecked, setting null returns the column to its
        /// default comparison.
        /// </summary>
        private void toolGroupByDomain_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                if (toolGroupByDomain.Checked == true)
                {
                    colFile.DataComparer    = new XceedEMailAddressComparer();
                }
                else
                {
                    colFile.DataComparer    = null;
                }
            }
            catch (Exception exp)
            {
                frmException evtFrm = new frmException(exp, Folder.Component);
				evtFrm.ShowDialog();
            }
        }

        private void celldataRowTemplate1column1_LeavingEdit(object sender, LeavingEditEventArgs e)
        {
            // Changed
            if (Convert.ToString((sender as DataCell).Value) != Convert.ToString(e.NewValue))
            {
                (sender as DataCell).ParentRow.Cells["CHANGED_ROW"].Value = true;
            }
        }
        #endregion

        /// <summary>
        /// Builds the page: the EMAIL column is visible and sorted ascending, while NEW_ROW,
        /// CHANGED_ROW, DEL_ROW and REC_NO are hidden. The row template, the column header row and
        /// the insertion row each get one cell per field, under the same field names the code uses.
        /// It also wires the toolbar, grid key, insertion and cell edit handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_email));
            this.panelCaption = new System.Windows.Forms.Panel();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.tbMain = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.toolImport = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolExport = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolSep2 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.toolPack = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.toolGroupByDomain = new Xceed.SmartUI.Controls.ToolBar.CheckTool();
            this.gridItems = new Xceed.Grid.GridControl();
            this.colFile = new Xceed.Grid.Column();
            this.colNewRow = new Xceed.Grid.Column();
            this.colChanged = new Xceed.Grid.Column();
            this.colDelRow = new Xceed.Grid.Column();
            this.colRecNo = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column15 = new Xceed.Grid.DataCell();
            this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
            this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
            this.insertionRow1 = new Xceed.Grid.InsertionRow();
            this.cellinsertionRow1FILE = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column1 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column11 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column13 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column14 = new Xceed.Grid.InsertionCell();
            this.toolImportAD = new Xceed.SmartUI.Controls.ToolBar.Tool();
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
            this.tbMain.Items.AddRange(new Xceed.SmartUI.Controls.ToolBar.SmartToolItem[] {
            this.toolImport,
            this.toolImportAD,
            this.toolExport,
            this.toolSep2,
            this.toolPack,
            this.separatorTool1,
            this.toolGroupByDomain});
            this.tbMain.Location = new System.Drawing.Point(0, 32);
            this.tbMain.Name = "tbMain";
            this.tbMain.Size = new System.Drawing.Size(568, 26);
            this.tbMain.TabIndex = 11;
            this.tbMain.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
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
            // toolGroupByDomain
            // 
            this.toolGroupByDomain.Image = ((System.Drawing.Image)(resources.GetObject("toolGroupByDomain.Image")));
            this.toolGroupByDomain.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolGroupByDomain_Click);
            // 
            // gridItems
            // 
            this.gridItems.Columns.Add(this.colFile);
            this.gridItems.Columns.Add(this.colNewRow);
            this.gridItems.Columns.Add(this.colChanged);
            this.gridItems.Columns.Add(this.colDelRow);
            this.gridItems.Columns.Add(this.colRecNo);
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
            this.colFile.SortDirection = Xceed.Grid.SortDirection.Ascending;
            this.colFile.VisibleIndex = 0;
            this.colFile.Width = 300;
            this.colFile.Initialize("EMAIL", typeof(string));
            // 
            // colNewRow
            // 
            this.colNewRow.Visible = false;
            this.colNewRow.VisibleIndex = 2;
            this.colNewRow.Initialize("NEW_ROW", typeof(bool));
            // 
            // colChanged
            // 
            this.colChanged.Visible = false;
            this.colChanged.VisibleIndex = 3;
            this.colChanged.Initialize("CHANGED_ROW", typeof(bool));
            // 
            // colDelRow
            // 
            this.colDelRow.Visible = false;
            this.colDelRow.VisibleIndex = 4;
            this.colDelRow.Initialize("DEL_ROW", typeof(bool));
            // 
            // colRecNo
            // 
            this.colRecNo.Visible = false;
            this.colRecNo.VisibleIndex = 1;
            this.colRecNo.Initialize("REC_NO", typeof(int));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column15);
            this.celldataRowTemplate1column1.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.celldataRowTemplate1column1_LeavingEdit);
            this.celldataRowTemplate1column1.Initialize("EMAIL");
            this.celldataRowTemplate1column11.Initialize("NEW_ROW");
            this.celldataRowTemplate1column12.Initialize("CHANGED_ROW");
            this.celldataRowTemplate1column14.Initialize("DEL_ROW");
            this.celldataRowTemplate1column15.Initialize("REC_NO");
            // 
            // visualGridElementStyle1
            // 
            this.visualGridElementStyle1.BackColor = System.Drawing.Color.White;
            this.visualGridElementStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column15);
            this.columnManagerRow1.Height = 16;
            this.cellcolumnManagerRow1column1.Initialize("EMAIL");
            this.cellcolumnManagerRow1column11.Initialize("NEW_ROW");
            this.cellcolumnManagerRow1column12.Initialize("CHANGED_ROW");
            this.cellcolumnManagerRow1column14.Initialize("DEL_ROW");
            this.cellcolumnManagerRow1column15.Initialize("REC_NO");
            // 
            // insertionRow1
            // 
            this.insertionRow1.Cells.Add(this.cellinsertionRow1FILE);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column1);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column11);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column13);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column14);
            this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
            this.cellinsertionRow1FILE.Initialize("EMAIL");
            this.cellinsertionRow1column1.Initialize("NEW_ROW");
            this.cellinsertionRow1column11.Initialize("CHANGED_ROW");
            this.cellinsertionRow1column13.Initialize("DEL_ROW");
            this.cellinsertionRow1column14.Initialize("REC_NO");
            // 
            // toolImportAD
            // 
            this.toolImportAD.Image = ((System.Drawing.Image)(resources.GetObject("toolImportAD.Image")));
            this.toolImportAD.Visible = false;
            this.toolImportAD.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolImportAD_Click);
            // 
            // ucStep2_email
            // 
            this.Controls.Add(this.gridItems);
            this.Controls.Add(this.tbMain);
            this.Controls.Add(this.panelCaption);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucStep2_email";
            this.Size = new System.Drawing.Size(568, 392);
            this.panelCaption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Adds contact addresses from Active Directory to the grid rows through the import helper;
        /// the button is visible only when the system parameter enables it.
        /// </summary>
        private void toolImportAD_Click(object sender, SmartItemClickEventArgs e)
        {
            ImportExport.ImportContactEmailsFromAD(this.FindForm(), gridItems.DataRows);
        }
    }

}
