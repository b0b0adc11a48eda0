/*
 * Edits per-user access rights for one folder as a one-step wizard page: a list of users with
 * View, Create, Edit, Delete and Owner columns, and a permission checkbox control below it.
 * LoadPropertyData reads the folder's rows from PP4_ADMIN_USER_RIGHTS through CodeBase, decrypts
 * each rights string and fills the list. Selection changes and checkbox changes then edit the
 * Yes/No text of the list cells, which are the only in-memory copy of the rights. Add and Remove
 * change list rows, and removed user ids are collected in deletedid_list. ValidateData requires at
 * least one owner, and SavePropertyData deletes removed ids before writing every remaining row
 * back as an encrypted 20-character string.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using PPResources = QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.UI;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStepSecurity : BaseUCWizard
	{
		/// <summary>
		/// Hidden picture box whose image is handed to the wizard frame as the caption image in
		/// Init.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelSecOptions;
		/// <summary>
		/// Checkbox control with five lines keyed VIEW, CREATE, EDIT, DELETE and OWNER, added in
		/// the constructor. It mirrors the selected list row.
		/// </summary>
		private QuariTo.PolicyPatrol.UI.resPermissionControl resPermissionControl1;
		private System.Windows.Forms.Panel panelSecButtonsSep1;
		private System.Windows.Forms.Panel panelUsers_Buttons;
		private System.Windows.Forms.Button btnAddUser;
		private System.Windows.Forms.Panel panelUsers_buttons_sep1;
		private System.Windows.Forms.Button btnRemoveUser;
		private System.Windows.Forms.Panel panelUsers_sep1;
		/// <summary>
		/// Column 0 holds the user name, and subitems 1 to 5 hold the localized Yes/No text for
		/// View, Create, Edit, Delete and Owner. Tag holds the user id, which is an int for loaded
		/// rows and a string for rows added through the dialog. Id 0 is the everyone row.
		/// </summary>
		private QuariTo.PolicyPatrol.UI.resListView listviewUsers;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colView;
		private System.Windows.Forms.ColumnHeader colCreate;
		private System.Windows.Forms.ColumnHeader colEdit;
		private System.Windows.Forms.ColumnHeader colDelete;
		private System.Windows.Forms.ColumnHeader colOwner;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Image 0 marks an ordinary user and image 1 marks an admin; the selection handler uses
        /// ImageIndex == 1 to detect admins.
        /// </summary>
        private System.Windows.Forms.ImageList imagelistUsers;
        /// <summary>
        /// User ids (row Tags) removed from the list since loading. SavePropertyData deletes their
        /// records before it writes the remaining rows.
        /// </summary>
        private ArrayList deletedid_list = new ArrayList();


		public ucStepSecurity()
		{
			// The designer sets raw resource keys as texts, so the localized strings below must be
			// assigned after InitializeComponent.
			InitializeComponent();

            colName.Text = PPResources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_COLUSERNAME");
            colView.Text = PPResources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_COLVIEW");
            colCreate.Text = PPResources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_COLCREATE");
            colEdit.Text = PPResources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_COLEDIT");
            colDelete.Text = PPResources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_COLDELETE");
            colOwner.Text = PPResources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_COLOWNER");

            this.btnAddUser.Text = PPResources.ResourceUtils.GetString("BTN_ADD");
            this.btnRemoveUser.Text = PPResources.ResourceUtils.GetString("BTN_REMOVE");

            // These keys must match the case labels in OnPermissionChange and the keys passed to
            // setPermissionValue, or changes are not reflected in the list.
            this.resPermissionControl1.addLine("VIEW", PPResources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_CHKVIEW"), true);
            this.resPermissionControl1.addLine("CREATE", PPResources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_CHKCREATE"), true);
            this.resPermissionControl1.addLine("EDIT", PPResources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_CHKEDIT"), true);
            this.resPermissionControl1.addLine("DELETE", PPResources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_CHKDELETE"), true);
            this.resPermissionControl1.addLine("OWNER", PPResources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_CHKOWNER"), true);

            // Every checkbox change is routed to OnPermissionChange, which writes it into the
            // selected list row.
            this.resPermissionControl1.PermissonChanged +=new PermissonsChangeHandler(OnPermissionChange);

            // The checkboxes stay disabled until a row is selected;
            // listviewUsers_SelectedIndexChanged enables them.
            this.resPermissionControl1.setItemsEnable(false);

		}
		
		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed disposal releases the designer container, which owns the image list.
			if( disposing )
			{
				if( components != null )
					components.Dispose();				
			}
			base.Dispose( disposing );
		}
		#endregion


		/// <summary>
		/// The page is step 1 of 1, so Back and Next are both disabled and the caption text and
		/// image come from this control.
		/// </summary>
		public override void Init(out string FormCaption, 
									out string WizardCaption, 
									out Image CaptionImage, 
									out int StepIndex, 
									out int StepCount,
									out Boolean EnableBack,
									out Boolean EnableNext)
		{
			StepIndex = 1;
			StepCount = 1;

			FormCaption    = PPResources.ResourceUtils.GetString("ALLFORMS_TABSECURITY");
			WizardCaption  = PPResources.ResourceUtils.GetString("ALLFORMS_TABSECURITY");
			CaptionImage   = picCaption.Image;

			EnableBack     = false;
			EnableNext     = false;
		}

		/// <summary>
		/// Succeeds only if some row shows Yes in the Owner column (subitem 5). The comparison is
		/// against the localized Yes text, so it depends on the same resource string used when the
		/// rows were filled.
		/// </summary>
		public override Boolean ValidateData(Boolean ShowMessages)
		{
			Boolean hasOwner = false;

            foreach (ListViewItem item in this.listviewUsers.Items)
            {
                if (item.SubItems[5].Text.Equals(PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")))
                {
                    hasOwner = true;
                    break;
                }
            }

            // With ShowMessages false the check fails silently, so a caller can validate without
            // showing a dialog.
            if (!hasOwner)
            {
                if (ShowMessages)
                {
                    MessageBox.Show(this, PPResources.ResourceUtils.GetString("FRM_FOLDERPROPERTIES_NOFOLDEROWNER"), 
                                    PPResources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }

			return true;
		}

		
		/// <summary>
		/// ItemIdentifier is not read here; the folder comes from Folder.FolderID. On a table open
		/// error it returns false after showing the CodeBase error dialog. Any exception is shown
		/// in frmException, and the method still returns true.
		/// </summary>
		public override Boolean LoadPropertyData(string ItemIdentifier)
        {
            try
            {
                Data4 dataUserRights = new Data4(Folder.Component.Computer.Codebase, "PP4_ADMIN_USER_RIGHTS");
                // CodeBase reports open failures through errorCode on the shared Codebase object
                // rather than by throwing, so the code checks it after each open.
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError frmError = new frmDataError(Folder.Component.Computer.Codebase);
                    frmError.ShowDialog();
                    frmError.Dispose();
                    return false;
                }

                Data4 dataUsers = new Data4(Folder.Component.Computer.Codebase, "PP4_ADMIN_USERS");
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError frmError = new frmDataError(Folder.Component.Computer.Codebase);
                    frmError.ShowDialog();
                    frmError.Dispose();
                    return false;
                }

                Field4 fldUserID = new Field4(dataUserRights, "AD_USR_ID");
                Field4 fldUserRights = new Field4(dataUserRights, "RIGHTS");
                Field4 fldUserDescriptor = new Field4(dataUsers, "DESCRIPTOR");

                // One relation set per table lets the code query rights by folder and then look up
                // each user by id in the second table.
                Relate4set relUserRights = new Relate4set(dataUserRights);
                Relate4set relUsers = new Relate4set(dataUsers);

                // The query expression uses dBase syntax and keeps only rights records for the
                // current folder; the loop walks them from top() until eof() returns nonzero.
                relUserRights.querySet("FOLDER_ID = " + Folder.FolderID.ToString());
                relUserRights.top();
                while (relUserRights.eof() == 0)
                {
                    // Keeps the UI responsive while many rows are read.
                    Application.DoEvents();
                    ListViewItem item = new ListViewItem();
                    Boolean isAdmin = false;
                    // A user id of 0 is the everyone entry and has no record in PP4_ADMIN_USERS.
                    if (fldUserID.getInt() == 0)
                    {
                        item.Text = PPResources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_LBLEVERYONE");
                    }
                    else
                    {
                        // Looks up the user's record. If none matches, the row keeps an empty name
                        // but is still added with its rights.
                        relUsers.querySet("AD_USR_ID=" + fldUserID.getInt().ToString());
                        relUsers.top();
                        if (relUsers.eof() == 0)
                        {
                            // The decrypted descriptor carries the display name in its first 100
                            // characters, and an admin is recognised by the %ADMIN% marker
                            // anywhere in it.
                            string userdesc = Utils.Security.DecryptString(fldUserDescriptor.str());
                            item.Text = userdesc.Substring(0, 100).Trim();
                            if (userdesc.IndexOf("%ADMIN%") != -1)
                            {
                                isAdmin = true;
                            }
                        }
                    }
                    item.Tag = fldUserID.getInt();


                    // The decrypted rights string keeps its flags at positions 10 to 14. Padding
                    // shorter strings with '_' to 20 characters keeps the Substring calls in
                    // range, and a padded position reads as No.
                    string perm = Utils.Security.DecryptString(fldUserRights.str());
                    if (perm.Length < 20)
                    {
                        perm = perm.PadRight(20, '_');
                    }

                    // Example: decrypted rights of ten leading characters followed by "11010"
                    // gives View Yes, Create Yes, Edit No, Delete Yes, Owner No. Admin users show
                    // Yes in every column whatever their string holds.
                    item.SubItems.Add((perm.Substring(10, 1).Equals("1") || isAdmin) ? PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));
                    item.SubItems.Add((perm.Substring(11, 1).Equals("1") || isAdmin) ? PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));
                    item.SubItems.Add((perm.Substring(12, 1).Equals("1") || isAdmin) ? PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));
                    item.SubItems.Add((perm.Substring(13, 1).Equals("1") || isAdmin) ? PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));
                    item.SubItems.Add((perm.Substring(14, 1).Equals("1") || isAdmin) ? PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));

                    // Image 1 flags the row as admin for the selection handler.
                    item.ImageIndex = isAdmin ? 1 : 0;

                    this.listviewUsers.Items.Add(item);

                    relUserRights.skip(1);
                }
                // Relations are freed before the tables are closed.
                relUserRights.free();
                relUsers.free();
                dataUserRights.close();
                dataUsers.close();
            }
            catch (Exception exc)
            {
                frmException frmExc = new frmException(exc, Folder.Component);
                frmExc.ShowDialog();
            }
            return true;
        }

		
		/// <summary>
		/// Runs in two phases. It first removes the records of deleted ids, then updates or inserts
		/// one record per list row. Because deletion comes first, a user removed and then added
		/// again ends up with a fresh record. Exceptions are shown in frmException, and the method
		/// still returns true.
		/// </summary>
		public override Boolean SavePropertyData()
		{
            try
            {
                Data4 dataUserRights = new Data4(Folder.Component.Computer.Codebase, "PP4_ADMIN_USER_RIGHTS");
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError frmError = new frmDataError(Folder.Component.Computer.Codebase);
                    frmError.ShowDialog();
                    frmError.Dispose();
                    return false;
                }

                Field4 fldUserRightID = new Field4(dataUserRights, "AD_RGHT_ID");
                Field4 fldUserID = new Field4(dataUserRights, "AD_USR_ID");
                Field4 fldFolderId = new Field4(dataUserRights, "FOLDER_ID");
                Field4 fldUserRights = new Field4(dataUserRights, "RIGHTS");

                Relate4set relUserRights = new Relate4set(dataUserRights);

                foreach (object id in deletedid_list)
                {
                    // Finds the record for this folder and this user id. Convert.ToInt32 accepts
                    // both the int Tags of loaded rows and the string Tags of added rows.
                    relUserRights.querySet("FOLDER_ID=" + Folder.FolderID.ToString() + ".AND.AD_USR_ID=" + Convert.ToInt32(id).ToString());
                    relUserRights.top();
                    if (relUserRights.eof() == 0)
                    {
                        // deleteRec only marks the record as deleted in CodeBase; the record is
                        // physically removed by pack() below.
                        dataUserRights.lockAll();
                        dataUserRights.deleteRec();
                        dataUserRights.unlock();
                    }
                }

                // Packing rewrites the table, so it runs only when at least one record was marked.
                if (deletedid_list.Count > 0)
                {
                    dataUserRights.pack();
                }

                foreach (ListViewItem item in this.listviewUsers.Items)
                {
                    // Builds the 20-character layout that LoadPropertyData reads. It has ten
                    // characters from GenerateRanomStr, five 1/0 flags for View, Create, Edit,
                    // Delete and Owner, and then "11111". Example: Yes, Yes, No, Yes, No gives ten
                    // characters + "11010" + "11111".
                    string newperm = Utils.MiscUtils.GenerateRanomStr(10);
                    newperm += (item.SubItems[1].Text.Equals(PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")) ? "1" : "0");
                    newperm += (item.SubItems[2].Text.Equals(PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")) ? "1" : "0");
                    newperm += (item.SubItems[3].Text.Equals(PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")) ? "1" : "0");
                    newperm += (item.SubItems[4].Text.Equals(PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")) ? "1" : "0");
                    newperm += (item.SubItems[5].Text.Equals(PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")) ? "1" : "0");
                    newperm += "11111";
                    newperm = Utils.Security.EncryptString(newperm);

                    // An existing record for the folder and user is overwritten; otherwise a new
                    // one is appended.
                    relUserRights.querySet("FOLDER_ID=" + Folder.FolderID.ToString() + ".AND.AD_USR_ID=" + Convert.ToInt32(item.Tag).ToString());
                    relUserRights.top();
                    if (relUserRights.eof() == 0)
                    {
                        // The table is locked around each write, and each row is written
                        // separately.
                        dataUserRights.lockAll();
                        fldUserRights.assign(newperm + "\0");
                        dataUserRights.unlock();
                    }
                    else
                    {
                        dataUserRights.lockAll();
                        dataUserRights.appendStart();
                        dataUserRights.blank();

                        // The new primary key comes from the key table entry named after the
                        // AD_RGHT_ID field.
                        int nextPK = Utils.DataUtils.GetNextPKFromKeyTable(Folder.Component.Computer.Codebase, fldUserRightID.name());
                        fldUserRightID.assignInt(nextPK);
                        fldUserID.assignInt(Convert.ToInt32(item.Tag));
                        fldFolderId.assignInt(Folder.FolderID);
                        fldUserRights.assign(newperm + "\0");
                        dataUserRights.append();
                        dataUserRights.unlock();
                    }
                }

                relUserRights.free();

                dataUserRights.close();
            }
            catch (Exception exc)
            {
                frmException frmExc = new frmException(exc, Folder.Component);
                frmExc.ShowDialog();
            }

            return true;
		}

        /// <summary>
        /// Applies one checkbox change to the selected row and keeps the rights consistent.
        /// Clearing View also clears Create, Edit and Delete. Setting Create, Edit or Delete also
        /// sets View. Setting Owner sets every other flag. Clearing Owner changes nothing else, and
        /// clearing View leaves Owner as it is.
        /// </summary>
        private void OnPermissionChange(object sender, PermissonsChangeEventArgs e)
        {
            try
            {
                // With no selection the change is ignored, so the checkboxes never write to a row.
                if (this.listviewUsers.SelectedItems.Count > 0)
                {
                    switch (e.Permission)
                    {
                        case "VIEW":
                            this.listviewUsers.SelectedItems[0].SubItems[1].Text = e.Value ? PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
                            if (!e.Value)
                            {
                                this.resPermissionControl1.setPermissionValue("CREATE", false, true);
                                this.listviewUsers.SelectedItems[0].SubItems[2].Text = PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
                                this.resPermissionControl1.setPermissionValue("EDIT", false, true);
                                this.listviewUsers.SelectedItems[0].SubItems[3].Text = PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
                                this.resPermissionControl1.setPermissionValue("DELETE", false, true);
                                this.listviewUsers.SelectedItems[0].SubItems[4].Text = PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
                            }
                            break;
                        case "CREATE":
                            this.listviewUsers.SelectedItems[0].SubItems[2].Text = e.Value ? PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
                            if (e.Value)
                            {
                                this.resPermissionControl1.setPermissionValue("VIEW", true, true);
                                this.listviewUsers.SelectedItems[0].SubItems[1].Text = PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
                            }
                            break;
                        case "EDIT":
                            this.listviewUsers.SelectedItems[0].SubItems[3].Text = e.Value ? PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
                            if (e.Value)
                            {
                                this.resPermissionControl1.setPermissionValue("VIEW", true, true);
                                this.listviewUsers.SelectedItems[0].SubItems[1].Text = PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
                            }
                            break;
                        case "DELETE":
                            this.listviewUsers.SelectedItems[0].SubItems[4].Text = e.Value ? PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
                            if (e.Value)
                            {
                                this.resPermissionControl1.setPermissionValue("VIEW", true, true);
                                this.listviewUsers.SelectedItems[0].SubItems[1].Text = PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
                            }
                            break;
                        case "OWNER":
                            this.listviewUsers.SelectedItems[0].SubItems[5].Text = e.Value ? PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
                            if (e.Value)
                            {
                                this.resPermissionControl1.setPermissionValue("VIEW", true, true);
                                this.listviewUsers.SelectedItems[0].SubItems[1].Text = PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");

                                this.resPermissionControl1.setPermissionValue("CREATE", true, true);
                                this.listviewUsers.SelectedItems[0].SubItems[2].Text = PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");

                                this.resPermissionControl1.setPermissionValue("EDIT", true, true);
                                this.listviewUsers.SelectedItems[0].SubItems[3].Text = PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");

                                this.resPermissionControl1.setPermissionValue("DELETE", true, true);
                                this.listviewUsers.SelectedItems[0].SubItems[4].Text = PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
                            }
                            break;
                    }

                }
            }
            catch (Exception exc)
            {
                frmException frmExc = new frmException(exc, Folder.Component);
                frmExc.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the user selection dialog and appends the chosen users to the list, with every
        /// permission set to Yes.
        /// </summary>
        private void btnAddUser_Click(object sender, EventArgs e)
        {
            try
            {
                Utils.ProgressFormEx progress = null;
                Utils.frmSelectAdminUser form = new Utils.frmSelectAdminUser(true);
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                try
                {
                    try
                    {

                        progress = new Utils.ProgressFormEx(this.FindForm(), PPResources.ResourceUtils.GetString("PP_COMPUTERPAD_FRM_ADDUSER_READUSER_PROGRESS"), true);
                        // Names already shown in the list are collected by display text and passed
                        // to FillSecurityList, so the dialog can leave them out.
                        ArrayList alreadyadded = new ArrayList();
                        foreach (ListViewItem item in this.listviewUsers.Items)
                        {
                            if (progress.Cancel)
                            {
                                return;
                            }
                            alreadyadded.Add(item.Text);
                        }
                        form.FillSecurityList(Folder.Component.Computer.Codebase, alreadyadded);
                    }
                    catch
                    {
                        this.Cursor = Cursors.Default;
                        Application.DoEvents();
                        return;

                    }
                }
                finally
                {
                    if (progress != null)
                    {
                        progress.CloseIt();
                        progress = null;
                    }
                }

                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // BeginUpdate defers repainting while many items are added; every exit path
                    // below calls EndUpdate.
                    this.listviewUsers.BeginUpdate();
                    // A progress form appears only for more than 10 selected users, so small
                    // additions show no extra window.
                    if (form.SelectedUsers.Length > 10)
                    {
                        progress = new Utils.ProgressFormEx(this, PPResources.ResourceUtils.GetString("PP_COMPUTERPAD_FRM_ADDUSER_ADDUSER_PROGRESS"), form.SelectedUsers.Length, true);
                    }
                    foreach (string perm in form.SelectedUsers)
                    {                        
                        // Each selection has the form "name|id|marker": the name becomes the row
                        // text, the id (as a string) becomes the Tag, and a marker of %ADMIN%
                        // gives the admin image.
                        string[] parts = perm.Split("|".ToCharArray());
                        ListViewItem item = new ListViewItem();

                        item.Text = parts[0];
                        item.SubItems.Add(PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"));
                        item.SubItems.Add(PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"));
                        item.SubItems.Add(PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"));
                        item.SubItems.Add(PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"));
                        item.SubItems.Add(PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES"));
                        item.Tag = parts[1];

                        item.ImageIndex = parts[2].Equals("%ADMIN%") ? 1 : 0;

                        this.listviewUsers.Items.Add(item);

                        if (progress != null)
                        {
                            progress.StepStatus();
                            // On cancel, the users added so far stay in the list, and the rest of
                            // the selection is dropped.
                            if (progress.Cancel)
                            {
                                progress.CloseIt();
                                this.listviewUsers.EndUpdate();
                                this.Cursor = Cursors.Default;
                                return;
                            }
                        }
                    }
                    this.listviewUsers.EndUpdate();
                    if (progress != null)
                    {
                        progress.CloseIt();
                    }
                }
                this.Cursor = Cursors.Default;
                Application.DoEvents();
            }
            catch (Exception exc)
            {
                frmException frmExc = new frmException(exc, Folder.Component);
                frmExc.ShowDialog();
            }
        }

        /// <summary>
        /// Only the first selected row is removed. Its Tag is queued for SavePropertyData, and
        /// nothing is written to the table until then.
        /// </summary>
        private void btnRemoveUser_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.listviewUsers.SelectedItems.Count > 0)
                {
                    deletedid_list.Add(this.listviewUsers.SelectedItems[0].Tag);
                    this.listviewUsers.SelectedItems[0].Remove();
                }
            }
            catch (Exception exc)
            {
                frmException frmExc = new frmException(exc, Folder.Component);
                frmExc.ShowDialog();
            }
        }

        private void listviewUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.listviewUsers.SelectedItems.Count > 0)
                {
                    // The everyone row (Tag "0") cannot be removed. Comparing the Tag's string
                    // form works for both int and string Tags.
                    this.btnRemoveUser.Enabled = !this.listviewUsers.SelectedItems[0].Tag.ToString().Equals("0");
                }
                else
                {
                    // This branch runs only with no selection, so the expression always evaluates
                    // to false.
                    this.btnRemoveUser.Enabled = (this.listviewUsers.SelectedItems.Count > 0);
                }

                if (this.listviewUsers.SelectedItems.Count > 0)
                {
                    // Admin rows show every checkbox as set, whatever the row's cells say. They
                    // pass false as the third argument, while ordinary rows pass true.
                    if (this.listviewUsers.SelectedItems[0].ImageIndex == 1)
                    {
                        this.resPermissionControl1.setItemsEnable(true);

                        this.resPermissionControl1.setPermissionValue("VIEW", true, false);
                        this.resPermissionControl1.setPermissionValue("CREATE", true, false);
                        this.resPermissionControl1.setPermissionValue("EDIT", true, false);
                        this.resPermissionControl1.setPermissionValue("DELETE", true, false);
                        this.resPermissionControl1.setPermissionValue("OWNER", true, false);
                    }
                    else
                    {
                        this.resPermissionControl1.setItemsEnable(true);

                        // Ordinary rows copy each Yes/No cell into the matching checkbox, so the
                        // control shows the selected user's current rights.
                        this.resPermissionControl1.setPermissionValue("VIEW", this.listviewUsers.SelectedItems[0].SubItems[1].Text.Equals(PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
                        this.resPermissionControl1.setPermissionValue("CREATE", this.listviewUsers.SelectedItems[0].SubItems[2].Text.Equals(PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
                        this.resPermissionControl1.setPermissionValue("EDIT", this.listviewUsers.SelectedItems[0].SubItems[3].Text.Equals(PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
                        this.resPermissionControl1.setPermissionValue("DELETE", this.listviewUsers.SelectedItems[0].SubItems[4].Text.Equals(PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
                        this.resPermissionControl1.setPermissionValue("OWNER", this.listviewUsers.SelectedItems[0].SubItems[5].Text.Equals(PPResources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
                    }
                }
                else
                {
                    // With no row selected the checkboxes are disabled, so OnPermissionChange has
                    // no row to update.
                    this.resPermissionControl1.setItemsEnable(false);
                }
            }
            catch (Exception exc)
            {
                frmException frmExc = new frmException(exc, Folder.Component);
                frmExc.ShowDialog();
            }
        }

        #region Code generated by the Windows Form Designer
		/// <summary>
		/// Designer-generated layout. The list fills the area above a button strip and a bottom
		/// panel holding the permission control, and the hidden caption picture box supplies the
		/// image used by Init.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStepSecurity));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelSecOptions = new System.Windows.Forms.Panel();
			this.resPermissionControl1 = new QuariTo.PolicyPatrol.UI.resPermissionControl();
			this.panelSecButtonsSep1 = new System.Windows.Forms.Panel();
			this.panelUsers_Buttons = new System.Windows.Forms.Panel();
			this.btnAddUser = new System.Windows.Forms.Button();
			this.panelUsers_buttons_sep1 = new System.Windows.Forms.Panel();
			this.btnRemoveUser = new System.Windows.Forms.Button();
			this.panelUsers_sep1 = new System.Windows.Forms.Panel();
			this.listviewUsers = new QuariTo.PolicyPatrol.UI.resListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colView = new System.Windows.Forms.ColumnHeader();
			this.colCreate = new System.Windows.Forms.ColumnHeader();
			this.colEdit = new System.Windows.Forms.ColumnHeader();
			this.colDelete = new System.Windows.Forms.ColumnHeader();
			this.colOwner = new System.Windows.Forms.ColumnHeader();
			this.imagelistUsers = new System.Windows.Forms.ImageList(this.components);
			this.panelSecOptions.SuspendLayout();
			this.panelUsers_Buttons.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(12, 276);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 6;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelSecOptions
			// 
			this.panelSecOptions.Controls.Add(this.resPermissionControl1);
			this.panelSecOptions.Controls.Add(this.panelSecButtonsSep1);
			this.panelSecOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSecOptions.Location = new System.Drawing.Point(0, 154);
			this.panelSecOptions.Name = "panelSecOptions";
			this.panelSecOptions.Size = new System.Drawing.Size(464, 150);
			this.panelSecOptions.TabIndex = 24;
			// 
			// resPermissionControl1
			// 
			this.resPermissionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.resPermissionControl1.Location = new System.Drawing.Point(0, 8);
			this.resPermissionControl1.Name = "resPermissionControl1";
			this.resPermissionControl1.Size = new System.Drawing.Size(464, 142);
			this.resPermissionControl1.TabIndex = 5;
			// 
			// panelSecButtonsSep1
			// 
			this.panelSecButtonsSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSecButtonsSep1.Location = new System.Drawing.Point(0, 0);
			this.panelSecButtonsSep1.Name = "panelSecButtonsSep1";
			this.panelSecButtonsSep1.Size = new System.Drawing.Size(464, 8);
			this.panelSecButtonsSep1.TabIndex = 0;
			// 
			// panelUsers_Buttons
			// 
			this.panelUsers_Buttons.Controls.Add(this.btnAddUser);
			this.panelUsers_Buttons.Controls.Add(this.panelUsers_buttons_sep1);
			this.panelUsers_Buttons.Controls.Add(this.btnRemoveUser);
			this.panelUsers_Buttons.Controls.Add(this.panelUsers_sep1);
			this.panelUsers_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelUsers_Buttons.Location = new System.Drawing.Point(0, 130);
			this.panelUsers_Buttons.Name = "panelUsers_Buttons";
			this.panelUsers_Buttons.Size = new System.Drawing.Size(464, 24);
			this.panelUsers_Buttons.TabIndex = 25;
			// 
			// btnAddUser
			// 
			this.btnAddUser.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAddUser.Location = new System.Drawing.Point(276, 2);
			this.btnAddUser.Name = "btnAddUser";
			this.btnAddUser.Size = new System.Drawing.Size(92, 22);
			this.btnAddUser.TabIndex = 14;
			this.btnAddUser.Text = "BTN_ADD";
			this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
			// 
			// panelUsers_buttons_sep1
			// 
			this.panelUsers_buttons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelUsers_buttons_sep1.Location = new System.Drawing.Point(368, 2);
			this.panelUsers_buttons_sep1.Name = "panelUsers_buttons_sep1";
			this.panelUsers_buttons_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelUsers_buttons_sep1.TabIndex = 13;
			// 
			// btnRemoveUser
			// 
			this.btnRemoveUser.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnRemoveUser.Enabled = false;
			this.btnRemoveUser.Location = new System.Drawing.Point(372, 2);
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
			this.panelUsers_sep1.Size = new System.Drawing.Size(464, 2);
			this.panelUsers_sep1.TabIndex = 11;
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
			this.listviewUsers.Location = new System.Drawing.Point(0, 0);
			this.listviewUsers.Name = "listviewUsers";
			this.listviewUsers.PaintSortedColumnBackground = false;
			this.listviewUsers.Size = new System.Drawing.Size(464, 130);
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
			// ucStepSecurity
			// 
			this.Controls.Add(this.listviewUsers);
			this.Controls.Add(this.panelUsers_Buttons);
			this.Controls.Add(this.panelSecOptions);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStepSecurity";
			this.Size = new System.Drawing.Size(464, 304);
			this.panelSecOptions.ResumeLayout(false);
			this.panelUsers_Buttons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

    }
}
