/*
 * Lets the user choose the archive type: SQL, CSV or XML. Init preselects a radio from the shared
 * ItemDataList, taking the stored TYPE when present and otherwise PRESET. ValidateData writes the
 * checked choice back under TYPE, or refuses to advance when none is checked. GetNextStep then
 * branches to the SQL page or to the shared CSV/XML page. The constructor and Dispose load and
 * save the control size and set texts from resources, and every routine reports exceptions through
 * frmException.
 */
using System;
using System.Drawing;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Windows.Forms;

// XDK
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ButtonItem;
using Xceed.SmartUI.Controls.ListView;

// PolicyPatrol
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Components;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// User Control which represents the archive type selection page in the wizard
    /// </summary>
    public class ucStep1 : BaseUCWizard
    {
        /// <summary>
        /// This 12-pixel spacer, with panelDisclaimerDescLeft and panel2, is docked left inside a
        /// description panel so that each description is indented under its radio button.
        /// </summary>
        private System.Windows.Forms.Panel panelTagDescLeft;
        /// <summary>
        /// Holds lblSQL, the description shown under radioSQL.
        /// </summary>
        private System.Windows.Forms.Panel panelDisclaimerDesc;
        private System.Windows.Forms.Panel panelDisclaimerDescLeft;
        private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.Panel panelCaption;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// All three radios are direct children of this control, so WinForms keeps them mutually
        /// exclusive as one group.
        /// </summary>
        private System.Windows.Forms.RadioButton radioCSV;
        private System.Windows.Forms.Label lblCSV;
        private System.Windows.Forms.RadioButton radioSQL;
        private System.Windows.Forms.Label lblSQL;
        private System.Windows.Forms.Label lblXML;
        private System.Windows.Forms.RadioButton radioXML;
        /// <summary>
        /// Holds lblCSV, the description shown under radioCSV; panel1 plays the same role for
        /// lblXML.
        /// </summary>
        private System.Windows.Forms.Panel panelAttachDesc;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// InitializeComponent must precede LoadControlSize and the text assignments, which all
        /// need the created controls.
        /// </summary>
        public ucStep1()
        {
            try
            {
                // Required designer stuff..
                InitializeComponent();

                // Load control size
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                // Set test
                lblDesc.Text = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP1_LBLDESC");
                radioSQL.Text = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP1_RADIOSQL");
                lblSQL.Text = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP1_LBLSQL");
                radioCSV.Text = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP1_RADIOCSV");
                lblCSV.Text = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP1_LBLCSV");
                radioXML.Text = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP1_RADIOXML");
                lblXML.Text = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP1_LBLXML");
            }
            catch(Exception ee)
            {
                // The exception is shown and swallowed, so the page still appears, possibly with
                // designer placeholder text.
                frmException f = new frmException(ee);
                f.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception ee)
            {
                frmException f = new frmException(ee, Folder.Component);
                f.ShowDialog();
            }
        }

        #region Wizard routines
        /// <summary>
        /// Init reports step 1 of 3 with Back disabled and Next enabled.
        /// </summary>
        public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
        {
            // Form stuff
            StepIndex = 1;
            StepCount = 3;
            // StepIndex and StepCount are assigned first because they become the caption
            // arguments; here they are "1" and "3".
            string[] args = { StepIndex.ToString(), StepCount.ToString() };
            FormCaption = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_CAPTION", args);

            // Wizard stuff
            WizardCaption = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP1_CAPTION");
            CaptionImage = picCaption.Image;
            EnableBack = false;
            EnableNext = true;

            try
            {
                // Get current type
                string Type = "";
                // TYPE, which ValidateData writes, takes precedence, so returning to this page
                // restores the user's last choice; PRESET is used only when TYPE is absent.
                if (this.ItemDataList.ValueExists("TYPE"))
                {
                    Type = ItemDataList.GetItemValueStr("TYPE", "");
                }
                else
                {
                    Type = ItemDataList.GetItemValueStr("PRESET", "");
                }

                // Update the form
                switch (Type)
                {
                    case "SQL":
                        radioSQL.Checked = true;
                        break;
                    case "CSV":
                        radioCSV.Checked = true;
                        break;
                    case "XML":
                        radioXML.Checked = true;
                        break;
                }
            }
            catch (Exception ee)
            {
                frmException f = new frmException(ee, Folder.Component);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// For example, with radioCSV checked, TYPE becomes "CSV" and the method returns true.
        /// </summary>
        public override bool ValidateData(bool ShowMessages)
        {
            try
            {
                // SQL radio
                if (radioSQL.Checked)
                {
                    ItemDataList.UpdateItem("TYPE", "SQL");
                }

                // Text radio
                else if (radioCSV.Checked)
                {
                    ItemDataList.UpdateItem("TYPE", "CSV");
                }

                // XML radio
                else if (radioXML.Checked)
                {
                    ItemDataList.UpdateItem("TYPE", "XML");
                }

                // None of the radios are selected.
                else if (!radioCSV.Checked && !radioSQL.Checked && !radioXML.Checked)
                {
                    if (ShowMessages)
                    {
                        MessageBox.Show(this, ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP1_VALIDATION_NOITEMSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Returning false keeps the user on this page; the message box appears only
                    // when ShowMessages is true.
                    return false;
                }
            }
            catch (Exception ee)
            {
                // After an exception the dialog is shown and the method still returns true, so
                // navigation continues.
                frmException f = new frmException(ee, Folder.Component);
                f.ShowDialog();
            }
            return true;
        }

        /// <summary>
        /// CSV and XML share one next page; any state other than radioSQL checked, including none
        /// checked, leads to ucStep2_CSVXML.
        /// </summary>
        public override Components.BaseUCWizard GetNextStep()
        {
            try
            {
                // SQL wizard
                if (radioSQL.Checked)
                {
                    return new ucStep2_SQL();
                }
                else
                {
                    return new ucStep2_CSVXML();
                }
            }
            catch (Exception ee)
            {
                frmException f = new frmException(ee, Folder.Component);
                f.ShowDialog();
            }
            // Returns null only when constructing the next page throws.
            return null;
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1));
			this.radioCSV = new System.Windows.Forms.RadioButton();
			this.panelAttachDesc = new System.Windows.Forms.Panel();
			this.lblCSV = new System.Windows.Forms.Label();
			this.panelTagDescLeft = new System.Windows.Forms.Panel();
			this.radioSQL = new System.Windows.Forms.RadioButton();
			this.panelDisclaimerDesc = new System.Windows.Forms.Panel();
			this.lblSQL = new System.Windows.Forms.Label();
			this.panelDisclaimerDescLeft = new System.Windows.Forms.Panel();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblXML = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioXML = new System.Windows.Forms.RadioButton();
			this.panelAttachDesc.SuspendLayout();
			this.panelDisclaimerDesc.SuspendLayout();
			this.panelCaption.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioCSV
			// 
			this.radioCSV.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioCSV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioCSV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioCSV.Location = new System.Drawing.Point(0, 84);
			this.radioCSV.Name = "radioCSV";
			this.radioCSV.Size = new System.Drawing.Size(464, 20);
			this.radioCSV.TabIndex = 1;
			this.radioCSV.Text = "PP30_FILTERS_WIZARD_STEP1_RADIOATTACH";
			// 
			// panelAttachDesc
			// 
			this.panelAttachDesc.Controls.Add(this.lblCSV);
			this.panelAttachDesc.Controls.Add(this.panelTagDescLeft);
			this.panelAttachDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAttachDesc.Location = new System.Drawing.Point(0, 104);
			this.panelAttachDesc.Name = "panelAttachDesc";
			this.panelAttachDesc.Size = new System.Drawing.Size(464, 32);
			this.panelAttachDesc.TabIndex = 3;
			// 
			// lblCSV
			// 
			this.lblCSV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCSV.Location = new System.Drawing.Point(12, 0);
			this.lblCSV.Name = "lblCSV";
			this.lblCSV.Size = new System.Drawing.Size(452, 32);
			this.lblCSV.TabIndex = 1;
			this.lblCSV.Text = "PP30_FILTERS_WIZARD_STEP1_LBLATTACHDESC";
			// 
			// panelTagDescLeft
			// 
			this.panelTagDescLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelTagDescLeft.Location = new System.Drawing.Point(0, 0);
			this.panelTagDescLeft.Name = "panelTagDescLeft";
			this.panelTagDescLeft.Size = new System.Drawing.Size(12, 32);
			this.panelTagDescLeft.TabIndex = 0;
			// 
			// radioSQL
			// 
			this.radioSQL.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioSQL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioSQL.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioSQL.Location = new System.Drawing.Point(0, 32);
			this.radioSQL.Name = "radioSQL";
			this.radioSQL.Size = new System.Drawing.Size(464, 20);
			this.radioSQL.TabIndex = 0;
			this.radioSQL.Text = "PP30_FILTERS_WIZARD_STEP1_radioXML";
			// 
			// panelDisclaimerDesc
			// 
			this.panelDisclaimerDesc.Controls.Add(this.lblSQL);
			this.panelDisclaimerDesc.Controls.Add(this.panelDisclaimerDescLeft);
			this.panelDisclaimerDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDisclaimerDesc.Location = new System.Drawing.Point(0, 52);
			this.panelDisclaimerDesc.Name = "panelDisclaimerDesc";
			this.panelDisclaimerDesc.Size = new System.Drawing.Size(464, 32);
			this.panelDisclaimerDesc.TabIndex = 5;
			// 
			// lblSQL
			// 
			this.lblSQL.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSQL.Location = new System.Drawing.Point(12, 0);
			this.lblSQL.Name = "lblSQL";
			this.lblSQL.Size = new System.Drawing.Size(452, 32);
			this.lblSQL.TabIndex = 1;
			this.lblSQL.Text = "PP30_FILTERS_WIZARD_STEP1_lblXMLDESC";
			// 
			// panelDisclaimerDescLeft
			// 
			this.panelDisclaimerDescLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelDisclaimerDescLeft.Location = new System.Drawing.Point(0, 0);
			this.panelDisclaimerDescLeft.Name = "panelDisclaimerDescLeft";
			this.panelDisclaimerDescLeft.Size = new System.Drawing.Size(12, 32);
			this.panelDisclaimerDescLeft.TabIndex = 0;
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
			this.panelCaption.Size = new System.Drawing.Size(464, 32);
			this.panelCaption.TabIndex = 8;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(464, 32);
			this.lblDesc.TabIndex = 8;
			this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblXML);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 156);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(464, 32);
			this.panel1.TabIndex = 10;
			// 
			// lblXML
			// 
			this.lblXML.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblXML.Location = new System.Drawing.Point(12, 0);
			this.lblXML.Name = "lblXML";
			this.lblXML.Size = new System.Drawing.Size(452, 32);
			this.lblXML.TabIndex = 1;
			this.lblXML.Text = "PP30_FILTERS_WIZARD_STEP1_LBLATTACHDESC";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(12, 32);
			this.panel2.TabIndex = 0;
			// 
			// radioXML
			// 
			this.radioXML.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioXML.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioXML.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioXML.Location = new System.Drawing.Point(0, 136);
			this.radioXML.Name = "radioXML";
			this.radioXML.Size = new System.Drawing.Size(464, 20);
			this.radioXML.TabIndex = 9;
			this.radioXML.Text = "PP30_FILTERS_WIZARD_STEP1_RADIOATTACH";
			// 
			// ucStep1
			// 
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.radioXML);
			this.Controls.Add(this.panelAttachDesc);
			this.Controls.Add(this.radioCSV);
			this.Controls.Add(this.panelDisclaimerDesc);
			this.Controls.Add(this.radioSQL);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep1";
			this.Size = new System.Drawing.Size(464, 304);
			this.panelAttachDesc.ResumeLayout(false);
			this.panelDisclaimerDesc.ResumeLayout(false);
			this.panelCaption.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion

    }
}
