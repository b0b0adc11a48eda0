/*
 * A wizard step, third of four, that records whether results are archived and, if so, in which
 * archive and whether only triggered requests or all requests are archived. Init reads the choices
 * from ItemDataList into the radio buttons and text box, and ValidateData writes them back. The
 * archive choice is made through a selection dialog opened by btnArchive_Click. The radio handler
 * keeps the options panel enabled only while archiving is chosen. The constructor restores a saved
 * control size, and Dispose saves it again.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    using System;
    using System.Windows.Forms;
    using QuariTo.PolicyPatrol.Email.Administration.Resources;
    using QuariTo.PolicyPatrol.Email.Administration.Utils;
    using Xceed.SmartUI;
    using Xceed.Grid;
    using System.Drawing;
    using System.ComponentModel;

    public partial class ucStep3_IPRNG_NotInUse : BaseUCWizard
    {
        /// <summary>
        /// Never shown on screen; Init hands its Image to the wizard as the caption image.
        /// </summary>
        private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;

		#region VisualStyles
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		#endregion

        /// <summary>
        /// The designer creates this panel disabled, and radioNoArchive_CheckedChanged enables it
        /// only while radioArchive is checked.
        /// </summary>
        private System.Windows.Forms.Panel panelOptions;
        private System.Windows.Forms.RadioButton radioAllResults;
        private System.Windows.Forms.RadioButton radioWhenTriggered;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelArchive;
        /// <summary>
        /// Read-only, so it only changes through the archive dialog or Init. Text holds the archive
        /// name and Tag holds the value saved as ARCHIVE_ID.
        /// </summary>
        private System.Windows.Forms.TextBox txtArchive;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Button btnArchive;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton radioArchive;
        private System.Windows.Forms.RadioButton radioNoArchive;
        private System.Windows.Forms.Label lblDesc;
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public ucStep3_IPRNG_NotInUse()
        {
            try
            {
                // Cet appel est requis par le Concepteur Windows Form.
                InitializeComponent();
                // Restores the size that Dispose saved through LayoutUtils.SaveControlSize.
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                // Replaces the designer's placeholder texts with localized strings.
                lblDesc.Text= ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP3_LBLDESC");
                radioNoArchive.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP3_RADIONOARCHIVE");
                radioArchive.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP3_RADIOARCHIVE");
                btnArchive.Text = ResourceUtils.GetString("BTN_BROWSE");
                radioWhenTriggered.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP3_RADIOONLYTRIGGERED");
                radioAllResults.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP3_RADIOARCHIVEALL");

            }
            catch(Exception ex)
            {
                // Construction errors are shown in a dialog instead of being thrown, so the
                // control still exists but may keep some placeholder texts.
                frmException fe = new frmException(ex);
                fe.ShowDialog();
            }
        }

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            try
            {
                if( disposing )
                {
                    // The size is saved while the control is still intact, before its components
                    // are disposed.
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
                frmException fe = new frmException(ex, Folder.Component);
                fe.ShowDialog();
            }
        }

        #region "Overrides"
        public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
        {
            // These two values are also formatted into the form caption, giving step 3 of 4.
            StepIndex   = 3;
            StepCount   = 4;
            FormCaption= ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_CAPTION", new string[] { StepIndex.ToString(), StepCount.ToString() });
            WizardCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP3_CAPTION");
            // All out values are set before the try block because the method returns normally
            // after the catch.
            CaptionImage = picCaption.Image;
            EnableBack  = true;
            EnableNext  = true;
            try
            {
                // Defaults are no archiving and triggered-only mode. For example, ENABLE_ARCHIVING
                // true with ARCHIVE_TRIGGERED false ends with radioArchive and radioAllResults
                // checked. Each change fires the CheckedChanged handler, which re-enables
                // panelOptions.
                radioNoArchive.Checked = true;
                radioWhenTriggered.Checked = true;
                if (ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false))
                {
                    radioArchive.Checked = true;
                    if (!ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", true))
                        radioAllResults.Checked = true;
                    txtArchive.Text = ItemDataList.GetItemValueStr("ARCHIVE_NAME", "");
                    // Here Tag receives an int, with 0 when ARCHIVE_ID is missing, while
                    // btnArchive_Click stores a string.
                    txtArchive.Tag = ItemDataList.GetItemValueInt("ARCHIVE_ID", 0);
                }
                if (this.PropertiesMode)
                {
                    panelCaption.Visible =false;
                }
            }
            catch(Exception ex)
            {
                frmException fe = new frmException(ex, Folder.Component);
                fe.ShowDialog();
            }

        }

        public override bool ValidateData(bool ShowMessages)
        {
            try
            {
                // Values are written before the check below, so ItemDataList is updated even when
                // validation returns false. The ARCHIVE_* entries are written only when archiving
                // is chosen; otherwise their earlier values stay as they are.
                ItemDataList.UpdateItem("ENABLE_ARCHIVING", radioArchive.Checked);
                if (radioArchive.Checked)
                {
                    ItemDataList.UpdateItem("ARCHIVE_TRIGGERED", radioWhenTriggered.Checked);
                    ItemDataList.UpdateItem("ARCHIVE_NAME", txtArchive.Text);
                    ItemDataList.UpdateItem("ARCHIVE_ID",txtArchive.Tag);
                }


                // Tag is null only when Init loaded no archive and none was picked in the dialog.
                if (radioArchive.Checked && txtArchive.Tag == null)
                {
                    if (ShowMessages)
                        MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP3_VALIDATION_NOARCHIVESPECIFIED"),
                                            ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                    return false;
                }
            }
            catch(Exception ex)
            {
                // After an exception is reported, the method still returns true.
                frmException fe = new frmException(ex, Folder.Component);
                fe.ShowDialog();
            }
            return true;
        }

        public override BaseUCWizard GetPrevStep()
        {
            try
            {
                // Every navigation builds a new step control, so the previous step starts fresh
                // from ItemDataList.
                return (new ucStep2_IPRNG());
            }
            catch(Exception ex)
            {
                frmException fe = new frmException(ex, Folder.Component);
                fe.ShowDialog();
            }
            return null;
        }

        public override BaseUCWizard GetNextStep()
        {
            try
            {
				return (new ucStep4_IPRNG());
            }
            catch(Exception ex)
            {
                frmException fe = new frmException(ex, Folder.Component);
                fe.ShowDialog();
            }
            return null;
        }
        #endregion

        private void btnArchive_Click(object sender, System.EventArgs e)
        {
            frmSelectArchive f = new frmSelectArchive();
            // An empty Hashtable is passed along with the Folder.
            f.FillList(Folder,new System.Collections.Hashtable());
            if (f.ShowDialog(FindForm()) == DialogResult.OK)
            {
                if (f.SelectedItems.Count > 0)
                {
                    // Only the first selection is used. Element 0 becomes Tag, which is saved as
                    // ARCHIVE_ID, and element 1 is the displayed name.
                    string[] items = (string[])f.SelectedItems[0];
                    txtArchive.Tag = items[0];
                    txtArchive.Text = (string)items[1];
                }
            }
            f.Dispose();
        }

        private void radioNoArchive_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both archive radio buttons share this handler, and it reads radioArchive.Checked
            // rather than the sender, so either event gives the same state.
            panelOptions.Enabled = radioArchive.Checked;
        }
    }
}
