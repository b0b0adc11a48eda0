/*
 * Lets an administrator pick one primary action (reject, redirect, move to folder or identify
 * only) and optional secondary actions for an anti-spam rule, as one step of a wizard. Init reads
 * a PP4_AntiSpamActionInformation stored under "ACTION" in ItemDataList and checks the matching
 * controls. Their CheckedChanged handlers then enable or disable the option panels. ValidateData
 * builds a new action object from the controls, writes it back under "ACTION", and then rejects
 * the first missing or malformed entry. The browse buttons put a chosen name in a text box's Text
 * and its numeric ID in the box's Tag, and ValidateData reads both.
 */
#region Usings

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;
#endregion

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// Summary description for ucStep2_IPRNG.
    /// </summary>
    public class ucStep2_IPRNG : BaseUCWizard
	{
		#region VL_GUI

    private System.Windows.Forms.PictureBox picCaption;
    private System.Windows.Forms.Panel panelCaption;
    private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
    private System.Windows.Forms.Panel panelActionsRight;
    private System.Windows.Forms.CheckBox chkBlacklist;
    private System.Windows.Forms.Panel panelSCL;
    private System.Windows.Forms.ComboBox comboSCL;
    private System.Windows.Forms.Label lblSCL;
    private System.Windows.Forms.Panel panel6;
    private System.Windows.Forms.CheckBox chkSCL;
    private System.Windows.Forms.Panel panelTag;
    /// <summary>
    /// Read-only; the selected template's ID is kept in its Tag and its name in Text, both set by
    /// btnTag_Click or Init.
    /// </summary>
    private System.Windows.Forms.TextBox txtTag;
    private System.Windows.Forms.Label lblTag;
    private System.Windows.Forms.Panel panel14;
    private System.Windows.Forms.Panel panel13;
    private System.Windows.Forms.Button btnTag;
    private System.Windows.Forms.Panel panel15;
    private System.Windows.Forms.Panel panel12;
    private System.Windows.Forms.CheckBox chkTag;
    private System.Windows.Forms.Panel panelHeader;
    private System.Windows.Forms.TextBox txtHeaderValue;
    private System.Windows.Forms.Label lblHeaderValue;
    private System.Windows.Forms.Panel panel7;
    private System.Windows.Forms.Panel panel10;
    private System.Windows.Forms.TextBox txtHeaderName;
    private System.Windows.Forms.Panel panel8;
    private System.Windows.Forms.Label lblX;
    private System.Windows.Forms.Label lblHeaderName;
    private System.Windows.Forms.Panel panel9;
    private System.Windows.Forms.CheckBox chkHeader;
    private System.Windows.Forms.Panel panelActionsSep;
    private System.Windows.Forms.Label lblSecActions;
    private System.Windows.Forms.Panel panelActionsLeft;
    private System.Windows.Forms.RadioButton radioIdentify;
    private System.Windows.Forms.Panel panelMove;
    /// <summary>
    /// Read-only; the destination folder ID lives in Tag, and ValidateData treats a null or 0 Tag
    /// as no folder chosen.
    /// </summary>
    private System.Windows.Forms.TextBox txtFolder;
    private System.Windows.Forms.Label lblMoveToFolder;
    private System.Windows.Forms.Panel panel17;
    private System.Windows.Forms.Button btnFolder;
    private System.Windows.Forms.Panel panel18;
    private System.Windows.Forms.Panel panel19;
    private System.Windows.Forms.Panel panel20;
    private System.Windows.Forms.RadioButton radioMove;
    private System.Windows.Forms.Panel panelRedirect;
    private System.Windows.Forms.TextBox txtRedirect;
    private System.Windows.Forms.Label lblRedirect;
    private System.Windows.Forms.Panel panel11;
    private System.Windows.Forms.Panel panel16;
    private System.Windows.Forms.Button btnRedirect;
    private System.Windows.Forms.Panel panel21;
    private System.Windows.Forms.Panel panel22;
    private System.Windows.Forms.RadioButton radioRedirect;
    private System.Windows.Forms.Panel panelReject;
    private System.Windows.Forms.TextBox txtRejectMessage;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Panel panel3;
    /// <summary>
    /// A NumericUpDown despite its prefix, limited to 0..1000 and starting at 550; ValidateData
    /// rejects 0.
    /// </summary>
    private System.Windows.Forms.NumericUpDown txtRejectCode;
    private System.Windows.Forms.Label lblReject;
    private System.Windows.Forms.Panel panel5;
    private System.Windows.Forms.RadioButton radioReject;
    private System.Windows.Forms.Label lblPriAction;
    private System.Windows.Forms.CheckBox chkCR;
    private System.Windows.Forms.Panel panelIdentify;
    private System.Windows.Forms.CheckBox chkMoveToSpam;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.CheckBox chkBlacklistIP;
    private System.Windows.Forms.Label lblDesc;
    /// <summary>
    /// Holds designer components and is disposed in Dispose when disposing is true.
    /// </summary>
    private System.ComponentModel.Container components = null;
		#endregion

		#region Constructor, Destructor

		public ucStep2_IPRNG()
		{
			// Any failure here is shown in an exception dialog, and the control is still returned
			// partly set up.
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

                // Load layout
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				// Language-specific stuff
				lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_LBLDESC");
				// These assignments run after InitializeComponent, because the controls must
				// already exist; they replace the designer's placeholder texts.
				lblPriAction.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_LBLPRIACTION");
				radioReject.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_RADIOREJECT");
				lblReject.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_LBLREJECT");
				// A default reject message that Init overwrites when a stored action with primary
				// action 1 exists.
				txtRejectMessage.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_TXTDEFAULTREJECTMESSAGE");
				radioRedirect.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_RADIOREDIRECT");
				lblRedirect.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_LBLREDIRECT");
				radioMove.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_RADIOMOVE");
				lblMoveToFolder.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_LBLFOLDER");
				btnFolder.Text = ResourceUtils.GetString("BTN_BROWSE");
				chkCR.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_CHKCHALLENGERESPONSE");
				radioIdentify.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_RADIOIDENTIFY");
				chkMoveToSpam.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_CHKMOVETOSPAM");
				lblSecActions.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_LBLSECACTION");
				chkHeader.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_CHKHEADER");
				lblHeaderName.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_LBLHEADERNAME");
				lblHeaderValue.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_LBLHEADERVALUE");
				chkTag.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_CHKADDTAG");
				lblTag.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_LBLTAG");
				btnTag.Text = ResourceUtils.GetString("BTN_BROWSE");
				chkSCL.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_CHKSETSCL");
				lblSCL.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_LBLSCLVALUE");
				// Index 8 is the last of the nine items, "9"; this stays selected unless Init
				// finds a stored SCL value in the list.
				comboSCL.SelectedIndex=8;
				chkBlacklist.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_CHKBLACKLIST");
				chkBlacklistIP.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_CHKBLACKLISTIP");
			}
			catch (Exception ex)
			{
				// The control stays usable after an error; the user only sees the dialog.
				frmException exform = new frmException(ex);
				exform.ShowDialog();
			}
		}

		#endregion

		#region Destructor

		/// <summary>
		/// Control sizes are saved before the designer components are disposed, and only when
		/// disposing is true.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
                    // Save control size
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if( components != null )  components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException exform = new frmException(ex, Folder.Component);
				exform.ShowDialog();
			}
		}

		#endregion

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_IPRNG));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.panelActionsRight = new System.Windows.Forms.Panel();
			this.chkBlacklist = new System.Windows.Forms.CheckBox();
			this.panelSCL = new System.Windows.Forms.Panel();
			this.comboSCL = new System.Windows.Forms.ComboBox();
			this.lblSCL = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.chkSCL = new System.Windows.Forms.CheckBox();
			this.panelTag = new System.Windows.Forms.Panel();
			this.txtTag = new System.Windows.Forms.TextBox();
			this.lblTag = new System.Windows.Forms.Label();
			this.panel14 = new System.Windows.Forms.Panel();
			this.panel13 = new System.Windows.Forms.Panel();
			this.btnTag = new System.Windows.Forms.Button();
			this.panel15 = new System.Windows.Forms.Panel();
			this.panel12 = new System.Windows.Forms.Panel();
			this.chkTag = new System.Windows.Forms.CheckBox();
			this.panelHeader = new System.Windows.Forms.Panel();
			this.txtHeaderValue = new System.Windows.Forms.TextBox();
			this.lblHeaderValue = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.txtHeaderName = new System.Windows.Forms.TextBox();
			this.panel8 = new System.Windows.Forms.Panel();
			this.lblX = new System.Windows.Forms.Label();
			this.lblHeaderName = new System.Windows.Forms.Label();
			this.panel9 = new System.Windows.Forms.Panel();
			this.chkHeader = new System.Windows.Forms.CheckBox();
			this.panelActionsSep = new System.Windows.Forms.Panel();
			this.lblSecActions = new System.Windows.Forms.Label();
			this.panelActionsLeft = new System.Windows.Forms.Panel();
			this.panelIdentify = new System.Windows.Forms.Panel();
			this.chkMoveToSpam = new System.Windows.Forms.CheckBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioIdentify = new System.Windows.Forms.RadioButton();
			this.panelMove = new System.Windows.Forms.Panel();
			this.chkCR = new System.Windows.Forms.CheckBox();
			this.txtFolder = new System.Windows.Forms.TextBox();
			this.lblMoveToFolder = new System.Windows.Forms.Label();
			this.panel17 = new System.Windows.Forms.Panel();
			this.btnFolder = new System.Windows.Forms.Button();
			this.panel18 = new System.Windows.Forms.Panel();
			this.panel19 = new System.Windows.Forms.Panel();
			this.panel20 = new System.Windows.Forms.Panel();
			this.radioMove = new System.Windows.Forms.RadioButton();
			this.panelRedirect = new System.Windows.Forms.Panel();
			this.txtRedirect = new System.Windows.Forms.TextBox();
			this.lblRedirect = new System.Windows.Forms.Label();
			this.panel11 = new System.Windows.Forms.Panel();
			this.panel16 = new System.Windows.Forms.Panel();
			this.btnRedirect = new System.Windows.Forms.Button();
			this.panel21 = new System.Windows.Forms.Panel();
			this.panel22 = new System.Windows.Forms.Panel();
			this.radioRedirect = new System.Windows.Forms.RadioButton();
			this.panelReject = new System.Windows.Forms.Panel();
			this.txtRejectMessage = new System.Windows.Forms.TextBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.txtRejectCode = new System.Windows.Forms.NumericUpDown();
			this.lblReject = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.radioReject = new System.Windows.Forms.RadioButton();
			this.lblPriAction = new System.Windows.Forms.Label();
			this.chkBlacklistIP = new System.Windows.Forms.CheckBox();
			this.panelCaption.SuspendLayout();
			this.panelActionsRight.SuspendLayout();
			this.panelSCL.SuspendLayout();
			this.panelTag.SuspendLayout();
			this.panel13.SuspendLayout();
			this.panelHeader.SuspendLayout();
			this.panel10.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panelActionsLeft.SuspendLayout();
			this.panelIdentify.SuspendLayout();
			this.panelMove.SuspendLayout();
			this.panel17.SuspendLayout();
			this.panelRedirect.SuspendLayout();
			this.panel16.SuspendLayout();
			this.panelReject.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtRejectCode)).BeginInit();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(404, 8);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 6;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelCaption
			// 
			this.panelCaption.Controls.Add(this.picCaption);
			this.panelCaption.Controls.Add(this.lblDesc);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(588, 32);
			this.panelCaption.TabIndex = 8;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(588, 32);
			this.lblDesc.TabIndex = 8;
			this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
			// 
			// panelActionsRight
			// 
			this.panelActionsRight.Controls.Add(this.chkBlacklistIP);
			this.panelActionsRight.Controls.Add(this.chkBlacklist);
			this.panelActionsRight.Controls.Add(this.panelSCL);
			this.panelActionsRight.Controls.Add(this.chkSCL);
			this.panelActionsRight.Controls.Add(this.panelTag);
			this.panelActionsRight.Controls.Add(this.chkTag);
			this.panelActionsRight.Controls.Add(this.panelHeader);
			this.panelActionsRight.Controls.Add(this.chkHeader);
			this.panelActionsRight.Controls.Add(this.panelActionsSep);
			this.panelActionsRight.Controls.Add(this.lblSecActions);
			this.panelActionsRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelActionsRight.Location = new System.Drawing.Point(259, 32);
			this.panelActionsRight.Name = "panelActionsRight";
			this.panelActionsRight.Size = new System.Drawing.Size(329, 268);
			this.panelActionsRight.TabIndex = 1;
			// 
			// chkBlacklist
			// 
			this.chkBlacklist.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkBlacklist.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkBlacklist.Location = new System.Drawing.Point(8, 198);
			this.chkBlacklist.Name = "chkBlacklist";
			this.chkBlacklist.Size = new System.Drawing.Size(321, 20);
			this.chkBlacklist.TabIndex = 15;
			this.chkBlacklist.Text = "add sender to blacklist";
			// 
			// panelSCL
			// 
			this.panelSCL.Controls.Add(this.comboSCL);
			this.panelSCL.Controls.Add(this.lblSCL);
			this.panelSCL.Controls.Add(this.panel6);
			this.panelSCL.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSCL.Enabled = false;
			this.panelSCL.Location = new System.Drawing.Point(8, 158);
			this.panelSCL.Name = "panelSCL";
			this.panelSCL.Size = new System.Drawing.Size(321, 40);
			this.panelSCL.TabIndex = 14;
			// 
			// comboSCL
			// 
			this.comboSCL.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboSCL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSCL.Items.AddRange(new object[] {
															"1",
															"2",
															"3",
															"4",
															"5",
															"6",
															"7",
															"8",
															"9"});
			this.comboSCL.Location = new System.Drawing.Point(12, 15);
			this.comboSCL.Name = "comboSCL";
			this.comboSCL.Size = new System.Drawing.Size(108, 21);
			this.comboSCL.TabIndex = 11;
			// 
			// lblSCL
			// 
			this.lblSCL.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSCL.Location = new System.Drawing.Point(12, 0);
			this.lblSCL.Name = "lblSCL";
			this.lblSCL.Size = new System.Drawing.Size(309, 15);
			this.lblSCL.TabIndex = 10;
			this.lblSCL.Text = "specify scl value:";
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(12, 40);
			this.panel6.TabIndex = 9;
			// 
			// chkSCL
			// 
			this.chkSCL.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSCL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSCL.Location = new System.Drawing.Point(8, 138);
			this.chkSCL.Name = "chkSCL";
			this.chkSCL.Size = new System.Drawing.Size(321, 20);
			this.chkSCL.TabIndex = 13;
			this.chkSCL.Text = "set scl value";
			this.chkSCL.CheckedChanged += new System.EventHandler(this.chkSCL_CheckedChanged);
			// 
			// panelTag
			// 
			this.panelTag.Controls.Add(this.txtTag);
			this.panelTag.Controls.Add(this.lblTag);
			this.panelTag.Controls.Add(this.panel14);
			this.panelTag.Controls.Add(this.panel13);
			this.panelTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTag.Enabled = false;
			this.panelTag.Location = new System.Drawing.Point(8, 98);
			this.panelTag.Name = "panelTag";
			this.panelTag.Size = new System.Drawing.Size(321, 40);
			this.panelTag.TabIndex = 12;
			// 
			// txtTag
			// 
			this.txtTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtTag.Location = new System.Drawing.Point(12, 15);
			this.txtTag.MaxLength = 50;
			this.txtTag.Name = "txtTag";
			this.txtTag.ReadOnly = true;
			this.txtTag.Size = new System.Drawing.Size(285, 21);
			this.txtTag.TabIndex = 10;
			this.txtTag.Text = "";
			// 
			// lblTag
			// 
			this.lblTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTag.Location = new System.Drawing.Point(12, 0);
			this.lblTag.Name = "lblTag";
			this.lblTag.Size = new System.Drawing.Size(285, 15);
			this.lblTag.TabIndex = 9;
			this.lblTag.Text = "template:";
			// 
			// panel14
			// 
			this.panel14.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel14.Location = new System.Drawing.Point(0, 0);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(12, 40);
			this.panel14.TabIndex = 8;
			// 
			// panel13
			// 
			this.panel13.Controls.Add(this.btnTag);
			this.panel13.Controls.Add(this.panel15);
			this.panel13.Controls.Add(this.panel12);
			this.panel13.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel13.Location = new System.Drawing.Point(297, 0);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(24, 40);
			this.panel13.TabIndex = 0;
			// 
			// btnTag
			// 
			this.btnTag.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnTag.Location = new System.Drawing.Point(0, 15);
			this.btnTag.Name = "btnTag";
			this.btnTag.Size = new System.Drawing.Size(24, 21);
			this.btnTag.TabIndex = 2;
			this.btnTag.Text = "...";
			this.btnTag.Click += new System.EventHandler(this.btnTag_Click);
			// 
			// panel15
			// 
			this.panel15.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel15.Location = new System.Drawing.Point(0, 36);
			this.panel15.Name = "panel15";
			this.panel15.Size = new System.Drawing.Size(24, 4);
			this.panel15.TabIndex = 1;
			// 
			// panel12
			// 
			this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel12.Location = new System.Drawing.Point(0, 0);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(24, 15);
			this.panel12.TabIndex = 0;
			// 
			// chkTag
			// 
			this.chkTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkTag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkTag.Location = new System.Drawing.Point(8, 78);
			this.chkTag.Name = "chkTag";
			this.chkTag.Size = new System.Drawing.Size(321, 20);
			this.chkTag.TabIndex = 11;
			this.chkTag.Text = "add tag to subject";
			this.chkTag.CheckedChanged += new System.EventHandler(this.chkTag_CheckedChanged);
			// 
			// panelHeader
			// 
			this.panelHeader.Controls.Add(this.txtHeaderValue);
			this.panelHeader.Controls.Add(this.lblHeaderValue);
			this.panelHeader.Controls.Add(this.panel7);
			this.panelHeader.Controls.Add(this.panel10);
			this.panelHeader.Controls.Add(this.panel9);
			this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHeader.Enabled = false;
			this.panelHeader.Location = new System.Drawing.Point(8, 38);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(321, 40);
			this.panelHeader.TabIndex = 10;
			// 
			// txtHeaderValue
			// 
			this.txtHeaderValue.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtHeaderValue.Location = new System.Drawing.Point(124, 15);
			this.txtHeaderValue.MaxLength = 50;
			this.txtHeaderValue.Name = "txtHeaderValue";
			this.txtHeaderValue.Size = new System.Drawing.Size(197, 21);
			this.txtHeaderValue.TabIndex = 7;
			this.txtHeaderValue.Text = "";
			// 
			// lblHeaderValue
			// 
			this.lblHeaderValue.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblHeaderValue.Location = new System.Drawing.Point(124, 0);
			this.lblHeaderValue.Name = "lblHeaderValue";
			this.lblHeaderValue.Size = new System.Drawing.Size(197, 15);
			this.lblHeaderValue.TabIndex = 6;
			this.lblHeaderValue.Text = "value:";
			// 
			// panel7
			// 
			this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel7.Location = new System.Drawing.Point(120, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(4, 40);
			this.panel7.TabIndex = 1;
			// 
			// panel10
			// 
			this.panel10.Controls.Add(this.txtHeaderName);
			this.panel10.Controls.Add(this.panel8);
			this.panel10.Controls.Add(this.lblHeaderName);
			this.panel10.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel10.Location = new System.Drawing.Point(12, 0);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(108, 40);
			this.panel10.TabIndex = 9;
			// 
			// txtHeaderName
			// 
			this.txtHeaderName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtHeaderName.Location = new System.Drawing.Point(16, 15);
			this.txtHeaderName.MaxLength = 50;
			this.txtHeaderName.Name = "txtHeaderName";
			this.txtHeaderName.Size = new System.Drawing.Size(92, 21);
			this.txtHeaderName.TabIndex = 7;
			this.txtHeaderName.Text = "";
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.lblX);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel8.Location = new System.Drawing.Point(0, 15);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(16, 25);
			this.panel8.TabIndex = 9;
			// 
			// lblX
			// 
			this.lblX.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblX.Location = new System.Drawing.Point(0, 0);
			this.lblX.Name = "lblX";
			this.lblX.Size = new System.Drawing.Size(16, 20);
			this.lblX.TabIndex = 2;
			this.lblX.Text = "X-";
			this.lblX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblHeaderName
			// 
			this.lblHeaderName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblHeaderName.Location = new System.Drawing.Point(0, 0);
			this.lblHeaderName.Name = "lblHeaderName";
			this.lblHeaderName.Size = new System.Drawing.Size(108, 15);
			this.lblHeaderName.TabIndex = 8;
			this.lblHeaderName.Text = "name:";
			// 
			// panel9
			// 
			this.panel9.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel9.Location = new System.Drawing.Point(0, 0);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(12, 40);
			this.panel9.TabIndex = 8;
			// 
			// chkHeader
			// 
			this.chkHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkHeader.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkHeader.Location = new System.Drawing.Point(8, 18);
			this.chkHeader.Name = "chkHeader";
			this.chkHeader.Size = new System.Drawing.Size(321, 20);
			this.chkHeader.TabIndex = 9;
			this.chkHeader.Text = "add x-header";
			this.chkHeader.CheckedChanged += new System.EventHandler(this.chkHeader_CheckedChanged);
			// 
			// panelActionsSep
			// 
			this.panelActionsSep.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelActionsSep.Location = new System.Drawing.Point(0, 18);
			this.panelActionsSep.Name = "panelActionsSep";
			this.panelActionsSep.Size = new System.Drawing.Size(8, 250);
			this.panelActionsSep.TabIndex = 0;
			// 
			// lblSecActions
			// 
			this.lblSecActions.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSecActions.Location = new System.Drawing.Point(0, 0);
			this.lblSecActions.Name = "lblSecActions";
			this.lblSecActions.Size = new System.Drawing.Size(329, 18);
			this.lblSecActions.TabIndex = 22;
			this.lblSecActions.Text = "secondary actions:";
			// 
			// panelActionsLeft
			// 
			this.panelActionsLeft.Controls.Add(this.panelIdentify);
			this.panelActionsLeft.Controls.Add(this.radioIdentify);
			this.panelActionsLeft.Controls.Add(this.panelMove);
			this.panelActionsLeft.Controls.Add(this.radioMove);
			this.panelActionsLeft.Controls.Add(this.panelRedirect);
			this.panelActionsLeft.Controls.Add(this.radioRedirect);
			this.panelActionsLeft.Controls.Add(this.panelReject);
			this.panelActionsLeft.Controls.Add(this.radioReject);
			this.panelActionsLeft.Controls.Add(this.lblPriAction);
			this.panelActionsLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelActionsLeft.Location = new System.Drawing.Point(0, 32);
			this.panelActionsLeft.Name = "panelActionsLeft";
			this.panelActionsLeft.Size = new System.Drawing.Size(259, 268);
			this.panelActionsLeft.TabIndex = 0;
			// 
			// panelIdentify
			// 
			this.panelIdentify.Controls.Add(this.chkMoveToSpam);
			this.panelIdentify.Controls.Add(this.panel2);
			this.panelIdentify.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelIdentify.Enabled = false;
			this.panelIdentify.Location = new System.Drawing.Point(0, 238);
			this.panelIdentify.Name = "panelIdentify";
			this.panelIdentify.Size = new System.Drawing.Size(259, 20);
			this.panelIdentify.TabIndex = 23;
			// 
			// chkMoveToSpam
			// 
			this.chkMoveToSpam.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkMoveToSpam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkMoveToSpam.Location = new System.Drawing.Point(12, 0);
			this.chkMoveToSpam.Name = "chkMoveToSpam";
			this.chkMoveToSpam.Size = new System.Drawing.Size(247, 20);
			this.chkMoveToSpam.TabIndex = 25;
			this.chkMoveToSpam.Text = "place message in user\'s junk mail folder";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(12, 20);
			this.panel2.TabIndex = 26;
			// 
			// radioIdentify
			// 
			this.radioIdentify.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioIdentify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioIdentify.Location = new System.Drawing.Point(0, 218);
			this.radioIdentify.Name = "radioIdentify";
			this.radioIdentify.Size = new System.Drawing.Size(259, 20);
			this.radioIdentify.TabIndex = 18;
			this.radioIdentify.Text = "identify only";
			this.radioIdentify.CheckedChanged += new System.EventHandler(this.radioIdentify_CheckedChanged);
			// 
			// panelMove
			// 
			this.panelMove.Controls.Add(this.chkCR);
			this.panelMove.Controls.Add(this.txtFolder);
			this.panelMove.Controls.Add(this.lblMoveToFolder);
			this.panelMove.Controls.Add(this.panel17);
			this.panelMove.Controls.Add(this.panel20);
			this.panelMove.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMove.Enabled = false;
			this.panelMove.Location = new System.Drawing.Point(0, 158);
			this.panelMove.Name = "panelMove";
			this.panelMove.Size = new System.Drawing.Size(259, 60);
			this.panelMove.TabIndex = 20;
			// 
			// chkCR
			// 
			this.chkCR.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkCR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkCR.Location = new System.Drawing.Point(12, 36);
			this.chkCR.Name = "chkCR";
			this.chkCR.Size = new System.Drawing.Size(223, 24);
			this.chkCR.TabIndex = 11;
			this.chkCR.Text = "send challenge/response request";
			// 
			// txtFolder
			// 
			this.txtFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFolder.Location = new System.Drawing.Point(12, 15);
			this.txtFolder.MaxLength = 50;
			this.txtFolder.Name = "txtFolder";
			this.txtFolder.ReadOnly = true;
			this.txtFolder.Size = new System.Drawing.Size(223, 21);
			this.txtFolder.TabIndex = 10;
			this.txtFolder.Text = "";
			// 
			// lblMoveToFolder
			// 
			this.lblMoveToFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblMoveToFolder.Location = new System.Drawing.Point(12, 0);
			this.lblMoveToFolder.Name = "lblMoveToFolder";
			this.lblMoveToFolder.Size = new System.Drawing.Size(223, 15);
			this.lblMoveToFolder.TabIndex = 9;
			this.lblMoveToFolder.Text = "folder:";
			// 
			// panel17
			// 
			this.panel17.Controls.Add(this.btnFolder);
			this.panel17.Controls.Add(this.panel18);
			this.panel17.Controls.Add(this.panel19);
			this.panel17.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel17.Location = new System.Drawing.Point(235, 0);
			this.panel17.Name = "panel17";
			this.panel17.Size = new System.Drawing.Size(24, 60);
			this.panel17.TabIndex = 0;
			// 
			// btnFolder
			// 
			this.btnFolder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnFolder.Location = new System.Drawing.Point(0, 15);
			this.btnFolder.Name = "btnFolder";
			this.btnFolder.Size = new System.Drawing.Size(24, 21);
			this.btnFolder.TabIndex = 2;
			this.btnFolder.Text = "...";
			this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
			// 
			// panel18
			// 
			this.panel18.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel18.Location = new System.Drawing.Point(0, 36);
			this.panel18.Name = "panel18";
			this.panel18.Size = new System.Drawing.Size(24, 24);
			this.panel18.TabIndex = 1;
			// 
			// panel19
			// 
			this.panel19.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel19.Location = new System.Drawing.Point(0, 0);
			this.panel19.Name = "panel19";
			this.panel19.Size = new System.Drawing.Size(24, 15);
			this.panel19.TabIndex = 0;
			// 
			// panel20
			// 
			this.panel20.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel20.Location = new System.Drawing.Point(0, 0);
			this.panel20.Name = "panel20";
			this.panel20.Size = new System.Drawing.Size(12, 60);
			this.panel20.TabIndex = 8;
			// 
			// radioMove
			// 
			this.radioMove.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioMove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioMove.Location = new System.Drawing.Point(0, 138);
			this.radioMove.Name = "radioMove";
			this.radioMove.Size = new System.Drawing.Size(259, 20);
			this.radioMove.TabIndex = 19;
			this.radioMove.Text = "move to folder";
			this.radioMove.CheckedChanged += new System.EventHandler(this.radioMove_CheckedChanged);
			// 
			// panelRedirect
			// 
			this.panelRedirect.Controls.Add(this.txtRedirect);
			this.panelRedirect.Controls.Add(this.lblRedirect);
			this.panelRedirect.Controls.Add(this.panel11);
			this.panelRedirect.Controls.Add(this.panel16);
			this.panelRedirect.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelRedirect.Enabled = false;
			this.panelRedirect.Location = new System.Drawing.Point(0, 98);
			this.panelRedirect.Name = "panelRedirect";
			this.panelRedirect.Size = new System.Drawing.Size(259, 40);
			this.panelRedirect.TabIndex = 17;
			// 
			// txtRedirect
			// 
			this.txtRedirect.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtRedirect.Location = new System.Drawing.Point(12, 15);
			this.txtRedirect.MaxLength = 50;
			this.txtRedirect.Name = "txtRedirect";
			this.txtRedirect.Size = new System.Drawing.Size(223, 21);
			this.txtRedirect.TabIndex = 10;
			this.txtRedirect.Text = "";
			// 
			// lblRedirect
			// 
			this.lblRedirect.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblRedirect.Location = new System.Drawing.Point(12, 0);
			this.lblRedirect.Name = "lblRedirect";
			this.lblRedirect.Size = new System.Drawing.Size(223, 15);
			this.lblRedirect.TabIndex = 9;
			this.lblRedirect.Text = "email address:";
			// 
			// panel11
			// 
			this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel11.Location = new System.Drawing.Point(0, 0);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(12, 40);
			this.panel11.TabIndex = 8;
			// 
			// panel16
			// 
			this.panel16.Controls.Add(this.btnRedirect);
			this.panel16.Controls.Add(this.panel21);
			this.panel16.Controls.Add(this.panel22);
			this.panel16.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel16.Location = new System.Drawing.Point(235, 0);
			this.panel16.Name = "panel16";
			this.panel16.Size = new System.Drawing.Size(24, 40);
			this.panel16.TabIndex = 0;
			// 
			// btnRedirect
			// 
			this.btnRedirect.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnRedirect.Location = new System.Drawing.Point(0, 15);
			this.btnRedirect.Name = "btnRedirect";
			this.btnRedirect.Size = new System.Drawing.Size(24, 21);
			this.btnRedirect.TabIndex = 2;
			this.btnRedirect.Text = "...";
			this.btnRedirect.Click += new System.EventHandler(this.btnRedirect_Click);
			// 
			// panel21
			// 
			this.panel21.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel21.Location = new System.Drawing.Point(0, 36);
			this.panel21.Name = "panel21";
			this.panel21.Size = new System.Drawing.Size(24, 4);
			this.panel21.TabIndex = 1;
			// 
			// panel22
			// 
			this.panel22.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel22.Location = new System.Drawing.Point(0, 0);
			this.panel22.Name = "panel22";
			this.panel22.Size = new System.Drawing.Size(24, 15);
			this.panel22.TabIndex = 0;
			// 
			// radioRedirect
			// 
			this.radioRedirect.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioRedirect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioRedirect.Location = new System.Drawing.Point(0, 78);
			this.radioRedirect.Name = "radioRedirect";
			this.radioRedirect.Size = new System.Drawing.Size(259, 20);
			this.radioRedirect.TabIndex = 16;
			this.radioRedirect.Text = "redirect";
			this.radioRedirect.CheckedChanged += new System.EventHandler(this.radioRedirect_CheckedChanged);
			// 
			// panelReject
			// 
			this.panelReject.Controls.Add(this.txtRejectMessage);
			this.panelReject.Controls.Add(this.panel4);
			this.panelReject.Controls.Add(this.panel3);
			this.panelReject.Controls.Add(this.lblReject);
			this.panelReject.Controls.Add(this.panel5);
			this.panelReject.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelReject.Enabled = false;
			this.panelReject.Location = new System.Drawing.Point(0, 38);
			this.panelReject.Name = "panelReject";
			this.panelReject.Size = new System.Drawing.Size(259, 40);
			this.panelReject.TabIndex = 15;
			// 
			// txtRejectMessage
			// 
			this.txtRejectMessage.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtRejectMessage.Location = new System.Drawing.Point(60, 15);
			this.txtRejectMessage.MaxLength = 50;
			this.txtRejectMessage.Name = "txtRejectMessage";
			this.txtRejectMessage.Size = new System.Drawing.Size(199, 21);
			this.txtRejectMessage.TabIndex = 7;
			this.txtRejectMessage.Text = "";
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(56, 15);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(4, 25);
			this.panel4.TabIndex = 1;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.txtRejectCode);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(12, 15);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(44, 25);
			this.panel3.TabIndex = 0;
			// 
			// txtRejectCode
			// 
			this.txtRejectCode.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtRejectCode.Location = new System.Drawing.Point(0, 0);
			this.txtRejectCode.Maximum = new System.Decimal(new int[] {
																		  1000,
																		  0,
																		  0,
																		  0});
			this.txtRejectCode.Name = "txtRejectCode";
			this.txtRejectCode.Size = new System.Drawing.Size(44, 21);
			this.txtRejectCode.TabIndex = 6;
			this.txtRejectCode.Value = new System.Decimal(new int[] {
																		550,
																		0,
																		0,
																		0});
			// 
			// lblReject
			// 
			this.lblReject.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblReject.Location = new System.Drawing.Point(12, 0);
			this.lblReject.Name = "lblReject";
			this.lblReject.Size = new System.Drawing.Size(247, 15);
			this.lblReject.TabIndex = 9;
			this.lblReject.Text = "specify reject code and message:";
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(12, 40);
			this.panel5.TabIndex = 8;
			// 
			// radioReject
			// 
			this.radioReject.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioReject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioReject.Location = new System.Drawing.Point(0, 18);
			this.radioReject.Name = "radioReject";
			this.radioReject.Size = new System.Drawing.Size(259, 20);
			this.radioReject.TabIndex = 14;
			this.radioReject.Text = "reject";
			this.radioReject.CheckedChanged += new System.EventHandler(this.radioReject_CheckedChanged);
			// 
			// lblPriAction
			// 
			this.lblPriAction.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPriAction.Location = new System.Drawing.Point(0, 0);
			this.lblPriAction.Name = "lblPriAction";
			this.lblPriAction.Size = new System.Drawing.Size(259, 18);
			this.lblPriAction.TabIndex = 21;
			this.lblPriAction.Text = "primary action:";
			// 
			// chkBlacklistIP
			// 
			this.chkBlacklistIP.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkBlacklistIP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkBlacklistIP.Location = new System.Drawing.Point(8, 218);
			this.chkBlacklistIP.Name = "chkBlacklistIP";
			this.chkBlacklistIP.Size = new System.Drawing.Size(321, 20);
			this.chkBlacklistIP.TabIndex = 23;
			this.chkBlacklistIP.Text = "add sender ip to blacklist";
			// 
			// ucStep2_IPRNG
			// 
			this.Controls.Add(this.panelActionsRight);
			this.Controls.Add(this.panelActionsLeft);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep2_IPRNG";
			this.Size = new System.Drawing.Size(588, 300);
			this.panelCaption.ResumeLayout(false);
			this.panelActionsRight.ResumeLayout(false);
			this.panelSCL.ResumeLayout(false);
			this.panelTag.ResumeLayout(false);
			this.panel13.ResumeLayout(false);
			this.panelHeader.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.panelActionsLeft.ResumeLayout(false);
			this.panelIdentify.ResumeLayout(false);
			this.panelMove.ResumeLayout(false);
			this.panel17.ResumeLayout(false);
			this.panelRedirect.ResumeLayout(false);
			this.panel16.ResumeLayout(false);
			this.panelReject.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtRejectCode)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#region Init, Validate

		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 2;
			StepCount = 3;
			// The caption resource is filled with the step number and count, here "2" and "3".
			FormCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_CAPTION", new string[2]{StepIndex.ToString(), StepCount.ToString()});
			WizardCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_CAPTION");
			CaptionImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			try
			{
				// Action load from wizard
				PP4_AntiSpamActionInformation actionProp = (PP4_AntiSpamActionInformation)ItemDataList.GetItemValue("ACTION",null);
				if(actionProp!=null)
				{
					// Primary Action
					switch(actionProp.PriAction)
					{
						case 1:
							// Setting Checked raises radioReject_CheckedChanged, which enables
							// panelReject and unchecks and disables the header, tag and SCL check
							// boxes.
							radioReject.Checked = true;
							txtRejectCode.Value = actionProp.RejectCode;
							txtRejectMessage.Text = actionProp.RejectMessage;
							break;
						case 2:
							radioRedirect.Checked = true;
							txtRedirect.Text = actionProp.RedirectAddress;
							break;
						case 3:
							radioMove.Checked = true;
							// The folder ID goes into Tag so that ValidateData can pass it on and
							// check it, while Text only shows the name.
							txtFolder.Tag = actionProp.MoveToFolderID;
							txtFolder.Text = actionProp.MoveToFolderName;
							chkCR.Checked = actionProp.SendChallengeResponseRequest;
							break;
						case 4:
							radioIdentify.Checked = true;
							chkMoveToSpam.Checked = actionProp.MoveToSpamFolder;
							break;
					}

					// Header
					if(actionProp.AddHeader)
					{
						chkHeader.Checked = true;
						txtHeaderName.Text = actionProp.HeaderName;
						txtHeaderValue.Text = actionProp.HeaderValue;
					}

					// Tag
					if(actionProp.AddTag)
					{
						chkTag.Checked = true;
						txtTag.Tag = actionProp.AddTagID;
						txtTag.Text = actionProp.AddTagName;
					}

					// SCL
					if(actionProp.SetSCL)
					{
						chkSCL.Checked = true;
						// Each item string is turned into an int and compared with the stored
						// value. For example, SCLValue 5 matches item "5" at index 4. If nothing
						// matches, the earlier selection (index 8) is kept.
						for(int i = 0; i<comboSCL.Items.Count; i++)
						{
							int scl = Convert.ToInt32(comboSCL.Items[i]);
							if(scl.Equals(actionProp.SCLValue))
							{
								comboSCL.SelectedIndex = i;
								break;
							}
						}
					}

					// Blacklist
					if(actionProp.AddToBlacklist)
					{
						chkBlacklist.Checked = true;
					}

					// Black List IP
					if (actionProp.AddToBlacklistIP)
					{
						chkBlacklistIP.Checked = true;
					}
				}

				// In properties mode the step is shown outside the wizard, so the description
				// caption is hidden.
				if(this.PropertiesMode)
				{
					panelCaption.Visible = false;
				}
			}
			catch (Exception ex)
			{
				frmException exform = new frmException(ex, Folder.Component);
				exform.ShowDialog();
			}
		}

		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// 0 means no radio button is checked; the chain below assigns 1 reject, 2
				// redirect, 3 move or 4 identify.
				int priaction=0;
				if(this.radioReject.Checked)
					priaction=1;
				else if(this.radioRedirect.Checked)
					priaction=2;
				else if(this.radioMove.Checked)
					priaction=3;
				else if(this.radioIdentify.Checked)
					priaction=4;

	
				// All fields are collected whatever the primary action is. Convert.ToInt32 turns a
				// null Tag into 0, and the SCL item string "1".."9" becomes its int.
				PP4_AntiSpamActionInformation actioninfo = new PP4_AntiSpamActionInformation("",
					priaction,
					Convert.ToInt32(txtRejectCode.Value),
					txtRejectMessage.Text,
					txtRedirect.Text,
					Convert.ToInt32(txtFolder.Tag),
					txtFolder.Text,
					chkCR.Checked,
					chkMoveToSpam.Checked,
					chkHeader.Checked,
					txtHeaderName.Text,
					txtHeaderValue.Text,
					chkTag.Checked,
					Convert.ToInt32(txtTag.Tag),
					txtTag.Text,
					chkSCL.Checked,
					Convert.ToInt32(comboSCL.SelectedItem),
					chkBlacklist.Checked,
                    chkBlacklistIP.Checked);

				// The action is stored before any check runs, so ItemDataList holds the current
				// entries even when this method returns false.
				ItemDataList.UpdateItem("ACTION",actioninfo);


				// The checks run in order and stop at the first failure. A message box appears
				// only when ShowMessages is true, and false is returned either way.
				if(!radioReject.Checked && !radioRedirect.Checked && !radioMove.Checked && !radioIdentify.Checked)
				{
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_VALIDATION_NOPRIACTIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}

				if(radioReject.Checked && Convert.ToInt32(txtRejectCode.Value).Equals(0))
				{
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_VALIDATION_NOERRORCODESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				if(radioReject.Checked && txtRejectMessage.Text.Length==0)
				{
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_VALIDATION_NOERRORMESSAGESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				if(radioRedirect.Checked && txtRedirect.Text.Length==0)
				{
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_VALIDATION_NOREDIRECTEMAILSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				// The address test only looks for an "@" anywhere in the text; a value built by
				// btnRedirect_Click passes as long as a selected address contains one.
				if(radioRedirect.Checked && txtRedirect.Text.IndexOf("@")==-1)
				{
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_VALIDATION_INVALIDREDIRECTEMAILSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				// A null Tag means no folder was ever picked, and 0 means the Tag held no valid
				// ID.
				if(radioMove.Checked && (txtFolder.Tag==null || Convert.ToInt32(txtFolder.Tag)==0))
				{
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_VALIDATION_NOFOLDERSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
	
				if(this.chkHeader.Checked && txtHeaderName.Text.Length==0)
				{
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_VALIDATION_NOHEADERNAMESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				if(this.chkHeader.Checked && this.txtHeaderValue.Text.Length==0)
				{
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_VALIDATION_NOHEADERVALUESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}

				if(this.chkTag.Checked && (txtTag.Tag==null || Convert.ToInt32(txtTag.Tag)==0))
				{
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_VALIDATION_NOTAGSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}

				// With index 8 preselected in the constructor, this only fails if the selection
				// has been cleared.
				if(this.chkSCL.Checked && this.comboSCL.SelectedIndex==-1)
				{
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_VALIDATION_NOSCLSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}

			}
			catch (Exception ex)
			{
				// After an exception is shown, execution falls through to the final return, so the
				// step reports success.
				frmException exform = new frmException(ex, Folder.Component);
				exform.ShowDialog();
			}
			return true;
		}

		// ------------------------------------------------------------------------
		public override BaseUCWizard GetPrevStep()
		{	
			try
			{
				// Each call builds a new step instance; on error the dialog is shown and null is
				// returned.
				return new ucStep1_IPRNG();
			}
			catch (Exception ex)
			{
				frmException exform = new frmException(ex, Folder.Component);
				exform.ShowDialog();
			}
			return null;
		}

		// ------------------------------------------------------------------------
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// Also a new instance per call, with null returned after an error.
				return new ucStep4_IPRNG();			
			}
			catch (Exception ex)
			{
				frmException exform = new frmException(ex, Folder.Component);
				exform.ShowDialog();
			}
			return null;
		}
	
		#endregion
		
		private void tabOptions_Resize(object sender, System.EventArgs e)
		{
			// Gives the left action panel about half the width. For example, Width 588 gives (588
			// - 15) / 2 = 286 by integer division.
			panelActionsLeft.Width = (this.Width-15)/2;		
		}

		private void radioReject_CheckedChanged(object sender, System.EventArgs e)
		{
			// The reject panel is usable only while reject is the chosen primary action.
			panelReject.Enabled = this.radioReject.Checked;

			if(radioReject.Checked)
			{
				// Reject rules out header, tag and SCL. Unchecking each box raises its own
				// handler, which disables that box's detail panel too.
				this.chkHeader.Enabled = false;
				this.chkHeader.Checked = false;
				this.chkTag.Enabled = false;
				this.chkTag.Checked = false;
				this.chkSCL.Enabled = false;
				this.chkSCL.Checked = false;
			}
			else
			{
				// Leaving reject only re-enables the check boxes; the ones cleared above stay
				// unchecked.
				this.chkHeader.Enabled = true;
				this.chkTag.Enabled = true;
				this.chkSCL.Enabled = true;
			}
		}

		private void radioRedirect_CheckedChanged(object sender, System.EventArgs e)
		{
			panelRedirect.Enabled = this.radioRedirect.Checked;
		}

		private void radioMove_CheckedChanged(object sender, System.EventArgs e)
		{
			// Enabled simply follows the radio state; the entered address stays in the text box
			// and is still passed to the action object.
			panelMove.Enabled = this.radioMove.Checked;

			if(!panelMove.Enabled)
			{
				// The challenge/response flag is cleared whenever move is not selected, so
				// ValidateData never stores it with another primary action.
				this.chkCR.Checked=false;
			}
		}

		private void chkHeader_CheckedChanged(object sender, System.EventArgs e)
		{
			panelHeader.Enabled = this.chkHeader.Checked;	
		}

		private void radioIdentify_CheckedChanged(object sender, System.EventArgs e)
		{
			// Likewise, the junk-folder option is cleared whenever identify-only is not selected.
			panelIdentify.Enabled = this.radioIdentify.Checked;
			if(!panelIdentify.Enabled)
			{
				this.chkMoveToSpam.Checked=false;
			}
		}

		private void chkTag_CheckedChanged(object sender, System.EventArgs e)
		{
			panelTag.Enabled = this.chkTag.Checked;
		}

		private void chkSCL_CheckedChanged(object sender, System.EventArgs e)
		{
			panelSCL.Enabled = this.chkSCL.Checked;
		}

		private void btnRedirect_Click(object sender, System.EventArgs e)
		{
			// The user picker is filled from this step's Folder and disposed after use, whatever
			// the dialog result.
			frmSelectUserEx frmSelUser = new frmSelectUserEx(true);
			frmSelUser.FillList(Folder, true);

			if(frmSelUser.ShowDialog(this)==DialogResult.OK)
			{
				// Entries are joined with commas, each as a quoted name plus an angle-bracketed
				// address taken from user[1] and user[2]. For example, two users give "\"A\"
				// <a@x>,\"B\" <b@y>". OK with no selection empties the field.
				string address = "";
				foreach (string[] user in frmSelUser.SelectedUsers)
				{
					if(address.Length>0)
						address+=",";
					address+="\""+user[1]+"\" <"+user[2]+">";
				}

				txtRedirect.Text = address;
			}

			frmSelUser.Dispose();
		}

		private void btnFolder_Click(object sender, System.EventArgs e)
		{
			// Folder browsing depends on the component registered as "PP4_FOLDERS.DLL" on the same
			// computer; if it is absent, the click does nothing.
			PP_Component foldersComponent = Folder.Component.Computer.FindComponent("PP4_FOLDERS.DLL");
			if(foldersComponent!=null)
			{
				frmMoveToFolder frmSelF = new frmMoveToFolder(foldersComponent.ParentFolder, false);
				if(frmSelF.ShowDialog(this)==DialogResult.OK)
				{
					// The name is shown and the ID is kept in Tag, the same pairing Init restores
					// and ValidateData reads.
					this.txtFolder.Text = frmSelF.DestinationFolder.Name;
					this.txtFolder.Tag = frmSelF.DestinationFolder.FolderID;
				}
				frmSelF.Dispose();
			}
		}

		private void btnTag_Click(object sender, System.EventArgs e)
		{
			// Only templates of type "TAG" are listed; the dialog is disposed whatever the result,
			// and a cancel leaves the earlier choice intact.
			frmSelectTemplate frmSelT = new frmSelectTemplate("TAG");
			frmSelT.FillList(this.Folder, 0);
			if(frmSelT.ShowDialog(this)==DialogResult.OK)
			{
				txtTag.Text = frmSelT.SelectedName;
				txtTag.Tag = frmSelT.SelectedID;
			}
			frmSelT.Dispose();
		}
	}
}
