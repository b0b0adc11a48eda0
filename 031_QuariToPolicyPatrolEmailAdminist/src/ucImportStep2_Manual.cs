/*
 * Shows an editable grid where user entries, each a name and an email pattern, are typed in, then
 * adds them as new records to the PP4_USERS CodeBase table, or, in properties mode, rewrites
 * existing records. Init rebuilds the grid from the USERS entry kept in ItemDataList. ValidateData
 * checks the rows against the table, the license and the system limit, resolves groups, and stores
 * the grid rows back under USERS. GetNextStep appends records from that stored USERS list, so the
 * grid's current rows reach the table only after ValidateData has run. In properties mode
 * LoadPropertyData fills the grid from primary keys and SavePropertyData writes the edits back by
 * ID.
 */
#region Using directives

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

using Xceed.Grid;
using Xceed.SmartUI.Controls.ToolBar;

#endregion

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// Summary description for ucImportStep2_Manual.
    /// </summary>
    public class ucImportStep2_Manual : BaseUCWizard
    {
		#region Class Declarations

		/// <summary>
		/// Hidden picture whose image is only passed back to the wizard as CaptionImage in Init.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
        /// <summary>
        /// Owns the toolbar and the image list created with it, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel panelCaption;
        private Label lblDesc;
        /// <summary>
        /// Starts hidden, and Init hides it again in properties mode; its import tool only gets a
        /// tooltip in this class.
        /// </summary>
        private SmartToolBar tbMain;
        private Tool toolImport;
        /// <summary>
        /// Holds one data row per user entry; ValidateData stores its DataRows under the USERS
        /// item, and SavePropertyData reads the rows directly.
        /// </summary>
        private GridControl gridItems;
        private Column colName;
        private DataRow dataRowTemplate1;
        private DataCell celldataRowTemplate1column1;
        private ColumnManagerRow columnManagerRow1;
        private ColumnManagerCell cellcolumnManagerRow1column1;
        /// <summary>
        /// Header row where new entries are typed; its EndingEdit handler fills defaults, and Init
        /// removes it in properties mode so no rows can be added there.
        /// </summary>
        private InsertionRow insertionRow1;
        private InsertionCell cellinsertionRow1FILE;
        private Column colEmail;
        private ColumnManagerCell cellcolumnManagerRow1column11;
        private DataCell celldataRowTemplate1column11;
        private InsertionCell cellinsertionRow1column1;
        private VisualGridElementStyle visualGridElementStyle1;
        private Column colID;
        private ColumnManagerCell cellcolumnManagerRow1column15;
        private InsertionCell cellinsertionRow1column14;
        private DataCell celldataRowTemplate1column15;
        private Column colDomainName;
        private ColumnManagerCell cellcolumnManagerRow1column12;
        private InsertionCell cellinsertionRow1column11;
        private DataCell celldataRowTemplate1column12;
        private Column colPathType;
        private ColumnManagerCell cellcolumnManagerRow1column13;
        private InsertionCell cellinsertionRow1column12;
        private DataCell celldataRowTemplate1column13;
        private ColumnManagerCell cellcolumnManagerRow1column14;
        private InsertionCell cellinsertionRow1column13;
        private DataCell celldataRowTemplate1column14;
        private Column colPath;
        /// <summary>
        /// Holds the integer type shown as an icon, and is the starting TYPE value written on
        /// append.
        /// </summary>
        private Column colImage;
        private ColumnManagerCell cellcolumnManagerRow1column16;
        private InsertionCell cellinsertionRow1column15;
        private DataCell celldataRowTemplate1column16;
        /// <summary>
        /// 16x16 images that the IMAGE column draws from, picked by the cell's integer value.
        /// </summary>
        private ImageList imagelistItems;
        private Column colType;
        private ColumnManagerCell cellcolumnManagerRow1column17;
        private InsertionCell cellinsertionRow1column16;
        private DataCell celldataRowTemplate1column17;
        private Column colResolve;
        private ColumnManagerCell cellcolumnManagerRow1column18;
        private InsertionCell cellinsertionRow1column17;
        private DataCell celldataRowTemplate1column18;
        private Column colManName;
        private ColumnManagerCell cellcolumnManagerRow1column19;
        private InsertionCell cellinsertionRow1column18;
        private DataCell celldataRowTemplate1column19;
        private Column colManEmail;
        private ColumnManagerCell cellcolumnManagerRow1column110;
        private InsertionCell cellinsertionRow1column19;
        private DataCell celldataRowTemplate1column110;
        private Column colComputer;
        private ColumnManagerCell cellcolumnManagerRow1column111;
        private InsertionCell cellinsertionRow1column110;
        private DataCell celldataRowTemplate1column111;
        private Column colMbxServer;
        private ColumnManagerCell cellcolumnManagerRow1column112;
        private InsertionCell cellinsertionRow1column111;
        private DataCell celldataRowTemplate1column112;
        private Column colAccName;
        private ColumnManagerCell cellcolumnManagerRow1column113;
        private InsertionCell cellinsertionRow1column112;
        private DataCell celldataRowTemplate1column113;
        private Column colMbxPath;
        private ColumnManagerCell cellcolumnManagerRow1column114;
        private InsertionCell cellinsertionRow1column113;
        private DataCell celldataRowTemplate1column114;
        private Column colJunkEnable;
        private ColumnManagerCell cellcolumnManagerRow1column115;
        private InsertionCell cellinsertionRow1column114;
        private DataCell celldataRowTemplate1column115;
        private Column colOtherMailbox;
        private ColumnManagerCell cellcolumnManagerRow1column116;
        private InsertionCell cellinsertionRow1column115;
        private DataCell celldataRowTemplate1column116;
        private VisualGridElementStyle visualGridElementStyle2;

		#endregion

		#region Constructor and Destructor

		/// <summary>
		/// Builds the controls, restores the stored control size and loads the localized captions;
		/// any failure is shown in frmException, built here without a folder component.
		/// </summary>
		public ucImportStep2_Manual()
        {
            try
            {
                // Set the license key for the grid...
               Licenser.LicenseKey = "<XCEED_GRID_LICENSE_KEY>";

                // Initialize the component...
                InitializeComponent();

                // Update layout...
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                // Update captions...
                lblDesc.Text = ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_LBLDESC");         

                toolImport.ToolTipText = ResourceUtils.GetString("BTN_IMPORT");

                // The viewer makes the IMAGE column display its integer through imagelistItems
                // rather than as a number.
                this.colImage.CellViewer = new ImageViewer(this.imagelistItems);

                // Only Name and Email get titles because, apart from the untitled image column,
                // every other column is hidden.
                this.colName.Title = ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_COLNAME");
                this.colEmail.Title = ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_COLEMAIL");
            }
            catch (Exception exc)
            {
                frmException frmErr = new frmException(exc);
                frmErr.ShowDialog();
            }
        }

		#endregion

		#region Public Methods

		/// <summary>
		/// Saves the control size through LayoutUtils before releasing components, pairing with the
		/// LoadControlSize call in the constructor; the size is saved only on the disposing path.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // Save the current size of the control...
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                    // Cleanup...
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }

                base.Dispose(disposing);
            }
            catch (Exception exc)
            {
                frmException frmErr = new frmException(exc, Folder.Component);
                frmErr.ShowDialog();
            }
        }

		#endregion

		#region Overridden Public Methods

		/// <summary>
		/// Reports this page as step 2 of 2, with Back disabled and Next enabled. Outside
		/// properties mode, it repopulates the grid from a stored USERS list by copying each cell
		/// by FieldName into a row the grid creates. In properties mode it hides the caption panel
		/// and toolbar and removes the insertion row, so the grid only shows what LoadPropertyData
		/// loaded.
		/// </summary>
		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
        {
            // Set caption...

            StepIndex = 2;
            StepCount = 2;

            // The resource string receives the step index and count as arguments, here "2" and
            // "2".
            FormCaption = Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_CAPTION", StepIndex.ToString(), StepCount.ToString());
            WizardCaption = Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_CAPTION");           
                  
            // The hidden picture's image is still returned, so the wizard header can show it.
            CaptionImage = picCaption.Image;

            EnableBack = false;
            EnableNext = true;

            try
            {
                // Get the users if any...

                if (((ItemDataList.ValueExists("USERS"))) && (!this.PropertiesMode)) // the user list contains some usersaccounts
                {
                    foreach (Xceed.Grid.DataRow oDr in (Xceed.Grid.Collections.DataRowList)ItemDataList.GetItemValue("USERS"))
                    {
                        // AddNew opens an editing row; EndEdit below commits it once every stored
                        // cell has been copied.
                        Xceed.Grid.DataRow oNewRow = gridItems.DataRows.AddNew();

                        foreach (Cell oCell in ((CellRow)oDr).Cells)
                        {
                            ((CellRow)oNewRow).Cells[oCell.FieldName].Value = oCell.Value;
                        }

                        ((CellRow)oNewRow).EndEdit();
                    }

                    // Clears any selection left by the additions and scrolls to the last row.
                    gridItems.SelectedRows.Clear();
                    gridItems.Scroll(ScrollDirection.Last);
                }

                if (this.PropertiesMode)
                {
                    this.panelCaption.Visible = false;
                    this.tbMain.Visible = false;

                    // Without the insertion row, no new entries can be typed while editing
                    // existing records.
                    this.insertionRow1.Remove();
                }
            }
            catch (Exception exc)
            {
                frmException frmErr = new frmException(exc, Folder.Component);
                frmErr.ShowDialog();
            }


        }

		/// <summary>
		/// Gate run before GetNextStep, returning false to keep the wizard on this page. For a new
		/// import it checks emails against stored users, the license and the system limit, and
		/// resolves groups. It then stores the rows as USERS and checks names and emails.
		/// ShowMessages only suppresses the message boxes; the duplicate dialog and the data and
		/// exception forms still show.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
        {
            // Check if some data is present...

            try
            {
                // Ending the edit runs insertionRow1_EndingEdit, so a half-typed row is committed
                // with defaults, or cancelled for an empty name, before rows are counted.
                if (insertionRow1.IsBeingEdited)
                    insertionRow1.EndEdit();

                // Table checks apply only to a non-empty new import; in properties mode the rows
                // came from the table already.
                if (gridItems.DataRows.Count > 0 && !this.PropertiesMode)
                {
                    // Open the database file...
                    ProgressFormEx oProg = new ProgressFormEx(this.FindForm(), Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_VALIDATING"), gridItems.DataRows.Count, false);

                    // Opens PP4_USERS through the computer's shared CodeBase object; an open
                    // failure shows up in its errorCode, not as an exception.
                    CodeBase.Data4 oData4 = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS");

                    if (Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        frmDataError frmErr = new frmDataError(Folder.Component.Computer.Codebase);
                        frmErr.ShowDialog();

                        frmErr.Dispose();

                        return false;
                    }

                    // Relation for usergroups...
                    CodeBase.Relate4set oRel = new CodeBase.Relate4set(oData4);

                    // Collects the grid rows whose email already matches a stored record.
                    ArrayList oDupUsers = new ArrayList();

                    // Get the number of users that are currently licensed...
                    int iLicensedUsersCount = DataUtils.GetLicensedUsersCount(oData4);

                    foreach (DataRow oRow in gridItems.DataRows)
                    {
                        // Rows without an email are not looked up and only advance the progress.
                        if (oRow.Cells["EMAIL"].Value != null)
                        {
                            // Queries by the .NET string hash of the lowercased email, so "Sales"
                            // and "sales" look up the same stored EMAIL_HASH value.
                            oRel.querySet("EMAIL_HASH=" + oRow.Cells["EMAIL"].Value.ToString().ToLower().GetHashCode());
                            oRel.top();

                            // An eof of 0 after top means the query returned at least one record.
                            if (oRel.eof() == 0)
                                oDupUsers.Add(oRow);
                        }

                        oProg.StepStatus();
                    }

                    // Close the question set and the datafile...
                    oRel.free();
                    oData4.close();
                            
                    // Whether duplicated users exist...

                    if (oDupUsers.Count > 0)
                    {
                        // Hide the progress bar...
                        oProg.Hide();

                        // List duplicate users...
                        frmDuplicatedUsers frmDup = new frmDuplicatedUsers();
                        // OK removes the listed rows from the grid; any other answer closes the
                        // progress and returns false with all rows kept.
                        frmDup.FillUserList(oDupUsers);

                        if (frmDup.ShowDialog(this.FindForm()) != DialogResult.OK)
                        {
                            oProg.CloseIt();
                            return false;
                        }

                        oProg.Show();

                        // removed duplicated users...
                        gridItems.BeginInit();

                        // Duplicates are removed before the license checks, so only the remaining
                        // rows count toward the limits.
                        foreach (Xceed.Grid.DataRow oDupRow in oDupUsers)
                        {
                            oDupRow.Remove();
                        }

                        gridItems.EndInit();
                    }

                    // Check license...

                    if (!this.Folder.Component.Computer.HasValidLicense)
                    {
                        // Without a valid license no import passes, whatever the row count.
                        oProg.CloseIt();

                        if (ShowMessages)
                            MessageBox.Show(this, Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_NOVALIDLICENSEFOUND"), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }

                    // A limit of -1 turns this check off. With 90 users already licensed, 15 rows
                    // and a limit of 100, 90 + 15 = 105 exceeds 100, and the message reports 15
                    // requested against 100 - 90 = 10 still free.
                    if (iLicensedUsersCount + gridItems.DataRows.Count > this.Folder.Component.Computer.LicenseUserCountEx && this.Folder.Component.Computer.LicenseUserCountEx != -1)
                    {
                        oProg.CloseIt();

                        if (ShowMessages)
                            MessageBox.Show(this, Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_TOOMANYUSERS", gridItems.DataRows.Count.ToString(), Convert.ToString(this.Folder.Component.Computer.LicenseUserCountEx - iLicensedUsersCount)), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }

                    // Check whether the maximum number of accounts are exceeded...

                    int iMaxCount = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_MAX_USER_COUNT", 10000);
                    // The system cap comes from SYS_MAX_USER_COUNT, with 10000 passed as the
                    // fallback; iNewCount is the total shown in the message.
                    int iNewCount = iLicensedUsersCount + gridItems.DataRows.Count;
                        
                    if (iLicensedUsersCount + gridItems.DataRows.Count > iMaxCount)
                    {
                        oProg.CloseIt();

                        if (ShowMessages)
                            MessageBox.Show(this, Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_SYSTEMUSERLIMITEXCEEDED", iMaxCount.ToString(), iNewCount.ToString()), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }

                    // Resolve Groups...
                    oProg.UpdateMessage(Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_PROGRESS_READING_GROUPS"));
                    // Resets the progress to count the rows again for the group pass.
                    oProg.ShowStatus(gridItems.DataRows.Count, false);

                    // oResolved is filled by ADUtils.GetObjectGroups and saved as RESOLVED_GROUPS;
                    // oPaths maps each lowercased NAME to its PATH for that lookup.
                    Hashtable oResolved = new Hashtable();
                    Hashtable oPaths = new Hashtable();

                    // Build a table of paths for resolving groups...
                    foreach (DataRow oRow in gridItems.DataRows)
                    {
                        // The ContainsKey guard keeps Hashtable.Add from throwing on a repeated
                        // name; when two rows share a name in any case, the first row's PATH wins.
                        if (!oPaths.ContainsKey(oRow.Cells["NAME"].Value.ToString().ToLower()))
                            oPaths.Add(oRow.Cells["NAME"].Value.ToString().ToLower(), oRow.Cells["PATH"].Value.ToString());
                    }

                    foreach (DataRow oRow in gridItems.DataRows)
                    {
                        oProg.StepStatus();

                        // The cast needs RESOLVE to hold a bool; typed rows get false from the
                        // insertion handler, so they are skipped here.
                        if ((bool)oRow.Cells["RESOLVE"].Value == true)
                        {
                            // Passes the row's computer, path and path type, and accumulates any
                            // groups found into oResolved using oPaths.
                            ADUtils.GetObjectGroups(oRow.Cells["COMPUTER"].Value.ToString(), oRow.Cells["PATH"].Value.ToString(), oResolved, oPaths, oRow.Cells["PATH_TYPE"].Value.ToString());
                        }
                    }

                    // save Resolved Groups...
                    ItemDataList.UpdateItem("RESOLVED_GROUPS", oResolved);
                    
                    oProg.CloseIt();
                }

                // Update the item data collection...

                ItemDataList.UpdateItem("USERS", gridItems.DataRows);

                // Check whether some users are in the list...

                if (gridItems.DataRows.Count == 0 && !this.PropertiesMode)
                {
                    if (ShowMessages)
                        MessageBox.Show(this, Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_NOUSERSELECTED"), Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // An empty grid fails only for a new import; in properties mode an empty grid
                    // still passes.
                    return false;
                }

                // Check for valid email addresses...

                bool bDisplayInvalidAccountNames = false;
                // After the first invalid name or email that is accepted, its flag stops further
                // checks of that kind, so each warning is asked at most once.
                bool bDisplayInvalidEmails = false;

                foreach (Xceed.Grid.DataRow oDr in gridItems.DataRows)
                {
                    // Account names...
                    if (oDr.Cells["NAME"].Value != null && bDisplayInvalidAccountNames == false)
                    {
                        // Trim makes a whitespace-only name count as empty; the insertion handler
                        // only rejects names of length zero, so such names reach this check.
                        if (oDr.Cells["NAME"].Value.ToString().Trim().Length == 0)
                        {
                            if (ShowMessages)
                            {
                                if (MessageBox.Show(this, Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_INVALIDUSERNAME", oDr.Cells["NAME"].Value.ToString()), Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                    return false;

                                bDisplayInvalidAccountNames = true;
                            }
                        }
                    }
                    
                    // Email addresses   
                    if (oDr.Cells["EMAIL"].Value != null && bDisplayInvalidEmails == false)
                    {
                        if (oDr.Cells["EMAIL"].Value.ToString().Trim().Length > 0 && oDr.Cells["EMAIL"].Value.ToString().Trim().IndexOf("@") == -1
                            && oDr.Cells["EMAIL"].Value.ToString().Trim().IndexOf("*") == -1 && oDr.Cells["EMAIL"].Value.ToString().Trim().IndexOf("?") == -1
                            && !oDr.Cells["EMAIL"].Value.ToString().Trim().Equals("<>")
                            && !oDr.Cells["EMAIL"].Value.ToString().Trim().ToUpper().StartsWith("<LDAP://"))
                        {
                            if (ShowMessages)
                            {
                                // No keeps the wizard on this page; Yes accepts the row and the
                                // rest of the list.
                                if (MessageBox.Show(this, Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_INVALIDEMAIL", oDr.Cells["EMAIL"].Value.ToString()), Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                    return false;                               
                            }
                            // Set even when ShowMessages is false, so later rows skip the email
                            // check either way.
                            bDisplayInvalidEmails = true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception is shown and fails validation.
                frmException frmErr = new frmException(exc, Folder.Component);
                frmErr.ShowDialog();

                return false;
            }

          return true;
        }

		/// <summary>
		/// Appends one PP4_USERS record per row of the stored USERS list, holding a lock on the
		/// whole table. The progress form and the key range are sized from that stored list, not
		/// from the grid. Returns null on every path.
		/// </summary>
		public override BaseUCWizard GetNextStep()
        {
            

            try
            {
                ProgressFormEx oProg = new ProgressFormEx(this.FindForm(), Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), ((ItemDataList.GetItemValue("USERS") as Xceed.Grid.Collections.DataRowList).Count), false);

				// Open the database file...

				CodeBase.Data4 oData4 = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS");

				// When the table cannot be opened, the data error is shown and nothing is written.
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frmErr = new frmDataError(Folder.Component.Computer.Codebase);
					frmErr.ShowDialog();

					frmErr.Dispose();

					return null;
				}

				// Create Fields...
				CodeBase.Field4 oUSER_ID = new CodeBase.Field4(oData4, "USER_ID");
				// Each Field4 binds one column of PP4_USERS by name; the values assigned to them
				// go into the record opened by appendStart.
				CodeBase.Field4 oTYPE = new CodeBase.Field4(oData4, "TYPE");
                CodeBase.Field4 oNAME = new CodeBase.Field4(oData4, "NAME");
				CodeBase.Field4 oNAME_HASH = new CodeBase.Field4(oData4, "NAME_HASH");
				CodeBase.Field4 oNAME_AHASH = new CodeBase.Field4(oData4, "NAME_AHASH");
				CodeBase.Field4 oDOM_NAME = new CodeBase.Field4(oData4, "DOM_NAME");
				CodeBase.Field4 oGUID = new CodeBase.Field4(oData4, "GUID");
				CodeBase.Field4 oGUID_HASH = new CodeBase.Field4(oData4, "GUID_HASH");
				CodeBase.Field4 oGUID_AHASH = new CodeBase.Field4(oData4, "GUID_AHASH");
				CodeBase.Field4 oEMAIL = new CodeBase.Field4(oData4, "EMAIL");
				CodeBase.Field4 oEMAIL_HASH = new CodeBase.Field4(oData4, "EMAIL_HASH");
				CodeBase.Field4 oEMAIL_AHSH = new CodeBase.Field4(oData4, "EMAIL_AHSH");
                CodeBase.Field4 oHAS_WLDCRD = new CodeBase.Field4(oData4, "HAS_WLDCRD");
                CodeBase.Field4 oMAN_NAME = new CodeBase.Field4(oData4, "MAN_NAME");
                CodeBase.Field4 oMAN_EMAIL = new CodeBase.Field4(oData4, "MAN_EMAIL");
                CodeBase.Field4 oPATH_TYPE = new CodeBase.Field4(oData4, "PATH_TYPE");
				CodeBase.Field4 oPATH = new CodeBase.Field4(oData4, "PATH");
				CodeBase.Field4 oPATH_HASH = new CodeBase.Field4(oData4, "PATH_HASH");
				CodeBase.Field4 oPATH_AHASH = new CodeBase.Field4(oData4, "PATH_AHASH");
				CodeBase.Field4 oACC_NAME = new CodeBase.Field4(oData4, "ACC_NAME");
				CodeBase.Field4 oMBX_SERVER = new CodeBase.Field4(oData4, "MBX_SERVER");
				CodeBase.Field4 oMBX_PATH = new CodeBase.Field4(oData4, "MBX_PATH");
                CodeBase.Field4 oJUNKENABLE = new CodeBase.Field4(oData4, "JUNKENABLE");
                         
                CodeBase.Field4 oFOLDER_ID = new CodeBase.Field4(oData4, "FOLDER_ID");
				CodeBase.Field4 oDATE_ADDED = new CodeBase.Field4(oData4, "DATE_ADDED");
				CodeBase.Field4 oADDED_BY = new CodeBase.Field4(oData4, "ADDED_BY");
				
				// The lock is taken before the next key is fetched, and the finally below releases
				// it even if a row throws.
				oData4.lockAll();
				try
				{

				// Get the next key...
				int iNextID = DataUtils.GetNextUserPK(Folder.Component.Computer.Codebase, (ItemDataList.GetItemValue("USERS") as Xceed.Grid.Collections.DataRowList).Count + 10);

				// GetNextUserPK receives the row count plus ten and returns the first ID to use;
				// each appended row takes the next one, so 3 rows starting at 50 get IDs 50, 51
				// and 52.
				foreach (Xceed.Grid.DataRow oDr in (Xceed.Grid.Collections.DataRowList)ItemDataList.GetItemValue("USERS"))
				{
					// blank clears the new record, so any field not assigned below stays empty.
					oData4.appendStart();
					oData4.blank();

					// Insert the data...

					oUSER_ID.assignInt(iNextID);
					
					//  TYPE...
					oTYPE.assignInt(Convert.ToInt32(oDr.Cells["IMAGE"].Value));

					//  NAME...
					oNAME.assignUnicode(oDr.Cells["NAME"].Value.ToString());
					// Each searchable text is stored three ways: the value, the int hash of its
					// lowercased form, and MiscUtils' alternate hash as text ending in a null
					// character.
					oNAME_HASH.assignInt(oDr.Cells["NAME"].Value.ToString().ToLower().GetHashCode());
					oNAME_AHASH.assign(MiscUtils.GetAltHashCode(oDr.Cells["NAME"].Value.ToString().ToLower()) + "\0");
					
					// DOM_NAME
					oDOM_NAME.assign("\0");
					
					// GUID
					oGUID.assign("\0");
					// Manual entries have no GUID, so its text is empty and its hash is 0.
					oGUID_HASH.assignInt(0);
					oGUID_AHASH.assign("\0");
					
					//  EMAIL...
					oEMAIL.assign(oDr.Cells["EMAIL"].Value.ToString().ToLower() + "\0");
					// The email is lowercased before hashing, matching the duplicate query in
					// ValidateData.
					oEMAIL_HASH.assignInt(oDr.Cells["EMAIL"].Value.ToString().ToLower().GetHashCode());
					oEMAIL_AHSH.assign(MiscUtils.GetAltHashCode(oDr.Cells["EMAIL"].Value.ToString().ToLower()) + "\0");
                
                    // Whether type must be fixed...
                    if (oDr.Cells["EMAIL"].Value.ToString().ToUpper().StartsWith("<LDAP://"))
                    {
                        oHAS_WLDCRD.assignInt(1);
                        oTYPE.assignInt(8);
                        oEMAIL.assign(oDr.Cells["EMAIL"].Value.ToString() + "\0");
                    }
                    else if (oDr.Cells["EMAIL"].Value.ToString().Equals("<>"))
                    {
                        oHAS_WLDCRD.assignInt(0);
                        // An exact "<>" becomes type 7 with no wildcard flag.
                        oTYPE.assignInt(7);
                    }
                    else if (oDr.Cells["EMAIL"].Value.ToString().IndexOf("*") != -1 || oDr.Cells["EMAIL"].Value.ToString().IndexOf("?") != -1 )
                    {
                        oHAS_WLDCRD.assignInt(1);
                        oTYPE.assignInt(9);
                    }
                    else
                    {
                        // A plain address keeps the type taken from the IMAGE cell.
                        oHAS_WLDCRD.assignInt(0);
                    }

                    // MANUAL...
                    oMAN_NAME.assignUnicode(oDr.Cells["MAN_NAME"].Value.ToString());
                    // The manager's email is lowercased, while the manager's name is kept as
                    // typed.
                    oMAN_EMAIL.assign(oDr.Cells["MAN_EMAIL"].Value.ToString().ToLower() + "\0");
                
					// PATH_TYPE...
					oPATH_TYPE.assignInt(0);
					
					// PATH...
					oPATH.assignUnicode("");
					// Path, account and mailbox fields are left empty or zero for manual entries.
					oPATH_HASH.assignInt(0);
					oPATH_AHASH.assign("\0");
					
					// JUNKENABLE...
					oJUNKENABLE.assignInt(0);

					// ACC_NAME...
					oACC_NAME.assign("\0");

					// MBX_SERVER...
					oMBX_SERVER.assign("\0");

					// MBX_PATH...
					oMBX_PATH.assignUnicode("");

					// FOLDER_ID...
					oFOLDER_ID.assignInt(Folder.FolderID);

					// DATE_ADDED...
					oDATE_ADDED.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
					
					// ADDED_BY...
					oADDED_BY.assignUnicode(Folder.Component.Computer.User.Username);	
					
					// append writes the record, which also carries the folder, a 14-digit local
					// timestamp and the current user; the ID advances only after append returns.
					oData4.append();

                    oProg.StepStatus();
					iNextID++;
				}	

				}
				finally
				{
				// Runs on success and on failure, so the table is always unlocked and closed.
				oData4.unlock();

                // Close the file...
                oData4.close();
				}

                oProg.CloseIt();
            }
            catch (Exception exc)
            {
                frmException frmErr = new frmException(exc, Folder.Component);
                frmErr.ShowDialog();
            }

            // Reached after success, after a shown exception, and by the same value on an open
            // failure.
            return null;
        }

		/// <summary>
		/// Adds to the grid the PP4_USERS records whose primary keys ItemIdentifier lists,
		/// separated by '|'. It then stores the identifier as PKID and the rows as USERS. Returns
		/// false only when the table cannot be opened; after a shown exception it still returns
		/// true.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
        {
            try
            {
                // Open the database file...
                ProgressFormEx oProg = new ProgressFormEx(Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

                // "12|15|" splits into "12", "15" and an empty part, which the loop skips.
                string[] strIDs = ItemIdentifier.Split("|".ToCharArray());

                if (strIDs.Length > 0)
                {
                    CodeBase.Data4 oData4 = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS");

                    if (Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        frmDataError frmErr = new frmDataError(Folder.Component.Computer.Codebase);
                        frmErr.ShowDialog();

                        frmErr.Dispose();

                        return false;
                    }

                    CodeBase.Field4 oID = new CodeBase.Field4(oData4, "USER_ID");
                    CodeBase.Field4 oTYPE = new CodeBase.Field4(oData4, "TYPE");
                    CodeBase.Field4 oNAME = new CodeBase.Field4(oData4, "NAME");
                    CodeBase.Field4 oEMAIL = new CodeBase.Field4(oData4, "EMAIL");			
                
					// Selecting the TAG_PK index makes seek match on USER_ID values.
					CodeBase.Tag4 oTag = new CodeBase.Tag4(oData4, "TAG_PK");

                    oData4.select(oTag);

                    foreach (string strPK in strIDs)
                    {
                        // seek returns 0 on a match, after which the Field4 objects read that
                        // record; a non-numeric part throws in Convert.ToInt32 and ends the whole
                        // load in the catch.
                        if (strPK.Length > 0 && oData4.seek(Convert.ToInt32(strPK)) == 0)
                        {
                            Xceed.Grid.DataRow oRow = gridItems.DataRows.AddNew();

                            oRow.Cells["IMAGE"].Value = oTYPE.getInt();
                            oRow.Cells["NAME"].Value = oNAME.str();
                            oRow.Cells["EMAIL"].Value = oEMAIL.str();
                            oRow.Cells["ID"].Value = oID.getInt();
                            // The row's Tag keeps the record ID next to the hidden ID cell.
                            oRow.Tag = oID.getInt();

                            oRow.EndEdit();
                        }
                    }

                    // Close the file...
                    oData4.close();
                }

                ItemDataList.UpdateItem("PKID", ItemIdentifier);
                ItemDataList.UpdateItem("USERS", gridItems.DataRows);
                   
                oProg.CloseIt();
            }
            catch (Exception exc)
            {
                frmException frmErr = new frmException(exc, Folder.Component);
                frmErr.ShowDialog();
            }

    	    return true;
        }

		/// <summary>
		/// Finds each grid row's existing PP4_USERS record by ID through TAG_PK and rewrites its
		/// name, email, hashes and type classification; rows whose ID is not found are skipped.
		/// Returns false only when the table cannot be opened; after a shown exception it still
		/// returns true.
		/// </summary>
		public override bool SavePropertyData()
        {
            try
            {
                ProgressFormEx oProg = new ProgressFormEx(Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

				// Open the database file...

				CodeBase.Data4 oData4 = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS");

				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frmErr = new frmDataError(Folder.Component.Computer.Codebase);
					frmErr.ShowDialog();

					frmErr.Dispose();

					return false;
				}

                // Create Fields...
		        CodeBase.Field4 oTYPE = new CodeBase.Field4(oData4, "TYPE");
                CodeBase.Field4 oNAME = new CodeBase.Field4(oData4, "NAME");
		        CodeBase.Field4 oNAME_HASH = new CodeBase.Field4(oData4, "NAME_HASH");
		        CodeBase.Field4 oNAME_AHASH = new CodeBase.Field4(oData4, "NAME_AHASH");
		        CodeBase.Field4 oEMAIL = new CodeBase.Field4(oData4, "EMAIL");
		        CodeBase.Field4 oEMAIL_HASH = new CodeBase.Field4(oData4, "EMAIL_HASH");
		        CodeBase.Field4 oEMAIL_AHSH = new CodeBase.Field4(oData4, "EMAIL_AHSH");
                CodeBase.Field4 oHAS_WLDCRD = new CodeBase.Field4(oData4, "HAS_WLDCRD");

				CodeBase.Tag4 oTag = new CodeBase.Tag4(oData4, "TAG_PK");

                oData4.select(oTag);
				
				try
				{
				foreach (DataRow oDr in gridItems.DataRows)
				{
					// A seek result of 0 means the record exists and is now current, so the
					// assignments below change it.
					if (oData4.seek(Convert.ToInt32(oDr.Cells["ID"].Value)) == 0)
					{           
						// Locks for this row only; the matching unlock follows the edits, and the
						// finally unlocks again.
						oData4.lockAll();

						//  NAME...
						oNAME.assignUnicode(oDr.Cells["NAME"].Value.ToString());
						oNAME_HASH.assignInt(oDr.Cells["NAME"].Value.ToString().ToLower().GetHashCode());
						oNAME_AHASH.assign(MiscUtils.GetAltHashCode(oDr.Cells["NAME"].Value.ToString().ToLower()) + "\0");

						// EMAIL...
						oEMAIL.assign(oDr.Cells["EMAIL"].Value.ToString().ToLower() + "\0");
						oEMAIL_HASH.assignInt(oDr.Cells["EMAIL"].Value.ToString().ToLower().GetHashCode());
						oEMAIL_AHSH.assign(MiscUtils.GetAltHashCode(oDr.Cells["EMAIL"].Value.ToString().ToLower()) + "\0");

                        // Whether type must be fixed...
						oHAS_WLDCRD.assignInt(0);

                        // Records of type 1, 2 or 3 keep their type with the wildcard flag
                        // cleared. Other types are reclassified by the same email rules as
                        // GetNextStep, and a plain address leaves the stored type unchanged.
                        if (oTYPE.getInt() != 1 && oTYPE.getInt() != 2 && oTYPE.getInt() != 3)
                        {
						    if (oDr.Cells["EMAIL"].Value.ToString().ToUpper().StartsWith("<LDAP://"))
						    {
							    oHAS_WLDCRD.assignInt(1);
							    oTYPE.assignInt(8);
							    // As on append, an LDAP value is stored in its typed case rather
							    // than lowercased.
							    oEMAIL.assign(oDr.Cells["EMAIL"].Value.ToString() + "\0");
						    }
						    else if (oDr.Cells["EMAIL"].Value.ToString().Equals("<>"))
						    {
							    oTYPE.assignInt(7);
						    }
						    else if (oDr.Cells["EMAIL"].Value.ToString().IndexOf("*") != -1 || oDr.Cells["EMAIL"].Value.ToString().IndexOf("?") != -1 )
						    {
							    oHAS_WLDCRD.assignInt(1);
							    oTYPE.assignInt(9);
						    }
                        }

                        oData4.unlock();
					}
				}
				}
				finally
				{
                oData4.unlock();

                // Close the file...
                oData4.close();
				}

                oProg.CloseIt();
            }
            catch (Exception exc)
            {
                frmException frmErr = new frmException(exc, Folder.Component);
                frmErr.ShowDialog();
            }

            return true;
        }

		#endregion

		#region Event Handlers

		/// <summary>
		/// Runs when the insertion row commits. A missing or empty NAME cancels the commit, so the
		/// row stays in edit. Every other cell gets a default, so the ToString calls and the
		/// RESOLVE cast in the other methods find values in typed rows.
		/// </summary>
		private void insertionRow1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (sender is InsertionRow)
                {
                    InsertionRow oRow = (InsertionRow)sender;

                    if (oRow.Cells["NAME"].Value == null)
                        oRow.Cells["NAME"].Value = "";

                    // Only length zero is rejected here; a name of spaces passes and is caught by
                    // the trimmed check in ValidateData.
                    if (oRow.Cells["NAME"].Value.ToString().Length == 0)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // IMAGE defaults to 0, which becomes the stored TYPE unless the email rules in
                    // GetNextStep replace it.
                    if (oRow.Cells["IMAGE"].Value == null)
                        oRow.Cells["IMAGE"].Value = 0;

                    if (oRow.Cells["EMAIL"].Value == null)
                        oRow.Cells["EMAIL"].Value = "";

                    // ID 0 marks a row that has no record in the table yet.
                    if (oRow.Cells["ID"].Value == null)
                        oRow.Cells["ID"].Value = 0;

                    if (oRow.Cells["DOMAINNAME"].Value == null)
                        oRow.Cells["DOMAINNAME"].Value = "";

                    if (oRow.Cells["PATH_TYPE"].Value == null)
                        oRow.Cells["PATH_TYPE"].Value = "";

                    if (oRow.Cells["COMPUTER"].Value == null)
                        oRow.Cells["COMPUTER"].Value = "";

                    if (oRow.Cells["PATH"].Value == null)
                        oRow.Cells["PATH"].Value = "";

                    if (oRow.Cells["TYPE"].Value == null)
                        oRow.Cells["TYPE"].Value = "user";

                    // A false RESOLVE keeps typed rows out of group resolution in ValidateData.
                    if (oRow.Cells["RESOLVE"].Value == null)
                        oRow.Cells["RESOLVE"].Value = false;

                    if (oRow.Cells["MAN_NAME"].Value == null)
                        oRow.Cells["MAN_NAME"].Value = "";

                    if (oRow.Cells["MAN_EMAIL"].Value == null)
                        oRow.Cells["MAN_EMAIL"].Value = "";

                    if (oRow.Cells["ACC_NAME"].Value == null)
                        oRow.Cells["ACC_NAME"].Value = "";

                    if (oRow.Cells["MBX_SERVER"].Value == null)
                        oRow.Cells["MBX_SERVER"].Value = "";

                    if (oRow.Cells["MBX_PATH"].Value == null)
                        oRow.Cells["MBX_PATH"].Value = "";

                    if (oRow.Cells["JUNKENABLE"].Value == null)
                        oRow.Cells["JUNKENABLE"].Value = false;

                    if (oRow.Cells["OTHER_MAILBOX"].Value == null)
                        oRow.Cells["OTHER_MAILBOX"].Value = "";

                }
            }
            catch (Exception exc)
            {
                frmException frmErr = new frmException(exc, Folder.Component);
                frmErr.ShowDialog();
            }

            
        }

		/// <summary>
		/// Delete removes every selected row from the grid.
		/// </summary>
		private void gridItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Delete)
                {
                    // Removing a row drops it from SelectedRows, so index 0 is taken each time
                    // until the selection is empty.
                    while (this.gridItems.SelectedRows.Count > 0)
                        this.gridItems.SelectedRows[0].Remove();
                }
            }
            catch (Exception exc)
            {
                frmException frmErr = new frmException(exc, Folder.Component);
                frmErr.ShowDialog();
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
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucImportStep2_Manual));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.tbMain = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.toolImport = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.gridItems = new Xceed.Grid.GridControl();
            this.colName = new Xceed.Grid.Column();
            this.colEmail = new Xceed.Grid.Column();
            this.colID = new Xceed.Grid.Column();
            this.colDomainName = new Xceed.Grid.Column();
            this.colPathType = new Xceed.Grid.Column();
            this.colPath = new Xceed.Grid.Column();
            this.colImage = new Xceed.Grid.Column();
            this.colType = new Xceed.Grid.Column();
            this.colResolve = new Xceed.Grid.Column();
            this.colManName = new Xceed.Grid.Column();
            this.colManEmail = new Xceed.Grid.Column();
            this.colComputer = new Xceed.Grid.Column();
            this.colMbxServer = new Xceed.Grid.Column();
            this.colAccName = new Xceed.Grid.Column();
            this.colMbxPath = new Xceed.Grid.Column();
            this.colJunkEnable = new Xceed.Grid.Column();
            this.colOtherMailbox = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column15 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column16 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column17 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column18 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column19 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column110 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column111 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column112 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column113 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column114 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column115 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column116 = new Xceed.Grid.DataCell();
            this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
            this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column16 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column17 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column18 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column19 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column110 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column111 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column112 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column113 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column114 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column115 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column116 = new Xceed.Grid.ColumnManagerCell();
            this.insertionRow1 = new Xceed.Grid.InsertionRow();
            this.cellinsertionRow1FILE = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column1 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column14 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column11 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column12 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column13 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column15 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column16 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column17 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column18 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column19 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column110 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column111 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column112 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column113 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column114 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column115 = new Xceed.Grid.InsertionCell();
            this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
            this.panelCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).BeginInit();
            this.SuspendLayout();
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(232, 4);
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
            this.panelCaption.Size = new System.Drawing.Size(780, 32);
            this.panelCaption.TabIndex = 8;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(0, 0);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(780, 32);
            this.lblDesc.TabIndex = 8;
            this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
            // 
            // tbMain
            // 
            this.tbMain.BackColor = System.Drawing.SystemColors.Control;
            this.tbMain.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.toolImport});
            this.tbMain.Location = new System.Drawing.Point(0, 32);
            this.tbMain.Name = "tbMain";
            this.tbMain.Size = new System.Drawing.Size(780, 26);
            this.tbMain.TabIndex = 12;
            this.tbMain.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
            this.tbMain.Visible = false;
            // 
            // toolImport
            // 
            this.toolImport.Image = ((System.Drawing.Image)(resources.GetObject("toolImport.Image")));
            // 
            // gridItems
            // 
            this.gridItems.Columns.Add(this.colName);
            this.gridItems.Columns.Add(this.colEmail);
            this.gridItems.Columns.Add(this.colID);
            this.gridItems.Columns.Add(this.colDomainName);
            this.gridItems.Columns.Add(this.colPathType);
            this.gridItems.Columns.Add(this.colPath);
            this.gridItems.Columns.Add(this.colImage);
            this.gridItems.Columns.Add(this.colType);
            this.gridItems.Columns.Add(this.colResolve);
            this.gridItems.Columns.Add(this.colManName);
            this.gridItems.Columns.Add(this.colManEmail);
            this.gridItems.Columns.Add(this.colComputer);
            this.gridItems.Columns.Add(this.colMbxServer);
            this.gridItems.Columns.Add(this.colAccName);
            this.gridItems.Columns.Add(this.colMbxPath);
            this.gridItems.Columns.Add(this.colJunkEnable);
            this.gridItems.Columns.Add(this.colOtherMailbox);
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
            this.gridItems.Size = new System.Drawing.Size(780, 338);
            this.gridItems.TabIndex = 1;
            this.gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyDown);
            // 
            // colName
            // 
            this.colName.SortDirection = Xceed.Grid.SortDirection.None;
            this.colName.VisibleIndex = 2;
            this.colName.Width = 150;
            this.colName.Initialize("NAME", typeof(string));
            // 
            // colEmail
            // 
            this.colEmail.SortDirection = Xceed.Grid.SortDirection.None;
            this.colEmail.VisibleIndex = 3;
            this.colEmail.Width = 150;
            this.colEmail.Initialize("EMAIL", typeof(string));
            // 
            // colID
            // 
            this.colID.Visible = false;
            this.colID.VisibleIndex = 1;
            this.colID.Width = 27;
            this.colID.Initialize("ID", typeof(int));
            // 
            // colDomainName
            // 
            this.colDomainName.Visible = false;
            this.colDomainName.VisibleIndex = 5;
            this.colDomainName.Width = 83;
            this.colDomainName.Initialize("DOMAINNAME", typeof(string));
            // 
            // colPathType
            // 
            this.colPathType.Visible = false;
            this.colPathType.VisibleIndex = 6;
            this.colPathType.Width = 112;
            this.colPathType.Initialize("PATH_TYPE", typeof(string));
            // 
            // colPath
            // 
            this.colPath.Visible = false;
            this.colPath.VisibleIndex = 8;
            this.colPath.Initialize("PATH", typeof(string));
            // 
            // colImage
            // 
            this.colImage.CanBeSorted = false;
            this.colImage.Title = "";
            this.colImage.VisibleIndex = 0;
            this.colImage.Width = 18;
            this.colImage.Initialize("IMAGE", typeof(int));
            // 
            // colType
            // 
            this.colType.Visible = false;
            this.colType.VisibleIndex = 4;
            this.colType.Width = 68;
            this.colType.Initialize("TYPE", typeof(string));
            // 
            // colResolve
            // 
            this.colResolve.Visible = false;
            this.colResolve.VisibleIndex = 9;
            this.colResolve.Initialize("RESOLVE", typeof(bool));
            // 
            // colManName
            // 
            this.colManName.Visible = false;
            this.colManName.VisibleIndex = 10;
            this.colManName.Initialize("MAN_NAME", typeof(string));
            // 
            // colManEmail
            // 
            this.colManEmail.Visible = false;
            this.colManEmail.VisibleIndex = 11;
            this.colManEmail.Initialize("MAN_EMAIL", typeof(string));
            // 
            // colComputer
            // 
            this.colComputer.Visible = false;
            this.colComputer.VisibleIndex = 7;
            this.colComputer.Initialize("COMPUTER", typeof(string));
            // 
            // colMbxServer
            // 
            this.colMbxServer.Visible = false;
            this.colMbxServer.VisibleIndex = 13;
            this.colMbxServer.Initialize("MBX_SERVER", typeof(string));
            // 
            // colAccName
            // 
            this.colAccName.Visible = false;
            this.colAccName.VisibleIndex = 12;
            this.colAccName.Initialize("ACC_NAME", typeof(string));
            // 
            // colMbxPath
            // 
            this.colMbxPath.Visible = false;
            this.colMbxPath.VisibleIndex = 14;
            this.colMbxPath.Initialize("MBX_PATH", typeof(string));
            // 
            // colJunkEnable
            // 
            this.colJunkEnable.Visible = false;
            this.colJunkEnable.VisibleIndex = 15;
            this.colJunkEnable.Initialize("JUNKENABLE", typeof(bool));
            // 
            // colOtherMailbox
            // 
            this.colOtherMailbox.Visible = false;
            this.colOtherMailbox.VisibleIndex = 16;
            this.colOtherMailbox.Initialize("OTHER_MAILBOX", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column15);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column16);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column17);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column18);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column19);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column110);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column111);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column112);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column113);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column114);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column115);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column116);
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.Initialize("NAME");
            // 
            // celldataRowTemplate1column11
            // 
            this.celldataRowTemplate1column11.Initialize("EMAIL");
            // 
            // celldataRowTemplate1column15
            // 
            this.celldataRowTemplate1column15.Initialize("ID");
            // 
            // celldataRowTemplate1column12
            // 
            this.celldataRowTemplate1column12.Initialize("DOMAINNAME");
            // 
            // celldataRowTemplate1column13
            // 
            this.celldataRowTemplate1column13.Initialize("PATH_TYPE");
            // 
            // celldataRowTemplate1column14
            // 
            this.celldataRowTemplate1column14.Initialize("PATH");
            // 
            // celldataRowTemplate1column16
            // 
            this.celldataRowTemplate1column16.Initialize("IMAGE");
            // 
            // celldataRowTemplate1column17
            // 
            this.celldataRowTemplate1column17.Initialize("TYPE");
            // 
            // celldataRowTemplate1column18
            // 
            this.celldataRowTemplate1column18.Initialize("RESOLVE");
            // 
            // celldataRowTemplate1column19
            // 
            this.celldataRowTemplate1column19.Initialize("MAN_NAME");
            // 
            // celldataRowTemplate1column110
            // 
            this.celldataRowTemplate1column110.Initialize("MAN_EMAIL");
            // 
            // celldataRowTemplate1column111
            // 
            this.celldataRowTemplate1column111.Initialize("COMPUTER");
            // 
            // celldataRowTemplate1column112
            // 
            this.celldataRowTemplate1column112.Initialize("MBX_SERVER");
            // 
            // celldataRowTemplate1column113
            // 
            this.celldataRowTemplate1column113.Initialize("ACC_NAME");
            // 
            // celldataRowTemplate1column114
            // 
            this.celldataRowTemplate1column114.Initialize("MBX_PATH");
            // 
            // celldataRowTemplate1column115
            // 
            this.celldataRowTemplate1column115.Initialize("JUNKENABLE");
            // 
            // celldataRowTemplate1column116
            // 
            this.celldataRowTemplate1column116.Initialize("OTHER_MAILBOX");
            // 
            // visualGridElementStyle1
            // 
            this.visualGridElementStyle1.BackColor = System.Drawing.Color.White;
            // 
            // visualGridElementStyle2
            // 
            this.visualGridElementStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column15);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column16);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column17);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column18);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column19);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column110);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column111);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column112);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column113);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column114);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column115);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column116);
            this.columnManagerRow1.Height = 16;
            // 
            // cellcolumnManagerRow1column1
            // 
            this.cellcolumnManagerRow1column1.Initialize("NAME");
            // 
            // cellcolumnManagerRow1column11
            // 
            this.cellcolumnManagerRow1column11.Initialize("EMAIL");
            // 
            // cellcolumnManagerRow1column15
            // 
            this.cellcolumnManagerRow1column15.Initialize("ID");
            // 
            // cellcolumnManagerRow1column12
            // 
            this.cellcolumnManagerRow1column12.Initialize("DOMAINNAME");
            // 
            // cellcolumnManagerRow1column13
            // 
            this.cellcolumnManagerRow1column13.Initialize("PATH_TYPE");
            // 
            // cellcolumnManagerRow1column14
            // 
            this.cellcolumnManagerRow1column14.Initialize("PATH");
            // 
            // cellcolumnManagerRow1column16
            // 
            this.cellcolumnManagerRow1column16.Initialize("IMAGE");
            // 
            // cellcolumnManagerRow1column17
            // 
            this.cellcolumnManagerRow1column17.Initialize("TYPE");
            // 
            // cellcolumnManagerRow1column18
            // 
            this.cellcolumnManagerRow1column18.Initialize("RESOLVE");
            // 
            // cellcolumnManagerRow1column19
            // 
            this.cellcolumnManagerRow1column19.Initialize("MAN_NAME");
            // 
            // cellcolumnManagerRow1column110
            // 
            this.cellcolumnManagerRow1column110.Initialize("MAN_EMAIL");
            // 
            // cellcolumnManagerRow1column111
            // 
            this.cellcolumnManagerRow1column111.Initialize("COMPUTER");
            // 
            // cellcolumnManagerRow1column112
            // 
            this.cellcolumnManagerRow1column112.Initialize("MBX_SERVER");
            // 
            // cellcolumnManagerRow1column113
            // 
            this.cellcolumnManagerRow1column113.Initialize("ACC_NAME");
            // 
            // cellcolumnManagerRow1column114
            // 
            this.cellcolumnManagerRow1column114.Initialize("MBX_PATH");
            // 
            // cellcolumnManagerRow1column115
            // 
            this.cellcolumnManagerRow1column115.Initialize("JUNKENABLE");
            // 
            // cellcolumnManagerRow1column116
            // 
            this.cellcolumnManagerRow1column116.Initialize("OTHER_MAILBOX");
            // 
            // insertionRow1
            // 
            this.insertionRow1.Cells.Add(this.cellinsertionRow1FILE);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column1);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column14);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column11);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column12);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column13);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column15);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column16);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column17);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column18);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column19);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column110);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column111);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column112);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column113);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column114);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column115);
            this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
            // 
            // cellinsertionRow1FILE
            // 
            this.cellinsertionRow1FILE.Initialize("NAME");
            // 
            // cellinsertionRow1column1
            // 
            this.cellinsertionRow1column1.Initialize("EMAIL");
            // 
            // cellinsertionRow1column14
            // 
            this.cellinsertionRow1column14.Initialize("ID");
            // 
            // cellinsertionRow1column11
            // 
            this.cellinsertionRow1column11.Initialize("DOMAINNAME");
            // 
            // cellinsertionRow1column12
            // 
            this.cellinsertionRow1column12.Initialize("PATH_TYPE");
            // 
            // cellinsertionRow1column13
            // 
            this.cellinsertionRow1column13.Initialize("PATH");
            // 
            // cellinsertionRow1column15
            // 
            this.cellinsertionRow1column15.ReadOnly = true;
            this.cellinsertionRow1column15.Visible = false;
            this.cellinsertionRow1column15.Initialize("IMAGE");
            // 
            // cellinsertionRow1column16
            // 
            this.cellinsertionRow1column16.Initialize("TYPE");
            // 
            // cellinsertionRow1column17
            // 
            this.cellinsertionRow1column17.Initialize("RESOLVE");
            // 
            // cellinsertionRow1column18
            // 
            this.cellinsertionRow1column18.Initialize("MAN_NAME");
            // 
            // cellinsertionRow1column19
            // 
            this.cellinsertionRow1column19.Initialize("MAN_EMAIL");
            // 
            // cellinsertionRow1column110
            // 
            this.cellinsertionRow1column110.Initialize("COMPUTER");
            // 
            // cellinsertionRow1column111
            // 
            this.cellinsertionRow1column111.Initialize("MBX_SERVER");
            // 
            // cellinsertionRow1column112
            // 
            this.cellinsertionRow1column112.Initialize("ACC_NAME");
            // 
            // cellinsertionRow1column113
            // 
            this.cellinsertionRow1column113.Initialize("MBX_PATH");
            // 
            // cellinsertionRow1column114
            // 
            this.cellinsertionRow1column114.Initialize("JUNKENABLE");
            // 
            // cellinsertionRow1column115
            // 
            this.cellinsertionRow1column115.Initialize("OTHER_MAILBOX");
            // 
            // imagelistItems
            // 
            this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
            this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // ucImportStep2_Manual
            // 
            this.Controls.Add(this.gridItems);
            this.Controls.Add(this.tbMain);
            this.Controls.Add(this.panelCaption);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucImportStep2_Manual";
            this.Size = new System.Drawing.Size(780, 396);
            this.panelCaption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
