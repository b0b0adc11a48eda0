/*
 * Defines a task-pad user control that shows a caption bar and a one-line description, both read
 * from resource strings, next to two images. The constructor builds the layout, calls
 * LayoutUtils.LoadControlSize, and then sets the label text. Dispose calls the matching
 * LayoutUtils.SaveControlSize. The host calls UpdateToolbar and UpdateContextMenu to copy this
 * pad's hidden toolbar and menu items into its own bars. Each method catches exceptions and shows
 * them in an frmException dialog, so the caller never sees them.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Components;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucForbidden : ucBaseTaskpad
    {
        private Panel panelClient;
        private Panel panelTop;
        internal Label lblCaption;
        public PictureBox picCaption;
        private Panel panelTopLine;
        private System.ComponentModel.IContainer components;
        private Panel panelWelcome;
        private Panel panelLeft2;
        private Label lblWelcome;
        private Panel panelTopLeft;
        /// <summary>
        /// This toolbar is never shown (Visible is false); it only holds the items that
        /// UpdateToolbar hands to the host.
        /// </summary>
        private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolHelp;
        private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
        /// <summary>
        /// This item holds the entries that UpdateContextMenu copies into the host's popup menu.
        /// </summary>
        private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
        private PictureBox pictureBox1;

        public ucForbidden()
        {
            try
            {
                InitializeComponent();

                // This runs after InitializeComponent so that every child control already exists
                // when it is called.
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

                // This replaces the designer placeholder text with the resource string.
                lblCaption.Text = ResourceUtils.GetString("PP_NORIGHTSPAD_CAPTION");
                lblWelcome.Text = ResourceUtils.GetString("PP_NORIGHTSPAD_LBLDESC");
            }

            catch (Exception ex)
            {
                // After an exception the control can be left half set up, because the constructor
                // still returns normally.
                frmException frmException = new frmException(ex);
                frmException.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // This is reached only when disposing is true, and it runs before the
                    // components are released.
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

                    if (components != null) components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                frmException frmException = new frmException(ex, Folder.Component);
                frmException.ShowDialog();
            }
        }

        public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
        {
            try
            {
                // The host toolbar is not cleared, so these items are added after whatever it
                // already holds.
                for (int i = 0; i < smartToolBar1.Items.Count; i++)
                {
                    toolbar.Items.Add(smartToolBar1.Items[i]);
                }
            }
            catch (Exception ex)
            {
                frmException frmException = new frmException(ex, Folder.Component);
                frmException.ShowDialog();
            }
        }

        public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu)
        {
            try
            {
                // The menu is cleared first so it ends up with only this pad's entries.
                contextMenu.Items.Clear();

                for (int i = 0; i < contextMenuParent.Items.Count; i++)
                {
                    contextMenu.Items.Add(contextMenuParent.Items[i]);
                }
            }
            catch (Exception ex)
            {
                frmException frmException = new frmException(ex, Folder.Component);
                frmException.ShowDialog();
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ResourceManager resources = new System.Resources.ResourceManager(typeof(ucForbidden));
            this.panelTop = new Panel();
            this.lblCaption = new Label();
            this.picCaption = new PictureBox();
            this.panelTopLine = new Panel();
            this.panelClient = new Panel();
            this.panelWelcome = new Panel();
            this.lblWelcome = new Label();
            this.panelTopLeft = new Panel();
            this.pictureBox1 = new PictureBox();
            this.panelLeft2 = new Panel();
            this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.toolHelp = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
            this.panelTop.SuspendLayout();
            this.panelClient.SuspendLayout();
            this.panelWelcome.SuspendLayout();
            this.panelTopLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
            this.panelTop.Controls.Add(this.lblCaption);
            this.panelTop.Controls.Add(this.picCaption);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 36);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(600, 36);
            this.panelTop.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblCaption.Location = new System.Drawing.Point(32, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(568, 36);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = "PP30_MAINPAD_TASKPAD_LBLCAPTION";
            this.lblCaption.TextAlign = ContentAlignment.MiddleLeft;
            this.lblCaption.UseMnemonic = false;
            // 
            // picCaption
            // 
            this.picCaption.Dock = DockStyle.Left;
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(0, 0);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(32, 36);
            this.picCaption.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picCaption.TabIndex = 0;
            this.picCaption.TabStop = false;
            // 
            // panelTopLine
            // 
            this.panelTopLine.Dock = DockStyle.Top;
            this.panelTopLine.Location = new System.Drawing.Point(0, 72);
            this.panelTopLine.Name = "panelTopLine";
            this.panelTopLine.Size = new System.Drawing.Size(600, 4);
            this.panelTopLine.TabIndex = 1;
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.panelWelcome);
            this.panelClient.Controls.Add(this.panelLeft2);
            this.panelClient.Dock = DockStyle.Fill;
            this.panelClient.Location = new System.Drawing.Point(0, 76);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(600, 332);
            this.panelClient.TabIndex = 8;
            // 
            // panelWelcome
            // 
            this.panelWelcome.Controls.Add(this.lblWelcome);
            this.panelWelcome.Controls.Add(this.panelTopLeft);
            this.panelWelcome.Dock = DockStyle.Top;
            this.panelWelcome.Location = new System.Drawing.Point(12, 0);
            this.panelWelcome.Name = "panelWelcome";
            this.panelWelcome.Size = new System.Drawing.Size(588, 50);
            this.panelWelcome.TabIndex = 12;
            // 
            // lblWelcome
            // 
            this.lblWelcome.Dock = DockStyle.Fill;
            this.lblWelcome.Location = new System.Drawing.Point(36, 0);
            this.lblWelcome.Name = "lblWelcome";
            this.lblWelcome.Size = new System.Drawing.Size(552, 50);
            this.lblWelcome.TabIndex = 0;
            this.lblWelcome.Text = "PP30_MAINPAD_TASKPAD_LBLDESC";
            this.lblWelcome.TextAlign = ContentAlignment.MiddleLeft;
            this.lblWelcome.UseMnemonic = false;
            // 
            // panelTopLeft
            // 
            this.panelTopLeft.Controls.Add(this.pictureBox1);
            this.panelTopLeft.Dock = DockStyle.Left;
            this.panelTopLeft.Location = new System.Drawing.Point(0, 0);
            this.panelTopLeft.Name = "panelTopLeft";
            this.panelTopLeft.Size = new System.Drawing.Size(36, 50);
            this.panelTopLeft.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(36, 50);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panelLeft2
            // 
            this.panelLeft2.Dock = DockStyle.Left;
            this.panelLeft2.Location = new System.Drawing.Point(0, 0);
            this.panelLeft2.Name = "panelLeft2";
            this.panelLeft2.Size = new System.Drawing.Size(12, 332);
            this.panelLeft2.TabIndex = 19;
            // 
            // smartToolBar1
            // 
            this.smartToolBar1.Items.AddRange(new object[] {
            this.toolHelp});
            this.smartToolBar1.Location = new System.Drawing.Point(0, 24);
            this.smartToolBar1.Name = "smartToolBar1";
            this.smartToolBar1.Size = new System.Drawing.Size(600, 12);
            this.smartToolBar1.TabIndex = 23;
            this.smartToolBar1.Text = "smartToolBar1";
            this.smartToolBar1.UIStyle = (Xceed.SmartUI.UIStyle.UIStyle)4;
            this.smartToolBar1.Visible = false;
            // 
            // toolHelp
            // 
            this.toolHelp.Image = ((System.Drawing.Image)(resources.GetObject("toolHelp.Image")));
            this.toolHelp.Visible = false;
            // 
            // contextMenuBar
            // 
            this.contextMenuBar.Items.AddRange(new object[] {
            this.contextMenuParent});
            this.contextMenuBar.Location = new System.Drawing.Point(0, 0);
            this.contextMenuBar.Name = "contextMenuBar";
            this.contextMenuBar.Size = new System.Drawing.Size(600, 24);
            this.contextMenuBar.TabIndex = 26;
            this.contextMenuBar.Text = "contextMenuBar";
            this.contextMenuBar.UIStyle = (Xceed.SmartUI.UIStyle.UIStyle)2;
            this.contextMenuBar.Visible = false;
            // 
            // contextMenuParent
            // 
            this.contextMenuParent.Text = "contextMenuParent";
            // 
            // ucForbidden
            // 
            this.AutoScrollMargin = new System.Drawing.Size(410, 400);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.panelTopLine);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.smartToolBar1);
            this.Controls.Add(this.contextMenuBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucForbidden";
            this.Size = new System.Drawing.Size(600, 408);
            this.panelTop.ResumeLayout(false);
            this.panelClient.ResumeLayout(false);
            this.panelWelcome.ResumeLayout(false);
            this.panelTopLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
	}
}
