/*
 * A wizard step control where the user chooses whether results are archived, which archive
 * receives them, and whether only triggered results or all results go there. Init copies the
 * ENABLE_ARCHIVING, ARCHIVE_TRIGGERED, ARCHIVE_NAME and ARCHIVE_ID entries of ItemDataList into
 * the radio buttons and the archive text box. ValidateData writes the choices back and stops the
 * wizard when archiving is chosen but no archive has been picked. The browse button fills the text
 * box from a selection dialog, keeping the id in Tag and the name in Text. Back leads to
 * ucStep1_SURBL and Next to ucStep3_SURBL.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
  public class ucStep2_SURBL_NotInUse : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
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
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ucStep2_SURBL_NotInUse()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// load control size
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// load specific language
				lblDesc.Text                      = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP2_LBLDESC");
				radioNoArchive.Text               = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP2_RADIONOARCHIVE");
				radioArchive.Text                 = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP2_RADIOARCHIVE");
				btnArchive.Text                   = ResourceUtils.GetString("BTN_BROWSE");
				radioWhenTriggered.Text           = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP2_RADIOONLYTRIGGERED");
				radioAllResults.Text              = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP2_RADIOARCHIVEALL");

			}
			catch (Exception ex)
			{
				new frmException(ex).ShowDialog();
			}
		}
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
          // Pairs with LoadControlSize in the constructor, so the size is saved before child
          // components are disposed.
          LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if( components != null )
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				new frmException(ex, base.Folder.Component).ShowDialog();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_SURBL_NotInUse));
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
			this.panelOptions.TabIndex = 27;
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
			this.radioArchive.TabIndex = 26;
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
			this.radioNoArchive.TabIndex = 25;
			this.radioNoArchive.Text = "do not archive results";
			this.radioNoArchive.CheckedChanged += new System.EventHandler(this.radioNoArchive_CheckedChanged);
			// 
			// ucStep2_SURBL_NotInUse
			// 
			this.Controls.Add(this.panelOptions);
			this.Controls.Add(this.radioArchive);
			this.Controls.Add(this.radioNoArchive);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucStep2_SURBL_NotInUse";
			this.Size = new System.Drawing.Size(480, 280);
			this.panelCaption.ResumeLayout(false);
			this.panelOptions.ResumeLayout(false);
			this.panelArchive.ResumeLayout(false);
			this.panel17.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Wizard interaction

		public override void Init(out string FormCaption,out string WizardCaption,out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex        = 2;
			StepCount        = 3;
			// The step numbers are passed as format arguments, here "2" and "3".
			FormCaption      = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_CAPTION", new String[] {StepIndex.ToString(), StepCount.ToString()});
			WizardCaption    = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP2_CAPTION"); 
			CaptionImage     = picCaption.Image;
			EnableBack       = true;
			EnableNext       = true;

			try
			{
				// Defaults are set first so that each radio group has a checked button. The
				// archive pair sits on the control itself and the trigger pair sits in
				// panelOptions, so they form separate groups. Stored values then override these
				// defaults.
				radioNoArchive.Checked                         = true;
				radioWhenTriggered.Checked                     = true;
				if (ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false))
				{
					// Checking this raises CheckedChanged, which enables panelOptions.
					radioArchive.Checked                         = true;
					// The default is true, so a missing key keeps "only when triggered" selected.
					if (!ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", true))
					{
						radioAllResults.Checked                     = true;
					}
					txtArchive.Text                              = ItemDataList.GetItemValueStr("ARCHIVE_NAME", "");
					// Tag is an int here, or 0 when the key is missing, while btnArchive_Click
					// stores a string. Once loaded, Tag is not null, so the null check in
					// ValidateData passes.
					txtArchive.Tag                               = ItemDataList.GetItemValueInt("ARCHIVE_ID", 0);
				}

				// When the control is used as a properties page, the caption strip is hidden.
				if (PropertiesMode)
				{
					panelCaption.Visible                         = false;
				}

			}
			catch (Exception ex)
			{
				new frmException(ex, base.Folder.Component).ShowDialog();
			}


		}

		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// The store is updated before validation, so these values are written even when
				// the method then returns false.
				ItemDataList.UpdateItem("ENABLE_ARCHIVING",         (object)radioArchive.Checked);
				// When archiving is off, the three ARCHIVE_ keys keep whatever values they held
				// before.
				if (radioArchive.Checked)
				{
					ItemDataList.UpdateItem("ARCHIVE_TRIGGERED",        (object)radioWhenTriggered.Checked);                
					ItemDataList.UpdateItem("ARCHIVE_NAME",             (object)txtArchive.Text);
					ItemDataList.UpdateItem("ARCHIVE_ID",               (object)txtArchive.Tag);
				}

				// Tag is still null only if Init loaded no archive and the user never confirmed a
				// choice in the browse dialog.
				if ((radioArchive.Checked)&&(txtArchive.Tag == null))
				{
					if (ShowMessages)
          {
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP2_VALIDATION_NOARCHIVESPECIFIED"),
                                  ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
                                  MessageBoxButtons.OK,MessageBoxIcon.Information);
          }
					return false;
				}


			}
			catch (Exception ex)
			{
				// After an exception is shown, execution falls through and the step reports
				// success.
				new frmException(ex, base.Folder.Component).ShowDialog();
			}

			return true;
		}
    public override BaseUCWizard GetPrevStep()
    {
      try
      {
        return new ucStep1_SURBL();
      }
      catch (Exception ex)
      {
        new frmException(ex, base.Folder.Component).ShowDialog();
      }
      // Reached only after the dialog for a failed construction has been shown.
      return null;
    }    


    public override BaseUCWizard GetNextStep()
    {
      try
      {
        return new ucStep3_SURBL();
      }
      catch (Exception ex)
      {
        new frmException(ex, base.Folder.Component).ShowDialog();
      }
      return null;
    }

		#endregion
		
		private void btnArchive_Click(object sender, System.EventArgs e)
		{
			frmSelectArchive filterArchive = new frmSelectArchive();

      filterArchive.FillList(base.Folder, new Hashtable());
			if (filterArchive.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				// Only the first selected item is used. Its first element is the id and its second
				// is the display name.
				if (filterArchive.SelectedItems.Count > 0)
				{
					string[] sel			= (string[])filterArchive.SelectedItems[0];
					txtArchive.Tag    = sel[0];
					txtArchive.Text   = sel[1];			
				}
      }
      // The dialog is disposed whether the user confirmed or cancelled it.
      filterArchive.Dispose();

		}

		/// <summary>
		/// Both archive radio buttons use this handler. It keeps panelOptions enabled only while
		/// archiving is chosen, and the designer starts that panel disabled.
		/// </summary>
		private void radioNoArchive_CheckedChanged(object sender, System.EventArgs e)
		{
			panelOptions.Enabled = radioArchive.Checked;
		}


	}

}
