/*
 * Shows and edits one folder's properties in a dialog: its name and description, its creation and
 * last-change stamps, and the per-user rights on it. The constructor reads the PP4_FOLDERS record
 * and the folder's PP4_ADMIN_USER_RIGHTS rows into the controls. While the dialog is open, the
 * users list view is the working copy of all rights. The selection and permission-change handlers
 * keep the permission control and the list view in step, and removed users are kept as a list of
 * IDs. Nothing is written until OK passes its checks; then the folder record is saved first, the
 * rights rows second, and the in-memory folder object is changed to match.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;
    using QuariTo.PolicyPatrol.UI;


    public partial class frmFolderProperties : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblTitle;
        private System.ComponentModel.IContainer components;
        private PictureBox picCaption;
        private Panel panelCaption_sep1;
        private Panel panelCaption_sep2;
        private Panel panelButtons;
        private Button btnOK;
        private Panel panelButtons_sep1;
        private Button btnCancel;
        private Button btnHelp;
        private Panel panelBottom_Sep1;
        private Panel panelBottom_Sep3;
        private Panel panelBottom_Sep2;
        private Label lblDesc;
        private Panel panelSep3;
        private TabPage tabFolder;
        private TabPage tabModified;
        private Label lblName;
        public TextBox txtName;
        private Panel panelSep2;
        private Label lblFolderDesc;
        public TextBox txtFolderDesc;
        private Label lblCDate;
        private TextBox txtCDate;
        private Label lblCUser;
        private TextBox txtCUser;
        private Label lblLMDate;
        private TextBox txtLMDate;
        private Label lblLMUser;
        private TextBox txtLMUser;
        private Panel panelCaption;
        private Panel panelClient;
        private TabControl tcMain;
        private Panel panelTabModified_sep1;
        private Panel panelTabModified_sep2;
        private Panel panelTabModified_sep3;
        private TabPage tabSecurity;
        /// <summary>
        /// Each row holds the user name as its text and five localized yes/no strings in sub-items
        /// 1 to 5 for view, create, edit, delete and owner. Tag holds the admin user ID, 0 for the
        /// everyone row. ImageIndex 1 marks an admin user. The handlers and the save code read and
        /// write these exact positions.
        /// </summary>
        private resListView listviewUsers;
        private ColumnHeader colName;
        private ColumnHeader colView;
        private ColumnHeader colEdit;
        private ColumnHeader colDelete;
        private Panel panelUsers_Buttons;
        private Panel panelUsers_buttons_sep1;
        private Button btnAddUser;
        private Button btnRemoveUser;
        private Panel panelUsers_sep1;
        private Panel panelSecOptions;
        private Panel panelSecButtonsSep1;
        private ColumnHeader colCreate;
        private ImageList imagelistUsers;
        private ColumnHeader colOwner;
        /// <summary>
        /// Gets five lines keyed VIEW, CREATE, EDIT, DELETE and OWNER in the constructor. The same
        /// keys are used by the selection and permission-change handlers.
        /// </summary>
        private resPermissionControl resPermissionControl1;
        /// <summary>
        /// The folder being edited. Its IDs drive every table query here, and its Component
        /// supplies the database handle and the context passed to the exception dialog.
        /// </summary>
        private PP_Folder Folder = null;
        /// <summary>
        /// IDs (row Tags) of users removed from the list since the dialog opened.
        /// UpdateFolderRights deletes their rights rows before it writes the remaining rows.
        /// </summary>
        private ArrayList deletedid_list = new ArrayList();

        public frmFolderProperties(PP_Folder Folder, bool CanEditName, bool CanEditDesc) 
        {
            try 
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
                // Restores a saved size for this form. Dispose saves it again with
                // SaveControlSize.
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
			
                // Must be set before GetFolderProperties and FillFolderRights run, because both
                // read the folder's IDs and database handle.
                this.Folder = Folder;

                //Localize strings
                lblDesc.Text = Administration.Resources.ResourceUtils.GetString("FRM_FOLDERPROPERTIES_LBLDESC");
                        
                tabFolder.Text = Administration.Resources.ResourceUtils.GetString("FRM_FOLDERPROPERTIES_TABFOLDER");

                lblName.Text = Administration.Resources.ResourceUtils.GetString("FRM_FOLDERPROPERTIES_LBLFOLDERNAME");

                lblFolderDesc.Text = Administration.Resources.ResourceUtils.GetString("FRM_FOLDERPROPERTIES_LBLFOLDERDESC");

                tabSecurity.Text = Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY");
                colName.Text = Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_COLUSERNAME");
                colView.Text = Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_COLVIEW");
                colCreate.Text = Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_COLCREATE");
                colEdit.Text = Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_COLEDIT");
                colDelete.Text = Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_COLDELETE");
                colOwner.Text = Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_COLOWNER");
                btnAddUser.Text = Administration.Resources.ResourceUtils.GetString("BTN_ADD");
                btnRemoveUser.Text = Administration.Resources.ResourceUtils.GetString("BTN_REMOVE");

                tabModified.Text = Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABMODIFIED");
                lblCDate.Text = Administration.Resources.ResourceUtils.GetString("ALLFORMS_LBLCDATE");
                lblCUser.Text = Administration.Resources.ResourceUtils.GetString("ALLFORMS_LBLCUSER");
                lblLMDate.Text = Administration.Resources.ResourceUtils.GetString("ALLFORMS_LBLLMDATE");
                lblLMUser.Text = Administration.Resources.ResourceUtils.GetString("ALLFORMS_LBLLMUSER");

                btnOK.Text = Administration.Resources.ResourceUtils.GetString("BTN_OK");
                btnCancel.Text = Administration.Resources.ResourceUtils.GetString("BTN_CANCEL");
                btnHelp.Text = Administration.Resources.ResourceUtils.GetString("BTN_HELP");

                // The caption resource takes the folder name as a format argument. The window
                // title and the title label use the same text.
                this.Text = Administration.Resources.ResourceUtils.GetString("FRM_FOLDERPROPERTIES_CAPTION", Folder.Name);
                lblTitle.Text = Administration.Resources.ResourceUtils.GetString("FRM_FOLDERPROPERTIES_CAPTION", Folder.Name);

                // Loading happens after the localized strings are set and before the read-only
                // flags are applied. FillFolderRights adds one list row per rights record for this
                // folder.
                GetFolderProperties();
                FillFolderRights();

                // The caller decides separately whether the name and the description may be
                // changed. The list loading above does not depend on these flags.
                txtName.ReadOnly = !CanEditName;
                txtFolderDesc.ReadOnly = !CanEditDesc;

                // Selecting the text only when it is editable lets the user overwrite the name at
                // once.
                if (!txtName.ReadOnly) txtName.SelectAll();

                txtName.Focus();

                // The five permission lines are added after the list is filled. Their keys must
                // match the strings tested in OnPermissionChange and set in
                // listviewUsers_SelectedIndexChanged.
                resPermissionControl1.addLine("VIEW", Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_CHKVIEW"), true);
                resPermissionControl1.addLine("CREATE", Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_CHKCREATE"), true);
                resPermissionControl1.addLine("EDIT", Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_CHKEDIT"), true);
                resPermissionControl1.addLine("DELETE", Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_CHKDELETE"), true);
                resPermissionControl1.addLine("OWNER", Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_CHKOWNER"), true);
                // The handler is attached only after all five lines exist, so it is in place
                // before the user can change a permission.
                resPermissionControl1.PermissonChanged += new QuariTo.PolicyPatrol.UI.PermissonsChangeHandler(this.OnPermissionChange);
                // Starts disabled because no list row is selected yet.
                // listviewUsers_SelectedIndexChanged enables it when a row is chosen.
                resPermissionControl1.setItemsEnable(false);

            }
            catch (Exception ex)
            {
                frmException frmEx = new frmException(ex, this.Folder.Component);
                frmEx.ShowDialog();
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
                    // Only runs on an explicit dispose, so the form size is saved while the form's
                    // controls still exist.
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
                    if (components != null) 
                        components.Dispose();
                }
                base.Dispose( disposing );
            }
            catch (Exception ex)
            {
                frmException frmEx = new frmException(ex, Folder.Component);
                frmEx.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the user picker and adds the chosen users to the list. Every new row starts with
        /// all five rights set to yes. Nothing is written to the database until OK.
        /// </summary>
        private void btnAddUser_Click(object sender, EventArgs e)
        {
            ProgressFormEx frmProgress = null;
            try
            {
                frmSelectAdminUser frmSelect = new frmSelectAdminUser(true);
                this.Cursor = Cursors.WaitCursor;						
                Application.DoEvents();
                try
                {
                    // The names already in the list are passed to FillSecurityList together with
                    // the database handle, so the picker can take them into account. The loop
                    // checks for cancel on each row.
                    frmProgress = new ProgressFormEx(this, Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_FRM_ADDUSER_READUSER_PROGRESS"), true);
                    ArrayList usernames = new ArrayList();
                    foreach (ListViewItem lvi in listviewUsers.Items)
                    {
                        if (frmProgress.Cancel) 
                            return;

                        // Collects the display text of every row, including the everyone row.
                        usernames.Add(lvi.Text);
                    }
                    frmSelect.FillSecurityList(Folder.Component.Computer.Codebase, usernames);
                }
                catch
                {
                    // If building the picker list fails, the error is swallowed: the cursor is
                    // reset and no dialog is shown.
                    this.Cursor = Cursors.Default;						
                    Application.DoEvents();
                    return;
                }
                finally
                {
                    // Runs on every exit from the block above, including the early return on
                    // cancel, so the progress form is always closed and cleared.
                    if (frmProgress != null) 
                    {
                        frmProgress.CloseIt();
                        // Cleared so the check below can decide freshly whether a second progress
                        // form is needed.
                        frmProgress = null;
                    }
                }

                if(frmSelect.ShowDialog(this) == DialogResult.OK)
                {
                    ListViewItem lvi;
                    listviewUsers.BeginUpdate();

                    // A progress form is shown only for more than 10 selected users. For 10 or
                    // fewer, frmProgress stays null and the loop skips the status steps.
                    if (frmSelect.SelectedUsers.Length > 10)
                        frmProgress = new ProgressFormEx(this, Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_FRM_ADDUSER_ADDUSER_PROGRESS"), frmSelect.SelectedUsers.Length, true);

                    foreach(string strUser in frmSelect.SelectedUsers)
                    {
                        // Each selection is a '|'-separated string with at least three parts:
                        // display name, user ID and a marker. For example, "Sales|42|%ADMIN%"
                        // gives the row text "Sales", the Tag "42" and image 1. Any marker other
                        // than "%ADMIN%" gives image 0.
                        string[] userDetails = strUser.Split("|".ToCharArray());
                        lvi = new ListViewItem();
                        lvi.Text = userDetails[0];
                        lvi.SubItems.Add(Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"));
                        lvi.SubItems.Add(Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"));
                        lvi.SubItems.Add(Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"));
                        lvi.SubItems.Add(Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"));
                        lvi.SubItems.Add(Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"));
                        // The Tag here is the ID as a string, while FillFolderRights stores an
                        // int. Code reading the Tag goes through ToString or Convert.ToInt32, so
                        // both kinds work.
                        lvi.Tag = userDetails[1];
                        lvi.ImageIndex = (userDetails[2].Equals("%ADMIN%") ? 1 : 0);
                        listviewUsers.Items.Add(lvi);	
                        if (frmProgress != null) 
                        {
                            frmProgress.StepStatus();
                            // On cancel, rows already added stay in the list and will be saved on
                            // OK. EndUpdate is still called so the list redraws.
                            if (frmProgress.Cancel) 
                            {
                                frmProgress.CloseIt();
                                listviewUsers.EndUpdate();
                                this.Cursor = Cursors.Default;
                                return;
                            }
                        }
                    }
                    listviewUsers.EndUpdate();
                    if (frmProgress != null) 
                        frmProgress.CloseIt();
                }

                this.Cursor = Cursors.Default;						
                Application.DoEvents();
            }
            catch(Exception ex)
            {
                frmException frmEx = new frmException(ex, Folder.Component);
                frmEx.ShowDialog();
            }
        }

        /// <summary>
        /// Removes only the first selected row. Its Tag is kept in deletedid_list so that
        /// UpdateFolderRights can delete the stored rights row. A row added in this session and
        /// then removed also lands in the list; its delete query then finds no record.
        /// </summary>
        private void btnRemoveUser_Click(object sender, EventArgs e)
        {
            try
            {
                if (listviewUsers.SelectedItems.Count > 0)
                {
                    deletedid_list.Add(listviewUsers.SelectedItems[0].Tag);
                    listviewUsers.SelectedItems[0].Remove();
                }
            }
            catch(Exception ex)
            {
                frmException frmEx = new frmException(ex, Folder.Component);
                frmEx.ShowDialog();
            }
        }

        /// <summary>
        /// Checks run in order and each one stops the save on failure: a non-blank name, no sibling
        /// folder with the same name, and at least one owner. Only then are the folder record and
        /// the rights saved and the dialog closed with OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // A name of only spaces counts as empty. The text saved later is not trimmed.
                if (txtName.Text.Trim().Length == 0)
                {
                    MessageBox.Show
                        (this, 		
                        Administration.Resources.ResourceUtils.GetString("FRM_FOLDERPROPERTIES_FOLDERNAMEEMPTY"),
                        Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    txtName.Focus();
                    return;
                }

                // FolderExists returns false when it cannot open the table or hits an exception,
                // so in those cases the save goes on.
                if (FolderExists(txtName.Text))
                {
                    MessageBox.Show
                        (this, 		
                        Administration.Resources.ResourceUtils.GetString("FRM_NEWFOLDER_FOLDEREXISTS", txtName.Text),
                        Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }

                bool bOwnerExists = false;

                foreach(ListViewItem lvi in listviewUsers.Items)
                {
                    // Sub-item 5 is the owner column. The loop stops at the first row marked yes.
                    if (lvi.SubItems[5].Text.Equals(Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")))
                    {
                        bOwnerExists = true;
                        break;
                    }
                }

                if (!bOwnerExists)
                {
                    MessageBox.Show
                        (this, 		
                        Administration.Resources.ResourceUtils.GetString("FRM_FOLDERPROPERTIES_NOFOLDEROWNER"),
                        Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    // Switches to the security tab so the user can see where an owner is missing.
                    tcMain.SelectedTab = tabSecurity;
                    return;
                }

                // The folder record is written before the rights, and the dialog closes with OK
                // after both calls return.
                UpdateFolderProperties();
                UpdateFolderRights();

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch(Exception ex)
            {
                frmException frmEx = new frmException(ex, Folder.Component);
                frmEx.ShowDialog();
            }
        }

        /// <summary>
        /// Syncs the permission control and the remove button with the selected row. An empty
        /// selection disables the permission control.
        /// </summary>
        private void listviewUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The everyone row has Tag 0 and cannot be removed. Any other selected row can be
                // removed, and with no selection the button is disabled.
                if (listviewUsers.SelectedItems.Count > 0)
                    btnRemoveUser.Enabled = !listviewUsers.SelectedItems[0].Tag.ToString().Equals("0");
                else
                    btnRemoveUser.Enabled = (listviewUsers.SelectedItems.Count>0);

                if (listviewUsers.SelectedItems.Count>0)
                {
                    // Admin rows (image 1) always show all five permissions as true and pass false
                    // as the third argument, while other rows pass true. The values for non-admin
                    // rows come from the yes/no text in sub-items 1 to 5.
                    if (listviewUsers.SelectedItems[0].ImageIndex == 1)
                    {
                        resPermissionControl1.setItemsEnable(true);
                        resPermissionControl1.setPermissionValue("VIEW", true, false);
                        resPermissionControl1.setPermissionValue("CREATE", true, false);
                        resPermissionControl1.setPermissionValue("EDIT", true, false);
                        resPermissionControl1.setPermissionValue("DELETE", true, false);
                        resPermissionControl1.setPermissionValue("OWNER", true, false);
                    }
                    else
                    {
                        resPermissionControl1.setItemsEnable(true);
                        resPermissionControl1.setPermissionValue("VIEW", listviewUsers.SelectedItems[0].SubItems[1].Text.Equals(Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
                        resPermissionControl1.setPermissionValue("CREATE", listviewUsers.SelectedItems[0].SubItems[2].Text.Equals(Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
                        resPermissionControl1.setPermissionValue("EDIT", listviewUsers.SelectedItems[0].SubItems[3].Text.Equals(Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
                        resPermissionControl1.setPermissionValue("DELETE", listviewUsers.SelectedItems[0].SubItems[4].Text.Equals(Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
                        resPermissionControl1.setPermissionValue("OWNER", listviewUsers.SelectedItems[0].SubItems[5].Text.Equals(Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
                    }
                }
                else
                {
                    resPermissionControl1.setItemsEnable(false);
                }
            }
            catch(Exception ex)
            {
                frmException frmEx = new frmException(ex, Folder.Component);
                frmEx.ShowDialog();
            }
        }

        /// <summary>
        /// Writes each change from the permission control into the selected row and applies the
        /// dependencies between rights, keeping both views in step. Without a selected row the
        /// change is ignored.
        /// </summary>
        private void OnPermissionChange(object sender, QuariTo.PolicyPatrol.UI.PermissonsChangeEventArgs e)
        {
            try
            {
                if (listviewUsers.SelectedItems.Count>0)
                {
                    switch(e.Permission)
                    {
                        // Clearing view also clears create, edit and delete, both in the control
                        // and in the row. Owner is not touched here.
                        case "VIEW":
                            listviewUsers.SelectedItems[0].SubItems[1].Text = e.Value ? Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
                            if (!e.Value)
                            {
                                resPermissionControl1.setPermissionValue("CREATE", false, true);
                                listviewUsers.SelectedItems[0].SubItems[2].Text = Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
                                resPermissionControl1.setPermissionValue("EDIT", false, true);
                                listviewUsers.SelectedItems[0].SubItems[3].Text = Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
                                resPermissionControl1.setPermissionValue("DELETE", false, true);
                                listviewUsers.SelectedItems[0].SubItems[4].Text = Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
                            }
                            break;
                        // Create, edit and delete each need view, so setting any of them also sets
                        // view. Clearing one of them changes nothing else.
                        case "CREATE":
                            listviewUsers.SelectedItems[0].SubItems[2].Text = e.Value ? Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
                            if (e.Value)
                            {
                                resPermissionControl1.setPermissionValue("VIEW", true, true);
                                listviewUsers.SelectedItems[0].SubItems[1].Text = Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
                            }
                            break;
                        case "EDIT":
                            listviewUsers.SelectedItems[0].SubItems[3].Text = e.Value ? Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
                            if (e.Value)
                            {
                                resPermissionControl1.setPermissionValue("VIEW", true, true);
                                listviewUsers.SelectedItems[0].SubItems[1].Text = Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
                            }
                            break;
                        case "DELETE":
                            listviewUsers.SelectedItems[0].SubItems[4].Text = e.Value ? Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
                            if (e.Value)
                            {
                                resPermissionControl1.setPermissionValue("VIEW", true, true);
                                listviewUsers.SelectedItems[0].SubItems[1].Text = Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
                            }
                            break;
                        // Setting owner also sets view, create, edit and delete, so an owner
                        // always ends up with every right. Clearing owner leaves the other four as
                        // they are.
                        case "OWNER":
                            listviewUsers.SelectedItems[0].SubItems[5].Text = e.Value ? Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
                            if (e.Value)
                            {
                                resPermissionControl1.setPermissionValue("VIEW", true, true);
                                listviewUsers.SelectedItems[0].SubItems[1].Text = Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
                                resPermissionControl1.setPermissionValue("CREATE", true, true);
                                listviewUsers.SelectedItems[0].SubItems[2].Text = Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
                                resPermissionControl1.setPermissionValue("EDIT", true, true);
                                listviewUsers.SelectedItems[0].SubItems[3].Text = Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
                                resPermissionControl1.setPermissionValue("DELETE", true, true);
                                listviewUsers.SelectedItems[0].SubItems[4].Text = Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
                            }
                            break;
                    }
                }
            }
            catch(Exception ex)
            {
                frmException frmEx = new frmException(ex, Folder.Component);
                frmEx.ShowDialog();
            }
        }

        /// <summary>
        /// Scans every PP4_FOLDERS record from the top. It looks for a folder with the same parent,
        /// a different folder ID and the same name ignoring case. Excluding this folder's own ID
        /// lets a save go through when the name is unchanged. Returns false after showing the data
        /// error dialog if the table cannot be opened.
        /// </summary>
        private bool FolderExists(string Name)
        {
            bool folderExists = false;
            try
            {
                //Check if another folder with this name already exists under the same parent
                CodeBase.Data4 data4 = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_FOLDERS");
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError frmDataErr = new frmDataError(Folder.Component.Computer.Codebase);
                    frmDataErr.ShowDialog();
                    frmDataErr.Dispose();
                    return false;
                }

                CodeBase.Field4 Folder_ID = new CodeBase.Field4(data4, "FOLDER_ID");
                CodeBase.Field4 Parent_ID = new CodeBase.Field4(data4, "PARENT_ID");
                CodeBase.Field4 Name_Field = new CodeBase.Field4(data4, "NAME");

                data4.top();

                while (data4.eof() == 0)
                {
                    // Both names are lowercased before comparing, so "Reports" and "REPORTS" count
                    // as the same name.
                    if (Parent_ID.getInt() == Folder.ParentID && Folder_ID.getInt() != Folder.FolderID && Name_Field.str().ToLower().Equals(Name.ToLower()))
                    {
                        folderExists = true;
                        break;
                    }

                    // The scan moves one record at a time until eof reports a non-zero value or a
                    // match is found.
                    data4.skip(1);
                }
                data4.close();
            }
            catch(Exception ex)
            {
                frmException frmEx = new frmException(ex, Folder.Component);
                frmEx.ShowDialog();
            }

            return folderExists;
        }

        /// <summary>
        /// Reads this folder's record to fill the fields. Name and description come from the
        /// in-memory folder object, and the creation and last-change stamps come from the record.
        /// If no record matches, all six boxes stay empty. Returns false only when the table cannot
        /// be opened.
        /// </summary>
        private bool GetFolderProperties()
        {
            try
            {
                CodeBase.Data4 data4 = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_FOLDERS");
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError frmDataErr = new frmDataError(Folder.Component.Computer.Codebase);
                    frmDataErr.ShowDialog();
                    frmDataErr.Dispose();
                    return false;
                }

                CodeBase.Field4 Folder_ID = new CodeBase.Field4(data4, "FOLDER_ID");
                CodeBase.Field4 C_Date = new CodeBase.Field4(data4, "C_DATE");
                CodeBase.Field4 C_User = new CodeBase.Field4(data4, "C_USER");
                CodeBase.Field4 LM_Date = new CodeBase.Field4(data4, "LM_DATE");
                CodeBase.Field4 LM_User = new CodeBase.Field4(data4, "LM_USER");


                CodeBase.Relate4set relate =  new CodeBase.Relate4set(data4);

                // The relation filters the table down to this folder's ID. top() positions on the
                // first match, and eof() equal to 0 means one was found.
                relate.querySet("FOLDER_ID=" + Folder.FolderID.ToString());
                relate.top();

                if (relate.eof()==0)
                {
                    txtName.Text = Folder.Name;
                    txtFolderDesc.Text = Folder.Description;
                    // Stored dates are converted to the local date format for display.
                    txtCDate.Text = DataUtils.ConvertCBDateToLocalDateStr(C_Date.str());
                    txtCUser.Text = C_User.str();
                    txtLMDate.Text = DataUtils.ConvertCBDateToLocalDateStr(LM_Date.str());
                    txtLMUser.Text = LM_User.str();
                }

                relate.free();
                data4.close();
            }
            catch(Exception ex)
            {
                frmException frmEx = new frmException(ex, Folder.Component);
                frmEx.ShowDialog();
            }

            return true;
        }

        /// <summary>
        /// Builds one list row per PP4_ADMIN_USER_RIGHTS record for this folder. The user name is
        /// looked up in PP4_ADMIN_USERS, and the decrypted rights string is turned into the five
        /// yes/no columns. Returns false when either table cannot be opened; an exception ends the
        /// load at the row where it happened.
        /// </summary>
        public bool FillFolderRights()
        {
            try
            {
                CodeBase.Data4 data4Rights = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_ADMIN_USER_RIGHTS");
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError frmDataErr = new frmDataError(Folder.Component.Computer.Codebase);
                    frmDataErr.ShowDialog();
                    frmDataErr.Dispose();
                    return false;
                }

                CodeBase.Data4 data4Users = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_ADMIN_USERS");
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError frmDataErr = new frmDataError(Folder.Component.Computer.Codebase);
                    frmDataErr.ShowDialog();
                    frmDataErr.Dispose();
                    return false;
                }

                CodeBase.Field4 AdUsrID = new CodeBase.Field4(data4Rights, "AD_USR_ID");
                CodeBase.Field4 RightsField = new CodeBase.Field4(data4Rights, "RIGHTS");
                CodeBase.Field4 Descriptor = new CodeBase.Field4(data4Users, "DESCRIPTOR");

                CodeBase.Relate4set relateRights = new CodeBase.Relate4set(data4Rights);
                CodeBase.Relate4set relateUsers = new CodeBase.Relate4set(data4Users);

                relateRights.querySet("FOLDER_ID = " + Folder.FolderID.ToString());
                relateRights.top();
                while (relateRights.eof() == 0)
                {
                    // Keeps the UI responsive while rows are read one by one.
                    Application.DoEvents();

                    ListViewItem lvItem = new ListViewItem();

                    bool bAdmin = false;
                    // User ID 0 stands for everyone and gets a localized label instead of a
                    // looked-up name.
                    if (AdUsrID.getInt() == 0)
                    {
                        lvItem.Text = Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_LBLEVERYONE");
                    }
                    else
                    {
                        // For each rights row, the users relation is re-queried on that row's user
                        // ID. If no user record matches, the row keeps empty text.
                        relateUsers.querySet("AD_USR_ID=" + AdUsrID.getInt().ToString());
                        relateUsers.top();
                        if (relateUsers.eof() == 0)
                        {
                            string descriptor = Security.DecryptString(Descriptor.str());
                            // The decrypted descriptor must be at least 100 characters long. Its
                            // first 100 characters, trimmed, become the display name. A descriptor
                            // containing "%ADMIN%" anywhere marks the user as an admin.
                            lvItem.Text = descriptor.Substring(0,100).Trim();
                            if (descriptor.IndexOf("%ADMIN%") != -1)
                                bAdmin = true;
                        }
                    }

                    // Stored as an int. btnAddUser_Click stores string IDs, and both forms are
                    // read through ToString or Convert.ToInt32.
                    lvItem.Tag = AdUsrID.getInt();

                    string rights = Security.DecryptString(RightsField.str());
                    // Padding to 20 characters with '_' keeps the Substring calls below in range;
                    // a padded position never equals "1". UpdateFolderRights writes 10 characters
                    // from GenerateRanomStr, five flags at positions 10 to 14, then "11111".
                    if (rights.Length<20)
                        rights = rights.PadRight(20, '_');
                    // Positions 10 to 14 map to view, create, edit, delete and owner; only "1"
                    // means yes. Admins get yes in every column. For example, flags "10011" give
                    // view yes, create no, edit no, delete yes, owner yes.
                    lvItem.SubItems.Add(rights.Substring(10,1).Equals("1") || bAdmin ? Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));
                    lvItem.SubItems.Add(rights.Substring(11,1).Equals("1") || bAdmin ? Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));
                    lvItem.SubItems.Add(rights.Substring(12,1).Equals("1") || bAdmin ? Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));
                    lvItem.SubItems.Add(rights.Substring(13,1).Equals("1") || bAdmin ? Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));
                    lvItem.SubItems.Add(rights.Substring(14,1).Equals("1") || bAdmin ? Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));
                    lvItem.ImageIndex = bAdmin ? 1 : 0;

                    listviewUsers.Items.Add(lvItem);

                    relateRights.skip(1);
                }

                relateRights.free();
                relateUsers.free();

                data4Rights.close();
                data4Users.close();
            }
            catch(Exception ex)
            {
                frmException frmEx = new frmException(ex, Folder.Component);
                frmEx.ShowDialog();
            }
            return true;
        }

        /// <summary>
        /// Writes the edited name and description and a new last-change date and user to this
        /// folder's record, holding a lock on the table. It then copies the name and description
        /// into the in-memory folder and its tree node. Returns false only when the table cannot be
        /// opened.
        /// </summary>
        public bool UpdateFolderProperties()
        {
            try
            {
                CodeBase.Data4 data4 = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_FOLDERS");
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError frmDataErr = new frmDataError(Folder.Component.Computer.Codebase);
                    frmDataErr.ShowDialog();
                    frmDataErr.Dispose();
                    return false;
                }

                CodeBase.Field4 Folder_ID = new CodeBase.Field4(data4, "FOLDER_ID");
                CodeBase.Field4 Name = new CodeBase.Field4(data4, "NAME");
                CodeBase.Field4 Desc = new CodeBase.Field4(data4, "DESC");
                CodeBase.Field4 LM_Date = new CodeBase.Field4(data4, "LM_DATE");
                CodeBase.Field4 LM_User = new CodeBase.Field4(data4, "LM_USER");

                CodeBase.Relate4set relate =  new CodeBase.Relate4set(data4);

                relate.querySet("FOLDER_ID=" + Folder.FolderID.ToString());
                relate.top();

                if (relate.eof()==0)
                {
                    data4.lockAll();

                    // Name, description and user name are written with assignUnicode. The date
                    // string gets a "\0" appended and goes through assign.
                    Name.assignUnicode(txtName.Text);
                    Desc.assignUnicode(txtFolderDesc.Text);
                    LM_Date.assign(DataUtils.CreateDBDate(DateTime.Now) + "\0");
                    LM_User.assignUnicode(Folder.Component.Computer.User.Username);

                    data4.unlock();
                }

                relate.free();
                data4.close();

                // The in-memory folder and its tree node are updated even when no matching record
                // was found above.
                Folder.Name = txtName.Text;
                Folder.Description = txtFolderDesc.Text;
                if (Folder.FolderNode != null)
                    Folder.FolderNode.Text = txtName.Text;
            }
            catch(Exception ex)
            {
                frmException frmEx = new frmException(ex, Folder.Component);
                frmEx.ShowDialog();
            }

            return true;
        }

        /// <summary>
        /// Saves the list as the folder's rights rows. Rows for removed users are deleted first,
        /// and the table is packed. Then each remaining list row either overwrites its existing
        /// rights record or gets a new one appended with the next key from the key table.
        /// </summary>
        public bool UpdateFolderRights()
        {
            try
            {
                CodeBase.Data4 data4 = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_ADMIN_USER_RIGHTS");
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError frmDataErr = new frmDataError(Folder.Component.Computer.Codebase);
                    frmDataErr.ShowDialog();
                    frmDataErr.Dispose();
                    return false;
                }

                CodeBase.Field4 AdRghtID = new CodeBase.Field4(data4, "AD_RGHT_ID");
                CodeBase.Field4 AdUsrID = new CodeBase.Field4(data4, "AD_USR_ID");
                CodeBase.Field4 FolderID = new CodeBase.Field4(data4, "FOLDER_ID");
                CodeBase.Field4 RightsField = new CodeBase.Field4(data4, "RIGHTS");

                CodeBase.Relate4set relate =  new CodeBase.Relate4set(data4);

                // Deletions run before the upsert loop. A user who was removed and then added
                // again in the same session therefore loses the old row and gets a new one
                // appended.
                foreach(object AD_USR_ID in deletedid_list)
                {
                    // The query appends the stored ID object as text, so string and int Tags give
                    // the same condition.
                    relate.querySet("FOLDER_ID=" + Folder.FolderID.ToString() + ".AND.AD_USR_ID=" + AD_USR_ID);
                    relate.top();

                    if (relate.eof()==0)
                    {
                        data4.lockAll();
                        data4.deleteRec();
                        data4.unlock();
                    }
                }
                // pack runs only when something was marked for deletion.
                if (deletedid_list.Count > 0)
                    data4.pack();

                foreach (ListViewItem lvi in listviewUsers.Items)
                {
                    // The rights string is rebuilt in the 20-character layout FillFolderRights
                    // reads: 10 characters from GenerateRanomStr, one "1" or "0" flag for each of
                    // sub-items 1 to 5, then "11111". For example, view yes, create no, edit yes,
                    // delete no, owner yes gives the flags "10101". The whole string is then
                    // encrypted.
                    string rights = MiscUtils.GenerateRanomStr(10);
                    rights += lvi.SubItems[1].Text.Equals(Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")) ? "1" : "0";
                    rights += lvi.SubItems[2].Text.Equals(Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")) ? "1" : "0";
                    rights += lvi.SubItems[3].Text.Equals(Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")) ? "1" : "0";
                    rights += lvi.SubItems[4].Text.Equals(Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")) ? "1" : "0";
                    rights += lvi.SubItems[5].Text.Equals(Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")) ? "1" : "0";
                    rights += "11111";
                    rights = Security.EncryptString(rights);

                    relate.querySet("FOLDER_ID=" + Folder.FolderID.ToString() + ".AND.AD_USR_ID=" + lvi.Tag.ToString());
                    relate.top();

                    // A rights record for this folder and user already exists, so only its RIGHTS
                    // field is overwritten.
                    if (relate.eof()==0)
                    {
                        data4.lockAll();
                        RightsField.assign(rights + "\0");
                        data4.unlock();
                    }
                    else
                    {
                        data4.lockAll();
                        data4.appendStart();
                        // New records start blank. All four fields are then assigned before
                        // append, under the same lock.
                        data4.blank();

                        // The next primary key is taken from the key table entry named after the
                        // AD_RGHT_ID field.
                        int rght_id = DataUtils.GetNextPKFromKeyTable(Folder.Component.Computer.Codebase, AdRghtID.name());

                        AdRghtID.assignInt(rght_id);
                        AdUsrID.assignInt(System.Convert.ToInt32(lvi.Tag));
                        FolderID.assignInt(Folder.FolderID);
                        RightsField.assign(rights + "\0");

                        data4.append();
                        data4.unlock();
                    }
                }

                relate.free();
                data4.close();
            }
            catch(Exception ex)
            {
                frmException frmEx = new frmException(ex, Folder.Component);
                frmEx.ShowDialog();
            }
            return true;
        }

        /// <summary>
        /// Opens a help page chosen by the selected tab index. The mapping assumes the tab order
        /// folder, security, modified, so reordering the tabs in tcMain means updating these cases.
        /// Any other index opens nothing.
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            switch(tcMain.SelectedIndex)
            {
                case 0:
                    HelpUtils.ShowHelp(this, "FolderNameProperties.htm");
                    break;
                case 1:
                    HelpUtils.ShowHelp(this, "Security.htm");
                    break;
                case 2:
                    HelpUtils.ShowHelp(this, "Modified.htm");
                    break;
            }
        }
    }
}
