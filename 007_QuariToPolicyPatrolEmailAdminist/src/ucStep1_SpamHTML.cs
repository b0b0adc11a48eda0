/*
 * A wizard step and properties page that edits three on/off HTML spam-check settings, each shown
 * as a checkbox and stored as a system parameter on the component's computer codebase.
 * LoadPropertyData reads each parameter into its checkbox, and SavePropertyData writes the
 * checkbox states back as 1 or 0. Init reports this page as step 1 of 3. Every method that can
 * fail shows the exception in a frmException dialog instead of passing it on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.Grid;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucStep1_SpamHTML.
	/// </summary>
	public class ucStep1_SpamHTML : BaseUCWizard
	{
		/// <summary>
		/// Never shown on the form; it only holds the image that Init hands back as the caption
		/// image.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private VisualGridElementStyle visualGridElementStyle2;
		private CheckBox chkOnly;
		private CheckBox chkIllegal;
		private CheckBox chkRemote;
		private System.Windows.Forms.Label lblDesc;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Errors here are shown in a dialog, so the control is still created even if layout or
		/// text loading fails.
		/// </summary>
		public ucStep1_SpamHTML()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// set the right control size
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                // Resource strings replace the designer's placeholder texts, so the designer Text
                // values never reach the user.
                lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_STEPHTML_LBLDESC");

                chkOnly.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_STEPHTML_CHKHTMLONLY");
                chkIllegal.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_STEPHTML_CHKILLEGALHTML");
                chkRemote.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_STEPHTML_CHKREMOTE");
			}
			catch (Exception exc)
			{
				frmException fExc = new frmException(exc);
				fExc.ShowDialog();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// The control size is saved only on an explicit dispose, before base.Dispose tears
				// the control down, pairing with LoadControlSize in the constructor.
				if( disposing )
				{
					// save the right control size
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception exc)
			{
				frmException fExc = new frmException(exc, Folder.Component);
				fExc.ShowDialog();
			}
		}

		/// <summary>
		/// The out values are assigned before the try block, so they are always set even if hiding
		/// the caption panel throws.
		/// </summary>
		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 1;
			StepCount = 3;

            string[] StepValues = { StepIndex.ToString(), StepCount.ToString() };

            // Both captions use the same resource key, but only the form caption receives the step
            // index and count as values, here "1" and "3".
            FormCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_STEPHEADERS_CAPTION", StepValues);
            WizardCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_STEPHEADERS_CAPTION");

			CaptionImage = this.picCaption.Image;

			EnableBack = false; 
			EnableNext = true; 

			try
			{
				// In properties mode the page is not part of the wizard, so its descriptive
				// caption panel is hidden.
				if( this.PropertiesMode )
				{
					panelCaption.Visible = false;
				}
			}
			catch (Exception exc)
			{
				frmException fExc = new frmException(exc, Folder.Component);
				fExc.ShowDialog();
			}
		}

		/// <summary>
		/// Any combination of checkboxes is accepted, so validation always passes.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			return true;
		}

		/// <summary>
		/// Returns true even when reading fails; the error is only shown to the user.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			try
			{
				// Only a stored value of exactly "1" checks the box, so "true" or "01" leave it
				// unchecked.
				chkOnly.Checked = (DataUtils.GetSystemParameter(
					this.Folder.Component.Computer.Codebase,
					"SYS_SPAMHTML_CHKHTMLONLY", "0").Equals("1"));
				chkIllegal.Checked = (DataUtils.GetSystemParameter(
					this.Folder.Component.Computer.Codebase,
					"SYS_SPAMHTML_CHKILLEGAL", "0").Equals("1"));
				chkRemote.Checked = (DataUtils.GetSystemParameter(
					this.Folder.Component.Computer.Codebase,
					"SYS_SPAMHTML_CHKREMOTE", "0").Equals("1"));
			}
			catch (Exception exc)
			{
				frmException fExc = new frmException(exc, Folder.Component);
				fExc.ShowDialog();
			}

			return true;
		}

		public override bool SavePropertyData()
		{
			try
			{
				// Writes 1 or 0, the form that LoadPropertyData compares against "1".
				DataUtils.SetSystemParameter(
					Folder.Component.Computer.Codebase,
					"SYS_SPAMHTML_CHKHTMLONLY", chkOnly.Checked ? 1 : 0);
				DataUtils.SetSystemParameter(
					Folder.Component.Computer.Codebase,
					"SYS_SPAMHTML_CHKILLEGAL", this.chkIllegal.Checked ? 1 : 0);
				DataUtils.SetSystemParameter(
					Folder.Component.Computer.Codebase,
					"SYS_SPAMHTML_CHKREMOTE", this.chkRemote.Checked ? 1 : 0);
			}
			catch (Exception exc)
			{
				frmException fExc = new frmException(exc, Folder.Component);
				fExc.ShowDialog();
			}

			return true;
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1_SpamHTML));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
            this.chkOnly = new System.Windows.Forms.CheckBox();
            this.chkIllegal = new System.Windows.Forms.CheckBox();
            this.chkRemote = new System.Windows.Forms.CheckBox();
            this.panelCaption.SuspendLayout();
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
            // chkOnly
            // 
            this.chkOnly.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkOnly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkOnly.Location = new System.Drawing.Point(0, 32);
            this.chkOnly.Name = "chkOnly";
            this.chkOnly.Size = new System.Drawing.Size(480, 20);
            this.chkOnly.TabIndex = 9;
            this.chkOnly.Text = "missing plain text bodypart";
            // 
            // chkIllegal
            // 
            this.chkIllegal.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkIllegal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkIllegal.Location = new System.Drawing.Point(0, 52);
            this.chkIllegal.Name = "chkIllegal";
            this.chkIllegal.Size = new System.Drawing.Size(480, 20);
            this.chkIllegal.TabIndex = 10;
            this.chkIllegal.Text = "illegal html";
            // 
            // chkRemote
            // 
            this.chkRemote.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkRemote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRemote.Location = new System.Drawing.Point(0, 72);
            this.chkRemote.Name = "chkRemote";
            this.chkRemote.Size = new System.Drawing.Size(480, 20);
            this.chkRemote.TabIndex = 11;
            this.chkRemote.Text = "remote image/content";
            // 
            // ucStep1_SpamHTML
            // 
            this.Controls.Add(this.chkRemote);
            this.Controls.Add(this.chkIllegal);
            this.Controls.Add(this.chkOnly);
            this.Controls.Add(this.panelCaption);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucStep1_SpamHTML";
            this.Size = new System.Drawing.Size(480, 240);
            this.panelCaption.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
