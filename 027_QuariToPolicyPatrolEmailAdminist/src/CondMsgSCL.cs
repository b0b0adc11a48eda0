/*
 * Defines the editor for a message SCL condition and the condition class that owns it. The editor
 * converts between a compact data string and its controls. SetData reads the string into an
 * operator and one or two numbers, GetData writes them back with a readable description, and
 * ValidateSelection checks range order before saving. Control sizes are loaded at construction and
 * saved on disposal. The condition class creates this editor lazily and passes itself in.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.UIComponents;




namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Editor for the message SCL condition.
	/// </summary>
	public class ucCondMsgSCL : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCategory;
	    private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Panel panelSize1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ComboBox comboExpression1;
		private System.Windows.Forms.Label lblFileSize;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panelSize2;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Label lblAnd;
		private System.Windows.Forms.NumericUpDown txtValue1;
		private System.Windows.Forms.NumericUpDown txtValue2;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The owning condition, stored from the constructor argument.
		/// </summary>
		private BaseCondition Condition = null;

		public ucCondMsgSCL(BaseCondition condition)
		{
			
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				
				// Restores a saved size for this control; Dispose saves it again with the matching
				// call.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				Condition = condition;

				// Set the texts
				lblFileSize.Text = ResourceUtils.GetString ("PP4_RULES_CONDITIONS_MSGSCL_LBLDATE");
				lblAnd.Text = ResourceUtils.GetString ("PP4_RULES_CONDITIONS_MSGSCL_LBLAND");

				// Item order is the contract with SetData and GetData: index 0 to 4 map to the
				// operators "=", ">", "<", "&" and "!".
				comboExpression1.Items[0] = ResourceUtils.GetString ("ALLFORMS_COMBO_RANGE_LCASE_EQUALS");
				comboExpression1.Items[1] = ResourceUtils.GetString ("ALLFORMS_COMBO_RANGE_LCASE_ISGREATERTHAN");
				comboExpression1.Items[2] = ResourceUtils.GetString ("ALLFORMS_COMBO_RANGE_LCASE_ISLESSTHAN");
				comboExpression1.Items[3] = ResourceUtils.GetString ("ALLFORMS_COMBO_RANGE_LCASE_ISBETWEEN");
				comboExpression1.Items[4] = ResourceUtils.GetString ("ALLFORMS_COMBO_RANGE_LCASE_ISNOTBETWEEN");
			}
			catch (Exception ex)
			{
				frmException form = new frmException(ex);
				form.ShowDialog();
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
					// Saves the current size before the child components go, so the next editor
					// opens at that size.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException form = new frmException(ex);
				form.ShowDialog();
			}
		}

		public override Image CaptionImage
		{
			get { return (picCaption.Image); }
		}

		public override Image CategoryImage
		{
			get { return (picCategory.Image); }
		}

		public override Size MinimumSize
		{
			// Fixed lower bound on the editor's size, independent of the designer size of 368 by
			// 128.
			get { return new Size(360, 200); }
		}

		/// <summary>
		/// Data is an operator character, the first number, and for the two range operators "|" and
		/// a second number; for example "&amp;3|7" selects index 3 with values 3 and 7. An empty
		/// string leaves the default "equals" selection.
		/// </summary>
		public override void SetData(Utils.PP_Folder Folder, string Data)
		{
			try 
			{
				// Set default
				comboExpression1.SelectedIndex = 0;

				if (Data.Length > 0)
				{
					string[] values = null; // [0] = operator and first value, [1] = second value
					switch (Data.Substring(0, 1))
					{
						case "=":
							comboExpression1.SelectedIndex = 0;
							values = Data.Split((char[])"|".ToCharArray());
							// Both spin boxes have a maximum of 9, so a stored value above that
							// makes the Value setter throw; the catch below shows it in the
							// exception dialog.
							txtValue1.Value = Convert.ToInt32(values[0].Substring(1)); 
							break;
						case ">":
							comboExpression1.SelectedIndex = 1;
							values = Data.Split((char[])"|".ToCharArray());
							txtValue1.Value = Convert.ToInt32(values[0].Substring(1)); 
							break;
						case "<":
							comboExpression1.SelectedIndex = 2;
							values = Data.Split((char[])"|".ToCharArray());
							txtValue1.Value = Convert.ToInt32(values[0].Substring(1)); 
							break;
						case "&":
							comboExpression1.SelectedIndex = 3;
							values = Data.Split((char[])"|".ToCharArray());
							txtValue1.Value = Convert.ToInt32(values[0].Substring(1)); 
							txtValue2.Value = Convert.ToInt32(values[1]); 
							break;
						case "!":
							comboExpression1.SelectedIndex = 4;
							values = Data.Split((char[])"|".ToCharArray());
							txtValue1.Value = Convert.ToInt32(values[0].Substring(1)); 
							txtValue2.Value = Convert.ToInt32(values[1]); 
							break;					
					}
				}
			}
			catch (Exception ex)
			{
				frmException form = new frmException(ex);
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Builds the inverse of SetData: for example index 4 with values 2 and 8 gives "!2|8", and
		/// the description joins the combo text, 2, the "and" label text and 8. With no selection
		/// both outputs stay empty.
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";
			Data = "";
			Description = "";
	
			try 
			{
				switch (comboExpression1.SelectedIndex)
				{
					case 0:
						Data = "=" + txtValue1.Value;
						Description = comboExpression1.Text + " " + txtValue1.Value;
						break;
					case 1:
						Data = ">" + txtValue1.Value;
						Description = comboExpression1.Text + " " + txtValue1.Value;
						break;
					case 2:
						Data = "<" + txtValue1.Value;
						Description = comboExpression1.Text + " " + txtValue1.Value;
						break;
					case 3:
						Data = "&" + txtValue1.Value + "|" + txtValue2.Value;
						Description = comboExpression1.Text + " " + txtValue1.Value + " " + lblAnd.Text + " " + txtValue2.Value; 
						break;
					case 4:
						Data = "!" + txtValue1.Value + "|" + txtValue2.Value;
						Description = comboExpression1.Text + " " + txtValue1.Value + " " + lblAnd.Text + " " + txtValue2.Value; 
						break;
						
				}
			}
			catch (Exception ex)
			{
				frmException form = new frmException(ex);
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Only the range operators (index 3 and 4) are checked: the first value must not exceed
		/// the second, so 5 and 2 fail. Any other case, or an exception, returns true.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			try 
			{
				if (comboExpression1.SelectedIndex > 2 && Convert.ToInt32(txtValue1.Value) > Convert.ToInt32(txtValue2.Value))
				{
					if (ShowMessage)
					{
						MessageBox.Show(this, ResourceUtils.GetString ("PP4_RULES_CONDITIONS_MSGSCL_VALIDATION_SIZE1LARGERTHANSIZE2") ,ResourceUtils.GetString ("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					return false;
				}
			}
			catch (Exception ex)
			{
				frmException form = new frmException(ex);
				form.ShowDialog();
			}

			return true;
		}

		#region Private Events
		#endregion

		#region Windows Form Designer generated code
		private void ucCondFileSize_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// Keeps the input rows near the vertical middle: a panel height of 128 gives a top
				// spacer of 34.
				panelOptionsTop.Height = panelOptions.Height / 2 - 30;
			}
			catch (Exception ex)
			{
				frmException form = new frmException(ex);
				form.ShowDialog();
			}
		}

		private void comboExpression1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The second value row is only editable for "is between" and "is not between",
				// matching the operators that write a second value.
				panelSize2.Enabled = (comboExpression1.SelectedIndex > 2);
			}
			catch (Exception ex)
			{
				frmException form = new frmException(ex);
				form.ShowDialog();
			}
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondMsgSCL));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.panelSize2 = new System.Windows.Forms.Panel();
			this.txtValue2 = new System.Windows.Forms.NumericUpDown();
			this.panel6 = new System.Windows.Forms.Panel();
			this.lblAnd = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelSize1 = new System.Windows.Forms.Panel();
			this.txtValue1 = new System.Windows.Forms.NumericUpDown();
			this.panel2 = new System.Windows.Forms.Panel();
			this.comboExpression1 = new System.Windows.Forms.ComboBox();
			this.lblFileSize = new System.Windows.Forms.Label();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.panelOptions.SuspendLayout();
			this.panelSize2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtValue2)).BeginInit();
			this.panelSize1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtValue1)).BeginInit();
		        this.SuspendLayout();
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(8, 92);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(36, 92);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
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
			this.panelOptions.Size = new System.Drawing.Size(348, 128);
			this.panelOptions.TabIndex = 18;
			// 
			// panelSize2
			// 
			this.panelSize2.Controls.Add(this.txtValue2);
			this.panelSize2.Controls.Add(this.panel6);
			this.panelSize2.Controls.Add(this.lblAnd);
			this.panelSize2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSize2.Location = new System.Drawing.Point(0, 45);
			this.panelSize2.Name = "panelSize2";
			this.panelSize2.Size = new System.Drawing.Size(348, 21);
			this.panelSize2.TabIndex = 20;
			// 
			// txtValue2
			// 
			this.txtValue2.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtValue2.Location = new System.Drawing.Point(236, 0);
			this.txtValue2.Maximum = new System.Decimal(new int[] {
																			  9,
																			  0,
																			  0,
																			  0});
			this.txtValue2.Name = "txtValue2";
			this.txtValue2.Size = new System.Drawing.Size(52, 20);
			this.txtValue2.TabIndex = 4;
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel6.Location = new System.Drawing.Point(232, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(4, 21);
			this.panel6.TabIndex = 2;
			// 
			// lblAnd
			// 
			this.lblAnd.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblAnd.Location = new System.Drawing.Point(0, 0);
			this.lblAnd.Name = "lblAnd";
			this.lblAnd.Size = new System.Drawing.Size(232, 21);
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
			this.panel1.TabIndex = 19;
			// 
			// panelSize1
			// 
			this.panelSize1.Controls.Add(this.txtValue1);
			this.panelSize1.Controls.Add(this.panel2);
			this.panelSize1.Controls.Add(this.comboExpression1);
			this.panelSize1.Controls.Add(this.lblFileSize);
			this.panelSize1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSize1.Location = new System.Drawing.Point(0, 20);
			this.panelSize1.Name = "panelSize1";
			this.panelSize1.Size = new System.Drawing.Size(348, 21);
			this.panelSize1.TabIndex = 18;
			// 
			// txtValue1
			// 
			this.txtValue1.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtValue1.Location = new System.Drawing.Point(236, 0);
			this.txtValue1.Maximum = new System.Decimal(new int[] {
																			  9,
																			  0,
																			  0,
																			  0});
			this.txtValue1.Name = "txtValue1";
			this.txtValue1.Size = new System.Drawing.Size(52, 20);
			this.txtValue1.TabIndex = 3;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(232, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(4, 21);
			this.panel2.TabIndex = 2;
			// 
			// comboExpression1
			// 
			this.comboExpression1.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboExpression1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboExpression1.Items.AddRange(new object[] {
																	"equals",
																	"is after",
																	"is before",
																	"is between",
																	"is not between"});
			this.comboExpression1.Location = new System.Drawing.Point(120, 0);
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
			this.lblFileSize.Size = new System.Drawing.Size(120, 21);
			this.lblFileSize.TabIndex = 0;
			this.lblFileSize.Text = "msg scl";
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
			// ucCondMsgSCL
			// 
			this.Controls.Add(this.panelOptions);
			this.Name = "ucCondMsgSCL";
			this.Size = new System.Drawing.Size(368, 128);
			this.Resize += new System.EventHandler(this.ucCondFileSize_Resize);
			this.panelOptions.ResumeLayout(false);
			this.panelSize2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtValue2)).EndInit();
			this.panelSize1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtValue1)).EndInit();
			this.ResumeLayout(false);
			#endregion
		}
	}

	/// <summary>
	/// Declares the message SCL condition, usable by general, content and file rules under an
	/// enterprise license, with ucCondMsgSCL as its editor.
	/// </summary>
	public class CondMsgSCL : BaseCondition
	{
		public CondMsgSCL()
		{
			RuleType = Utils.PP_RuleTypeExEnum.GeneralRule | Utils.PP_RuleTypeExEnum.ContentRule | Utils.PP_RuleTypeExEnum.FileRule;
            LicenseType = Utils.PP_LicenseTypeEnum.Enterprise;
			Category = Email.Administration.Resources.ResourceUtils.GetString ("PP4_RULES_CONDITIONS_CATEGORY_GENERAL");
			CondConstant = "COND_MSGSCL";
			ExceptConstant = "EX_MSGSCL";
			CondConstantNum = 62;
			ExceptConstantNum = 162;

			Name = Email.Administration.Resources.ResourceUtils.GetString ("PP4_RULES_CONDITIONS_MSGSCL_NAME");
			Desc = Email.Administration.Resources.ResourceUtils.GetString ("PP4_RULES_CONDITIONS_MSGSCL_DESC");
			UnselectedDataDesc = Email.Administration.Resources.ResourceUtils.GetString ("PP4_RULES_CONDITIONS_MSGSCL_UNSELECTED_DESC");
			SelectedDataDesc = Email.Administration.Resources.ResourceUtils.GetString ("PP4_RULES_CONDITIONS_MSGSCL_SELECTED_DESC");

			// Marks the condition as requiring a value, supplied through the editor's GetData.
			NeedData = true;
		}


		public override ucBaseRuleDialog RuleDialog
		{ 
			get
			{
				// The editor is created on first access and cached in g_rulepad, so its entered
				// values persist between reads.
				if (g_rulepad == null)
				{
					g_rulepad = new ucCondMsgSCL(this);
				}
				return g_rulepad;
			}
			set	{ base.RuleDialog = value; }
		}
	}
}
