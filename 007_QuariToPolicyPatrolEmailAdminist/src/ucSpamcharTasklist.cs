/*
 * A task-list pane that shows a caption, a description and two property buttons, one for spam
 * characteristics and one for languages, and hands its hidden toolbar and context-menu items to a
 * host. The constructor builds the layout, restores saved control sizes, stores the status-bar
 * callback and fills texts from localized resources, while Dispose saves the sizes back. Rights,
 * assigned in UpdateSecurity, is read by the click handlers to decide whether editing or folder
 * properties are allowed. Each button opens a multi-step properties dialog through
 * Folder.ItemProperties and, on success, refreshes through UpdateInformation. Methods with bodies,
 * apart from InitializeComponent, show their exceptions in an exception dialog instead of
 * rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.MenuBar;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{	
    public class ucSpamcharTasklist : ucBaseTasklist
	{
		#region [Control Variable Declarations]
        private System.Windows.Forms.Panel panelTop;
        internal System.Windows.Forms.Label lblCaption;
        internal System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.Panel panelTopLine;
        private System.Windows.Forms.Panel panelLeft2;
        private System.Windows.Forms.Panel panelTop2;
        private System.Windows.Forms.Panel panelBottom;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelRight;
		/// <summary>
		/// Hidden toolbar that acts as a holder; UpdateToolbar adds its items to the host's
		/// toolbar.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
        private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
        /// <summary>
        /// Parent of the items that UpdateContextMenu places into the host's popup menu; the menu
        /// bar itself stays hidden.
        /// </summary>
        private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuFolderProperties;
		private System.Windows.Forms.Label lblDesc;
        private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupSpamchar;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnHeaders;
        private System.Windows.Forms.Label lblHeaders;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button btnLanguage;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.Panel panel8;
		#endregion
		
		#region [Constructor]
		public ucSpamcharTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
		{
			// A failure during setup is shown in a dialog and swallowed, so construction still
			// returns.
			try
			{
				//
				// Required for Xceed SmartUI functionality
				//
				Xceed.SmartUI.Licenser.LicenseKey = "YOUR-SMARTUI-LICENSE-KEY";
				Xceed.Grid.Licenser.LicenseKey = "YOUR-GRID-LICENSE-KEY";
				//
				// Required for Windows Form Designer support
				//
				this.InitializeComponent();
				// Restores the sizes that Dispose saved; it must follow InitializeComponent so the
				// controls already exist.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);			

                StatusBarEvent = StatusbarEventHandler;
				// The designer texts are replaced with localized strings looked up by resource
				// key.
				this.lblCaption.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_SPAMCHAR_LBLCAPTION");
				this.lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_SPAMCHAR_LBLDESC");
				this.groupSpamchar.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_SPAMCHAR_GROUPSPAMCHAR");
                this.lblHeaders.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_SPAMCHAR_LBLCOMPONENTS");
                // Both property buttons share the same localized label.
                this.btnHeaders.Text = ResourceUtils.GetString("BTN_PROPERTIES");
                this.lblLanguage.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_SPAMCHAR_LBLLANGUAGE");
                this.btnLanguage.Text = ResourceUtils.GetString("BTN_PROPERTIES");

				this.contextMenuFolderProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_FOLDERPROPERTIES");
			}
			catch(Exception ex)
			{
				new frmException(ex).ShowDialog();
			}
		}		
		#endregion
		#region [Properties]
		#endregion
		#region [Methods]
        #region [Methods-Public]
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Saves the current control sizes so the next instance's constructor can
					// restore them; this only happens on explicit disposal.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}

		/// <summary>
		/// The pane holds no data of its own, so there is nothing to clear.
		/// </summary>
		public override void ClearInformation()
		{
		}

		public override void UpdateSecurity()
		{
			try
			{
				// Refreshes the rights from the folder; only owners see the folder-properties tool
				// and its separator.
				this.Rights = Folder.GetFolderRights();
				this.toolFolderProperties.Visible = this.Rights.Owner;
				this.toolSep1.Visible = this.Rights.Owner;
			}
			catch(Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}

		public override void UpdateToolbar(SmartToolBar toolbar)
		{
			try
			{
				// The host toolbar is not cleared here, unlike the context menu below.
				for(int i = 0;i < this.smartToolBar1.Items.Count;i++)
				{
					toolbar.Items.Add(this.smartToolBar1.Items[i]);
				}
			}
			catch(Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}

		public override void UpdateContextMenu(PopupMenuItem contextMenu)
		{
			try
            {
                // Clearing first leaves the popup with this pane's items alone; with the designer
                // setup that is the single folder-properties entry.
                contextMenu.Items.Clear();
                for (int i = 0; i < this.contextMenuParent.Items.Count; i++)
                {
                    contextMenu.Items.Add(this.contextMenuParent.Items[i]);
                }
            }
			catch(Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}

		public override void UpdateInformation()
		{
			try
			{
                // Loading is raised during the refresh so the button handlers return early if they
                // fire meanwhile.
                this.Loading = true;

                // An empty text with progress 0 resets the status bar.
                this.UpdateStatusbar("", 0);

                this.Loading = false;
			}
			catch(Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}
		#endregion
		#region [Methods-Private]
		private void UpdateStatusbar(string text, int progress)
		{
			try
			{
                // Invokes the callback stored by the constructor, with this control as the sender.
                this.StatusBarEvent(this, new PP_StatusBarUpdateEventArgs(text, progress));
			}
			catch(Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}
		#endregion
		#endregion
		#region [Events Listeners] 
        private void contextMenuFolderProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                // Only folder owners get the dialog; when it returns true, the caption and
                // description switch from the resource texts to the folder's name and description.
                if (this.Rights.Owner)
                {
                    if (this.Folder.FolderProperties(false, false))
                    {
                        this.lblCaption.Text = this.Folder.Name;
                        this.lblDesc.Text = this.Folder.Description;
                    }
                }
            }
            catch (Exception ex)
            {
                new frmException(ex, Folder.Component).ShowDialog();
            }
        }

        private void btnHeaders_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Loading acts as a re-entrancy guard, so a click that arrives while a dialog is
                // open or a refresh is running is ignored.
                if (this.Loading)
                {
                    return;
                }

                this.Loading = true;
                // Without edit rights no dialog opens, and the click only toggles Loading.
                if (this.Rights.Edit)
                {
                    // Three step controls are passed in order to ItemProperties, together with an
                    // id, a localized caption and a key.
                    Control[] ctrls = new Control[3];

                    ctrls[0] = new ucStep1_SpamHeaders();
                    ctrls[1] = new ucStep_Action();
                    ctrls[2] = new ucStepModified();

                    if (this.Folder.ItemProperties(ctrls, "1000020", ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_SPAMCHAR_COMPONENTSPROPCAPTION"), "SPAMCHAR"))
                    {
                        // The refresh runs only when ItemProperties returns true;
                        // UpdateInformation clears Loading itself, and the assignment below
                        // repeats that.
                        UpdateInformation();
                    }
                }
                this.Loading = false;
            }
            catch (Exception ex)
            {
                new frmException(ex, Folder.Component).ShowDialog();
            }
        }

        /// <summary>
        /// Follows the same flow as btnHeaders_Click, but uses the languages step control and its
        /// own id, caption and key.
        /// </summary>
        private void btnLanguage_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.Loading)
                {
                    return;
                }

                this.Loading = true;
                if (this.Rights.Edit)
                {
                    Control[] ctrls = new Control[3];

                    ctrls[0] = new ucStep1_SpamLanguages();
                    ctrls[1] = new ucStep_Action();
                    ctrls[2] = new ucStepModified();

                    if (this.Folder.ItemProperties(ctrls, "1000022", ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_SPAMCHAR_LANGUAGEPROPCAPTION"), "SPAMCHARLANG"))
                    {
                        UpdateInformation();
                    }
                }
                this.Loading = false;
            }
            catch (Exception ex)
            {
                new frmException(ex, Folder.Component).ShowDialog();
            }
        }

        /// <summary>
        /// The help handlers do nothing when invoked.
        /// </summary>
        private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
        }
        private void menuHelp_Click(object sender, System.EventArgs e)
        {
        }
        private void menuItemHelp_Click(object sender, System.EventArgs e)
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucSpamcharTasklist));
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupSpamchar = new System.Windows.Forms.GroupBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnLanguage = new System.Windows.Forms.Button();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnHeaders = new System.Windows.Forms.Button();
            this.lblHeaders = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panelTop.SuspendLayout();
            this.panelTop2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupSpamchar.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel3.SuspendLayout();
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
            this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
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
            this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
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
            // panel1
            // 
            this.panel1.Controls.Add(this.groupSpamchar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(12, 140);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(628, 308);
            this.panel1.TabIndex = 73;
            // 
            // groupSpamchar
            // 
            this.groupSpamchar.Controls.Add(this.panel7);
            this.groupSpamchar.Controls.Add(this.panel4);
            this.groupSpamchar.Controls.Add(this.panel3);
            this.groupSpamchar.Controls.Add(this.panel2);
            this.groupSpamchar.Controls.Add(this.panel8);
            this.groupSpamchar.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupSpamchar.Location = new System.Drawing.Point(0, 0);
            this.groupSpamchar.Name = "groupSpamchar";
            this.groupSpamchar.Size = new System.Drawing.Size(628, 76);
            this.groupSpamchar.TabIndex = 73;
            this.groupSpamchar.TabStop = false;
            this.groupSpamchar.Text = "spam characteristics";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnLanguage);
            this.panel7.Controls.Add(this.lblLanguage);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(7, 47);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(618, 22);
            this.panel7.TabIndex = 5;
            // 
            // btnLanguage
            // 
            this.btnLanguage.BackColor = System.Drawing.SystemColors.Control;
            this.btnLanguage.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLanguage.Location = new System.Drawing.Point(170, 0);
            this.btnLanguage.Name = "btnLanguage";
            this.btnLanguage.Size = new System.Drawing.Size(92, 22);
            this.btnLanguage.TabIndex = 0;
            this.btnLanguage.Text = "BTN_PROPERTIES";
            this.btnLanguage.Click += new System.EventHandler(this.btnLanguage_Click);
            // 
            // lblLanguage
            // 
            this.lblLanguage.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLanguage.Location = new System.Drawing.Point(0, 0);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(170, 22);
            this.lblLanguage.TabIndex = 0;
            this.lblLanguage.Text = "languages:";
            this.lblLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(7, 43);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(618, 4);
            this.panel4.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnHeaders);
            this.panel3.Controls.Add(this.lblHeaders);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(7, 21);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(618, 22);
            this.panel3.TabIndex = 1;
            // 
            // btnHeaders
            // 
            this.btnHeaders.BackColor = System.Drawing.SystemColors.Control;
            this.btnHeaders.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnHeaders.Location = new System.Drawing.Point(170, 0);
            this.btnHeaders.Name = "btnHeaders";
            this.btnHeaders.Size = new System.Drawing.Size(92, 22);
            this.btnHeaders.TabIndex = 0;
            this.btnHeaders.Text = "BTN_PROPERTIES";
            this.btnHeaders.Click += new System.EventHandler(this.btnHeaders_Click);
            // 
            // lblHeaders
            // 
            this.lblHeaders.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblHeaders.Location = new System.Drawing.Point(0, 0);
            this.lblHeaders.Name = "lblHeaders";
            this.lblHeaders.Size = new System.Drawing.Size(170, 22);
            this.lblHeaders.TabIndex = 0;
            this.lblHeaders.Text = "spam characteristics:";
            this.lblHeaders.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(7, 17);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(618, 4);
            this.panel2.TabIndex = 0;
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(3, 17);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(4, 56);
            this.panel8.TabIndex = 78;
            // 
            // ucSpamcharTasklist
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelTop2);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTopLine);
            this.Controls.Add(this.panelLeft2);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.smartToolBar1);
            this.Controls.Add(this.contextMenuBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucSpamcharTasklist";
            this.Size = new System.Drawing.Size(648, 472);
            this.panelTop.ResumeLayout(false);
            this.panelTop2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupSpamchar.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
	}
}
