/*
 * Dialog that edits three automatic-update system parameters in a PP_Computer's codebase: an
 * enable flag, an interval and a unit index. The constructor loads localized text and reads each
 * stored value with DataUtils, using 1 as the default. OK validates the input, writes all three
 * values back, sets ReloadUpdComponents to "1" in the registry and closes with DialogResult.OK.
 * Cancel closes through the designer-wired CancelButton without saving.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public class frmUpdateSettings : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_sep1;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Panel panelButtons_sep1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.CheckBox chkEnable;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ComboBox comboUnit;
		private System.Windows.Forms.NumericUpDown txtInterval;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label lblCheck;
		private System.Windows.Forms.Panel panelInterval;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private PP_Computer Computer = null;

		/// <summary>
		/// InitializeComponent must run first, because every later line assigns into controls it
		/// creates.
		/// </summary>
		public frmUpdateSettings(PP_Computer Computer)
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			this.Computer = Computer;

			// Resources
			this.Text = ResourceUtils.GetString("FRMAUTOUPDATES_CAPTION");

			lblTitle.Text = ResourceUtils.GetString("FRMAUTOUPDATES_CAPTION");
			lblDesc.Text = ResourceUtils.GetString("FRMAUTOUPDATES_LBLDESC");
			chkEnable.Text = ResourceUtils.GetString("FRMAUTOUPDATES_CHKENABLE");
			lblCheck.Text = ResourceUtils.GetString("FRMAUTOUPDATES_LBLCHECKFORUPDATESEVERY");

			// The two designer items are replaced in place, so index 0 means hours and index 1
			// means days. This must stay aligned with the stored SYS_UPD_UNIT value.
			comboUnit.Items[0] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_HOURS");
			comboUnit.Items[1] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_DAYS");

			btnOK.Text = ResourceUtils.GetString("BTN_OK");
			btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
			btnHelp.Text = ResourceUtils.GetString("BTN_HELP");

			// Templates
			chkEnable.Checked = (DataUtils.GetSystemParameterInt(this.Computer.Codebase, "SYS_UPD_ENABLE", 1)==1);
			// No Minimum or Maximum is set, so the NumericUpDown keeps its default 0–100 range. A
			// stored value outside it cannot be assigned.
			txtInterval.Value = DataUtils.GetSystemParameterInt(this.Computer.Codebase, "SYS_UPD_INTERVAL", 1);
			comboUnit.SelectedIndex = DataUtils.GetSystemParameterInt(this.Computer.Codebase, "SYS_UPD_UNIT", 1);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmUpdateSettings));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.panelButtons_sep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelInterval = new System.Windows.Forms.Panel();
			this.comboUnit = new System.Windows.Forms.ComboBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.txtInterval = new System.Windows.Forms.NumericUpDown();
			this.lblCheck = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.chkEnable = new System.Windows.Forms.CheckBox();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelTop.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelInterval.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtInterval)).BeginInit();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.White;
			this.panelTop.Controls.Add(this.lblTitle);
			this.panelTop.Controls.Add(this.picCaption);
			this.panelTop.Controls.Add(this.panelCaption_sep1);
			this.panelTop.Controls.Add(this.panelCaption_sep2);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(346, 36);
			this.panelTop.TabIndex = 3;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(314, 34);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "update settings";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picCaption
			// 
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(0, 0);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(32, 34);
			this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picCaption.TabIndex = 0;
			this.picCaption.TabStop = false;
			// 
			// panelCaption_sep1
			// 
			this.panelCaption_sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep1.Location = new System.Drawing.Point(0, 34);
			this.panelCaption_sep1.Name = "panelCaption_sep1";
			this.panelCaption_sep1.Size = new System.Drawing.Size(346, 1);
			this.panelCaption_sep1.TabIndex = 2;
			// 
			// panelCaption_sep2
			// 
			this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep2.Location = new System.Drawing.Point(0, 35);
			this.panelCaption_sep2.Name = "panelCaption_sep2";
			this.panelCaption_sep2.Size = new System.Drawing.Size(346, 1);
			this.panelCaption_sep2.TabIndex = 3;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtons_sep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelBottom_Sep1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.DockPadding.Left = 10;
			this.panelButtons.DockPadding.Right = 10;
			this.panelButtons.Location = new System.Drawing.Point(0, 148);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(346, 28);
			this.panelButtons.TabIndex = 8;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(148, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtons_sep1
			// 
			this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtons_sep1.Location = new System.Drawing.Point(240, 6);
			this.panelButtons_sep1.Name = "panelButtons_sep1";
			this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButtons_sep1.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(244, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 22);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// 
			// btnHelp
			// 
			this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(10, 6);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 22);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// panelBottom_Sep1
			// 
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep3);
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep2);
			this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep1.Location = new System.Drawing.Point(10, 0);
			this.panelBottom_Sep1.Name = "panelBottom_Sep1";
			this.panelBottom_Sep1.Size = new System.Drawing.Size(326, 6);
			this.panelBottom_Sep1.TabIndex = 4;
			// 
			// panelBottom_Sep3
			// 
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
			this.panelBottom_Sep3.Name = "panelBottom_Sep3";
			this.panelBottom_Sep3.Size = new System.Drawing.Size(326, 1);
			this.panelBottom_Sep3.TabIndex = 1;
			// 
			// panelBottom_Sep2
			// 
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep2.Name = "panelBottom_Sep2";
			this.panelBottom_Sep2.Size = new System.Drawing.Size(326, 1);
			this.panelBottom_Sep2.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panelInterval);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.chkEnable);
			this.panel1.Controls.Add(this.lblDesc);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.DockPadding.All = 10;
			this.panel1.Location = new System.Drawing.Point(0, 36);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(346, 112);
			this.panel1.TabIndex = 9;
			// 
			// panelInterval
			// 
			this.panelInterval.Controls.Add(this.comboUnit);
			this.panelInterval.Controls.Add(this.panel4);
			this.panelInterval.Controls.Add(this.txtInterval);
			this.panelInterval.Controls.Add(this.lblCheck);
			this.panelInterval.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelInterval.Enabled = false;
			this.panelInterval.Location = new System.Drawing.Point(22, 62);
			this.panelInterval.Name = "panelInterval";
			this.panelInterval.Size = new System.Drawing.Size(314, 21);
			this.panelInterval.TabIndex = 5;
			// 
			// comboUnit
			// 
			this.comboUnit.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboUnit.Items.AddRange(new object[] {
														   "hour(s)",
														   "day(s)"});
			this.comboUnit.Location = new System.Drawing.Point(188, 0);
			this.comboUnit.Name = "comboUnit";
			this.comboUnit.Size = new System.Drawing.Size(80, 21);
			this.comboUnit.TabIndex = 1;
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(184, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(4, 21);
			this.panel4.TabIndex = 3;
			// 
			// txtInterval
			// 
			this.txtInterval.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtInterval.Location = new System.Drawing.Point(136, 0);
			this.txtInterval.Name = "txtInterval";
			this.txtInterval.Size = new System.Drawing.Size(48, 21);
			this.txtInterval.TabIndex = 2;
			// 
			// lblCheck
			// 
			this.lblCheck.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblCheck.Location = new System.Drawing.Point(0, 0);
			this.lblCheck.Name = "lblCheck";
			this.lblCheck.Size = new System.Drawing.Size(136, 21);
			this.lblCheck.TabIndex = 0;
			this.lblCheck.Text = "check for updates every";
			this.lblCheck.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(10, 62);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(12, 40);
			this.panel2.TabIndex = 4;
			// 
			// chkEnable
			// 
			this.chkEnable.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkEnable.Location = new System.Drawing.Point(10, 42);
			this.chkEnable.Name = "chkEnable";
			this.chkEnable.Size = new System.Drawing.Size(326, 20);
			this.chkEnable.TabIndex = 3;
			this.chkEnable.Text = "enable";
			this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDesc.Location = new System.Drawing.Point(10, 10);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(326, 32);
			this.lblDesc.TabIndex = 2;
			this.lblDesc.Text = "automatic update settings bla bla bla...";
			// 
			// frmUpdateSettings
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(346, 191);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.panelTop);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmUpdateSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "update settings";
			this.panelTop.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelInterval.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtInterval)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void chkEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			panelInterval.Enabled = chkEnable.Checked;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (chkEnable.Checked)
			{
				// The interval is only checked when updates are enabled. The control accepts 0 and
				// 100, but both are rejected here, and the dialog stays open after the message.
				if (Convert.ToInt32(txtInterval.Value) < 1 || Convert.ToInt32(txtInterval.Value) > 99 || comboUnit.SelectedIndex == -1)
				{
					MessageBox.Show(this, ResourceUtils.GetString("FRMAUTOUPDATES_VALIDATION_INVALIDINTERVAL"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
			}

			// All three values are saved even when updates are disabled; for example, a disabled
			// dialog with interval 0 stores "0".
			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_UPD_ENABLE", chkEnable.Checked ? "1" : "0");
			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_UPD_INTERVAL", txtInterval.Value.ToString());
			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_UPD_UNIT", comboUnit.SelectedIndex.ToString());

			// A local computer goes through the plain registry helper, while a remote one goes
			// through the Ex variant, which takes the computer.
			if (Computer.IsLocal) {
				RegUtils.SetPPString("ReloadUpdComponents", "1");
			}
			else {
				RegUtils.SetPPStringEx(Computer, "ReloadUpdComponents", "1");
			}

			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			HelpUtils.ShowHelp(this, "AutomaticUpdates.htm");
		}
	}
}
