/*
 * Binds the scanner settings stored in a system-parameter store and the registry to a WinForms
 * task pad with four groups: scanning, automatic updates, license and information.
 * UpdateInformation reads the stored values into the controls, and UpdateSecurity enables or
 * disables them from the folder rights. Each change handler writes its value back at once, but
 * only when the base-class Loading flag is false and the source control is enabled, so
 * programmatic fills do not echo back as saves. Update-interval changes go to the parameter store
 * as the raw number and to the registry in minutes, with a reload flag set on the local or remote
 * computer. Leaving re-applies the interval and resets the disclaimer flag when no template was
 * chosen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using System.Collections.Generic;
using System.IO;
using QuariTo.PolicyPatrol.Email.Administration.Components;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Docks a caption bar, a description and the four group boxes into a 648x552 pad. It hands its
	/// hidden toolbar and menu items to the host window rather than showing them itself.
	/// </summary>
	public class ucDefTaskpad : ucBaseTaskpad
	{
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelTopLine;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panelTop2;
		private System.Windows.Forms.Label lblDesc;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelRight;
		/// <summary>
		/// 16x16 images with magenta as the transparent colour; nothing in this class reads the
		/// list after it is loaded.
		/// </summary>
		private System.Windows.Forms.ImageList imagelistItems;
		/// <summary>
		/// Kept invisible. It only holds the separator and properties tool that UpdateToolbar
		/// copies into the host toolbar.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		/// <summary>
		/// Kept invisible like smartToolBar1. contextMenuParent is the source list that
		/// UpdateContextMenu copies into the host popup menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuComponentProperties;
		private System.Windows.Forms.GroupBox groupInformation;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.GroupBox groupUpdate;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.Panel panel16;
		/// <summary>
		/// Holds the interval label, number box and unit combo. It starts disabled and is enabled
		/// only while automatic updates are checked and the user has edit rights.
		/// </summary>
		private System.Windows.Forms.Panel panelInterval;
		/// <summary>
		/// Index 0 means hours and index 1 means days. The constructor localizes the two items in
		/// place and the interval switches depend on that order, so new units must be appended, not
		/// inserted.
		/// </summary>
		private System.Windows.Forms.ComboBox comboUnit;
		private System.Windows.Forms.Panel panel17;
		/// <summary>
		/// A NumericUpDown with no range set in InitializeComponent, so it keeps the control's
		/// default range of 0 to 100 whole numbers.
		/// </summary>
		private System.Windows.Forms.NumericUpDown txtInterval;
		private System.Windows.Forms.Label lblCheck;
		private System.Windows.Forms.Panel panel19;
		private System.Windows.Forms.Label lblNoSuspicious;
		private System.Windows.Forms.Label lblNoSuspiciousCaption;
		private System.Windows.Forms.Label lblNoInfected;
		private System.Windows.Forms.Label lblNoInfectedCaption;
		private System.Windows.Forms.Label lblNoScanned;
		private System.Windows.Forms.Label lblNoScannedCaption;
		private System.Windows.Forms.Label lblLastUpdated;
		private System.Windows.Forms.Label lblLastUpdatedCaption;
		private System.Windows.Forms.CheckBox chkEnableUpdates;
		private System.Windows.Forms.Button btnActions;
		private System.Windows.Forms.CheckBox chkEnableKaspersky;
		private System.Windows.Forms.GroupBox groupScanning;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel panel20;
		private System.Windows.Forms.Panel panel21;
		private System.Windows.Forms.Panel panelActionsRight;
		/// <summary>
		/// Starts disabled. It is enabled only when scanning is on, the disclaimer box is enabled
		/// and checked, and the user may edit.
		/// </summary>
		private System.Windows.Forms.Panel panelDisclaimer;
		/// <summary>
		/// Read-only display of the chosen template name. Its Tag holds the template ID, or null
		/// when none is chosen, and Leaving tests that Tag.
		/// </summary>
		private System.Windows.Forms.TextBox txtDisclaimer;
		private System.Windows.Forms.Panel panel22;
		private System.Windows.Forms.CheckBox chkDisclaimer;
		private System.Windows.Forms.Label lblKlavAction;
		private System.Windows.Forms.Panel panel23;
		private System.Windows.Forms.Panel panel24;
		private System.Windows.Forms.Button btnTag;
		private System.Windows.Forms.GroupBox groupLicense;
		private System.Windows.Forms.Panel panel18;
		private System.Windows.Forms.Panel panel26;
		private System.Windows.Forms.Panel panel27;
		/// <summary>
		/// Shows the stored expiry text. It falls back to a localized "expired" string when the
		/// parameter is absent.
		/// </summary>
		private System.Windows.Forms.Label lblLicExpires;
		private System.Windows.Forms.Label lblLicExpiresCaption;
		private System.Windows.Forms.Button btnAddLic;
		private System.Windows.Forms.Panel panel25;
		

		/// <summary>
		/// The handler is stored so UpdateStatusbar can raise status-bar updates on the host. Any
		/// failure here is shown in the exception dialog instead of being thrown to the caller.
		/// </summary>
		public ucDefTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				// Restores a saved control size for this pad. Dispose calls SaveControlSize, which
				// stores it again, so the two calls form a pair.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				this.StatusBarEvent = StatusbarEventHandler;

				lblCaption.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_LBLCAPTION");
				lblDesc.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_LBLDESC");

				groupScanning.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_GROUPSCAN");
				chkEnableKaspersky.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_CHKENABLEAV");
				chkDisclaimer.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_CHKSTAMPMESSAGEWITHDISCLAIMER");
				lblKlavAction.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_LBLACTIONS");
				btnActions.Text = ResourceUtils.GetString("BTN_ACTIONS");
				
				groupUpdate.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_GROUPUPDATES");
				chkEnableUpdates.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_CHKENABLE");
				lblCheck.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_LBLCHECKFORUPDATESEVERY");
				// Items are replaced by index so that the positions 0 = hours and 1 = days, used
				// by every interval switch, stay fixed.
				this.comboUnit.Items[0] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_HOURS");
				this.comboUnit.Items[1] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_DAYS");

				groupLicense.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_GROUPLICENSE");
				lblLicExpiresCaption.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_LBLLICENSEEXPIES");
				btnAddLic.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_BTNADDLICENSE");
				
				groupInformation.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_GROUPINFORMATION");
				lblLastUpdatedCaption.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_LBLLASTUPDATED");
				lblNoScannedCaption.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_LBLNOSCANNED");
				lblNoInfectedCaption.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_LBLNOINFECTED");
				lblNoSuspiciousCaption.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_LBLNOSUSPICIOUS");

				contextMenuComponentProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex);
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Exceptions during disposal are shown in a dialog rather than rethrown.
			try
			{
				if (disposing)
				{
					// Saved only when disposing is true, which is the managed-dispose path, before
					// the component container is released.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the control tree. Within each parent, docked controls added later are laid out
		/// first, so the last-added contextMenuBar takes the top edge and the first-added
		/// groupInformation ends up lowest. The thin unnamed panels are fixed spacers of 2 to 16
		/// pixels.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTaskpad));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelTopLine = new System.Windows.Forms.Panel();
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.panelTop2 = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.panelRight = new System.Windows.Forms.Panel();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
			this.contextMenuComponentProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuComponentProperties");
			this.groupInformation = new System.Windows.Forms.GroupBox();
			this.panel8 = new System.Windows.Forms.Panel();
			this.lblNoSuspicious = new System.Windows.Forms.Label();
			this.lblNoSuspiciousCaption = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.lblNoInfected = new System.Windows.Forms.Label();
			this.lblNoInfectedCaption = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.lblNoScanned = new System.Windows.Forms.Label();
			this.lblNoScannedCaption = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.lblLastUpdated = new System.Windows.Forms.Label();
			this.lblLastUpdatedCaption = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel11 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.groupUpdate = new System.Windows.Forms.GroupBox();
			this.panelInterval = new System.Windows.Forms.Panel();
			this.comboUnit = new System.Windows.Forms.ComboBox();
			this.panel17 = new System.Windows.Forms.Panel();
			this.txtInterval = new System.Windows.Forms.NumericUpDown();
			this.lblCheck = new System.Windows.Forms.Label();
			this.panel19 = new System.Windows.Forms.Panel();
			this.panel15 = new System.Windows.Forms.Panel();
			this.chkEnableUpdates = new System.Windows.Forms.CheckBox();
			this.panel16 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel20 = new System.Windows.Forms.Panel();
			this.panel9 = new System.Windows.Forms.Panel();
			this.groupScanning = new System.Windows.Forms.GroupBox();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnActions = new System.Windows.Forms.Button();
			this.lblKlavAction = new System.Windows.Forms.Label();
			this.panelActionsRight = new System.Windows.Forms.Panel();
			this.panelDisclaimer = new System.Windows.Forms.Panel();
			this.panel24 = new System.Windows.Forms.Panel();
			this.btnTag = new System.Windows.Forms.Button();
			this.panel25 = new System.Windows.Forms.Panel();
			this.panel23 = new System.Windows.Forms.Panel();
			this.txtDisclaimer = new System.Windows.Forms.TextBox();
			this.panel22 = new System.Windows.Forms.Panel();
			this.chkDisclaimer = new System.Windows.Forms.CheckBox();
			this.panel14 = new System.Windows.Forms.Panel();
			this.panel12 = new System.Windows.Forms.Panel();
			this.chkEnableKaspersky = new System.Windows.Forms.CheckBox();
			this.panel10 = new System.Windows.Forms.Panel();
			this.panel21 = new System.Windows.Forms.Panel();
			this.groupLicense = new System.Windows.Forms.GroupBox();
			this.panel27 = new System.Windows.Forms.Panel();
			this.btnAddLic = new System.Windows.Forms.Button();
			this.lblLicExpires = new System.Windows.Forms.Label();
			this.lblLicExpiresCaption = new System.Windows.Forms.Label();
			this.panel26 = new System.Windows.Forms.Panel();
			this.panel18 = new System.Windows.Forms.Panel();
			this.panelTop.SuspendLayout();
			this.panelTop2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
			this.groupInformation.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.groupUpdate.SuspendLayout();
			this.panelInterval.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtInterval)).BeginInit();
			this.panel15.SuspendLayout();
			this.groupScanning.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelActionsRight.SuspendLayout();
			this.panelDisclaimer.SuspendLayout();
			this.panel24.SuspendLayout();
			this.panel23.SuspendLayout();
			this.panel12.SuspendLayout();
			this.groupLicense.SuspendLayout();
			this.panel27.SuspendLayout();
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
			this.lblCaption.Text = "kaspersky labs anti virus";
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
			this.panelLeft2.Size = new System.Drawing.Size(12, 466);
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
			this.lblDesc.TabIndex = 0;
			this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDesc.UseMnemonic = false;
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// panelRight
			// 
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(640, 90);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(8, 462);
			this.panelRight.TabIndex = 48;
			// 
			// smartToolBar1
			// 
			this.smartToolBar1.Items.AddRange(new object[] {
																this.toolSep1,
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
			this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
			// 
			// contextMenuBar
			// 
			this.contextMenuBar.Items.AddRange(new object[] {
																 this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(648, 24);
			this.contextMenuBar.TabIndex = 51;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = ((Xceed.SmartUI.UIStyle.UIStyle)(2));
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
			// groupInformation
			// 
			this.groupInformation.Controls.Add(this.panel8);
			this.groupInformation.Controls.Add(this.panel7);
			this.groupInformation.Controls.Add(this.panel5);
			this.groupInformation.Controls.Add(this.panel4);
			this.groupInformation.Controls.Add(this.panel2);
			this.groupInformation.Controls.Add(this.panel11);
			this.groupInformation.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupInformation.Location = new System.Drawing.Point(12, 406);
			this.groupInformation.Name = "groupInformation";
			this.groupInformation.Size = new System.Drawing.Size(628, 128);
			this.groupInformation.TabIndex = 52;
			this.groupInformation.TabStop = false;
			this.groupInformation.Text = "information";
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.lblNoSuspicious);
			this.panel8.Controls.Add(this.lblNoSuspiciousCaption);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel8.Location = new System.Drawing.Point(7, 81);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(618, 20);
			this.panel8.TabIndex = 76;
			// 
			// lblNoSuspicious
			// 
			this.lblNoSuspicious.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblNoSuspicious.Location = new System.Drawing.Point(188, 0);
			this.lblNoSuspicious.Name = "lblNoSuspicious";
			this.lblNoSuspicious.Size = new System.Drawing.Size(430, 20);
			this.lblNoSuspicious.TabIndex = 1;
			this.lblNoSuspicious.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNoSuspiciousCaption
			// 
			this.lblNoSuspiciousCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblNoSuspiciousCaption.Location = new System.Drawing.Point(0, 0);
			this.lblNoSuspiciousCaption.Name = "lblNoSuspiciousCaption";
			this.lblNoSuspiciousCaption.Size = new System.Drawing.Size(188, 20);
			this.lblNoSuspiciousCaption.TabIndex = 0;
			this.lblNoSuspiciousCaption.Text = "number of suspicious messages:";
			this.lblNoSuspiciousCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.lblNoInfected);
			this.panel7.Controls.Add(this.lblNoInfectedCaption);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel7.Location = new System.Drawing.Point(7, 61);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(618, 20);
			this.panel7.TabIndex = 75;
			// 
			// lblNoInfected
			// 
			this.lblNoInfected.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblNoInfected.Location = new System.Drawing.Point(188, 0);
			this.lblNoInfected.Name = "lblNoInfected";
			this.lblNoInfected.Size = new System.Drawing.Size(430, 20);
			this.lblNoInfected.TabIndex = 1;
			this.lblNoInfected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNoInfectedCaption
			// 
			this.lblNoInfectedCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblNoInfectedCaption.Location = new System.Drawing.Point(0, 0);
			this.lblNoInfectedCaption.Name = "lblNoInfectedCaption";
			this.lblNoInfectedCaption.Size = new System.Drawing.Size(188, 20);
			this.lblNoInfectedCaption.TabIndex = 0;
			this.lblNoInfectedCaption.Text = "number of infected messages:";
			this.lblNoInfectedCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.lblNoScanned);
			this.panel5.Controls.Add(this.lblNoScannedCaption);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(7, 41);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(618, 20);
			this.panel5.TabIndex = 74;
			// 
			// lblNoScanned
			// 
			this.lblNoScanned.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblNoScanned.Location = new System.Drawing.Point(188, 0);
			this.lblNoScanned.Name = "lblNoScanned";
			this.lblNoScanned.Size = new System.Drawing.Size(430, 20);
			this.lblNoScanned.TabIndex = 1;
			this.lblNoScanned.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNoScannedCaption
			// 
			this.lblNoScannedCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblNoScannedCaption.Location = new System.Drawing.Point(0, 0);
			this.lblNoScannedCaption.Name = "lblNoScannedCaption";
			this.lblNoScannedCaption.Size = new System.Drawing.Size(188, 20);
			this.lblNoScannedCaption.TabIndex = 0;
			this.lblNoScannedCaption.Text = "number of messaged scanned:";
			this.lblNoScannedCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.lblLastUpdated);
			this.panel4.Controls.Add(this.lblLastUpdatedCaption);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(7, 21);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(618, 20);
			this.panel4.TabIndex = 73;
			// 
			// lblLastUpdated
			// 
			this.lblLastUpdated.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLastUpdated.Location = new System.Drawing.Point(188, 0);
			this.lblLastUpdated.Name = "lblLastUpdated";
			this.lblLastUpdated.Size = new System.Drawing.Size(430, 20);
			this.lblLastUpdated.TabIndex = 1;
			this.lblLastUpdated.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLastUpdatedCaption
			// 
			this.lblLastUpdatedCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblLastUpdatedCaption.Location = new System.Drawing.Point(0, 0);
			this.lblLastUpdatedCaption.Name = "lblLastUpdatedCaption";
			this.lblLastUpdatedCaption.Size = new System.Drawing.Size(188, 20);
			this.lblLastUpdatedCaption.TabIndex = 0;
			this.lblLastUpdatedCaption.Text = "anti-virus database last updated:";
			this.lblLastUpdatedCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(7, 17);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(618, 4);
			this.panel2.TabIndex = 1;
			// 
			// panel11
			// 
			this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel11.Location = new System.Drawing.Point(3, 17);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(4, 108);
			this.panel11.TabIndex = 79;
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel6.Location = new System.Drawing.Point(12, 276);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(628, 4);
			this.panel6.TabIndex = 73;
			// 
			// groupUpdate
			// 
			this.groupUpdate.Controls.Add(this.panelInterval);
			this.groupUpdate.Controls.Add(this.panel15);
			this.groupUpdate.Controls.Add(this.panel1);
			this.groupUpdate.Controls.Add(this.panel20);
			this.groupUpdate.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupUpdate.Location = new System.Drawing.Point(12, 280);
			this.groupUpdate.Name = "groupUpdate";
			this.groupUpdate.Size = new System.Drawing.Size(628, 68);
			this.groupUpdate.TabIndex = 74;
			this.groupUpdate.TabStop = false;
			this.groupUpdate.Text = "automatic updates";
			// 
			// panelInterval
			// 
			this.panelInterval.Controls.Add(this.comboUnit);
			this.panelInterval.Controls.Add(this.panel17);
			this.panelInterval.Controls.Add(this.txtInterval);
			this.panelInterval.Controls.Add(this.lblCheck);
			this.panelInterval.Controls.Add(this.panel19);
			this.panelInterval.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelInterval.Enabled = false;
			this.panelInterval.Location = new System.Drawing.Point(7, 41);
			this.panelInterval.Name = "panelInterval";
			this.panelInterval.Size = new System.Drawing.Size(618, 21);
			this.panelInterval.TabIndex = 6;
			// 
			// comboUnit
			// 
			this.comboUnit.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboUnit.Items.AddRange(new object[] {
														   "hour(s)",
														   "day(s)"});
			this.comboUnit.Location = new System.Drawing.Point(204, 0);
			this.comboUnit.Name = "comboUnit";
			this.comboUnit.Size = new System.Drawing.Size(80, 21);
			this.comboUnit.TabIndex = 1;
			this.comboUnit.SelectedIndexChanged += new System.EventHandler(this.comboUnit_SelectedIndexChanged);
			// 
			// panel17
			// 
			this.panel17.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel17.Location = new System.Drawing.Point(200, 0);
			this.panel17.Name = "panel17";
			this.panel17.Size = new System.Drawing.Size(4, 21);
			this.panel17.TabIndex = 3;
			// 
			// txtInterval
			// 
			this.txtInterval.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtInterval.Location = new System.Drawing.Point(152, 0);
			this.txtInterval.Name = "txtInterval";
			this.txtInterval.Size = new System.Drawing.Size(48, 21);
			this.txtInterval.TabIndex = 2;
			this.txtInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInterval_KeyPress);
			this.txtInterval.ValueChanged += new System.EventHandler(this.txtInterval_ValueChanged);
			// 
			// lblCheck
			// 
			this.lblCheck.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblCheck.Location = new System.Drawing.Point(16, 0);
			this.lblCheck.Name = "lblCheck";
			this.lblCheck.Size = new System.Drawing.Size(136, 21);
			this.lblCheck.TabIndex = 0;
			this.lblCheck.Text = "check for updates every";
			this.lblCheck.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel19
			// 
			this.panel19.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel19.Location = new System.Drawing.Point(0, 0);
			this.panel19.Name = "panel19";
			this.panel19.Size = new System.Drawing.Size(16, 21);
			this.panel19.TabIndex = 4;
			// 
			// panel15
			// 
			this.panel15.Controls.Add(this.chkEnableUpdates);
			this.panel15.Controls.Add(this.panel16);
			this.panel15.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel15.Location = new System.Drawing.Point(7, 21);
			this.panel15.Name = "panel15";
			this.panel15.Size = new System.Drawing.Size(618, 20);
			this.panel15.TabIndex = 3;
			// 
			// chkEnableUpdates
			// 
			this.chkEnableUpdates.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkEnableUpdates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkEnableUpdates.Location = new System.Drawing.Point(2, 0);
			this.chkEnableUpdates.Name = "chkEnableUpdates";
			this.chkEnableUpdates.Size = new System.Drawing.Size(616, 20);
			this.chkEnableUpdates.TabIndex = 5;
			this.chkEnableUpdates.Text = "enable automatic updates";
			this.chkEnableUpdates.CheckedChanged += new System.EventHandler(this.chkEnableUpdates_CheckedChanged);
			// 
			// panel16
			// 
			this.panel16.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel16.Location = new System.Drawing.Point(0, 0);
			this.panel16.Name = "panel16";
			this.panel16.Size = new System.Drawing.Size(2, 20);
			this.panel16.TabIndex = 6;
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(7, 17);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(618, 4);
			this.panel1.TabIndex = 1;
			// 
			// panel20
			// 
			this.panel20.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel20.Location = new System.Drawing.Point(3, 17);
			this.panel20.Name = "panel20";
			this.panel20.Size = new System.Drawing.Size(4, 48);
			this.panel20.TabIndex = 79;
			// 
			// panel9
			// 
			this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel9.Location = new System.Drawing.Point(12, 348);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(628, 4);
			this.panel9.TabIndex = 75;
			// 
			// groupScanning
			// 
			this.groupScanning.Controls.Add(this.panelButtons);
			this.groupScanning.Controls.Add(this.lblKlavAction);
			this.groupScanning.Controls.Add(this.panelActionsRight);
			this.groupScanning.Controls.Add(this.panel14);
			this.groupScanning.Controls.Add(this.panel12);
			this.groupScanning.Controls.Add(this.panel10);
			this.groupScanning.Controls.Add(this.panel21);
			this.groupScanning.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupScanning.Location = new System.Drawing.Point(12, 140);
			this.groupScanning.Name = "groupScanning";
			this.groupScanning.Size = new System.Drawing.Size(628, 136);
			this.groupScanning.TabIndex = 76;
			this.groupScanning.TabStop = false;
			this.groupScanning.Text = "scanning";
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnActions);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtons.Location = new System.Drawing.Point(7, 107);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(618, 22);
			this.panelButtons.TabIndex = 75;
			// 
			// btnActions
			// 
			this.btnActions.BackColor = System.Drawing.SystemColors.Control;
			this.btnActions.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnActions.Location = new System.Drawing.Point(0, 0);
			this.btnActions.Name = "btnActions";
			this.btnActions.Size = new System.Drawing.Size(92, 22);
			this.btnActions.TabIndex = 0;
			this.btnActions.Text = "BTN_ACTION";
			this.btnActions.Click += new System.EventHandler(this.btnActions_Click);
			// 
			// lblKlavAction
			// 
			this.lblKlavAction.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblKlavAction.Location = new System.Drawing.Point(7, 92);
			this.lblKlavAction.Name = "lblKlavAction";
			this.lblKlavAction.Size = new System.Drawing.Size(618, 15);
			this.lblKlavAction.TabIndex = 81;
			this.lblKlavAction.Text = "Specify actions when an infected message is found:";
			// 
			// panelActionsRight
			// 
			this.panelActionsRight.Controls.Add(this.panelDisclaimer);
			this.panelActionsRight.Controls.Add(this.chkDisclaimer);
			this.panelActionsRight.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelActionsRight.Location = new System.Drawing.Point(7, 45);
			this.panelActionsRight.Name = "panelActionsRight";
			this.panelActionsRight.Size = new System.Drawing.Size(618, 47);
			this.panelActionsRight.TabIndex = 80;
			// 
			// panelDisclaimer
			// 
			this.panelDisclaimer.Controls.Add(this.panel24);
			this.panelDisclaimer.Controls.Add(this.panel23);
			this.panelDisclaimer.Controls.Add(this.panel22);
			this.panelDisclaimer.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDisclaimer.Enabled = false;
			this.panelDisclaimer.Location = new System.Drawing.Point(0, 20);
			this.panelDisclaimer.Name = "panelDisclaimer";
			this.panelDisclaimer.Size = new System.Drawing.Size(618, 24);
			this.panelDisclaimer.TabIndex = 3;
			// 
			// panel24
			// 
			this.panel24.Controls.Add(this.btnTag);
			this.panel24.Controls.Add(this.panel25);
			this.panel24.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel24.Location = new System.Drawing.Point(304, 0);
			this.panel24.Name = "panel24";
			this.panel24.Size = new System.Drawing.Size(24, 24);
			this.panel24.TabIndex = 12;
			// 
			// btnTag
			// 
			this.btnTag.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnTag.Location = new System.Drawing.Point(0, 0);
			this.btnTag.Name = "btnTag";
			this.btnTag.Size = new System.Drawing.Size(24, 20);
			this.btnTag.TabIndex = 2;
			this.btnTag.Text = "...";
			this.btnTag.Click += new System.EventHandler(this.btnTag_Click);
			// 
			// panel25
			// 
			this.panel25.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel25.Location = new System.Drawing.Point(0, 20);
			this.panel25.Name = "panel25";
			this.panel25.Size = new System.Drawing.Size(24, 4);
			this.panel25.TabIndex = 1;
			// 
			// panel23
			// 
			this.panel23.Controls.Add(this.txtDisclaimer);
			this.panel23.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel23.Location = new System.Drawing.Point(12, 0);
			this.panel23.Name = "panel23";
			this.panel23.Size = new System.Drawing.Size(292, 24);
			this.panel23.TabIndex = 11;
			// 
			// txtDisclaimer
			// 
			this.txtDisclaimer.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtDisclaimer.Location = new System.Drawing.Point(0, 0);
			this.txtDisclaimer.MaxLength = 50;
			this.txtDisclaimer.Name = "txtDisclaimer";
			this.txtDisclaimer.ReadOnly = true;
			this.txtDisclaimer.Size = new System.Drawing.Size(292, 21);
			this.txtDisclaimer.TabIndex = 10;
			this.txtDisclaimer.Text = "";
			// 
			// panel22
			// 
			this.panel22.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel22.Location = new System.Drawing.Point(0, 0);
			this.panel22.Name = "panel22";
			this.panel22.Size = new System.Drawing.Size(12, 24);
			this.panel22.TabIndex = 8;
			// 
			// chkDisclaimer
			// 
			this.chkDisclaimer.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkDisclaimer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkDisclaimer.Location = new System.Drawing.Point(0, 0);
			this.chkDisclaimer.Name = "chkDisclaimer";
			this.chkDisclaimer.Size = new System.Drawing.Size(618, 20);
			this.chkDisclaimer.TabIndex = 2;
			this.chkDisclaimer.Text = "Stamp all messages scanned for viruses with a disclaimer";
			this.chkDisclaimer.CheckedChanged += new System.EventHandler(this.chkDisclaimer_CheckedChanged);
			// 
			// panel14
			// 
			this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel14.Location = new System.Drawing.Point(7, 41);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(618, 4);
			this.panel14.TabIndex = 74;
			// 
			// panel12
			// 
			this.panel12.Controls.Add(this.chkEnableKaspersky);
			this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel12.Location = new System.Drawing.Point(7, 21);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(618, 20);
			this.panel12.TabIndex = 2;
			// 
			// chkEnableKaspersky
			// 
			this.chkEnableKaspersky.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkEnableKaspersky.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkEnableKaspersky.Location = new System.Drawing.Point(0, 0);
			this.chkEnableKaspersky.Name = "chkEnableKaspersky";
			this.chkEnableKaspersky.Size = new System.Drawing.Size(618, 20);
			this.chkEnableKaspersky.TabIndex = 5;
			this.chkEnableKaspersky.Text = "enable kaspersky anti-virus scanner";
			this.chkEnableKaspersky.CheckedChanged += new System.EventHandler(this.chkEnableKaspersky_CheckedChanged);
			// 
			// panel10
			// 
			this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel10.Location = new System.Drawing.Point(7, 17);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(618, 4);
			this.panel10.TabIndex = 1;
			// 
			// panel21
			// 
			this.panel21.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel21.Location = new System.Drawing.Point(3, 17);
			this.panel21.Name = "panel21";
			this.panel21.Size = new System.Drawing.Size(4, 116);
			this.panel21.TabIndex = 79;
			// 
			// groupLicense
			// 
			this.groupLicense.Controls.Add(this.panel27);
			this.groupLicense.Controls.Add(this.panel26);
			this.groupLicense.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupLicense.Location = new System.Drawing.Point(12, 352);
			this.groupLicense.Name = "groupLicense";
			this.groupLicense.Size = new System.Drawing.Size(628, 50);
			this.groupLicense.TabIndex = 77;
			this.groupLicense.TabStop = false;
			this.groupLicense.Text = "license";
			// 
			// panel27
			// 
			this.panel27.Controls.Add(this.btnAddLic);
			this.panel27.Controls.Add(this.lblLicExpires);
			this.panel27.Controls.Add(this.lblLicExpiresCaption);
			this.panel27.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel27.Location = new System.Drawing.Point(3, 21);
			this.panel27.Name = "panel27";
			this.panel27.Size = new System.Drawing.Size(622, 22);
			this.panel27.TabIndex = 73;
			// 
			// btnAddLic
			// 
			this.btnAddLic.BackColor = System.Drawing.SystemColors.Control;
			this.btnAddLic.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnAddLic.Location = new System.Drawing.Point(284, 0);
			this.btnAddLic.Name = "btnAddLic";
			this.btnAddLic.Size = new System.Drawing.Size(108, 22);
			this.btnAddLic.TabIndex = 2;
			this.btnAddLic.Text = "BTN_ADDLIC";
			this.btnAddLic.Click += new System.EventHandler(this.btnAddLic_Click);
			// 
			// lblLicExpires
			// 
			this.lblLicExpires.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblLicExpires.Location = new System.Drawing.Point(188, 0);
			this.lblLicExpires.Name = "lblLicExpires";
			this.lblLicExpires.Size = new System.Drawing.Size(96, 22);
			this.lblLicExpires.TabIndex = 1;
			this.lblLicExpires.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLicExpiresCaption
			// 
			this.lblLicExpiresCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblLicExpiresCaption.Location = new System.Drawing.Point(0, 0);
			this.lblLicExpiresCaption.Name = "lblLicExpiresCaption";
			this.lblLicExpiresCaption.Size = new System.Drawing.Size(188, 22);
			this.lblLicExpiresCaption.TabIndex = 0;
			this.lblLicExpiresCaption.Text = "license expires:";
			this.lblLicExpiresCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel26
			// 
			this.panel26.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel26.Location = new System.Drawing.Point(3, 17);
			this.panel26.Name = "panel26";
			this.panel26.Size = new System.Drawing.Size(622, 4);
			this.panel26.TabIndex = 2;
			// 
			// panel18
			// 
			this.panel18.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel18.Location = new System.Drawing.Point(12, 402);
			this.panel18.Name = "panel18";
			this.panel18.Size = new System.Drawing.Size(628, 4);
			this.panel18.TabIndex = 78;
			// 
			// ucDefTaskpad
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.groupInformation);
			this.Controls.Add(this.panel18);
			this.Controls.Add(this.groupLicense);
			this.Controls.Add(this.panel9);
			this.Controls.Add(this.groupUpdate);
			this.Controls.Add(this.panel6);
			this.Controls.Add(this.groupScanning);
			this.Controls.Add(this.panelTop2);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.panelTopLine);
			this.Controls.Add(this.panelLeft2);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucDefTaskpad";
			this.Size = new System.Drawing.Size(648, 552);
			this.panelTop.ResumeLayout(false);
			this.panelTop2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			this.groupInformation.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.groupUpdate.ResumeLayout(false);
			this.panelInterval.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtInterval)).EndInit();
			this.panel15.ResumeLayout(false);
			this.groupScanning.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelActionsRight.ResumeLayout(false);
			this.panelDisclaimer.ResumeLayout(false);
			this.panel24.ResumeLayout(false);
			this.panel23.ResumeLayout(false);
			this.panel12.ResumeLayout(false);
			this.groupLicense.ResumeLayout(false);
			this.panel27.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		#region IUCBase Members

		/// <summary>
		/// Runs when the user moves away from this pad. It first validates the disclaimer choice
		/// and then pushes the update interval again.
		/// </summary>
		public override void Leaving()
		{
			// Errors other than those from the interval write are shown in the exception dialog.
			try
			{
				// check if message stay should be updated...
				if (!Folder.Component.Computer.Disconnecting && chkDisclaimer.Enabled && chkDisclaimer.Checked &&
					this.txtDisclaimer.Tag == null)
				{
					// Shown only when the computer is not disconnecting and the disclaimer box is
					// enabled and checked, yet the Tag on txtDisclaimer is null because no
					// template was picked. The stored disclaimer flag is then switched off, so
					// stamping is not left on without a template.
					MessageBox.Show(this, ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_VALIDATION_NODISCLAIMERSPECIFIED"),
						ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_KASPERSKY_DISCLAIMER", 0);					
				}

				// Tied to edit rights through UpdateSecurity, so users without edit rights never
				// rewrite the interval here.
				if (chkEnableUpdates.Enabled)
				{
					// fill settings
					try
					{
						// The parameter store keeps the number as typed, for example "3". The
						// registry below receives the same value converted to minutes.
						DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_KASPERSKY_UPDATE_INTERVAL", txtInterval.Value.ToString());

						int interval = Convert.ToInt32(txtInterval.Value);
						// Worked example: a value of 3 with index 0 (hours) gives 3*60 = 180. A
						// value of 2 with index 1 (days) gives 2*1440 = 2880. A combo with no
						// selection (-1) falls to the default and is treated as hours.
						switch (comboUnit.SelectedIndex)
						{
							case 1: // interval is in days
								interval *= 60*24;
								break;
							case 0: // interval is in hours
							default:
								interval *= 60;
								break;
						}
						
						// A local computer uses the plain registry helpers. A remote one uses the
						// Ex variants, which take the computer object. Both then set
						// ReloadUpdComponents to "1" so the update components pick up the change.
						if (Folder.Component.Computer.IsLocal)
						{
							RegUtils.SetLocalMachineCustomString("SOFTWARE\\QuariTo\\Policy Patrol\\4.0\\AV\\Klav",
								"UpdateInterval", interval.ToString());
							RegUtils.SetPPString("ReloadUpdComponents", "1");
						}
						else
						{
							RegUtils.SetLocalMachineCustomStringEx(Folder.Component.Computer, 
								"SOFTWARE\\QuariTo\\Policy Patrol\\4.0\\AV\\Klav",
								"UpdateInterval", interval.ToString());
							RegUtils.SetPPStringEx(Folder.Component.Computer, "ReloadUpdComponents", "1");
						}

					}
					catch
					{
					}
				}
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// Intentionally empty. This pad keeps no per-item information that needs clearing.
		/// </summary>
		public override void ClearInformation()
		{
		}


		public override void UpdateSecurity()
		{
			try
			{
				// Rights is cached here. The change handlers and btnActions_Click read this cached
				// value rather than asking the folder again.
				this.Rights = Folder.GetFolderRights();
				this.chkEnableKaspersky.Enabled = (Rights.Edit);
				this.chkEnableUpdates.Enabled = (Rights.Edit);

				// The separator follows Create rights and the properties tool follows Owner
				// rights. Because UpdateToolbar hands over these same item objects, the host
				// toolbar reflects these settings.
				toolSep1.Visible = Rights.Create;
				toolFolderProperties.Visible = (Rights.Owner);

				// Adding a license needs Edit rights and either a local computer or a cluster
				// whose "ProcessorInstalled" value reads "1". That value is read without passing
				// the computer object.
				btnAddLic.Enabled = Rights.Edit && 
						(Folder.Component.Computer.IsLocal || 
						(Folder.Component.Computer.Cluster && RegUtils.GetPPString("ProcessorInstalled").Equals("1")));
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}
		}

		


		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
		{
			try
			{
				// Adds every item from the hidden smartToolBar1 to the host toolbar, in order. The
				// host toolbar is not cleared here.
				for (int i=0;i<smartToolBar1.Items.Count;i++)
				{
					toolbar.Items.Add(smartToolBar1.Items[i]);
				}
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}
		}


		public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu)
		{
			try
			{
				// The host menu is cleared first so that only this pad's items appear. Here that
				// is the component-properties entry.
				contextMenu.Items.Clear();
				for (int i=0;i<contextMenuParent.Items.Count;i++)
				{
					contextMenu.Items.Add(contextMenuParent.Items[i]);
				}
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}
		}


        /// <summary>
        /// Fills every control from stored values. Scanning and updates default to on (1), the unit
        /// defaults to index 1 (days), the interval defaults to 1 and the disclaimer defaults to
        /// off.
        /// </summary>
        public override void UpdateInformation()
        {
            try
            {
                // folder enable
                this.chkEnableKaspersky.Checked = (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_KASPERSKY_ENABLE", 1) == 1);
                this.chkEnableUpdates.Checked = (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_KASPERSKY_UPDATE_ENABLE", 1) == 1);

                // automatic updates
                this.txtInterval.Value = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_KASPERSKY_UPDATE_INTERVAL", 1);
                // The stored unit is used directly as the combo index. A stored 0 selects hours
                // and 1 selects days.
                this.comboUnit.SelectedIndex = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_KASPERSKY_UPDATE_UNIT", 1);

                // disclaimer
                this.chkDisclaimer.Checked = (chkEnableKaspersky.Checked && 
                    DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_KASPERSKY_DISCLAIMER", 0) == 1);
                // The disclaimer box counts as checked only when scanning is enabled and the
                // stored flag is 1. Only then is the template ID loaded into Tag and its name
                // looked up in PP4_TEMPLATES by TMPL_ID. Otherwise Tag is null, which Leaving
                // treats as "no template chosen".
                if (chkDisclaimer.Checked)
                {
                    this.txtDisclaimer.Tag = (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_KASPERSKY_DISCLAIMERID", 0));
                    this.txtDisclaimer.Text = DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", 
                        "TMPL_ID=" + this.txtDisclaimer.Tag.ToString(), "NAME");
                }
                else
                {
                    this.txtDisclaimer.Tag = null;
                    this.txtDisclaimer.Text = "";
                }

                // last updated..
                try
                {
                    // Any failure while reading or parsing the last-updated value, as well as an
                    // empty value, results in "N/A".
                    string value = "";
                    // check if it's the local computer..
                    if (Folder.Component.Computer.IsLocal)
                    {
                        value = RegUtils.GetLocalMachineCustomString("SOFTWARE\\QuariTo\\Policy Patrol\\4.0\\AV\\Klav",
                            "LastUpdated", "");
                    }
                    else
                    {
                        value = RegUtils.GetLocalMachineCustomStringEx(Folder.Component.Computer, 
                            "SOFTWARE\\QuariTo\\Policy Patrol\\4.0\\AV\\Klav","LastUpdated", "");
                    }

                    if (value.Length > 0)
                    {
                        // The stored string is parsed by the shared date helper and shown in the
                        // current culture's default date-time format.
                        DateTime date = MiscUtils.ConvertDateStringToDate(value);
                        this.lblLastUpdated.Text = date.ToString();
                    }
                    else
                        this.lblLastUpdated.Text = "N/A";
                }
                catch
                {
                    this.lblLastUpdated.Text = "N/A";
                }

                // license
                this.lblLicExpires.Text = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_KASPERSKY_LICENSE_EXPIRES", 
                    ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_CONSTANT_EXPIRED"));

                // scanning info..
                this.lblNoScanned.Text = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_KASPERSKY_ENGINE_NOSCANNED", "0");
                // Counters are shown exactly as stored, defaulting to "0" when the parameter is
                // absent.
                this.lblNoInfected.Text = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_KASPERSKY_ENGINE_NOINFECTED", "0");
                this.lblNoSuspicious.Text = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_KASPERSKY_ENGINE_NOSUSPICIOUS", "0");

            }
            catch (Exception ex)
            {
                frmException dlg = new frmException(ex, Folder.Component);
                dlg.ShowDialog();
            }
        }


		#endregion

		#region Form Events

		private void UpdateStatusbar(String text, int progress)
		{
			try
			{
				// Raises the host's status-bar handler with a text and a progress value. Failures
				// are shown in the exception dialog.
				StatusBarEvent(this, new PP_StatusBarUpdateEventArgs(text, progress));
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}
		}


		private void contextMenuComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Only folder owners may open component properties, even though the same handler
				// is wired to both the toolbar tool and the menu item.
				if (Rights.Owner)
				{
					Folder.Component.ComponentProperties();
				}
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// Scanning gates the disclaimer and action controls. When scanning is off, the disclaimer
		/// box, its template panel, the action label and the actions button are all disabled,
		/// whatever the disclaimer's own state.
		/// </summary>
		private void chkEnableKaspersky_CheckedChanged(object sender, System.EventArgs e)
		{
			this.chkDisclaimer.Enabled = chkEnableKaspersky.Checked && Rights.Edit;
			this.panelDisclaimer.Enabled = chkEnableKaspersky.Checked && chkDisclaimer.Enabled && chkDisclaimer.Checked && Rights.Edit;
			this.lblKlavAction.Enabled = chkEnableKaspersky.Checked && Rights.Edit;
			this.btnActions.Enabled = chkEnableKaspersky.Checked && Rights.Edit;

			// instantly save since we need real time feedback
			if (!Loading && chkEnableKaspersky.Enabled)
			{
				// Saved as 1 or 0. The write is skipped while Loading is set or when the box is
				// disabled for lack of edit rights.
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_KASPERSKY_ENABLE",(chkEnableKaspersky.Checked ? 1 : 0));
			}
		}

		/// <summary>
		/// The template picker panel follows the disclaimer box, which is itself enabled only while
		/// scanning is on.
		/// </summary>
		private void chkDisclaimer_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelDisclaimer.Enabled = chkDisclaimer.Enabled && chkDisclaimer.Checked && Rights.Edit;

			// instantly save since we need real time feedback
			if (!Loading && chkDisclaimer.Enabled)
			{
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_KASPERSKY_DISCLAIMER",(chkDisclaimer.Checked ? 1 : 0));
			}
		}

		/// <summary>
		/// Besides the stored flag, the registry receives the inverse: UpdateDisable "0" when
		/// enabled and "1" when disabled. The reload flag is then set so the update components
		/// notice the change.
		/// </summary>
		private void chkEnableUpdates_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelInterval.Enabled = chkEnableUpdates.Checked && Rights.Edit;

			// instantly save since we need real time feedback
			if (!Loading && chkEnableUpdates.Enabled)
			{
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_KASPERSKY_UPDATE_ENABLE",(chkEnableUpdates.Checked ? 1 : 0));

				if (Folder.Component.Computer.IsLocal)
				{
					RegUtils.SetLocalMachineCustomString("SOFTWARE\\QuariTo\\Policy Patrol\\4.0\\AV\\Klav",
							"UpdateDisable", (chkEnableUpdates.Checked? "0" : "1"));
					RegUtils.SetPPString("ReloadUpdComponents", "1");
				}
				else
				{
					RegUtils.SetLocalMachineCustomStringEx(Folder.Component.Computer, 
							"SOFTWARE\\QuariTo\\Policy Patrol\\4.0\\AV\\Klav",
							"UpdateDisable", (chkEnableUpdates.Checked? "0" : "1"));
					RegUtils.SetPPStringEx(Folder.Component.Computer, "ReloadUpdComponents", "1");
				}

			}
		}

		/// <summary>
		/// Same conversion and registry writes as in Leaving. For example, a value of 12 with hours
		/// writes 720 minutes. Any error in this path is ignored, so a failed remote write leaves
		/// no message.
		/// </summary>
		private void txtInterval_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// instantly save since we need real time feedback
				if (!Loading && chkEnableUpdates.Enabled)
				{
					DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_KASPERSKY_UPDATE_INTERVAL", txtInterval.Value.ToString());

					int interval = Convert.ToInt32(txtInterval.Value);
					switch (comboUnit.SelectedIndex)
					{
						case 1: // interval is in days
							interval *= 60*24;
							break;
						case 0: // interval is in hours
						default:
							interval *= 60;
							break;
					}
						
					if (Folder.Component.Computer.IsLocal)
					{
						RegUtils.SetLocalMachineCustomString("SOFTWARE\\QuariTo\\Policy Patrol\\4.0\\AV\\Klav",
							"UpdateInterval", interval.ToString());
						RegUtils.SetPPString("ReloadUpdComponents", "1");
					}
					else
					{
						RegUtils.SetLocalMachineCustomStringEx(Folder.Component.Computer, 
							"SOFTWARE\\QuariTo\\Policy Patrol\\4.0\\AV\\Klav",
							"UpdateInterval", interval.ToString());
						RegUtils.SetPPStringEx(Folder.Component.Computer, "ReloadUpdComponents", "1");
					}

				}

			}
			catch
			{
			}
		}

		/// <summary>
		/// Routes key presses through the value-changed save path, so typing in the box also
		/// triggers the immediate save.
		/// </summary>
		private void txtInterval_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			txtInterval_ValueChanged(sender, new EventArgs());		
		}

		

		/// <summary>
		/// Stores the new unit index and recomputes the minutes from the current number. Switching
		/// 2 from hours to days changes the registry value from 120 to 2880.
		/// </summary>
		private void comboUnit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// instantly save since we need real time feedback
			if (!Loading && chkEnableUpdates.Enabled)
			{
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_KASPERSKY_UPDATE_UNIT", comboUnit.SelectedIndex.ToString());

				int interval = Convert.ToInt32(txtInterval.Value);
				switch (comboUnit.SelectedIndex)
				{
					case 1: // interval is in days
						interval *= 60*24;
						break;
					case 0: // interval is in hours
					default:
						interval *= 60;
						break;
				}
						
				if (Folder.Component.Computer.IsLocal)
				{
					RegUtils.SetLocalMachineCustomString("SOFTWARE\\QuariTo\\Policy Patrol\\4.0\\AV\\Klav",
						"UpdateInterval", interval.ToString());
					RegUtils.SetPPString("ReloadUpdComponents", "1");
				}
				else
				{
					RegUtils.SetLocalMachineCustomStringEx(Folder.Component.Computer, 
						"SOFTWARE\\QuariTo\\Policy Patrol\\4.0\\AV\\Klav",
						"UpdateInterval", interval.ToString());
					RegUtils.SetPPStringEx(Folder.Component.Computer, "ReloadUpdComponents", "1");
				}

			}
		}

		/// <summary>
		/// Lists the disclaimer templates for this folder. Nothing changes if the dialog is
		/// cancelled. On OK, the name and ID are shown and the ID is saved at once. The separate
		/// enable flag is saved by chkDisclaimer_CheckedChanged.
		/// </summary>
		private void btnTag_Click(object sender, System.EventArgs e)
		{
			frmSelectTemplate dlg = new frmSelectTemplate("DISCLAIMER");
			dlg.FillList(Folder, 0);
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				this.txtDisclaimer.Text = dlg.SelectedName;
				this.txtDisclaimer.Tag = dlg.SelectedID;
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_KASPERSKY_DISCLAIMERID", this.txtDisclaimer.Tag.ToString());
			}
			dlg.Dispose();
		}

		/// <summary>
		/// Loading is set for the duration so that this handler cannot re-enter. The "KLAV"
		/// property pages open only with Edit rights and when the descriptor returns pages, after
		/// which the pad's form is brought back to the front.
		/// </summary>
		private void btnActions_Click(object sender, System.EventArgs e)
		{
			try
			{
				// check if loading..
				if (Loading)
					return;
				Loading = true;

				if (Rights.Edit)
				{
					System.Windows.Forms.Control[] properties = Folder.Component.ComponentDescriptor.GetItemPropertyPages("KLAV");
					
					if (properties != null)
					{
						Folder.ItemProperties(properties, "", ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_LBLCAPTION"), "AV");
						this.FindForm().BringToFront();
					}
				}

				Loading = false;
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}
		}


		/// <summary>
		/// Installs a license key file chosen by the user into the license folder and then
		/// refreshes the pad.
		/// </summary>
		private void btnAddLic_Click(object sender, System.EventArgs e)
		{
			// add license..
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Title = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_ADDLICENSE_CAPTION");
			dlg.CheckFileExists = true;
			dlg.CheckPathExists = true;
			dlg.Filter = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_ADDLICENSE_FILTER");
			dlg.Multiselect = false;

			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				// copy license key..
				string kavPath = MiscUtils.StripBackslash(RegUtils.GetLocalMachineCustomString("SOFTWARE\\QuariTo\\Policy Patrol\\4.0\\AV\\Klav",
					"LicensePath", ""));
				// The target keeps the chosen file's name. LicensePath is read from this machine's
				// registry even when the pad is showing a remote computer.
				string kavLicenseFile = kavPath + "\\" + MiscUtils.ExtractFilename(dlg.FileName);

				// move current license files into a backup folder..
				string[] files = Directory.GetFiles(kavPath, "*.key");
				// Each .key file other than the target and other than names beginning "kav_" is
				// moved into an "Old keys" subfolder, replacing any earlier backup of the same
				// name. Example: with a.key, kav_base.key and new.key present and new.key chosen,
				// only a.key moves. Per-file move errors are ignored.
				foreach(string file in files)
				{
					if (!file.ToLower().Equals(kavLicenseFile.ToLower()) &&
						!MiscUtils.ExtractFilename(file.ToLower()).StartsWith("kav_"))
					{
						if (!Directory.Exists(kavPath + "\\Old keys"))
							Directory.CreateDirectory(kavPath + "\\Old keys");

						try
						{
							if (File.Exists(MiscUtils.CreatePathFilename(kavPath + "\\Old keys", MiscUtils.ExtractFilename(file))))
								File.Delete(MiscUtils.CreatePathFilename(kavPath + "\\Old keys", MiscUtils.ExtractFilename(file)));
							File.Move(file, MiscUtils.CreatePathFilename(kavPath + "\\Old keys", MiscUtils.ExtractFilename(file)));
						}
						catch
						{
						}
					}

				}

				// if file ins't there, copy..
				if (!dlg.FileName.ToLower().Equals(kavLicenseFile.ToLower()))
					File.Copy(dlg.FileName, kavLicenseFile, true);


				// reload KAV settings..
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_KASPERSKY_REINIT", "1");
				// Setting SYS_KASPERSKY_REINIT to "1" requests a reload. The expiry is set to a
				// localized "unknown" text, which UpdateInformation then shows.
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_KASPERSKY_LICENSE_EXPIRES",
					ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_CONSTANT_UNKNOWN"));

				this.UpdateInformation();
			}
		}

		#endregion

		/// <summary>
		/// Empty handler with no body.
		/// </summary>
		private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
		
		}

		private void menuHelp_Click(object sender, System.EventArgs e)
		{
		
		}
	}
}
