/*
 * Edits the data string of the file-count condition. The string holds a leading operator
 * character, one or two counts, and flags for counting non-inline and inline attachments. SetData
 * resets the controls and then parses such a string into them, GetData builds the string and a
 * readable description back from the controls, and ValidateSelection checks the controls before
 * they are used. The operator's list position decides its code in both directions, so indices 0 to
 * 4 map to "=", ">", "<", "&" and "!". Errors in these methods are shown in a frmException dialog
 * instead of being thrown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucCondFileCount : ucBaseRuleDialog
	{
		#region Controls
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Panel panelValue1;
		private System.Windows.Forms.Label lblNoRecipients;
		private System.Windows.Forms.ComboBox comboOperator;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.NumericUpDown txtValue1;
		private System.Windows.Forms.Panel panelValue2;
		private System.Windows.Forms.NumericUpDown txtValue2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label lblAnd;
		private System.Windows.Forms.Panel panel1;
		#endregion

		private System.Windows.Forms.CheckBox chkNonInline;
		private System.Windows.Forms.CheckBox chkInline;
		private System.ComponentModel.Container components = null;

		private BaseCondition Condition = null;

		public ucCondFileCount(BaseCondition condition)
		{
			try
			{
				InitializeComponent();

				// set control sizes
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				Condition = condition;

				lblNoRecipients.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILECOUNT_LBLFILECOUNT");//Total number of attachments
				// The localized texts replace the list entries by index, giving the order equals,
				// is greater than, is less than, is between, is not between, and SetData and
				// GetData rely on that order.
				comboOperator.Items[0] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_EQUALS");//equals
				comboOperator.Items[1] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISGREATERTHAN");//is greater than
				comboOperator.Items[2] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISLESSTHAN");//is less than
				comboOperator.Items[3] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISBETWEEN");//is between
				comboOperator.Items[4] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISNOTBETWEEN");//is not between
				lblAnd.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILECOUNT_LBLAND");//and
				chkNonInline.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILECOUNT_CHKNONINLINE");
				chkInline.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILECOUNT_CHKINLINE");
			}
			catch(Exception ex)
			{
				// Construction does not throw; any error is reported in a dialog instead.
				frmException frmex = new frmException(ex);
				frmex.ShowDialog();
			}
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// Control sizes are saved here, before the child components are released, to pair
				// with the load in the constructor.
				if( disposing )
				{
					// save control sizes
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				frmException frmex = new frmException(ex);
				frmex.ShowDialog();
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondFileCount));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.panelValue2 = new System.Windows.Forms.Panel();
			this.txtValue2 = new System.Windows.Forms.NumericUpDown();
			this.panel4 = new System.Windows.Forms.Panel();
			this.lblAnd = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelValue1 = new System.Windows.Forms.Panel();
			this.txtValue1 = new System.Windows.Forms.NumericUpDown();
			this.panel2 = new System.Windows.Forms.Panel();
			this.comboOperator = new System.Windows.Forms.ComboBox();
			this.lblNoRecipients = new System.Windows.Forms.Label();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.chkNonInline = new System.Windows.Forms.CheckBox();
			this.chkInline = new System.Windows.Forms.CheckBox();
			this.panelOptions.SuspendLayout();
			this.panelValue2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtValue2)).BeginInit();
			this.panelValue1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtValue1)).BeginInit();
			this.SuspendLayout();
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(8, 124);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(36, 128);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.Add(this.picCategory);
			this.panelOptions.Controls.Add(this.picCaption);
			this.panelOptions.Controls.Add(this.chkInline);
			this.panelOptions.Controls.Add(this.chkNonInline);
			this.panelOptions.Controls.Add(this.panelValue2);
			this.panelOptions.Controls.Add(this.panel1);
			this.panelOptions.Controls.Add(this.panelValue1);
			this.panelOptions.Controls.Add(this.panelOptionsTop);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelOptions.Location = new System.Drawing.Point(0, 0);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(348, 160);
			this.panelOptions.TabIndex = 18;
			// 
			// panelValue2
			// 
			this.panelValue2.Controls.Add(this.txtValue2);
			this.panelValue2.Controls.Add(this.panel4);
			this.panelValue2.Controls.Add(this.lblAnd);
			this.panelValue2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelValue2.Enabled = false;
			this.panelValue2.Location = new System.Drawing.Point(0, 45);
			this.panelValue2.Name = "panelValue2";
			this.panelValue2.Size = new System.Drawing.Size(348, 21);
			this.panelValue2.TabIndex = 19;
			// 
			// txtValue2
			// 
			this.txtValue2.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtValue2.Location = new System.Drawing.Point(276, 0);
			this.txtValue2.Name = "txtValue2";
			this.txtValue2.Size = new System.Drawing.Size(52, 20);
			this.txtValue2.TabIndex = 3;
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(272, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(4, 21);
			this.panel4.TabIndex = 2;
			// 
			// lblAnd
			// 
			this.lblAnd.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblAnd.Location = new System.Drawing.Point(0, 0);
			this.lblAnd.Name = "lblAnd";
			this.lblAnd.Size = new System.Drawing.Size(272, 21);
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
			this.panel1.TabIndex = 20;
			// 
			// panelValue1
			// 
			this.panelValue1.Controls.Add(this.txtValue1);
			this.panelValue1.Controls.Add(this.panel2);
			this.panelValue1.Controls.Add(this.comboOperator);
			this.panelValue1.Controls.Add(this.lblNoRecipients);
			this.panelValue1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelValue1.Location = new System.Drawing.Point(0, 20);
			this.panelValue1.Name = "panelValue1";
			this.panelValue1.Size = new System.Drawing.Size(348, 21);
			this.panelValue1.TabIndex = 18;
			// 
			// txtValue1
			// 
			this.txtValue1.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtValue1.Location = new System.Drawing.Point(276, 0);
			this.txtValue1.Name = "txtValue1";
			this.txtValue1.Size = new System.Drawing.Size(52, 20);
			this.txtValue1.TabIndex = 3;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(272, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(4, 21);
			this.panel2.TabIndex = 2;
			// 
			// comboOperator
			// 
			this.comboOperator.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboOperator.Items.AddRange(new object[] {
															   "equals",
															   "less than",
															   "greater than",
															   "between",
															   "not between"});
			this.comboOperator.Location = new System.Drawing.Point(152, 0);
			this.comboOperator.Name = "comboOperator";
			this.comboOperator.Size = new System.Drawing.Size(120, 21);
			this.comboOperator.TabIndex = 1;
			this.comboOperator.SelectedIndexChanged += new System.EventHandler(this.comboOperator_SelectedIndexChanged);
			// 
			// lblNoRecipients
			// 
			this.lblNoRecipients.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblNoRecipients.Location = new System.Drawing.Point(0, 0);
			this.lblNoRecipients.Name = "lblNoRecipients";
			this.lblNoRecipients.Size = new System.Drawing.Size(152, 21);
			this.lblNoRecipients.TabIndex = 0;
			this.lblNoRecipients.Text = "Total number of attachments";
			this.lblNoRecipients.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(348, 20);
			this.panelOptionsTop.TabIndex = 0;
			// 
			// chkNonInline
			// 
			this.chkNonInline.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkNonInline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkNonInline.Location = new System.Drawing.Point(0, 66);
			this.chkNonInline.Name = "chkNonInline";
			this.chkNonInline.Size = new System.Drawing.Size(348, 20);
			this.chkNonInline.TabIndex = 21;
			this.chkNonInline.Text = "include non-inline";
			// 
			// chkInline
			// 
			this.chkInline.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkInline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkInline.Location = new System.Drawing.Point(0, 86);
			this.chkInline.Name = "chkInline";
			this.chkInline.Size = new System.Drawing.Size(348, 20);
			this.chkInline.TabIndex = 22;
			this.chkInline.Text = "include inline";
			// 
			// ucCondFileCount
			// 
			this.Controls.Add(this.panelOptions);
			this.Name = "ucCondFileCount";
			this.Size = new System.Drawing.Size(368, 160);
			this.Resize += new System.EventHandler(this.ucCondFileSize_Resize);
			this.panelOptions.ResumeLayout(false);
			this.panelValue2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtValue2)).EndInit();
			this.panelValue1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtValue1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override System.Drawing.Image CaptionImage
		{
			get
			{
				return this.picCaption.Image;
			}
		}

		public override System.Drawing.Image CategoryImage
		{
			get
			{
				return this.picCategory.Image;
			}
		}

		public override System.Drawing.Size MinimumSize
		{
			get
			{
				// This size is larger than the designer size of 368 by 160.
				return new System.Drawing.Size(430, 240);//430,240
			}
		}

		public override void SetData(PP_Folder Folder, string Data)
		{
			string[] Tokens=null;

			try
			{
				// Defaults are set first, so empty data or an unknown leading character leaves the
				// editor at equals 0.
				comboOperator.SelectedIndex=0;
				txtValue1.Value = 0;
				txtValue2.Value = 0;
				// Empty data means a new condition, so both attachment kinds start checked.
				chkNonInline.Checked=Data.Length==0;
				chkInline.Checked=Data.Length==0;

				if (Data.Length > 0)
				{
					// The first character picks the operator. For example, "&2|5|N|I" splits into
					// "&2", "5", "N" and "I", which gives is between, 2 and 5, with both boxes
					// checked.
					switch (Data.Substring(0, 1))
					{
						case "=":
							comboOperator.SelectedIndex=0;
							Tokens = Data.Split("|".ToCharArray());
							// Tokens[0] still carries the operator character, so Substring(1)
							// drops it.
							txtValue1.Value = Convert.ToInt32(Tokens[0].Substring(1));
						break;

						case ">":
							comboOperator.SelectedIndex=1;
							Tokens = Data.Split("|".ToCharArray());
							txtValue1.Value = Convert.ToInt32(Tokens[0].Substring(1));
						break;

						case "<":
							comboOperator.SelectedIndex=2;
							Tokens = Data.Split("|".ToCharArray());
							txtValue1.Value = Convert.ToInt32(Tokens[0].Substring(1));
						break;

						case "&":
							comboOperator.SelectedIndex=3;
							Tokens = Data.Split("|".ToCharArray());
							txtValue1.Value = Convert.ToInt32(Tokens[0].Substring(1));
							// The second count has no prefix, so the whole token is used.
							txtValue2.Value = Convert.ToInt32(Tokens[1].Substring(0));
						break;

						case "!":
							comboOperator.SelectedIndex=4;
							Tokens = Data.Split("|".ToCharArray());
							txtValue1.Value = Convert.ToInt32(Tokens[0].Substring(1));
							txtValue2.Value = Convert.ToInt32(Tokens[1].Substring(0));
						break;
					}
					// For non-empty data, the boxes are set only by the "|N" and "|I" markers, so
					// a string with neither marker leaves both boxes unchecked.
					chkNonInline.Checked=Data.IndexOf("|N")!=-1;
					chkInline.Checked=Data.IndexOf("|I")!=-1;
				}
			
			}
			catch(Exception ex)
			{
				frmException frmex = new frmException(ex);
				frmex.ShowDialog();
			}
		}

		public override void GetData(out string Data, out string Description)
		{
			Data="";
			Description="";

			try
			{
				// Each case writes the operator character that SetData reads back. With no
				// selection, Data stays empty before the flags are appended.
				switch (comboOperator.SelectedIndex)
				{
					case 0:
						Data="=" + this.txtValue1.Value.ToString();
						Description = this.comboOperator.Text + " " + this.txtValue1.Value.ToString();
					break;

					case 1:
						Data=">" + this.txtValue1.Value.ToString();
						Description = this.comboOperator.Text + " " + this.txtValue1.Value.ToString();
					break;

					case 2:
						Data="<" + this.txtValue1.Value.ToString();
						Description = this.comboOperator.Text + " " + this.txtValue1.Value.ToString();
					break;
					case 3:
						// For example, 2 and 5 give "&2|5", and the description reads the operator
						// text, 2, the and label, then 5.
						Data = "&" + this.txtValue1.Value.ToString() + "|" + this.txtValue2.Value.ToString();
						Description = this.comboOperator.Text + " " + this.txtValue1.Value.ToString() + " " + this.lblAnd.Text + " " + this.txtValue2.Value.ToString();
					break;

					case 4:
						Data = "!" + this.txtValue1.Value.ToString() + "|" + this.txtValue2.Value.ToString();
						Description = this.comboOperator.Text + " " + this.txtValue1.Value.ToString() + " " + this.lblAnd.Text + " " + this.txtValue2.Value.ToString();
					break;
				}
				// The flags always follow the counts, with N before I, which matches the markers
				// SetData searches for.
				if (this.chkNonInline.Checked)
				{
					Data=Data+"|N";
				}
				if (this.chkInline.Checked)
				{
					Data=Data+"|I";
				}
			}
			catch(Exception ex)
			{
				frmException frmex = new frmException(ex);
				frmex.ShowDialog();
			}

		}

		public override bool ValidateSelection(bool ShowMessage)
		{
			// The checks run in order and stop at the first failure. ShowMessage only decides
			// whether the error box appears; it does not change the result.
			try
			{
				//validate that options are selected
				if (comboOperator.SelectedIndex == -1)
				{
					if (ShowMessage)
					{
						MessageBox.Show(this,ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILECOUNT_VALIDATION_NOOPTIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					return false;
				}
				//validate that options are selected
				if (!chkNonInline.Checked && !chkInline.Checked)
				{
					if (ShowMessage)
					{
						MessageBox.Show(this,ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILECOUNT_VALIDATION_NOTYPESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					return false;
				}
				//validate others
				if (comboOperator.SelectedIndex > 2 && txtValue1.Value > txtValue2.Value)
				{
					// Only the between operators (index above 2) compare the two counts, so 5 and
					// 3 fail while 3 and 3 pass.
					if (ShowMessage)
					{
						MessageBox.Show(this,ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILECOUNT_VALIDATION_SIZE1LARGERTHANSIZE2"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK,MessageBoxIcon.Error);//Size1 cannot be larger than Size2. Please adjust
					}
					return false;
				}

			}
			catch(Exception ex)
			{
				frmException frmex = new frmException(ex);
				frmex.ShowDialog();
			}

			// This line is reached when all checks pass, and also after an exception has been
			// shown.
			return true;
		}

		private void ucCondFileSize_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// This keeps the value rows roughly centered; a 160-pixel panel gives a 30-pixel
				// top spacer.
				panelOptionsTop.Height=panelOptions.Height/2-50;
			}
			catch(Exception ex)
			{
				frmException frmex = new frmException(ex);
				frmex.ShowDialog();
			}
		}

		private void comboOperator_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The second count can be edited only for is between and is not between.
			panelValue2.Enabled=this.comboOperator.SelectedIndex>2;
		}
	}
}
