/*
 * Shows the entries of the PP4_USERS table in a grid and lets an administrator add, remove and
 * edit them, switch the auto-licensing flag, enable a junk-mail folder for selected mailboxes and
 * check stored directory paths against Active Directory. The host calls UpdateSecurity first,
 * which stores the folder rights and empties the grid, then UpdateInformation, which reloads the
 * rows; UpdateToolbar and UpdateContextMenu move items from hidden bars on this control into the
 * host's own bars. Each grid row carries its USER_ID in Tag, and that id is what links a selection
 * back to table records for delete, properties, junk-mail enabling and reselection after a reload.
 * The inherited Loading flag is shared state: it stops the checkbox handler from writing back
 * while values are being loaded, and it makes the New, Properties and Verify handlers return early
 * instead of starting a second run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Editors;
using System.Runtime.Remoting.Channels;

using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// Summary description for ucDefTaskpad.
    /// </summary>
    public class ucDefTaskpad : ucBaseTaskpad
    {
        private System.Windows.Forms.Panel panelTop;
        internal System.Windows.Forms.Label lblCaption;
        internal System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.Panel panelTopLine;
        private System.Windows.Forms.Panel panelWelcome;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Panel panelTopLeft;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hidden toolbar that only serves as a store of tools; UpdateToolbar copies its items into
        /// the host toolbar.
        /// </summary>
        private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
        private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
        /// <summary>
        /// Hidden menu bar whose contextMenuParent items UpdateContextMenu copies into the host's
        /// folder context menu.
        /// </summary>
        private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
        private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuComponentProperties;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuSep1;
        private System.Windows.Forms.Panel panelLeft2;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button btnProperties;
        private System.Windows.Forms.Panel panelButton_sep2;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Panel panelButton_sep1;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Panel panelSep1;
        /// <summary>
        /// Main list. Columns are addressed by string keys (IMAGE, NAME, EMAIL, TYPE, JUNKENABLE,
        /// ACC_NAME, MBX_SERVER, JUNKCONFIG, SPAM_CHECK, ARCHIVE_CHECK), so renaming a key in
        /// InitializeComponent means changing every Cells[...] lookup in this class too.
        /// </summary>
        private Xceed.Grid.GridControl gridItems;
        private Xceed.Grid.Column colImage;
        private Xceed.Grid.Column colName;
        private Xceed.Grid.Column colType;
        /// <summary>
        /// Template for every data row: double-click on the first four cells opens properties, and
        /// right-click or the Apps key on most cells opens the item menu.
        /// </summary>
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.DataCell celldataRowTemplate1column1;
        private Xceed.Grid.DataCell celldataRowTemplate1column11;
        private Xceed.Grid.DataCell celldataRowTemplate1column12;
        private Xceed.Grid.DataCell celldataRowTemplate1column13;
        private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
        private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextmenuNewItem;
        private Xceed.Grid.Column colEmail;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolNewItem;
        /// <summary>
        /// Image list shared by the type-icon column and the two boolean columns, which pick fixed
        /// entries from it in the constructor.
        /// </summary>
        private System.Windows.Forms.ImageList imagelistItems;
        private Xceed.Grid.Column colJunkEnable;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
        private Xceed.Grid.DataCell celldataRowTemplate1column14;
        private Xceed.Grid.Column colAccName;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
        private Xceed.Grid.DataCell celldataRowTemplate1column15;
        private Xceed.Grid.Column colMbxServer;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column16;
        private Xceed.Grid.DataCell celldataRowTemplate1column16;
        private System.Windows.Forms.GroupBox groupAutoLicense;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.CheckBox chkAutoLicense;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblLicUsers;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblItems;
        /// <summary>
        /// Hidden menu bar for the per-item context menu; ShowItemContextMenu reparents it, shrinks
        /// it to zero size and moves it to the click point before dropping down its popup.
        /// </summary>
        private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
        private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemProperties;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep1;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemJunkEnable;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDelete;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep2;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
        private Xceed.Grid.Column colJunkConfig;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column17;
        private System.Windows.Forms.Button btnRefreshLinks;
        private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolRefresh;
        private Xceed.Grid.Column colSpam;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column18;
        private Xceed.Grid.DataCell celldataRowTemplate1column18;
        private Xceed.Grid.Column colArchive;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column19;
        private Xceed.Grid.DataCell celldataRowTemplate1column19;
        private Xceed.Grid.DataCell celldataRowTemplate1column17;
        
        /// <summary>
        /// Set to true after the first MAPI installation check, so the check runs at most once per
        /// control instance.
        /// </summary>
        private bool MapiLogonCheck = false;
        /// <summary>
        /// Result of that check; while false, the junk-mail menu item stays hidden and disabled.
        /// </summary>
        private bool MapiLogonCan = false;

        #region - Constructor -
        //============================================================================================================
        //						Constructor
        //============================================================================================================
        
        /// <summary>
        /// To create a new instance of this object. The statusbarEventHandler will be invoked for statusbar updates.
        /// </summary>
        /// <param name="statusbarEventHandler"></param>
        public ucDefTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
        {
            // Any failure during setup is shown in the exception dialog instead of being thrown,
            // so the control is still created, with whatever text was set before the failure.
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                // Restores sizes saved by SaveControlSize in Dispose, so layout changes persist
                // between sessions.
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                //set the StatusbarEventHandler
                this.StatusBarEvent = StatusbarEventHandler;

                //set resource strings
                lblCaption.Text = ResourceUtils.GetString("PP4_USERS_TASKPAD_LBLCAPTION");
                // Every designer placeholder text is replaced by a localized resource string here;
                // the texts typed in InitializeComponent never reach the screen.
                groupAutoLicense.Text = ResourceUtils.GetString("PP4_USERS_TASKPAD_GROUPAUTOLICENSE");
                chkAutoLicense.Text = ResourceUtils.GetString("PP4_USERS_TASKPAD_CHKAUTOLICENSE");
                lblLicUsers.Text = ResourceUtils.GetString("PP4_USERS_TASKPAD_LBLLICUSERS");
                // Stays empty until UpdateInformation writes the item count.
                lblItems.Text = "";

                // The IMAGE cell holds the raw TYPE integer, and this viewer turns that integer
                // into an icon from the image list.
                this.colImage.CellViewer = new Xceed.Grid.ImageViewer(this.imagelistItems);
                this.colName.Title = ResourceUtils.GetString("PP4_USERS_TASKPAD_COLNAME");
                this.colType.Title = ResourceUtils.GetString("PP4_USERS_TASKPAD_COLTYPE");
                this.colEmail.Title = ResourceUtils.GetString("PP4_USERS_TASKPAD_COLEMAIL");
                this.colJunkConfig.Title = ResourceUtils.GetString("PP4_USERS_TASKPAD_COLJUNKCONFIG");
                this.colSpam.Title = ResourceUtils.GetString("PP4_USERS_TASKPAD_COLSPAMCHECK");
                // A boolean viewer draws one of two fixed image-list entries, depending on whether
                // the SPAM_CHECK cell is true or false.
                this.colSpam.CellViewer = new Xceed.Grid.ImageViewerBool(this.imagelistItems, 10, 11);
                this.colArchive.Title = ResourceUtils.GetString("PP4_USERS_TASKPAD_COLARCHIVE");
                // Same two images for the archive column, so both flag columns look alike.
                this.colArchive.CellViewer = new Xceed.Grid.ImageViewerBool(this.imagelistItems, 10, 11);

                // Button captions come from resources; the Verify button reuses the caption key
                // for a user check, not a generic refresh.
                btnNew.Text = ResourceUtils.GetString("BTN_ADD");
                btnDel.Text = ResourceUtils.GetString("BTN_REMOVE");
                btnProperties.Text = ResourceUtils.GetString("BTN_PROPERTIES");
                btnRefreshLinks.Text = ResourceUtils.GetString("BTN_VERIFYUSERS");

                // Menu captions are set here, before any menu opens; PoppingContextMenu and
                // ShowItemContextMenu only change visibility.
                contextmenuNewItem.Text = ResourceUtils.GetString("PP4_USERS_TASKPAD_MENU_NEWITEM");
                contextMenuComponentProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");
                contextMenuItemProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_PROPERTIES");
                contextMenuItemJunkEnable.Text = ResourceUtils.GetString("ALLFORMS_MENU_JUNKENABLE");
                contextMenuItemDelete.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
                contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");
            }
            catch (Exception er)
            {
                // No folder is available yet during construction, so the dialog is built without a
                // component.
                frmException frmError = new frmException(er);
                frmError.ShowDialog();
            }
        }
        #endregion
        #region - Dispose -
        //============================================================================================================
        //						Dispose
        //============================================================================================================
        protected override void Dispose( bool disposing )
        {
            try
            {
                if( disposing )
                {
                    // Sizes are saved before the child components are disposed, while the controls
                    // still report their final dimensions.
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                    // components holds the designer-created bars and the image list; it is null
                    // only if InitializeComponent failed early.
                    if (components != null) 
					{
						components.Dispose();
					}
				}

				
				base.Dispose( disposing );
			}
			catch (Exception er)
			{
                // Errors while disposing are reported, not rethrown, so closing the host keeps
                // going.
                frmException frmError = new frmException(er, Folder.Component);
				frmError.ShowDialog();
            }
		}
		#endregion

        #region - Inherited Methods -
        //============================================================================================================
        //						Inherited Methods - Don't change these method, except you know what you are doing!!!
        //============================================================================================================

        /// <summary>
        /// Updates the security for the group
        /// </summary>
        public override void UpdateSecurity()
        {
            try
            {
                // The rights stored here are read by every later handler (buttons, menus,
                // selection changes), so this call has to come before any of them act.
                this.Rights = Folder.GetFolderRights();

                // Toolbar tools follow the rights: New needs Create, folder properties need Owner.
                this.toolNewItem.Visible = Rights.Create;
                this.toolSep1.Visible = Rights.Create;
                this.toolFolderProperties.Visible = Rights.Owner;

                // Properties and Delete need both a selection and the matching right;
                // gridItems_SelectedRowsChanged applies the same rule whenever the selection
                // changes.
                this.btnProperties.Enabled = gridItems.SelectedRows.Count > 0 && Rights.Edit;
                this.btnDel.Enabled = gridItems.SelectedRows.Count > 0 && Rights.Delete;
                // Changing auto-licensing and verifying users both need the Edit right.
                this.chkAutoLicense.Enabled = Rights.Edit;
                this.btnRefreshLinks.Enabled = Rights.Edit;

                //clear the grid
                this.gridItems.DataRows.Clear();
                this.lblItems.Text = "";

                // When the system parameter is 1, the spam and archive columns follow the license
                // type: Enterprise shows both, AntiSpam shows only spam, Archiving shows only
                // archive. Any other value leaves the columns as the designer set them, hidden.
                if (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_SHOW_V5_OPTIONS", 0) == 1)
                {
                    this.colSpam.Visible = Folder.Component.Computer.LicenseType == PP_LicenseTypeEnum.AntiSpam || Folder.Component.Computer.LicenseType == PP_LicenseTypeEnum.Enterprise;
                    this.colArchive.Visible = Folder.Component.Computer.LicenseType == PP_LicenseTypeEnum.Archiving|| Folder.Component.Computer.LicenseType == PP_LicenseTypeEnum.Enterprise;
                }
            }
            catch (Exception er)
            {
                frmException frmError = new frmException(er, Folder.Component);
                frmError.ShowDialog();
            }
        }

        /// <summary>
        /// Updates the toolbar for the group
        /// </summary>
        /// <param name="toolbar"></param>
        public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
        {
            try
            {
                // Appends each tool by index; the host toolbar's existing items are left in place.
                for (int i = 0; i < this.smartToolBar1.Items.Count; i++)
                {
                    toolbar.Items.Add(this.smartToolBar1.Items[i]);
                }
            }
            catch (Exception er)
            {
                frmException frmError = new frmException(er, Folder.Component);
                frmError.ShowDialog();
            }
        }

        /// <summary>
        /// Updates the context menu for the group.
        /// </summary>
        /// <param name="contextMenu"></param>
        public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu)
        {
            try
            {
                // The host menu is cleared first, so after this it holds only the three items
                // copied from contextMenuParent.
                contextMenu.Items.Clear();

                // Copies New item, its separator and component properties, in that order.
                for (int i = 0; i < this.contextMenuParent.Items.Count; i++)
                {
                    contextMenu.Items.Add(this.contextMenuParent.Items[i]);
                }
            }
            catch (Exception er)
            {
                frmException frmError = new frmException(er, Folder.Component);
                frmError.ShowDialog();
            }
        }

        /// <summary>
        /// Fired when the context menu is popping up
        /// </summary>
        public override void PoppingContextMenu()
        {
            try
            {
                // Runs each time the folder menu opens, so its items follow the current rights and
                // not the rights at copy time.
                contextmenuNewItem.Visible = Rights.Create;
                contextMenuSep1.Visible = Rights.Create;
                contextMenuComponentProperties.Visible = Rights.Owner;
            }
            catch (Exception er)
            {
                frmException frmError = new frmException(er, Folder.Component);
                frmError.ShowDialog();
            }
        }

        /// <summary>
        /// Updates the folder with the new information, this function will be called when a new 
        /// folder is selected or when the previous folder displayed is updated.
        /// </summary>
        public override void UpdateInformation()
        {
            // Records whether BeginInit is open, so the finally block can call EndInit if an
            // exception leaves the grid mid-update.
            bool gridInit = false;
            try
            {
                // While Loading is true, the checkbox handler does not store a value and the
                // button handlers return early.
                this.Loading = true;

                this.lblCaption.Text = Folder.Name;
                this.lblDesc.Text = Folder.Description;
                this.lblItems.Text = "";

                // Only the exact string "1" checks the box; a missing parameter defaults to "0",
                // so the box stays unchecked.
                chkAutoLicense.Checked = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_USERS_AUTOLICENSE", "0").Equals("1");

                // Lets the caption and description repaint before the slower table read starts.
                Application.DoEvents();

                //reselect any selected items in the gridview
                Hashtable htSelected = new Hashtable();
                // Keeps the USER_ID of each selected row so the same users can be selected again
                // after the reload; the Contains test skips duplicate keys, which Hashtable.Add
                // would reject.
                foreach (Xceed.Grid.DataRow row in this.gridItems.SelectedRows)
                {
                    if (!htSelected.Contains(row.Tag))
                    {
                        htSelected.Add(row.Tag, 0);
                    }
                }

                //load all objects within the folder
                this.gridItems.DataRows.Clear();

                // Pumps messages once more so the empty grid is drawn before loading.
                Application.DoEvents();

                // Batches the row additions, which are closed again by EndInit below or in the
                // finally block.
                this.gridItems.BeginInit();
                gridInit = true;

                // Counts rows loaded so far, for the progress percentage on the status bar.
                this.DummyCtr1 = 0;

                //users
                if (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_SHOW_V5_OPTIONS", 0) == 1)
                {
                    CodeBase.Data4 data4Users = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS");
                    // The error state is read from the shared codebase object after opening; on
                    // error the data-error dialog is shown and loading stops.
                    if (Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        Utils.frmDataError frmError = new Utils.frmDataError(Folder.Component.Computer.Codebase);
                        frmError.ShowDialog();
                        frmError.Dispose();
                        return;
                    }

                    CodeBase.Field4 fieldID = new CodeBase.Field4(data4Users, "USER_ID");
                    CodeBase.Field4 fieldName = new CodeBase.Field4(data4Users, "NAME");
                    CodeBase.Field4 fieldEmail = new CodeBase.Field4(data4Users, "EMAIL");
                    CodeBase.Field4 fieldType = new CodeBase.Field4(data4Users, "TYPE");
                    CodeBase.Field4 fieldAccName = new CodeBase.Field4(data4Users, "ACC_NAME");
                    CodeBase.Field4 fieldMbxServer = new CodeBase.Field4(data4Users, "MBX_SERVER");
                    CodeBase.Field4 fieldJunkEnable = new CodeBase.Field4(data4Users, "JUNKENABLE");

                    // The options table is opened with the same error check, and it is only needed
                    // in this branch.
                    CodeBase.Data4 data4UsersOptions = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USER_OPTIONS");
                    if (Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        Utils.frmDataError frmError = new Utils.frmDataError(Folder.Component.Computer.Codebase);
                        frmError.ShowDialog();
                        frmError.Dispose();
                        return;
                    }

                    CodeBase.Field4 fieldSpam = new CodeBase.Field4(data4UsersOptions, "EX_SPAM");
                    CodeBase.Field4 fieldArchive = new CodeBase.Field4(data4UsersOptions, "EX_ARCH");
                    // Selects the primary-key index so that seek below looks up options by
                    // USER_ID.
                    data4UsersOptions.select("TAG_PK");

                    // Walks PP4_USERS in physical order from the first record; eof returns nonzero
                    // once past the last record.
                    data4Users.top();
                    while (data4Users.eof() == 0)
                    {
                        Xceed.Grid.DataRow row = this.gridItems.DataRows.AddNew();

                        // The raw type code is stored so the image viewer can pick the icon by
                        // that integer.
                        row.Cells["IMAGE"].Value = fieldType.getInt();
                        // Maps type codes to one of five captions, following the case labels: 0, 7
                        // and 9 read as user, 1 and 8 as group, 2 as contact, 3 as public folder,
                        // and every other code as other.
                        switch (fieldType.getInt())
                        {
                            case 0: //User
                            case 7: //Public
                            case 9: //Shared Mailbox
                                row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_USER");
                                break;
                            case 1: //Group
                            case 8: //Distro
                                row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_GROUP");
                                break;
                            case 2: //Contacts
                                row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_CONTACT");
                                break;
                            case 3: //Sites
                                row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_PUBFOLDER");
                                break;
                            default:
                                row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_OTHER");
                                break;
                        }

                        row.Cells["NAME"].Value = fieldName.str();
                        row.Cells["EMAIL"].Value = fieldEmail.str();
                        row.Cells["ACC_NAME"].Value = fieldAccName.str();
                        row.Cells["MBX_SERVER"].Value = fieldMbxServer.str();
                        // Stored as a real bool because ShowItemContextMenu, the junk-enable
                        // handler and btnDel_Click all cast this cell with (Boolean).
                        row.Cells["JUNKENABLE"].Value = fieldJunkEnable.getInt() == 1 ? true : false;

                        // Three results for the junk column. A type 0 row with non-empty account
                        // name, mailbox server and email shows configured when JUNKENABLE is 1 and
                        // not configured otherwise. Any other row, for example type 9 or one with
                        // an empty server, shows not applicable whatever the flag is.
                        if (fieldJunkEnable.getInt() == 1 && fieldAccName.str().Length > 0 && fieldMbxServer.str().Length > 0 && fieldEmail.str().Length > 0 && fieldType.getInt() == 0)
                        {
                            row.Cells["JUNKCONFIG"].Value = ResourceUtils.GetString("PP4_USERS_TASKPAD_DESC_JUNKCONFIG");    //config
                        }
                        else if (fieldJunkEnable.getInt() != 1 && fieldAccName.str().Length > 0 && fieldMbxServer.str().Length > 0 && fieldEmail.str().Length > 0 && fieldType.getInt() == 0)
                        {
                            row.Cells["JUNKCONFIG"].Value = ResourceUtils.GetString("PP4_USERS_TASKPAD_DESC_JUNKNOTCONFIG");    //not config
                        }
                        else
                        {
                            row.Cells["JUNKCONFIG"].Value = ResourceUtils.GetString("PP4_USERS_TASKPAD_DESC_JUNKNA");                //n/a
                        }

                        // A zero result from seek is treated as a match. The flag cell is true
                        // when the option field is 0 and false for any other value; a user with no
                        // options record gets true in both cells.
                        if (data4UsersOptions.seek(fieldID.getInt()) == 0)
                        {
                            row.Cells["SPAM_CHECK"].Value = fieldSpam.getInt() == 0;
                            row.Cells["ARCHIVE_CHECK"].Value = fieldArchive.getInt() == 0;
                        }
                        else
                        {
                            row.Cells["SPAM_CHECK"].Value = true;
                            row.Cells["ARCHIVE_CHECK"].Value = true;
                        }

                        // USER_ID in Tag is the only link from a grid row back to its record;
                        // reselection, delete, properties and junk enabling all rely on it.
                        row.Tag = fieldID.getInt();
                        // Commits the new row so it joins the grid's data rows.
                        row.EndEdit();

                        // The counter goes up before the call, so the first row reports 1 of
                        // recCount and the last reports recCount of recCount.
                        UpdateStatusbar(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), MiscUtils.GetPercentage(++DummyCtr1, Convert.ToInt32(data4Users.recCount())));
                        data4Users.skip(1);
                    }
                    // Both tables are closed after the loop so the next caller opens them fresh.
                    data4UsersOptions.close();
                    data4Users.close();
                }
                else
                {
                    // Same load without the options table; SPAM_CHECK and ARCHIVE_CHECK get no
                    // value here, and their columns stay hidden unless UpdateSecurity showed them.
                    CodeBase.Data4 data4Users = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS");
                    if (Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        Utils.frmDataError frmError = new Utils.frmDataError(Folder.Component.Computer.Codebase);
                        frmError.ShowDialog();
                        frmError.Dispose();
                        return;
                    }

                    CodeBase.Field4 fieldID = new CodeBase.Field4(data4Users, "USER_ID");
                    CodeBase.Field4 fieldName = new CodeBase.Field4(data4Users, "NAME");
                    CodeBase.Field4 fieldEmail = new CodeBase.Field4(data4Users, "EMAIL");
                    CodeBase.Field4 fieldType = new CodeBase.Field4(data4Users, "TYPE");
                    CodeBase.Field4 fieldAccName = new CodeBase.Field4(data4Users, "ACC_NAME");
                    CodeBase.Field4 fieldMbxServer = new CodeBase.Field4(data4Users, "MBX_SERVER");
                    CodeBase.Field4 fieldJunkEnable = new CodeBase.Field4(data4Users, "JUNKENABLE");

                    data4Users.top();
                    while (data4Users.eof() == 0)
                    {
                        Xceed.Grid.DataRow row = this.gridItems.DataRows.AddNew();

                        row.Cells["IMAGE"].Value = fieldType.getInt();
                        switch (fieldType.getInt())
                        {
                            case 0: //User
                            case 7: //Public
                            case 9: //Shared Mailbox
                                row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_USER");
                                break;
                            case 1: //Group
                            case 8: //Distro
                                row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_GROUP");
                                break;
                            case 2: //Contacts
                                row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_CONTACT");
                                break;
                            case 3: //Sites
                                row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_PUBFOLDER");
                                break;
                            default:
                                row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_OTHER");
                                break;
                        }

                        row.Cells["NAME"].Value = fieldName.str();
                        row.Cells["EMAIL"].Value = fieldEmail.str();
                        row.Cells["ACC_NAME"].Value = fieldAccName.str();
                        row.Cells["MBX_SERVER"].Value = fieldMbxServer.str();
                        row.Cells["JUNKENABLE"].Value = fieldJunkEnable.getInt() == 1 ? true : false;

                        if (fieldJunkEnable.getInt() == 1 && fieldAccName.str().Length > 0 && fieldMbxServer.str().Length > 0 && fieldEmail.str().Length > 0 && fieldType.getInt() == 0)
                        {
                            row.Cells["JUNKCONFIG"].Value = ResourceUtils.GetString("PP4_USERS_TASKPAD_DESC_JUNKCONFIG");    //config
                        }
                        else if (fieldJunkEnable.getInt() != 1 && fieldAccName.str().Length > 0 && fieldMbxServer.str().Length > 0 && fieldEmail.str().Length > 0 && fieldType.getInt() == 0)
                        {
                            row.Cells["JUNKCONFIG"].Value = ResourceUtils.GetString("PP4_USERS_TASKPAD_DESC_JUNKNOTCONFIG");    //not config
                        }
                        else
                        {
                            row.Cells["JUNKCONFIG"].Value = ResourceUtils.GetString("PP4_USERS_TASKPAD_DESC_JUNKNA");                //n/a
                        }

                        // Same USER_ID tag as in the other branch, so later handlers work the same
                        // in both modes.
                        row.Tag = fieldID.getInt();
                        row.EndEdit();

                        UpdateStatusbar(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), MiscUtils.GetPercentage(++DummyCtr1, Convert.ToInt32(data4Users.recCount())));
                        data4Users.skip(1);
                    }
                    // Only the users table was opened in this branch.
                    data4Users.close();
                }

                // Ends the batch and clears the flag so the finally block doesn't call EndInit a
                // second time.
                this.gridItems.EndInit();
                gridInit = false;

                // Starts from no selection, then adds back each row whose USER_ID was selected
                // before the reload; users deleted in the meantime simply don't come back.
                this.gridItems.SelectedRows.Clear();
                foreach (Xceed.Grid.DataRow row in this.gridItems.DataRows)
                {
                    if (htSelected.ContainsKey(row.Tag))
                    {
                        // Loading is cleared around each reselection and set again afterwards, so
                        // any handler that skips work while Loading is true still sees these
                        // selection changes.
                        this.Loading = false;
                        this.gridItems.CurrentRow = row;
                        this.gridItems.SelectedRows.Add(row);
                        this.Loading = true;
                    }
                }
                // The grid is scrolled to the top only when nothing was selected before; otherwise
                // the last reselected row stays current.
                if (htSelected.Count == 0)
                {
                    this.gridItems.Scroll(Xceed.Grid.ScrollDirection.Top);
                }

                // The count is taken after loading, so it includes every record read from
                // PP4_USERS.
                this.lblItems.Text = ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", gridItems.DataRows.Count.ToString());
                // An empty text with 0 progress resets the status bar after loading.
                UpdateStatusbar("", 0);

                this.Loading = false;
            }
            catch (Exception er)
            {
                frmException frmError = new frmException(er, Folder.Component);
                frmError.ShowDialog();
            }
            finally
            {
                // Balances BeginInit when an exception jumped past the normal EndInit.
                if (gridInit)
                {
                    this.gridItems.EndInit();
                }
                // Cleared on every exit, including the early returns after data errors, so the
                // buttons are not left blocked.
                this.Loading = false;
            }
        }

        /// <summary>
        /// Updates the selected item.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="progress"></param>
        private void UpdateStatusbar(string text, int progress)
        {
            try
            {
                // Raises the host's status-bar delegate late-bound, passing this control and the
                // text and percentage.
                this.StatusBarEvent.DynamicInvoke(this, new PP_StatusBarUpdateEventArgs(text, progress));    //statusbar update
            }
            catch (Exception er)
            {
                frmException frmError = new frmException(er, Folder.Component);
                frmError.ShowDialog();
            }
        }
        #endregion

        #region - User Interface Code & Events -
        //============================================================================================================
        //						User Interface code & Events
        //============================================================================================================
        #region Context menu
        //show the contextmenu for the items
        private void ShowItemContextMenu(object sender, Point pt)
        {
            try
            {
                // A cell sender means the menu came from a row (mouse or key on a cell); any other
                // sender means the grid body itself.
                if (sender is Xceed.Grid.DataCell)
                {
                    Xceed.Grid.DataCell dataCell = (Xceed.Grid.DataCell)sender;

                    // Right-clicking a row outside the current selection replaces the selection
                    // with that row; right-clicking inside a multi-selection keeps all selected
                    // rows.
                    if (!((Xceed.Grid.Row)dataCell.ParentRow).IsSelected)
                    {
                        this.gridItems.SelectedRows.Clear();
                    }

                    if (this.gridItems.SelectedRows.Count == 0)
                    {
                        this.gridItems.SelectedRows.Add((Xceed.Grid.Row)dataCell.ParentRow);
                    }

                    // The clicked row also becomes the current row, so keyboard focus follows the
                    // menu's target.
                    gridItems.CurrentRow = (Xceed.Grid.Row)dataCell.ParentRow;

                    // The point is relative to the cell, so it is changed to screen and then to
                    // this control's coordinates, where the menu bar is placed.
                    pt = dataCell.PointToScreen(pt);
                    pt = this.PointToClient(pt);
                }
                else
                {
                    // A point from the grid itself is converted from grid coordinates the same
                    // way.
                    pt = gridItems.PointToScreen(pt);
                    pt = this.PointToClient(pt);
                }

                //show other items
                contextMenuItemProperties.Visible = gridItems.SelectedRows.Count > 0 && Rights.Edit;
                contextMenuItemSep1.Visible = gridItems.SelectedRows.Count > 0 && Rights.Edit;


                // True if at least one selected row is not yet junk-enabled and has account name,
                // mailbox server and email; one such row is enough to enable the menu item.
                bool JunkConfig = false;
                if (gridItems.SelectedRows.Count > 0 && Rights.Edit)
                {
                    foreach (Xceed.Grid.DataRow row in this.gridItems.SelectedRows)
                    {
                        if (!(Boolean)row.Cells["JUNKENABLE"].Value && row.Cells["ACC_NAME"].Value.ToString().Length > 0 && row.Cells["MBX_SERVER"].Value.ToString().Length > 0 && row.Cells["EMAIL"].Value.ToString().Length > 0)
                        {
                            JunkConfig = true;
                            break;
                        }
                    }
                }

                //if the MAPI object isn't installed, don't show this
                if (!MapiLogonCheck)
                {
                    Monitoring Mon = new Monitoring();
                    MapiLogonCan = Mon.MapiInstalled();
                    MapiLogonCheck = true;
                }

                //check what can be done with their users
                contextMenuItemJunkEnable.Enabled = !MapiLogonCan ? false : JunkConfig;
                // The item appears only with MAPI installed, a selection and the Edit right, so it
                // can be visible but disabled when every selected row is already enabled.
                contextMenuItemJunkEnable.Visible = MapiLogonCan && gridItems.SelectedRows.Count > 0 && Rights.Edit;
                contextMenuItemDelete.Visible = gridItems.SelectedRows.Count > 0 && Rights.Delete;
                contextMenuItemSep2.Visible = gridItems.SelectedRows.Count > 0 && Rights.Delete;

                // The hidden menu bar is made a child of this control with zero size, so only its
                // dropdown shows on screen.
                this.contextMenuBarItems.Parent = this;
                this.contextMenuBarItems.Dock = DockStyle.None;
                this.contextMenuBarItems.Left = 0;
                this.contextMenuBarItems.Top = 0;
                this.contextMenuBarItems.Width = 0;
                this.contextMenuBarItems.Height = 0;

                this.contextMenuItemParent.FitHeightToLayout = false;
                this.contextMenuItemParent.FitWidthToLayout = false;
                // The parent item itself is hidden; OpenDropDown still opens its popup at the
                // bar's position.
                this.contextMenuItemParent.Visible = false;
                // The bar's top-left corner is placed at the converted point, which sets where the
                // popup opens.
                this.contextMenuBarItems.Left = pt.X;
                this.contextMenuBarItems.Top = pt.Y;

                this.contextMenuItemParent.OpenDropDown();
            }
            catch (Exception er)
            {
                frmException frmError = new frmException(er);
                frmError.ShowDialog();
            }
        }
        #endregion
        #region gridItems Events
        private void gridItems_SelectedRowsChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rule as in UpdateSecurity: Delete and Properties need a selection and the
                // matching right.
                this.btnDel.Enabled = gridItems.SelectedRows.Count > 0 && Rights.Delete;
                this.btnProperties.Enabled = gridItems.SelectedRows.Count > 0 && Rights.Edit;
            }
            catch (Exception er)
            {
                frmException frmError = new frmException(er, Folder.Component);
                frmError.ShowDialog();
            }
        }

        #region - Context Handling -
        private void gridItems_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The Apps key opens the menu at the grid's own Left and Top; when the sender is a
                // cell, ShowItemContextMenu treats that point as relative to the cell.
                if (e.KeyCode == Keys.Apps)
                {
                    ShowItemContextMenu(sender, new Point(this.gridItems.Left, this.gridItems.Top));
                }
            }
            catch (Exception er)
            {
                frmException frmError = new frmException(er);
                frmError.ShowDialog();
            }
        }

        private void gridItems_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the right button opens the menu; the mouse position is relative to the
                // sender, whether that is a cell or the grid.
                if (e.Button == MouseButtons.Right)
                {
                    ShowItemContextMenu(sender, new Point(e.X, e.Y));
                }
            }
            catch (Exception er)
            {
                frmException frmError = new frmException(er);
                frmError.ShowDialog();
            }
        }
        #endregion
        #endregion
        #region ContextMenu Events
        //new folder
        private void contextMenuNewFolder_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {

                // When the subfolder is created, the last child of the folder node is selected in
                // the tree.
                if (Rights.Owner && Folder.CreateSubFolder())
                {
                    Folder.FolderNode.ParentSmartControl.SelectedItem = Folder.FolderNode.Items[Folder.FolderNode.Items.Count - 1];
                }
            }
            catch (Exception er)
            {
                frmException frmError = new frmException(er, Folder.Component);
                frmError.ShowDialog();
            }
        }

        //open folder properties
        private void contextMenuComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                // Caption and description are redrawn only when the properties dialog reports a
                // change.
                if (Rights.Owner && Folder.Component.ComponentProperties())
                {
                    this.lblCaption.Text = Folder.Name;
                    this.lblDesc.Text = Folder.Description;
                }
            }
            catch (Exception er)
            {
                frmException frmError = new frmException(er, Folder.Component);
                frmError.ShowDialog();
            }
        }

        //new item
        private void contextmenuNewItem_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            // The toolbar tool and the menu item both reuse the button handler, so the Loading
            // guard and the rights check apply to them as well.
            this.btnNew_Click(sender, new EventArgs());
        }

        //open object properties
        private void contextMenuItemProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            this.btnProperties_Click(sender, new EventArgs());
        }

        //yes, this DELETES the object, based on ID
        private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            this.btnDel_Click(sender, new EventArgs());
        }

        //refresh the folder
        private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            // The refresh tool and the menu item both reload through the same path as a folder
            // change.
            UpdateInformation();
        }

        private void contextMenuItemJunkEnable_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            // Nothing runs unless rows are selected and the Edit right is held, even if the menu
            // item was somehow reached.
            if (this.gridItems.SelectedRows.Count > 0 && Rights.Edit)
            {
                // One progress step per selected row, whether that row is processed or skipped.
                ProgressFormEx progress = new ProgressFormEx(this.FindForm(), "", this.gridItems.SelectedRows.Count, true);

                CodeBase.Data4 data4Users = null;
                try
                {
                    data4Users = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS");
                    if (Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        Utils.frmDataError frmError = new Utils.frmDataError(Folder.Component.Computer.Codebase);
                        frmError.ShowDialog();
                        frmError.Dispose();
                        return;
                    }

                    CodeBase.Field4 fieldJunkEnable = new CodeBase.Field4(data4Users, "JUNKENABLE");
                    // The primary-key tag is selected so seek can find the record for a row's
                    // USER_ID.
                    CodeBase.Tag4 tagUser = new CodeBase.Tag4(data4Users, "TAG_PK");
                    data4Users.select(tagUser);

                    try
                    {
                        Monitoring monitor = null;
                        IChannel chn = null;
                        string errtxt = "";
                        
                        // A local computer, or the parameter at its default of 1, uses a
                        // Monitoring object in this process; otherwise a remote object is fetched
                        // over remoting, and chn keeps that channel so it can be closed
                        // afterwards.
                        if (Folder.Component.Computer.IsLocal || DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_JUNKEMAIL_LOGON_REMOTLEY", 1) == 1)
                        {
                            monitor = new Monitoring();
                        }
                        else
                        {
                            if (!RemotingUtils.GetRemoteMonitorObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out monitor, out chn, out errtxt))
                            {
                                // On a connection failure, Cancel ends the operation; OK carries
                                // on into the loop.
                                if (MessageBox.Show(this, ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, errtxt), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
                                {
                                    progress.CloseIt();
                                    return;
                                }
                            }
                        }

                        // Rows already enabled, or missing an account name or mailbox server, are
                        // skipped without a progress step.
                        foreach (Xceed.Grid.DataRow row in this.gridItems.SelectedRows)
                        {
                            if (!(Boolean)row.Cells["JUNKENABLE"].Value && row.Cells["ACC_NAME"].Value.ToString().Length > 0 && row.Cells["MBX_SERVER"].Value.ToString().Length > 0)
                            {
                                progress.UpdateMessage(ResourceUtils.GetString("PP4_USERS_WIZARD_STEP2_ENABLEJUNKMAIL_ENABLING", row.Cells["EMAIL"].Value.ToString()));

                                // The first try uses empty credentials; only after a failure and a
                                // Retry does the login dialog supply an account name and password
                                // for the next pass.
                                string accName = "";
                                string accPassword = "";
                                bool failed = false;
                                // Retry loop for one mailbox: success breaks out after saving the
                                // flag, and Abort, Ignore or a cancelled login set failed and
                                // break out.
                                while (true)
                                {  //we have a user we can enable the junkmail for, let's do it
                                    //log params for debugging!
                                    LogUtils.LogToFile("Junk folder: User:" + row.Cells["EMAIL"].Value);
                                    LogUtils.LogToFile("Junk folder: Server:" + row.Cells["MBX_SERVER"].Value);

                                    // Any existing rule with the configured name is deleted before
                                    // enabling; the result of this call is not checked, and errtxt
                                    // is overwritten by the next call.
                                    monitor.DeleteJunkMailFolder(row.Cells["MBX_SERVER"].Value.ToString(),
                                                                                 accName,
                                                                                 accPassword, 
                                                                                 row.Cells["EMAIL"].Value.ToString(),
                                                                                 DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_JUNKMAIL_RULE_NAME", "Policy Patrol Anti-Spam"), out errtxt);

                                    // Folder name, rule name and rule condition come from system
                                    // parameters, each with a built-in default.
                                    if (!monitor.EnableJunkMailFolder(row.Cells["MBX_SERVER"].Value.ToString(),
                                                                      accName,
                                                                      accPassword,
                                                                      row.Cells["EMAIL"].Value.ToString(),
                                                                      DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_JUNKFOLDER_NAME", "Junk E-mail"),
                                                                      DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_JUNKMAIL_RULE_NAME", "Policy Patrol Anti-Spam"),
                                                                      DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_JUNKMAIL_RULE_CONDITION", "X-PPSPAM"), out errtxt))
                                    {
                                        LogUtils.LogToFile(PP_LogTypeEnum.Error, "Junk folder: Failed to enable. Error:" + errtxt);

                                        //show the msgbox to let the admin know 
                                        progress.Hide();
                                        Application.DoEvents();

                                        MailBoxLogin login = new MailBoxLogin();
                                        DialogResult answer = MessageBox.Show(this, ResourceUtils.GetString("PP4_USERS_WIZARD_STEP2_ENABLEJUNKMAIL_ERR_FAILEDTOENABLE", row.Cells["EMAIL"].Value.ToString(), errtxt), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
                                        // Abort also cancels the remaining rows through the
                                        // progress form, while Ignore fails only this row and
                                        // moves on.
                                        if (answer == DialogResult.Abort)
                                        {
                                            progress.Cancel = true;
                                        }
                                        if (answer != DialogResult.Retry)
                                        {
                                            failed = true;
                                            break;
                                        }

                                        //show the mailbox login dialog
                                        login.UserName = accName;
                                        if (login.ShowDialog(this.FindForm()) == DialogResult.OK)
                                        {
                                            accName = login.UserName;
                                            accPassword = login.Password;
                                            progress.Show();
                                        }
                                        else
                                        {
                                            failed = true;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // On success the USER_ID is looked up, and JUNKENABLE is
                                        // set to 1 only when the record is found; the table is
                                        // locked only for that write.
                                        if (data4Users.seek(row.Tag.ToString()) == 0)
                                        {
                                            data4Users.lockAll();
                                            fieldJunkEnable.assignInt(1);
                                            data4Users.unlock();
                                        }
                                        break;
                                    }
                                }
                                // After a failure the progress window that was hidden for the
                                // dialogs is shown again.
                                if (failed)
                                {
                                    progress.Show();
                                    Application.DoEvents();
                                }

                                // A cancel from Abort, or one made on the progress form, stops the
                                // loop after the current row has been counted.
                                progress.StepStatus();
                                if (progress.Cancel)
                                {
                                    break;
                                }
                            }
                        }

                        // chn is set only for a remote monitor, so this closes the channel only in
                        // that case.
                        if (chn != null)
                        {
                            RemotingUtils.CloseMonitoringObject(chn, out errtxt);
                        }
                    }
                    catch (Exception errEnable)
                    {
                        // Errors from setting up the monitor or from the loop are shown as a
                        // message, and the users table is still closed after it.
                        MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP2_ENABLEJUNKMAIL_ERR_FAILEDTOENABLE_OTHER", errEnable.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    data4Users.close();
                }
                catch (Exception er)
                {
                    frmException frmError = new frmException(er, Folder.Component);
                    frmError.ShowDialog();
                }

                // The grid is reloaded after the progress window closes, so the JUNKENABLE flags
                // and the junk column show the new state.
                progress.CloseIt();

                this.UpdateInformation();
            }
        }

        #endregion

        private void btnNew_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The Loading guard blocks a second start while a wizard or a reload is running.
                if (this.Loading)
                {
                    return;
                }
                this.Loading = true;

                // The grid is reloaded only when the wizard reports success; UpdateInformation
                // clears Loading itself, and the next line clears it again in both cases.
                if (Rights.Create && Folder.NewItemWizard(""))
                {
                    UpdateInformation();
                }
                
                this.Loading = false;
            }
            catch (Exception er)
            {
                frmException frmError = new frmException(er, Folder.Component);
                frmError.ShowDialog();
            }
        }

        //delete
        private void btnDel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The conditions are checked left to right, so the confirmation box appears only
                // when rows are selected and Delete is allowed.
                if (this.gridItems.SelectedRows.Count > 0 && Rights.Delete && MessageBox.Show(this, ResourceUtils.GetString("PP4_USERS_TASKPAD_DELETE_CONFIRM"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The progress form takes one step per selected row.
                    ProgressFormEx progress = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_DELETING"), this.gridItems.SelectedRows.Count, false);

                    Monitoring monitor = null;
                    IChannel chn = null;

                    string errtxt = "";
                    // Unlike junk enabling, the local monitor is used only for a local computer,
                    // with no system parameter to override it.
                    if (Folder.Component.Computer.IsLocal)
                    {
                        monitor = new Monitoring();
                    }
                    else
                    {
                        if (!RemotingUtils.GetRemoteMonitorObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out monitor, out chn, out errtxt))
                        {
                            if (MessageBox.Show(this, ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, errtxt), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
                            {
                                progress.CloseIt();
                                return;
                            }
                        }
                    }


                    // The users table and the proxy table are both opened before any record is
                    // deleted.
                    CodeBase.Data4 data4Users = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS");
                    if (Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        Utils.frmDataError frmError = new Utils.frmDataError(Folder.Component.Computer.Codebase);
                        frmError.ShowDialog();
                        frmError.Dispose();
                        return;
                    }

                    CodeBase.Data4 data4Proxy = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS_PROXY");
                    if (Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        Utils.frmDataError frmError = new Utils.frmDataError(Folder.Component.Computer.Codebase);
                        frmError.ShowDialog();
                        frmError.Dispose();
                        return;
                    }

                    foreach (Xceed.Grid.DataRow row in this.gridItems.SelectedRows)
                    {
                        // Only rows with junk mail enabled need their rule removed from the
                        // mailbox first; a missing rule or any other error is ignored and the
                        // delete goes on.
                        if ((Boolean)row.Cells["JUNKENABLE"].Value)
                        {
                            try
                            {
                                monitor.DeleteJunkMailFolder(row.Cells["MBX_SERVER"].Value.ToString(),
                                                             row.Cells["EMAIL"].Value.ToString(),
                                                             DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_JUNKMAIL_RULE_NAME", "Policy Patrol Anti-Spam"), out errtxt);
                            }
                            catch { } //doesn't matter if the rule isn't found
                        }

                        // Records are removed by a USER_ID filter, so both the user and its proxy
                        // entries go; the false argument is passed through to DeleteFromTable.
                        DataUtils.DeleteFromTable(data4Users, "USER_ID=" + row.Tag.ToString(), false);
                        DataUtils.DeleteFromTable(data4Proxy, "USER_ID=" + row.Tag.ToString(), false);

                        progress.StepStatus();
                    }
                    // Pack runs once after the loop, physically removing the deleted records from
                    // both tables in one pass.
                    data4Users.pack();
                    data4Proxy.pack();
                    data4Users.close();
                    data4Proxy.close();

                    //remove the deleted users from the grid
                    while (this.gridItems.SelectedRows.Count > 0)
                    {
                        this.gridItems.SelectedRows[0].Remove();
                    }

                    //check if there aren't any users left
                    if (gridItems.DataRows.Count == 0)
                    {
                        CodeBase.Data4 data4AutoLicense = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_AUTOLICENSE");
                        if (Folder.Component.Computer.Codebase.errorCode != 0)
                        {
                            Utils.frmDataError frmError = new Utils.frmDataError(Folder.Component.Computer.Codebase);
                            frmError.ShowDialog();
                            frmError.Dispose();
                            return;
                        }
                        data4AutoLicense.lockAll();
                        data4AutoLicense.zap();
                        data4AutoLicense.pack();
                        data4AutoLicense.unlock();
                        data4AutoLicense.close();
                    }

                    // The remoting channel is closed only when a remote monitor was used.
                    if (chn != null)
                    {
                        RemotingUtils.CloseMonitoringObject(chn, out errtxt);
                    }

                    // The count is updated from the grid directly, with no reload from the tables.
                    this.lblItems.Text = ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", gridItems.DataRows.Count.ToString());

                    progress.CloseIt();
                }
            }
            catch (Exception er)
            {
                frmException frmError = new frmException(er, Folder.Component);
                frmError.ShowDialog();
            }
        }

        //set properties
        private void btnProperties_Click(object sender, System.EventArgs e)
        {
            // Also wired to double-click on data cells, which is why it checks the selection and
            // the right itself.
            if (this.gridItems.SelectedRows.Count > 0 && Rights.Edit)
            {
                if (this.Loading)
                {
                    return;
                }
                this.Loading = true;

                // USER_IDs of the selected rows are joined with "|"; selected ids 4, 9 and 12 give
                // "4|9|12", and a single id gives no separator.
                string selTags = "";
                foreach (Xceed.Grid.DataRow row in this.gridItems.SelectedRows)
                {
                    if (selTags.Length > 0)
                    {
                        selTags += "|";
                    }
                    selTags += row.Tag.ToString();
                }

                string selItemName = "";
                // One row uses its NAME as the dialog caption; several rows use a resource text
                // that contains the selection count.
                if (this.gridItems.SelectedRows.Count == 1)
                {
                    selItemName = (this.gridItems.SelectedRows[0] as Xceed.Grid.DataRow).Cells["NAME"].Value.ToString();
                }
                else
                {
                    selItemName = ResourceUtils.GetString("PP4_USERS_TASKPAD_PROPERTIES_MULTIPLESELECTION_CAPTION", gridItems.SelectedRows.Count.ToString());
                }

                // The properties dialog gets one wizard page plus the id list; only a true result
                // leads to a reload.
                if (Folder.ItemProperties(new BaseUCWizard[] { new ucImportStep2_Manual() }, selTags, selItemName, "USERPROPERTIES"))
                {
                    this.UpdateInformation();
                }
                
                this.Loading = false;
            }
        }

        private void chkAutoLicense_CheckedChanged(object sender, System.EventArgs e)
        {
            // Skipped while Loading is true, so setting Checked from the stored value in
            // UpdateInformation doesn't write it back; a user click stores 1 or 0.
            if (!Loading)
            {
                DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_USERS_AUTOLICENSE", chkAutoLicense.Checked ? 1 : 0);
            }
        }

        private void btnRefreshLinks_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The guard prevents verifying while a load or another run is in progress.
                if (this.Loading)
                {
                    return;
                }

                if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_TASKPAD_UPDATEUSERLIST_CONFIRM"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The whole control is disabled during the run and re-enabled in the finally
                    // block, including after early returns on data errors.
                    this.Enabled = false;
                    ProgressFormEx progress = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PP4_USERS_TASKPAD_UPDATEUSERLIST_PROGRESS"), true);

                    CodeBase.Data4 data4Users = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS");
                    if (Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        Utils.frmDataError frmError = new Utils.frmDataError(Folder.Component.Computer.Codebase);
                        frmError.ShowDialog();
                        frmError.Dispose();
                        return;
                    }
                    CodeBase.Field4 fieldUserID = new CodeBase.Field4(data4Users, "USER_ID");
                    CodeBase.Field4 fieldName = new CodeBase.Field4(data4Users, "NAME");
                    CodeBase.Field4 fieldEmail = new CodeBase.Field4(data4Users, "EMAIL");
                    CodeBase.Field4 fieldType = new CodeBase.Field4(data4Users, "TYPE");
                    CodeBase.Field4 fieldPathType = new CodeBase.Field4(data4Users, "PATH_TYPE");
                    CodeBase.Field4 fieldPath = new CodeBase.Field4(data4Users, "PATH");
                    CodeBase.Field4 fieldPathHash = new CodeBase.Field4(data4Users, "PATH_HASH");
                    CodeBase.Field4 fieldPathAHash = new CodeBase.Field4(data4Users, "PATH_AHASH");

                    CodeBase.Data4 data4RuleUsers = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_RULE_USERS");
                    if (Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        Utils.frmDataError frmError = new Utils.frmDataError(Folder.Component.Computer.Codebase);
                        frmError.ShowDialog();
                        frmError.Dispose();
                        return;
                    }
                    CodeBase.Field4 fieldRuleUserID = new CodeBase.Field4(data4RuleUsers, "USER_ID");
                    CodeBase.Field4 fieldRuleUserPath = new CodeBase.Field4(data4RuleUsers, "USER_PATH");

                    CodeBase.Data4 data4RuleExclude = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_RULE_EXCLUDE");
                    if (Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        Utils.frmDataError frmError = new Utils.frmDataError(Folder.Component.Computer.Codebase);
                        frmError.ShowDialog();
                        frmError.Dispose();
                        return;
                    }
                    CodeBase.Field4 fieldExcludeUserID = new CodeBase.Field4(data4RuleExclude, "USER_ID");
                    CodeBase.Field4 fieldExcludeUserPath = new CodeBase.Field4(data4RuleExclude, "USER_PATH");

                    bool deleted = false;

                    // The progress range is the users record count, and it is stepped once for
                    // every record, including records that are not checked.
                    progress.ShowStatus(data4Users.recCount());
                    data4Users.top();
                    while (data4Users.eof() == 0)
                    {
                        // Only records with PATH_TYPE 1 are checked against Active Directory;
                        // other records are just counted.
                        if (fieldPathType.getInt() == 1)    //Active Directory
                        {
                            string name = fieldName.str();
                            string path = fieldPath.str();
                            string email = fieldEmail.str();  

                            // A record is examined only when it has a stored path and that path no
                            // longer resolves.
                            if (path.Length > 0 && !ADUtils.ADObjectExists(path))
                            {
                                string upPath = path.Substring(0, path.ToUpper().IndexOf("CN="));
                                string baseDN = (upPath.Substring(("LDAP://".Length)));
                                if (baseDN.EndsWith("/"))
                                {
                                    baseDN = baseDN.Substring(0, baseDN.Length - 1);
                                }

                                string newPath = "";
                                // Entries with an email are searched by email; entries without one
                                // are searched by container name and display name.
                                if (email.Length > 0)
                                {
                                    ADUtils.FindNewADObjectPath(baseDN, email, out newPath);
                                }
                                else
                                {
                                    string containerName = path.Substring(upPath.Length, path.IndexOf(",") - upPath.Length + 1);
                                    ADUtils.FindNewNonEmailADGroupPath(baseDN, containerName, name, out newPath);
                                }

                                // A non-empty newPath means the object was found somewhere else,
                                // and the admin is asked whether to store the new location.
                                if (newPath.Length > 0)
                                {
                                    progress.Hide();
                                    DialogResult result = MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_TASKPAD_UPDATEUSERLIST_USERMOVED", name, path, newPath), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                    switch (result)
                                    {
                                        case DialogResult.Yes:
                                            // Yes rewrites the path and both hashes under a lock;
                                            // the hashes are built from the lowercased path, so
                                            // they don't depend on letter case.
                                            data4Users.lockAll();
                                            fieldPath.assignUnicode(newPath);
                                            fieldPathHash.assignInt(newPath.ToLower().GetHashCode());
                                            // The alternate hash is written as text ending in a
                                            // null character.
                                            fieldPathAHash.assign(MiscUtils.GetAltHashCode(newPath.ToLower()) + "\0");
                                            data4Users.unlock();

                                            // Every PP4_RULE_USERS record is scanned in turn, and
                                            // each one with the same USER_ID gets the new path, so
                                            // rules keep pointing at the moved object.
                                            data4RuleUsers.top();
                                            while (data4RuleUsers.eof() == 0)
                                            {
                                                if (fieldRuleUserID.getInt() == fieldUserID.getInt())
                                                {
                                                    data4RuleUsers.lockAll();
                                                    fieldRuleUserPath.assignUnicode(newPath);
                                                    data4RuleUsers.unlock();
                                                }
                                                data4RuleUsers.skip(1);
                                            }

                                            // The exclusion table gets the same linear scan and
                                            // update.
                                            data4RuleExclude.top();
                                            while (data4RuleExclude.eof() == 0)
                                            {
                                                if (fieldExcludeUserID.getInt() == fieldUserID.getInt())
                                                {
                                                    data4RuleExclude.lockAll();
                                                    fieldExcludeUserPath.assignUnicode(newPath);
                                                    data4RuleExclude.unlock();
                                                }
                                                data4RuleExclude.skip(1);
                                            }
                                            break;
                                        case DialogResult.No:
                                            // No leads to a second question: Yes marks the record
                                            // deleted, and any other answer keeps the old path.
                                            if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_TASKPAD_UPDATEUSERLIST_NOUPDATEREMOVEQUESTION", name), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                            {
                                                data4Users.lockAll();
                                                data4Users.deleteRec();
                                                data4Users.unlock();
                                                deleted = true;
                                            }

                                            break;
                                        case DialogResult.Cancel:
                                            // Cancel is acted on after this record's progress
                                            // step, so the loop stops before moving to the next
                                            // record.
                                            progress.Cancel = true;
                                            break;
                                    }
                                    progress.Show();

                                }
                                else
                                {
                                    progress.Hide();
                                    Application.DoEvents();
                                    // When the object was found nowhere, Yes deletes the record,
                                    // Cancel stops the run and No keeps it unchanged.
                                    DialogResult result = MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_TASKPAD_UPDATEUSERLIST_USERNOTFOUND", name), ResourceUtils.GetString("MSGBOX_EXCLAMATION_CAPTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                                    switch (result)
                                    {
                                        case DialogResult.Yes:
                                            data4Users.lockAll();
                                            // deleteRec only marks the record; the deleted flag
                                            // leads to the pack and grid reload after the loop.
                                            data4Users.deleteRec();
                                            data4Users.unlock();
                                            deleted = true;
                                            break;
                                        case DialogResult.Cancel:
                                            progress.Cancel = true;
                                            break;
                                    }
                                    progress.Show();
                                    Application.DoEvents();
                                }
                            }
                        }

                        progress.StepStatus();
                        // The detail line shows the current record number over the total, for
                        // example 37/120.
                        progress.UpdateDetailMessage(data4Users.recNo().ToString() + "/" + data4Users.recCount().ToString());
                        if (progress.Cancel)
                        {
                            break;
                        }
                        data4Users.skip(1);
                    }
                    // Pack runs only if something was marked deleted, and under a full lock.
                    if (deleted)
                    {
                        data4Users.lockAll();
                        data4Users.pack();
                        data4Users.unlock();
                    }
                    data4Users.close();
                    data4RuleUsers.close();
                    data4RuleExclude.close();


                    progress.CloseIt();

                    // The grid is reloaded only when records were removed; path updates don't
                    // change any visible column.
                    if (deleted)
                    {
                        UpdateInformation();
                    }

                    //force a refresh
                    DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "MP_GROUP_MEMBERS_CACHE_REFRESH_NOW", 1);
                }                
            }
            catch (Exception er)
            {
                // An exception here, such as a path the Substring calls can't handle, ends the run
                // at that record; the finally block still re-enables the control.
                frmException frmError = new frmException(er, Folder.Component);
                frmError.ShowDialog();
            }
            finally
            {
                this.Enabled = true;
            }
        }

        #region - Help Handling -
        private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
        }

        private void menuHelp_Click(object sender, System.EventArgs e)
        {
        }
        #endregion
        #endregion

        #region Designer Code

        /// <summary>
        /// Builds the layout. The top-docked panels stack caption, description, auto-license group
        /// and count label; the bottom-docked panels hold the buttons; the grid fills what is left,
        /// sorted by NAME. The three Xceed bars are created hidden and only serve as item sources.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTaskpad));
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelTopLine = new System.Windows.Forms.Panel();
            this.panelWelcome = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelTopLeft = new System.Windows.Forms.Panel();
            this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.toolNewItem = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
            this.contextmenuNewItem = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextmenuNewItem");
            this.contextMenuSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
            this.contextMenuComponentProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuComponentProperties");
            this.panelLeft2 = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnRefreshLinks = new System.Windows.Forms.Button();
            this.btnProperties = new System.Windows.Forms.Button();
            this.panelButton_sep2 = new System.Windows.Forms.Panel();
            this.btnDel = new System.Windows.Forms.Button();
            this.panelButton_sep1 = new System.Windows.Forms.Panel();
            this.btnNew = new System.Windows.Forms.Button();
            this.panelSep1 = new System.Windows.Forms.Panel();
            this.gridItems = new Xceed.Grid.GridControl();
            this.colImage = new Xceed.Grid.Column();
            this.colName = new Xceed.Grid.Column();
            this.colEmail = new Xceed.Grid.Column();
            this.colType = new Xceed.Grid.Column();
            this.colJunkEnable = new Xceed.Grid.Column();
            this.colAccName = new Xceed.Grid.Column();
            this.colMbxServer = new Xceed.Grid.Column();
            this.colJunkConfig = new Xceed.Grid.Column();
            this.colSpam = new Xceed.Grid.Column();
            this.colArchive = new Xceed.Grid.Column();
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
            this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
            this.groupAutoLicense = new System.Windows.Forms.GroupBox();
            this.chkAutoLicense = new System.Windows.Forms.CheckBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblLicUsers = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblItems = new System.Windows.Forms.Label();
            this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
            this.contextMenuItemProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemProperties");
            this.contextMenuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
            this.contextMenuItemJunkEnable = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemJunkEnable");
            this.contextMenuItemDelete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDelete");
            this.contextMenuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
            this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
            this.panelTop.SuspendLayout();
            this.panelWelcome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.groupAutoLicense.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
            this.panelTop.Controls.Add(this.lblCaption);
            this.panelTop.Controls.Add(this.picCaption);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 74);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(736, 36);
            this.panelTop.TabIndex = 12;
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblCaption.Location = new System.Drawing.Point(32, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(704, 36);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = "PP30_FILTERS_TASKPAD_LBLCAPTION";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCaption.UseMnemonic = false;
            // 
            // picCaption
            // 
            this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(0, 0);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(32, 36);
            this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCaption.TabIndex = 0;
            this.picCaption.TabStop = false;
            // 
            // panelTopLine
            // 
            this.panelTopLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopLine.Location = new System.Drawing.Point(0, 110);
            this.panelTopLine.Name = "panelTopLine";
            this.panelTopLine.Size = new System.Drawing.Size(736, 4);
            this.panelTopLine.TabIndex = 26;
            // 
            // panelWelcome
            // 
            this.panelWelcome.Controls.Add(this.lblDesc);
            this.panelWelcome.Controls.Add(this.panelTopLeft);
            this.panelWelcome.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWelcome.Location = new System.Drawing.Point(0, 114);
            this.panelWelcome.Name = "panelWelcome";
            this.panelWelcome.Size = new System.Drawing.Size(736, 50);
            this.panelWelcome.TabIndex = 27;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(12, 0);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(724, 50);
            this.lblDesc.TabIndex = 0;
            this.lblDesc.Text = "PP30_FILTERS_TASKPAD_LBLDESC";
            this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDesc.UseMnemonic = false;
            // 
            // panelTopLeft
            // 
            this.panelTopLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelTopLeft.Location = new System.Drawing.Point(0, 0);
            this.panelTopLeft.Name = "panelTopLeft";
            this.panelTopLeft.Size = new System.Drawing.Size(12, 50);
            this.panelTopLeft.TabIndex = 2;
            // 
            // smartToolBar1
            // 
            this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.toolNewItem,
            this.toolSep1,
            this.toolFolderProperties,
            this.separatorTool1,
            this.toolRefresh});
            this.smartToolBar1.Location = new System.Drawing.Point(0, 48);
            this.smartToolBar1.Name = "smartToolBar1";
            this.smartToolBar1.Size = new System.Drawing.Size(736, 26);
            this.smartToolBar1.TabIndex = 28;
            this.smartToolBar1.Text = "smartToolBar1";
            this.smartToolBar1.Visible = false;
            // 
            // toolNewItem
            // 
            this.toolNewItem.Image = ((System.Drawing.Image)(resources.GetObject("toolNewItem.Image")));
            this.toolNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextmenuNewItem_Click);
            // 
            // toolFolderProperties
            // 
            this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
            this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
            // 
            // toolRefresh
            // 
            this.toolRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
            this.toolRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
            // 
            // contextMenuBar
            // 
            this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.contextMenuParent});
            this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
            this.contextMenuBar.Name = "contextMenuBar";
            this.contextMenuBar.Size = new System.Drawing.Size(736, 24);
            this.contextMenuBar.TabIndex = 30;
            this.contextMenuBar.Text = "contextMenuBar";
            this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
            this.contextMenuBar.Visible = false;
            // 
            // contextMenuParent
            // 
            this.contextMenuParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.contextmenuNewItem,
            this.contextMenuSep1,
            this.contextMenuComponentProperties});
            this.contextMenuParent.Text = "contextMenuParent";
            // 
            // contextmenuNewItem
            // 
            this.contextmenuNewItem.Image = ((System.Drawing.Image)(resources.GetObject("contextmenuNewItem.Image")));
            this.contextmenuNewItem.Text = "contextmenuNewItem";
            this.contextmenuNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextmenuNewItem_Click);
            // 
            // contextMenuComponentProperties
            // 
            this.contextMenuComponentProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuComponentProperties.Image")));
            this.contextMenuComponentProperties.Text = "contextMenuComponentProperties";
            this.contextMenuComponentProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
            // 
            // panelLeft2
            // 
            this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft2.Location = new System.Drawing.Point(0, 164);
            this.panelLeft2.Name = "panelLeft2";
            this.panelLeft2.Size = new System.Drawing.Size(12, 244);
            this.panelLeft2.TabIndex = 37;
            // 
            // panelBottom
            // 
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(12, 384);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(724, 24);
            this.panelBottom.TabIndex = 40;
            // 
            // panelRight
            // 
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(728, 164);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(8, 220);
            this.panelRight.TabIndex = 49;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnRefreshLinks);
            this.panelButtons.Controls.Add(this.btnProperties);
            this.panelButtons.Controls.Add(this.panelButton_sep2);
            this.panelButtons.Controls.Add(this.btnDel);
            this.panelButtons.Controls.Add(this.panelButton_sep1);
            this.panelButtons.Controls.Add(this.btnNew);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(12, 362);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(716, 22);
            this.panelButtons.TabIndex = 50;
            // 
            // btnRefreshLinks
            // 
            this.btnRefreshLinks.BackColor = System.Drawing.SystemColors.Control;
            this.btnRefreshLinks.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRefreshLinks.Location = new System.Drawing.Point(596, 0);
            this.btnRefreshLinks.Name = "btnRefreshLinks";
            this.btnRefreshLinks.Size = new System.Drawing.Size(120, 22);
            this.btnRefreshLinks.TabIndex = 5;
            this.btnRefreshLinks.Text = "BTN_REFRESH";
            this.btnRefreshLinks.Click += new System.EventHandler(this.btnRefreshLinks_Click);
            // 
            // btnProperties
            // 
            this.btnProperties.BackColor = System.Drawing.SystemColors.Control;
            this.btnProperties.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnProperties.Location = new System.Drawing.Point(192, 0);
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Size = new System.Drawing.Size(92, 22);
            this.btnProperties.TabIndex = 4;
            this.btnProperties.Text = "BTN_PROPERTIES";
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
            // 
            // panelButton_sep2
            // 
            this.panelButton_sep2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelButton_sep2.Location = new System.Drawing.Point(188, 0);
            this.panelButton_sep2.Name = "panelButton_sep2";
            this.panelButton_sep2.Size = new System.Drawing.Size(4, 22);
            this.panelButton_sep2.TabIndex = 3;
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.SystemColors.Control;
            this.btnDel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDel.Location = new System.Drawing.Point(96, 0);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(92, 22);
            this.btnDel.TabIndex = 2;
            this.btnDel.Text = "BTN_DELETE";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // panelButton_sep1
            // 
            this.panelButton_sep1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelButton_sep1.Location = new System.Drawing.Point(92, 0);
            this.panelButton_sep1.Name = "panelButton_sep1";
            this.panelButton_sep1.Size = new System.Drawing.Size(4, 22);
            this.panelButton_sep1.TabIndex = 1;
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.SystemColors.Control;
            this.btnNew.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnNew.Location = new System.Drawing.Point(0, 0);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(92, 22);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "BTN_NEW";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // panelSep1
            // 
            this.panelSep1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSep1.Location = new System.Drawing.Point(12, 358);
            this.panelSep1.Name = "panelSep1";
            this.panelSep1.Size = new System.Drawing.Size(716, 4);
            this.panelSep1.TabIndex = 58;
            // 
            // gridItems
            // 
            this.gridItems.AllowCellNavigation = false;
            this.gridItems.Columns.Add(this.colImage);
            this.gridItems.Columns.Add(this.colName);
            this.gridItems.Columns.Add(this.colEmail);
            this.gridItems.Columns.Add(this.colType);
            this.gridItems.Columns.Add(this.colJunkEnable);
            this.gridItems.Columns.Add(this.colAccName);
            this.gridItems.Columns.Add(this.colMbxServer);
            this.gridItems.Columns.Add(this.colJunkConfig);
            this.gridItems.Columns.Add(this.colSpam);
            this.gridItems.Columns.Add(this.colArchive);
            this.gridItems.DataRowTemplate = this.dataRowTemplate1;
            this.gridItems.DataRowTemplateStyles.AddRange(new Xceed.Grid.VisualGridElementStyle[] {
            this.visualGridElementStyle1,
            this.visualGridElementStyle2});
            this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
            this.gridItems.Location = new System.Drawing.Point(12, 229);
            this.gridItems.Name = "gridItems";
            this.gridItems.RowSelectorPane.Visible = false;
            this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.gridItems.Size = new System.Drawing.Size(716, 129);
            this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
            this.colName});
            this.gridItems.TabIndex = 59;
            this.gridItems.UIStyle = Xceed.Grid.UIStyle.UIStyle.Office2003;
            this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
            this.gridItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
            this.gridItems.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            // 
            // colImage
            // 
            this.colImage.CanBeSorted = false;
            this.colImage.SortDirection = Xceed.Grid.SortDirection.None;
            this.colImage.Title = "";
            this.colImage.VisibleIndex = 0;
            this.colImage.Width = 18;
            this.colImage.Initialize("IMAGE", typeof(int));
            // 
            // colName
            // 
            this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 200;
            this.colName.Initialize("NAME", typeof(string));
            // 
            // colEmail
            // 
            this.colEmail.SortDirection = Xceed.Grid.SortDirection.None;
            this.colEmail.VisibleIndex = 3;
            this.colEmail.Width = 200;
            this.colEmail.Initialize("EMAIL", typeof(string));
            // 
            // colType
            // 
            this.colType.SortDirection = Xceed.Grid.SortDirection.None;
            this.colType.VisibleIndex = 2;
            this.colType.Initialize("TYPE", typeof(string));
            // 
            // colJunkEnable
            // 
            this.colJunkEnable.SortDirection = Xceed.Grid.SortDirection.None;
            this.colJunkEnable.Visible = false;
            this.colJunkEnable.VisibleIndex = 6;
            this.colJunkEnable.Initialize("JUNKENABLE", typeof(bool));
            // 
            // colAccName
            // 
            this.colAccName.SortDirection = Xceed.Grid.SortDirection.None;
            this.colAccName.Visible = false;
            this.colAccName.VisibleIndex = 4;
            this.colAccName.Initialize("ACC_NAME", typeof(string));
            // 
            // colMbxServer
            // 
            this.colMbxServer.SortDirection = Xceed.Grid.SortDirection.None;
            this.colMbxServer.Visible = false;
            this.colMbxServer.VisibleIndex = 5;
            this.colMbxServer.Initialize("MBX_SERVER", typeof(string));
            // 
            // colJunkConfig
            // 
            this.colJunkConfig.SortDirection = Xceed.Grid.SortDirection.None;
            this.colJunkConfig.VisibleIndex = 7;
            this.colJunkConfig.Width = 150;
            this.colJunkConfig.Initialize("JUNKCONFIG", typeof(string));
            // 
            // colSpam
            // 
            this.colSpam.Visible = false;
            this.colSpam.VisibleIndex = 8;
            this.colSpam.Initialize("SPAM_CHECK", typeof(bool));
            // 
            // colArchive
            // 
            this.colArchive.Visible = false;
            this.colArchive.VisibleIndex = 9;
            this.colArchive.Initialize("ARCHIVE_CHECK", typeof(bool));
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
            this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnProperties_Click);
            this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column1.Initialize("IMAGE");
            this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnProperties_Click);
            this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column11.Initialize("NAME");
            this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.btnProperties_Click);
            this.celldataRowTemplate1column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column12.Initialize("EMAIL");
            this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.btnProperties_Click);
            this.celldataRowTemplate1column13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column13.Initialize("TYPE");
            this.celldataRowTemplate1column14.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column14.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column14.Initialize("JUNKENABLE");
            this.celldataRowTemplate1column15.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column15.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column15.Initialize("ACC_NAME");
            this.celldataRowTemplate1column16.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column16.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column16.Initialize("MBX_SERVER");
            this.celldataRowTemplate1column17.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column17.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column17.Initialize("JUNKCONFIG");
            this.celldataRowTemplate1column18.Initialize("SPAM_CHECK");
            this.celldataRowTemplate1column19.Initialize("ARCHIVE_CHECK");
            // 
            // visualGridElementStyle1
            // 
            this.visualGridElementStyle1.BackColor = System.Drawing.Color.White;
            // 
            // visualGridElementStyle2
            // 
            this.visualGridElementStyle2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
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
            this.columnManagerRow1.Height = 16;
            this.cellcolumnManagerRow1column1.Initialize("IMAGE");
            this.cellcolumnManagerRow1column11.Initialize("NAME");
            this.cellcolumnManagerRow1column12.Initialize("EMAIL");
            this.cellcolumnManagerRow1column13.Initialize("TYPE");
            this.cellcolumnManagerRow1column14.Initialize("JUNKENABLE");
            this.cellcolumnManagerRow1column15.Initialize("ACC_NAME");
            this.cellcolumnManagerRow1column16.Initialize("MBX_SERVER");
            this.cellcolumnManagerRow1column17.Initialize("JUNKCONFIG");
            this.cellcolumnManagerRow1column18.Initialize("SPAM_CHECK");
            this.cellcolumnManagerRow1column19.Initialize("ARCHIVE_CHECK");
            // 
            // imagelistItems
            // 
            this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
            this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // groupAutoLicense
            // 
            this.groupAutoLicense.Controls.Add(this.chkAutoLicense);
            this.groupAutoLicense.Controls.Add(this.panel8);
            this.groupAutoLicense.Controls.Add(this.panel9);
            this.groupAutoLicense.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupAutoLicense.Location = new System.Drawing.Point(12, 164);
            this.groupAutoLicense.Name = "groupAutoLicense";
            this.groupAutoLicense.Size = new System.Drawing.Size(716, 45);
            this.groupAutoLicense.TabIndex = 60;
            this.groupAutoLicense.TabStop = false;
            this.groupAutoLicense.Text = "auto licensing";
            // 
            // chkAutoLicense
            // 
            this.chkAutoLicense.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkAutoLicense.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkAutoLicense.Location = new System.Drawing.Point(7, 21);
            this.chkAutoLicense.Name = "chkAutoLicense";
            this.chkAutoLicense.Size = new System.Drawing.Size(706, 16);
            this.chkAutoLicense.TabIndex = 81;
            this.chkAutoLicense.Text = "enable auto licensing";
            this.chkAutoLicense.CheckedChanged += new System.EventHandler(this.chkAutoLicense_CheckedChanged);
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(3, 21);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(4, 21);
            this.panel8.TabIndex = 80;
            // 
            // panel9
            // 
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(3, 17);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(710, 4);
            this.panel9.TabIndex = 79;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(12, 209);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(716, 4);
            this.panel3.TabIndex = 61;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblLicUsers);
            this.panel4.Controls.Add(this.panel1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(12, 213);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(716, 16);
            this.panel4.TabIndex = 63;
            // 
            // lblLicUsers
            // 
            this.lblLicUsers.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLicUsers.Location = new System.Drawing.Point(0, 0);
            this.lblLicUsers.Name = "lblLicUsers";
            this.lblLicUsers.Size = new System.Drawing.Size(576, 16);
            this.lblLicUsers.TabIndex = 63;
            this.lblLicUsers.Text = "licensed users:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblItems);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(576, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(140, 16);
            this.panel1.TabIndex = 64;
            // 
            // lblItems
            // 
            this.lblItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblItems.Location = new System.Drawing.Point(0, 0);
            this.lblItems.Name = "lblItems";
            this.lblItems.Size = new System.Drawing.Size(140, 16);
            this.lblItems.TabIndex = 0;
            this.lblItems.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // contextMenuBarItems
            // 
            this.contextMenuBarItems.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.contextMenuItemParent});
            this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
            this.contextMenuBarItems.Name = "contextMenuBarItems";
            this.contextMenuBarItems.Size = new System.Drawing.Size(736, 24);
            this.contextMenuBarItems.TabIndex = 64;
            this.contextMenuBarItems.Text = "contextMenuBarItems";
            this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
            this.contextMenuBarItems.Visible = false;
            // 
            // contextMenuItemParent
            // 
            this.contextMenuItemParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.contextMenuItemProperties,
            this.contextMenuItemSep1,
            this.contextMenuItemJunkEnable,
            this.contextMenuItemDelete,
            this.contextMenuItemSep2,
            this.contextMenuItemRefresh});
            this.contextMenuItemParent.Text = "contextMenuItemParent";
            // 
            // contextMenuItemProperties
            // 
            this.contextMenuItemProperties.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.contextMenuItemProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemProperties.Image")));
            this.contextMenuItemProperties.Text = "contextMenuItemProperties";
            this.contextMenuItemProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemProperties_Click);
            // 
            // contextMenuItemJunkEnable
            // 
            this.contextMenuItemJunkEnable.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemJunkEnable.Image")));
            this.contextMenuItemJunkEnable.Text = "contextMenuItemJunkEnable";
            this.contextMenuItemJunkEnable.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemJunkEnable_Click);
            // 
            // contextMenuItemDelete
            // 
            this.contextMenuItemDelete.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDelete.Image")));
            this.contextMenuItemDelete.Text = "contextMenuItemDelete";
            this.contextMenuItemDelete.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDelete_Click);
            // 
            // contextMenuItemRefresh
            // 
            this.contextMenuItemRefresh.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRefresh.Image")));
            this.contextMenuItemRefresh.Text = "contextMenuItemRefresh";
            this.contextMenuItemRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
            // 
            // ucDefTaskpad
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.gridItems);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.groupAutoLicense);
            this.Controls.Add(this.panelSep1);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelLeft2);
            this.Controls.Add(this.panelWelcome);
            this.Controls.Add(this.panelTopLine);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.smartToolBar1);
            this.Controls.Add(this.contextMenuBar);
            this.Controls.Add(this.contextMenuBarItems);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucDefTaskpad";
            this.Size = new System.Drawing.Size(736, 408);
            this.panelTop.ResumeLayout(false);
            this.panelWelcome.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.groupAutoLicense.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// A search helper bound to the NAME column is created on the first key press and kept for
        /// later ones; each typed character is passed to DoSearch.
        /// </summary>
        private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (this.gridSearch == null)
            {
                this.gridSearch = new GridSearch(this.gridItems, "NAME");
            }

            this.gridSearch.DoSearch(e.KeyChar);
        }
    }
}
