/*
 * A settings page for the challenge/response feature, shown inside a host that calls the
 * ucBaseTasklist overrides. UpdateInformation loads the mode and the link and from-address texts
 * from system parameters of the folder's computer codebase. Leaving writes the two texts back,
 * while the mode is written as soon as a radio button changes. The toolbar and context menu items
 * are built in hidden controls and copied into the host's toolbar and menu. UpdateSecurity must
 * run before the click handlers, because they read the Rights it sets.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Util;
using Xceed.SmartUI.NET;
using Xceed.SmartUI.NET.Helper;
using Xceed.SmartUI.Controls.StatusBar;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.SmartTaskBar.WinXP;
using Xceed.SmartUI.Controls.SkinFolderTabBar;
using Xceed.SmartUI.Controls.SkinFolderTabBar.Helper;
using Xceed.SmartUI.Controls.MessageBox;
using Xceed.SmartUI.Controls.ButtonControl.VistaButton;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucChallengeResponseTasklist : ucBaseTasklist
	{
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelTopLine;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panelTop2;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panelRight;
		/// <summary>
		/// Hidden holder for the toolbar items; UpdateToolbar copies its items into the host
		/// toolbar.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		/// <summary>
		/// Hidden holder whose contextMenuParent items UpdateContextMenu copies into the host's
		/// popup menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
        private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuFolderProperties;
		private Label lblDesc;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel5;
		private GroupBox groupOptions;
		private RadioButton radioCRAll;
		private Panel panel4;
		private Panel panel2;
		private RadioButton radioCROnly;
		private Button btnProperties;
		private Label lblCRTemplate;
		private Panel panel8;
		private Panel panel3;
		private Panel panelFrom;
		private Panel panel6;
		private Panel panel10;
		private Label lblFrom;
		private TextBox txtFrom;
		private Button btnFrom;
		private Panel panel11;
		private Panel panel9;
        private Panel panel12;
        private Panel panel13;
        private TextBox txtLink;
        private Panel panel14;
        private Label lblLink;

		public ucChallengeResponseTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
		{
			try
			{
				Xceed.SmartUI.Licenser.LicenseKey = "YOUR-SMARTUI-LICENSE-KEY";
				Xceed.Grid.Licenser.LicenseKey = "YOUR-GRID-LICENSE-KEY";
				InitializeComponent();

				// Restores a size saved earlier by the SaveControlSize call in Dispose.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);
				
				// UpdateStatusbar raises this handler.
				this.StatusBarEvent					= StatusbarEventHandler;

				this.lblCaption.Text				= ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_CHALLENGERESPONSE_LBLCAPTION");
				this.lblDesc.Text					= ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_CHALLENGERESPONSE_LBLDESC");
				this.groupOptions.Text				= ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_CHALLENGERESPONSE_GROUPCR");
                this.radioCRAll.Text                = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_CHALLENGERESPONSE_RADIOCRALL");
                this.radioCROnly.Text               = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_CHALLENGERESPONSE_RADIOCRONLY");
                this.lblLink.Text				    = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_CHALLENGERESPONSE_LBLLINK");
				this.lblFrom.Text				    = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_CHALLENGERESPONSE_LBLFROM");
				this.lblCRTemplate.Text				= ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_CHALLENGERESPONSE_LBLCRTEMPLATE");
                this.btnProperties.Text				= ResourceUtils.GetString("BTN_EDIT");

				// The caption and description set above stay until
				// contextMenuFolderProperties_Click replaces them with the folder's name and
				// description.
				this.contextMenuFolderProperties.Text=ResourceUtils.GetString("ALLFORMS_MENU_FOLDERPROPERTIES");
                      
			}
			catch (Exception exc)
			{
				frmException ex = new frmException(exc);
				ex.ShowDialog();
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
					// The size is saved only on an explicit dispose, not from a finalizer, so the
					// next constructor can load it.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);
					if( components != null ) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception exc)
			{
				frmException ex = new frmException(exc,this.Folder.Component);
				ex.ShowDialog();
			}
		}

		/// <summary>
		/// Only the from and link texts are saved here; the all-messages choice is written by
		/// radioCRAll_CheckedChanged when a radio button changes.
		/// </summary>
		public override void Leaving()
		{
			try
			{
				DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase,"SYS_CR_FROM",this.txtFrom.Text);
                DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_CR_LINK", this.txtLink.Text);
			}
			catch (Exception exc)
			{
				frmException ex = new frmException(exc,this.Folder.Component);
				ex.ShowDialog();
			}
		}

		public override void ClearInformation()
		{
		}

		public override void UpdateSecurity()
		{
			try
			{
				// Rights is read later by contextMenuFolderProperties_Click (Owner) and
				// btnProperties_Click (Edit).
				this.Rights									= this.Folder.GetFolderRights();

				//Update the UI based on the new settings
				this.toolFolderProperties.Visible  			= this.Rights.Owner;
				// The separator follows the folder-properties tool, so both are shown or hidden
				// together.
				this.toolSep1.Visible						= this.Rights.Owner;

			}
			catch (Exception exc)
			{
				frmException ex = new frmException(exc,this.Folder.Component);
				ex.ShowDialog();
			}
		}

		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
		{
			try
			{
				// Items are added to the host toolbar without clearing it first, so the caller
				// decides what else the toolbar shows.
				for(int i=0;i<this.smartToolBar1.Items.Count;i++)
				{
					toolbar.Items.Add(this.smartToolBar1.Items[i]);
				}
			}
			catch (Exception exc)
			{
				frmException ex = new frmException(exc,this.Folder.Component);
				ex.ShowDialog();
			}
		}

        public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu)
		{
			try
			{
				// The menu is cleared first, so only this page's items remain, even when the host
				// menu is reused across pages.
				contextMenu.Items.Clear();
				for(int i=0;i<this.contextMenuParent.Items.Count;i++)
				{
					contextMenu.Items.Add(this.contextMenuParent.Items[i]);
				}

			}
			catch (Exception exc)
			{
				frmException ex = new frmException(exc,this.Folder.Component);
				ex.ShowDialog();
			}
		}

		public override bool ValidateInformation(bool ShowMessages)
		{
			// No field is checked here, so validation always passes.
			return true;
		}

		public override void UpdateInformation()
		{
			try
			{
				// Loading marks the programmatic update; btnProperties_Click returns at once while
				// it is true.
				Loading=true;

					// Only the exact text "1" selects all messages; a missing parameter defaults
					// to "0" and selects the restricted mode. Setting Checked fires
					// radioCRAll_CheckedChanged, so loading also runs its folder check and writes
					// the value back.
					if( DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase,"SYS_CR_ALLMESSAGES","0").Equals("1"))
						this.radioCRAll.Checked						= true;
					else
						this.radioCROnly.Checked					= true;


                    this.txtLink.Text								= DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_CR_LINK","");
				    this.txtFrom.Text								= DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_CR_FROM","");

					// An empty text and zero progress clear the host status bar once loading is
					// done.
					UpdateStatusbar("",0);

				Loading=false;
			}
			catch (Exception exc)
			{
				// Reset here as well, so a failed load does not leave the page blocking
				// btnProperties_Click.
				Loading=false;
				frmException ex = new frmException(exc,this.Folder.Component);
				ex.ShowDialog();
			}
		}


		private void UpdateStatusbar(string text, int progress)
		{
			try
			{
				this.StatusBarEvent(this,new PP_StatusBarUpdateEventArgs(text,progress));
			}
			catch (Exception exc)
			{
				frmException ex = new frmException(exc,this.Folder.Component);
				ex.ShowDialog();
			}
		}

		#region event handlers

		/// <summary>
		/// Also wired to toolFolderProperties.Click, so the toolbar tool and the menu item behave
		/// the same.
		/// </summary>
		private void contextMenuFolderProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{

				if(this.Rights.Owner)
				{
					// The caption and description are refreshed only when FolderProperties returns
					// true.
					if(this.Folder.FolderProperties(false,false))
					{
						lblCaption.Text 	= this.Folder.Name;
						lblDesc.Text 		= this.Folder.Description;
					}
				}
			}
			catch (Exception exc)
			{
				frmException ex = new frmException(exc,this.Folder.Component);
				ex.ShowDialog();
			}

		}

		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			try
			{

				// A true Loading flag makes the click return at once; setting it below blocks a
				// second click while the property dialog is open.
				if(this.Loading)
					return;

				this.Loading = true;

				if(this.Rights.Edit)
				{
					// Without the templates component, nothing is opened and only the Loading flag
					// is reset.
					PP_Component rule = this.Folder.Component.Computer.FindComponent("PP4_TEMPLATES.DLL");
					if(rule!=null)
					{
						// Two property pages are passed to the folder: the component's EMAIL item
						// page first, then a ucStepModified page.
						Control[] ml = new Control[2];
						ml[0] = rule.ComponentDescriptor.GetItemPropertyPage("EMAIL");
						ml[1] = new ucStepModified();

						this.Folder.ItemProperties(ml,"1000001",ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_CHALLENGERESPONSE_DATABASE_TEMPLATENAME"),"CR");    
						this.FindForm().BringToFront();

					}
				}	
				this.Loading = false;
			}
			catch (Exception exc)
			{
				this.Loading = false;
				frmException ex = new frmException(exc,this.Folder.Component);
				ex.ShowDialog();
			}
		}

		/// <summary>
		/// Both radio buttons share this handler, so it runs for each check change.
		/// </summary>
		private void radioCRAll_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.radioCRAll.Checked)
			{
				//Check if system parameter = "SYS_CR_ALLMESSAGES_FOLDER" is set
				if(DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase,"SYS_CR_ALLMESSAGES_FOLDER","").Length==0)
				{
					System.Windows.Forms.MessageBox.Show(this.FindForm(), "System message: You must set system parameter 'SYS_CR_ALLMESSAGES_FOLDER' to a folder ID.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.radioCROnly.Checked=true;
					return;
				}
			}
			// Stored as "1" for all messages and "0" for the restricted mode, matching the test in
			// UpdateInformation.
			DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase,"SYS_CR_ALLMESSAGES",this.radioCRAll.Checked?"1":"0");
		}

		private void btnFrom_Click(object sender, System.EventArgs e)
		{
			try
			{
				frmSelectUserEx frmusers = new frmSelectUserEx(false);

				//Fill list with the sub folders and their users.
				frmusers.FillList(this.Folder.Component.Computer.GetComponent("PP4_USERS.DLL").ParentFolder,true);
				if(frmusers.ShowDialog(this.FindForm())==System.Windows.Forms.DialogResult.OK)
				{
					// Each selected user becomes user[1] in quotes followed by user[2] in angle
					// brackets, joined by commas: two picks give "N1" <a1>,"N2" <a2>. If OK is
					// pressed with nothing selected, the box is cleared.
					string email = "";
					foreach(string[] user in frmusers.SelectedUsers)
					{
						if(email.Length>0)
							email+=",";
						email+="\"" + user[1] + "\" <" + user[2] + ">";
					}
					this.txtFrom.Text=email;
				}
				// Not reached when an exception is thrown above, because the exception skips
				// straight to the catch block.
				frmusers.Dispose();

			}
			catch (Exception exc)
			{
				frmException ex = new frmException(exc,this.Folder.Component);
				ex.ShowDialog();
			}
		}

        private void toolHelp_Click(object sender, SmartItemClickEventArgs e)
        {

        }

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
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucChallengeResponseTasklist));
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelTopLine = new System.Windows.Forms.Panel();
            this.panelLeft2 = new System.Windows.Forms.Panel();
            this.panelTop2 = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelRight = new System.Windows.Forms.Panel();
            this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
            this.contextMenuFolderProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuFolderProperties");
            this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupOptions = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnProperties = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblCRTemplate = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panelFrom = new System.Windows.Forms.Panel();
            this.btnFrom = new System.Windows.Forms.Button();
            this.txtFrom = new System.Windows.Forms.TextBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.lblFrom = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.txtLink = new System.Windows.Forms.TextBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.lblLink = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radioCROnly = new System.Windows.Forms.RadioButton();
            this.radioCRAll = new System.Windows.Forms.RadioButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panelTop.SuspendLayout();
            this.panelTop2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
            this.panel5.SuspendLayout();
            this.groupOptions.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelFrom.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel12.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((byte)(15)), ((byte)(48)), ((byte)(99)));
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
            this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.panelLeft2.Size = new System.Drawing.Size(12, 382);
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
            // panelRight
            // 
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(640, 90);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(8, 378);
            this.panelRight.TabIndex = 48;
            // 
            // smartToolBar1
            // 
            this.smartToolBar1.Items.AddRange(new object[] {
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
            this.contextMenuBar.Items.AddRange(new object[] {
            this.contextMenuParent});
            this.contextMenuBar.Location = new System.Drawing.Point(0, 0);
            this.contextMenuBar.Name = "contextMenuBar";
            this.contextMenuBar.Size = new System.Drawing.Size(648, 24);
            this.contextMenuBar.TabIndex = 62;
            this.contextMenuBar.Text = "contextMenuBar";
            this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.SmartBar;
            this.contextMenuBar.Visible = false;
            // 
            // contextMenuParent
            // 
            this.contextMenuParent.Items.AddRange(new object[] {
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
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(12, 444);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(628, 24);
            this.panel1.TabIndex = 67;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.groupOptions);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(12, 140);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(628, 304);
            this.panel5.TabIndex = 73;
            // 
            // groupOptions
            // 
            this.groupOptions.Controls.Add(this.panel3);
            this.groupOptions.Controls.Add(this.panel2);
            this.groupOptions.Controls.Add(this.panel6);
            this.groupOptions.Controls.Add(this.panelFrom);
            this.groupOptions.Controls.Add(this.panel10);
            this.groupOptions.Controls.Add(this.panel14);
            this.groupOptions.Controls.Add(this.panel13);
            this.groupOptions.Controls.Add(this.panel12);
            this.groupOptions.Controls.Add(this.panel4);
            this.groupOptions.Controls.Add(this.radioCROnly);
            this.groupOptions.Controls.Add(this.radioCRAll);
            this.groupOptions.Controls.Add(this.panel8);
            this.groupOptions.Controls.Add(this.panel11);
            this.groupOptions.Controls.Add(this.panel9);
            this.groupOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupOptions.Location = new System.Drawing.Point(0, 0);
            this.groupOptions.Name = "groupOptions";
            this.groupOptions.Size = new System.Drawing.Size(628, 208);
            this.groupOptions.TabIndex = 0;
            this.groupOptions.TabStop = false;
            this.groupOptions.Text = "challenge/response";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnProperties);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(7, 175);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(614, 22);
            this.panel3.TabIndex = 4;
            // 
            // btnProperties
            // 
            this.btnProperties.BackColor = System.Drawing.SystemColors.Control;
            this.btnProperties.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnProperties.Location = new System.Drawing.Point(0, 0);
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Size = new System.Drawing.Size(92, 22);
            this.btnProperties.TabIndex = 0;
            this.btnProperties.Text = "BTN_PROPERTIES";
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblCRTemplate);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(7, 155);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(614, 20);
            this.panel2.TabIndex = 75;
            // 
            // lblCRTemplate
            // 
            this.lblCRTemplate.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCRTemplate.Location = new System.Drawing.Point(0, 0);
            this.lblCRTemplate.Name = "lblCRTemplate";
            this.lblCRTemplate.Size = new System.Drawing.Size(156, 20);
            this.lblCRTemplate.TabIndex = 0;
            this.lblCRTemplate.Text = "challenge/response template:";
            this.lblCRTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(7, 151);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(614, 4);
            this.panel6.TabIndex = 80;
            // 
            // panelFrom
            // 
            this.panelFrom.Controls.Add(this.btnFrom);
            this.panelFrom.Controls.Add(this.txtFrom);
            this.panelFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFrom.Location = new System.Drawing.Point(7, 130);
            this.panelFrom.Name = "panelFrom";
            this.panelFrom.Size = new System.Drawing.Size(614, 21);
            this.panelFrom.TabIndex = 3;
            // 
            // btnFrom
            // 
            this.btnFrom.BackColor = System.Drawing.SystemColors.Control;
            this.btnFrom.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnFrom.Location = new System.Drawing.Point(364, 0);
            this.btnFrom.Name = "btnFrom";
            this.btnFrom.Size = new System.Drawing.Size(24, 21);
            this.btnFrom.TabIndex = 2;
            this.btnFrom.Text = "...";
            this.btnFrom.Click += new System.EventHandler(this.btnFrom_Click);
            // 
            // txtFrom
            // 
            this.txtFrom.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtFrom.Location = new System.Drawing.Point(0, 0);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new System.Drawing.Size(364, 21);
            this.txtFrom.TabIndex = 0;
            this.txtFrom.Text = "";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.lblFrom);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(7, 110);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(614, 20);
            this.panel10.TabIndex = 81;
            // 
            // lblFrom
            // 
            this.lblFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFrom.Location = new System.Drawing.Point(0, 0);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(614, 20);
            this.lblFrom.TabIndex = 0;
            this.lblFrom.Text = "challenge/response request from address:";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel14
            // 
            this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel14.Location = new System.Drawing.Point(7, 106);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(614, 4);
            this.panel14.TabIndex = 87;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.txtLink);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Location = new System.Drawing.Point(7, 85);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(614, 21);
            this.panel13.TabIndex = 2;
            // 
            // txtLink
            // 
            this.txtLink.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtLink.Location = new System.Drawing.Point(0, 0);
            this.txtLink.Name = "txtLink";
            this.txtLink.Size = new System.Drawing.Size(364, 21);
            this.txtLink.TabIndex = 0;
            this.txtLink.Text = "";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.lblLink);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(7, 65);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(614, 20);
            this.panel12.TabIndex = 85;
            // 
            // lblLink
            // 
            this.lblLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLink.Location = new System.Drawing.Point(0, 0);
            this.lblLink.Name = "lblLink";
            this.lblLink.Size = new System.Drawing.Size(614, 20);
            this.lblLink.TabIndex = 0;
            this.lblLink.Text = "challenge/response link:";
            this.lblLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(7, 61);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(614, 4);
            this.panel4.TabIndex = 74;
            // 
            // radioCROnly
            // 
            this.radioCROnly.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioCROnly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioCROnly.Location = new System.Drawing.Point(7, 41);
            this.radioCROnly.Name = "radioCROnly";
            this.radioCROnly.Size = new System.Drawing.Size(614, 20);
            this.radioCROnly.TabIndex = 1;
            this.radioCROnly.Text = "only send challenge/response request when specified in action";
            this.radioCROnly.CheckedChanged += new System.EventHandler(this.radioCRAll_CheckedChanged);
            // 
            // radioCRAll
            // 
            this.radioCRAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioCRAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioCRAll.Location = new System.Drawing.Point(7, 21);
            this.radioCRAll.Name = "radioCRAll";
            this.radioCRAll.Size = new System.Drawing.Size(614, 20);
            this.radioCRAll.TabIndex = 0;
            this.radioCRAll.Text = "send challenge/response request to all email addresses not in whitelist";
            this.radioCRAll.CheckedChanged += new System.EventHandler(this.radioCRAll_CheckedChanged);
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(3, 21);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(4, 184);
            this.panel8.TabIndex = 76;
            // 
            // panel11
            // 
            this.panel11.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel11.Location = new System.Drawing.Point(621, 21);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(4, 184);
            this.panel11.TabIndex = 82;
            // 
            // panel9
            // 
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(3, 17);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(622, 4);
            this.panel9.TabIndex = 83;
            // 
            // ucChallengeResponseTasklist
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelTop2);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelTopLine);
            this.Controls.Add(this.panelLeft2);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.smartToolBar1);
            this.Controls.Add(this.contextMenuBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucChallengeResponseTasklist";
            this.Size = new System.Drawing.Size(648, 468);
            this.panelTop.ResumeLayout(false);
            this.panelTop2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
            this.panel5.ResumeLayout(false);
            this.groupOptions.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelFrom.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
