/*
 * A WinForms rule-editor control for a message-size condition: a comparison (greater than, less
 * than, between, not between), one or two sizes, and a kb or mb unit for each. SetData parses a
 * stored string such as ">kb100" or "&kb10|mb5" into the controls, and GetData builds the same
 * format back, plus a readable description. ValidateSelection checks that a range is in order. The
 * second size row is enabled only for the two range comparisons; both SetData and the
 * SelectedIndexChanged handler keep this in step. Control sizes are loaded at construction and
 * saved on dispose through LayoutUtils.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using QuariTo.PolicyPatrol.EmailProcessing;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucCondMsgSize : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCategory;
        private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.Panel panelOptions;
        private System.Windows.Forms.Panel panelOptionsTop;
        private System.Windows.Forms.Panel panelSize1;
        private System.Windows.Forms.Label lblFileSize;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panelSize2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox comboExpression1;
        private System.Windows.Forms.NumericUpDown txtSize1;
        private System.Windows.Forms.ComboBox comboUnit1;
        private System.Windows.Forms.ComboBox comboUnit2;
        private System.Windows.Forms.NumericUpDown txtSize2;
        private System.Windows.Forms.Label lblAnd;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		// Holds reference to the condition instance that created the UI
		private BaseCondition		Condition = null;

		public ucCondMsgSize(BaseCondition condition)
		{
			try
			{
				InitializeComponent();
				// Restores the size that Dispose stored with SaveControlSize.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				Condition = condition;

				lblFileSize.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFSIZE_LBLFILESIZEIS");
				
				// Replaces the designer items in place with localized text, so the order must stay
				// greater, less, between, not between: SetData and GetData map indexes 0 to 3 to
				// the prefixes ">", "<", "&" and "!".
				comboExpression1.Items[0] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_GREATERTHAN");
				comboExpression1.Items[1] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_LESSTHAN");
                comboExpression1.Items[2] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_BETWEEN");
                comboExpression1.Items[3] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_NOTBETWEEN");
				// These localized unit texts are written into the Data string by GetData and
				// matched by SetData, which reads exactly two characters for the unit.
				comboUnit1.Items[0] = ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_KB");
				comboUnit1.Items[1] = ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB");
                lblAnd.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFSIZE_LBLAND");			
				comboUnit2.Items[0] = ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_KB");
				comboUnit2.Items[1] = ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB");
			}
			catch (System.Exception ex)
			{
				// Exceptions are shown in a dialog rather than rethrown, so the control can still
				// be created with only part of its text localized.
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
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
					// Sizes are saved before the child components are disposed.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (System.Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}

		public override Image CaptionImage
		{
			get
			{
				return picCaption.Image;
			}
		}
		
		public override Image CategoryImage
		{
			get
			{
				return picCategory.Image;
			}
		}

		/// <summary>
		/// A fixed minimum of 360 by 200 pixels, whatever size the designer gives.
		/// </summary>
		public override Size MinimumSize
		{
			get 
			{
				return new Size(360, 200);
			}
		}
		
		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				// Resets every control first, so empty Data or an unknown first character leaves
				// greater than, 0 and the first unit.
				comboExpression1.SelectedIndex = 0;
                txtSize1.Value = 0;
				comboUnit1.SelectedIndex = 0;
                txtSize2.Value = 0;
				comboUnit2.SelectedIndex = 0;
				// Setting SelectedIndex to 2 or 3 below changes the index and fires
				// comboExpression1_SelectedIndexChanged, which enables this row again.
				panelSize2.Enabled = false;
				
				if (Data.Length > 0)
				{
					string[] arrayRange = null;
					
					switch (Data.Substring(0, 1))
					{
						case ">":
                            comboExpression1.SelectedIndex = 0;
                            // For "&mb10|kb500" the split gives "&mb10" and "kb500". Characters 1
                            // and 2 ("mb") are compared with the localized MB text to pick unit
                            // index 1, and Substring(3) gives 10. In the second part, Substring(0,
                            // 2) is the unit and Substring(2) gives 500.
                            arrayRange = Data.Split("|".ToCharArray());
                            comboUnit1.SelectedIndex = (arrayRange[0].Substring(1, 2).Equals(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB"))) ? 1 : 0;
                            // A number above the Maximum of 99999, or one that is not numeric,
                            // throws here, and the catch below reports it.
                            txtSize1.Value = Convert.ToInt32(arrayRange[0].Substring(3));
                            break;
						case "<":
							comboExpression1.SelectedIndex = 1;
							arrayRange = Data.Split("|".ToCharArray());
							comboUnit1.SelectedIndex = (arrayRange[0].Substring(1, 2).Equals(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB"))) ? 1 : 0;		
							txtSize1.Value = Convert.ToInt32(arrayRange[0].Substring(3));
							break;
						case "&":
							comboExpression1.SelectedIndex = 2;
                            arrayRange = Data.Split("|".ToCharArray());
                            comboUnit1.SelectedIndex = (arrayRange[0].Substring(1, 2).Equals(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB"))) ? 1 : 0; 
                            txtSize1.Value = Convert.ToInt32(arrayRange[0].Substring(3));
                            comboUnit2.SelectedIndex = arrayRange[1].Substring(0, 2).Equals(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB")) ? 1 : 0;
                            txtSize2.Value = Convert.ToInt32(arrayRange[1].Substring(2));
                            break;
						case "!":
                            comboExpression1.SelectedIndex = 3;
                            arrayRange = Data.Split("|".ToCharArray());
                            comboUnit1.SelectedIndex = (arrayRange[0].Substring(1, 2).Equals(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB"))) ? 1 : 0;
                            txtSize1.Value = Convert.ToInt32(arrayRange[0].Substring(3));
							comboUnit2.SelectedIndex = arrayRange[1].Substring(0, 2).Equals(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB")) ? 1 : 0;									
							txtSize2.Value = Convert.ToInt32(arrayRange[1].Substring(2));
							break;
					}
				}
			}
			catch (System.Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// The out values start empty, so an index of -1 or an exception returns empty strings.
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";

			try
			{
				switch (comboExpression1.SelectedIndex)
				{
					// ">"
					case 0:			
                        // The unit comes before the number in Data but after it in Description.
                        // With greater than, kb and 100 this gives ">kb100" and "greater than 100
                        // kb".
                        Data = ">" + comboUnit1.Text + txtSize1.Value;
                        Description = comboExpression1.Text + " " + txtSize1.Value + " " + comboUnit1.Text;
                        break;
					// "<"
					case 1:
						Data = "<" + comboUnit1.Text + txtSize1.Value;
                        Description = comboExpression1.Text + " " + txtSize1.Value + " " + comboUnit1.Text;
						break;
					// "&"
					case 2:					
						// The two bounds are joined with "|", which is the separator SetData
						// splits on.
						Data = "&" + comboUnit1.Text + txtSize1.Value + "|" + comboUnit2.Text + txtSize2.Value;
						Description = comboExpression1.Text + " " + txtSize1.Value + " " + comboUnit1.Text + " " + lblAnd.Text + " " + txtSize2.Value + " " + comboUnit2.Text;
						break;
					// "!"
					case 3:
						Data = "!" + comboUnit1.Text + txtSize1.Value + "|" + comboUnit2.Text	+ txtSize2.Value;
						Description = comboExpression1.Text + " " + txtSize1.Value + " " + comboUnit1.Text + " " + lblAnd.Text + " " + txtSize2.Value + " " + comboUnit2.Text;									
						break;
				}
			}
			catch (System.Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// Only the range comparisons (index 2 or 3) are checked. Both sizes are turned into kb,
		/// with mb multiplied by 1024, so mixed units compare: 2 mb is 2048, so a lower bound of 2
		/// mb and an upper bound of 1500 kb fail.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				//-------------------------------------------------------------
				// Check if selected value is a range or a specific value
				if (comboExpression1.SelectedIndex > 1)
				{
					// Check if bottom value of range is smaller than top value
                    int iSize1 = Convert.ToInt32(txtSize1.Value) * (comboUnit1.SelectedIndex == 0 ? 1 : 1024);
                    int iSize2 = Convert.ToInt32(txtSize2.Value) * (comboUnit2.SelectedIndex == 0 ? 1 : 1024);

					if (iSize2 < iSize1)
					{
                        if (ShowMessage)
                            MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFSIZE_VALIDATION_SIZE1LARGERTHANSIZE2"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
				}
			}
			catch (System.Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
			// Also reached after a caught exception, so an error still counts as a valid
			// selection.
			return true;
		}
		
		private void ucCondFileSize_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// The size rows are docked below panelOptionsTop, so this height pushes them down.
				// With a panelOptions height of 280 the spacer becomes 117.
				panelOptionsTop.Height = (panelOptions.Height / 2) - 23; 
			}
			catch (System.Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}

		private void comboExpression1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The second size and unit apply only to between and not between.
				panelSize2.Enabled = comboExpression1.SelectedIndex > 1;
			}
			catch (System.Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}		
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondMsgSize));
            this.panelSize2 = new System.Windows.Forms.Panel();
            this.comboUnit2 = new System.Windows.Forms.ComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtSize2 = new System.Windows.Forms.NumericUpDown();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblAnd = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelSize1 = new System.Windows.Forms.Panel();
            this.comboUnit1 = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtSize1 = new System.Windows.Forms.NumericUpDown();
            this.panel2 = new System.Windows.Forms.Panel();
            this.comboExpression1 = new System.Windows.Forms.ComboBox();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.panelOptionsTop = new System.Windows.Forms.Panel();
            this.panelOptions = new System.Windows.Forms.Panel();
            this.picCategory = new System.Windows.Forms.PictureBox();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelSize2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSize2)).BeginInit();
            this.panelSize1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSize1)).BeginInit();
            this.panelOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSize2
            // 
            this.panelSize2.Controls.Add(this.comboUnit2);
            this.panelSize2.Controls.Add(this.panel5);
            this.panelSize2.Controls.Add(this.txtSize2);
            this.panelSize2.Controls.Add(this.panel6);
            this.panelSize2.Controls.Add(this.lblAnd);
            this.panelSize2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSize2.Location = new System.Drawing.Point(0, 45);
            this.panelSize2.Name = "panelSize2";
            this.panelSize2.Size = new System.Drawing.Size(348, 21);
            this.panelSize2.TabIndex = 1;
            // 
            // comboUnit2
            // 
            this.comboUnit2.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboUnit2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUnit2.Items.AddRange(new object[] {
            "kb",
            "mb"});
            this.comboUnit2.Location = new System.Drawing.Point(284, 0);
            this.comboUnit2.Name = "comboUnit2";
            this.comboUnit2.Size = new System.Drawing.Size(48, 21);
            this.comboUnit2.TabIndex = 5;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(280, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(4, 21);
            this.panel5.TabIndex = 4;
            // 
            // txtSize2
            // 
            this.txtSize2.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtSize2.Location = new System.Drawing.Point(212, 0);
            this.txtSize2.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.txtSize2.Name = "txtSize2";
            this.txtSize2.Size = new System.Drawing.Size(68, 20);
            this.txtSize2.TabIndex = 3;
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(208, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(4, 21);
            this.panel6.TabIndex = 2;
            // 
            // lblAnd
            // 
            this.lblAnd.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAnd.Location = new System.Drawing.Point(0, 0);
            this.lblAnd.Name = "lblAnd";
            this.lblAnd.Size = new System.Drawing.Size(208, 21);
            this.lblAnd.TabIndex = 0;
            this.lblAnd.Text = "and";
            this.lblAnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(348, 4);
            this.panel1.TabIndex = 3;
            // 
            // panelSize1
            // 
            this.panelSize1.Controls.Add(this.comboUnit1);
            this.panelSize1.Controls.Add(this.panel3);
            this.panelSize1.Controls.Add(this.txtSize1);
            this.panelSize1.Controls.Add(this.panel2);
            this.panelSize1.Controls.Add(this.comboExpression1);
            this.panelSize1.Controls.Add(this.lblFileSize);
            this.panelSize1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSize1.Location = new System.Drawing.Point(0, 20);
            this.panelSize1.Name = "panelSize1";
            this.panelSize1.Size = new System.Drawing.Size(348, 21);
            this.panelSize1.TabIndex = 0;
            // 
            // comboUnit1
            // 
            this.comboUnit1.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboUnit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUnit1.Items.AddRange(new object[] {
            "kb",
            "mb"});
            this.comboUnit1.Location = new System.Drawing.Point(284, 0);
            this.comboUnit1.Name = "comboUnit1";
            this.comboUnit1.Size = new System.Drawing.Size(48, 21);
            this.comboUnit1.TabIndex = 5;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(280, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(4, 21);
            this.panel3.TabIndex = 4;
            // 
            // txtSize1
            // 
            this.txtSize1.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtSize1.Location = new System.Drawing.Point(212, 0);
            this.txtSize1.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.txtSize1.Name = "txtSize1";
            this.txtSize1.Size = new System.Drawing.Size(68, 20);
            this.txtSize1.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(208, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(4, 21);
            this.panel2.TabIndex = 2;
            // 
            // comboExpression1
            // 
            this.comboExpression1.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboExpression1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboExpression1.Items.AddRange(new object[] {
            "greater than",
            "less than",
            "between",
            "not between"});
            this.comboExpression1.Location = new System.Drawing.Point(96, 0);
            this.comboExpression1.Name = "comboExpression1";
            this.comboExpression1.Size = new System.Drawing.Size(112, 21);
            this.comboExpression1.TabIndex = 1;
            this.comboExpression1.SelectedIndexChanged += new System.EventHandler(this.comboExpression1_SelectedIndexChanged);
            // 
            // lblFileSize
            // 
            this.lblFileSize.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFileSize.Location = new System.Drawing.Point(0, 0);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(96, 21);
            this.lblFileSize.TabIndex = 0;
            this.lblFileSize.Text = "msg size is";
            this.lblFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelOptionsTop
            // 
            this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
            this.panelOptionsTop.Name = "panelOptionsTop";
            this.panelOptionsTop.Size = new System.Drawing.Size(348, 20);
            this.panelOptionsTop.TabIndex = 0;
            // 
            // panelOptions
            // 
            this.panelOptions.Controls.Add(this.panelSize2);
            this.panelOptions.Controls.Add(this.panel1);
            this.panelOptions.Controls.Add(this.panelSize1);
            this.panelOptions.Controls.Add(this.panelOptionsTop);
            this.panelOptions.Controls.Add(this.picCategory);
            this.panelOptions.Controls.Add(this.picCaption);
            this.panelOptions.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelOptions.Location = new System.Drawing.Point(0, 0);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size(348, 280);
            this.panelOptions.TabIndex = 18;
            // 
            // picCategory
            // 
            this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
            this.picCategory.Location = new System.Drawing.Point(20, 104);
            this.picCategory.Name = "picCategory";
            this.picCategory.Size = new System.Drawing.Size(20, 24);
            this.picCategory.TabIndex = 17;
            this.picCategory.TabStop = false;
            this.picCategory.Visible = false;
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(48, 104);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(20, 20);
            this.picCaption.TabIndex = 13;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // ucCondMsgSize
            // 
            this.Controls.Add(this.panelOptions);
            this.Name = "ucCondMsgSize";
            this.Size = new System.Drawing.Size(368, 280);
            this.Resize += new System.EventHandler(this.ucCondFileSize_Resize);
            this.panelSize2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSize2)).EndInit();
            this.panelSize1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSize1)).EndInit();
            this.panelOptions.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
