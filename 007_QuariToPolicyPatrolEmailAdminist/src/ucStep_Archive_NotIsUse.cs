/*
 * A wizard step control that lets the user switch result archiving off or on, pick an archive
 * through a selection dialog, and choose between archiving only triggered results or all results.
 * Init reads ENABLE_ARCHIVING, ARCHIVE_TRIGGERED, ARCHIVE_NAME and ARCHIVE_ID from ItemDataList
 * into the controls, and ValidateData writes them back before checking that an archive was chosen.
 * The archive id is carried in txtArchive.Tag, set either from stored data or from the dialog.
 * Control sizes are restored after construction and saved on dispose.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Wizard step for the archive settings.
	/// </summary>
	public class ucStep_Archive_NotIsUse : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private System.Windows.Forms.RadioButton radioNoArchive;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panelArchive;
		private System.Windows.Forms.TextBox txtArchive;
		private System.Windows.Forms.Panel panel17;
		private System.Windows.Forms.Button btnArchive;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton radioWhenTriggered;
		private System.Windows.Forms.RadioButton radioAllResults;
		private System.Windows.Forms.RadioButton radioArchive;
		private System.Windows.Forms.Label lblDesc;

		private System.ComponentModel.Container components = null;
		public ucStep_Archive_NotIsUse()
		{
			//
			// Required for Windows Form Designer support
			//
			try
			{
				InitializeComponent();
				// Runs after InitializeComponent so the child controls exist when stored sizes are
				// applied; SaveControlSize in Dispose is its counterpart.
				QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Replaces the designer placeholder texts with localized resource strings.
				this.lblDesc.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ARCHIVE_LBLDESC");
				this.radioNoArchive.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ARCHIVE_RADIONOARCHIVE");
				this.radioArchive.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ARCHIVE_RADIOARCHIVE");
				this.btnArchive.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_BROWSE");
				this.radioWhenTriggered.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ARCHIVE_RADIOONLYTRIGGERED");
				this.radioAllResults.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ARCHIVE_RADIOARCHIVEALL");
				
			}
			catch (Exception exc) 
			{
				// Any failure during construction is shown in a dialog and swallowed, so the
				// control can still be created with part of its setup missing.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exc);
				dlg.ShowDialog();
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
					// Sizes are saved only on an explicit dispose, not on the finalizer path.
					QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null)
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch (Exception ex) 
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}
		}


		#region Overrides
		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext) 
		{
			// These two values also fill the placeholders of the form caption below, giving "step
			// 3 of 4".
			StepIndex = 3;
			StepCount = 4;

			FormCaption = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_CAPTION", StepIndex.ToString(), StepCount.ToString());
			WizardCaption = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ARCHIVE_CAPTION");
			CaptionImage = this.picCaption.Image;
			EnableBack = true; 
			EnableNext = true; 

			try 
			{
				// Defaults go in first. radioNoArchive and radioArchive share the control as
				// parent, while the two mode buttons sit in panelOptions, so they form two
				// separate radio groups. Checking radioArchive later unchecks radioNoArchive, and
				// the CheckedChanged handler then enables panelOptions.
				this.radioNoArchive.Checked = true;
				this.radioWhenTriggered.Checked = true;
				// A missing ENABLE_ARCHIVING counts as off. A missing ARCHIVE_TRIGGERED counts as
				// true, so only an explicit false selects "all results".
				if (this.ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false) == true)
				{
					this.radioArchive.Checked = true;
					if (this.ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", true) == false)
						this.radioAllResults.Checked = true;
					this.txtArchive.Text = this.ItemDataList.GetItemValueStr("ARCHIVE_NAME", "");
					// From stored data the Tag holds an int id, which is 0 when the key is absent.
					this.txtArchive.Tag = this.ItemDataList.GetItemValueInt("ARCHIVE_ID", 0);
				}

				if (this.PropertiesMode == true)
				{
					// In properties mode the caption panel is hidden and the options move to the
					// top.
					this.panelCaption.Visible = false;
				}
			}
			catch (Exception ex) 
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}
		}


		public override bool ValidateData(bool ShowMessages) 
		{
			try 
			{
				// Values are written before the check, so a failed validation still leaves them in
				// ItemDataList. With archiving off, the three archive keys are not touched and
				// keep their earlier values.
				this.ItemDataList.UpdateItem("ENABLE_ARCHIVING", this.radioArchive.Checked);
				if (this.radioArchive.Checked == true)
				{
					this.ItemDataList.UpdateItem("ARCHIVE_TRIGGERED", this.radioWhenTriggered.Checked);
					this.ItemDataList.UpdateItem("ARCHIVE_NAME", this.txtArchive.Text);
					this.ItemDataList.UpdateItem("ARCHIVE_ID", this.txtArchive.Tag);
				}

				//Validate Configuration.
				if (this.radioArchive.Checked == true && this.txtArchive.Tag == null)
				{
					// The message is optional, but false is returned either way, so callers that
					// validate silently still get the result.
					if (ShowMessages == true)
						MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ARCHIVE_VALIDATION_NOARCHIVESPECIFIED"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
			}
			catch (Exception ex) 
			{
				// After an exception is shown, execution falls through to return true.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}

			return true;
		}


		public override BaseUCWizard GetPrevStep() 
		{ 
			try 
			{ 
				// The previous step is always a fresh instance. On an exception the dialog is
				// shown and null is returned.
				return new ucStep2_IPRNG();
			}
			catch (Exception ex) 
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}
			return null;
		}


		public override BaseUCWizard GetNextStep() 
		{ 
			try 
			{ 
				return new ucStep4_IPRNG();
			}
			catch (Exception ex) 
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}
			return null;
		}
		#endregion


		#region Events
		private void btnArchive_Click(object sender, System.EventArgs e)
		{
			//Show the new dialog.
			QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectArchive frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectArchive();
			// The empty Hashtable is passed alongside the folder. What FillList does with it is
			// not shown here.
			frm.FillList(this.Folder, new Hashtable());
			if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				// Only the first selected row is used: element 0 goes into Tag as the id and
				// element 1 into the read-only text box as the name.
				if (frm.SelectedItems.Count > 0)
				{
					string[] item = (string[])frm.SelectedItems[0];
					this.txtArchive.Tag = item[0];
					this.txtArchive.Text = item[1];
				}
			}
			// The dialog is disposed whether it was confirmed or cancelled.
			frm.Dispose();
		}
		#endregion

		private void radioNoArchive_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both radioNoArchive and radioArchive are wired to this handler. Switching fires it
			// once per button, and each call reads radioArchive.Checked, so the panel state ends
			// up matching the current choice.
			this.panelOptions.Enabled = this.radioArchive.Checked;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_Archive_NotIsUse));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.radioNoArchive = new System.Windows.Forms.RadioButton();
			this.radioArchive = new System.Windows.Forms.RadioButton();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panelArchive = new System.Windows.Forms.Panel();
			this.txtArchive = new System.Windows.Forms.TextBox();
			this.panel17 = new System.Windows.Forms.Panel();
			this.btnArchive = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioWhenTriggered = new System.Windows.Forms.RadioButton();
			this.radioAllResults = new System.Windows.Forms.RadioButton();
			this.panelCaption.SuspendLayout();
			this.panelOptions.SuspendLayout();
			this.panelArchive.SuspendLayout();
			this.panel17.SuspendLayout();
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
			// radioNoArchive
			// 
			this.radioNoArchive.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioNoArchive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioNoArchive.Location = new System.Drawing.Point(0, 32);
			this.radioNoArchive.Name = "radioNoArchive";
			this.radioNoArchive.Size = new System.Drawing.Size(480, 20);
			this.radioNoArchive.TabIndex = 0;
			this.radioNoArchive.Text = "do not archive results";
			this.radioNoArchive.CheckedChanged += new System.EventHandler(this.radioNoArchive_CheckedChanged);
			// 
			// radioArchive
			// 
			this.radioArchive.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioArchive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioArchive.Location = new System.Drawing.Point(0, 52);
			this.radioArchive.Name = "radioArchive";
			this.radioArchive.Size = new System.Drawing.Size(480, 20);
			this.radioArchive.TabIndex = 23;
			this.radioArchive.Text = "archive results in the following archive:";
			this.radioArchive.CheckedChanged += new System.EventHandler(this.radioNoArchive_CheckedChanged);
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.Add(this.radioAllResults);
			this.panelOptions.Controls.Add(this.radioWhenTriggered);
			this.panelOptions.Controls.Add(this.panel1);
			this.panelOptions.Controls.Add(this.panelArchive);
			this.panelOptions.Controls.Add(this.panel3);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptions.Enabled = false;
			this.panelOptions.Location = new System.Drawing.Point(0, 72);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(480, 72);
			this.panelOptions.TabIndex = 24;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(12, 72);
			this.panel3.TabIndex = 13;
			// 
			// panelArchive
			// 
			this.panelArchive.Controls.Add(this.txtArchive);
			this.panelArchive.Controls.Add(this.panel17);
			this.panelArchive.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelArchive.Location = new System.Drawing.Point(12, 0);
			this.panelArchive.Name = "panelArchive";
			this.panelArchive.Size = new System.Drawing.Size(468, 21);
			this.panelArchive.TabIndex = 22;
			// 
			// txtArchive
			// 
			this.txtArchive.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtArchive.Location = new System.Drawing.Point(0, 0);
			this.txtArchive.MaxLength = 50;
			this.txtArchive.Name = "txtArchive";
			this.txtArchive.ReadOnly = true;
			this.txtArchive.Size = new System.Drawing.Size(444, 21);
			this.txtArchive.TabIndex = 10;
			this.txtArchive.Text = "";
			// 
			// panel17
			// 
			this.panel17.Controls.Add(this.btnArchive);
			this.panel17.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel17.Location = new System.Drawing.Point(444, 0);
			this.panel17.Name = "panel17";
			this.panel17.Size = new System.Drawing.Size(24, 21);
			this.panel17.TabIndex = 0;
			// 
			// btnArchive
			// 
			this.btnArchive.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnArchive.Location = new System.Drawing.Point(0, 0);
			this.btnArchive.Name = "btnArchive";
			this.btnArchive.Size = new System.Drawing.Size(24, 21);
			this.btnArchive.TabIndex = 2;
			this.btnArchive.Text = "...";
			this.btnArchive.Click += new System.EventHandler(this.btnArchive_Click);
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(12, 21);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(468, 4);
			this.panel1.TabIndex = 23;
			// 
			// radioWhenTriggered
			// 
			this.radioWhenTriggered.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioWhenTriggered.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioWhenTriggered.Location = new System.Drawing.Point(12, 25);
			this.radioWhenTriggered.Name = "radioWhenTriggered";
			this.radioWhenTriggered.Size = new System.Drawing.Size(468, 20);
			this.radioWhenTriggered.TabIndex = 24;
			this.radioWhenTriggered.Text = "archive only when triggered (recommended)";
			// 
			// radioAllResults
			// 
			this.radioAllResults.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioAllResults.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioAllResults.Location = new System.Drawing.Point(12, 45);
			this.radioAllResults.Name = "radioAllResults";
			this.radioAllResults.Size = new System.Drawing.Size(468, 20);
			this.radioAllResults.TabIndex = 25;
			this.radioAllResults.Text = "archive all requests (not recommended)";
			// 
			// ucStep_Archive
			// 
			this.Controls.Add(this.panelOptions);
			this.Controls.Add(this.radioArchive);
			this.Controls.Add(this.radioNoArchive);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep_Archive";
			this.Size = new System.Drawing.Size(480, 280);
			this.panelCaption.ResumeLayout(false);
			this.panelOptions.ResumeLayout(false);
			this.panelArchive.ResumeLayout(false);
			this.panel17.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
