/*
 * A wizard page for Bayesian spam filtering: a learning checkbox, a protection checkbox and a
 * five-level threshold list. LoadPropertyData fills these controls from the component's system
 * parameters, and SavePropertyData writes them back under the same parameter names. Turning
 * protection on checks the stored count of legitimate and spam messages against their minimums and
 * asks before accepting. The protection checkbox also switches the threshold panel on or off. The
 * constructor replaces designer texts with resource strings, and Dispose stores the control size
 * that the constructor restored.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using System.Reflection;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Step 1 Wizard Usercontrol
	/// </summary>
	public class ucStep1_Bayesian : BaseUCWizard
	{
		#region Private Member

		// Item-Identifier
		private PictureBox picCaption;
		private Panel panelCaption;
		private VisualGridElementStyle visualGridElementStyle2;
		private CheckBox chkEnableLearning;
		private CheckBox chkEnableProtection;
		private Panel panel2;
		private Label lblThreshold;
		private ComboBox comboThreshold;
		private Panel panelOptions;
		private Label lblDesc;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructors / Dispose

		public ucStep1_Bayesian()
		{
			try {
				// required call for designer
				InitializeComponent();

				// load size
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				// This must run after InitializeComponent, because the designer creates the labels
				// and the five combo items whose texts are replaced here.
				lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_LBLDESC");

				chkEnableLearning.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_CHKENABLELEARNING");
				chkEnableProtection.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_CHKENABLEPROTECTION");
				lblThreshold.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_LBLTHRESHOLD");
				// Only the display texts change, so each index keeps its place: 0 is the strictest
				// setting and 4 the loosest, as stored in SYS_BAYESIAN_THRESHOLD.
				comboThreshold.Items[0] = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_COMBOTHRESHOLD_VERYHIGH");
				comboThreshold.Items[1] = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_COMBOTHRESHOLD_HIGH");
				comboThreshold.Items[2] = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_COMBOTHRESHOLD_NORMAL");
				comboThreshold.Items[3] = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_COMBOTHRESHOLD_LOW");
				comboThreshold.Items[4] = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_COMBOTHRESHOLD_VERYLOW");
			}
			catch(Exception ex) {
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try {
				// The size is saved only on an explicit dispose, not from a finalizer.
				if (disposing) {
					// save size
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if(components != null) {
						components.Dispose();
					}
				}
				// base.Dispose sits inside the try, so an error while saving the size skips it.
				base.Dispose( disposing );
			}
			catch(Exception ex) {
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		#endregion

		#region BaseUserControl

		/// <summary>
		/// Called before setting control to visible
		/// Initializes and sets form caption / image;
		/// step index / step count and step enabled
		/// 
		/// Overload in derived class
		/// </summary>
		public override void Init(out string FormCaption
			, out string WizardCaption
			, out Image CaptionImage
			, out int StepIndex
			, out int StepCount
			, out bool EnableBack
			, out bool EnableNext)
		{
			// Wizard caption, step infos
			StepIndex = 1;
			// Both values are fed into the form caption text below, so this page shows as step 1
			// of 3.
			StepCount = 3;

			FormCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_CAPTION"
				, StepIndex.ToString()
				, StepCount.ToString());
			WizardCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_CAPTION");
			
			// Image for form caption
			CaptionImage = picCaption.Image;

			// enable back button ?
			EnableBack = false;

			// enable next button ?
			EnableNext = true;

			try {
				// In properties mode the page is shown without its description panel.
				if(PropertiesMode) {
					panelCaption.Visible = false;
				}
			}
			catch(Exception ex) {
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Validate data on next step, save temporarily
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
				// There is no check on this step, so Next always proceeds.
				return true;
		}

		/// <summary>
		/// Overload this function to load the component settings into this form
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			// catch errors
			try {
				// A missing parameter defaults to 0, so learning and protection both load
				// unchecked.
				chkEnableLearning.Checked = DataUtils.GetSystemParameterInt( Folder.Component.Computer.Codebase, "SYS_BAYESIAN_LEARNING_ENABLE", 0).Equals(1);
				chkEnableProtection.Checked = DataUtils.GetSystemParameterInt( Folder.Component.Computer.Codebase, "SYS_BAYESIAN_ENABLE", 0).Equals(1);
				// The stored value becomes the list index directly, with 2 ("normal") as the
				// default. Setting the index to a value outside -1..4 throws, and the catch below
				// shows that exception in a dialog.
				comboThreshold.SelectedIndex = DataUtils.GetSystemParameterInt( Folder.Component.Computer.Codebase, "SYS_BAYESIAN_THRESHOLD", 2);
			}
			catch(Exception ex) {
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
			return(true);
		}

		/// <summary>
		/// Overload this function to save the settings of this form to the component. 
		/// The parent form writes back the configuration to the server.
		/// </summary>
		public override bool SavePropertyData()
		{
			// catch errors
			try {
				DataUtils.SetSystemParameter( Folder.Component.Computer.Codebase, "SYS_BAYESIAN_LEARNING_ENABLE", (chkEnableLearning.Checked ? 1 : 0));
				DataUtils.SetSystemParameter( Folder.Component.Computer.Codebase, "SYS_BAYESIAN_ENABLE", (chkEnableProtection.Checked ? 1 : 0));
				// The index is saved as it stands. It is -1 if nothing is selected.
				DataUtils.SetSystemParameter( Folder.Component.Computer.Codebase, "SYS_BAYESIAN_THRESHOLD", comboThreshold.SelectedIndex);
			}
			catch(Exception ex) {
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
			return(true);
		}

		#endregion

		#region Event Callback

		private void chkEnableProtection_CheckedChanged(object sender, System.EventArgs e)
		{
			// While Loading is true the prompts are skipped, so loading a checked value only
			// updates the panel.
			if(chkEnableProtection.Checked && Loading == false) {
				// too few legitimate emails
				if(DataUtils.GetSystemParameterInt( Folder.Component.Computer.Codebase, "SYS_BAYESIAN_NOLEGMESSAGES", 0) < DataUtils.GetSystemParameterInt( Folder.Component.Computer.Codebase, "SYS_BAYESIAN_MINLEGMESSAGES", 1000)) {
					// Button2 makes No the default answer, so pressing Enter declines.
					if(MessageBox.Show(FindForm()
						, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_NOTENOUGHLEGMESSAGES_QUESTION", DataUtils.GetSystemParameterInt( Folder.Component.Computer.Codebase, "SYS_BAYESIAN_NOLEGMESSAGES", 0).ToString(), DataUtils.GetSystemParameterInt( Folder.Component.Computer.Codebase, "SYS_BAYESIAN_MINLEGMESSAGES", 1000).ToString())
						, ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION")
						, MessageBoxButtons.YesNo
						, MessageBoxIcon.Exclamation
						, MessageBoxDefaultButton.Button2) != DialogResult.Yes) {
						// Unchecking raises CheckedChanged again with Checked false. That nested
						// call skips the prompts and disables panelOptions, which is why this
						// return can skip the last line.
						chkEnableProtection.Checked = false;
						return;
					}
				}
				// too few spam emails
				if(DataUtils.GetSystemParameterInt( Folder.Component.Computer.Codebase, "SYS_BAYESIAN_NOSPAMMESSAGES", 0) < DataUtils.GetSystemParameterInt( Folder.Component.Computer.Codebase, "SYS_BAYESIAN_MINSPAMMESSAGES", 1000)) {
					// Runs only if the legitimate-message check passed or the user agreed to it,
					// so both warnings can appear one after the other.
					if(MessageBox.Show(FindForm()
						, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_NOTENOUGHSPAMMESSAGES_QUESTION", DataUtils.GetSystemParameterInt( Folder.Component.Computer.Codebase, "SYS_BAYESIAN_NOSPAMMESSAGES", 0).ToString(), DataUtils.GetSystemParameterInt( Folder.Component.Computer.Codebase, "SYS_BAYESIAN_MINSPAMMESSAGES", 1000).ToString())
						, ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION")
						, MessageBoxButtons.YesNo
						, MessageBoxIcon.Exclamation
						, MessageBoxDefaultButton.Button2) != DialogResult.Yes) {
						chkEnableProtection.Checked = false;
						return;
					}
				}
			}
			// The threshold list can only be changed while protection is on. The designer starts
			// the panel disabled to match the unchecked box.
			panelOptions.Enabled = chkEnableProtection.Checked;
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1_Bayesian));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.chkEnableLearning = new System.Windows.Forms.CheckBox();
			this.chkEnableProtection = new System.Windows.Forms.CheckBox();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.comboThreshold = new System.Windows.Forms.ComboBox();
			this.lblThreshold = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelCaption.SuspendLayout();
			this.panelOptions.SuspendLayout();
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
			this.panelCaption.Size = new System.Drawing.Size(480, 32);
			this.panelCaption.TabIndex = 8;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(480, 32);
			this.lblDesc.TabIndex = 8;
			this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
			// 
			// chkEnableLearning
			// 
			this.chkEnableLearning.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkEnableLearning.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkEnableLearning.Location = new System.Drawing.Point(0, 32);
			this.chkEnableLearning.Name = "chkEnableLearning";
			this.chkEnableLearning.Size = new System.Drawing.Size(480, 20);
			this.chkEnableLearning.TabIndex = 9;
			this.chkEnableLearning.Text = "enable automatic learning";
			// 
			// chkEnableProtection
			// 
			this.chkEnableProtection.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkEnableProtection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkEnableProtection.Location = new System.Drawing.Point(0, 52);
			this.chkEnableProtection.Name = "chkEnableProtection";
			this.chkEnableProtection.Size = new System.Drawing.Size(480, 20);
			this.chkEnableProtection.TabIndex = 10;
			this.chkEnableProtection.Text = "enable bayesian filtering";
			this.chkEnableProtection.CheckedChanged += new System.EventHandler(this.chkEnableProtection_CheckedChanged);
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.Add(this.comboThreshold);
			this.panelOptions.Controls.Add(this.lblThreshold);
			this.panelOptions.Controls.Add(this.panel2);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptions.Enabled = false;
			this.panelOptions.Location = new System.Drawing.Point(0, 72);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(480, 40);
			this.panelOptions.TabIndex = 11;
			// 
			// comboThreshold
			// 
			this.comboThreshold.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboThreshold.Items.AddRange(new object[] {
																"very high",
																"high",
																"normal",
																"low",
																"very low"});
			this.comboThreshold.Location = new System.Drawing.Point(12, 16);
			this.comboThreshold.Name = "comboThreshold";
			this.comboThreshold.Size = new System.Drawing.Size(140, 21);
			this.comboThreshold.TabIndex = 2;
			// 
			// lblThreshold
			// 
			this.lblThreshold.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblThreshold.Location = new System.Drawing.Point(12, 0);
			this.lblThreshold.Name = "lblThreshold";
			this.lblThreshold.Size = new System.Drawing.Size(468, 16);
			this.lblThreshold.TabIndex = 1;
			this.lblThreshold.Text = "threshold:";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(12, 40);
			this.panel2.TabIndex = 0;
			// 
			// ucStep1_Bayesian
			// 
			this.Controls.Add(this.panelOptions);
			this.Controls.Add(this.chkEnableProtection);
			this.Controls.Add(this.chkEnableLearning);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep1_Bayesian";
			this.Size = new System.Drawing.Size(480, 280);
			this.panelCaption.ResumeLayout(false);
			this.panelOptions.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
