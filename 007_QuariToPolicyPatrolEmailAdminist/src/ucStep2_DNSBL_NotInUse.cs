/*
 * Shows the archiving options of the DNSBL anti-spam wizard as step 2 of 3, between ucStep1_DNSBL
 * and ucStep3_DNSBL. Init reads ENABLE_ARCHIVING, ARCHIVE_TRIGGERED, ARCHIVE_NAME and ARCHIVE_ID
 * from ItemDataList into radio buttons and the archive text box, and ValidateData writes them
 * back. The archive id lives in txtArchive.Tag and is set either by Init or by the browse button's
 * archive picker. Moving on is refused while archiving is chosen and no archive id is held.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.SmartUI.Controls.TabControl;
using Xceed.Grid;
using Xceed.SmartUI;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucStep2.
	/// </summary>
	public class ucStep2_DNSBL_NotInUse : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.RadioButton radioAllResults;
		private System.Windows.Forms.RadioButton radioWhenTriggered;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panelArchive;
		private System.Windows.Forms.TextBox txtArchive;
		private System.Windows.Forms.Panel panel17;
		private System.Windows.Forms.Button btnArchive;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.RadioButton radioArchive;
		private System.Windows.Forms.RadioButton radioNoArchive;
		private System.Windows.Forms.Label lblDesc;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ucStep2_DNSBL_NotInUse()
		{
			// This call is required by the Windows.Forms Designer.
			try
			{
				InitializeComponent();

				// Restores the saved size; Dispose saves it again, so the two calls pair up across
				// the control's lifetime.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// The designer left placeholder texts, so every caption is replaced from resources
				// after InitializeComponent has created the controls.
				lblDesc.Text  = Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP2_LBLDESC");
				radioNoArchive.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP2_RADIONOARCHIVE");
				radioArchive.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP2_RADIOARCHIVE");
				btnArchive.Text			= Resources.ResourceUtils.GetString("BTN_BROWSE");

				radioWhenTriggered.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP2_RADIOONLYTRIGGERED");
				radioAllResults.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP2_RADIOARCHIVEALL");

			}
			catch(Exception ex)
			{
				// Errors are shown in a dialog instead of being thrown, so the control is still
				// created even if a resource lookup fails.
				frmException exception = new frmException(ex);
				exception.ShowDialog();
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
					// Done before the base disposal, while the control still has its size.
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
				frmException exception = new frmException(ex, Folder.Component);
				exception.ShowDialog();
			}
		}


		#region Base UC Wizard Overrides
		public override void Init(out string FormCaption, out string WizardCaption, out System.Drawing.Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 2;
			StepCount = 3;
			// The step numbers fill the caption's placeholders, so the title gets "2" and "3".
			FormCaption = Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_CAPTION", new string[] { StepIndex.ToString(), StepCount.ToString() });
			WizardCaption = Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP2_CAPTION");
			CaptionImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			try
			{
				// Defaults are set first and then overridden; checking radioArchive unchecks
				// radioNoArchive because both sit directly on this control, while the two result
				// radios form a separate group inside panelOptions.
				radioNoArchive.Checked = true;
				radioWhenTriggered.Checked = true;

				if (ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false))
				{
					radioArchive.Checked = true;

					if (!ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", true))
					{
						radioAllResults.Checked = true;
					}

					txtArchive.Text = ItemDataList.GetItemValueStr("ARCHIVE_NAME", "");
					// The stored id is read as an int, so Tag is non-null whenever archiving was
					// already enabled.
					txtArchive.Tag = ItemDataList.GetItemValueInt("ARCHIVE_ID", 0);
				}

				// In properties mode the step is hosted outside the wizard, so the caption panel
				// is hidden.
				if (PropertiesMode)
				{
					panelCaption.Visible = false;
				}
			}
			catch(Exception ex)
			{
				frmException exception = new frmException(ex, Folder.Component);
				exception.ShowDialog();
			}
		}

		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// Values are written before the check below, so a failed validation still leaves
				// the choices in ItemDataList.
				ItemDataList.UpdateItem("ENABLE_ARCHIVING", radioArchive.Checked);

				if (radioArchive.Checked)
				{
					ItemDataList.UpdateItem("ARCHIVE_TRIGGERED", radioWhenTriggered.Checked);
					ItemDataList.UpdateItem("ARCHIVE_NAME", txtArchive.Text);
					ItemDataList.UpdateItem("ARCHIVE_ID", txtArchive.Tag);
				}


				// Tag stays null only if archiving was off at Init and no archive has been picked
				// since.
				if (radioArchive.Checked && txtArchive.Tag == null)
				{
					if (ShowMessages)
					{
						MessageBox.Show(this
							, Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP2_VALIDATION_NOARCHIVESPECIFIED") 
							, Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION")
							, MessageBoxButtons.OK
							, MessageBoxIcon.Information);
					}

					return false;
				}
			}
			catch(Exception ex)
			{
				// After an exception the dialog is shown and the method falls through to return
				// true.
				frmException exception = new frmException(ex, Folder.Component);
				exception.ShowDialog();
			}

			return true;
		}

		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				return new ucStep1_DNSBL();
			}
			catch(Exception ex)
			{
				frmException exception = new frmException(ex, Folder.Component);
				exception.ShowDialog();
			}

			return null;
		}

		public override BaseUCWizard GetNextStep()
		{
			try
			{
				return new ucStep3_DNSBL();
			}
			catch(Exception ex)
			{
				frmException exception = new frmException(ex, Folder.Component);
				exception.ShowDialog();
			}

			return null;
		}


		#endregion

		#region Button/Control Events
		private void btnArchive_Click(object sender, System.EventArgs e)
		{
			frmSelectArchive f = new frmSelectArchive();
			// The picker gets the current Folder and an empty table.
			f.FillList(Folder, new Hashtable());

			if (f.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				if(f.SelectedItems.Count > 0)
				{
					// The first selection is a string array holding the id at index 0 and the
					// display name at index 1.
					string[] hash = (string[])f.SelectedItems[0];
					txtArchive.Tag = hash[0];
					txtArchive.Text = hash[1];
				}
			}
			f.Dispose();
		}

		private void radioNoArchive_CheckedChanged(object sender, System.EventArgs e)
		{
			// Wired to both archive radios; it reads radioArchive directly, so the result does not
			// depend on which radio raised the event.
			panelOptions.Enabled = radioArchive.Checked;
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_DNSBL_NotInUse));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.radioAllResults = new System.Windows.Forms.RadioButton();
			this.radioWhenTriggered = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelArchive = new System.Windows.Forms.Panel();
			this.txtArchive = new System.Windows.Forms.TextBox();
			this.panel17 = new System.Windows.Forms.Panel();
			this.btnArchive = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.radioArchive = new System.Windows.Forms.RadioButton();
			this.radioNoArchive = new System.Windows.Forms.RadioButton();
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
			this.panelOptions.TabIndex = 30;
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
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(12, 21);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(468, 4);
			this.panel1.TabIndex = 23;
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
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(12, 72);
			this.panel3.TabIndex = 13;
			// 
			// radioArchive
			// 
			this.radioArchive.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioArchive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioArchive.Location = new System.Drawing.Point(0, 52);
			this.radioArchive.Name = "radioArchive";
			this.radioArchive.Size = new System.Drawing.Size(480, 20);
			this.radioArchive.TabIndex = 29;
			this.radioArchive.Text = "archive results in the following archive:";
			this.radioArchive.CheckedChanged += new System.EventHandler(this.radioNoArchive_CheckedChanged);
			// 
			// radioNoArchive
			// 
			this.radioNoArchive.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioNoArchive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioNoArchive.Location = new System.Drawing.Point(0, 32);
			this.radioNoArchive.Name = "radioNoArchive";
			this.radioNoArchive.Size = new System.Drawing.Size(480, 20);
			this.radioNoArchive.TabIndex = 28;
			this.radioNoArchive.Text = "do not archive results";
			this.radioNoArchive.CheckedChanged += new System.EventHandler(this.radioNoArchive_CheckedChanged);
			// 
			// ucStep2_DNSBL_NotInUse
			// 
			this.Controls.Add(this.panelOptions);
			this.Controls.Add(this.radioArchive);
			this.Controls.Add(this.radioNoArchive);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep2_DNSBL_NotInUse";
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
