/*
 * Imports directory entries over LDAP as step 2 of a 3-step wizard, working in one of two modes.
 * In all-users mode, ValidateData runs an LDAP search, using the custom filter when one is given.
 * It then fills gridSelUsers directly from the results. In selected-users mode, FillNotesUserList
 * loads gridAvailUsers and the four move buttons shift rows between the two grids. Both paths
 * build rows with the same 14 named cells and put the entry's LDAP path in each row's Tag, so rows
 * can be matched across grids. After building, ValidateData checks duplicates against the
 * PP4_USERS table, the licence and two user limits, and GetNextStep passes the selected rows on
 * through ItemDataList.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Wizard page driven through the overridden Init, ValidateData, GetNextStep and GetPrevStep.
	/// ItemDataList is read and written under string keys (NOTES_SERVER, ALL_USERS, IMPORT_RESOLVE,
	/// USERS), so values move between steps by key.
	/// </summary>
	public class ucImportStep2_Notes : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Panel panelUsers;
		/// <summary>
		/// Entries read from the server that are not yet chosen. The designer sorts this grid
		/// ascending by NAME.
		/// </summary>
		private Xceed.Grid.GridControl gridAvailUsers;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.Column colAvailEmail;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.Column colAvailName;
		private Xceed.Grid.Column colAvailImage;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panelButtonsTop;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private System.Windows.Forms.Button btnAddAll;
		private System.Windows.Forms.Panel panelButtonsSep2;
		private System.Windows.Forms.Button btnDel;
		private System.Windows.Forms.Panel panelButtonsSep3;
		private System.Windows.Forms.Button btnDelAll;
		/// <summary>
		/// Entries to import. GetNextStep stores its DataRows under USERS, and ValidateData runs
		/// all of its checks on this grid.
		/// </summary>
		private Xceed.Grid.GridControl gridSelUsers;
		private Xceed.Grid.Column colSelImage;
		private Xceed.Grid.Column colSelName;
		private Xceed.Grid.Column colSelEmail;
		private Xceed.Grid.DataRow dataRow1;
		private Xceed.Grid.DataCell dataCell1;
		private Xceed.Grid.DataCell dataCell2;
		private Xceed.Grid.DataCell dataCell3;
		private Xceed.Grid.ColumnManagerRow columnManagerRow2;
		private Xceed.Grid.ColumnManagerCell columnManagerCell1;
		private Xceed.Grid.ColumnManagerCell columnManagerCell2;
		private Xceed.Grid.ColumnManagerCell columnManagerCell3;
		private System.Windows.Forms.Panel panelSelUsers;
		private System.Windows.Forms.Label lblSelUsers;
		private System.Windows.Forms.Panel panelAvailUsers;
		private System.Windows.Forms.Label lblAvailUsers;
		private System.Windows.Forms.Label lblDesc;
		/// <summary>
		/// Image source for the IMAGE column. A cell value of 0 to 3 picks the image drawn for that
		/// row's entry type.
		/// </summary>
		private System.Windows.Forms.ImageList imagelistItems;
		private System.Windows.Forms.ImageList imagelistTreeview;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle3;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle4;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.Column colAvailType;
		private Xceed.Grid.Column colAvailPath;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private Xceed.Grid.Column colAvailDomainName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
		private Xceed.Grid.DataCell celldataRowTemplate1column15;
		private Xceed.Grid.Column colSelType;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column1;
		private Xceed.Grid.DataCell celldataRow1column1;
		private Xceed.Grid.Column colSelPath;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column11;
		private Xceed.Grid.DataCell celldataRow1column11;
		private Xceed.Grid.Column colSelDomainName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column12;
		private Xceed.Grid.DataCell celldataRow1column12;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column16;
		private Xceed.Grid.DataCell celldataRowTemplate1column16;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column17;
		private Xceed.Grid.DataCell celldataRowTemplate1column17;
		private Xceed.Grid.Column colAvailManagerName;
		private Xceed.Grid.Column colAvailManEmail;
		private Xceed.Grid.Column colSelManName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column13;
		private Xceed.Grid.DataCell celldataRow1column13;
		private Xceed.Grid.Column colSelManEmail;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column14;
		private Xceed.Grid.DataCell celldataRow1column14;
		private System.Windows.Forms.Panel panelComputer;
		private System.Windows.Forms.Panel panelDC;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label lblServer;
		private System.Windows.Forms.TextBox txtServer;
		private System.Windows.Forms.Button btnServer;
		/// <summary>
		/// Prefix joined with a backslash to sAMAccountName to form the DOMAINNAME cell. Nothing in
		/// this class assigns it after its initializer.
		/// </summary>
		private string DomainName="";
		private Xceed.Grid.Column colAvailComputer;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column18;
		private Xceed.Grid.DataCell celldataRowTemplate1column18;
		private Xceed.Grid.Column colSelComputer;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column15;
		private Xceed.Grid.DataCell celldataRow1column15;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Its state is saved under IMPORT_RESOLVE only when ValidateData succeeds. The designer
		/// hides the panel that holds it.
		/// </summary>
		private System.Windows.Forms.CheckBox chkResolve;
		private Xceed.Grid.Column colAvailMbxServer;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column19;
		private Xceed.Grid.DataCell celldataRowTemplate1column19;
		private Xceed.Grid.Column colAvailMbxPath;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column110;
		private Xceed.Grid.DataCell celldataRowTemplate1column110;
		private Xceed.Grid.Column colAvailAccName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column111;
		private Xceed.Grid.DataCell celldataRowTemplate1column111;
		private Xceed.Grid.Column colAvailJunkEnable;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column112;
		private Xceed.Grid.DataCell celldataRowTemplate1column112;
		private Xceed.Grid.Column colAvailOtherMailbox;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column113;
		private Xceed.Grid.DataCell celldataRowTemplate1column113;
		private Xceed.Grid.Column colSelMbxServer;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column16;
		private Xceed.Grid.DataCell celldataRow1column16;
		private Xceed.Grid.Column colSelMbxPath;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column17;
		private Xceed.Grid.DataCell celldataRow1column17;
		private Xceed.Grid.Column colSelAccName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column18;
		private Xceed.Grid.DataCell celldataRow1column18;
		private Xceed.Grid.Column colSelJunkEnable;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column19;
		private Xceed.Grid.DataCell celldataRow1column19;
		private Xceed.Grid.Column colSelOtherMailbox;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column110;
		private Xceed.Grid.DataCell celldataRow1column110;
        /// <summary>
        /// Both radio buttons are wired to radioAllUsers_CheckedChanged. Only radioAllUsers.Checked
        /// is tested in the code, so radioOnlyUsers matters only through being its opposite.
        /// </summary>
        private RadioButton radioOnlyUsers;
        private RadioButton radioAllUsers;
        private Panel panel5;
        private Panel panelUserOptions;
        private Panel panelQuery;
        /// <summary>
        /// When not empty, this text replaces the default LDAP filter in all-users mode only.
        /// FillNotesUserList always uses the default filter.
        /// </summary>
        private TextBox txtQuery;
        private Label lblQuery;
        private Panel panelQueryLeft;

		/// <summary>
		/// Server last listed by txtDC_Validated. If txtServer still holds this value, leaving the
		/// box does not query again.
		/// </summary>
		string CurrentComputerName="";

		/// <summary>
		/// Sets the grid licence key, then builds the controls, restores the saved size and swaps
		/// designer placeholder texts for resource strings. Any exception is shown in the exception
		/// dialog instead of being thrown, so construction still completes.
		/// </summary>
		public ucImportStep2_Notes()
		{
			try
			{
				// Assigned before InitializeComponent so it is in place when the two grids are
				// created.
				Xceed.Grid.Licenser.LicenseKey = "YOUR-XCEED-GRID-LICENSE-KEY";                    				

				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Pairs with SaveControlSize in Dispose, so the size left at close is restored the
				// next time the page opens.
				QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);

				// Every label and title below comes from resources. The designer texts are only
				// placeholders that these calls overwrite.
				lblDesc.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_LBLDESC");

				this.lblServer.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_LBLSERVER");
				this.radioAllUsers.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_RADIOALLUSERS");
				this.radioOnlyUsers.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_RADIOONLYUSERS");
				lblAvailUsers.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_LBLAVAILABLEUSERS");
				lblQuery.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_LBLFILTER");
				lblSelUsers.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_LBLSELECTEDUSERS");

				// The IMAGE cell holds an int. The ImageViewer shows the imagelistItems entry at
				// that index, for example 1 for a group row.
				colAvailImage.CellViewer = new Xceed.Grid.ImageViewer(this.imagelistItems);
				colAvailName.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_COLNAME");
				colAvailEmail.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_COLEMAIL");
	
				// The selected grid gets its own viewer over the same image list, so a moved row
				// keeps its icon.
				colSelImage.CellViewer = new Xceed.Grid.ImageViewer(this.imagelistItems);
				colSelName.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_COLNAME");
				colSelEmail.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_COLEMAIL");

				chkResolve.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_CHKRESOLVE");
				btnAdd.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_ADDONE");
				btnAddAll.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_ADDALL");
				btnDel.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_REMOVEONE");
				btnDelAll.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_REMOVEALL");
			}
			catch(System.Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ExceptionDlg= new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);            
				ExceptionDlg.ShowDialog();
			}
		}

		/// <summary>
		/// Saves the control size first, while its child controls still exist, and only then
		/// disposes the designer components and the base.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Runs only on explicit disposal. A finalizer call (disposing false) skips
					// both the size save and the component disposal.
					QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);
        
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(System.Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ExceptionDlg= new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex,this.Folder.Component);            
				ExceptionDlg.ShowDialog();
			}
		}

		/// <summary>
		/// Reports step 2 of 3 with Back disabled and Next enabled, then restores the server name
		/// and mode from ItemDataList. A read failure shows the exception dialog, but the out
		/// values are already set and stay valid.
		/// </summary>
		public override void Init(out string FormCaption,out string WizardCaption,out Image CaptionImage,out int StepIndex,out int StepCount,out bool EnableBack,out bool EnableNext)
		{
			StepIndex=2;
			StepCount=3;
			// The caption resource gets "2" and "3" as its two format arguments.
			FormCaption = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_CAPTION",StepIndex.ToString(),StepCount.ToString());
			WizardCaption = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_CAPTION");
			CaptionImage = picCaption.Image;
			EnableBack = false;
			EnableNext = true;

			try
			{
				// An absent NOTES_SERVER gives an empty box. ValidateData then stops in all-users
				// mode, and radioAllUsers_CheckedChanged skips the load in selected mode.
				txtServer.Text = (string)ItemDataList.GetItemValueStr("NOTES_SERVER","");
                // ALL_USERS defaults to true, so a first visit starts in all-users mode with the
                // grids greyed out.
                if (ItemDataList.GetItemValueBool("ALL_USERS", true))
                {
                    radioAllUsers.Checked = true;
                }
                else
                {
                    // Checking this radio runs radioAllUsers_CheckedChanged. With a server already
                    // in txtServer, that fills gridAvailUsers straight away. CurrentComputerName
                    // is left unchanged.
                    radioOnlyUsers.Checked = true;
                }
			}
			catch(System.Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ExceptionDlg= new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex,this.Folder.Component);            
				ExceptionDlg.ShowDialog();
			}

		}

		/// <summary>
		/// Returns true only if gridSelUsers ends with at least one row, any duplicates are
		/// accepted and removed, the licence is valid, and both user limits hold. In all-users mode
		/// it first rebuilds gridSelUsers from a fresh search, so earlier picks are discarded.
		/// ShowMessages hides only the informational and limit messages. The read-error box, the
		/// data-error dialog and the duplicates dialog always appear.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{

			try
			{
                if (radioAllUsers.Checked)
                {
                    // An empty server name fails before any search or grid change. In this branch
                    // no BeginInit has been called yet, so none needs closing.
                    if (txtServer.Text.Length == 0)
                    {
                        if (ShowMessages)
                        {
                            MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_VALIDATION_NOSERVERSPECIFIED"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        return false;
                    }

                    // Progress form for the read. ShowStatus later gives it the result count, and
                    // StepStatus advances it once per result.
                    QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx frmProgress = new ProgressFormEx(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_PROGRESS_READINGUSERS"), true);


                    // Each later exit in all-users mode calls gridSelUsers.EndInit under a
                    // radioAllUsers.Checked test to match this call, including the success path
                    // near the end. Any new return added below must do the same.
                    gridSelUsers.BeginInit();

                    System.DirectoryServices.DirectorySearcher src = null;
                    System.DirectoryServices.DirectoryEntry drSystem = null;
                    System.DirectoryServices.SearchResultCollection results = null;
                    try
                    {

                        // Both grids are emptied because in this mode the selection comes only
                        // from the search. A row left from manual picking would be imported and
                        // counted.
                        gridSelUsers.DataRows.Clear();
                        gridAvailUsers.DataRows.Clear();
                        // Lets the cleared grids repaint before FindAll blocks the UI thread.
                        Application.DoEvents();
                        gridAvailUsers.BeginInit();

                        drSystem = new System.DirectoryServices.DirectoryEntry();
                        // Binds to the root of the named server. No base DN is appended, so the
                        // search starts at whatever root the server exposes.
                        drSystem.Path = "LDAP://" + txtServer.Text;

                        src = new System.DirectoryServices.DirectorySearcher();
                        src.SearchRoot = drSystem;
                        // A custom filter is passed to the searcher exactly as typed. A malformed
                        // filter fails in FindAll and lands in the catch below.
                        if (txtQuery.Text.Length > 0)
                        {
                            src.Filter = txtQuery.Text;
                        }
                        else
                        {
                            // The default keeps person or group entries of the two named object
                            // classes, and only those with some mail value.
                            src.Filter = "(&(|(objectClass=dominoPerson)(objectClass=dominoGroup))(mail=*))";
                        }

                        // Subtree scope covers the whole tree under the root, not just its direct
                        // children.
                        src.SearchScope = System.DirectoryServices.SearchScope.Subtree;
                        // cn and mail are required for a row to be built, and objectClass decides
                        // its type and icon.
                        src.PropertiesToLoad.Add("objectClass");
                        src.PropertiesToLoad.Add("cn");
                        src.PropertiesToLoad.Add("mail");
                        src.PropertiesToLoad.Add("member");
                        src.PropertiesToLoad.Add("memberOf");

                        Application.DoEvents();
                        // FindAll returns every match at once. The loop below only walks results
                        // already in memory.
                        results = src.FindAll();

                        frmProgress.ShowStatus(results.Count, false);

                        // Contacts are included only when the system parameter is exactly "1". The
                        // default "0", or any other value, leaves them out.
                        bool IncludeContacts = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_SYNC_NOTES_INCLUDE_CONTACTS", "0").Equals("1");

                        foreach (System.DirectoryServices.SearchResult sr in results)
                        {
                            // Results lacking cn or mail produce no row but still advance the
                            // progress below, so the bar reaches the full result count.
                            if (sr.Properties.Contains("cn") && sr.Properties.Contains("mail"))
                            {
                                // The type is the first objectClass value, lowercased. If that
                                // value is "top", the last value is used instead, so
                                // ["top","person","user"] gives "user".
                                string type = sr.Properties["objectClass"][0].ToString().ToLower();
                                if (type.Equals("top"))
                                {
                                    type = sr.Properties["objectClass"][sr.Properties["objectClass"].Count - 1].ToString().ToLower();
                                }
                                bool skip = false;

                                // Only an exact "contact" type is excluded. Other types fall
                                // through to row creation.
                                if (!IncludeContacts && type.ToLower().Equals("contact"))
                                {
                                    skip = true;
                                }

                                if (!skip)
                                {

                                    // AddNew gives a row in edit mode. Its cells are filled and
                                    // then committed by EndEdit.
                                    Xceed.Grid.DataRow dr = gridSelUsers.DataRows.AddNew();

                                    // Picks the icon index. A type outside the listed cases leaves
                                    // IMAGE unset and the row is still added.
                                    switch (type)
                                    {
                                        case "user":
                                        case "dominoperson":
                                            dr.Cells["IMAGE"].Value = 0;
                                            break;
                                        case "group":
                                        case "dominogroup":
                                            dr.Cells["IMAGE"].Value = 1;
                                            break;
                                        case "contact":
                                            dr.Cells["IMAGE"].Value = 2;
                                            break;
                                        case "publicfolder":
                                            dr.Cells["IMAGE"].Value = 3;
                                            break;
                                    }

                                    // Only the first cn and mail values are used when an attribute
                                    // holds several.
                                    dr.Cells["NAME"].Value = sr.Properties["cn"][0].ToString();
                                    if (sr.Properties.Contains("sAMAccountName"))
                                    {
                                        // A value such as "jdoe" becomes DomainName + "\jdoe".
                                        // Without sAMAccountName the cell holds an empty string
                                        // instead.
                                        dr.Cells["DOMAINNAME"].Value = DomainName + "\\" + sr.Properties["sAMAccountName"][0].ToString();
                                    }
                                    else
                                    {
                                        dr.Cells["DOMAINNAME"].Value = "";
                                    }

                                    dr.Cells["EMAIL"].Value = sr.Properties["mail"][0].ToString();
                                    dr.Cells["TYPE"].Value = type;
                                    dr.Cells["PATH"].Value = sr.Path;
                                    // Records the server text in use at read time, so each row
                                    // carries the server it came from.
                                    dr.Cells["COMPUTER"].Value = txtServer.Text;

                                    // Mailbox-related cells get empty or false defaults so all 14
                                    // fields have a value when the rows are passed on.
                                    dr.Cells["MBX_SERVER"].Value = "";
                                    dr.Cells["MBX_PATH"].Value = "";
                                    dr.Cells["ACC_NAME"].Value = "";
                                    dr.Cells["JUNKENABLE"].Value = false;
                                    dr.Cells["OTHER_MAILBOX"].Value = "";

                                    string mg = "";
                                    string me = "";

                                    // Manager name and email are looked up for each entry from the
                                    // server name and the entry path. Both outputs start empty
                                    // before the call.
                                    QuariTo.PolicyPatrol.Email.Administration.Utils.ADUtils.GetManagerNameAndEmail(txtServer.Text, sr.Path, out mg, out me);
                                    dr.Cells["MAN_NAME"].Value = mg;
                                    dr.Cells["MAN_EMAIL"].Value = me;

                                    // The LDAP path in Tag is the row's identity.
                                    // FillNotesUserList compares it with result paths to avoid
                                    // listing a selected entry twice, and the move handlers copy
                                    // it.
                                    dr.Tag = sr.Path;
                                    dr.EndEdit();

                                    frmProgress.UpdateDetailMessage(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_PROGRESS_FOUNDUSERS", gridSelUsers.DataRows.Count.ToString()));
                                }
                            }
                            // Advances once per result, whether or not it became a row. A cancel
                            // stops reading, but the rows read so far still go through every check
                            // below.
                            frmProgress.StepStatus();
                            if (frmProgress.Cancel)
                            {
                                break;
                            }
                        }

                        frmProgress.CloseIt();
                        // Closes the BeginInit on gridAvailUsers opened after the clear. That grid
                        // stays empty in this mode.
                        gridAvailUsers.EndInit();

                        // No rows after filtering, skipping or an early cancel means nothing to
                        // import, so the step fails here.
                        if (this.gridSelUsers.DataRows.Count == 0)
                        {
                            if (ShowMessages)
                            {
                                MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_VALIDATION_NOUSERFOUND"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            if (radioAllUsers.Checked)
                            {
                                gridSelUsers.DataRows.Clear();
                                gridSelUsers.EndInit();
                            }

                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        if (frmProgress != null)
                        {
                            frmProgress.CloseIt();
                        }

                        MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_ERROR_FAILEDTOREADUSERS", ex.Message), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                        if (radioAllUsers.Checked)
                        {
                            gridSelUsers.DataRows.Clear();
                            gridSelUsers.EndInit();
                        }

                        return false;
                    }
                }

				// Runs in both modes. In selected-users mode these checks apply to whatever rows
				// the user moved across.
				if (this.gridSelUsers.DataRows.Count > 0)
				{
					// The step count equals the number of selected rows, one step per duplicate
					// check.
					QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx frmProgress = new ProgressFormEx(this.FindForm(),QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_VALIDATING"),this.gridSelUsers.DataRows.Count, false);

					// Opens PP4_USERS through the shared Codebase. A non-zero errorCode after
					// opening fails the step through the data-error dialog.
					CodeBase.Data4 data=new CodeBase.Data4( this.Folder.Component.Computer.Codebase,"PP4_USERS");
					if (this.Folder.Component.Computer.Codebase.errorCode != 0 )
					{
						frmDataError dlgError = new frmDataError(this.Folder.Component.Computer.Codebase);
						dlgError.ShowDialog();
						dlgError.Dispose();
                        if (radioAllUsers.Checked)
                        {
                            gridSelUsers.DataRows.Clear();
                            gridSelUsers.EndInit();
                        }

						return false;
					}

					CodeBase.Relate4set relSet=new CodeBase.Relate4set(data);
					ArrayList duplicatedusers=new ArrayList();
					// Counted before any import, so the limit checks below compare the existing
					// count plus the new rows.
					int licensedusers=QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetLicensedUsersCount(data);

					foreach(Xceed.Grid.DataRow dr in this.gridSelUsers.DataRows)
					{
						if (((Xceed.Grid.DataRow)dr).Cells["EMAIL"].Value!=null)
						{
							// Looks up the stored hash of the lowercased email. Emails that differ
							// only in letter case give the same query value, so case alone does
							// not stop a duplicate match.
							relSet.querySet("EMAIL_HASH=" + ((Xceed.Grid.DataRow)dr).Cells["EMAIL"].Value.ToString().ToLower().GetHashCode());
							relSet.top();
							// After top(), eof() returning 0 means at least one record matched, so
							// the row is listed as a duplicate. Rows with a null EMAIL are never
							// listed.
							if (relSet.eof()==0)
							{
								duplicatedusers.Add(dr);
							}
						}

						frmProgress.StepStatus();
					}

					// The relation and table are released before any dialog opens, so no handle
					// stays open while the user decides.
					relSet.free();
					data.close();

					// Any result other than OK cancels the step. OK removes every listed duplicate
					// from the selection and continues with the rest.
					if (duplicatedusers.Count>0)
					{
						// Hidden rather than closed so the same progress form can be shown again
						// after an OK.
						frmProgress.Hide();
						frmDuplicatedUsers dlgUsers=new frmDuplicatedUsers();
						dlgUsers.FillUserList(duplicatedusers);
						if (dlgUsers.ShowDialog(this.FindForm())!=DialogResult.OK)
						{
							frmProgress.CloseIt();
                            if (radioAllUsers.Checked)
                            {
                                gridSelUsers.DataRows.Clear();
                                gridSelUsers.EndInit();
                            }
							return false;
						}
						frmProgress.Show();
						this.gridSelUsers.BeginInit();
						foreach(Xceed.Grid.DataRow dr in duplicatedusers)
						{
							dr.Remove();
						}
						this.gridSelUsers.EndInit();
					}

					// Fails before the count checks if the computer has no valid licence.
					if (!this.Folder.Component.Computer.HasValidLicense)
					{
						frmProgress.CloseIt();
						if (ShowMessages)
						{
							MessageBox.Show(this,QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_NOVALIDLICENSEFOUND"),QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
                        if (radioAllUsers.Checked)
                        {
                            gridSelUsers.DataRows.Clear();
                            gridSelUsers.EndInit();
                        }

						return false;
					}


					// A limit of -1 skips this check. Otherwise, with 90 licensed users, 15 new
					// rows and a limit of 100, the total 105 exceeds 100 and the message shows 15
					// against 10 remaining (100 − 90).
					if (licensedusers + this.gridSelUsers.DataRows.Count> this.Folder.Component.Computer.LicenseUserCountEx && this.Folder.Component.Computer.LicenseUserCountEx != -1)
					{
						frmProgress.CloseIt();
						if (ShowMessages)
						{
							MessageBox.Show(this,QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_TOOMANYUSERS", this.gridSelUsers.DataRows.Count.ToString(), System.Convert.ToString(this.Folder.Component.Computer.LicenseUserCountEx-licensedusers)),QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
                        if (radioAllUsers.Checked)
                        {
                            gridSelUsers.DataRows.Clear();
                            gridSelUsers.EndInit();
                        }

						return false;
					}

					// The system maximum defaults to 10000. For example, 9990 existing plus 20 new
					// gives newmax 10010, which fails and is shown in the message.
					int SysMax = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_MAX_USER_COUNT",10000);
					int newmax = licensedusers + this.gridSelUsers.DataRows.Count;

					if (licensedusers + this.gridSelUsers.DataRows.Count> SysMax)
					{
						frmProgress.CloseIt();
						if (ShowMessages)
						{
							MessageBox.Show(this,QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_SYSTEMUSERLIMITEXCEEDED", SysMax.ToString(), newmax.ToString()),QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
                        if (radioAllUsers.Checked)
                        {
                            gridSelUsers.DataRows.Clear();
                            gridSelUsers.EndInit();
                        }

						return false;
					}


					frmProgress.CloseIt();
				}

				// Catches a selection that was empty from the start, or that became empty after
				// duplicate removal.
				if (this.gridSelUsers.DataRows.Count == 0)
				{
					if (ShowMessages)
					{
						MessageBox.Show(this,QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_VALIDATION_NOUSERSELECTED"),QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
                    if (radioAllUsers.Checked)
                    {
                        gridSelUsers.DataRows.Clear();
                        gridSelUsers.EndInit();
                    }
					return false;
				}


				// Closes the BeginInit on gridSelUsers on the success path of all-users mode.
				if (radioAllUsers.Checked)
				{
					gridSelUsers.EndInit();
				}

				// Written only when every check has passed, so a failed validation leaves the
				// earlier value in place.
				ItemDataList.UpdateItem("IMPORT_RESOLVE",this.chkResolve.Checked);
			}
			catch(System.Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ExceptionDlg= new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex,this.Folder.Component);            
				ExceptionDlg.ShowDialog();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Stores gridSelUsers.DataRows under USERS and returns a new step-3 page. On an exception
		/// it shows the dialog and returns null.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				ItemDataList.UpdateItem("USERS",this.gridSelUsers.DataRows);
				return new ucImportStep3();
			}
			catch(System.Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ExceptionDlg= new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex,this.Folder.Component);            
				ExceptionDlg.ShowDialog();
			}
			return null;
		}

		/// <summary>
		/// Returns a new step-1 page on each call. Init reports Back as disabled for this step.
		/// </summary>
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				return new ucImportStep1();
			}
			catch(System.Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ExceptionDlg= new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex,this.Folder.Component);            
				ExceptionDlg.ShowDialog();
			}
			return null;
		}

		/// <summary>
		/// Splits panelUsers so the available list takes half the width minus half the button
		/// column. With a 696-pixel panel and 56-pixel buttons, that is 348 − 28 = 320.
		/// </summary>
		private void ucImportStep2_AD_Resize(object sender, System.EventArgs e)
		{
			try
			{
				this.panelAvailUsers.Width=this.panelUsers.Width/2-this.panelButtons.Width/2;
				// Sets the height of the top spacer above the buttons. Four 24-pixel buttons plus
				// three 4-pixel gaps span 108 pixels, so half the panel height minus 56 roughly
				// centres them; at a height of 208 the spacer is 104 − 56 = 48.
				this.panelButtonsTop.Height=this.panelButtons.Height/2-56;
			}
			catch(System.Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ExceptionDlg= new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex,this.Folder.Component);            
				ExceptionDlg.ShowDialog();
			}
		}

		/// <summary>
		/// Moves the highlighted available rows into gridSelUsers. Both grids are held in BeginInit
		/// for the whole move so they redraw once.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			try
			{

				gridAvailUsers.BeginInit();
				gridSelUsers.BeginInit();
				// Always takes SelectedRows[0]. Removing that row from the grid also drops it from
				// the selection, so the loop ends when none are left.
				while (gridAvailUsers.SelectedRows.Count > 0)
				{
					Xceed.Grid.DataRow src = (Xceed.Grid.DataRow)(gridAvailUsers.SelectedRows[0]);
					Xceed.Grid.DataRow dst = gridSelUsers.DataRows.AddNew();
					// Copies by field name. This relies on both grids defining the same 14 field
					// names; a field missing in the target grid would throw.
					foreach(Xceed.Grid.DataCell dc in src.Cells)
					{
						dst.Cells[dc.FieldName].Value=src.Cells[dc.FieldName].Value;
						
					}


					// Tag is not a cell, so it is copied separately to keep the LDAP path on the
					// moved row.
					dst.Tag = src.Tag;
					dst.EndEdit();
					gridAvailUsers.DataRows.Remove(src);
				}

				gridAvailUsers.EndInit();
				gridSelUsers.EndInit();
			}
			catch(System.Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ExceptionDlg= new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex,this.Folder.Component);            
				ExceptionDlg.ShowDialog();
			}
		}

		/// <summary>
		/// Moves every available row, always taking the first one until the grid is empty.
		/// </summary>
		private void btnAddAll_Click(object sender, System.EventArgs e)
		{
			try
			{

				gridAvailUsers.BeginInit();
				gridSelUsers.BeginInit();
				while (gridAvailUsers.DataRows.Count > 0)
				{
					Xceed.Grid.DataRow src = gridAvailUsers.DataRows[0];
					Xceed.Grid.DataRow dst = gridSelUsers.DataRows.AddNew();
					foreach(Xceed.Grid.DataCell dc in src.Cells)
					{
						dst.Cells[dc.FieldName].Value=src.Cells[dc.FieldName].Value;
						
					}

					dst.Tag = src.Tag;
					dst.EndEdit();
					gridAvailUsers.DataRows.Remove(src);
				}

				gridAvailUsers.EndInit();
				gridSelUsers.EndInit();
			}
			catch(System.Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ExceptionDlg= new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex,this.Folder.Component);            
				ExceptionDlg.ShowDialog();
			}
		}

		/// <summary>
		/// Mirror of btnAdd_Click: moves the highlighted selected rows back into gridAvailUsers
		/// with their cells and Tag.
		/// </summary>
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			try
			{
				gridAvailUsers.BeginInit();
				gridSelUsers.BeginInit();
				while (gridSelUsers.SelectedRows.Count > 0)
				{
					Xceed.Grid.DataRow src = (Xceed.Grid.DataRow)(gridSelUsers.SelectedRows[0]);
					Xceed.Grid.DataRow dst = gridAvailUsers.DataRows.AddNew();
					foreach(Xceed.Grid.DataCell dc in src.Cells)
					{
						dst.Cells[dc.FieldName].Value=src.Cells[dc.FieldName].Value;
						
					}
					dst.Tag = src.Tag;
					dst.EndEdit();
					gridSelUsers.DataRows.Remove(src);
				}
				
				gridAvailUsers.EndInit();
				gridSelUsers.EndInit();
			}
			catch(System.Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ExceptionDlg= new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex,this.Folder.Component);            
				ExceptionDlg.ShowDialog();
			}
		}

		/// <summary>
		/// Mirror of btnAddAll_Click: empties gridSelUsers into gridAvailUsers.
		/// </summary>
		private void btnDelAll_Click(object sender, System.EventArgs e)
		{
			try
			{

				gridAvailUsers.BeginInit();
				gridSelUsers.BeginInit();
				while (gridSelUsers.DataRows.Count > 0)
				{
					Xceed.Grid.DataRow src = gridSelUsers.DataRows[0];
					Xceed.Grid.DataRow dst = gridAvailUsers.DataRows.AddNew();
					foreach(Xceed.Grid.DataCell dc in src.Cells)
					{
						dst.Cells[dc.FieldName].Value=src.Cells[dc.FieldName].Value;
						
					}
					dst.Tag = src.Tag;
					dst.EndEdit();
					gridSelUsers.DataRows.Remove(src);
				}
				
				gridAvailUsers.EndInit();
				gridSelUsers.EndInit();
			}
			catch(System.Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ExceptionDlg= new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex,this.Folder.Component);            
				ExceptionDlg.ShowDialog();
			}
		}

		/// <summary>
		/// The single-move button needs a selection, and the move-all button only needs rows. Both
		/// are updated whenever the selection changes.
		/// </summary>
		private void gridAvailUsers_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
	
				btnAdd.Enabled=this.gridAvailUsers.SelectedRows.Count>0;
				btnAddAll.Enabled=this.gridAvailUsers.DataRows.Count>0;
			}
			catch(System.Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ExceptionDlg= new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex,this.Folder.Component);            
				ExceptionDlg.ShowDialog();
			}
		}

		/// <summary>
		/// Same rule for the removal buttons, based on gridSelUsers.
		/// </summary>
		private void gridSelUsers_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				
				btnDel.Enabled=this.gridSelUsers.SelectedRows.Count>0;
				btnDelAll.Enabled=this.gridSelUsers.DataRows.Count>0;
			}
			catch(System.Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ExceptionDlg= new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex,this.Folder.Component);            
				ExceptionDlg.ShowDialog();
			}
		}


		/// <summary>
		/// Reloads the available list only when the server box is not empty, differs from the last
		/// server listed, and selected-users mode is on. Leaving the box unchanged does nothing.
		/// </summary>
		private void txtDC_Validated(object sender, System.EventArgs e)
		{
                if (txtServer.Text.Length > 0  && !CurrentComputerName.Equals(txtServer.Text) && radioOnlyUsers.Checked)
                {
                    FillNotesUserList(txtServer.Text);
                    // Updated only after the load, so a load that shows an error still records
                    // this server, and leaving the box again does not retry.
                    CurrentComputerName = txtServer.Text;
                }
		}

		/// <summary>
		/// Shows a progress form while the computer list fills, closes it before the picker opens,
		/// and applies the choice on OK.
		/// </summary>
		private void btnDC_Click(object sender, System.EventArgs e)
		{
			QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectComputer dlg =new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectComputer();
            ProgressFormEx frmprog = new ProgressFormEx(this.FindForm(), Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
            dlg.FillComputerList();
            frmprog.CloseIt();
            
            if (dlg.ShowDialog(this.FindForm())==DialogResult.OK)
			{
				txtServer.Text=dlg.ComputerName;
				// Setting Text in code does not raise Validated, so the handler is called directly
				// to reload the list for the chosen server.
				txtDC_Validated(sender, new EventArgs());

			}
		}

        /// <summary>
        /// Shared by both radio buttons. All-users mode greys out and disables the grids and
        /// enables the query panel. Selected-users mode does the reverse and then loads the list if
        /// a server is set.
        /// </summary>
        private void radioAllUsers_CheckedChanged(object sender, EventArgs e)
        {
            if (radioAllUsers.Checked)
            {
                panelUsers.Enabled = false;
                this.gridAvailUsers.BackColor = Color.FromKnownColor(KnownColor.Control);
                this.gridSelUsers.BackColor = Color.FromKnownColor(KnownColor.Control);
                this.panelQuery.Enabled = true;
                // Returns early so no list is loaded in all-users mode. ValidateData runs the
                // search there.
                return;
            }
            else
            {
                panelUsers.Enabled = true;
                this.gridAvailUsers.BackColor = Color.FromKnownColor(KnownColor.Window);
                this.gridSelUsers.BackColor = Color.FromKnownColor(KnownColor.Window);
                this.panelQuery.Enabled = false;
            }

            // Reloads even if this server was listed before, because it does not check
            // CurrentComputerName.
            if (txtServer.Text.Length > 0)
            {
                FillNotesUserList(txtServer.Text);
            }
        }


        /// <summary>
        /// Fills gridAvailUsers from the default search on the given server, leaving out entries
        /// whose path is already a selected row's Tag. Read errors show a message. The finally
        /// block always ends the grid update, disposes the LDAP objects and resets the four
        /// buttons.
        /// </summary>
        private void FillNotesUserList(string ComputerName)
        {
            try
            {
                System.DirectoryServices.DirectorySearcher src = null;
                System.DirectoryServices.DirectoryEntry drSystem = null;
                System.DirectoryServices.SearchResultCollection results = null;

                try
                {
                    // Clears before the search, so a failed read leaves the available list empty
                    // while the selected grid is kept.
                    gridAvailUsers.DataRows.Clear();
                    Application.DoEvents();
                    gridAvailUsers.BeginInit();


                    drSystem = new System.DirectoryServices.DirectoryEntry();
                    drSystem.Path = "LDAP://" + ComputerName;

                    src = new System.DirectoryServices.DirectorySearcher();
                    src.SearchRoot = drSystem;
                    src.Filter = "(&(|(objectClass=dominoPerson)(objectClass=dominoGroup))(mail=*))";

                    src.SearchScope = System.DirectoryServices.SearchScope.Subtree;
                    src.PropertiesToLoad.Add("objectClass");
                    src.PropertiesToLoad.Add("cn");
                    src.PropertiesToLoad.Add("mail");
                    src.PropertiesToLoad.Add("member");
                    src.PropertiesToLoad.Add("memberOf");

                    Application.DoEvents();
                    results = src.FindAll();

                    ProgressFormEx frmProgress = null;
                    int ResultCount = results.Count;
                    // The progress form, and with it the cancel option, appears only for more than
                    // 100 results. Smaller reads run without one.
                    if (ResultCount > 100)
                    {
                        frmProgress  = new ProgressFormEx(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), ResultCount, true, false);
                    }

                    foreach (System.DirectoryServices.SearchResult sr in results)
                    {
                        if (sr.Properties.Contains("cn") && sr.Properties.Contains("mail"))
                        {
                            bool skip = false;
                            // Each result is compared with every selected row's Tag, so an entry
                            // picked earlier is not listed again after a reload.
                            foreach (Xceed.Grid.DataRow drSel in this.gridSelUsers.DataRows)
                            {
                                if (drSel.Tag.ToString().Equals(sr.Path))
                                {
                                    skip = true;
                                }
                            }

                            if (!skip)
                            {

                                Xceed.Grid.DataRow dr = gridAvailUsers.DataRows.AddNew();

                                // Uses the same type rule as ValidateData. The type is resolved
                                // only after the row is added, and unlike there, contacts are not
                                // filtered out here.
                                string type = sr.Properties["objectClass"][0].ToString().ToLower();
                                if (type.Equals("top"))
                                {
                                    type = sr.Properties["objectClass"][sr.Properties["objectClass"].Count - 1].ToString().ToLower();
                                }


                                switch (type)
                                {
                                    case "user":
                                    case "dominoperson":
                                        dr.Cells["IMAGE"].Value = 0;
                                        break;
                                    case "group":
                                    case "dominogroup":
                                        dr.Cells["IMAGE"].Value = 1;
                                        break;
                                    case "contact":
                                        dr.Cells["IMAGE"].Value = 2;
                                        break;
                                    case "publicfolder":
                                        dr.Cells["IMAGE"].Value = 3;
                                        break;
                                }

                                dr.Cells["NAME"].Value = sr.Properties["cn"][0].ToString();
                                if (sr.Properties.Contains("sAMAccountName"))
                                {
                                    dr.Cells["DOMAINNAME"].Value = DomainName + "\\" + sr.Properties["sAMAccountName"][0].ToString();
                                }
                                else
                                {
                                    dr.Cells["DOMAINNAME"].Value = "";
                                }

                                dr.Cells["EMAIL"].Value = sr.Properties["mail"][0].ToString();
                                dr.Cells["TYPE"].Value = type;
                                dr.Cells["PATH"].Value = sr.Path;
                                dr.Cells["COMPUTER"].Value = txtServer.Text;

                                dr.Cells["MBX_SERVER"].Value = "";
                                dr.Cells["MBX_PATH"].Value = "";
                                dr.Cells["ACC_NAME"].Value = "";
                                dr.Cells["JUNKENABLE"].Value = false;
                                dr.Cells["OTHER_MAILBOX"].Value = "";

                                string mg = "";
                                string me = "";

                                QuariTo.PolicyPatrol.Email.Administration.Utils.ADUtils.GetManagerNameAndEmail(txtServer.Text, sr.Path, out mg, out me);
                                dr.Cells["MAN_NAME"].Value = mg;
                                dr.Cells["MAN_EMAIL"].Value = me;

                                dr.Tag = sr.Path;
                                dr.EndEdit();
                            }
                        }
                        // When there is no progress form, the loop cannot be cancelled and reads
                        // every result.
                        if (frmProgress != null)
                        {
                            frmProgress.StepStatus();
                            if (frmProgress.Cancel)
                            {
                                break;
                            }
                        }

                    }
                    if (frmProgress != null)
                    {
                        frmProgress.CloseIt();
                    }

                    // Clears the selection and scrolls to the top so the refreshed list starts in
                    // a known state.
                    this.gridAvailUsers.SelectedRows.Clear();
                    this.gridAvailUsers.Scroll(Xceed.Grid.ScrollDirection.Top);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_ERROR_FAILEDTOREADUSERS", ex.Message), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Runs even after an error, closing the BeginInit opened after the clear.
                    gridAvailUsers.EndInit();
                    gridAvailUsers.Width += 1;
                    // Each LDAP object is disposed only if it was created, since a failure can
                    // come before any of them exist.
                    if (results != null)
                    {
                        results.Dispose();
                    }
                    if (drSystem != null)
                    {
                        drSystem.Close();
                        drSystem.Dispose();
                    }
                    if (src != null)
                    {
                        src.Dispose();
                    }
                    // All four button states are set again here because the available grid was
                    // rebuilt.
                    btnAddAll.Enabled = this.gridAvailUsers.DataRows.Count > 0;
                    btnAdd.Enabled = this.gridAvailUsers.SelectedRows.Count > 0;

                    btnDelAll.Enabled = this.gridSelUsers.DataRows.Count > 0;
                    btnDel.Enabled = this.gridSelUsers.SelectedRows.Count > 0;
                }


            }

            catch (System.Exception ex)
            {
                QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ExceptionDlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, this.Folder.Component);
                ExceptionDlg.ShowDialog();
            }
        }




		/// <summary>
		/// Adds an empty child tagged with the marker string that RemoveDummyNode and HasDummyNode
		/// search for.
		/// </summary>
		private void CreateDummyNode(Xceed.SmartUI.Controls.TreeView.Node parentnode)
		{
			try
			{
				Xceed.SmartUI.Controls.TreeView.Node newnode = new Xceed.SmartUI.Controls.TreeView.Node();
				newnode.Text="";
				newnode.Tag="~~REMOVE~~";
				parentnode.Items.Add(newnode);
			}
			catch(System.Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ExceptionDlg= new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex,this.Folder.Component);            
				ExceptionDlg.ShowDialog();
			}
		
		}

		/// <summary>
		/// Removes the first child whose Tag is the marker. The break stops the foreach after the
		/// removal, so the changed collection is not enumerated further.
		/// </summary>
		private void RemoveDummyNode(Xceed.SmartUI.Controls.TreeView.Node parentnode)
		{
			try
			{
				foreach(Xceed.SmartUI.Controls.TreeView.Node dn in parentnode.Items)
				{
					if (dn.Tag.ToString().Equals("~~REMOVE~~"))
					{
						parentnode.Items.Remove(dn);
						break;
					}
				}	

			}
			catch(System.Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ExceptionDlg= new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex,this.Folder.Component);            
				ExceptionDlg.ShowDialog();
			}
		
		}

		/// <summary>
		/// Returns true if any child carries the marker Tag. A child with a null Tag throws inside
		/// the loop; the catch shows the exception dialog and the method returns false.
		/// </summary>
		private bool HasDummyNode(Xceed.SmartUI.Controls.TreeView.Node parentnode)
		{
			try
			{
				foreach(Xceed.SmartUI.Controls.TreeView.Node dn in parentnode.Items)
				{
					if (dn.Tag.ToString().Equals("~~REMOVE~~"))
					{
						return true;
					}
				}	

			}
			catch(System.Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ExceptionDlg= new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex,this.Folder.Component);            
				ExceptionDlg.ShowDialog();
			}
			return false;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucImportStep2_Notes));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.imagelistTreeview = new System.Windows.Forms.ImageList(this.components);
            this.panelUsers = new System.Windows.Forms.Panel();
            this.panelSelUsers = new System.Windows.Forms.Panel();
            this.gridSelUsers = new Xceed.Grid.GridControl();
            this.colSelImage = new Xceed.Grid.Column();
            this.colSelName = new Xceed.Grid.Column();
            this.colSelEmail = new Xceed.Grid.Column();
            this.colSelType = new Xceed.Grid.Column();
            this.colSelPath = new Xceed.Grid.Column();
            this.colSelDomainName = new Xceed.Grid.Column();
            this.colSelManName = new Xceed.Grid.Column();
            this.colSelManEmail = new Xceed.Grid.Column();
            this.colSelComputer = new Xceed.Grid.Column();
            this.colSelMbxServer = new Xceed.Grid.Column();
            this.colSelMbxPath = new Xceed.Grid.Column();
            this.colSelAccName = new Xceed.Grid.Column();
            this.colSelJunkEnable = new Xceed.Grid.Column();
            this.colSelOtherMailbox = new Xceed.Grid.Column();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.dataCell1 = new Xceed.Grid.DataCell();
            this.dataCell2 = new Xceed.Grid.DataCell();
            this.dataCell3 = new Xceed.Grid.DataCell();
            this.celldataRow1column1 = new Xceed.Grid.DataCell();
            this.celldataRow1column11 = new Xceed.Grid.DataCell();
            this.celldataRow1column12 = new Xceed.Grid.DataCell();
            this.celldataRow1column13 = new Xceed.Grid.DataCell();
            this.celldataRow1column14 = new Xceed.Grid.DataCell();
            this.celldataRow1column15 = new Xceed.Grid.DataCell();
            this.celldataRow1column16 = new Xceed.Grid.DataCell();
            this.celldataRow1column17 = new Xceed.Grid.DataCell();
            this.celldataRow1column18 = new Xceed.Grid.DataCell();
            this.celldataRow1column19 = new Xceed.Grid.DataCell();
            this.celldataRow1column110 = new Xceed.Grid.DataCell();
            this.visualGridElementStyle3 = new Xceed.Grid.VisualGridElementStyle();
            this.visualGridElementStyle4 = new Xceed.Grid.VisualGridElementStyle();
            this.columnManagerRow2 = new Xceed.Grid.ColumnManagerRow();
            this.columnManagerCell1 = new Xceed.Grid.ColumnManagerCell();
            this.columnManagerCell2 = new Xceed.Grid.ColumnManagerCell();
            this.columnManagerCell3 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column11 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column12 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column13 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column14 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column15 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column16 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column17 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column18 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column19 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column110 = new Xceed.Grid.ColumnManagerCell();
            this.lblSelUsers = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnDelAll = new System.Windows.Forms.Button();
            this.panelButtonsSep3 = new System.Windows.Forms.Panel();
            this.btnDel = new System.Windows.Forms.Button();
            this.panelButtonsSep2 = new System.Windows.Forms.Panel();
            this.btnAddAll = new System.Windows.Forms.Button();
            this.panelButtonsSep1 = new System.Windows.Forms.Panel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.panelButtonsTop = new System.Windows.Forms.Panel();
            this.panelAvailUsers = new System.Windows.Forms.Panel();
            this.gridAvailUsers = new Xceed.Grid.GridControl();
            this.colAvailImage = new Xceed.Grid.Column();
            this.colAvailName = new Xceed.Grid.Column();
            this.colAvailEmail = new Xceed.Grid.Column();
            this.colAvailType = new Xceed.Grid.Column();
            this.colAvailPath = new Xceed.Grid.Column();
            this.colAvailDomainName = new Xceed.Grid.Column();
            this.colAvailManagerName = new Xceed.Grid.Column();
            this.colAvailManEmail = new Xceed.Grid.Column();
            this.colAvailComputer = new Xceed.Grid.Column();
            this.colAvailMbxServer = new Xceed.Grid.Column();
            this.colAvailMbxPath = new Xceed.Grid.Column();
            this.colAvailAccName = new Xceed.Grid.Column();
            this.colAvailJunkEnable = new Xceed.Grid.Column();
            this.colAvailOtherMailbox = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column15 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column16 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column17 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column18 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column19 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column110 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column111 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column112 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column113 = new Xceed.Grid.DataCell();
            this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
            this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column16 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column17 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column18 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column19 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column110 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column111 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column112 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column113 = new Xceed.Grid.ColumnManagerCell();
            this.lblAvailUsers = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
            this.panelComputer = new System.Windows.Forms.Panel();
            this.panelDC = new System.Windows.Forms.Panel();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.btnServer = new System.Windows.Forms.Button();
            this.lblServer = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkResolve = new System.Windows.Forms.CheckBox();
            this.panelUserOptions = new System.Windows.Forms.Panel();
            this.radioOnlyUsers = new System.Windows.Forms.RadioButton();
            this.radioAllUsers = new System.Windows.Forms.RadioButton();
            this.panelQuery = new System.Windows.Forms.Panel();
            this.txtQuery = new System.Windows.Forms.TextBox();
            this.lblQuery = new System.Windows.Forms.Label();
            this.panelQueryLeft = new System.Windows.Forms.Panel();
            this.panelCaption.SuspendLayout();
            this.panelUsers.SuspendLayout();
            this.panelSelUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSelUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.panelAvailUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAvailUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.panelComputer.SuspendLayout();
            this.panelDC.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelUserOptions.SuspendLayout();
            this.panelQuery.SuspendLayout();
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
            this.panelCaption.Size = new System.Drawing.Size(696, 32);
            this.panelCaption.TabIndex = 8;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(0, 0);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(696, 32);
            this.lblDesc.TabIndex = 8;
            this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
            // 
            // imagelistTreeview
            // 
            this.imagelistTreeview.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistTreeview.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistTreeview.ImageStream")));
            this.imagelistTreeview.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // panelUsers
            // 
            this.panelUsers.Controls.Add(this.panelSelUsers);
            this.panelUsers.Controls.Add(this.panelButtons);
            this.panelUsers.Controls.Add(this.panelAvailUsers);
            this.panelUsers.Controls.Add(this.panel5);
            this.panelUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUsers.Location = new System.Drawing.Point(0, 156);
            this.panelUsers.Name = "panelUsers";
            this.panelUsers.Size = new System.Drawing.Size(696, 208);
            this.panelUsers.TabIndex = 1;
            // 
            // panelSelUsers
            // 
            this.panelSelUsers.Controls.Add(this.gridSelUsers);
            this.panelSelUsers.Controls.Add(this.lblSelUsers);
            this.panelSelUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSelUsers.Location = new System.Drawing.Point(348, 0);
            this.panelSelUsers.Name = "panelSelUsers";
            this.panelSelUsers.Size = new System.Drawing.Size(348, 208);
            this.panelSelUsers.TabIndex = 3;
            // 
            // gridSelUsers
            // 
            this.gridSelUsers.AllowCellNavigation = false;
            this.gridSelUsers.Columns.Add(this.colSelImage);
            this.gridSelUsers.Columns.Add(this.colSelName);
            this.gridSelUsers.Columns.Add(this.colSelEmail);
            this.gridSelUsers.Columns.Add(this.colSelType);
            this.gridSelUsers.Columns.Add(this.colSelPath);
            this.gridSelUsers.Columns.Add(this.colSelDomainName);
            this.gridSelUsers.Columns.Add(this.colSelManName);
            this.gridSelUsers.Columns.Add(this.colSelManEmail);
            this.gridSelUsers.Columns.Add(this.colSelComputer);
            this.gridSelUsers.Columns.Add(this.colSelMbxServer);
            this.gridSelUsers.Columns.Add(this.colSelMbxPath);
            this.gridSelUsers.Columns.Add(this.colSelAccName);
            this.gridSelUsers.Columns.Add(this.colSelJunkEnable);
            this.gridSelUsers.Columns.Add(this.colSelOtherMailbox);
            this.gridSelUsers.DataRowTemplate = this.dataRow1;
            this.gridSelUsers.DataRowTemplateStyles.Add(this.visualGridElementStyle3);
            this.gridSelUsers.DataRowTemplateStyles.Add(this.visualGridElementStyle4);
            this.gridSelUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSelUsers.FixedHeaderRows.Add(this.columnManagerRow2);
            this.gridSelUsers.GridLineBackColor = System.Drawing.Color.Transparent;
            this.gridSelUsers.GridLineColor = System.Drawing.SystemColors.Window;
            this.gridSelUsers.Location = new System.Drawing.Point(0, 16);
            this.gridSelUsers.Name = "gridSelUsers";
            this.gridSelUsers.ReadOnly = true;
            this.gridSelUsers.RowSelectorPane.Visible = false;
            this.gridSelUsers.Size = new System.Drawing.Size(348, 192);
            this.gridSelUsers.SynchronizeDetailGrids = false;
            this.gridSelUsers.TabIndex = 2;
            this.gridSelUsers.SelectedRowsChanged += new System.EventHandler(this.gridSelUsers_SelectedRowsChanged);
            // 
            // colSelImage
            // 
            this.colSelImage.CanBeSorted = false;
            this.colSelImage.Title = "";
            this.colSelImage.VisibleIndex = 0;
            this.colSelImage.Width = 18;
            this.colSelImage.Initialize("IMAGE", typeof(int));
            // 
            // colSelName
            // 
            this.colSelName.VisibleIndex = 1;
            this.colSelName.Width = 150;
            this.colSelName.Initialize("NAME", typeof(string));
            // 
            // colSelEmail
            // 
            this.colSelEmail.VisibleIndex = 2;
            this.colSelEmail.Width = 150;
            this.colSelEmail.Initialize("EMAIL", typeof(string));
            // 
            // colSelType
            // 
            this.colSelType.Visible = false;
            this.colSelType.VisibleIndex = 3;
            this.colSelType.Initialize("TYPE", typeof(string));
            // 
            // colSelPath
            // 
            this.colSelPath.Visible = false;
            this.colSelPath.VisibleIndex = 4;
            this.colSelPath.Initialize("PATH", typeof(string));
            // 
            // colSelDomainName
            // 
            this.colSelDomainName.Visible = false;
            this.colSelDomainName.VisibleIndex = 5;
            this.colSelDomainName.Initialize("DOMAINNAME", typeof(string));
            // 
            // colSelManName
            // 
            this.colSelManName.Visible = false;
            this.colSelManName.VisibleIndex = 6;
            this.colSelManName.Initialize("MAN_NAME", typeof(string));
            // 
            // colSelManEmail
            // 
            this.colSelManEmail.Visible = false;
            this.colSelManEmail.VisibleIndex = 7;
            this.colSelManEmail.Initialize("MAN_EMAIL", typeof(string));
            // 
            // colSelComputer
            // 
            this.colSelComputer.Visible = false;
            this.colSelComputer.VisibleIndex = 8;
            this.colSelComputer.Initialize("COMPUTER", typeof(string));
            // 
            // colSelMbxServer
            // 
            this.colSelMbxServer.Visible = false;
            this.colSelMbxServer.VisibleIndex = 9;
            this.colSelMbxServer.Initialize("MBX_SERVER", typeof(string));
            // 
            // colSelMbxPath
            // 
            this.colSelMbxPath.Visible = false;
            this.colSelMbxPath.VisibleIndex = 10;
            this.colSelMbxPath.Initialize("MBX_PATH", typeof(string));
            // 
            // colSelAccName
            // 
            this.colSelAccName.Visible = false;
            this.colSelAccName.VisibleIndex = 11;
            this.colSelAccName.Initialize("ACC_NAME", typeof(string));
            // 
            // colSelJunkEnable
            // 
            this.colSelJunkEnable.Visible = false;
            this.colSelJunkEnable.VisibleIndex = 12;
            this.colSelJunkEnable.Initialize("JUNKENABLE", typeof(bool));
            // 
            // colSelOtherMailbox
            // 
            this.colSelOtherMailbox.Visible = false;
            this.colSelOtherMailbox.VisibleIndex = 13;
            this.colSelOtherMailbox.Initialize("OTHER_MAILBOX", typeof(string));
            // 
            // dataRow1
            // 
            this.dataRow1.Cells.Add(this.dataCell1);
            this.dataRow1.Cells.Add(this.dataCell2);
            this.dataRow1.Cells.Add(this.dataCell3);
            this.dataRow1.Cells.Add(this.celldataRow1column1);
            this.dataRow1.Cells.Add(this.celldataRow1column11);
            this.dataRow1.Cells.Add(this.celldataRow1column12);
            this.dataRow1.Cells.Add(this.celldataRow1column13);
            this.dataRow1.Cells.Add(this.celldataRow1column14);
            this.dataRow1.Cells.Add(this.celldataRow1column15);
            this.dataRow1.Cells.Add(this.celldataRow1column16);
            this.dataRow1.Cells.Add(this.celldataRow1column17);
            this.dataRow1.Cells.Add(this.celldataRow1column18);
            this.dataRow1.Cells.Add(this.celldataRow1column19);
            this.dataRow1.Cells.Add(this.celldataRow1column110);
            // 
            // dataCell1
            // 
            this.dataCell1.Initialize("IMAGE");
            // 
            // dataCell2
            // 
            this.dataCell2.Initialize("NAME");
            // 
            // dataCell3
            // 
            this.dataCell3.Initialize("EMAIL");
            // 
            // celldataRow1column1
            // 
            this.celldataRow1column1.Initialize("TYPE");
            // 
            // celldataRow1column11
            // 
            this.celldataRow1column11.Initialize("PATH");
            // 
            // celldataRow1column12
            // 
            this.celldataRow1column12.Initialize("DOMAINNAME");
            // 
            // celldataRow1column13
            // 
            this.celldataRow1column13.Initialize("MAN_NAME");
            // 
            // celldataRow1column14
            // 
            this.celldataRow1column14.Initialize("MAN_EMAIL");
            // 
            // celldataRow1column15
            // 
            this.celldataRow1column15.Initialize("COMPUTER");
            // 
            // celldataRow1column16
            // 
            this.celldataRow1column16.Initialize("MBX_SERVER");
            // 
            // celldataRow1column17
            // 
            this.celldataRow1column17.Initialize("MBX_PATH");
            // 
            // celldataRow1column18
            // 
            this.celldataRow1column18.Initialize("ACC_NAME");
            // 
            // celldataRow1column19
            // 
            this.celldataRow1column19.Initialize("JUNKENABLE");
            // 
            // celldataRow1column110
            // 
            this.celldataRow1column110.Initialize("OTHER_MAILBOX");
            // 
            // visualGridElementStyle3
            // 
            this.visualGridElementStyle3.BackColor = System.Drawing.Color.White;
            // 
            // visualGridElementStyle4
            // 
            this.visualGridElementStyle4.BackColor = System.Drawing.Color.FromArgb(((byte)(224)), ((byte)(224)), ((byte)(224)));
            // 
            // columnManagerRow2
            // 
            this.columnManagerRow2.Cells.Add(this.columnManagerCell1);
            this.columnManagerRow2.Cells.Add(this.columnManagerCell2);
            this.columnManagerRow2.Cells.Add(this.columnManagerCell3);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column1);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column11);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column12);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column13);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column14);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column15);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column16);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column17);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column18);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column19);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column110);
            this.columnManagerRow2.Height = 16;
            // 
            // columnManagerCell1
            // 
            this.columnManagerCell1.Initialize("IMAGE");
            // 
            // columnManagerCell2
            // 
            this.columnManagerCell2.Initialize("NAME");
            // 
            // columnManagerCell3
            // 
            this.columnManagerCell3.Initialize("EMAIL");
            // 
            // cellcolumnManagerRow2column1
            // 
            this.cellcolumnManagerRow2column1.Initialize("TYPE");
            // 
            // cellcolumnManagerRow2column11
            // 
            this.cellcolumnManagerRow2column11.Initialize("PATH");
            // 
            // cellcolumnManagerRow2column12
            // 
            this.cellcolumnManagerRow2column12.Initialize("DOMAINNAME");
            // 
            // cellcolumnManagerRow2column13
            // 
            this.cellcolumnManagerRow2column13.Initialize("MAN_NAME");
            // 
            // cellcolumnManagerRow2column14
            // 
            this.cellcolumnManagerRow2column14.Initialize("MAN_EMAIL");
            // 
            // cellcolumnManagerRow2column15
            // 
            this.cellcolumnManagerRow2column15.Initialize("COMPUTER");
            // 
            // cellcolumnManagerRow2column16
            // 
            this.cellcolumnManagerRow2column16.Initialize("MBX_SERVER");
            // 
            // cellcolumnManagerRow2column17
            // 
            this.cellcolumnManagerRow2column17.Initialize("MBX_PATH");
            // 
            // cellcolumnManagerRow2column18
            // 
            this.cellcolumnManagerRow2column18.Initialize("ACC_NAME");
            // 
            // cellcolumnManagerRow2column19
            // 
            this.cellcolumnManagerRow2column19.Initialize("JUNKENABLE");
            // 
            // cellcolumnManagerRow2column110
            // 
            this.cellcolumnManagerRow2column110.Initialize("OTHER_MAILBOX");
            // 
            // lblSelUsers
            // 
            this.lblSelUsers.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSelUsers.Location = new System.Drawing.Point(0, 0);
            this.lblSelUsers.Name = "lblSelUsers";
            this.lblSelUsers.Size = new System.Drawing.Size(348, 16);
            this.lblSelUsers.TabIndex = 3;
            this.lblSelUsers.Text = "Sel users:";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnDelAll);
            this.panelButtons.Controls.Add(this.panelButtonsSep3);
            this.panelButtons.Controls.Add(this.btnDel);
            this.panelButtons.Controls.Add(this.panelButtonsSep2);
            this.panelButtons.Controls.Add(this.btnAddAll);
            this.panelButtons.Controls.Add(this.panelButtonsSep1);
            this.panelButtons.Controls.Add(this.btnAdd);
            this.panelButtons.Controls.Add(this.panelButtonsTop);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelButtons.Location = new System.Drawing.Point(292, 0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(56, 208);
            this.panelButtons.TabIndex = 1;
            // 
            // btnDelAll
            // 
            this.btnDelAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDelAll.Location = new System.Drawing.Point(0, 152);
            this.btnDelAll.Name = "btnDelAll";
            this.btnDelAll.Size = new System.Drawing.Size(56, 24);
            this.btnDelAll.TabIndex = 3;
            this.btnDelAll.Text = "<<";
            this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // panelButtonsSep3
            // 
            this.panelButtonsSep3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonsSep3.Location = new System.Drawing.Point(0, 148);
            this.panelButtonsSep3.Name = "panelButtonsSep3";
            this.panelButtonsSep3.Size = new System.Drawing.Size(56, 4);
            this.panelButtonsSep3.TabIndex = 6;
            // 
            // btnDel
            // 
            this.btnDel.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDel.Location = new System.Drawing.Point(0, 124);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(56, 24);
            this.btnDel.TabIndex = 2;
            this.btnDel.Text = "<";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // panelButtonsSep2
            // 
            this.panelButtonsSep2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonsSep2.Location = new System.Drawing.Point(0, 120);
            this.panelButtonsSep2.Name = "panelButtonsSep2";
            this.panelButtonsSep2.Size = new System.Drawing.Size(56, 4);
            this.panelButtonsSep2.TabIndex = 4;
            // 
            // btnAddAll
            // 
            this.btnAddAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAddAll.Location = new System.Drawing.Point(0, 96);
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.Size = new System.Drawing.Size(56, 24);
            this.btnAddAll.TabIndex = 1;
            this.btnAddAll.Text = ">>";
            this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
            // 
            // panelButtonsSep1
            // 
            this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonsSep1.Location = new System.Drawing.Point(0, 92);
            this.panelButtonsSep1.Name = "panelButtonsSep1";
            this.panelButtonsSep1.Size = new System.Drawing.Size(56, 4);
            this.panelButtonsSep1.TabIndex = 2;
            // 
            // btnAdd
            // 
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAdd.Location = new System.Drawing.Point(0, 68);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(56, 24);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = ">";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // panelButtonsTop
            // 
            this.panelButtonsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonsTop.Location = new System.Drawing.Point(0, 0);
            this.panelButtonsTop.Name = "panelButtonsTop";
            this.panelButtonsTop.Size = new System.Drawing.Size(56, 68);
            this.panelButtonsTop.TabIndex = 0;
            // 
            // panelAvailUsers
            // 
            this.panelAvailUsers.Controls.Add(this.gridAvailUsers);
            this.panelAvailUsers.Controls.Add(this.lblAvailUsers);
            this.panelAvailUsers.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAvailUsers.Location = new System.Drawing.Point(16, 0);
            this.panelAvailUsers.Name = "panelAvailUsers";
            this.panelAvailUsers.Size = new System.Drawing.Size(276, 208);
            this.panelAvailUsers.TabIndex = 0;
            // 
            // gridAvailUsers
            // 
            this.gridAvailUsers.AllowCellNavigation = false;
            this.gridAvailUsers.Columns.Add(this.colAvailImage);
            this.gridAvailUsers.Columns.Add(this.colAvailName);
            this.gridAvailUsers.Columns.Add(this.colAvailEmail);
            this.gridAvailUsers.Columns.Add(this.colAvailType);
            this.gridAvailUsers.Columns.Add(this.colAvailPath);
            this.gridAvailUsers.Columns.Add(this.colAvailDomainName);
            this.gridAvailUsers.Columns.Add(this.colAvailManagerName);
            this.gridAvailUsers.Columns.Add(this.colAvailManEmail);
            this.gridAvailUsers.Columns.Add(this.colAvailComputer);
            this.gridAvailUsers.Columns.Add(this.colAvailMbxServer);
            this.gridAvailUsers.Columns.Add(this.colAvailMbxPath);
            this.gridAvailUsers.Columns.Add(this.colAvailAccName);
            this.gridAvailUsers.Columns.Add(this.colAvailJunkEnable);
            this.gridAvailUsers.Columns.Add(this.colAvailOtherMailbox);
            this.gridAvailUsers.DataRowTemplate = this.dataRowTemplate1;
            this.gridAvailUsers.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
            this.gridAvailUsers.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
            this.gridAvailUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAvailUsers.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridAvailUsers.GridLineBackColor = System.Drawing.Color.Transparent;
            this.gridAvailUsers.GridLineColor = System.Drawing.SystemColors.Window;
            this.gridAvailUsers.Location = new System.Drawing.Point(0, 16);
            this.gridAvailUsers.Name = "gridAvailUsers";
            this.gridAvailUsers.ReadOnly = true;
            this.gridAvailUsers.RowSelectorPane.Visible = false;
            this.gridAvailUsers.Size = new System.Drawing.Size(276, 192);
            this.gridAvailUsers.SortedColumns.AddRange(new Xceed.Grid.Column[] {
            this.colAvailName});
            this.gridAvailUsers.SynchronizeDetailGrids = false;
            this.gridAvailUsers.TabIndex = 0;
            this.gridAvailUsers.SelectedRowsChanged += new System.EventHandler(this.gridAvailUsers_SelectedRowsChanged);
            // 
            // colAvailImage
            // 
            this.colAvailImage.CanBeSorted = false;
            this.colAvailImage.SortDirection = Xceed.Grid.SortDirection.None;
            this.colAvailImage.Title = "";
            this.colAvailImage.VisibleIndex = 0;
            this.colAvailImage.Width = 18;
            this.colAvailImage.Initialize("IMAGE", typeof(int));
            // 
            // colAvailName
            // 
            this.colAvailName.SortDirection = Xceed.Grid.SortDirection.Ascending;
            this.colAvailName.VisibleIndex = 1;
            this.colAvailName.Width = 150;
            this.colAvailName.Initialize("NAME", typeof(string));
            // 
            // colAvailEmail
            // 
            this.colAvailEmail.SortDirection = Xceed.Grid.SortDirection.None;
            this.colAvailEmail.VisibleIndex = 2;
            this.colAvailEmail.Width = 150;
            this.colAvailEmail.Initialize("EMAIL", typeof(string));
            // 
            // colAvailType
            // 
            this.colAvailType.SortDirection = Xceed.Grid.SortDirection.None;
            this.colAvailType.Visible = false;
            this.colAvailType.VisibleIndex = 3;
            this.colAvailType.Initialize("TYPE", typeof(string));
            // 
            // colAvailPath
            // 
            this.colAvailPath.SortDirection = Xceed.Grid.SortDirection.None;
            this.colAvailPath.Visible = false;
            this.colAvailPath.VisibleIndex = 4;
            this.colAvailPath.Initialize("PATH", typeof(string));
            // 
            // colAvailDomainName
            // 
            this.colAvailDomainName.SortDirection = Xceed.Grid.SortDirection.None;
            this.colAvailDomainName.Visible = false;
            this.colAvailDomainName.VisibleIndex = 5;
            this.colAvailDomainName.Initialize("DOMAINNAME", typeof(string));
            // 
            // colAvailManagerName
            // 
            this.colAvailManagerName.Visible = false;
            this.colAvailManagerName.VisibleIndex = 6;
            this.colAvailManagerName.Initialize("MAN_NAME", typeof(string));
            // 
            // colAvailManEmail
            // 
            this.colAvailManEmail.Visible = false;
            this.colAvailManEmail.VisibleIndex = 7;
            this.colAvailManEmail.Initialize("MAN_EMAIL", typeof(string));
            // 
            // colAvailComputer
            // 
            this.colAvailComputer.Visible = false;
            this.colAvailComputer.VisibleIndex = 8;
            this.colAvailComputer.Initialize("COMPUTER", typeof(string));
            // 
            // colAvailMbxServer
            // 
            this.colAvailMbxServer.Visible = false;
            this.colAvailMbxServer.VisibleIndex = 9;
            this.colAvailMbxServer.Initialize("MBX_SERVER", typeof(string));
            // 
            // colAvailMbxPath
            // 
            this.colAvailMbxPath.Visible = false;
            this.colAvailMbxPath.VisibleIndex = 10;
            this.colAvailMbxPath.Initialize("MBX_PATH", typeof(string));
            // 
            // colAvailAccName
            // 
            this.colAvailAccName.Visible = false;
            this.colAvailAccName.VisibleIndex = 11;
            this.colAvailAccName.Initialize("ACC_NAME", typeof(string));
            // 
            // colAvailJunkEnable
            // 
            this.colAvailJunkEnable.Visible = false;
            this.colAvailJunkEnable.VisibleIndex = 12;
            this.colAvailJunkEnable.Initialize("JUNKENABLE", typeof(bool));
            // 
            // colAvailOtherMailbox
            // 
            this.colAvailOtherMailbox.Visible = false;
            this.colAvailOtherMailbox.VisibleIndex = 13;
            this.colAvailOtherMailbox.Initialize("OTHER_MAILBOX", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column15);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column16);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column17);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column18);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column19);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column110);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column111);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column112);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column113);
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.Initialize("IMAGE");
            // 
            // celldataRowTemplate1column11
            // 
            this.celldataRowTemplate1column11.Initialize("NAME");
            // 
            // celldataRowTemplate1column12
            // 
            this.celldataRowTemplate1column12.Initialize("EMAIL");
            // 
            // celldataRowTemplate1column13
            // 
            this.celldataRowTemplate1column13.Initialize("TYPE");
            // 
            // celldataRowTemplate1column14
            // 
            this.celldataRowTemplate1column14.Initialize("PATH");
            // 
            // celldataRowTemplate1column15
            // 
            this.celldataRowTemplate1column15.Initialize("DOMAINNAME");
            // 
            // celldataRowTemplate1column16
            // 
            this.celldataRowTemplate1column16.Initialize("MAN_NAME");
            // 
            // celldataRowTemplate1column17
            // 
            this.celldataRowTemplate1column17.Initialize("MAN_EMAIL");
            // 
            // celldataRowTemplate1column18
            // 
            this.celldataRowTemplate1column18.Initialize("COMPUTER");
            // 
            // celldataRowTemplate1column19
            // 
            this.celldataRowTemplate1column19.Initialize("MBX_SERVER");
            // 
            // celldataRowTemplate1column110
            // 
            this.celldataRowTemplate1column110.Initialize("MBX_PATH");
            // 
            // celldataRowTemplate1column111
            // 
            this.celldataRowTemplate1column111.Initialize("ACC_NAME");
            // 
            // celldataRowTemplate1column112
            // 
            this.celldataRowTemplate1column112.Initialize("JUNKENABLE");
            // 
            // celldataRowTemplate1column113
            // 
            this.celldataRowTemplate1column113.Initialize("OTHER_MAILBOX");
            // 
            // visualGridElementStyle1
            // 
            this.visualGridElementStyle1.BackColor = System.Drawing.Color.White;
            // 
            // visualGridElementStyle2
            // 
            this.visualGridElementStyle2.BackColor = System.Drawing.Color.FromArgb(((byte)(224)), ((byte)(224)), ((byte)(224)));
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column15);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column16);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column17);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column18);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column19);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column110);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column111);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column112);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column113);
            this.columnManagerRow1.Height = 16;
            // 
            // cellcolumnManagerRow1column1
            // 
            this.cellcolumnManagerRow1column1.Initialize("IMAGE");
            // 
            // cellcolumnManagerRow1column11
            // 
            this.cellcolumnManagerRow1column11.Initialize("NAME");
            // 
            // cellcolumnManagerRow1column12
            // 
            this.cellcolumnManagerRow1column12.Initialize("EMAIL");
            // 
            // cellcolumnManagerRow1column13
            // 
            this.cellcolumnManagerRow1column13.Initialize("TYPE");
            // 
            // cellcolumnManagerRow1column14
            // 
            this.cellcolumnManagerRow1column14.Initialize("PATH");
            // 
            // cellcolumnManagerRow1column15
            // 
            this.cellcolumnManagerRow1column15.Initialize("DOMAINNAME");
            // 
            // cellcolumnManagerRow1column16
            // 
            this.cellcolumnManagerRow1column16.Initialize("MAN_NAME");
            // 
            // cellcolumnManagerRow1column17
            // 
            this.cellcolumnManagerRow1column17.Initialize("MAN_EMAIL");
            // 
            // cellcolumnManagerRow1column18
            // 
            this.cellcolumnManagerRow1column18.Initialize("COMPUTER");
            // 
            // cellcolumnManagerRow1column19
            // 
            this.cellcolumnManagerRow1column19.Initialize("MBX_SERVER");
            // 
            // cellcolumnManagerRow1column110
            // 
            this.cellcolumnManagerRow1column110.Initialize("MBX_PATH");
            // 
            // cellcolumnManagerRow1column111
            // 
            this.cellcolumnManagerRow1column111.Initialize("ACC_NAME");
            // 
            // cellcolumnManagerRow1column112
            // 
            this.cellcolumnManagerRow1column112.Initialize("JUNKENABLE");
            // 
            // cellcolumnManagerRow1column113
            // 
            this.cellcolumnManagerRow1column113.Initialize("OTHER_MAILBOX");
            // 
            // lblAvailUsers
            // 
            this.lblAvailUsers.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAvailUsers.Location = new System.Drawing.Point(0, 0);
            this.lblAvailUsers.Name = "lblAvailUsers";
            this.lblAvailUsers.Size = new System.Drawing.Size(276, 16);
            this.lblAvailUsers.TabIndex = 4;
            this.lblAvailUsers.Text = "Avail users:";
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(16, 208);
            this.panel5.TabIndex = 5;
            // 
            // imagelistItems
            // 
            this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
            this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // panelComputer
            // 
            this.panelComputer.Controls.Add(this.panelDC);
            this.panelComputer.Controls.Add(this.lblServer);
            this.panelComputer.Controls.Add(this.panel3);
            this.panelComputer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelComputer.Location = new System.Drawing.Point(0, 32);
            this.panelComputer.Name = "panelComputer";
            this.panelComputer.Size = new System.Drawing.Size(696, 41);
            this.panelComputer.TabIndex = 11;
            // 
            // panelDC
            // 
            this.panelDC.Controls.Add(this.txtServer);
            this.panelDC.Controls.Add(this.btnServer);
            this.panelDC.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelDC.Location = new System.Drawing.Point(0, 16);
            this.panelDC.Name = "panelDC";
            this.panelDC.Size = new System.Drawing.Size(228, 21);
            this.panelDC.TabIndex = 2;
            // 
            // txtServer
            // 
            this.txtServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtServer.Location = new System.Drawing.Point(0, 0);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(204, 21);
            this.txtServer.TabIndex = 1;
            this.txtServer.Text = "";
            this.txtServer.Validated += new System.EventHandler(this.txtDC_Validated);
            // 
            // btnServer
            // 
            this.btnServer.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnServer.Location = new System.Drawing.Point(204, 0);
            this.btnServer.Name = "btnServer";
            this.btnServer.Size = new System.Drawing.Size(24, 21);
            this.btnServer.TabIndex = 0;
            this.btnServer.TabStop = false;
            this.btnServer.Text = "...";
            this.btnServer.Click += new System.EventHandler(this.btnDC_Click);
            // 
            // lblServer
            // 
            this.lblServer.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblServer.Location = new System.Drawing.Point(0, 0);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(696, 16);
            this.lblServer.TabIndex = 4;
            this.lblServer.Text = "server name";
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 37);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(696, 4);
            this.panel3.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkResolve);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.DockPadding.Left = 2;
            this.panel1.Location = new System.Drawing.Point(0, 364);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(696, 24);
            this.panel1.TabIndex = 12;
            this.panel1.Visible = false;
            // 
            // chkResolve
            // 
            this.chkResolve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkResolve.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkResolve.Location = new System.Drawing.Point(2, 0);
            this.chkResolve.Name = "chkResolve";
            this.chkResolve.Size = new System.Drawing.Size(694, 24);
            this.chkResolve.TabIndex = 0;
            this.chkResolve.Text = "groups";
            // 
            // panelUserOptions
            // 
            this.panelUserOptions.Controls.Add(this.radioOnlyUsers);
            this.panelUserOptions.Controls.Add(this.panelQuery);
            this.panelUserOptions.Controls.Add(this.radioAllUsers);
            this.panelUserOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUserOptions.Location = new System.Drawing.Point(0, 73);
            this.panelUserOptions.Name = "panelUserOptions";
            this.panelUserOptions.Size = new System.Drawing.Size(696, 83);
            this.panelUserOptions.TabIndex = 14;
            // 
            // radioOnlyUsers
            // 
            this.radioOnlyUsers.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioOnlyUsers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioOnlyUsers.Location = new System.Drawing.Point(0, 60);
            this.radioOnlyUsers.Name = "radioOnlyUsers";
            this.radioOnlyUsers.Size = new System.Drawing.Size(696, 20);
            this.radioOnlyUsers.TabIndex = 2;
            this.radioOnlyUsers.Text = "import selected users:";
            this.radioOnlyUsers.CheckedChanged += new System.EventHandler(this.radioAllUsers_CheckedChanged);
            // 
            // radioAllUsers
            // 
            this.radioAllUsers.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioAllUsers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioAllUsers.Location = new System.Drawing.Point(0, 0);
            this.radioAllUsers.Name = "radioAllUsers";
            this.radioAllUsers.Size = new System.Drawing.Size(696, 20);
            this.radioAllUsers.TabIndex = 1;
            this.radioAllUsers.Text = "import all users in ad";
            this.radioAllUsers.CheckedChanged += new System.EventHandler(this.radioAllUsers_CheckedChanged);
            // 
            // panelQuery
            // 
            this.panelQuery.Controls.Add(this.txtQuery);
            this.panelQuery.Controls.Add(this.lblQuery);
            this.panelQuery.Controls.Add(this.panelQueryLeft);
            this.panelQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelQuery.Enabled = false;
            this.panelQuery.Location = new System.Drawing.Point(0, 20);
            this.panelQuery.Name = "panelQuery";
            this.panelQuery.Size = new System.Drawing.Size(696, 40);
            this.panelQuery.TabIndex = 5;
            // 
            // txtQuery
            // 
            this.txtQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtQuery.Location = new System.Drawing.Point(16, 16);
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.Size = new System.Drawing.Size(680, 21);
            this.txtQuery.TabIndex = 5;
            this.txtQuery.Text = "";
            // 
            // lblQuery
            // 
            this.lblQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblQuery.Location = new System.Drawing.Point(16, 0);
            this.lblQuery.Name = "lblQuery";
            this.lblQuery.Size = new System.Drawing.Size(680, 16);
            this.lblQuery.TabIndex = 4;
            this.lblQuery.Text = "Use the following custom query filter:";
            // 
            // panelQueryLeft
            // 
            this.panelQueryLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelQueryLeft.Location = new System.Drawing.Point(0, 0);
            this.panelQueryLeft.Name = "panelQueryLeft";
            this.panelQueryLeft.Size = new System.Drawing.Size(16, 40);
            this.panelQueryLeft.TabIndex = 3;
            // 
            // ucImportStep2_Notes
            // 
            this.Controls.Add(this.panelUsers);
            this.Controls.Add(this.panelUserOptions);
            this.Controls.Add(this.panelComputer);
            this.Controls.Add(this.panelCaption);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucImportStep2_Notes";
            this.Size = new System.Drawing.Size(696, 388);
            this.Resize += new System.EventHandler(this.ucImportStep2_AD_Resize);
            this.panelCaption.ResumeLayout(false);
            this.panelUsers.ResumeLayout(false);
            this.panelSelUsers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSelUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panelAvailUsers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAvailUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.panelComputer.ResumeLayout(false);
            this.panelDC.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelUserOptions.ResumeLayout(false);
            this.panelQuery.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion	
	}
}
