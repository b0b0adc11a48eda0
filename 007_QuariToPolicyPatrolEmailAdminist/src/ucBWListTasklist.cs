/*
 * Shows a settings page for the anti-spam whitelists and blacklists and routes each button to a
 * property dialog or a stored system parameter. The page does not edit list entries itself: each
 * Properties button builds an array of property pages and hands it to Folder.ItemProperties with a
 * list id, a caption and a key. UpdateSecurity reads the folder rights into Rights, and the click
 * and checkbox handlers later test that stored value. The Loading flag lets UpdateInformation set
 * the learning checkbox without its CheckedChanged handler writing the value back. The Except
 * button can seed, once, an exclusion list with every domain found in the user tables before
 * opening that list's dialog.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.ToolBar;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Tasklist page for black and white lists; the host merges its toolbar and context menu items
	/// into its own through the two Update overrides.
	/// </summary>
	public class ucBWListTasklist : ucBaseTasklist
	{
		#region Variables	    	
		private Panel panelTop;
		internal Label lblCaption;
		internal PictureBox picCaption;
		private Panel panelTopLine;
		private Panel panelLeft2;
		private Panel panelTop2;
		private Panel panelBottom;
		/// <summary>
		/// Designer container that owns the toolbar and menu bar components; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Panel panelRight;
		/// <summary>
		/// Hidden toolbar that only holds tool items; UpdateToolbar copies them into the host's
		/// toolbar.
		/// </summary>
		private SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		/// <summary>
		/// Holds the context menu items that UpdateContextMenu copies into the host's popup menu.
		/// </summary>
		private MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuFolderProperties;
		private Label lblDesc;
		private SeparatorTool toolSep1;
		private Panel panelButtons;
		private Button btnWEProperties;
		private Panel panel1;
		private Panel panel2;
		private Panel panel3;
		private Panel panel4;
		private Panel panel5;
		private Panel panel6;
		private Panel panel7;
		private Panel panel8;
		private Panel panel9;
		private Panel panel10;
		private Button btnWWProperties;
		private Button btnBEProperties;
		private Button btnBWProperties;
		private Label lblWWProperties;
		private Label lblWEProperties;
		private Label lblBWProperties;
		private Label lblBEProperties;
		private Panel panel11;
		/// <summary>
		/// Mirrors the SYS_WHITELIST_LEARNING_ENABLE system parameter; its state also gates
		/// btnWExclude.
		/// </summary>
		private CheckBox chkAutoAddToWhitelist;
		private Panel panel14;
		private Panel panel15;
		private Panel panel16;
		private Panel panel17;
		private Button btnBIPProperties;
		private Label lblBIPProperties;
		private Panel panel18;
		/// <summary>
		/// Label and button for the database lookup dialog; UpdateSecurity shows them only when
		/// SYS_AS_SHOW_DBWLLOOKUP is 1.
		/// </summary>
		private Label lblSqlLookup;
		private Button btnSqlLookup;
		private GroupBox groupWhitelistNew;
		private Panel panel19;
		private Panel panel20;
		private Button btnWIPProperties;
		private Label lblWIPProperties;
		private Panel panelWhitelist;
		/// <summary>
		/// Except button for whitelist learning; it can only be enabled when learning is checked
		/// and the user has edit rights.
		/// </summary>
		private Button btnWExclude;
		private GroupBox groupBlacklistEx;
		#endregion
		#region UpdateToolbar
		/// <summary>
		/// Appends the hidden toolbar's items to the host toolbar without clearing it first, unlike
		/// UpdateContextMenu, so any earlier items in the host toolbar stay.
		/// </summary>
		public override void UpdateToolbar(SmartToolBar toolbar)
		{
			try
			{
				for (int i=0;i<this.smartToolBar1.Items.Count;i++)
					toolbar.Items.Add(this.smartToolBar1.Items[i]);
			} 
			catch (Exception ex){ 
				frmException frmEx = new frmException(ex,this.Folder.Component);
				frmEx.ShowDialog();
			}
		}
		#endregion
		#region UpdateContextMenu
		public override void UpdateContextMenu(PopupMenuItem contextMenu)
		{
			try
			{
				// Clears the host menu first, so it ends up holding only this page's items.
				contextMenu.Items.Clear();
				for (int i=0;i<this.contextMenuParent.Items.Count;i++)
					contextMenu.Items.Add(this.contextMenuParent.Items[i]);		
			} 
			catch (Exception ex){ 
				frmException frmEx = new frmException(ex,this.Folder.Component);
				frmEx.ShowDialog();
			}	
		}
		#endregion
		#region Constructor
		/// <summary>
		/// The handler is stored in StatusBarEvent and raised later by UpdateStatusbar; all visible
		/// texts are then replaced by resource strings looked up by key.
		/// </summary>
		public ucBWListTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
		{
			try
			{
				Xceed.SmartUI.Licenser.LicenseKey="<XCEED_SMARTUI_LICENSE_KEY>";
				Xceed.Grid.Licenser.LicenseKey = "<XCEED_GRID_LICENSE_KEY>";

				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				// Restores a saved size for this control after the designer layout is built;
				// Dispose saves it again with the matching SaveControlSize call.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);			

				this.StatusBarEvent = StatusbarEventHandler;
			
				this.lblCaption.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_LBLCAPTION");
				this.lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_LBLDESC");			

				// controls
				groupWhitelistNew.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_GROUPWHITELIST");
				lblWEProperties.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_LBLWHITELISTEMAIL");
				btnWEProperties.Text = ResourceUtils.GetString("BTN_PROPERTIES");
                lblSqlLookup.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_LBLDATABASELOOKUP");
                btnSqlLookup.Text = ResourceUtils.GetString("BTN_PROPERTIES");
				lblWWProperties.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_LBLWHITELISTWORD");
				btnWWProperties.Text = ResourceUtils.GetString("BTN_PROPERTIES");		
                lblWIPProperties.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_LBLWHITELISTIP");
                btnWIPProperties.Text = ResourceUtils.GetString("BTN_PROPERTIES");

                groupBlacklistEx.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_GROUPBLACKLIST");
				lblBEProperties.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_LBLBLACKLISTEMAIL");
				btnBEProperties.Text = ResourceUtils.GetString("BTN_PROPERTIES");
				lblBWProperties.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_LBLBLACKLISTWORD");
				btnBWProperties.Text = ResourceUtils.GetString("BTN_PROPERTIES");
                lblBIPProperties.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_LBLBLACKLISTIP");
                btnBIPProperties.Text = ResourceUtils.GetString("BTN_PROPERTIES"); 
                
				chkAutoAddToWhitelist.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_CHKWHITELISTLEARNING");
				btnWExclude.Text = ResourceUtils.GetString("BTN_EXCEPT");

                contextMenuFolderProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_FOLDERPROPERTIES");				
			}
			catch (Exception ex){ 
				// Uses the overload without a component, as this catch does not touch Folder.
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}
		#endregion
		#region Dispose
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Saving runs only on an explicit dispose, not on the finalizer path, while
					// the child controls still exist.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);
	
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex){ 
				frmException frmEx = new frmException(ex,this.Folder.Component);
				frmEx.ShowDialog();
			}
		}	
		#endregion
		#region ClearInformation
		public override void ClearInformation()
		{
	
		}
		#endregion
		#region UpdateSecurity
		public override void UpdateSecurity()
		{
			try
			{
				// Rights is cached here; the folder properties click and the checkbox handler read
				// this stored value rather than asking the folder again.
				this.Rights = Folder.GetFolderRights();
				toolFolderProperties.Visible = Rights.Owner;  
				toolSep1.Visible = Rights.Owner;
				
				chkAutoAddToWhitelist.Enabled = Rights.Edit;            
				btnBEProperties.Enabled = Rights.Edit;
				btnBIPProperties.Enabled = Rights.Edit;
				btnBWProperties.Enabled = Rights.Edit;
				btnWEProperties.Enabled = Rights.Edit;
				btnWWProperties.Enabled = Rights.Edit;
				btnWIPProperties.Enabled = Rights.Edit;
				btnSqlLookup.Enabled = Rights.Edit;
				// Same rule as in chkAutoAddToWhitelist_CheckedChanged: Except needs both learning
				// switched on and edit rights, so keep the two lines in step.
				btnWExclude.Enabled = chkAutoAddToWhitelist.Checked && Rights.Edit;
                
				// The lookup row is hidden unless the parameter is exactly 1; with the fallback of
				// 0, a missing parameter keeps it hidden.
				if (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_AS_SHOW_DBWLLOOKUP", 0)==1)
                {
                    lblSqlLookup.Visible = true;
                    btnSqlLookup.Visible = true;
                    // Docked controls are laid out from the back of the z-order forward, so
                    // keeping the button in front docks it after, that is to the right of,
                    // lblSqlLookup.
                    btnSqlLookup.BringToFront();
                }
                else
                {
                    lblSqlLookup.Visible = false;
                    btnSqlLookup.Visible = false;   
                }

                lblWIPProperties.Visible = true;
                btnWIPProperties.Visible = true;
			} 
			catch (Exception ex){ 
				frmException frmEx = new frmException(ex,this.Folder.Component);
				frmEx.ShowDialog();
			}					
		}	
		#endregion
		#region UpdateInformation
		public override void UpdateInformation()
		{
			try
			{
				// Loading must be reset at the end, also when the read throws, or later checkbox
				// clicks are not saved.
				Loading = true;

                // The box is checked only when the stored text equals "1", with "1" passed as the
                // fallback; for example "0" or "2" leaves it unchecked.
                chkAutoAddToWhitelist.Checked = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_WHITELIST_LEARNING_ENABLE", "1").Equals("1");
				
				// An empty text with progress 0 is sent to the host status bar.
				UpdateStatusbar("", 0);
				
                Loading = false;
			}
			catch (Exception ex){ 
				Loading = false;
				frmException frmEx = new frmException(ex,this.Folder.Component);
				frmEx.ShowDialog();
			}		
		}
		#endregion
		#region UpdateStatusbar
		private void UpdateStatusbar(string text,int progress)
		{
			try
			{
				// Raises the handler given to the constructor without a null test; any exception
				// is caught below and shown in the exception form.
				StatusBarEvent(this,new PP_StatusBarUpdateEventArgs(text,progress));
			}
			catch (Exception ex){ 
				frmException frmEx = new frmException(ex,this.Folder.Component);
				frmEx.ShowDialog();
			}		
		}
		#endregion
		#region contextMenuFolderProperties_Click
		/// <summary>
		/// Shared by the toolbar tool and the context menu item; only owners get the dialog, and
		/// the caption and description are refreshed only when FolderProperties returns true.
		/// </summary>
		private void contextMenuFolderProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{			
				if (Rights.Owner)
				{
					if (Folder.FolderProperties(false, false))
					{
						lblCaption.Text = Folder.Name;
						lblDesc.Text = Folder.Description;
					}
				}
			}
			catch (Exception ex){ 
				frmException frmEx = new frmException(ex,this.Folder.Component);
				frmEx.ShowDialog();
			}
		}
        #endregion
        #region btnWEProperties
        private void btnWEProperties_Click(object sender, EventArgs e)
		{		
			// The filters component is looked up by its DLL name; when it is not found the click
			// does nothing. This handler has no try/catch, so exceptions leave it.
			PP_Component filters = this.Folder.Component.Computer.FindComponent("PP4_FILTERS.DLL");
			if (filters!=null)
			{				
				// The page array is the filters component's EMAIL page followed by ucStepModified;
				// a true result reloads the learning checkbox through UpdateInformation.
				if (Folder.ItemProperties(new Control[]{filters.ComponentDescriptor.GetItemPropertyPage("EMAIL"),new ucStepModified()},"1000003", ResourceUtils.GetString("PP4_FILTERS_COMPONENT_DATABASE_EMAILWHITELISTNAME"),"EMAILWHITELIST"))
				{
					this.UpdateInformation();
				}
				FindForm().BringToFront();
			} 						
		}
        #endregion
        #region btnWWProperties
        private void btnWWProperties_Click(object sender, EventArgs e)
		{		
			PP_Component filters = this.Folder.Component.Computer.FindComponent("PP4_FILTERS.DLL");
			if (filters!=null)
			{				
				// Same flow as the email whitelist, using the WORD page and the word whitelist id
				// and key.
				if (Folder.ItemProperties(new Control[]{filters.ComponentDescriptor.GetItemPropertyPage("WORD"),new ucStepModified()},"1000004",ResourceUtils.GetString("PP4_FILTERS_COMPONENT_DATABASE_WORDWHITELISTNAME"),"WORDWHITELIST"))
				{
					this.UpdateInformation();
				}
				FindForm().BringToFront();
			} 					
		}
		#endregion
		#region btnBEProperties
		private void btnBEProperties_Click(object sender, EventArgs e)
		{		
			PP_Component filters = this.Folder.Component.Computer.FindComponent("PP4_FILTERS.DLL");
			if (filters!=null)
			{	
				// Blacklists put ucStep_Action between the item page and ucStepModified, giving
				// three pages instead of two.
				if (Folder.ItemProperties(new Control[]{filters.ComponentDescriptor.GetItemPropertyPage("EMAIL"),new ucStep_Action(),new ucStepModified()},"1000001",ResourceUtils.GetString("PP4_FILTERS_COMPONENT_DATABASE_EMAILBLACKLISTNAME"),"EMAILBLACKLIST"))
				{
					this.UpdateInformation();					
				}
				FindForm().BringToFront();
			} 					
		}
        #endregion
        #region btnBWProperties
        private void btnBWProperties_Click(object sender, EventArgs e)
		{		
			PP_Component filters = this.Folder.Component.Computer.FindComponent("PP4_FILTERS.DLL");
			if (filters!=null)
			{	
				if (Folder.ItemProperties(new Control[]{filters.ComponentDescriptor.GetItemPropertyPage("WORD"),new ucStep_Action(),new ucStepModified()},"1000002",ResourceUtils.GetString("PP4_FILTERS_COMPONENT_DATABASE_WORDBLACKLISTNAME"),"WORDBLACKLIST"))
				{
					this.UpdateInformation();					
				}
				FindForm().BringToFront();
			} 					
		}
		#endregion
        #region btnBIPProperties_Click
        private void btnBIPProperties_Click(object sender, EventArgs e)
        {
            // The IP pages come from this folder's own component descriptor, not from the filters
            // component; a null array skips the dialog.
            Control[] inputControls = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("IPRNGBLACKLIST");
            if (inputControls != null)
            {
                if (Folder.ItemProperties(inputControls, "1000003", ResourceUtils.GetString("PP4_FILTERS_COMPONENT_DATABASE_IPBLACKLISTNAME"), "IPBLACKLIST"))
                {
                    this.UpdateInformation();
                }
                FindForm().BringToFront();
            }
        }
        #endregion
        #region btnWIPProperties_Click
        private void btnWIPProperties_Click(object sender, EventArgs e)
        {
            // Same as the IP blacklist handler, using the IPRNGWHITELIST pages and the IPWHITELIST
            // key.
            Control[] inputControls = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("IPRNGWHITELIST");
            if (inputControls != null)
            {
                if (Folder.ItemProperties(inputControls, "100001", ResourceUtils.GetString("PP4_FILTERS_COMPONENT_DATABASE_IPWHITELISTNAME"), "IPWHITELIST"))
                {
                    this.UpdateInformation();
                }
                FindForm().BringToFront();
            }
        }
        #endregion
        #region btnWExclude_Click
        private void btnWExclude_Click(object sender, EventArgs e)
		{					
			try
			{
                // Seeding is offered only while SYS_AS_PREDEF_EXCLUDE is 0; once it has run, or
                // has been declined with No, the exclusion dialog below still opens.
                if (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_AS_PREDEF_EXCLUDE", 0)==0)
                {
                    if (MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_WEXCLUDE_QUESTION"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The flag is set before any table is read, so seeding is not offered
                        // again even if a table fails to open and the method returns early.
                        DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_AS_PREDEF_EXCLUDE", "1");

                        ProgressFormEx form = new ProgressFormEx(FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);
                        // Used as a set: keys are lowercased domains and values stay null.
                        Hashtable Domains = new Hashtable();
                        //legg til alle unike domener siden
                        CodeBase.Data4 workingUsers = new CodeBase.Data4(Folder.Component.Computer.Codebase, ("PP4_USERS"));
                        // Each open is checked through the shared Codebase error code; on failure
                        // the data error form is shown and the method returns without opening the
                        // dialog.
                        if (Folder.Component.Computer.Codebase.errorCode != 0)
                        {
                            frmDataError errorForm = new frmDataError(Folder.Component.Computer.Codebase);
                            errorForm.ShowDialog();
                            errorForm.Dispose();
                            return;
                        }
                        CodeBase.Field4 workingTypeField = new CodeBase.Field4(workingUsers, "TYPE");
                                            
                        CodeBase.Field4 workingEmailField = new CodeBase.Field4(workingUsers, "EMAIL");
                        workingUsers.top();
                        while (workingUsers.eof() == 0)
                        {
                            // Only rows whose TYPE is 0 contribute a domain from this table.
                            if (workingTypeField.getInt() == 0)
                            {
                                // Lowercasing merges case variants: if the domain comes back as
                                // "Example.com" for one user and "example.com" for another, a
                                // single key "example.com" is stored.
                                string email = MiscUtils.GetEmailDomain(workingEmailField.str()).ToLower();
                                // Empty domains are skipped, and the ContainsKey test keeps
                                // Hashtable.Add from throwing on duplicates.
                                if (email.Length > 0 && !Domains.ContainsKey(email))
                                {
                                    Domains.Add(email, null);
                                }
                            }
                            workingUsers.skip(1);
                        }
                        workingUsers.close();
                        //proxy
                        CodeBase.Data4 workingProxyUsers = new CodeBase.Data4(Folder.Component.Computer.Codebase, ("PP4_USERS_PROXY"));
                        if (Folder.Component.Computer.Codebase.errorCode != 0)
                        {
                            frmDataError errorForm = new frmDataError(Folder.Component.Computer.Codebase);
                            errorForm.ShowDialog();
                            errorForm.Dispose();
                            return;
                        }

                        CodeBase.Field4 workingProxyEmailField = new CodeBase.Field4(workingProxyUsers, "EMAIL");
                        workingProxyUsers.top();
                        while (workingProxyUsers.eof() == 0)
                        {
                            // Every proxy row is used, with no TYPE filter, and shares the same
                            // Domains set, so a domain found in both tables is stored once.
                            string email = MiscUtils.GetEmailDomain(workingProxyEmailField.str()).ToLower();
                            if (email.Length > 0 && !Domains.ContainsKey(email))
                            {
                                Domains.Add(email, null);
                            }
                            workingProxyUsers.skip(1);
                        }
                        workingProxyUsers.close();
                        // With no domains found, the filter element table is not opened and no
                        // rows are written.
                        if (Domains.Count > 0)
                        {
                            CodeBase.Data4 workingItems = new CodeBase.Data4(Folder.Component.Computer.Codebase, ("PP4_FILTER_ELEMS"));
                            if (Folder.Component.Computer.Codebase.errorCode != 0)
                            {
                                frmDataError errorForm = new frmDataError(Folder.Component.Computer.Codebase);
                                errorForm.ShowDialog();
                                errorForm.Dispose();
                                return;
                            }

                            CodeBase.Field4 workingIdField = new CodeBase.Field4(workingItems, "FLT_ID");
                            CodeBase.Field4 workingDataField = new CodeBase.Field4(workingItems, "DATA");
                            CodeBase.Field4 workingData2Field = new CodeBase.Field4(workingItems, "DATA2");
                            CodeBase.Field4 workingDataRegExField = new CodeBase.Field4(workingItems, "DATA_REGEX");
                            CodeBase.Field4 workingDataHashField = new CodeBase.Field4(workingItems, "DATA_HASH");
                            CodeBase.Field4 workingData2HashField = new CodeBase.Field4(workingItems, "DATA_HASH2");
                            CodeBase.Field4 workingAltHashField = new CodeBase.Field4(workingItems, "ALT_HASH");
                            CodeBase.Field4 workingAltHash2Field = new CodeBase.Field4(workingItems, "ALT_HASH2");
                    
                            CodeBase.Field4 workingCaseSensField = new CodeBase.Field4(workingItems, "CASE_SENS");
                            CodeBase.Field4 workingMultiCountField = new CodeBase.Field4(workingItems, "MULTI_CNT");
                            CodeBase.Field4 workingIsRegExField = new CodeBase.Field4(workingItems, "IS_REGEX");
                            CodeBase.Field4 workingScoreField = new CodeBase.Field4(workingItems, "SCORE");
                            CodeBase.Field4 workingHasWildCardField = new CodeBase.Field4(workingItems, "HAS_WLDCRD");
						
                            // The whole table is locked for the batch of appends and unlocked
                            // after the loop, before it is closed.
                            workingItems.lockAll();
                            foreach (DictionaryEntry de in Domains)
                            {
                                string data = de.Key.ToString();                                                        
                                workingItems.appendStart();
                                // blank resets the new record, so fields not assigned below keep
                                // their blank values.
                                workingItems.blank();
                                // The rows get the same id, 1100003, that the exclusion dialog is
                                // opened with below.
                                workingIdField.assignInt(1100003);
                                workingDataField.assignUnicode(data);
                                workingData2Field.assign(data);
                                // Both hash fields store the same hash of the lowercased domain,
                                // as DATA and DATA2 hold the same text.
                                workingDataHashField.assignInt(data.GetHashCode());
                                workingData2HashField.assignInt(data.GetHashCode());                                        
                                workingAltHashField.assign(MiscUtils.GetAltHashCode(data) + "\0");
                                workingAltHash2Field.assign(MiscUtils.GetAltHashCode(data) + "\0");
                                workingCaseSensField.assignInt(0);
                                workingMultiCountField.assignInt(0);
                                workingIsRegExField.assignInt(0);
                                workingScoreField.assignInt(0);
                                workingHasWildCardField.assignInt(0);
                                workingDataRegExField.assignUnicode("");
                                workingItems.append();
                            }
                            workingItems.unlock();
                            workingItems.close();
                        }
					
                        // The progress form is closed only on this normal path, after all rows are
                        // written.
                        form.CloseIt();
                    }
                }		

                PP_Component filters = this.Folder.Component.Computer.FindComponent("PP4_FILTERS.DLL");
				if (filters!=null)
				{				
					// The dialog result is ignored here: unlike the other Properties handlers,
					// this one does not call UpdateInformation.
					Folder.ItemProperties(new Control[]{filters.ComponentDescriptor.GetItemPropertyPage("EMAIL"),new ucStepModified()},"1100003",ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_WEXCLUDE_CAPTION"),"WHITELISTEXCLUDE");
					FindForm().BringToFront();
				} 		
			} 
			catch (Exception ex){ 
				frmException frmEx = new frmException(ex,this.Folder.Component);
				frmEx.ShowDialog();
			}			
		}
        #endregion
        #region chkAutoAddToWhitelist_CheckedChanged
        /// <summary>
        /// Runs whenever Checked changes, including during UpdateInformation; Loading blocks only
        /// the write, and the button state is updated either way.
        /// </summary>
        private void chkAutoAddToWhitelist_CheckedChanged(object sender, EventArgs e)
		{
			if (!Loading)
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_WHITELIST_LEARNING_ENABLE", chkAutoAddToWhitelist.Checked?1:0);		
	            
			btnWExclude.Enabled = chkAutoAddToWhitelist.Checked && Rights.Edit;
		}
        #endregion
        #region btnSqlLookup_Click
        private void btnSqlLookup_Click(object sender, EventArgs e)
        {            
            // The dialog gets this folder, is shown modally with this control as owner, and is
            // disposed once it closes.
            frmSQLLookup frm = new frmSQLLookup(this.Folder);
            frm.ShowDialog(this);
            frm.Dispose();
        }               
        #endregion
        #region Event - toolHelp_Click
        private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            
        }
		#endregion
        #region Eventmetoder - menuHelp/menuItemHelp
        private void menuHelp_Click(object sender, EventArgs e)
		{
			
		}

		private void menuItemHelp_Click(object sender, EventArgs e)
		{
			
		}
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
            components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucBWListTasklist));
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelTopLine = new System.Windows.Forms.Panel();
            this.panelLeft2 = new System.Windows.Forms.Panel();
            this.panelTop2 = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
            this.contextMenuFolderProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuFolderProperties");
            this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnWEProperties = new System.Windows.Forms.Button();
            this.groupWhitelistNew = new System.Windows.Forms.GroupBox();
            this.panel20 = new System.Windows.Forms.Panel();
            this.btnWIPProperties = new System.Windows.Forms.Button();
            this.lblWIPProperties = new System.Windows.Forms.Label();
            this.panel19 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnWWProperties = new System.Windows.Forms.Button();
            this.lblWWProperties = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnSqlLookup = new System.Windows.Forms.Button();
            this.lblSqlLookup = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.lblWEProperties = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panelWhitelist = new System.Windows.Forms.Panel();
            this.chkAutoAddToWhitelist = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBlacklistEx = new System.Windows.Forms.GroupBox();
            this.panel17 = new System.Windows.Forms.Panel();
            this.btnBIPProperties = new System.Windows.Forms.Button();
            this.lblBIPProperties = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnBWProperties = new System.Windows.Forms.Button();
            this.lblBWProperties = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btnBEProperties = new System.Windows.Forms.Button();
            this.lblBEProperties = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnWExclude = new System.Windows.Forms.Button();
            this.panelTop.SuspendLayout();
            this.panelTop2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
            this.groupWhitelistNew.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelWhitelist.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBlacklistEx.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
            this.panelTop.Controls.Add(this.lblCaption);
            this.panelTop.Controls.Add(this.picCaption);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 50);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(648, 36);
            this.panelTop.TabIndex = 26;
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblCaption.Location = new System.Drawing.Point(32, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(616, 36);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = "PP30_FILTERS_TASKLIST_LBLCAPTION";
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
            this.panelTopLine.Location = new System.Drawing.Point(12, 86);
            this.panelTopLine.Name = "panelTopLine";
            this.panelTopLine.Size = new System.Drawing.Size(636, 4);
            this.panelTopLine.TabIndex = 37;
            // 
            // panelLeft2
            // 
            this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft2.Location = new System.Drawing.Point(0, 86);
            this.panelLeft2.Name = "panelLeft2";
            this.panelLeft2.Size = new System.Drawing.Size(12, 386);
            this.panelLeft2.TabIndex = 36;
            // 
            // panelTop2
            // 
            this.panelTop2.Controls.Add(this.lblDesc);
            this.panelTop2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop2.Location = new System.Drawing.Point(12, 90);
            this.panelTop2.Name = "panelTop2";
            this.panelTop2.Size = new System.Drawing.Size(628, 50);
            this.panelTop2.TabIndex = 38;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(0, 0);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(628, 50);
            this.lblDesc.TabIndex = 7;
            this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelBottom
            // 
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(12, 448);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(636, 24);
            this.panelBottom.TabIndex = 39;
            // 
            // panelRight
            // 
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(640, 90);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(8, 358);
            this.panelRight.TabIndex = 48;
            // 
            // smartToolBar1
            // 
            this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.toolFolderProperties});
            this.smartToolBar1.Location = new System.Drawing.Point(0, 24);
            this.smartToolBar1.Name = "smartToolBar1";
            this.smartToolBar1.Size = new System.Drawing.Size(648, 26);
            this.smartToolBar1.TabIndex = 50;
            this.smartToolBar1.Text = "smartToolBar1";
            this.smartToolBar1.Visible = false;
            // 
            // toolFolderProperties
            // 
            this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
            this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
            // 
            // contextMenuBar
            // 
            this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.contextMenuParent});
            this.contextMenuBar.Location = new System.Drawing.Point(0, 0);
            this.contextMenuBar.Name = "contextMenuBar";
            this.contextMenuBar.Size = new System.Drawing.Size(648, 24);
            this.contextMenuBar.TabIndex = 62;
            this.contextMenuBar.Text = "contextMenuBar";
            this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2000;
            this.contextMenuBar.Visible = false;
            // 
            // contextMenuParent
            // 
            this.contextMenuParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.contextMenuFolderProperties});
            this.contextMenuParent.Text = "contextMenuParent";
            // 
            // contextMenuFolderProperties
            // 
            this.contextMenuFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuFolderProperties.Image")));
            this.contextMenuFolderProperties.Text = "contextMenuFolderProperties";
            this.contextMenuFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
            // 
            // toolSep1
            // 
            this.toolSep1.Cursor = System.Windows.Forms.Cursors.Default;
            // 
            // panelButtons
            // 
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(12, 426);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(628, 22);
            this.panelButtons.TabIndex = 70;
            // 
            // btnWEProperties
            // 
            this.btnWEProperties.BackColor = System.Drawing.SystemColors.Control;
            this.btnWEProperties.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnWEProperties.Location = new System.Drawing.Point(170, 0);
            this.btnWEProperties.Name = "btnWEProperties";
            this.btnWEProperties.Size = new System.Drawing.Size(92, 22);
            this.btnWEProperties.TabIndex = 0;
            this.btnWEProperties.Text = "BTN_PROPERTIES";
            this.btnWEProperties.Click += new System.EventHandler(this.btnWEProperties_Click);
            // 
            // groupWhitelistNew
            // 
            this.groupWhitelistNew.Controls.Add(this.panel20);
            this.groupWhitelistNew.Controls.Add(this.panel19);
            this.groupWhitelistNew.Controls.Add(this.panel5);
            this.groupWhitelistNew.Controls.Add(this.panel4);
            this.groupWhitelistNew.Controls.Add(this.panel3);
            this.groupWhitelistNew.Controls.Add(this.panel11);
            this.groupWhitelistNew.Controls.Add(this.panelWhitelist);
            this.groupWhitelistNew.Controls.Add(this.panel2);
            this.groupWhitelistNew.Controls.Add(this.panel14);
            this.groupWhitelistNew.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupWhitelistNew.Location = new System.Drawing.Point(0, 0);
            this.groupWhitelistNew.Name = "groupWhitelistNew";
            this.groupWhitelistNew.Size = new System.Drawing.Size(628, 128);
            this.groupWhitelistNew.TabIndex = 0;
            this.groupWhitelistNew.TabStop = false;
            this.groupWhitelistNew.Text = "whitelists";
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.btnWIPProperties);
            this.panel20.Controls.Add(this.lblWIPProperties);
            this.panel20.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel20.Location = new System.Drawing.Point(7, 99);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(618, 22);
            this.panel20.TabIndex = 80;
            // 
            // btnWIPProperties
            // 
            this.btnWIPProperties.BackColor = System.Drawing.SystemColors.Control;
            this.btnWIPProperties.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnWIPProperties.Location = new System.Drawing.Point(170, 0);
            this.btnWIPProperties.Name = "btnWIPProperties";
            this.btnWIPProperties.Size = new System.Drawing.Size(92, 22);
            this.btnWIPProperties.TabIndex = 0;
            this.btnWIPProperties.Text = "BTN_PROPERTIES";
            this.btnWIPProperties.Click += new System.EventHandler(this.btnWIPProperties_Click);
            // 
            // lblWIPProperties
            // 
            this.lblWIPProperties.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblWIPProperties.Location = new System.Drawing.Point(0, 0);
            this.lblWIPProperties.Name = "lblWIPProperties";
            this.lblWIPProperties.Size = new System.Drawing.Size(170, 22);
            this.lblWIPProperties.TabIndex = 0;
            this.lblWIPProperties.Text = "ip ranges:";
            this.lblWIPProperties.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel19
            // 
            this.panel19.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel19.Location = new System.Drawing.Point(7, 95);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(618, 4);
            this.panel19.TabIndex = 79;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnWWProperties);
            this.panel5.Controls.Add(this.lblWWProperties);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(7, 73);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(618, 22);
            this.panel5.TabIndex = 2;
            // 
            // btnWWProperties
            // 
            this.btnWWProperties.BackColor = System.Drawing.SystemColors.Control;
            this.btnWWProperties.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnWWProperties.Location = new System.Drawing.Point(170, 0);
            this.btnWWProperties.Name = "btnWWProperties";
            this.btnWWProperties.Size = new System.Drawing.Size(92, 22);
            this.btnWWProperties.TabIndex = 0;
            this.btnWWProperties.Text = "BTN_PROPERTIES";
            this.btnWWProperties.Click += new System.EventHandler(this.btnWWProperties_Click);
            // 
            // lblWWProperties
            // 
            this.lblWWProperties.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblWWProperties.Location = new System.Drawing.Point(0, 0);
            this.lblWWProperties.Name = "lblWWProperties";
            this.lblWWProperties.Size = new System.Drawing.Size(170, 22);
            this.lblWWProperties.TabIndex = 0;
            this.lblWWProperties.Text = "words/phrases:";
            this.lblWWProperties.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(7, 69);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(618, 4);
            this.panel4.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnSqlLookup);
            this.panel3.Controls.Add(this.lblSqlLookup);
            this.panel3.Controls.Add(this.panel18);
            this.panel3.Controls.Add(this.btnWEProperties);
            this.panel3.Controls.Add(this.lblWEProperties);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(7, 47);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(618, 22);
            this.panel3.TabIndex = 1;
            // 
            // btnSqlLookup
            // 
            this.btnSqlLookup.BackColor = System.Drawing.SystemColors.Control;
            this.btnSqlLookup.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSqlLookup.Location = new System.Drawing.Point(376, 0);
            this.btnSqlLookup.Name = "btnSqlLookup";
            this.btnSqlLookup.Size = new System.Drawing.Size(92, 22);
            this.btnSqlLookup.TabIndex = 81;
            this.btnSqlLookup.Text = "BTN_PROPERTIES";
            this.btnSqlLookup.Visible = false;
            this.btnSqlLookup.Click += new System.EventHandler(this.btnSqlLookup_Click);
            // 
            // lblSqlLookup
            // 
            this.lblSqlLookup.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSqlLookup.Location = new System.Drawing.Point(266, 0);
            this.lblSqlLookup.Name = "lblSqlLookup";
            this.lblSqlLookup.Size = new System.Drawing.Size(110, 22);
            this.lblSqlLookup.TabIndex = 80;
            this.lblSqlLookup.Text = "sql server lookup:";
            this.lblSqlLookup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSqlLookup.Visible = false;
            // 
            // panel18
            // 
            this.panel18.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel18.Location = new System.Drawing.Point(262, 0);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(4, 22);
            this.panel18.TabIndex = 79;
            // 
            // lblWEProperties
            // 
            this.lblWEProperties.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblWEProperties.Location = new System.Drawing.Point(0, 0);
            this.lblWEProperties.Name = "lblWEProperties";
            this.lblWEProperties.Size = new System.Drawing.Size(170, 22);
            this.lblWEProperties.TabIndex = 0;
            this.lblWEProperties.Text = "email/domains:";
            this.lblWEProperties.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel11
            // 
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(7, 43);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(618, 4);
            this.panel11.TabIndex = 5;
            // 
            // panelWhitelist
            // 
            this.panelWhitelist.Controls.Add(this.btnWExclude);
            this.panelWhitelist.Controls.Add(this.chkAutoAddToWhitelist);
            this.panelWhitelist.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWhitelist.Location = new System.Drawing.Point(7, 21);
            this.panelWhitelist.Name = "panelWhitelist";
            this.panelWhitelist.Size = new System.Drawing.Size(618, 22);
            this.panelWhitelist.TabIndex = 0;
            // 
            // chkAutoAddToWhitelist
            // 
            this.chkAutoAddToWhitelist.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkAutoAddToWhitelist.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkAutoAddToWhitelist.Location = new System.Drawing.Point(0, 0);
            this.chkAutoAddToWhitelist.Name = "chkAutoAddToWhitelist";
            this.chkAutoAddToWhitelist.Size = new System.Drawing.Size(170, 22);
            this.chkAutoAddToWhitelist.TabIndex = 5;
            this.chkAutoAddToWhitelist.Text = "automatic whitelist learning";
            this.chkAutoAddToWhitelist.CheckedChanged += new System.EventHandler(this.chkAutoAddToWhitelist_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(7, 17);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(618, 4);
            this.panel2.TabIndex = 0;
            // 
            // panel14
            // 
            this.panel14.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel14.Location = new System.Drawing.Point(3, 17);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(4, 108);
            this.panel14.TabIndex = 78;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBlacklistEx);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.groupWhitelistNew);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(12, 140);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(628, 286);
            this.panel1.TabIndex = 72;
            // 
            // groupBlacklistEx
            // 
            this.groupBlacklistEx.Controls.Add(this.panel17);
            this.groupBlacklistEx.Controls.Add(this.panel16);
            this.groupBlacklistEx.Controls.Add(this.panel7);
            this.groupBlacklistEx.Controls.Add(this.panel8);
            this.groupBlacklistEx.Controls.Add(this.panel9);
            this.groupBlacklistEx.Controls.Add(this.panel10);
            this.groupBlacklistEx.Controls.Add(this.panel15);
            this.groupBlacklistEx.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBlacklistEx.Location = new System.Drawing.Point(0, 136);
            this.groupBlacklistEx.Name = "groupBlacklistEx";
            this.groupBlacklistEx.Size = new System.Drawing.Size(628, 104);
            this.groupBlacklistEx.TabIndex = 73;
            this.groupBlacklistEx.TabStop = false;
            this.groupBlacklistEx.Text = "blacklists";
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.btnBIPProperties);
            this.panel17.Controls.Add(this.lblBIPProperties);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel17.Location = new System.Drawing.Point(7, 73);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(618, 22);
            this.panel17.TabIndex = 80;
            // 
            // btnBIPProperties
            // 
            this.btnBIPProperties.BackColor = System.Drawing.SystemColors.Control;
            this.btnBIPProperties.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnBIPProperties.Location = new System.Drawing.Point(170, 0);
            this.btnBIPProperties.Name = "btnBIPProperties";
            this.btnBIPProperties.Size = new System.Drawing.Size(92, 22);
            this.btnBIPProperties.TabIndex = 0;
            this.btnBIPProperties.Text = "BTN_PROPERTIES";
            this.btnBIPProperties.Click += new System.EventHandler(this.btnBIPProperties_Click);
            // 
            // lblBIPProperties
            // 
            this.lblBIPProperties.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblBIPProperties.Location = new System.Drawing.Point(0, 0);
            this.lblBIPProperties.Name = "lblBIPProperties";
            this.lblBIPProperties.Size = new System.Drawing.Size(170, 22);
            this.lblBIPProperties.TabIndex = 0;
            this.lblBIPProperties.Text = "ip ranges:";
            this.lblBIPProperties.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel16
            // 
            this.panel16.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel16.Location = new System.Drawing.Point(7, 69);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(618, 4);
            this.panel16.TabIndex = 79;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnBWProperties);
            this.panel7.Controls.Add(this.lblBWProperties);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(7, 47);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(618, 22);
            this.panel7.TabIndex = 3;
            // 
            // btnBWProperties
            // 
            this.btnBWProperties.BackColor = System.Drawing.SystemColors.Control;
            this.btnBWProperties.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnBWProperties.Location = new System.Drawing.Point(170, 0);
            this.btnBWProperties.Name = "btnBWProperties";
            this.btnBWProperties.Size = new System.Drawing.Size(92, 22);
            this.btnBWProperties.TabIndex = 0;
            this.btnBWProperties.Text = "BTN_PROPERTIES";
            this.btnBWProperties.Click += new System.EventHandler(this.btnBWProperties_Click);
            // 
            // lblBWProperties
            // 
            this.lblBWProperties.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblBWProperties.Location = new System.Drawing.Point(0, 0);
            this.lblBWProperties.Name = "lblBWProperties";
            this.lblBWProperties.Size = new System.Drawing.Size(170, 22);
            this.lblBWProperties.TabIndex = 0;
            this.lblBWProperties.Text = "words/phrases:";
            this.lblBWProperties.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(7, 43);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(618, 4);
            this.panel8.TabIndex = 2;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.btnBEProperties);
            this.panel9.Controls.Add(this.lblBEProperties);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(7, 21);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(618, 22);
            this.panel9.TabIndex = 1;
            // 
            // btnBEProperties
            // 
            this.btnBEProperties.BackColor = System.Drawing.SystemColors.Control;
            this.btnBEProperties.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnBEProperties.Location = new System.Drawing.Point(170, 0);
            this.btnBEProperties.Name = "btnBEProperties";
            this.btnBEProperties.Size = new System.Drawing.Size(92, 22);
            this.btnBEProperties.TabIndex = 0;
            this.btnBEProperties.Text = "BTN_PROPERTIES";
            this.btnBEProperties.Click += new System.EventHandler(this.btnBEProperties_Click);
            // 
            // lblBEProperties
            // 
            this.lblBEProperties.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblBEProperties.Location = new System.Drawing.Point(0, 0);
            this.lblBEProperties.Name = "lblBEProperties";
            this.lblBEProperties.Size = new System.Drawing.Size(170, 22);
            this.lblBEProperties.TabIndex = 0;
            this.lblBEProperties.Text = "email/domains:";
            this.lblBEProperties.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel10
            // 
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(7, 17);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(618, 4);
            this.panel10.TabIndex = 0;
            // 
            // panel15
            // 
            this.panel15.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel15.Location = new System.Drawing.Point(3, 17);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(4, 84);
            this.panel15.TabIndex = 78;
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 128);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(628, 8);
            this.panel6.TabIndex = 72;
            // 
            // btnWExclude
            // 
            this.btnWExclude.BackColor = System.Drawing.SystemColors.Control;
            this.btnWExclude.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnWExclude.Location = new System.Drawing.Point(170, 0);
            this.btnWExclude.Name = "btnWExclude";
            this.btnWExclude.Size = new System.Drawing.Size(92, 22);
            this.btnWExclude.TabIndex = 7;
            this.btnWExclude.Text = "BTN_EXCLUDE";
            this.btnWExclude.Click += new System.EventHandler(this.btnWExclude_Click);
            // 
            // ucBWListTasklist
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelTop2);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTopLine);
            this.Controls.Add(this.panelLeft2);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.smartToolBar1);
            this.Controls.Add(this.contextMenuBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucBWListTasklist";
            this.Size = new System.Drawing.Size(648, 472);
            this.panelTop.ResumeLayout(false);
            this.panelTop2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
            this.groupWhitelistNew.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panelWhitelist.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBlacklistEx.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion	    
    }
}
