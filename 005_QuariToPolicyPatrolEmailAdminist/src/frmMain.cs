/*
 * Runs the administration console: Main sets the component licence keys, reads an optional
 * /INITCONFIG switch and opens this window, whose constructor fills a tree with a root node,
 * computer nodes and auto-connected components. Selecting a tree node replaces the right-hand
 * panel with a taskpad or task list chosen by the node's Tag type (none, PP_Computer, PP_Component
 * or PP_Folder). The same selection shows or hides the admin menus, based on that computer's
 * connection and admin rights. Menu handlers resolve the same computer from the Tag and open modal
 * dialogs for it, while taskpads report progress back through a shared status-bar delegate.
 * Closing asks for confirmation unless Windows is shutting down, then disconnects connected
 * computers and disposes their component descriptors.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.SmartUI.Controls.StatusBar;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;

namespace QuariTo.PolicyPatrol.Email.Administration
{
	/// <summary>
	/// Main window of the administration console.
	/// </summary>
    public class frmMain : System.Windows.Forms.Form
	{
		#region controls / designer

		/// <summary>
		/// Main menu bar; it is also handed to NodeUtils.SwitchTaskView on every selection change,
		/// together with tbMain and contextMenuPopup.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar smartMenuBar1;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem menuItemFile;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemExit;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem menuItemHelp;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemContents;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem menuItemSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemAbout;
		private System.Windows.Forms.Panel panelLeft;
		private System.Windows.Forms.ImageList imagelistMain;
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar tbMain;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Splitter splitterMain;
		private Xceed.SmartUI.Controls.StatusBar.SmartStatusBar sbMain;
		/// <summary>
		/// Status text and progress slots, written only by StatusBarUpdate.
		/// </summary>
		private Xceed.SmartUI.Controls.StatusBar.SpringPanel sbMessage;
		private Xceed.SmartUI.Controls.StatusBar.ProgressPanel sbProgress;
		private Xceed.SmartUI.Controls.TreeView.SmartTreeView tvMain;
		/// <summary>
		/// Host panel for the current taskpad; ShowContextMenu reads its first child control, so it
		/// must hold one when a context menu opens.
		/// </summary>
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelClientParent;
        /// <summary>
        /// Second menu bar used only as an invisible, zero-sized anchor; ShowContextMenu moves it
        /// into the tree at the click point so its popup opens there.
        /// </summary>
        private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuNew;
        private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuPopup;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem menuItemSecurity;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemUsers;
		/// <summary>
		/// Enabled only when the selected node's computer is connected, its user is an admin and
		/// the computer is local.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemLicenses;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem menuItemAdvanced;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemConfig;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemSysParams;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem menuItemSep2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemSupport;
		#endregion

		#region "Variables"
            /// <summary>
            /// Built once in the constructor around StatusBarUpdate and passed to computer
            /// taskpads, component taskpads and folder task lists so they can post status text and
            /// progress.
            /// </summary>
            PP_StatusBarUpdateEventHandler StatusbarEventHandler = null;
		#endregion

		#region "Implemenation"
		#region "Construction"
            /// <summary>
            /// bInitConfig comes from the /INITCONFIG switch and is forwarded only to
            /// NodeUtils.AutoConnect. Any exception during setup is shown in frmException, and the
            /// form still opens with whatever was built up to that point.
            /// </summary>
            public frmMain(bool bInitConfig)
        {
            // Hooked before any other setup, so an exception that escapes every handler is also
            // shown in frmException.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(frmMain_UnhandledException);
            try
            {
                Application.EnableVisualStyles();
                InitializeComponent();

                // The context menu bar starts hidden, undocked and with zero size so it takes no
                // space in the layout; it serves only as an anchor for the popup.
                this.contextMenuNew.Visible = false;
                this.contextMenuNew.Dock = DockStyle.None;
                this.contextMenuNew.Left = 0;
                this.contextMenuNew.Top = 0;
                this.contextMenuNew.Width = 0;
                this.contextMenuNew.Height = 0;
                this.contextMenuPopup.FitHeightToLayout = false;
                this.contextMenuPopup.FitWidthToLayout = false;
                this.contextMenuPopup.Visible = false;

                // Makes sure the layout key exists before the saved window size is applied;
                // Dispose writes the size back.
                LayoutUtils.CheckLayoutKeyExists();
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                //set captions
                //----------------------------------------------------------------
                this.Text = ResourceUtils.GetString("FRM_MAINFORM_CAPTION");
                this.menuItemFile.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_FILE");
                this.menuItemExit.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_FILE_EXIT");
                this.menuItemHelp.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_HELP");
                this.menuItemContents.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_HELP_CONTENTS");
                this.menuItemSupport.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_SUPPORT");
                this.menuItemAbout.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_HELP_ABOUT");
                this.menuItemSecurity.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_SECURITY");
                this.menuItemUsers.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_USERSECURITY");
                this.menuItemLicenses.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_LICENSES");
                this.menuItemAdvanced.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_ADVANCED");
                this.menuItemConfig.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_CONFIG");
                this.menuItemSysParams.Text = ResourceUtils.GetString("FRM_MAINFORM_MENU_SYSPARAMS");
                //----------------------------------------------------------------

                CheckClassInfo();

                this.StatusbarEventHandler = new PP_StatusBarUpdateEventHandler(StatusBarUpdate);

                //add node manually first
                Node root = NodeUtils.CreateRootNode();
                // The root goes into the tree before computer and component nodes are attached to
                // it; a node whose Tag is null gets ucMainTaskpad in tvMain_SelectedItemChanged.
                this.tvMain.Items.Add(root);

                //add computers
                NodeUtils.CreateComputerNodes(root);
                //add comonents
                NodeUtils.AutoConnect(root, bInitConfig);
                // Selecting the root after the tree is built lets the selection handler fill the
                // client panel and set the menus for it.
                this.tvMain.SelectedItem = root;

                // The support item and the separator above it are shown only when the registry
                // value ProcessorInstalled reads exactly "1"; menuItemSep2 stays visible either
                // way.
                bool bShowSupport = (RegUtils.GetPPString("ProcessorInstalled").Equals("1"));
                menuItemSep1.Visible = bShowSupport;
                menuItemSupport.Visible = bShowSupport;
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex);
                frm.ShowDialog();
            }
        }

		/// <summary>
		/// Saves the window size before the components are disposed, and only when disposing is
		/// true, so a finalizer run does not touch the form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// If HKEY_CLASSES_ROOT\PP4_Administration already exists, it returns at once without
        /// looking at CLSID. Otherwise it creates the key and its CLSID subkey. When the CLSID
        /// default value is empty, it stores a fresh braced GUID whose characters at indexes 2, 4,
        /// 6 and 8 are overwritten with the digits of a day count. Any registry failure throws into
        /// the constructor's catch.
        /// </summary>
        private void CheckClassInfo()
        {
            Microsoft.Win32.RegistryKey classesRoot = Microsoft.Win32.Registry.ClassesRoot;
            Microsoft.Win32.RegistryKey myKey = classesRoot.OpenSubKey("PP4_Administration");
            if (myKey == null)
            {
                myKey = classesRoot.CreateSubKey("PP4_Administration");
            }
            else
            {
                // Existing key: it is closed and nothing below runs.
                myKey.Close();
                return;
            }

            Microsoft.Win32.RegistryKey clSid = myKey.OpenSubKey("CLSID");
            if (clSid == null)
            {
                // CLSID is created and closed here, then reopened writable below, because
                // OpenSubKey without true returns a read-only key.
                clSid = myKey.CreateSubKey("CLSID");
                clSid.Close();
            }

            clSid = myKey.OpenSubKey("CLSID", true);
            if (clSid.GetValue(null) == null)
            {
                //GUID is missing
                string strGuid = "{" + System.Guid.NewGuid().ToString() + "}";
                // Counts whole days from a fixed start date up to today by stepping one day at a
                // time.
                System.DateTime dtmNow = new DateTime(2001, 12, 11);
                int iCounter = 0;
                string strCounter = "";
                while (dtmNow.Date.CompareTo(DateTime.Now.Date) != 0)
                {
                    dtmNow = dtmNow.AddDays(1);
                    iCounter++;
                }
                strCounter = Convert.ToString(iCounter);
                // Digits are written from index 8 down to index 2: for 1234, arr[8]='1',
                // arr[6]='2', arr[4]='3', arr[2]='4'. Index 0 is the opening brace, so all four
                // land inside the first GUID group.
                if (iCounter > 999)
                {
                    //acceptable counter; everything ok
                    char[] arr = strGuid.ToCharArray();
                    char[] arrNum = strCounter.ToCharArray();
                    arr[8] = arrNum[0];
                    arr[6] = arrNum[1];
                    arr[4] = arrNum[2];
                    arr[2] = arrNum[3];
                    strGuid = new String(arr);
                }
                else if (iCounter > 99)
                {
                    char[] arr = strGuid.ToCharArray();
                    char[] arrNum = strCounter.ToCharArray();
                    // A three-digit count pads index 8 with '0': for 456, arr[8]='0', arr[6]='4',
                    // arr[4]='5', arr[2]='6'.
                    arr[8] = '0';
                    arr[6] = arrNum[0];
                    arr[4] = arrNum[1];
                    arr[2] = arrNum[2];
                    strGuid = new String(arr);
                }
                else if (iCounter > 9)
                {
                    char[] arr = strGuid.ToCharArray();
                    char[] arrNum = strCounter.ToCharArray();
                    // Two digits, e.g. 42, give '0', '0', '4', '2' at indexes 8, 6, 4, 2.
                    arr[8] = '0';
                    arr[6] = '0';
                    arr[4] = arrNum[0];
                    arr[2] = arrNum[1];
                    strGuid = new String(arr);
                }
                else
                {
                    char[] arr = strGuid.ToCharArray();
                    char[] arrNum = strCounter.ToCharArray();
                    // A single digit, e.g. 7, gives '0', '0', '0', '7'.
                    arr[8] = '0';
                    arr[6] = '0';
                    arr[4] = '0';
                    arr[2] = arrNum[0];
                    strGuid = new String(arr);
                }
                // Stored as the key's default (unnamed) value, which is what the null check above
                // reads.
                clSid.SetValue(null, strGuid);

                clSid.Close();
            }

            myKey.Close();
            classesRoot.Close();
        }
		#endregion

		#region "Events"
		/// <summary>
		/// Licence keys for SmartUI and Grid are set before any of their controls are created. Only
		/// the first argument is checked, case-insensitively, against /INITCONFIG.
		/// </summary>
		[STAThread]
		static void Main(string[] args) 
		{
            //License Smart UI
            Xceed.SmartUI.Licenser.LicenseKey = "SMARTUI-LICENSE-KEY";
            //License Data Provider
            Xceed.Grid.Licenser.LicenseKey = "GRID-LICENSE-KEY";

            bool bInitConfig = false;
            if (args.Length > 0)
            {
                bInitConfig = (args[0].ToUpper().Equals("/INITCONFIG"));
            }

			Application.Run(new frmMain(bInitConfig));
		}

		#region "exception handling"
        /// <summary>
        /// Receives exceptions that reached no catch block on any thread of the AppDomain and shows
        /// them in frmException; the cast expects the thrown object to be an Exception.
        /// </summary>
        private void frmMain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception exc = (Exception)e.ExceptionObject;
            frmException frm = new frmException(exc);
            frm.ShowDialog();
        }
		#endregion
		#region "statusbar"
		/// <summary>
		/// Target of StatusbarEventHandler: copies the action text and progress into the status
		/// bar. Any error while setting them is shown in frmException instead of being passed back
		/// to the sender.
		/// </summary>
		private void StatusBarUpdate(object sender, PP_StatusBarUpdateEventArgs e)
		{
			try
			{
				this.sbMessage.Text = e.Action;
				this.sbProgress.Value = e.Progress;
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}
		#endregion
		#region "tree view"
		/// <summary>
		/// Chooses the view by Tag type. Null gives ucMainTaskpad and PP_Computer a
		/// ucComputerTaskpad. PP_Component gets its descriptor's default taskpad with its
		/// ParentFolder, and PP_Folder its component's default task list with the folder itself.
		/// Any other Tag leaves the client panel as it was.
		/// </summary>
		private void tvMain_SelectedItemChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(this.tvMain.SelectedItem != null)
				{
					if(this.tvMain.SelectedItem.Tag == null)
					{
                        NodeUtils.SwitchTaskView(this.panelClient, this.tvMain, tbMain, this.contextMenuPopup, this.smartMenuBar1, new ucMainTaskpad(this.tvMain), null);
                    }
					else if(this.tvMain.SelectedItem.Tag is PP_Computer)
					{
                        NodeUtils.SwitchTaskView(this.panelClient, this.tvMain, tbMain, this.contextMenuPopup, this.smartMenuBar1, new ucComputerTaskpad((PP_Computer)this.tvMain.SelectedItem.Tag, this.StatusbarEventHandler), null);
                    }
					else if(this.tvMain.SelectedItem.Tag is PP_Component)
					{
						PP_Component Comp = (PP_Component)this.tvMain.SelectedItem.Tag;
                        NodeUtils.SwitchTaskView(this.panelClient, this.tvMain, tbMain, this.contextMenuPopup, this.smartMenuBar1, Comp.ComponentDescriptor.GetDefaultTaskpad(this.StatusbarEventHandler, Comp), Comp.ParentFolder);
                    }
					else if(this.tvMain.SelectedItem.Tag is PP_Folder)
					{
						PP_Folder Fol = (PP_Folder)this.tvMain.SelectedItem.Tag;
                        NodeUtils.SwitchTaskView(this.panelClient, this.tvMain, tbMain, this.contextMenuPopup, this.smartMenuBar1, Fol.Component.ComponentDescriptor.GetDefaultTasklist(this.StatusbarEventHandler, Fol), Fol);
                    }

					// Security and Advanced menus appear only when the node's computer is
					// connected and its user is an admin; Licenses is further limited to the local
					// machine. For example, a connected admin on a remote computer gets visible
					// menus but a disabled Licenses item.
					bool bShowMenuItems = false;
					bool bLocalhost = false;
                    //Find out wether menu items should be visible or not
					if(this.tvMain.SelectedItem.Tag is PP_Computer)
					{
						if(((PP_Computer)this.tvMain.SelectedItem.Tag).IsConnected && ((PP_Computer)this.tvMain.SelectedItem.Tag).User.IsAdmin == true)
						{
							bShowMenuItems = true;
							bLocalhost = ((PP_Computer)this.tvMain.SelectedItem.Tag).IsLocal;
						}
					}
					else if(this.tvMain.SelectedItem.Tag is PP_Component)
					{
						if(((PP_Component)this.tvMain.SelectedItem.Tag).Computer.IsConnected && ((PP_Component)this.tvMain.SelectedItem.Tag).Computer.User.IsAdmin == true)
						{
							bShowMenuItems = true;
							bLocalhost = ((PP_Component)this.tvMain.SelectedItem.Tag).Computer.IsLocal;
						}
					}
					else if( (this.tvMain.SelectedItem.Tag is PP_Folder) && 
						(((PP_Folder)this.tvMain.SelectedItem.Tag).Component.Computer.IsConnected && ((PP_Folder)this.tvMain.SelectedItem.Tag).Component.Computer.User.IsAdmin == true) )
					{
						bShowMenuItems = true;
						bLocalhost = ((PP_Folder)this.tvMain.SelectedItem.Tag).Component.Computer.IsLocal;
					}

					this.menuItemSecurity.Visible = bShowMenuItems;
					this.menuItemAdvanced.Visible = bShowMenuItems;
					this.menuItemLicenses.Enabled = (!bShowMenuItems) ? false : bLocalhost;
				}
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

        /// <summary>
        /// Right button only: the node under the pointer is selected first, so the view and popup
        /// follow the clicked node. The menu then opens at the pointer position in tree
        /// coordinates, and clicks on empty space do nothing.
        /// </summary>
        private void tvMain_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Right)
                    return;
                System.Drawing.Point pt = new Point(e.X, e.Y);
                Node n = (Node)tvMain.GetItemAtPoint(pt);
                if (n != null)
                {
                    tvMain.SelectedItem = n;
                    ShowContextMenu(pt);
                }
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Keyboard route to the same menu: the Apps key opens it at the bottom-left corner of the
        /// selected item.
        /// </summary>
        private void tvMain_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Apps)
                {
                    if (this.tvMain.SelectedItem != null)
                    {
                        Point pt = new Point(this.tvMain.SelectedItem.Bounds.Left, this.tvMain.SelectedItem.Bounds.Bottom);
                        ShowContextMenu(pt);
                    }
                }
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex);
                frm.ShowDialog();
            }
        }

		/// <summary>
		/// Double-click toggles expansion only for nodes that have children.
		/// </summary>
		private void tvMain_ItemDoubleClick(object sender, SmartItemEventArgs e)
		{
			if(e.Item is Node)
				if(((Node)e.Item).Items.Count > 0)
					((Node)e.Item).Expanded = !((Node)e.Item).Expanded;
		}
		#endregion

		#region "menu bar"
		/// <summary>
		/// Resolves the computer behind the selected node, either directly, through the component,
		/// or through the folder's component. It then opens the security dialog for that computer;
		/// any other Tag opens nothing.
		/// </summary>
		private void menuItemUsers_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if(this.tvMain.SelectedItem.Tag != null)
				{
					PP_Computer Comp = null;
					if(this.tvMain.SelectedItem.Tag is PP_Computer)
					{
						Comp = (PP_Computer)this.tvMain.SelectedItem.Tag;
					}
					else if(this.tvMain.SelectedItem.Tag is PP_Component)
					{
						Comp = ((PP_Component)this.tvMain.SelectedItem.Tag).Computer;
					}
					else if(this.tvMain.SelectedItem.Tag is PP_Folder)
					{
						Comp = ((PP_Folder)this.tvMain.SelectedItem.Tag).Component.Computer;
					}

					if(Comp != null)
					{
						frmSecurity frm = new frmSecurity(Comp);
						frm.ShowDialog(this);
						frm.Dispose();
					}
				}
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Same computer lookup as menuItemUsers_Click; the list is filled before the dialog is
		/// shown.
		/// </summary>
		private void menuItemLicenses_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if(this.tvMain.SelectedItem.Tag != null)
				{
					PP_Computer Comp = null;
					if(this.tvMain.SelectedItem.Tag is PP_Computer)
					{
						Comp = (PP_Computer)this.tvMain.SelectedItem.Tag;
					}
					else if(this.tvMain.SelectedItem.Tag is PP_Component)
					{
						Comp = ((PP_Component)this.tvMain.SelectedItem.Tag).Computer;
					}
					else if(this.tvMain.SelectedItem.Tag is PP_Folder)
					{
						Comp = ((PP_Folder)this.tvMain.SelectedItem.Tag).Component.Computer;
					}

					if(Comp != null)
					{
						frmLicenses frm = new frmLicenses(Comp);
						frm.FillList(this);
						frm.ShowDialog(this);
						frm.Dispose();
					}
				}
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// FindForm on this top-level form returns the form itself, so the owner window is the same
		/// as for the other dialogs.
		/// </summary>
		private void menuItemConfig_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if(this.tvMain.SelectedItem.Tag != null)
				{
					PP_Computer Comp = null;
					if(this.tvMain.SelectedItem.Tag is PP_Computer)
					{
						Comp = (PP_Computer)this.tvMain.SelectedItem.Tag;
					}
					else if(this.tvMain.SelectedItem.Tag is PP_Component)
					{
						Comp = ((PP_Component)this.tvMain.SelectedItem.Tag).Computer;
					}
					else if(this.tvMain.SelectedItem.Tag is PP_Folder)
					{
						Comp = ((PP_Folder)this.tvMain.SelectedItem.Tag).Component.Computer;
					}

					if(Comp != null)
					{
						frmConfig frm = new frmConfig(Comp);
						frm.ShowDialog(this.FindForm());		//to find modal window...
						frm.Dispose();
					}
				}
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Same lookup and owner as menuItemConfig_Click, here for the system parameters dialog.
		/// </summary>
		private void menuItemSysParams_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if(this.tvMain.SelectedItem.Tag != null)
				{
					PP_Computer Comp = null;
					if(this.tvMain.SelectedItem.Tag is PP_Computer)
					{
						Comp = (PP_Computer)this.tvMain.SelectedItem.Tag;
					}
					else if(this.tvMain.SelectedItem.Tag is PP_Component)
					{
						Comp = ((PP_Component)this.tvMain.SelectedItem.Tag).Computer;
					}
					else if(this.tvMain.SelectedItem.Tag is PP_Folder)
					{
						Comp = ((PP_Folder)this.tvMain.SelectedItem.Tag).Component.Computer;
					}

					if(Comp != null)
					{
						frmSysParam frm = new frmSysParam(Comp);
						frm.ShowDialog(this.FindForm());		//to find modal window...
						frm.Dispose();
					}
				}
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Each modal dialog is disposed right after it closes, because a form shown with
		/// ShowDialog is not disposed on close.
		/// </summary>
		private void menuItemAbout_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			frmAbout frm = new frmAbout();
			frm.ShowDialog(this);
			frm.Dispose();
		}

		private void menuItemContents_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			HelpUtils.ShowHelpIndex(this);
		}
		/// <summary>
		/// Close raises Closing, so the exit confirmation and the disconnects in frmMain_Closing
		/// still apply.
		/// </summary>
		private void menuItemExit_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Reachable only while the support item is shown, that is when ProcessorInstalled is "1".
		/// </summary>
		private void menuItemSupport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			frmSupport frm = new frmSupport();
			frm.ShowDialog(this);
			frm.Dispose();
		}
		#endregion
	
		#endregion
		#region "Updating"
            /// <summary>
            /// update Menu bar / Sub Menus LicenseKeys and Security are updated by selectedChanged Event
            /// </summary>
            public void UpdateMenuBar(bool ShowMenuItems)
            {
                // Unlike tvMain_SelectedItemChanged, this leaves the enabled state of
                // menuItemLicenses as it was.
                this.menuItemSecurity.Visible = ShowMenuItems;
                this.menuItemAdvanced.Visible = ShowMenuItems;
            }

            /// <summary>
            /// Does nothing when the popup has no items. Otherwise it calls
            /// NodeUtils.PoppingContextMenu on the first control in panelClient and moves the
            /// hidden, zero-size menu bar into the tree. The bar is placed at pt and the popup
            /// drops down from there, so pt must be in tvMain client coordinates.
            /// </summary>
            private void ShowContextMenu(Point pt)
            {
                try
                {
                    if (this.contextMenuPopup.Items.Count > 0)
                    {
                        NodeUtils.PoppingContextMenu(this.panelClient.Controls[0]);

                        this.contextMenuNew.Parent = this.tvMain;
                        this.contextMenuNew.Left = 0;
                        this.contextMenuNew.Top = 0;
                        this.contextMenuNew.Width = 0;
                        this.contextMenuNew.Height = 0;
                        this.contextMenuPopup.FitHeightToLayout = false;
                        this.contextMenuPopup.FitWidthToLayout = false;
                        this.contextMenuPopup.Visible = false;

                        this.contextMenuNew.Left = pt.X;
                        this.contextMenuNew.Top = pt.Y;
                        this.contextMenuPopup.OpenDropDown();
                    }
                }
                catch (Exception ex)
                {
                    frmException frm = new frmException(ex);
                    frm.ShowDialog();
                }
            }
            /// <summary>
            /// Skips the confirmation while Windows is shutting down or logging off, so the session
            /// end is not held up. Answering No cancels the close, and nothing is disconnected.
            /// </summary>
            private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
            {
                //Check if log off is running...
                //--------------------------------------
                if (Environment.HasShutdownStarted == false)
                {
                    DialogResult dlgRslt = System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("FRM_MAINFORM_EXIT_QUESTION"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgRslt == DialogResult.No)
                    {
                        e.Cancel = true;
                        return; //Cancel event
                    }
                }

                // Only direct children of the first top-level node are checked, and only connected
                // computers are disconnected. Each one's component descriptors are disposed after
                // the disconnect.
                foreach (Node n in this.tvMain.Items[0].Items)
                {
                    if (n.Tag is PP_Computer)
                    {
                        PP_Computer pc = (PP_Computer)n.Tag;
                        if (pc.IsConnected == true)
                        {
                            pc.Disconnect();

                            //Dispose all ComponentDescriptors
                            foreach (PP_Component pcc in pc.Components)
                            {
                                if (pcc.ComponentDescriptor != null)
                                    pcc.ComponentDescriptor.DisposeEx();
                            }
                        }
                    }
                }
            }
		#endregion
		#endregion
        /// <summary>
        /// Designer-built layout; the captions set here are replaced by resource strings in the
        /// constructor. The Controls.Add order matters because WinForms docks controls in reverse
        /// order of addition, so panelLeft takes the left edge before splitterMain, and
        /// panelClientParent fills whatever space remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
            this.smartMenuBar1 = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.menuItemFile = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("FILE");
            this.menuItemExit = new Xceed.SmartUI.Controls.MenuBar.MenuItem("EXIT");
            this.menuItemSecurity = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("menuItemSecurity");
            this.menuItemUsers = new Xceed.SmartUI.Controls.MenuBar.MenuItem("menuItemUsers");
            this.menuItemLicenses = new Xceed.SmartUI.Controls.MenuBar.MenuItem("menuItemLicenses");
            this.menuItemAdvanced = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("menuItemAdvanced");
            this.menuItemConfig = new Xceed.SmartUI.Controls.MenuBar.MenuItem("menuItemConfig");
            this.menuItemSysParams = new Xceed.SmartUI.Controls.MenuBar.MenuItem("menuItemSysParams");
            this.menuItemHelp = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("HELP");
            this.menuItemContents = new Xceed.SmartUI.Controls.MenuBar.MenuItem("CONTENTS");
            this.menuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
            this.menuItemAbout = new Xceed.SmartUI.Controls.MenuBar.MenuItem("ABOUT");
            this.panelLeft = new System.Windows.Forms.Panel();
            this.tvMain = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
            this.imagelistMain = new System.Windows.Forms.ImageList(this.components);
            this.tbMain = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.splitterMain = new System.Windows.Forms.Splitter();
            this.sbMain = new Xceed.SmartUI.Controls.StatusBar.SmartStatusBar(this.components);
            this.sbMessage = new Xceed.SmartUI.Controls.StatusBar.SpringPanel();
            this.sbProgress = new Xceed.SmartUI.Controls.StatusBar.ProgressPanel();
            this.panelClient = new System.Windows.Forms.Panel();
            this.panelClientParent = new System.Windows.Forms.Panel();
            this.contextMenuNew = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.contextMenuPopup = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextmenu");
            this.menuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
            this.menuItemSupport = new Xceed.SmartUI.Controls.MenuBar.MenuItem("menuItemSupport");
            ((System.ComponentModel.ISupportInitialize)(this.smartMenuBar1)).BeginInit();
            this.panelLeft.SuspendLayout();
            this.panelClientParent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuNew)).BeginInit();
            this.SuspendLayout();
            // 
            // smartMenuBar1
            // 
            this.smartMenuBar1.Items.AddRange(new object[] {
            this.menuItemFile,
            this.menuItemSecurity,
            this.menuItemAdvanced,
            this.menuItemHelp});
            this.smartMenuBar1.Location = new System.Drawing.Point(0, 0);
            this.smartMenuBar1.Name = "smartMenuBar1";
            this.smartMenuBar1.Size = new System.Drawing.Size(742, 24);
            this.smartMenuBar1.TabIndex = 0;
            this.smartMenuBar1.Text = "smartMenuBar1";
            this.smartMenuBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.OfficeXP;
            // 
            // menuItemFile
            // 
            this.menuItemFile.Items.AddRange(new object[] {
            this.menuItemExit});
            this.menuItemFile.Text = "FILE";
            // 
            // menuItemExit
            // 
            this.menuItemExit.Text = "EXIT";
            this.menuItemExit.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemExit_Click);
            // 
            // menuItemSecurity
            // 
            this.menuItemSecurity.Items.AddRange(new object[] {
            this.menuItemUsers,
            this.menuItemLicenses});
            this.menuItemSecurity.Text = "menuItemSecurity";
            // 
            // menuItemUsers
            // 
            this.menuItemUsers.Image = ((System.Drawing.Image)(resources.GetObject("menuItemUsers.Image")));
            this.menuItemUsers.Text = "menuItemUsers";
            this.menuItemUsers.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemUsers_Click);
            // 
            // menuItemLicenses
            // 
            this.menuItemLicenses.Image = ((System.Drawing.Image)(resources.GetObject("menuItemLicenses.Image")));
            this.menuItemLicenses.Text = "menuItemLicenses";
            this.menuItemLicenses.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemLicenses_Click);
            // 
            // menuItemAdvanced
            // 
            this.menuItemAdvanced.Items.AddRange(new object[] {
            this.menuItemConfig,
            this.menuItemSysParams});
            this.menuItemAdvanced.Text = "menuItemAdvanced";
            // 
            // menuItemConfig
            // 
            this.menuItemConfig.Image = ((System.Drawing.Image)(resources.GetObject("menuItemConfig.Image")));
            this.menuItemConfig.Text = "menuItemConfig";
            this.menuItemConfig.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemConfig_Click);
            // 
            // menuItemSysParams
            // 
            this.menuItemSysParams.Image = ((System.Drawing.Image)(resources.GetObject("menuItemSysParams.Image")));
            this.menuItemSysParams.Text = "menuItemSysParams";
            this.menuItemSysParams.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemSysParams_Click);
            // 
            // menuItemHelp
            // 
            this.menuItemHelp.Items.AddRange(new object[] {
            this.menuItemContents,
            this.menuItemSep1,
            this.menuItemSupport,
            this.menuItemSep2,
            this.menuItemAbout});
            this.menuItemHelp.Text = "HELP";
            // 
            // menuItemContents
            // 
            this.menuItemContents.Image = ((System.Drawing.Image)(resources.GetObject("menuItemContents.Image")));
            this.menuItemContents.Text = "CONTENTS";
            this.menuItemContents.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemContents_Click);
            // 
            // menuItemAbout
            // 
            this.menuItemAbout.Text = "ABOUT";
            this.menuItemAbout.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemAbout_Click);
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.tvMain);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 74);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(212, 426);
            this.panelLeft.TabIndex = 1;
            // 
            // tvMain
            // 
            this.tvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvMain.ItemsImageList = this.imagelistMain;
            this.tvMain.Location = new System.Drawing.Point(0, 0);
            this.tvMain.Name = "tvMain";
            this.tvMain.Size = new System.Drawing.Size(212, 426);
            this.tvMain.TabIndex = 1;
            this.tvMain.Text = "tvMain";
            this.tvMain.SelectedItemChanged += new System.EventHandler(this.tvMain_SelectedItemChanged);
            this.tvMain.ItemDoubleClick += new Xceed.SmartUI.SmartItemEventHandler(this.tvMain_ItemDoubleClick);
            this.tvMain.MouseUp += new MouseEventHandler(this.tvMain_MouseUp);
            this.tvMain.KeyUp += new KeyEventHandler(this.tvMain_KeyUp);
            // 
            // imagelistMain
            // 
            this.imagelistMain.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistMain.ImageStream")));
            this.imagelistMain.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // tbMain
            // 
            this.tbMain.Location = new System.Drawing.Point(0, 48);
            this.tbMain.Name = "tbMain";
            this.tbMain.Size = new System.Drawing.Size(742, 26);
            this.tbMain.TabIndex = 2;
            this.tbMain.Text = "tbMain";
            // 
            // splitterMain
            // 
            this.splitterMain.Location = new System.Drawing.Point(212, 74);
            this.splitterMain.Name = "splitterMain";
            this.splitterMain.Size = new System.Drawing.Size(2, 426);
            this.splitterMain.TabIndex = 4;
            this.splitterMain.TabStop = false;
            // 
            // sbMain
            // 
            this.sbMain.Items.AddRange(new object[] {
            this.sbMessage,
            this.sbProgress});
            this.sbMain.Location = new System.Drawing.Point(0, 500);
            this.sbMain.Name = "sbMain";
            this.sbMain.Size = new System.Drawing.Size(742, 23);
            this.sbMain.TabIndex = 5;
            this.sbMain.Text = "sbMain";
            // 
            // panelClient
            // 
            this.panelClient.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(239)), ((System.Byte)(231)));
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.DockPadding.All = 1;
            this.panelClient.Location = new System.Drawing.Point(1, 1);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(526, 424);
            this.panelClient.TabIndex = 6;
            // 
            // panelClientParent
            // 
            this.panelClientParent.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(123)), ((System.Byte)(158)), ((System.Byte)(189)));
            this.panelClientParent.Controls.Add(this.panelClient);
            this.panelClientParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClientParent.DockPadding.All = 1;
            this.panelClientParent.Location = new System.Drawing.Point(214, 74);
            this.panelClientParent.Name = "panelClientParent";
            this.panelClientParent.Size = new System.Drawing.Size(528, 426);
            this.panelClientParent.TabIndex = 7;
            // 
            // contextMenuNew
            // 
            this.contextMenuNew.Items.AddRange(new object[] {
            this.contextMenuPopup});
            this.contextMenuNew.Location = new System.Drawing.Point(0, 24);
            this.contextMenuNew.Name = "contextMenuNew";
            this.contextMenuNew.Size = new System.Drawing.Size(742, 24);
            this.contextMenuNew.TabIndex = 8;
            this.contextMenuNew.Text = "contextMenuNew";
            this.contextMenuNew.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.OfficeXP;
            // 
            // contextMenuPopup
            // 
            this.contextMenuPopup.Text = "contextmenu";
            // 
            // menuItemSupport
            // 
            this.menuItemSupport.Image = ((System.Drawing.Image)(resources.GetObject("menuItemSupport.Image")));
            this.menuItemSupport.Text = "menuItemSupport";
            this.menuItemSupport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemSupport_Click);
            // 
            // frmMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(742, 523);
            this.Controls.Add(this.panelClientParent);
            this.Controls.Add(this.splitterMain);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.tbMain);
            this.Controls.Add(this.sbMain);
            this.Controls.Add(this.contextMenuNew);
            this.Controls.Add(this.smartMenuBar1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(600, 450);
            this.Name = "frmMain";
            this.Text = "POLICY PATROL IM FILTER";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.smartMenuBar1)).EndInit();
            this.panelLeft.ResumeLayout(false);
            this.panelClientParent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuNew)).EndInit();
            this.ResumeLayout(false);

        }
	}
}
