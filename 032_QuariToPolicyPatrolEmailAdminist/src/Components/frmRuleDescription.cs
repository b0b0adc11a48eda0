/*
 * Hosts a single wizard step control as a standalone dialog. The constructor restores the window
 * size saved under "PPIM_RULES_" plus the step's Name, stores the step, folder and item list,
 * localizes the buttons and then calls UpdateStep. UpdateStep initializes the step and docks it
 * into panelUCClient. Close saves the size under the same key, then accepts only if the step
 * validates. Exceptions in each method are caught and shown through frmException with
 * Folder.Component.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using Xceed.SmartUI;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class frmRuleDescription : System.Windows.Forms.Form
	{
		#region Windows control design code
		private System.Windows.Forms.Panel panelClient;
		public System.Windows.Forms.Panel panelUCClient;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Panel panelDesc;
		public System.Windows.Forms.Label lblTitle;
		public System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelCaption_sep1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Private variables
		/// <summary>
		/// The hosted step: its Name forms the layout key, and it receives validation on Close and
		/// help on Help.
		/// </summary>
		BaseUCWizard Step = null;
		QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder = null;
		QuariTo.PolicyPatrol.Email.Administration.Utils.PP_ItemDataList ItemDataList = null;
		#endregion

		#region ctor, detor

		#region Constructor
		/// <summary>
		/// The size is loaded before MinimumSize is assigned, and UpdateStep runs last so the step
		/// is handed the Folder and ItemDataList already stored in the fields.
		/// </summary>
		public frmRuleDescription(BaseUCWizard Step,
			QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder,
			System.Drawing.Size MinimumWizardSize,
			QuariTo.PolicyPatrol.Email.Administration.Utils.PP_ItemDataList ItemDataList)
		{
			try
			{
				InitializeComponent();
				//*** Load this controls size
				LayoutUtils.LoadControlSizeEx("PPIM_RULES_" + Step.Name,this);
				this.Step = Step;
				this.Folder = Folder;
				this.MinimumSize = MinimumWizardSize;
				this.ItemDataList = ItemDataList;
				btnClose.Text = Resources.ResourceUtils.GetString("BTN_CLOSE");
				btnHelp.Text = Resources.ResourceUtils.GetString("BTN_HELP");
				UpdateStep(Step);
			}
			catch(Exception ev)
			{
				frmException frm = new frmException(ev, this.Folder.Component);
				frm.ShowDialog();
			}
		}
		#endregion
		#region Destructor
		protected override void Dispose( bool disposing )
		{
			try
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
			catch(Exception ev)
			{
				frmException frm = new frmException(ev, Folder.Component);
				frm.ShowDialog();
			}
		}

		#endregion
		#endregion

		#region Private methods
		/// <summary>
		/// Sets Loading to true only while Init runs. Of Init's out values, only the caption and
		/// bitmap are used here, for the window text, the title label and the header picture. The
		/// help topic, positions and flags are discarded.
		/// </summary>
		private void UpdateStep(BaseUCWizard newStep)
		{
			try
			{
				string StepCaption = "";
				System.Drawing.Image StepCaptionBitmap = null;
				newStep.Loading = true;
				// Assigned before Init so that Init can read the item list and folder.
				newStep.ItemDataList = ItemDataList;
				newStep.Folder = Folder;
				string HelpTopic;
				int NewTop, NewLeft;
				bool HideNewDisabled, PreventNext;
				newStep.Init(out HelpTopic,
							out StepCaption,
							out StepCaptionBitmap,
							out NewTop,
							out NewLeft,
							out HideNewDisabled,
							out PreventNext);

				newStep.Loading = false;
				this.Text = StepCaption;
				this.lblTitle.Text = StepCaption;
				this.picCaption.Image = StepCaptionBitmap;
				// Docking Fill makes the step follow panelUCClient when the saved or resized form
				// changes size.
				newStep.Dock = System.Windows.Forms.DockStyle.Fill;
				this.panelUCClient.Controls.Add(newStep);
				this.panelUCClient.Focus();
			}
			catch(Exception e)
			{
				frmException frm = new frmException(e, Folder.Component);
				frm.ShowDialog();
			}
		}
		#endregion
		#region Event handlers
		/// <summary>
		/// The size is saved before validation, so it is stored even when ValidateData(true)
		/// returns false and the dialog stays open; DialogResult becomes OK only when validation
		/// passes.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			try
			{
				//*** Save this controls size
				LayoutUtils.SaveControlSizeEx("PPIM_RULES_" + Step.Name,this);		
				if( Step.ValidateData(true) )
				{
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}
			catch(Exception ev)
			{
				frmException frm = new frmException(ev, Folder.Component);
				frm.ShowDialog();
			}
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			HelpUtils.ShowWizardHelp(Step,Folder.Component);
		}

		#endregion

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRuleDescription));
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelUCClient = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.panelDesc = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.panelClient.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			this.panelDesc.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.panelUCClient);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 36);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(600, 282);
			this.panelClient.TabIndex = 5;
			// 
			// panelUCClient
			// 
			this.panelUCClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelUCClient.Location = new System.Drawing.Point(10, 10);
			this.panelUCClient.Name = "panelUCClient";
			this.panelUCClient.Size = new System.Drawing.Size(580, 244);
			this.panelUCClient.TabIndex = 0;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnClose);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelBottom_Sep1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 254);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(580, 28);
			this.panelButtons.TabIndex = 1;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.SystemColors.Control;
			this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnClose.Location = new System.Drawing.Point(488, 6);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(92, 22);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "BTN_CLOSE";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(0, 6);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 22);
			this.btnHelp.TabIndex = 3;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// panelBottom_Sep1
			// 
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep3);
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep2);
			this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep1.Name = "panelBottom_Sep1";
			this.panelBottom_Sep1.Size = new System.Drawing.Size(580, 6);
			this.panelBottom_Sep1.TabIndex = 4;
			// 
			// panelBottom_Sep3
			// 
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
			this.panelBottom_Sep3.Name = "panelBottom_Sep3";
			this.panelBottom_Sep3.Size = new System.Drawing.Size(580, 1);
			this.panelBottom_Sep3.TabIndex = 1;
			// 
			// panelBottom_Sep2
			// 
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep2.Name = "panelBottom_Sep2";
			this.panelBottom_Sep2.Size = new System.Drawing.Size(580, 1);
			this.panelBottom_Sep2.TabIndex = 0;
			// 
			// panelDesc
			// 
			this.panelDesc.BackColor = System.Drawing.Color.White;
			this.panelDesc.Controls.Add(this.lblTitle);
			this.panelDesc.Controls.Add(this.picCaption);
			this.panelDesc.Controls.Add(this.panelCaption_sep2);
			this.panelDesc.Controls.Add(this.panelCaption_sep1);
			this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDesc.Location = new System.Drawing.Point(0, 0);
			this.panelDesc.Name = "panelDesc";
			this.panelDesc.Size = new System.Drawing.Size(600, 36);
			this.panelDesc.TabIndex = 6;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(568, 34);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "[PROPERTIES CAPTION]";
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
			// panelCaption_sep2
			// 
			this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep2.Location = new System.Drawing.Point(0, 34);
			this.panelCaption_sep2.Name = "panelCaption_sep2";
			this.panelCaption_sep2.Size = new System.Drawing.Size(600, 1);
			this.panelCaption_sep2.TabIndex = 2;
			// 
			// panelCaption_sep1
			// 
			this.panelCaption_sep1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep1.Location = new System.Drawing.Point(0, 35);
			this.panelCaption_sep1.Name = "panelCaption_sep1";
			this.panelCaption_sep1.Size = new System.Drawing.Size(600, 1);
			this.panelCaption_sep1.TabIndex = 3;
			// 
			// frmRuleDescription
			// 
			this.AcceptButton = this.btnClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(600, 333);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelDesc);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MinimizeBox = false;
			this.Name = "frmRuleDescription";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "RuleDescriptionForm";
			this.panelClient.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.panelDesc.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
