/*
 * A wizard page, step 3 of 4, where each of three actions (deliver, move, delete) can get a
 * confirmation message with its own text. Init reads the three flags and texts from the base
 * class's ItemDataList, using false and localized default texts when nothing is stored.
 * ValidateData writes all six values back and then checks that no enabled option has empty text.
 * The CheckedChanged handlers keep each text box enabled only while its checkbox is checked. Most
 * methods catch exceptions and show them in an frmException dialog instead of rethrowing.
 */
#region using

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

#endregion

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep3 : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.CheckBox chkDeliver;
		private System.Windows.Forms.TextBox txtDeliver;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.CheckBox chkMove;
		private System.Windows.Forms.TextBox txtMove;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.CheckBox chkDelete;
		private System.Windows.Forms.TextBox txtDelete;
		private System.Windows.Forms.Label lblDesc;
		private System.ComponentModel.Container components = null;
		
		public ucStep3()
		{
			try
			{
				InitializeComponent();

				// Paired with the SaveControlSize call in Dispose; both are given the executing
				// assembly and this control.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
				// The localized strings replace the placeholder texts set in InitializeComponent,
				// so these assignments must come after it.
				this.lblDesc.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP3_LBLDESC");
				this.chkDeliver.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP3_CHKDELIVER");
				this.chkMove.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP3_CHKMOVE");
				this.chkDelete.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP3_CHKDELETE");
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					// Runs only on an explicit dispose, before base.Dispose, while the control
					// still exists.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex, base.Folder.Component);
				frmEx.ShowDialog();
			}
		}

		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// The caption resource gets these numbers as format arguments, here "3" and "4".
			StepIndex = 3;
			StepCount = 4;

			string[] asNames = new string[2];
			asNames[0] = StepIndex.ToString();
			asNames[1] = StepCount.ToString();
			FormCaption = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_CAPTION", asNames);
			WizardCaption = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP3_CAPTION");
			CaptionImage = this.picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			try 
			{
				// Initialize content data
				this.chkDeliver.Checked = base.ItemDataList.GetItemValueBool("DELIVER_CONFIRM", false);
				// Setting Checked to true above raises CheckedChanged, which enables the text box
				// that the designer leaves disabled; a stored false leaves it disabled. The
				// default text is used only when no DELIVER_MESSAGE value is stored.
				this.txtDeliver.Text = base.ItemDataList.GetItemValueStr("DELIVER_MESSAGE", ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP3_TXTDELIVER_DEFAULT"));

                this.chkMove.Checked = base.ItemDataList.GetItemValueBool("MOVE_CONFIRM", false);
                this.txtMove.Text = base.ItemDataList.GetItemValueStr("MOVE_MESSAGE", ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP3_TXTMOVE_DEFAULT"));

                this.chkDelete.Checked = base.ItemDataList.GetItemValueBool("DELETE_CONFIRM", false);
                this.txtDelete.Text = base.ItemDataList.GetItemValueStr("DELETE_MESSAGE", ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP3_TXTDELETE_DEFAULT"));

                // In properties mode the caption panel, with the description label and the hidden
                // image, is hidden.
                if (base.PropertiesMode)
                {
                    panelCaption.Visible = false;
                }
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex, base.Folder.Component);
				frmEx.ShowDialog();
			}
		}

        /// <summary>
        /// All six values are saved before any check, so the edited values stay in ItemDataList
        /// even when validation fails. The checks run in the order deliver, move, delete, and the
        /// first failure returns false. The message box appears only when ShowMessages is true. If
        /// an exception is caught, it is reported and the method still returns true.
        /// </summary>
        public override bool ValidateData(bool ShowMessages)
        {
            try
            {
                // Save content data
                base.ItemDataList.UpdateItem("DELIVER_CONFIRM", this.chkDeliver.Checked);
                base.ItemDataList.UpdateItem("DELIVER_MESSAGE", this.txtDeliver.Text);

                base.ItemDataList.UpdateItem("MOVE_CONFIRM", this.chkMove.Checked);
                base.ItemDataList.UpdateItem("MOVE_MESSAGE", this.txtMove.Text);

                base.ItemDataList.UpdateItem("DELETE_CONFIRM", this.chkDelete.Checked);
                base.ItemDataList.UpdateItem("DELETE_MESSAGE", this.txtDelete.Text);

                // Empty text fails only when its option is checked. For example, chkDeliver
                // checked with txtDeliver "" returns false, but unchecked with "" passes.
                if (this.chkDeliver.Checked &&
                    this.txtDeliver.Text.Length == 0)
                {
                    if (ShowMessages)
                    {
                        MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP3_ERR_NODELIVERTEXT"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return false;
                }
                if (this.chkMove.Checked &&
                    this.txtMove.Text.Length == 0)
                {
                    if (ShowMessages)
                    {
                        MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP3_ERR_NOMOVETEXT"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return false;
                }
                if (this.chkDelete.Checked &&
                    this.txtDelete.Text.Length == 0)
                {
                    if (ShowMessages)
                    {
                        MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP3_ERR_NODELETETEXT"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                frmException frmEx = new frmException(ex, base.Folder.Component);
                frmEx.ShowDialog();
            }

            return true;
        }

		/// <summary>
		/// Each call builds a new ucStep2 page. The method returns null only if an exception
		/// escapes that construction.
		/// </summary>
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				return new ucStep2();
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex, base.Folder.Component);
				frmEx.ShowDialog();
			}
			
			return null;
		}

		/// <summary>
		/// As with GetPrevStep, a new ucStep4 is created on each call, and null is returned only
		/// after a caught exception.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				return new ucStep4();
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex, base.Folder.Component);
				frmEx.ShowDialog();
			}
			
			return null;
		}

        /// <summary>
        /// Checking the box moves the focus into the text and selects all of it, so typing replaces
        /// the current text. Unchecking only disables the box and keeps its text, which
        /// ValidateData still saves.
        /// </summary>
        private void chkDeliver_CheckedChanged(object sender, System.EventArgs e)
        {
            txtDeliver.Enabled = chkDeliver.Checked;
            if (txtDeliver.Enabled)
            {
                txtDeliver.Focus();
                txtDeliver.SelectAll();
            }
        }

        /// <summary>
        /// Works the same way as chkDeliver_CheckedChanged for the move confirmation.
        /// </summary>
        private void chkMove_CheckedChanged(object sender, System.EventArgs e)
        {
            txtMove.Enabled = chkMove.Checked;
            if (txtMove.Enabled)
            {
                txtMove.Focus();
                txtMove.SelectAll();
            }
        }

        /// <summary>
        /// Works the same way as chkDeliver_CheckedChanged for the delete confirmation.
        /// </summary>
        private void chkDelete_CheckedChanged(object sender, System.EventArgs e)
        {
            txtDelete.Enabled = chkDelete.Checked;
            if (txtDelete.Enabled)
            {
                txtDelete.Focus();
                txtDelete.SelectAll();
            }
        }

        #region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep3));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.chkDeliver = new System.Windows.Forms.CheckBox();
			this.txtDeliver = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.chkMove = new System.Windows.Forms.CheckBox();
			this.txtMove = new System.Windows.Forms.TextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.chkDelete = new System.Windows.Forms.CheckBox();
			this.txtDelete = new System.Windows.Forms.TextBox();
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
			this.panelCaption.Size = new System.Drawing.Size(528, 32);
			this.panelCaption.TabIndex = 8;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(528, 32);
			this.lblDesc.TabIndex = 8;
			this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
			// 
			// chkDeliver
			// 
			this.chkDeliver.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkDeliver.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkDeliver.Location = new System.Drawing.Point(0, 32);
			this.chkDeliver.Name = "chkDeliver";
			this.chkDeliver.Size = new System.Drawing.Size(528, 21);
			this.chkDeliver.TabIndex = 9;
			this.chkDeliver.Text = "show this confirmation message before delivering a message:";
			this.chkDeliver.CheckedChanged += new System.EventHandler(this.chkDeliver_CheckedChanged);
			// 
			// txtDeliver
			// 
			this.txtDeliver.AcceptsReturn = true;
			this.txtDeliver.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtDeliver.Enabled = false;
			this.txtDeliver.Location = new System.Drawing.Point(0, 53);
			this.txtDeliver.MaxLength = 499;
			this.txtDeliver.Multiline = true;
			this.txtDeliver.Name = "txtDeliver";
			this.txtDeliver.Size = new System.Drawing.Size(528, 51);
			this.txtDeliver.TabIndex = 10;
			this.txtDeliver.Text = "";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 104);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(528, 4);
			this.panel1.TabIndex = 11;
			// 
			// chkMove
			// 
			this.chkMove.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkMove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkMove.Location = new System.Drawing.Point(0, 108);
			this.chkMove.Name = "chkMove";
			this.chkMove.Size = new System.Drawing.Size(528, 21);
			this.chkMove.TabIndex = 12;
			this.chkMove.Text = "show this confirmation message before moving a message:";
			this.chkMove.CheckedChanged += new System.EventHandler(this.chkMove_CheckedChanged);
			// 
			// txtMove
			// 
			this.txtMove.AcceptsReturn = true;
			this.txtMove.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtMove.Enabled = false;
			this.txtMove.Location = new System.Drawing.Point(0, 129);
			this.txtMove.MaxLength = 499;
			this.txtMove.Multiline = true;
			this.txtMove.Name = "txtMove";
			this.txtMove.Size = new System.Drawing.Size(528, 51);
			this.txtMove.TabIndex = 13;
			this.txtMove.Text = "";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 180);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(528, 4);
			this.panel2.TabIndex = 14;
			// 
			// chkDelete
			// 
			this.chkDelete.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkDelete.Location = new System.Drawing.Point(0, 184);
			this.chkDelete.Name = "chkDelete";
			this.chkDelete.Size = new System.Drawing.Size(528, 21);
			this.chkDelete.TabIndex = 15;
			this.chkDelete.Text = "show this confirmation message before deleting a message:";
			this.chkDelete.CheckedChanged += new System.EventHandler(this.chkDelete_CheckedChanged);
			// 
			// txtDelete
			// 
			this.txtDelete.AcceptsReturn = true;
			this.txtDelete.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtDelete.Enabled = false;
			this.txtDelete.Location = new System.Drawing.Point(0, 205);
			this.txtDelete.MaxLength = 499;
			this.txtDelete.Multiline = true;
			this.txtDelete.Name = "txtDelete";
			this.txtDelete.Size = new System.Drawing.Size(528, 51);
			this.txtDelete.TabIndex = 16;
			this.txtDelete.Text = "";
			// 
			// ucStep3
			// 
			this.Controls.Add(this.txtDelete);
			this.Controls.Add(this.chkDelete);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.txtMove);
			this.Controls.Add(this.chkMove);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.txtDeliver);
			this.Controls.Add(this.chkDeliver);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep3";
			this.Size = new System.Drawing.Size(528, 328);
			this.panelCaption.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
