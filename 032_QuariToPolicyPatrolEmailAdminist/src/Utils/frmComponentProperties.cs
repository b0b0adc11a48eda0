/*
 * Implements a modal dialog that shows one component folder's details and lets an administrator
 * edit which admin users may view, create, edit, delete or own it. The constructor localises the
 * captions, then GetComponentProperties fills the read-only component and created/modified fields,
 * and FillFolderRights loads one list row per rights record from the PP4_ADMIN_USER_RIGHTS and
 * PP4_ADMIN_USERS tables. While the dialog is open, every edit lives only in listviewUsers: each
 * row's five sub-items hold localised yes/no text, and removed user ids are queued in
 * deletedid_list. OnPermissionChange keeps the permission control and the selected row in step.
 * Only btnOK_Click writes back, first stamping the folder record and then rewriting the encrypted
 * rights records.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using CodeBase;

using QuariTo.PolicyPatrol.Email.Administration.Resources;

using Xceed.Grid;

using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;


namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	//**************************************************************************
	// Summary description for frmComponentProperties.
	//**************************************************************************
	public class frmComponentProperties : System.Windows.Forms.Form
	{
		//**********************************************************************
		// Variables/objects
		//**********************************************************************
		// Private..............................................................
		private System.Windows.Forms.Label lblTitle;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_sep1;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panelButtons_sep1;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Panel panelSep3;
		private System.Windows.Forms.TabPage tabModified;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Panel panelSep2;
		private System.Windows.Forms.Label lblCDate;
		private System.Windows.Forms.TextBox txtCDate;
		private System.Windows.Forms.Label lblCUser;
		private System.Windows.Forms.TextBox txtCUser;
		private System.Windows.Forms.Label lblLMDate;
		private System.Windows.Forms.TextBox txtLMDate;
		private System.Windows.Forms.Label lblLMUser;
		private System.Windows.Forms.TextBox txtLMUser;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Panel panelClient;

		//**********************************************************************
		// Construction/Finalization
		//**********************************************************************
		// Public...............................................................
        public frmComponentProperties(PP_Folder Folder)
        {
            // Errors anywhere in set-up are caught and shown in the exception dialog, so the form
            // can still open with some fields left unfilled.
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                //
                // Load size from registry for this form
                //
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                //
                // Save Folder
                //
                this.Folder = Folder;

                //
                // Add captions/help/etc.
                //
                picCaption.Image = ((SmartItem)(Folder.FolderNode)).ParentSmartControl.ItemsImageList.Images[((SmartItem)(Folder.FolderNode)).ImageIndex];
                // The caption icon is the image that the folder's tree node shows in its parent
                // control's image list, so the dialog matches the tree.
                this.lblDesc.Text = ResourceUtils.GetString("FRM_COMPONENTPROPERTIES_LBLDESC");

                // Designer text holds resource keys; each one is replaced here with its localised
                // string, one tab at a time.
                this.tabComponent.Text         = ResourceUtils.GetString("FRM_COMPONENTPROPERTIES_TABCOMPONENT");
                this.lblName.Text              = ResourceUtils.GetString("FRM_COMPONENTPROPERTIES_LBLNAME");
                this.lblFilename.Text          = ResourceUtils.GetString("FRM_COMPONENTPROPERTIES_LBLFILENAME");
                this.lblVersion.Text           = ResourceUtils.GetString("FRM_COMPONENTPROPERTIES_LBLVERSION");
                this.lblCopyright.Text         = ResourceUtils.GetString("FRM_COMPONENTPROPERTIES_LBLCOPYRIGHT");
                this.lblComponentDesc.Text     = ResourceUtils.GetString("FRM_COMPONENTPROPERTIES_LBLCOMPONENTDESC");

                // The Security tab and its six column headers share the ALLFORMS keys with other
                // property dialogs.
                this.tabSecurity.Text          = ResourceUtils.GetString("ALLFORMS_TABSECURITY");
                this.colName.Text              = ResourceUtils.GetString("ALLFORMS_TABSECURITY_COLUSERNAME");
                this.colView.Text              = ResourceUtils.GetString("ALLFORMS_TABSECURITY_COLVIEW");
                this.colCreate.Text            = ResourceUtils.GetString("ALLFORMS_TABSECURITY_COLCREATE");
                this.colEdit.Text              = ResourceUtils.GetString("ALLFORMS_TABSECURITY_COLEDIT");
                this.colDelete.Text            = ResourceUtils.GetString("ALLFORMS_TABSECURITY_COLDELETE");
                this.colOwner.Text             = ResourceUtils.GetString("ALLFORMS_TABSECURITY_COLOWNER");
                this.btnAddUser.Text           = ResourceUtils.GetString("BTN_ADD");
                this.btnRemoveUser.Text        = ResourceUtils.GetString("BTN_REMOVE");

                // Labels on the Modified tab, which GetComponentProperties fills from the folder
                // record.
                this.tabModified.Text          = ResourceUtils.GetString("ALLFORMS_TABMODIFIED");
                this.lblCDate.Text             = ResourceUtils.GetString("ALLFORMS_LBLCDATE");
                this.lblCUser.Text             = ResourceUtils.GetString("ALLFORMS_LBLCUSER");
                this.lblLMDate.Text            = ResourceUtils.GetString("ALLFORMS_LBLLMDATE");
                this.lblLMUser.Text            = ResourceUtils.GetString("ALLFORMS_LBLLMUSER");

                // Button captions for the bottom bar.
                this.btnOK.Text                = ResourceUtils.GetString("BTN_OK");
                this.btnCancel.Text            = ResourceUtils.GetString("BTN_CANCEL");
                this.btnHelp.Text              = ResourceUtils.GetString("BTN_HELP");

                // The window caption and the title label use the same formatted string with the
                // folder name inserted.
                this.Text                      = ResourceUtils.GetString("FRM_COMPONENTPROPERTIES_CAPTION", Folder.Name);
                this.lblTitle.Text             = ResourceUtils.GetString("FRM_COMPONENTPROPERTIES_CAPTION", Folder.Name);

                //
                // Get folder properties
                //
                GetComponentProperties();
                // Needs this.Folder, set above, and must run before any user can be selected,
                // because the selection handler reads the rows it creates.
                FillFolderRights();

                //
                // Resource permission control
                //
                resPermissionControl1.addLine("VIEW",   ResourceUtils.GetString("ALLFORMS_TABSECURITY_CHKVIEW"),   true);
                // The permission keys given here ("VIEW" to "OWNER") are the same strings that
                // OnPermissionChange switches on and that the selection handler passes to
                // setPermissionValue.
                resPermissionControl1.addLine("CREATE", ResourceUtils.GetString("ALLFORMS_TABSECURITY_CHKCREATE"), true);
                resPermissionControl1.addLine("EDIT",   ResourceUtils.GetString("ALLFORMS_TABSECURITY_CHKEDIT"),   true);
                resPermissionControl1.addLine("DELETE", ResourceUtils.GetString("ALLFORMS_TABSECURITY_CHKDELETE"), true);
                resPermissionControl1.addLine("OWNER",  ResourceUtils.GetString("ALLFORMS_TABSECURITY_CHKOWNER"),  true);
                // The handler is attached only after the rows are loaded, so filling the list does
                // not raise permission changes.
                resPermissionControl1.PermissonChanged += new QuariTo.PolicyPatrol.UI.PermissonsChangeHandler(OnPermissionChange);
                // The check boxes stay disabled until a user row is selected in
                // listviewUsers_SelectedIndexChanged.
                resPermissionControl1.setItemsEnable(false);
            }
            catch(Exception e)
            {
                //
                // Show exception
                //
                frmException x = new frmException(e, this.Folder.Component);
                // Shown modally while the constructor is still running, before the form itself is
                // displayed.
                x.ShowDialog();
            }
        }

        //**********************************************************************
        // Dispose
        //**********************************************************************
        // Protected............................................................
        protected override void Dispose( bool disposing )
        {
            // The window size is saved here, so any way the dialog closes (OK, Cancel or Escape)
            // remembers its size for LoadControlSize next time.
            try
            {
                // Size and components are handled only on an explicit dispose, not when called
                // from a finaliser.
                if( disposing )
                {
                    //
                    // Save form size
                    //
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                    //
                    // Dispose
                    //
                    if(components != null)
                    {
                        // Frees the image list and other designer components registered in the
                        // container.
                        components.Dispose();
                    }
                }

                // The base dispose runs inside the try, so an error here is shown rather than
                // thrown to the caller.
                base.Dispose( disposing );
            }
            catch(Exception e)
            {
                //
                // Show exception
                //
                frmException x = new frmException(e, Folder.Component);
                x.ShowDialog();
            }
        }

        //**********************************************************************
        // Events
        //**********************************************************************
        // Private..............................................................
        //**********************************************************************
        // btnAddUser_Click
        //
        // Show the 'Select admin user' dialog
        //**********************************************************************
        private void btnAddUser_Click(object sender, System.EventArgs e)
        {
            // Declared outside the try blocks so both the inner finally and the add loop can close
            // the same progress window.
            ProgressFormEx pfrmProgress = null;

            // Builds the list of users already present, asks the select dialog for candidates that
            // are not in it, then appends one fully-permitted row for each user the administrator
            // picks.
            try
            {
                //
                // Create select users dialog
                //
                frmSelectAdminUser frmSelectUsers = new frmSelectAdminUser(true);

                //
                // Wait
                //
                this.Cursor = Cursors.WaitCursor;
                // Lets the wait cursor paint before the slow user lookup starts.
                Application.DoEvents();

                //
                // Fill the Users
                //
                try
                {
                    // The first progress window covers reading the available users; it is closed
                    // in the finally below whether the fill succeeds, fails or is cancelled.
                    pfrmProgress = new ProgressFormEx(this, ResourceUtils.GetString("FRM_ADDUSER_READUSER_PROGRESS"), true);

                    //
                    // List of Users we do not want to recieve!
                    //
                    ArrayList arrSkipUsers = new ArrayList();

                    // The names of every current row, including the Everyone row, are passed as a
                    // skip list, so a user can't be added to the folder twice.
                    foreach(ListViewItem item in this.listviewUsers.Items)
                    {
                        // Cancelling here leaves the routine; the finally below still closes the
                        // progress window.
                        if (pfrmProgress.Cancel)
                            return;

                        // Rows are matched by their display text (the user name), not by their id
                        // in Tag.
                        arrSkipUsers.Add(item.Text);
                    }
                    //
                    // List of users we are allowed to add
                    //
                    frmSelectUsers.FillSecurityList(Folder.Component.Computer.Codebase, arrSkipUsers);
                }
                catch
                {
                    // Any failure while reading users silently abandons the add after the cursor
                    // is restored; the finally still closes the progress window.
                    this.Cursor = Cursors.Default;
                    Application.DoEvents();
                    return;
                }
                finally
                {
                    // Clearing the reference lets the check below decide afresh whether a second
                    // progress window is needed for the add step.
                    if (pfrmProgress!=null)
                    {
                        pfrmProgress.CloseIt();
                        pfrmProgress = null;
                    }
                }

                //
                // Show dialog
                //
                if (frmSelectUsers.ShowDialog(this)==DialogResult.OK)
                {
                    // BeginUpdate stops the list repainting for each added row; every path out of
                    // the add loop calls EndUpdate.
                    this.listviewUsers.BeginUpdate();

                    // A progress window for the add step appears only when more than ten users
                    // were picked; with 11 it is created with the count 11, with 10 or fewer
                    // pfrmProgress stays null and no step is reported.
                    if (frmSelectUsers.SelectedUsers.Length>10)
                    {
                        //
                        // Very slow system
                        //
                        pfrmProgress = new ProgressFormEx(this, ResourceUtils.GetString("FRM_ADDUSER_ADDUSER_PROGRESS"), frmSelectUsers.SelectedUsers.Length, true);
                    }

                    // Each selected entry is a "|"-separated string: part 0 is the display name,
                    // part 1 the admin user id and part 2 the user type.
                    foreach (string itemUser in frmSelectUsers.SelectedUsers)
                    {
                        // For example "name|42|%ADMIN%" gives the text "name", Tag "42" and
                        // ImageIndex 1, while any other third part gives ImageIndex 0.
                        string[] arrUser  = itemUser.Split("|".ToCharArray());
                        ListViewItem item = new ListViewItem();
                        
                        item.Text                     = arrUser[0];
                        // New users start with all five permissions, View, Create, Edit, Delete
                        // and Owner, set to the localised "yes".
                        item.SubItems.Add(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"));
                        item.SubItems.Add(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"));
                        item.SubItems.Add(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"));
                        item.SubItems.Add(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"));
                        item.SubItems.Add(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"));
                        // Tag keeps the id as a string here, whereas FillFolderRights stores an
                        // int; UpdateFolderRights and the selection handler turn it into an int or
                        // string as they need.
                        item.Tag                      = arrUser[1];
                        // ImageIndex 1 marks an administrator; the selection handler uses this
                        // index to decide how the permission control behaves for the row.
                        item.ImageIndex               = (arrUser[2].Equals("%ADMIN%")?1:0);

                        // Added rows exist only in the list until OK; UpdateFolderRights later
                        // appends a rights record for them.
                        this.listviewUsers.Items.Add(item);

                        // Without a progress window (ten or fewer users) the loop has no cancel
                        // point and always adds every user.
                        if (pfrmProgress!=null)
                        {
                            // One step per added user, matching the count given when the window
                            // was created.
                            pfrmProgress.StepStatus();
                            // Cancelling keeps the users added so far. The routine then ends
                            // the list update and returns.
                            if (pfrmProgress.Cancel)
                            {
                                // The list update is ended before returning so the list repaints.
                                this.listviewUsers.EndUpdate();
                                this.Cursor = Cursors.Default;
                                // Close is used on this path, whereas the normal path below uses
                                // CloseIt.
                                pfrmProgress.Close();
                                return;
                            }
                        }
                    }

                    // Normal end of the add loop: every selected user has been appended.
                    this.listviewUsers.EndUpdate();

                    // Only the add-step progress window can be open at this point; the read-step
                    // one was closed in the finally.
                    if (pfrmProgress!=null)
                    {
                        pfrmProgress.CloseIt();
                    }
                }

                //
                // Restore cursor
                //
                this.Cursor = Cursors.Default;
                // Pumps messages once so the restored cursor shows at once.
                Application.DoEvents();
            }
            catch(Exception exc)
            {
                //
                // Show exception
                //
                frmException x = new frmException(exc, Folder.Component);
                // The exception dialog is shown for the folder's component, as in every other
                // handler here.
                x.ShowDialog();
            }
        }
        /// <summary>
        /// Removes only the first selected row, and queues its Tag (the admin user id) so
        /// UpdateFolderRights can delete the matching rights record on OK. Nothing is written until
        /// then, so Cancel leaves the stored rights unchanged.
        /// </summary>
        private void btnRemoveUser_Click(object sender, System.EventArgs e)
        {
            // The button is disabled for the Everyone row, whose Tag is 0, so that row is normally
            // never queued.
            try
            {
                // With no selection nothing is removed or queued.
                if (this.listviewUsers.SelectedItems.Count>0)
                {
                    // The id is queued before the row goes, because the Tag is read from the row
                    // itself.
                    deletedid_list.Add(this.listviewUsers.SelectedItems[0].Tag);
                    // Removing the row clears the selection, which fires SelectedIndexChanged and
                    // disables the permission control again.
                    this.listviewUsers.SelectedItems[0].Remove();
                }
            }
            catch(Exception exc)
            {
                //
                // Show exception
                //
                frmException x = new frmException(exc, Folder.Component);
                // Exceptions raised while removing are shown for the folder's component.
                x.ShowDialog();
            }
        }

        //**********************************************************************
        // btnOK_Click 
        //
        // Accept buttonbar
        //**********************************************************************
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Set when at least one row grants Owner; saving is refused without one.
            bool boAdminFolderOwner = false;

            // Checks the owner rule, then writes the modified stamp and the rights, then closes
            // with OK. If either write step throws, the exception dialog appears and the form
            // stays open.
            try
            {
                //
                // Check for an folder owner
                //
                foreach(ListViewItem item in this.listviewUsers.Items)
                {
                    // SubItems[5] is the Owner column; columns 1 to 5 hold View, Create, Edit,
                    // Delete and Owner as localised yes/no text.
                    if (item.SubItems[5].Text.Equals(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")))
                    {
                        // One owner is enough; for example a list where only the Everyone row is
                        // owner passes.
                        boAdminFolderOwner = true;
                        break;
                    }
                }

                //
                // Error
                //
                if (!boAdminFolderOwner)
                {
                    // Without an owner nothing is saved and the dialog stays open on the Security
                    // tab so the administrator can choose one.
                    MessageBox.Show(this, ResourceUtils.GetString("FRM_FOLDERPROPERTIES_NOFOLDEROWNER"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    this.tcMain.SelectedTab = this.tabSecurity;
                    // Returning before the updates leaves both tables untouched.
                    return;
                }

                //
                // Update Component Table
                //
                UpdateComponentProperties();

                //
                // Update user types
                //
                UpdateFolderRights();

                //
                // Close window
                //
                DialogResult = DialogResult.OK;
                // Setting DialogResult before Close lets the caller's ShowDialog return OK.
                Close();
            }
            catch(Exception exc)
            {
                //
                // Show exception
                //
                frmException x = new frmException(exc, Folder.Component);
                // If a save step fails, the dialog stays open after the exception is shown.
                x.ShowDialog();
            }
        }
        /// <summary>
        /// Syncs the Remove button and the permission check boxes with the current row.
        /// Administrator rows (ImageIndex 1) are shown with every permission on, passing false as
        /// the third argument; other rows load their five yes/no columns, passing true.
        /// </summary>
        private void listviewUsers_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Runs on every selection change, including the one caused by removing a row.
            try
            {
                // A Tag of 0 (as an int from FillFolderRights or its string form) is the Everyone
                // row, which can't be removed; any other selected row enables Remove.
                if (this.listviewUsers.SelectedItems.Count>0)
                    this.btnRemoveUser.Enabled = !this.listviewUsers.SelectedItems[0].Tag.ToString().Equals("0");
                else
                    this.btnRemoveUser.Enabled = (this.listviewUsers.SelectedItems.Count>0);

                // With nothing selected the check boxes are disabled, so OnPermissionChange can't
                // change a row that isn't there.
                if (this.listviewUsers.SelectedItems.Count>0)
                {
                    //
                    // Enable internal usertype
                    //
                    if (this.listviewUsers.SelectedItems[0].ImageIndex==1)
                    {
                        // An administrator row gets all five permissions on, matching how
                        // FillFolderRights forces yes for admin users.
                        resPermissionControl1.setItemsEnable(true);

                        resPermissionControl1.setPermissionValue("VIEW",   true, false);
                        resPermissionControl1.setPermissionValue("CREATE", true, false);
                        resPermissionControl1.setPermissionValue("EDIT",   true, false);
                        resPermissionControl1.setPermissionValue("DELETE", true, false);
                        resPermissionControl1.setPermissionValue("OWNER",  true, false);
                    }
                    else
                    {
                        //
                        // Enable permission control
                        //
                        resPermissionControl1.setItemsEnable(true);

                        // Each check box reflects its column: for a row reading yes, no, yes, no,
                        // yes, View, Edit and Owner are ticked and Create and Delete are not.
                        resPermissionControl1.setPermissionValue("VIEW",   this.listviewUsers.SelectedItems[0].SubItems[1].Text.Equals(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
                        resPermissionControl1.setPermissionValue("CREATE", this.listviewUsers.SelectedItems[0].SubItems[2].Text.Equals(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
                        resPermissionControl1.setPermissionValue("EDIT",   this.listviewUsers.SelectedItems[0].SubItems[3].Text.Equals(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
                        resPermissionControl1.setPermissionValue("DELETE", this.listviewUsers.SelectedItems[0].SubItems[4].Text.Equals(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
                        resPermissionControl1.setPermissionValue("OWNER",  this.listviewUsers.SelectedItems[0].SubItems[5].Text.Equals(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
                    }
                }
                else
                {
                    // No selection: all check boxes are disabled until a row is picked.
                    resPermissionControl1.setItemsEnable(false);
                }
            }
            catch(Exception exc)
            {
                //
                // Show exception
                //
                frmException x = new frmException(exc, Folder.Component);
                // Exceptions from the permission control are shown for the folder's component.
                x.ShowDialog();
            }
        }
        //**********************************************************************
        // OnPermissionChange
        //
        // A permission has been changed, since the controls do not have any link
        //**********************************************************************
        private void OnPermissionChange(object sender, QuariTo.PolicyPatrol.UI.PermissonsChangeEventArgs e)
        {
            // Writes the changed permission into the selected row and applies the dependencies
            // between the permissions. Turning View off turns Create, Edit and Delete off. Turning
            // Create, Edit or Delete on turns View on. Turning Owner on turns the other four on.
            // Turning Owner off changes nothing else.
            try
            {
                // Only the selected row is edited; with no selection a change is ignored.
                if(this.listviewUsers.SelectedItems.Count>0)
                {
                    // The cases match the keys registered with addLine in the constructor.
                    switch (e.Permission)
                    {
                        //
                        // VIEW
                        //
                        case "VIEW":
                            //
                            // Switching off view switches off create, edit and delete
                            //
                            this.listviewUsers.SelectedItems[0].SubItems[1].Text = (e.Value?ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"):ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));

                            // Owner is left as it is when View is switched off, so a row can end
                            // up owner without view.
                            if (!e.Value)
                            {
                                //
                                // User should not be able to do anything without being allowed to see the item
                                //
                                resPermissionControl1.setPermissionValue("CREATE", false, true);
                                // Each dependent check box is set and its column text updated in
                                // the same step, so the control and the row stay alike.
                                this.listviewUsers.SelectedItems[0].SubItems[2].Text = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");

                                resPermissionControl1.setPermissionValue("EDIT", false, true);
                                this.listviewUsers.SelectedItems[0].SubItems[3].Text = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");

                                resPermissionControl1.setPermissionValue("DELETE", false, true);
                                this.listviewUsers.SelectedItems[0].SubItems[4].Text = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
                            }
                            // For example, turning View off on a row reading yes, yes, yes, no,
                            // yes gives no, no, no, no, yes.
                            break;
                        //
                        // CREATE
                        //
                        case "CREATE":
                            // The Create column takes the new value directly.
                            this.listviewUsers.SelectedItems[0].SubItems[2].Text = (e.Value?ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"):ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));

                            //
                            // Can't save without being able to see
                            //
                            if (e.Value)
                            {
                                //
                                // Set view
                                //
                                resPermissionControl1.setPermissionValue("VIEW", true, true);
                                // The View column is set to yes along with its check box.
                                this.listviewUsers.SelectedItems[0].SubItems[1].Text = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
                            }
                            // Create does not affect Owner, Edit or Delete.
                            break;
                        //
                        // EDIT
                        //
                        case "EDIT":
                            // The Edit column takes the new value directly.
                            this.listviewUsers.SelectedItems[0].SubItems[3].Text = (e.Value?ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"):ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));

                            //
                            // Can't save without being able to see
                            //
                            if (e.Value)
                            {
                                //
                                // Set view
                                //
                                resPermissionControl1.setPermissionValue("VIEW", true, true);
                                // The View column is set to yes along with its check box.
                                this.listviewUsers.SelectedItems[0].SubItems[1].Text = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
                            }
                            // Edit does not affect Owner, Create or Delete.
                            break;
                        //
                        // DELETE
                        //
                        case "DELETE":
                            // The Delete column takes the new value directly.
                            this.listviewUsers.SelectedItems[0].SubItems[4].Text = (e.Value?ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"):ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));

                            //
                            // Can't save without being able to see
                            //
                            if (e.Value)
                            {
                                //
                                // Set view
                                //
                                resPermissionControl1.setPermissionValue("VIEW", true, true);
                                // The View column is set to yes along with its check box.
                                this.listviewUsers.SelectedItems[0].SubItems[1].Text = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
                            }
                            // Delete does not affect Owner, Create or Edit.
                            break;
                        //
                        // OWNER
                        //
                        case "OWNER":
                            // The Owner column is what btnOK_Click checks before saving.
                            this.listviewUsers.SelectedItems[0].SubItems[5].Text = (e.Value?ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"):ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));

                            //
                            // A folder owner gets all other permissions as well
                            //
                            if (e.Value)
                            {
                                // Turning Owner on sets View, Create, Edit and Delete to yes; a
                                // row reading no, no, no, no becomes yes, yes, yes, yes, yes.
                                resPermissionControl1.setPermissionValue("VIEW", true, true);
                                this.listviewUsers.SelectedItems[0].SubItems[1].Text = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");

                                // Create is turned on for the owner, updating check box and column
                                // together.
                                resPermissionControl1.setPermissionValue("CREATE", true, true);
                                this.listviewUsers.SelectedItems[0].SubItems[2].Text = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");

                                // Edit is turned on for the owner, updating check box and column
                                // together.
                                resPermissionControl1.setPermissionValue("EDIT", true, true);
                                this.listviewUsers.SelectedItems[0].SubItems[3].Text = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");

                                // Delete is turned on for the owner, updating check box and column
                                // together.
                                resPermissionControl1.setPermissionValue("DELETE", true, true);
                                this.listviewUsers.SelectedItems[0].SubItems[4].Text = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
                            }
                            // Turning Owner off keeps the other four as they are.
                            break;
                    }
                }
            }
            catch(Exception exc)
            {
                //
                // Show exception
                //
                frmException x = new frmException(exc, Folder.Component);
                // Exceptions from the row updates are shown for the folder's component.
                x.ShowDialog();
            }
        }

        //**********************************************************************
        // GetComponentProperties
        //
        // Called on startup
        //**********************************************************************
        // Private..................................................
        private bool GetComponentProperties()
        {
            // Fills the Component tab from the component descriptor and the Modified tab from this
            // folder's PP4_FOLDERS record. It returns false only when the table can't be opened;
            // an exception is shown and still returns true.
            try
            {
                //
                // Fill
                //
                this.txtName.Text           = Folder.Component.ComponentDescriptor.Name;
                this.txtFilename.Text       = Folder.Component.ComponentDescriptor.Filename;
                this.txtComponentDesc.Text  = Folder.Component.ComponentDescriptor.Description;
                this.txtCopyright.Text      = ResourceUtils.GetString("FRM_MAINFORM_FRMABOUT_LBLCOPYRIGHT");

                // A failed version lookup, such as a missing file, is confined to this inner try
                // so the rest of the tab still fills.
                try
                {
                    //
                    // Get version from file
                    //
                    FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(MiscUtils.MskePathFilename(RegUtils.GetPPString("ComponentPath"), Folder.Component.ComponentDescriptor.Filename));
                    this.txtVersion.Text = versionInfo.FileVersion;
                }
                catch
                {
                    // Any failure to read the version shows the literal "N/A".
                    this.txtVersion.Text = "N/A";
                }

                //
                // Open the Folder Table
                //
                Data4 user_data = new Data4(Folder.Component.Computer.Codebase, "PP4_FOLDERS");
                // A non-zero code shows the data-error dialog and stops before any field is
                // defined on the table.
                if (Folder.Component.Computer.Codebase.errorCode!=0)
                {
                    //
                    // Error
                    //
                    frmDataError frmErr = new frmDataError(Folder.Component.Computer.Codebase);
                    frmErr.ShowDialog();
                    frmErr.Dispose();
                    return false;
                }

                //
                // Define the Folder Table
                //
                Field4 FOLDER_ID_field      = new Field4(user_data, "FOLDER_ID");
                Field4 C_DATE_field         = new Field4(user_data, "C_DATE");
                Field4 C_USER_field         = new Field4(user_data, "C_USER");
                Field4 LM_DATE_field        = new Field4(user_data, "LM_DATE");
                Field4 LM_USER_field        = new Field4(user_data, "LM_USER");

                //
                // Read the Folder Table
                //
                Relate4set rel              = new Relate4set(user_data);
                // The filter expression is built by concatenating the folder id into the text.
                rel.querySet("FOLDER_ID=" + Folder.FolderID);
                // top() moves to the first matching record, and eof() returning 0 means one was
                // found.
                rel.top();
                // If the folder has no record, the four Modified fields stay empty.
                if (rel.eof()==0)
                {
                    //
                    // Show
                    //
                    this.txtCDate.Text      = DataUtils.ConvertCBDateToLocalDateStr(C_DATE_field.str());
                    this.txtCUser.Text      = C_USER_field.str();

                    this.txtLMDate.Text     = DataUtils.ConvertCBDateToLocalDateStr(LM_DATE_field.str());
                    this.txtLMUser.Text     = LM_USER_field.str();
                }
                //
                // Free
                //
                rel.free();

                //
                // Close table
                //
                user_data.close();
            }
            catch(Exception e)
            {
                //
                // Show exception
                //
                frmException x = new frmException(e, Folder.Component);
                x.ShowDialog();
            }

            // Reached after success or a shown exception; only the table-open failure returns
            // false.
            return true;
        }

        //**********************************************************************
        // FillFolderRights
        //
        // Called by Constructor
        //**********************************************************************
        public bool FillFolderRights()
        {
            // Adds one row to listviewUsers for every rights record of this folder. The name comes
            // from PP4_ADMIN_USERS, unless the user id is 0 (Everyone), and the five permission
            // columns are read from the decrypted RIGHTS string. Admin users are shown with every
            // permission on, whatever their stored flags.
            try
            {
                //
                // Open the FOLDERS RIGHT Table
                //
                Data4 folderright_data = new Data4(Folder.Component.Computer.Codebase, "PP4_ADMIN_USER_RIGHTS");
                if (Folder.Component.Computer.Codebase.errorCode!=0)
                {
                    //
                    // Error
                    //
                    frmDataError frmErr = new frmDataError(Folder.Component.Computer.Codebase);
                    frmErr.ShowDialog();
                    frmErr.Dispose();
                    return false;
                }
                //
                // Open the ADMINUSER Table
                //
                Data4 adminuser_data = new Data4(Folder.Component.Computer.Codebase, "PP4_ADMIN_USERS");
                if (Folder.Component.Computer.Codebase.errorCode!=0)
                {
                    //
                    // Error
                    //
                    frmDataError frmErr = new frmDataError(Folder.Component.Computer.Codebase);
                    frmErr.ShowDialog();
                    frmErr.Dispose();
                    return false;
                }

                //
                // Define the FOLDERS RIGHT Table
                //
                Field4 AD_USR_ID_field  = new Field4(folderright_data, "AD_USR_ID");
                Field4 RIGHTS_field     = new Field4(folderright_data, "RIGHTS");

                //
                // Define the ADMINUSER Table
                //
                Field4 DESCRIPTOR_field = new Field4(adminuser_data, "DESCRIPTOR");

                //
                // Read the FOLDERS RIGHT Table
                //
                Relate4set FOLDERRIGHT_rel  = new Relate4set(folderright_data);
                
                //
                // Read the ADMIN USER Table
                //
                Relate4set ADMINUSER_rel    = new Relate4set(adminuser_data);
 
                // Only rights records whose FOLDER_ID matches this folder are loaded.
                FOLDERRIGHT_rel.querySet("FOLDER_ID = " + Folder.FolderID);
                FOLDERRIGHT_rel.top();
                while (FOLDERRIGHT_rel.eof()==0)
                {
                    // Keeps the UI responsive while many records are read.
                    Application.DoEvents();

                    ListViewItem itemListView = new System.Windows.Forms.ListViewItem();

                    bool boAdminUser = false;
                    
                    // User id 0 has no admin-user record; its row is named with the localised
                    // "Everyone" text and never gets the admin icon.
                    if (AD_USR_ID_field.getInt()==0)
                    {
                        //
                        // Everyone 
                        //
                        itemListView.Text = @ResourceUtils.GetString("ALLFORMS_TABSECURITY_LBLEVERYONE");
                    }
                    else
                    {
                        //
                        // Locate the user
                        //
                        ADMINUSER_rel.querySet("AD_USR_ID=" + AD_USR_ID_field.getInt());
                        ADMINUSER_rel.top();
                        // If no admin-user record matches, the row keeps empty text but is still
                        // added with its rights.
                        if (ADMINUSER_rel.eof()==0)
                        {
                            // The descriptor is stored encrypted; the display name is its first
                            // 100 characters, trimmed.
                            string stringAdminUser = QuariTo.PolicyPatrol.Email.Administration.Utils.Security.DecryptString(DESCRIPTOR_field.str());
                            
                            itemListView.Text = stringAdminUser.Substring(0, 100).Trim();

                            // A decrypted descriptor containing the literal "%ADMIN%" marks an
                            // administrator, the same marker the select dialog returns in its
                            // third part.
                            if (stringAdminUser.IndexOf("%ADMIN%")!=-1) boAdminUser = true;
                        }
                    }

                    // Tag stores the id as an int; UpdateFolderRights uses it to find or create
                    // the record and btnRemoveUser_Click queues it on removal.
                    itemListView.Tag = AD_USR_ID_field.getInt();

                    //
                    // Decrypt rights
                    //
                    string stringRights = QuariTo.PolicyPatrol.Email.Administration.Utils.Security.DecryptString(RIGHTS_field.str());
                    // Short strings are padded with '_' to 20 characters so the reads at positions
                    // 10 to 14 stay in range; a padded position is not "1" and so reads as no. For
                    // example a 12-character string gives View and Create from its own characters
                    // and no for Edit, Delete and Owner.
                    if (stringRights.Length<20) stringRights = stringRights.PadRight(20, '_');

                    //
                    // Transfer the results to the list view
                    //
                    itemListView.SubItems.Add(((stringRights.Substring(10, 1).Equals("1"))||(boAdminUser))?ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"):ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));
                    itemListView.SubItems.Add(((stringRights.Substring(11, 1).Equals("1"))||(boAdminUser))?ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"):ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));
                    itemListView.SubItems.Add(((stringRights.Substring(12, 1).Equals("1"))||(boAdminUser))?ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"):ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));
                    itemListView.SubItems.Add(((stringRights.Substring(13, 1).Equals("1"))||(boAdminUser))?ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"):ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));
                    itemListView.SubItems.Add(((stringRights.Substring(14, 1).Equals("1"))||(boAdminUser))?ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"):ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));

                    // ImageIndex 1 tells the selection handler this is an administrator row.
                    itemListView.ImageIndex = (boAdminUser?1:0);

                    // The list sorts rows in ascending order, so rows may not appear in record
                    // order.
                    this.listviewUsers.Items.Add(itemListView);

                    // Moves to the next matching rights record; the loop ends when eof() becomes
                    // non-zero.
                    FOLDERRIGHT_rel.skip(1);
                }
            
                // free the relation structure..
                FOLDERRIGHT_rel.free();
                // Both relations are freed before their tables are closed.
                ADMINUSER_rel.free();

                //
                // Close datafiles
                //
                folderright_data.close();
                // Both tables are closed once loading is done.
                adminuser_data.close();
            }
            catch(Exception e)
            {
                //
                // Show exception
                //
                frmException x = new frmException(e, Folder.Component);
                x.ShowDialog();
            }
            // Returns true after success or a shown exception; false only when a table can't be
            // opened.
            return true;
        }

        //**********************************************************************
        // UpdateComponentProperties
        //
        // Update modify screen
        //**********************************************************************
        // Public..................................................
        public bool UpdateComponentProperties()
        {
            // Stamps this folder's PP4_FOLDERS record with the current date and the logged-in
            // user's name as last-modified. If the record isn't found, nothing is written.
            try
            {
                //
                // Open the FOLDER Table
                //
                Data4 user_data = new Data4(Folder.Component.Computer.Codebase, "PP4_FOLDERS");
                // As in the readers, table-open failure is detected through errorCode and reported
                // with the data-error dialog.
                if (Folder.Component.Computer.Codebase.errorCode!=0)
                {
                    //
                    // Error
                    //
                    frmDataError x = new frmDataError(Folder.Component.Computer.Codebase);
                    x.ShowDialog();
                    x.Dispose();
                    return false;
                }


                //
                // Define the Table
                //
                Field4 FOLDER_ID_field      = new Field4(user_data, "FOLDER_ID");
                Field4 LM_DATE_field        = new Field4(user_data, "LM_DATE");
                Field4 LM_USER_field        = new Field4(user_data, "LM_USER");

                //
                // Run query
                //
                Relate4set rel              = new Relate4set(user_data);
                // The same folder-id filter as in GetComponentProperties.
                rel.querySet("FOLDER_ID=" + Folder.FolderID);
                rel.top();
                if (rel.eof()==0)
                {
                    //
                    // Update record
                    //
                    user_data.lockAll();

                    // The date string from DataUtils.CreateDBDate is assigned with a trailing
                    // "\0", the same way RIGHTS is assigned in UpdateFolderRights.
                    LM_DATE_field.assign(DataUtils.CreateDBDate(System.DateTime.Now) + "\0");
                    // The user name is written with assignUnicode, unlike the date, which uses
                    // assign.
                    LM_USER_field.assignUnicode(Folder.Component.Computer.User.Username);

                    user_data.unlock();
                }
                // Freed on both the found and not-found paths.
                rel.free();

                //
                // Close datafile
                //
                user_data.close();
            }
            catch(Exception e)
            {
                //
                // Show exception
                //
                frmException x = new frmException(e, Folder.Component);
                x.ShowDialog();
            }
            // Returns true after success or a shown exception; only a table-open failure gives
            // false.
            return true;
        }

        //**********************************************************************
        // UpdateFolderRights
        //
        // Update folder user rights
        //**********************************************************************
        // Public..................................................
        public bool UpdateFolderRights()
        {
            // Brings PP4_ADMIN_USER_RIGHTS in line with listviewUsers for this folder: first it
            // deletes the records of removed users, then for every row it updates the RIGHTS of an
            // existing record or appends a new one. Deleting first matters when a user was removed
            // and then added again, because the add step then appends a fresh record instead of
            // finding one that is about to be deleted.
            try
            {
                //
                // Open the Table
                //
                Data4 folderrights_data = new Data4(Folder.Component.Computer.Codebase, "PP4_ADMIN_USER_RIGHTS");
                // A failed open returns false before anything is deleted or written.
                if (Folder.Component.Computer.Codebase.errorCode!=0)
                {
                    //
                    // Error
                    //
                    frmDataError x = new frmDataError(Folder.Component.Computer.Codebase);
                    x.ShowDialog();
                    x.Dispose();
                    return false;
                }


                //
                // Define the Table
                //
                Field4 AD_RGHT_ID_field      = new Field4(folderrights_data, "AD_RGHT_ID");
                Field4 AD_USR_ID_field      = new Field4(folderrights_data, "AD_USR_ID");
                Field4 FOLDER_ID_field      = new Field4(folderrights_data, "FOLDER_ID");
                Field4 RIGHTS_field         = new Field4(folderrights_data, "RIGHTS");

                //
                // Run query
                //
                Relate4set rel              = new Relate4set(folderrights_data);

                //
                // Make sure Deleted Rights are deleted
                //
                foreach(object i_AD_USR_ID in deletedid_list)
                {
                    // The filter is an xBase-style expression joining folder and user id with
                    // ".AND."; for folder 7 and user 42 it reads "FOLDER_ID=7.AND.AD_USR_ID=42".
                    rel.querySet("FOLDER_ID=" + Folder.FolderID + ".AND.AD_USR_ID=" + i_AD_USR_ID);
                    rel.top();
                    // Ids with no matching record, such as a user added and then removed before
                    // OK, are skipped.
                    if (rel.eof()==0)
                    {
                        //
                        // Update record
                        //
                        folderrights_data.lockAll();
                        // deleteRec is called with the table locked, one record at a time.
                        folderrights_data.deleteRec();
                        folderrights_data.unlock();
                    }
                }
                // pack runs once after all deletions and only when something was queued.
                if (deletedid_list.Count>0) folderrights_data.pack();

                //
                // Encrypt right list
                //
                foreach(ListViewItem item in this.listviewUsers.Items)
                {
                    // The string starts with the result of GenerateRanomStr(10); FillFolderRights
                    // reads the flags from positions 10 to 14 of the decrypted string.
                    string encryptedrights = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.GenerateRanomStr(10);
                    // Flags are appended in column order View, Create, Edit, Delete, Owner as "1"
                    // for yes and "0" for no; a row reading yes, no, yes, no, yes adds "10101".
                    encryptedrights += (item.SubItems[1].Text.Equals(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"))?"1":"0");
                    encryptedrights += (item.SubItems[2].Text.Equals(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"))?"1":"0");
                    encryptedrights += (item.SubItems[3].Text.Equals(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"))?"1":"0");
                    encryptedrights += (item.SubItems[4].Text.Equals(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"))?"1":"0");
                    // The Owner flag is last, at the position FillFolderRights reads as 14.
                    encryptedrights += (item.SubItems[5].Text.Equals(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"))?"1":"0");
                    
                    //
                    // Encrypt pad
                    //
                    encryptedrights += "11111";

                    //
                    // Encrypt pass
                    //
                    encryptedrights = QuariTo.PolicyPatrol.Email.Administration.Utils.Security.EncryptString(encryptedrights);

                    //
                    // Update or new item
                    //
                    rel.querySet("FOLDER_ID=" + Folder.FolderID + ".AND.AD_USR_ID=" + item.Tag);
                    rel.top();
                    // An existing record for this folder and user only has its RIGHTS replaced.
                    if (rel.eof()==0)
                    {
                        //
                        // Update record
                        //
                        folderrights_data.lockAll();
                        // RIGHTS is assigned with a trailing "\0", as in
                        // UpdateComponentProperties.
                        RIGHTS_field.assign(encryptedrights + "\0");
                        folderrights_data.unlock();
                    }
                    else
                    {
                        //
                        // Update record
                        //
                        folderrights_data.lockAll();
                        folderrights_data.appendStart();
                        // blank clears the new record before its fields are set.
                        folderrights_data.blank();

                        //
                        // Keyint
                        //
                        int iKeyInt = DataUtils.GetNextPKFromKeyTable(Folder.Component.Computer.Codebase, AD_RGHT_ID_field.name());
                        AD_RGHT_ID_field.assignInt(iKeyInt);

                        // Convert.ToInt32 accepts both the int Tag of loaded rows and the string
                        // Tag of added rows.
                        AD_USR_ID_field.assignInt(Convert.ToInt32(item.Tag));
                        FOLDER_ID_field.assignInt(Folder.FolderID);
                        RIGHTS_field.assign(encryptedrights + "\0");

                        // append writes the new record; the lock is released after it.
                        folderrights_data.append();
                        folderrights_data.unlock();
                    }
                }

                //
                // Free resources
                //
                rel.free();
                // The relation is freed and the table closed after both loops.
                folderrights_data.close();
            }
            catch(Exception e)
            {
                //
                // Show exception
                //
                frmException x = new frmException(e, Folder.Component);
                x.ShowDialog();
            }

            // Returns true after success or a shown exception; only a table-open failure gives
            // false.
            return true;
        }

        /// <summary>
        /// Opens the help page for the current tab: index 0 is the Component tab, 1 Security and 2
        /// Modified, as the tabs are added in InitializeComponent. Any other index shows nothing.
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // The tab order set in InitializeComponent decides which page each index opens.
            switch(this.tcMain.SelectedIndex)
            {
                case 0:
                    // Folder
                    HelpUtils.ShowHelp(this, "CompComponentProp.htm");
                    break;
                case 1:
                    // Security
                    HelpUtils.ShowHelp(this, "CompSecurityProp.htm");
                    break;
                case 2:
                    // Modified
                    HelpUtils.ShowHelp(this, "CompModifiedProp.htm");
                    break;
            }
        }
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmComponentProperties));
            this.panelCaption = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption_sep1 = new System.Windows.Forms.Panel();
            this.panelCaption_sep2 = new System.Windows.Forms.Panel();
            this.panelClient = new System.Windows.Forms.Panel();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tabComponent = new System.Windows.Forms.TabPage();
            this.txtComponentDesc = new System.Windows.Forms.TextBox();
            this.lblComponentDesc = new System.Windows.Forms.Label();
            this.panelSpe6 = new System.Windows.Forms.Panel();
            this.txtCopyright = new System.Windows.Forms.TextBox();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.panelSep5 = new System.Windows.Forms.Panel();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.panelSep4 = new System.Windows.Forms.Panel();
            this.txtFilename = new System.Windows.Forms.TextBox();
            this.lblFilename = new System.Windows.Forms.Label();
            this.panelSep2 = new System.Windows.Forms.Panel();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.tabSecurity = new System.Windows.Forms.TabPage();
            this.listviewUsers = new QuariTo.PolicyPatrol.UI.resListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colView = new System.Windows.Forms.ColumnHeader();
            this.colCreate = new System.Windows.Forms.ColumnHeader();
            this.colEdit = new System.Windows.Forms.ColumnHeader();
            this.colDelete = new System.Windows.Forms.ColumnHeader();
            this.colOwner = new System.Windows.Forms.ColumnHeader();
            this.imagelistUsers = new System.Windows.Forms.ImageList(this.components);
            this.panelUsers_Buttons = new System.Windows.Forms.Panel();
            this.btnAddUser = new System.Windows.Forms.Button();
            this.panelUsers_buttons_sep1 = new System.Windows.Forms.Panel();
            this.btnRemoveUser = new System.Windows.Forms.Button();
            this.panelUsers_sep1 = new System.Windows.Forms.Panel();
            this.panelSecOptions = new System.Windows.Forms.Panel();
            this.resPermissionControl1 = new QuariTo.PolicyPatrol.UI.resPermissionControl();
            this.panelSecButtonsSep1 = new System.Windows.Forms.Panel();
            this.tabModified = new System.Windows.Forms.TabPage();
            this.txtLMUser = new System.Windows.Forms.TextBox();
            this.lblLMUser = new System.Windows.Forms.Label();
            this.panelTabModified_sep3 = new System.Windows.Forms.Panel();
            this.txtLMDate = new System.Windows.Forms.TextBox();
            this.lblLMDate = new System.Windows.Forms.Label();
            this.panelTabModified_sep2 = new System.Windows.Forms.Panel();
            this.txtCUser = new System.Windows.Forms.TextBox();
            this.lblCUser = new System.Windows.Forms.Label();
            this.panelTabModified_sep1 = new System.Windows.Forms.Panel();
            this.txtCDate = new System.Windows.Forms.TextBox();
            this.lblCDate = new System.Windows.Forms.Label();
            this.panelSep3 = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelButtonsSep2 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelButtons_sep1 = new System.Windows.Forms.Panel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
            this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
            this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
            this.panelCaption.SuspendLayout();
            this.panelClient.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tabComponent.SuspendLayout();
            this.tabSecurity.SuspendLayout();
            this.panelUsers_Buttons.SuspendLayout();
            this.panelSecOptions.SuspendLayout();
            this.tabModified.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.panelBottom_Sep1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCaption
            // 
            this.panelCaption.BackColor = System.Drawing.Color.White;
            this.panelCaption.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                       this.lblTitle,
                                                                                       this.picCaption,
                                                                                       this.panelCaption_sep1,
                                                                                       this.panelCaption_sep2});
            this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCaption.Location = new System.Drawing.Point(0, 0);
            this.panelCaption.Name = "panelCaption";
            this.panelCaption.Size = new System.Drawing.Size(532, 36);
            this.panelCaption.TabIndex = 6;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Location = new System.Drawing.Point(32, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(500, 34);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "FRM_COMPONENTPROPERTIES_CAPTION";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picCaption
            // 
            this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(0, 0);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(32, 34);
            this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCaption.TabIndex = 0;
            this.picCaption.TabStop = false;
            // 
            // panelCaption_sep1
            // 
            this.panelCaption_sep1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_sep1.Location = new System.Drawing.Point(0, 34);
            this.panelCaption_sep1.Name = "panelCaption_sep1";
            this.panelCaption_sep1.Size = new System.Drawing.Size(532, 1);
            this.panelCaption_sep1.TabIndex = 2;
            // 
            // panelCaption_sep2
            // 
            this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_sep2.Location = new System.Drawing.Point(0, 35);
            this.panelCaption_sep2.Name = "panelCaption_sep2";
            this.panelCaption_sep2.Size = new System.Drawing.Size(532, 1);
            this.panelCaption_sep2.TabIndex = 3;
            // 
            // panelClient
            // 
            this.panelClient.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                      this.tcMain,
                                                                                      this.panelSep3,
                                                                                      this.lblDesc,
                                                                                      this.panelButtons});
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.DockPadding.Left = 10;
            this.panelClient.DockPadding.Right = 10;
            this.panelClient.DockPadding.Top = 10;
            this.panelClient.Location = new System.Drawing.Point(0, 36);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(532, 382);
            this.panelClient.TabIndex = 7;
            // 
            // tcMain
            // 
            this.tcMain.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.tabComponent,
                                                                                 this.tabSecurity,
                                                                                 this.tabModified});
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Location = new System.Drawing.Point(10, 42);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(512, 308);
            this.tcMain.TabIndex = 0;
            // 
            // tabComponent
            // 
            this.tabComponent.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                       this.txtComponentDesc,
                                                                                       this.lblComponentDesc,
                                                                                       this.panelSpe6,
                                                                                       this.txtCopyright,
                                                                                       this.lblCopyright,
                                                                                       this.panelSep5,
                                                                                       this.txtVersion,
                                                                                       this.lblVersion,
                                                                                       this.panelSep4,
                                                                                       this.txtFilename,
                                                                                       this.lblFilename,
                                                                                       this.panelSep2,
                                                                                       this.txtName,
                                                                                       this.lblName});
            this.tabComponent.DockPadding.All = 5;
            this.tabComponent.Location = new System.Drawing.Point(4, 22);
            this.tabComponent.Name = "tabComponent";
            this.tabComponent.Size = new System.Drawing.Size(504, 282);
            this.tabComponent.TabIndex = 0;
            this.tabComponent.Text = "FRM_COMPONENTPROPERTIES_TABFOLDER";
            // 
            // txtComponentDesc
            // 
            this.txtComponentDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtComponentDesc.Location = new System.Drawing.Point(5, 193);
            this.txtComponentDesc.Multiline = true;
            this.txtComponentDesc.Name = "txtComponentDesc";
            this.txtComponentDesc.ReadOnly = true;
            this.txtComponentDesc.Size = new System.Drawing.Size(494, 84);
            this.txtComponentDesc.TabIndex = 20;
            this.txtComponentDesc.Text = "";
            // 
            // lblComponentDesc
            // 
            this.lblComponentDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblComponentDesc.Location = new System.Drawing.Point(5, 177);
            this.lblComponentDesc.Name = "lblComponentDesc";
            this.lblComponentDesc.Size = new System.Drawing.Size(494, 16);
            this.lblComponentDesc.TabIndex = 28;
            this.lblComponentDesc.Text = "FRM_COMPONENTPROPERTIES_LBLCOMPONENTDESC";
            // 
            // panelSpe6
            // 
            this.panelSpe6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSpe6.Location = new System.Drawing.Point(5, 171);
            this.panelSpe6.Name = "panelSpe6";
            this.panelSpe6.Size = new System.Drawing.Size(494, 6);
            this.panelSpe6.TabIndex = 27;
            // 
            // txtCopyright
            // 
            this.txtCopyright.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtCopyright.Location = new System.Drawing.Point(5, 150);
            this.txtCopyright.Name = "txtCopyright";
            this.txtCopyright.ReadOnly = true;
            this.txtCopyright.Size = new System.Drawing.Size(494, 21);
            this.txtCopyright.TabIndex = 29;
            this.txtCopyright.Text = "";
            // 
            // lblCopyright
            // 
            this.lblCopyright.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCopyright.Location = new System.Drawing.Point(5, 134);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(494, 16);
            this.lblCopyright.TabIndex = 26;
            this.lblCopyright.Text = "FRM_COMPONENTPROPERTIES_LBLCOPYRIGHT";
            // 
            // panelSep5
            // 
            this.panelSep5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSep5.Location = new System.Drawing.Point(5, 128);
            this.panelSep5.Name = "panelSep5";
            this.panelSep5.Size = new System.Drawing.Size(494, 6);
            this.panelSep5.TabIndex = 25;
            // 
            // txtVersion
            // 
            this.txtVersion.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtVersion.Location = new System.Drawing.Point(5, 107);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            this.txtVersion.Size = new System.Drawing.Size(494, 21);
            this.txtVersion.TabIndex = 24;
            this.txtVersion.Text = "";
            // 
            // lblVersion
            // 
            this.lblVersion.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblVersion.Location = new System.Drawing.Point(5, 91);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(494, 16);
            this.lblVersion.TabIndex = 22;
            this.lblVersion.Text = "FRM_COMPONENTPROPERTIES_LBLVERSION";
            // 
            // panelSep4
            // 
            this.panelSep4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSep4.Location = new System.Drawing.Point(5, 85);
            this.panelSep4.Name = "panelSep4";
            this.panelSep4.Size = new System.Drawing.Size(494, 6);
            this.panelSep4.TabIndex = 21;
            // 
            // txtFilename
            // 
            this.txtFilename.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFilename.Location = new System.Drawing.Point(5, 64);
            this.txtFilename.Name = "txtFilename";
            this.txtFilename.ReadOnly = true;
            this.txtFilename.Size = new System.Drawing.Size(494, 21);
            this.txtFilename.TabIndex = 23;
            this.txtFilename.Text = "";
            // 
            // lblFilename
            // 
            this.lblFilename.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFilename.Location = new System.Drawing.Point(5, 48);
            this.lblFilename.Name = "lblFilename";
            this.lblFilename.Size = new System.Drawing.Size(494, 16);
            this.lblFilename.TabIndex = 19;
            this.lblFilename.Text = "FRM_COMPONENTPROPERTIES_LBLFILENAME";
            // 
            // panelSep2
            // 
            this.panelSep2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSep2.Location = new System.Drawing.Point(5, 42);
            this.panelSep2.Name = "panelSep2";
            this.panelSep2.Size = new System.Drawing.Size(494, 6);
            this.panelSep2.TabIndex = 18;
            // 
            // txtName
            // 
            this.txtName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtName.Location = new System.Drawing.Point(5, 21);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(494, 21);
            this.txtName.TabIndex = 17;
            this.txtName.Text = "";
            // 
            // lblName
            // 
            this.lblName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblName.Location = new System.Drawing.Point(5, 5);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(494, 16);
            this.lblName.TabIndex = 16;
            this.lblName.Text = "FRM_COMPONENTPROPERTIES_LBLNAME";
            // 
            // tabSecurity
            // 
            this.tabSecurity.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                      this.listviewUsers,
                                                                                      this.panelUsers_Buttons,
                                                                                      this.panelSecOptions});
            this.tabSecurity.DockPadding.All = 5;
            this.tabSecurity.Location = new System.Drawing.Point(4, 22);
            this.tabSecurity.Name = "tabSecurity";
            this.tabSecurity.Size = new System.Drawing.Size(504, 282);
            this.tabSecurity.TabIndex = 2;
            this.tabSecurity.Text = "ALLFORMS_TABSECURITY";
            // 
            // listviewUsers
            // 
            this.listviewUsers.CheckBookEvenRowBackColor = System.Drawing.Color.Empty;
            this.listviewUsers.CheckBookEvenRowForeColor = System.Drawing.Color.Empty;
            this.listviewUsers.CheckBookLookEnabled = false;
            this.listviewUsers.CheckBookOddRowBackColor = System.Drawing.Color.Empty;
            this.listviewUsers.CheckBookOddRowForeColor = System.Drawing.Color.Empty;
            this.listviewUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                             this.colName,
                                                                                             this.colView,
                                                                                             this.colCreate,
                                                                                             this.colEdit,
                                                                                             this.colDelete,
                                                                                             this.colOwner});
            this.listviewUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listviewUsers.FullRowSelect = true;
            this.listviewUsers.HeaderColor = System.Drawing.Color.Empty;
            this.listviewUsers.HeaderImageList = null;
            this.listviewUsers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listviewUsers.HideSelection = false;
            this.listviewUsers.Location = new System.Drawing.Point(5, 5);
            this.listviewUsers.Name = "listviewUsers";
            this.listviewUsers.PaintSortedColumnBackground = false;
            this.listviewUsers.Size = new System.Drawing.Size(494, 98);
            this.listviewUsers.SmallImageList = this.imagelistUsers;
            this.listviewUsers.SortingEnabled = true;
            this.listviewUsers.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.listviewUsers.TabIndex = 26;
            this.listviewUsers.View = System.Windows.Forms.View.Details;
            this.listviewUsers.SelectedIndexChanged += new System.EventHandler(this.listviewUsers_SelectedIndexChanged);
            // 
            // colName
            // 
            this.colName.Text = "ALLFORMS_TABSECURITY_COLUSERNAME";
            this.colName.Width = 170;
            // 
            // colView
            // 
            this.colView.Text = "ALLFORMS_TABSECURITY_COLVIEW";
            // 
            // colCreate
            // 
            this.colCreate.Text = "ALLFORMS_TABSECURITY_COLCREATE";
            // 
            // colEdit
            // 
            this.colEdit.Text = "ALLFORMS_TABSECURITY_COLEDIT";
            // 
            // colDelete
            // 
            this.colDelete.Text = "ALLFORMS_TABSECURITY_COLDELETE";
            // 
            // colOwner
            // 
            this.colOwner.Text = "ALLFORMS_TABSECURITY_COLOWNER";
            // 
            // imagelistUsers
            // 
            this.imagelistUsers.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistUsers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistUsers.ImageStream")));
            this.imagelistUsers.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // panelUsers_Buttons
            // 
            this.panelUsers_Buttons.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                             this.btnAddUser,
                                                                                             this.panelUsers_buttons_sep1,
                                                                                             this.btnRemoveUser,
                                                                                             this.panelUsers_sep1});
            this.panelUsers_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelUsers_Buttons.Location = new System.Drawing.Point(5, 103);
            this.panelUsers_Buttons.Name = "panelUsers_Buttons";
            this.panelUsers_Buttons.Size = new System.Drawing.Size(494, 24);
            this.panelUsers_Buttons.TabIndex = 25;
            // 
            // btnAddUser
            // 
            this.btnAddUser.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddUser.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAddUser.Location = new System.Drawing.Point(306, 2);
            this.btnAddUser.Name = "btnAddUser";
            this.btnAddUser.Size = new System.Drawing.Size(92, 22);
            this.btnAddUser.TabIndex = 14;
            this.btnAddUser.Text = "BTN_ADD";
            this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
            // 
            // panelUsers_buttons_sep1
            // 
            this.panelUsers_buttons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelUsers_buttons_sep1.Location = new System.Drawing.Point(398, 2);
            this.panelUsers_buttons_sep1.Name = "panelUsers_buttons_sep1";
            this.panelUsers_buttons_sep1.Size = new System.Drawing.Size(4, 22);
            this.panelUsers_buttons_sep1.TabIndex = 13;
            // 
            // btnRemoveUser
            // 
            this.btnRemoveUser.BackColor = System.Drawing.SystemColors.Control;
            this.btnRemoveUser.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRemoveUser.Enabled = false;
            this.btnRemoveUser.Location = new System.Drawing.Point(402, 2);
            this.btnRemoveUser.Name = "btnRemoveUser";
            this.btnRemoveUser.Size = new System.Drawing.Size(92, 22);
            this.btnRemoveUser.TabIndex = 12;
            this.btnRemoveUser.Text = "BTN_REMOVE";
            this.btnRemoveUser.Click += new System.EventHandler(this.btnRemoveUser_Click);
            // 
            // panelUsers_sep1
            // 
            this.panelUsers_sep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUsers_sep1.Location = new System.Drawing.Point(0, 0);
            this.panelUsers_sep1.Name = "panelUsers_sep1";
            this.panelUsers_sep1.Size = new System.Drawing.Size(494, 2);
            this.panelUsers_sep1.TabIndex = 11;
            // 
            // panelSecOptions
            // 
            this.panelSecOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                          this.resPermissionControl1,
                                                                                          this.panelSecButtonsSep1});
            this.panelSecOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSecOptions.Location = new System.Drawing.Point(5, 127);
            this.panelSecOptions.Name = "panelSecOptions";
            this.panelSecOptions.Size = new System.Drawing.Size(494, 150);
            this.panelSecOptions.TabIndex = 24;
            // 
            // resPermissionControl1
            // 
            this.resPermissionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resPermissionControl1.Location = new System.Drawing.Point(0, 8);
            this.resPermissionControl1.Name = "resPermissionControl1";
            this.resPermissionControl1.Size = new System.Drawing.Size(494, 142);
            this.resPermissionControl1.TabIndex = 5;
            // 
            // panelSecButtonsSep1
            // 
            this.panelSecButtonsSep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSecButtonsSep1.Location = new System.Drawing.Point(0, 0);
            this.panelSecButtonsSep1.Name = "panelSecButtonsSep1";
            this.panelSecButtonsSep1.Size = new System.Drawing.Size(494, 8);
            this.panelSecButtonsSep1.TabIndex = 0;
            // 
            // tabModified
            // 
            this.tabModified.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                      this.txtLMUser,
                                                                                      this.lblLMUser,
                                                                                      this.panelTabModified_sep3,
                                                                                      this.txtLMDate,
                                                                                      this.lblLMDate,
                                                                                      this.panelTabModified_sep2,
                                                                                      this.txtCUser,
                                                                                      this.lblCUser,
                                                                                      this.panelTabModified_sep1,
                                                                                      this.txtCDate,
                                                                                      this.lblCDate});
            this.tabModified.DockPadding.All = 5;
            this.tabModified.Location = new System.Drawing.Point(4, 22);
            this.tabModified.Name = "tabModified";
            this.tabModified.Size = new System.Drawing.Size(504, 282);
            this.tabModified.TabIndex = 1;
            this.tabModified.Text = "ALLFORMS_TABMODIFIED";
            // 
            // txtLMUser
            // 
            this.txtLMUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtLMUser.Location = new System.Drawing.Point(5, 150);
            this.txtLMUser.Name = "txtLMUser";
            this.txtLMUser.ReadOnly = true;
            this.txtLMUser.Size = new System.Drawing.Size(494, 21);
            this.txtLMUser.TabIndex = 27;
            this.txtLMUser.Text = "";
            // 
            // lblLMUser
            // 
            this.lblLMUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLMUser.Location = new System.Drawing.Point(5, 134);
            this.lblLMUser.Name = "lblLMUser";
            this.lblLMUser.Size = new System.Drawing.Size(494, 16);
            this.lblLMUser.TabIndex = 26;
            this.lblLMUser.Text = "ALLFORMS_LBLLMUSER";
            // 
            // panelTabModified_sep3
            // 
            this.panelTabModified_sep3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTabModified_sep3.Location = new System.Drawing.Point(5, 128);
            this.panelTabModified_sep3.Name = "panelTabModified_sep3";
            this.panelTabModified_sep3.Size = new System.Drawing.Size(494, 6);
            this.panelTabModified_sep3.TabIndex = 25;
            // 
            // txtLMDate
            // 
            this.txtLMDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtLMDate.Location = new System.Drawing.Point(5, 107);
            this.txtLMDate.Name = "txtLMDate";
            this.txtLMDate.ReadOnly = true;
            this.txtLMDate.Size = new System.Drawing.Size(494, 21);
            this.txtLMDate.TabIndex = 24;
            this.txtLMDate.Text = "";
            // 
            // lblLMDate
            // 
            this.lblLMDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLMDate.Location = new System.Drawing.Point(5, 91);
            this.lblLMDate.Name = "lblLMDate";
            this.lblLMDate.Size = new System.Drawing.Size(494, 16);
            this.lblLMDate.TabIndex = 23;
            this.lblLMDate.Text = "ALLFORMS_LBLLMDATE";
            // 
            // panelTabModified_sep2
            // 
            this.panelTabModified_sep2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTabModified_sep2.Location = new System.Drawing.Point(5, 85);
            this.panelTabModified_sep2.Name = "panelTabModified_sep2";
            this.panelTabModified_sep2.Size = new System.Drawing.Size(494, 6);
            this.panelTabModified_sep2.TabIndex = 22;
            // 
            // txtCUser
            // 
            this.txtCUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtCUser.Location = new System.Drawing.Point(5, 64);
            this.txtCUser.Name = "txtCUser";
            this.txtCUser.ReadOnly = true;
            this.txtCUser.Size = new System.Drawing.Size(494, 21);
            this.txtCUser.TabIndex = 21;
            this.txtCUser.Text = "";
            // 
            // lblCUser
            // 
            this.lblCUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCUser.Location = new System.Drawing.Point(5, 48);
            this.lblCUser.Name = "lblCUser";
            this.lblCUser.Size = new System.Drawing.Size(494, 16);
            this.lblCUser.TabIndex = 20;
            this.lblCUser.Text = "ALLFORMS_LBLCUSER";
            // 
            // panelTabModified_sep1
            // 
            this.panelTabModified_sep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTabModified_sep1.Location = new System.Drawing.Point(5, 42);
            this.panelTabModified_sep1.Name = "panelTabModified_sep1";
            this.panelTabModified_sep1.Size = new System.Drawing.Size(494, 6);
            this.panelTabModified_sep1.TabIndex = 19;
            // 
            // txtCDate
            // 
            this.txtCDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtCDate.Location = new System.Drawing.Point(5, 21);
            this.txtCDate.Name = "txtCDate";
            this.txtCDate.ReadOnly = true;
            this.txtCDate.Size = new System.Drawing.Size(494, 21);
            this.txtCDate.TabIndex = 18;
            this.txtCDate.Text = "";
            // 
            // lblCDate
            // 
            this.lblCDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCDate.Location = new System.Drawing.Point(5, 5);
            this.lblCDate.Name = "lblCDate";
            this.lblCDate.Size = new System.Drawing.Size(494, 16);
            this.lblCDate.TabIndex = 17;
            this.lblCDate.Text = "ALLFORMS_LBLCDATE";
            // 
            // panelSep3
            // 
            this.panelSep3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSep3.Location = new System.Drawing.Point(10, 350);
            this.panelSep3.Name = "panelSep3";
            this.panelSep3.Size = new System.Drawing.Size(512, 4);
            this.panelSep3.TabIndex = 21;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDesc.Location = new System.Drawing.Point(10, 10);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(512, 32);
            this.lblDesc.TabIndex = 5;
            this.lblDesc.Text = "FRM_COMPONENTPROPERTIES_LBLDESC";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                       this.btnOK,
                                                                                       this.panelButtonsSep2,
                                                                                       this.btnCancel,
                                                                                       this.panelButtons_sep1,
                                                                                       this.btnHelp,
                                                                                       this.panelBottom_Sep1});
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(10, 354);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(512, 28);
            this.panelButtons.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Location = new System.Drawing.Point(320, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 22);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "BTN_OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelButtonsSep2
            // 
            this.panelButtonsSep2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtonsSep2.Location = new System.Drawing.Point(412, 6);
            this.panelButtonsSep2.Name = "panelButtonsSep2";
            this.panelButtonsSep2.Size = new System.Drawing.Size(4, 22);
            this.panelButtonsSep2.TabIndex = 7;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(416, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 22);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "BTN_CANCEL";
            // 
            // panelButtons_sep1
            // 
            this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtons_sep1.Location = new System.Drawing.Point(508, 6);
            this.panelButtons_sep1.Name = "panelButtons_sep1";
            this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
            this.panelButtons_sep1.TabIndex = 2;
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnHelp.Location = new System.Drawing.Point(0, 6);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(92, 22);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.Text = "BTN_HELP";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // panelBottom_Sep1
            // 
            this.panelBottom_Sep1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                            this.panelBottom_Sep3,
                                                                                            this.panelBottom_Sep2});
            this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
            this.panelBottom_Sep1.Name = "panelBottom_Sep1";
            this.panelBottom_Sep1.Size = new System.Drawing.Size(512, 6);
            this.panelBottom_Sep1.TabIndex = 4;
            // 
            // panelBottom_Sep3
            // 
            this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
            this.panelBottom_Sep3.Name = "panelBottom_Sep3";
            this.panelBottom_Sep3.Size = new System.Drawing.Size(512, 1);
            this.panelBottom_Sep3.TabIndex = 1;
            // 
            // panelBottom_Sep2
            // 
            this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
            this.panelBottom_Sep2.Name = "panelBottom_Sep2";
            this.panelBottom_Sep2.Size = new System.Drawing.Size(512, 1);
            this.panelBottom_Sep2.TabIndex = 0;
            // 
            // frmComponentProperties
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(532, 433);
            this.ControlBox = false;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.panelClient,
                                                                          this.panelCaption});
            this.DockPadding.Bottom = 15;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 420);
            this.Name = "frmComponentProperties";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FRM_FOLDERPROPERTIES_CAPTION";
            this.panelCaption.ResumeLayout(false);
            this.panelClient.ResumeLayout(false);
            this.tcMain.ResumeLayout(false);
            this.tabComponent.ResumeLayout(false);
            this.tabSecurity.ResumeLayout(false);
            this.panelUsers_Buttons.ResumeLayout(false);
            this.panelSecOptions.ResumeLayout(false);
            this.tabModified.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.panelBottom_Sep1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// The folder being shown; set once in the constructor and used by every reader, writer and
        /// exception dialog.
        /// </summary>
        private PP_Folder Folder = null;
        /// <summary>
        /// Tag values of removed rows, kept until OK; UpdateFolderRights deletes a rights record
        /// for each one, and Cancel discards them.
        /// </summary>
        private System.Collections.ArrayList deletedid_list = new System.Collections.ArrayList();
        private System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Panel panelButtonsSep2;
        private System.Windows.Forms.TextBox txtComponentDesc;
        private System.Windows.Forms.Label lblComponentDesc;
        private System.Windows.Forms.Panel panelSpe6;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.Panel panelSep5;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Panel panelSep4;
        private System.Windows.Forms.Label lblFilename;
        public System.Windows.Forms.TextBox txtFilename;
        public System.Windows.Forms.TextBox txtVersion;
        public System.Windows.Forms.TextBox txtCopyright;
        private System.Windows.Forms.TabPage tabSecurity;
        private System.Windows.Forms.Panel panelSecOptions;
        private System.Windows.Forms.Panel panelSecButtonsSep1;
        private QuariTo.PolicyPatrol.UI.resPermissionControl resPermissionControl1;
        private System.Windows.Forms.Panel panelUsers_Buttons;
        private System.Windows.Forms.Button btnAddUser;
        private System.Windows.Forms.Panel panelUsers_buttons_sep1;
        private System.Windows.Forms.Button btnRemoveUser;
        private System.Windows.Forms.Panel panelUsers_sep1;
        private QuariTo.PolicyPatrol.UI.resListView listviewUsers;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colView;
        private System.Windows.Forms.ColumnHeader colCreate;
        private System.Windows.Forms.ColumnHeader colEdit;
        private System.Windows.Forms.ColumnHeader colDelete;
        private System.Windows.Forms.ColumnHeader colOwner;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.Panel panelTabModified_sep1;
        private System.Windows.Forms.Panel panelTabModified_sep2;
        private System.Windows.Forms.Panel panelTabModified_sep3;
        private System.Windows.Forms.ImageList imagelistUsers;
        private System.Windows.Forms.TabPage tabComponent;
    }
}
