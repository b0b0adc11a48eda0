/*
 * Shows a caption and description for a folder and lends its own hidden toolbar tools and menu
 * items to a host's toolbar and context menu. The constructor builds the controls, restores a
 * saved size and replaces the designer placeholder texts with localized strings. UpdateInformation
 * later overwrites those texts with the folder's name and description. UpdateSecurity stores the
 * folder rights, and both the properties tool and the properties menu item are shown only when
 * those rights mark the user as owner. Every method catches its own exceptions and shows them in
 * an exception dialog instead of letting them propagate.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI;
using Xceed.SmartUI.UIStyle;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using System.Reflection;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public class ucDefTaskpad : ucBaseTaskpad
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelTop;
        internal System.Windows.Forms.Label lblCaption;
        internal System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.Panel panelTopLine;
        private System.Windows.Forms.Panel panelWelcome;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Panel panelTopLeft;
        private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
        private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
        private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuComponentProperties;

        public ucDefTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
        {
            try
            {
                InitializeComponent();
                // This runs after InitializeComponent so the saved size overrides the designer
                // size of 568 by 408. It pairs with SaveControlSize in Dispose.
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

                this.StatusBarEvent = StatusbarEventHandler;
                this.lblCaption.Text = ResourceUtils.GetString("PP4_ANTIVIRUS_TASKPAD_LBLCAPTION");
                this.lblDesc.Text = ResourceUtils.GetString("PP4_ANTIVIRUS_TASKPAD_LBLDESC");
                this.contextMenuComponentProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");
            }
            catch (Exception ex)
            {
                // The constructor uses the form of frmException that takes no component, unlike
                // the other handlers in this class.
                frmException f = new frmException(ex);
                f.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // The size is saved only on an explicit dispose, before the component
                    // container and base control are released.
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                frmException f = new frmException(ex, Folder.Component);
                f.ShowDialog();
            }
        }

        public override void UpdateSecurity()
        {
            try
            {
                // The Rights value stored here is also what PoppingContextMenu and the click
                // handler check.
                this.Rights = Folder.GetFolderRights();
                this.toolFolderProperties.Visible = this.Rights.Owner;
            }
            catch (Exception ex)
            {
                frmException f = new frmException(ex, Folder.Component);
                f.ShowDialog();
            }
        }

        public override void UpdateToolbar(SmartToolBar toolbar)
        {
            try
            {
                // The toolbar smartToolBar1 is invisible and only holds the items to hand over.
                // Unlike UpdateContextMenu, the host toolbar is not cleared first, so any items it
                // already has stay ahead of these.
                for (int i = 0; i < this.smartToolBar1.Items.Count; i++)
                {
                    toolbar.Items.Add(this.smartToolBar1.Items[i]);
                }
            }
            catch (Exception ex)
            {
                frmException f = new frmException(ex, Folder.Component);
                f.ShowDialog();
            }
        }

        public override void UpdateContextMenu(PopupMenuItem contextMenu)
        {
            try
            {
                // Clearing first leaves the host menu with only this taskpad's items, which are
                // taken from the hidden contextMenuParent.
                contextMenu.Items.Clear();
                for (int i = 0; i < this.contextMenuParent.Items.Count; i++)
                {
                    contextMenu.Items.Add(this.contextMenuParent.Items[i]);
                }
            }
            catch (Exception ex)
            {
                frmException f = new frmException(ex, Folder.Component);
                f.ShowDialog();
            }
        }

        public override void PoppingContextMenu()
        {
            try
            {
                // Visibility is set again each time the menu opens, so it follows the most
                // recently stored rights.
                this.contextMenuComponentProperties.Visible = this.Rights.Owner;
            }
            catch (Exception ex)
            {
                frmException f = new frmException(ex, Folder.Component);
                f.ShowDialog();
            }
        }

        public override void UpdateInformation()
        {
            try
            {
                // The folder's own name and description replace the localized default texts set in
                // the constructor.
                this.lblCaption.Text = this.Folder.Name;
                this.lblDesc.Text = this.Folder.Description;
            }
            catch (Exception ex)
            {
                frmException f = new frmException(ex, Folder.Component);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Both the toolbar tool and the menu item are wired to this handler. The owner check is
        /// repeated here because hiding an item does not stop this method from being invoked. The
        /// labels are refreshed only when ComponentProperties returns true, since the folder's name
        /// or description may then have changed.
        /// </summary>
        private void contextMenuComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                if (this.Rights.Owner)
                {
                    if (Folder.Component.ComponentProperties())
                    {
                        this.lblCaption.Text = this.Folder.Name;
                        this.lblDesc.Text = this.Folder.Description;
                    }
                }
            }
            catch (Exception ex)
            {
                frmException f = new frmException(ex, Folder.Component);
                f.ShowDialog();
            }
        }

        private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
        }

        private void menuHelp_Click(object sender, EventArgs e)
        {
        }

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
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
            this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
            this.contextMenuComponentProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuComponentProperties");
            this.panelTop.SuspendLayout();
            this.panelWelcome.SuspendLayout();
            this.contextMenuBar.BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(15,48,99);
            this.panelTop.Controls.Add(this.lblCaption);
            this.panelTop.Controls.Add(this.picCaption);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 51);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(568, 36);
            this.panelTop.TabIndex = 12;
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblCaption.Location = new System.Drawing.Point(32, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(536, 36);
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
            this.panelTopLine.Location = new System.Drawing.Point(0, 87);
            this.panelTopLine.Name = "panelTopLine";
            this.panelTopLine.Size = new System.Drawing.Size(568, 4);
            this.panelTopLine.TabIndex = 26;
            // 
            // panelWelcome
            // 
            this.panelWelcome.Controls.Add(this.lblDesc);
            this.panelWelcome.Controls.Add(this.panelTopLeft);
            this.panelWelcome.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWelcome.Location = new System.Drawing.Point(0, 91);
            this.panelWelcome.Name = "panelWelcome";
            this.panelWelcome.Size = new System.Drawing.Size(568, 50);
            this.panelWelcome.TabIndex = 27;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(12, 0);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(556, 50);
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
            this.smartToolBar1.Items.AddRange(new object[] {
                                                               this.toolFolderProperties});
            this.smartToolBar1.Location = new System.Drawing.Point(0, 24);
            this.smartToolBar1.Name = "smartToolBar1";
            this.smartToolBar1.Size = new System.Drawing.Size(568, 27);
            this.smartToolBar1.TabIndex = 28;
            this.smartToolBar1.Text = "smartToolBar1";
            this.smartToolBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
            this.smartToolBar1.Visible = false;
            // 
            // toolFolderProperties
            // 
            this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
            this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
            // 
            // contextMenuBar
            // 
            this.contextMenuBar.Items.AddRange(new object[] {
                                                                this.contextMenuParent});
            this.contextMenuBar.Location = new System.Drawing.Point(0, 0);
            this.contextMenuBar.Name = "contextMenuBar";
            this.contextMenuBar.Size = new System.Drawing.Size(568, 24);
            this.contextMenuBar.TabIndex = 30;
            this.contextMenuBar.Text = "contextMenuBar";
            this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2000;
            this.contextMenuBar.Visible = false;
            // 
            // contextMenuParent
            // 
            this.contextMenuParent.Items.AddRange(new object[] {
                                                                   this.contextMenuComponentProperties});
            this.contextMenuParent.Text = "contextMenuParent";
            // 
            // contextMenuComponentProperties
            // 
            this.contextMenuComponentProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuComponentProperties.Image")));
            this.contextMenuComponentProperties.Text = "contextMenuComponentProperties";
            this.contextMenuComponentProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
            // 
            // ucDefTaskpad
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelWelcome);
            this.Controls.Add(this.panelTopLine);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.smartToolBar1);
            this.Controls.Add(this.contextMenuBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucDefTaskpad";
            this.Size = new System.Drawing.Size(568, 408);
            this.panelTop.ResumeLayout(false);
            this.panelWelcome.ResumeLayout(false);
            this.contextMenuBar.EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
