/*
 * Represents one folder of the administration tree and does its database work through CodeBase
 * tables reached via the owning component's Computer.Codebase. Each operation opens a table,
 * positions a Relate4set with a dBASE query on this folder's ID, reads or writes fields of the
 * current record, then frees the relation and closes the table. Creating a sub folder inserts a
 * PP4_FOLDERS row, copies the parent's PP4_ADMIN_USER_RIGHTS rows to the new ID, and adds a tree
 * node whose Tag holds a new PP_Folder. Dialogs are modal and owned by the form containing the
 * tree control, and most errors are shown in frmException instead of being rethrown.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.SmartUI;
using Xceed.Grid;
using Xceed.SmartUI.Controls.TreeView;

using System.IO;
using System.Text;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
    public class PP_Folder
    {

        /// <summary>
        /// Gives access to Computer (Codebase, User, ComputerNode), ComponentID and
        /// ComponentDescriptor, which the database and dialog methods below rely on.
        /// </summary>
        private PP_Component        g_component = null;
        /// <summary>
        /// Key of this folder; it is matched against FOLDER_ID when reading its own rows and
        /// against PARENT_ID when scanning its children.
        /// </summary>
        private int                 g_folderid = 0;
        /// <summary>
        /// The -1 start value never survives, because the constructor always assigns ParentID.
        /// </summary>
        private int                 g_parentid = -1;
        private string              g_foldername = "";
        private string              g_folderdesc = "";
        private string              g_foldertype = "";
        /// <summary>
        /// May be null; NewItemWizard and UpdateFolderNameAndDescription check for that, but sub
        /// folder creation, FolderProperties, DeleteFolder and the shorter ItemProperties overloads
        /// dereference it directly.
        /// </summary>
        private Node                g_foldernode = null;

        /// <summary>
        /// Type comes before Name in the parameter list; folders created by this class pass "CHILD"
        /// with this folder's ID as ParentID.
        /// </summary>
        public PP_Folder(PP_Component Component, int FolderID, int ParentID, string Type, string Name, string Description,Node FolderNode)
        {
            g_component = Component;
            g_folderid = FolderID;
            g_parentid = ParentID;
            g_foldername = Name;
            g_folderdesc = Description;
            g_foldernode = FolderNode;
            g_foldertype = Type;
        }

        public PP_Component Component
        {
            get
            {
                return g_component;
            }
        }

        public int FolderID
        {
            get
            {
                return g_folderid;
            }
        }
        public int ParentID
        {
            get
            {
                return g_parentid;
            }
        }
        /// <summary>
        /// The setter changes only the in-memory value; UpdateFolderNameAndDescription is what
        /// writes the name to PP4_FOLDERS and to the tree node.
        /// </summary>
        public string Name
        {
            get
            {
                return g_foldername;
            }
            set
            {
                g_foldername = value;
            }
        }

        public string Description
        {
            get
            {
                return g_folderdesc;
            }
            set
            {
                g_folderdesc = value;
            }
        }

        public string Type
        {
            get
            {
                return g_foldertype;
            }
            set
            {
                g_foldertype = value;
            }
        }

        public Node FolderNode
        {
            get
            {
                return g_foldernode;
            }
        }

        /// <summary>
        /// Determine the rights of the current user for this folder
        /// </summary>
        public PP_FolderRights GetFolderRights()
        {
            //Admin users always have full rights for any folder and no further analysis is needed.
            //For other users the rights are read from the table PP4_ADMIN_USER_RIGHTS.

            bool bCanView = false;
            // All five flags start false, so a non-admin user with no matching rights row, or a
            // failure while reading one, gets no rights at all.
            bool bCanCreate = false;
            bool bCanEdit = false;
            bool bCanDelete = false;
            bool bIsOwner = false;

            // An exception is shown in frmException and the flags are returned as they stand at
            // that point.
            try
            {

                //Check if user is member of system, domain or local admin group and belongs therefore to system administrators 
                if (Component.Computer.User.IsAdmin)
                {
                    //System admin users have full access to any folder of the adminstration module

                    bCanView = true;
                    bCanCreate = true;
                    bCanEdit = true;
                    bCanDelete = true;
                    bIsOwner = true;

                }
                else
                {

                    // foRights is bound to this table and reads the RIGHTS value of whichever
                    // record a relation has positioned it on.
                    Data4 dUserRights = new Data4(Component.Computer.Codebase, "PP4_ADMIN_USER_RIGHTS");

                    Field4 foRights = new Field4(dUserRights, "RIGHTS");

                    // User ID 0 reads only the shared row, while any other ID tries its own row
                    // first and then falls back to the shared one.
                    if(Component.Computer.User.UserID==0)
                    {
                        //a user ID of 0 represents all other (non admin) accounts

                        Relate4set r = new Relate4set(dUserRights);
                        // The query uses dBASE syntax, for example "FOLDER_ID=12.AND.AD_USR_ID=0"
                        // for folder 12.
                        r.querySet("FOLDER_ID=" + FolderID.ToString() + ".AND.AD_USR_ID=0");
                        r.top();
                        // eof() returning 0 means top() landed on a matching record; only that
                        // first match is used.
                        if(r.eof()==0)
                        {
                            // The decrypted string must be at least 15 characters long, and
                            // characters 10 to 14 give View, Create, Edit, Delete and Owner, each
                            // true only for "1". For example, "10100" in those positions grants
                            // View and Edit. A shorter string makes Substring throw part way
                            // through, and flags already set keep their values.
                            string sRights = Security.DecryptString(foRights.str());

                            bCanView = sRights.Substring(10, 1).Equals("1");
                            bCanCreate = sRights.Substring(11, 1).Equals("1");
                            bCanEdit = sRights.Substring(12, 1).Equals("1");
                            bCanDelete = sRights.Substring(13, 1).Equals("1");
                            bIsOwner = sRights.Substring(14, 1).Equals("1");
                        }
                        // The relation is freed before the table is closed further down.
                        r.free();
                    }
                    else
                    {
                        Relate4set r1 = new Relate4set(dUserRights);
                        // This looks up the row belonging to the signed-in user's own ID for this
                        // folder.
                        r1.querySet("FOLDER_ID="+FolderID.ToString()+".AND.AD_USR_ID="+Component.Computer.User.UserID.ToString());

                        r1.top();
                        if(r1.eof()==0)
                        {
                            string sRights = Security.DecryptString(foRights.str());

                            bCanView = sRights.Substring(10, 1).Equals("1");
                            bCanCreate = sRights.Substring(11, 1).Equals("1");
                            bCanEdit = sRights.Substring(12, 1).Equals("1");
                            bCanDelete = sRights.Substring(13, 1).Equals("1");
                            bIsOwner = sRights.Substring(14, 1).Equals("1");
                        }
                        else
                        {
                            //if there is no entry for the user check for entries with user ID = 0
                            r1.querySet("FOLDER_ID=" + FolderID.ToString() + ".AND.AD_USR_ID=0");                            
                            // r1 is reused with the new query, so user 7 with no row for folder 12
                            // gets the rights stored for folder 12 and user 0.
                            r1.top();
                            if(r1.eof()==0)
                            {
                                string sRights = Security.DecryptString(foRights.str());

                                bCanView = sRights.Substring(10, 1).Equals("1");
                                bCanCreate = sRights.Substring(11, 1).Equals("1");
                                bCanEdit = sRights.Substring(12, 1).Equals("1");
                                bCanDelete = sRights.Substring(13, 1).Equals("1");
                                bIsOwner = sRights.Substring(14, 1).Equals("1");
                            }

                        }
                        r1.free();             
                    }

                    // Only this branch opens the rights table, so the admin branch has nothing to
                    // close.
                    dUserRights.close();
                }
            }
            catch (Exception ex)
            {
                frmException f = new frmException(ex);
                f.ShowDialog();

            }

            // A new PP_FolderRights is built on every call, and nothing here caches the result.
            return new PP_FolderRights(bCanView, bCanCreate, bCanEdit, bCanDelete, bIsOwner);
        }

        /// <summary>
        /// Shows frmNewFolder and creates the sub folder interactively; it returns true only once a
        /// folder was created and its node added, and false on cancel or failure.
        /// </summary>
        public bool CreateSubFolder()
        {


            try
            {
                frmNewFolder f = new frmNewFolder();
                // The dialog reopens after each rejected duplicate name and stops on the first
                // result other than OK.
                while (f.ShowDialog((IWin32Window)((Control)Component.Computer.ComputerNode.ParentSmartControl).FindForm()) == DialogResult.OK)
                {

                    // Matching is case-insensitive and limited to direct children of this folder.
                    if (SubFolderExists(f.FolderName)==false)
                    {
                        int nFolderID = CreateSubFolder(f.FolderName, f.FolderDesc);
                        // 0 signals that the private CreateSubFolder failed; it has already shown
                        // its own error dialog.
                        if (nFolderID == 0)
                        {
                            return false;
                        }
                        // ImageIndex 3 and UseMnemonic false match the node set up in
                        // CreateSubFolderEx, so an "&" in a name is shown literally.
                        Node n = new Node();
                        n.UseMnemonic = false;
                        n.Text = f.FolderName;
                        n.ImageIndex = 3;
                        // The new folder's ParentID is this folder's ID, which ties it to the
                        // PARENT_ID written in the database.
                        PP_Folder fld = new PP_Folder(this.Component, nFolderID, FolderID, "CHILD", f.FolderName, f.FolderDesc,n);                        
                        // Tag links the node back to its PP_Folder, so code that holds the node
                        // can reach the folder's operations.
                        n.Tag = fld;
                        FolderNode.Items.Add(n);

                        // The parent node is expanded so that the newly added child becomes
                        // visible.
                        if (FolderNode.Expanded == false)
                        {
                            FolderNode.Expanded = true;
                        }
                        return true;
                    }
                    else
                    {
                        // A duplicate name only shows a message; the loop then reopens the dialog
                        // with the same form instance.
                        MessageBox.Show((IWin32Window)((Control)Component.Computer.ComputerNode.ParentSmartControl).FindForm(), ResourceUtils.GetString("FRM_NEWFOLDER_FOLDEREXISTS", f.FolderName), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            catch (Exception ex)
            {
                frmException f = new frmException(ex);
                f.ShowDialog();
            }
            
            return false;
        }

        /// <summary>
        /// Non-interactive version of sub folder creation. It returns the new folder ID, or 0 when
        /// the name already exists, the insert fails or an exception occurs.
        /// </summary>
        public int CreateSubFolderEx(string Name, string Desc)
        {
            try
            {
                // A duplicate returns 0 without any message, so callers cannot tell it apart from
                // a failure by the return value alone.
                if (SubFolderExists(Name))
                {
                    return 0;
                }

                int nFolderID = CreateSubFolder(Name, Desc);
                if (nFolderID == 0)
                {
                    return 0;
                }

                Node n = new Node();
                n.UseMnemonic = false;
                n.Text = Name;
                n.ImageIndex = 3;

                // The node and PP_Folder are set up exactly as in the dialog-driven
                // CreateSubFolder.
                PP_Folder fld = new PP_Folder(this.Component, nFolderID, FolderID, "CHILD", Name, Desc, n);
                n.Tag = fld;
                FolderNode.Items.Add(n);

                if (FolderNode.Expanded == false)
                {
                    FolderNode.Expanded = true;
                }

                return nFolderID;
            }
            catch (Exception ex)
            {
                frmException f = new frmException(ex);
                f.ShowDialog();
            }

            return 0;
        }



        /// <summary>
        /// Scans every PP4_FOLDERS row whose PARENT_ID is this folder's ID and stops at the first
        /// name that matches.
        /// </summary>
        private bool SubFolderExists(string FolderName)
        {
            bool bExists = false;
            Data4 dFolders = new Data4(this.Component.Computer.Codebase, "PP4_FOLDERS");
            Field4 foName = new Field4(dFolders, "NAME");

            Relate4set r = new Relate4set(dFolders);
            r.querySet("PARENT_ID=" + this.FolderID.ToString());
            r.top();
            while(r.eof()==0)
            {
                // Both sides are lowered before comparing, so "Reports" and "REPORTS" count as the
                // same name.
                if(foName.str().ToLower().Equals(FolderName.ToLower()))
                {
                    bExists = true;
                    break;
                }                
                r.skip(1);
            }
            r.free();
            dFolders.close();
            
            return bExists;
        }


        /// <summary>
        /// Inserts the PP4_FOLDERS row, then copies this folder's rights rows to the new ID, and
        /// returns that ID. On an exception it shows frmException and returns 0, even if the folder
        /// row was already appended.
        /// </summary>
        private int CreateSubFolder(string NewFolderName, string NewFolderDesc)
        {            
            try
            {
                ///////////////////////////////////////////////////////////////
                //Create Folder
                ///////////////////////////////////////////////////////////////
                Data4 dFolders = new Data4(this.Component.Computer.Codebase, "PP4_FOLDERS");
                Field4 foFolderID = new Field4(dFolders, "FOLDER_ID");
                Field4 foParentID = new Field4(dFolders, "PARENT_ID");
                Field4 foCompID = new Field4(dFolders, "CMP_ID");
                Field4 foFolderType = new Field4(dFolders, "TYPE");
                Field4 foFolderName = new Field4(dFolders, "NAME");
                Field4 foDescription = new Field4(dFolders, "DESC");
                Field4 foCDate = new Field4(dFolders, "C_DATE");
                Field4 foCUser = new Field4(dFolders, "C_USER");
                Field4 foLMDate = new Field4(dFolders, "LM_DATE");
                Field4 foLMUser = new Field4(dFolders, "LM_USER");

                // lockAppend, appendStart and blank prepare an empty record buffer; nothing is
                // written until append() is called.
                dFolders.lockAppend();
                dFolders.appendStart();
                dFolders.blank();


                // The key for the new folder comes from DataUtils.GetNextPKFromKeyTable, keyed by
                // the FOLDER_ID field name.
                int nNewID = DataUtils.GetNextPKFromKeyTable(this.Component.Computer.Codebase, foFolderID.name());
                
                foFolderID.assignInt(nNewID);
                foParentID.assignInt(this.FolderID);
                // The CMP_ID column ties the new folder to the same component as its parent.
                foCompID.assignInt(this.Component.ComponentID);
                foFolderType.assign("CHILD\0");
                foFolderName.assignUnicode(NewFolderName);
                foDescription.assignUnicode(NewFolderDesc);
                // Creation and last-modified dates and users are both set to the current time and
                // user.
                foCDate.assign(DataUtils.CreateDBDate(DateTime.Now) + "\0");
                foCUser.assignUnicode(this.Component.Computer.User.Username);
                foLMDate.assign(DataUtils.CreateDBDate(DateTime.Now) + "\0");
                foLMUser.assignUnicode(this.Component.Computer.User.Username);

                // append writes the record, and the table is then unlocked and closed before the
                // rights table is opened.
                dFolders.append();
                dFolders.unlock();
                dFolders.close();


                ///////////////////////////////////////////////////////////////
                //Copy Rights from parent folder to new Folder
                ///////////////////////////////////////////////////////////////
                ArrayList ar = new ArrayList();
                // Rights rows for this folder are collected into a list first, and the relation is
                // freed before any new row is appended.
                Data4 dRights = new Data4(this.Component.Computer.Codebase, "PP4_ADMIN_USER_RIGHTS");
                            
                Field4 foRightID = new Field4(dRights, "AD_RGHT_ID");
                Field4 foUserID = new Field4(dRights, "AD_USR_ID");
                Field4 foRightsFolderID = new Field4(dRights, "FOLDER_ID");
                Field4 foRights = new Field4(dRights, "RIGHTS");

                Relate4set r = new Relate4set(dRights);
                r.querySet("FOLDER_ID=" + this.FolderID + "");
                r.top();                
                while (r.eof()==0)
                {
                    string[] pRights = new string[2];
                    pRights[0] = foUserID.getInt().ToString();
                    // RIGHTS is copied exactly as stored, without decrypting it, so the new folder
                    // starts with the same rights as its parent has at this moment.
                    pRights[1] = foRights.str();
                    ar.Add(pRights);
                    r.skip(1);
                }
                r.free();

                // The whole rights table stays locked while all the copies are appended.
                dRights.lockAll();
                foreach (string[] pRights in ar)
                {
                    // DoEvents lets the UI process pending messages between appended rows.
                    System.Windows.Forms.Application.DoEvents();
                    dRights.appendStart();
                    dRights.blank();

                    // Each copied row gets its own key from the key table, based on the AD_RGHT_ID
                    // field name.
                    int nNewRightID = DataUtils.GetNextPKFromKeyTable(this.Component.Computer.Codebase, foRightID.name());

                    foRightID.assignInt(nNewRightID);
                    foUserID.assignInt(Convert.ToInt32(pRights[0]));
                    // Only the folder ID changes; the user ID and the stored rights value are
                    // carried over from the parent's row.
                    foRightsFolderID.assignInt(nNewID);
                    foRights.assign(pRights[1] +"\0");

                    dRights.append();
                }

                dRights.unlock();
                dRights.close();


                //return new folder id
                return nNewID;
                
            }
            catch (Exception ex)
            {
                frmException f = new frmException(ex);
                f.ShowDialog();
            }
            
            return 0;
        }
     

        /// <summary>
        /// Writes a new description to this folder's PP4_FOLDERS record, stamps the last-modified
        /// date and user, and updates the cached description. It returns true only when a record
        /// was found.
        /// </summary>
        public bool UpdateFolderDescription(string Description)
        {
            bool bResult = false;
            Data4 dFolders;
            Field4 foDescription;
            Field4 foLMDate;
            Field4 foLMUser;
            Relate4set r;

            try
            {
                dFolders = new Data4(this.Component.Computer.Codebase, "PP4_FOLDERS");
                foDescription = new Field4(dFolders, "DESC");
                foLMDate = new Field4(dFolders, "LM_DATE");
                foLMUser = new Field4(dFolders, "LM_USER");
                
                r = new Relate4set(dFolders);
                r.querySet("FOLDER_ID=" + this.FolderID.ToString());
                r.top();
                // The break means the body runs at most once, so only the first matching record is
                // changed.
                while (r.eof()==0)
                {
                    dFolders.lockAll();
                    // Two null characters are appended to the description before it is assigned.
                    foDescription.assignUnicode(Description + "\0\0");
                    foLMDate.assign(DataUtils.CreateDBDate(DateTime.Now) + "\0");
                    foLMUser.assignUnicode(this.Component.Computer.User.Username);
                    dFolders.unlock();
                    bResult = true;
                    break;
                }
                r.free();
                dFolders.close();

                //Commit changes to folder description property
                this.g_folderdesc = Description;
            }
            catch (Exception ex)
            {
                frmException f = new frmException(ex);
                f.ShowDialog();
            }

            return bResult;
        }

        /// <summary>
        /// Works like UpdateFolderDescription but also writes NAME, and it renames the tree node
        /// when one is attached.
        /// </summary>
        public bool UpdateFolderNameAndDescription(string Name, string Description)
        {
            bool bResult = false;
            Data4 dFolders;
            Field4 foDescription;
            Field4 foLMDate;
            Field4 foLMUser;
            Field4 foFolderName;
            Relate4set r;

            try
            {
                dFolders = new Data4(this.Component.Computer.Codebase, "PP4_FOLDERS");
                foFolderName = new Field4(dFolders, "NAME");
                foDescription = new Field4(dFolders, "DESC");
                foLMDate = new Field4(dFolders, "LM_DATE");
                foLMUser = new Field4(dFolders, "LM_USER");

                r = new Relate4set(dFolders);
                r.querySet("FOLDER_ID=" + this.FolderID.ToString());
                r.top();
                while (r.eof() == 0)
                {
                    // Only the first record matching FOLDER_ID is changed, because of the break
                    // below.
                    dFolders.lockAll();
                    foFolderName.assignUnicode(Name + "\0\0");
                    foDescription.assignUnicode(Description + "\0\0");
                    foLMDate.assign(DataUtils.CreateDBDate(DateTime.Now) + "\0");
                    foLMUser.assignUnicode(this.Component.Computer.User.Username);
                    dFolders.unlock();
                    bResult = true;
                    break;
                }
                r.free();
                dFolders.close();


                //Commit changes to folder name and description property
                this.g_foldername = Name;
                this.g_folderdesc = Description;

                // The node text is updated only when a node exists, so folders without a node
                // still have their name changed.
                if(this.g_foldernode!= null)
                {
                    this.g_foldernode.Text = Name;
                }
            }
            catch (Exception ex)
            {
                frmException f = new frmException(ex);
                f.ShowDialog();
            }

            return bResult;
        }
        

        /// <summary>
        /// Opens the properties dialog with both the name and the description editable.
        /// </summary>
        public bool FolderProperties()
        {
            return FolderProperties(true, true);
        }
        /// <summary>
        /// The dialog is owned by the form holding the tree control, so FolderNode must not be
        /// null. The result is true only when the dialog closes with OK.
        /// </summary>
        public bool FolderProperties(bool CanEditName, bool CanEditDesc)
        {
            frmFolderProperties f = new frmFolderProperties(this, CanEditName, CanEditDesc);
            if (f.ShowDialog((IWin32Window)((Control)FolderNode.ParentSmartControl).FindForm()) == DialogResult.OK)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Deletes this folder's PP4_FOLDERS record and removes its node from the tree. It returns
        /// false when no record matches or an error occurs.
        /// </summary>
        public bool DeleteFolder()
        {
            try
            {
                bool bResult = false;
                Data4 dFolders = new Data4(this.Component.Computer.Codebase, "PP4_FOLDERS");
                Relate4set r = new Relate4set(dFolders);
                
                r.querySet("FOLDER_ID=" + this.FolderID);
                r.top();

                if (r.eof()==0)
                {
                    // deleteRec only marks the record as deleted; pack then removes marked records
                    // from the table.
                    dFolders.lockAll();
                    dFolders.deleteRec();
                    dFolders.unlock();
                    dFolders.pack();

                    // delete node
                    Node nodeParent = (Node)FolderNode.ParentItem;
                    // FolderNode must have a parent Node; the cast and Remove depend on that.
                    nodeParent.Items.Remove(FolderNode);
                    // Selection moves to the parent so that no removed node stays selected.
                    nodeParent.ParentSmartControl.SelectedItem = nodeParent;
                    bResult = true;
                }

                r.free();
                dFolders.close();

                return bResult;

            }
            catch (Exception ex)
            {
                frmException f = new frmException(ex);
                f.ShowDialog();
            }
            
            return false;
        }

        /// <summary>
        /// Starts the wizard at the component descriptor's first step with Cancel shown.
        /// </summary>
        public bool NewItemWizard(string Preset)
        {
            return NewItemWizard(this.Component.ComponentDescriptor.GetFirstWizardStep(), Preset, true);
        }
        public bool NewItemWizard(string Preset ,bool ShowCancel)
        {
            return NewItemWizard(this.Component.ComponentDescriptor.GetFirstWizardStep(), Preset, ShowCancel);
        }

        /// <summary>
        /// Uses a caller-chosen first step; Cancel defaults to being shown.
        /// </summary>
        public bool NewItemWizard(QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard firstStep, string Preset)
        {
            return NewItemWizard(firstStep, Preset, true);
        }
        public bool NewItemWizard(QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard firstStep, string Preset, bool ShowCancel)
        {
            try 
            {
                QuariTo.PolicyPatrol.Email.Administration.Components.frmWizard f = new QuariTo.PolicyPatrol.Email.Administration.Components.frmWizard(firstStep, this, this.Component.ComponentDescriptor.MinimumWizardSize, Preset, ShowCancel);
                // With a tree node the wizard is owned by the tree's form; without one it becomes
                // a centred top-level window shown in the taskbar.
                if(this.FolderNode!=null)
                {
                    if (f.ShowDialog((IWin32Window)((Control)FolderNode.ParentSmartControl).FindForm()) == DialogResult.OK)
                    {
                        f.Dispose();
                        return true;
                    }
                }
                else
                {
                    f.StartPosition = FormStartPosition.Manual;
                    f.ShowInTaskbar = true;
                    // Centres the form on the primary screen. For example, a 1920-pixel-wide
                    // screen and a 600-pixel-wide form give Left = 960 - 300 = 660.
                    f.Left = (Screen.PrimaryScreen.Bounds.Width / 2) - (f.Width / 2);
                    f.Top = (Screen.PrimaryScreen.Bounds.Height / 2) - (f.Height / 2);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        f.Dispose();
                        return true;
                    }                 
                }                
                // The form is disposed on both the OK and the non-OK paths; on OK that happens
                // just before returning.
                f.Dispose();

            }
            catch (Exception ex)
            {
                frmException f = new frmException(ex);
                f.ShowDialog();
            }
            
            return false;

        }


        /// <summary>
        /// The overloads default AdditionalInfo to "" and, when no parent is given, use the form
        /// that holds the folder's tree control.
        /// </summary>
        public bool ItemProperties(Form parent, Control[] pages, string ItemID, string ItemName)
        {
            return ItemProperties(parent, pages, ItemID, ItemName, "");
        }
        public bool ItemProperties(Control[] pages, string ItemID, string ItemName)
        {
            return ItemProperties(this.FolderNode.ParentSmartControl.FindForm(), pages, ItemID, ItemName, "");
        }
        public bool ItemProperties(Control[] pages, string ItemID, string ItemName, string AdditionalInfo)
        {
            return ItemProperties(this.FolderNode.ParentSmartControl.FindForm(), pages, ItemID, ItemName, AdditionalInfo);
        }

        public bool ItemProperties(Form parent, Control[] pages, string ItemID, string ItemName, string AdditionalInfo)
        {
            try
            {
                QuariTo.PolicyPatrol.Email.Administration.Components.frmProperties f = new QuariTo.PolicyPatrol.Email.Administration.Components.frmProperties(pages, this, this.Component.ComponentDescriptor.MinimumPropertiesSize, ItemID, ItemName, AdditionalInfo);
                // The dialog is shown only if UpdateInformation returns true; otherwise the method
                // returns false without displaying anything.
                if (f.UpdateInformation())
                {
                    DialogResult res = f.ShowDialog((IWin32Window)parent);
                    f.Dispose();
                    if (res == DialogResult.OK)
                    {

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                frmException f = new frmException(ex);
                f.ShowDialog();
            }

            return false;
        }



        /// <summary>
        /// Reads PATH from the first PP4_MONITOR_FOLDERS row for this folder, and Path stays ""
        /// when there is none.
        /// </summary>
        public bool GetMonitoringFolderPath(out string Path)
        {
            Path = "";
            Data4 dMonitor = new Data4(this.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS");
            Field4 foPath = new Field4(dMonitor, "PATH");

            Relate4set r = new Relate4set(dMonitor);
            r.querySet("FOLDER_ID=" + this.FolderID);
            r.top();
            if(r.eof()==0)
            {
                Path = foPath.str();
            }
            r.free();
            dMonitor.close();

            // True only for a non-empty path, so a matching row with a blank PATH also gives
            // false.
            return (Path.Length > 0);            
        }
    }
}
