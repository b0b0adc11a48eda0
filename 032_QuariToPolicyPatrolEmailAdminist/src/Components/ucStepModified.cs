/*
 * Shows an item's creation and last-modified date and user in read-only text boxes as a single
 * wizard step. Init fills the step's captions, navigation flags and field values from
 * ItemDataList. Missing values fall back to the current time and the current folder user. The
 * constructor replaces the designer's placeholder label texts with localized strings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// The fields are docked to the top, and the control added last docks topmost. So the reverse
	/// Controls.Add order stacks created date, created user, modified date and modified user from
	/// the top down, with 6-pixel separator panels between them.
	/// </summary>
	public class ucStepModified : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.TextBox txtLMUser;
		private System.Windows.Forms.Label lblLMUser;
		private System.Windows.Forms.Panel panelTabModified_sep3;
		private System.Windows.Forms.TextBox txtLMDate;
		private System.Windows.Forms.Label lblLMDate;
		private System.Windows.Forms.Panel panelTabModified_sep2;
		private System.Windows.Forms.TextBox txtCUser;
		private System.Windows.Forms.Label lblCUser;
		private System.Windows.Forms.Panel panelTabModified_sep1;
		private System.Windows.Forms.TextBox txtCDate;
		private System.Windows.Forms.Label lblCDate;
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public ucStepModified()
		{
			InitializeComponent();
			// This must run after InitializeComponent, which creates the labels and gives them the
			// resource keys as placeholder text.
			this.lblCDate.Text = ResourceUtils.GetString("ALLFORMS_LBLCDATE");
			this.lblCUser.Text = ResourceUtils.GetString("ALLFORMS_LBLCUSER");
			this.lblLMDate.Text = ResourceUtils.GetString("ALLFORMS_LBLLMDATE");
			this.lblLMUser.Text = ResourceUtils.GetString("ALLFORMS_LBLLMUSER");
		}
		
		/// <summary> 
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the child controls go with the base
			// control.
			if( disposing )
				if (components != null) 
				{
					components.Dispose();
				}
			base.Dispose( disposing );
		}

		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// Step 1 of 1 with Back and Next disabled makes this a standalone, view-only page.
			StepIndex = 1;
			StepCount = 1;
			FormCaption = ResourceUtils.GetString("ALLFORMS_TABMODIFIED");
			WizardCaption = ResourceUtils.GetString("ALLFORMS_TABMODIFIED");
			// picCaption is hidden and only carries the caption image loaded from the form's
			// resources.
			CaptionImage = this.picCaption.Image;
			EnableBack = false;
			EnableNext = false;

			DateTime cDate;
			DateTime lmDate;
			// When the key is missing, the current time is formatted as 14-digit yyyyMMddHHmmss
			// before StrDateToDate parses it. The field then shows roughly the moment Init ran.
			cDate = MiscUtils.StrDateToDate(ItemDataList.GetItemValueStr("C_DATE", DateTime.Now.ToString("yyyyMMddHHmmss")));
			lmDate = MiscUtils.StrDateToDate(ItemDataList.GetItemValueStr("LM_DATE", DateTime.Now.ToString("yyyyMMddHHmmss")));
			this.txtCDate.Text = cDate.ToShortDateString() + " " + cDate.ToLongTimeString();
			this.txtCUser.Text = ItemDataList.GetItemValueStr("C_USER", Folder.Component.Computer.User.Username);
			this.txtLMDate.Text = lmDate.ToShortDateString() + " " + lmDate.ToLongTimeString();
			this.txtLMUser.Text = ItemDataList.GetItemValueStr("LM_USER", Folder.Component.Computer.User.Username);
		}

		public override bool ValidateData(bool ShowMessages)
		{			
			// Every text box is read-only, so there is no input to check.
			return true;
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStepModified));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.txtLMUser = new System.Windows.Forms.TextBox();
			this.lblLMUser = new System.Windows.Forms.Label();
			this.panelTabModified_sep3 = new System.Windows.Forms.Panel();
			this.txtLMDate = new System.Windows.Forms.TextBox();
			this.lblLMDate = new System.Windows.Forms.Label();
			this.panelTabModified_sep2 = new System.Windows.Forms.Panel();
			this.txtCUser = new System.Windows.Forms.TextBox();
			this.lblCUser = new System.Windows.Forms.Label();
			this.panelTabModified_sep1 = new System.Windows.Forms.Panel();
			this.txtCDate = new System.Windows.Forms.TextBox();
			this.lblCDate = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(12, 276);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 6;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// txtLMUser
			// 
			this.txtLMUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtLMUser.Location = new System.Drawing.Point(0, 145);
			this.txtLMUser.Name = "txtLMUser";
			this.txtLMUser.ReadOnly = true;
			this.txtLMUser.Size = new System.Drawing.Size(464, 21);
			this.txtLMUser.TabIndex = 52;
			this.txtLMUser.Text = "";
			// 
			// lblLMUser
			// 
			this.lblLMUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblLMUser.Location = new System.Drawing.Point(0, 129);
			this.lblLMUser.Name = "lblLMUser";
			this.lblLMUser.Size = new System.Drawing.Size(464, 16);
			this.lblLMUser.TabIndex = 59;
			this.lblLMUser.Text = "ALLFORMS_LBLLMUSER";
			// 
			// panelTabModified_sep3
			// 
			this.panelTabModified_sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTabModified_sep3.Location = new System.Drawing.Point(0, 123);
			this.panelTabModified_sep3.Name = "panelTabModified_sep3";
			this.panelTabModified_sep3.Size = new System.Drawing.Size(464, 6);
			this.panelTabModified_sep3.TabIndex = 58;
			// 
			// txtLMDate
			// 
			this.txtLMDate.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtLMDate.Location = new System.Drawing.Point(0, 102);
			this.txtLMDate.Name = "txtLMDate";
			this.txtLMDate.ReadOnly = true;
			this.txtLMDate.Size = new System.Drawing.Size(464, 21);
			this.txtLMDate.TabIndex = 51;
			this.txtLMDate.Text = "";
			// 
			// lblLMDate
			// 
			this.lblLMDate.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblLMDate.Location = new System.Drawing.Point(0, 86);
			this.lblLMDate.Name = "lblLMDate";
			this.lblLMDate.Size = new System.Drawing.Size(464, 16);
			this.lblLMDate.TabIndex = 57;
			this.lblLMDate.Text = "ALLFORMS_LBLLMDATE";
			// 
			// panelTabModified_sep2
			// 
			this.panelTabModified_sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTabModified_sep2.Location = new System.Drawing.Point(0, 80);
			this.panelTabModified_sep2.Name = "panelTabModified_sep2";
			this.panelTabModified_sep2.Size = new System.Drawing.Size(464, 6);
			this.panelTabModified_sep2.TabIndex = 56;
			// 
			// txtCUser
			// 
			this.txtCUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtCUser.Location = new System.Drawing.Point(0, 59);
			this.txtCUser.Name = "txtCUser";
			this.txtCUser.ReadOnly = true;
			this.txtCUser.Size = new System.Drawing.Size(464, 21);
			this.txtCUser.TabIndex = 50;
			this.txtCUser.Text = "";
			// 
			// lblCUser
			// 
			this.lblCUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCUser.Location = new System.Drawing.Point(0, 43);
			this.lblCUser.Name = "lblCUser";
			this.lblCUser.Size = new System.Drawing.Size(464, 16);
			this.lblCUser.TabIndex = 55;
			this.lblCUser.Text = "ALLFORMS_LBLCUSER";
			// 
			// panelTabModified_sep1
			// 
			this.panelTabModified_sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTabModified_sep1.Location = new System.Drawing.Point(0, 37);
			this.panelTabModified_sep1.Name = "panelTabModified_sep1";
			this.panelTabModified_sep1.Size = new System.Drawing.Size(464, 6);
			this.panelTabModified_sep1.TabIndex = 54;
			// 
			// txtCDate
			// 
			this.txtCDate.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtCDate.Location = new System.Drawing.Point(0, 16);
			this.txtCDate.Name = "txtCDate";
			this.txtCDate.ReadOnly = true;
			this.txtCDate.Size = new System.Drawing.Size(464, 21);
			this.txtCDate.TabIndex = 49;
			this.txtCDate.Text = "";
			// 
			// lblCDate
			// 
			this.lblCDate.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCDate.Location = new System.Drawing.Point(0, 0);
			this.lblCDate.Name = "lblCDate";
			this.lblCDate.Size = new System.Drawing.Size(464, 16);
			this.lblCDate.TabIndex = 53;
			this.lblCDate.Text = "ALLFORMS_LBLCDATE";
			// 
			// ucStepModified
			// 
			this.Controls.Add(this.txtLMUser);
			this.Controls.Add(this.lblLMUser);
			this.Controls.Add(this.panelTabModified_sep3);
			this.Controls.Add(this.txtLMDate);
			this.Controls.Add(this.lblLMDate);
			this.Controls.Add(this.panelTabModified_sep2);
			this.Controls.Add(this.txtCUser);
			this.Controls.Add(this.lblCUser);
			this.Controls.Add(this.panelTabModified_sep1);
			this.Controls.Add(this.txtCDate);
			this.Controls.Add(this.lblCDate);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStepModified";
			this.Size = new System.Drawing.Size(464, 304);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
