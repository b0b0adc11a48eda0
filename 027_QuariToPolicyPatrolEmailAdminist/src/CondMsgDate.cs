/*
 * Edits a rule condition on message dates. The ucCondMsgDate control turns a stored condition
 * string into a comparison choice, one or two dates and an ignore-year flag, and turns the user's
 * choices back into that string. SetData parses the string into the controls, GetData rebuilds it
 * along with a readable description, and ValidateSelection rejects a range whose first date is
 * later than its second. CondMsgDate supplies the condition's constants, category and resource
 * texts, and creates a single editor the first time RuleDialog is read. Most of the control's
 * methods catch exceptions and show them in an frmException dialog instead of passing them on.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Resources;
using System.Reflection;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Components;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucCondMsgDate : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Panel panelSize1;
		private System.Windows.Forms.Label lblFileSize;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panelSize2;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ComboBox comboExpression1;
		private System.Windows.Forms.Label lblAnd;
		private System.Windows.Forms.CheckBox chkIgnoreYear;
		private System.Windows.Forms.DateTimePicker datetime1;
		private System.Windows.Forms.DateTimePicker datetime2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private BaseCondition Condition = null;

		public ucCondMsgDate(BaseCondition condition)
		{	
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// Restores the size saved for this control, and Dispose saves it again, so both
				// calls must use the same assembly and control.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				this.Condition = condition;

				//
				// Strings in Resources
				//
				this.lblFileSize.Text = ResourceUtils.GetString ("PP4_RULES_CONDITIONS_FRMMSGISOFDATE_LBLDATE");
				// The five designer items are replaced in place by index, so this order must stay
				// the same as the index-to-operator mapping in SetData and GetData: 0 "=", 1 ">",
				// 2 "<", 3 "&", 4 "!".
				this.comboExpression1.Items[0] = ResourceUtils.GetString ("ALLFORMS_COMBO_RANGE_LCASE_EQUALS");
				this.comboExpression1.Items[1] = ResourceUtils.GetString ("ALLFORMS_COMBO_RANGE_LCASE_ISAFTER");
				this.comboExpression1.Items[2] = ResourceUtils.GetString ("ALLFORMS_COMBO_RANGE_LCASE_ISBEFORE");
				this.comboExpression1.Items[3] = ResourceUtils.GetString ("ALLFORMS_COMBO_RANGE_LCASE_ISBETWEEN");
				this.comboExpression1.Items[4] = ResourceUtils.GetString ("ALLFORMS_COMBO_RANGE_LCASE_ISNOTBETWEEN");
				this.lblAnd.Text = ResourceUtils.GetString ("PP4_RULES_CONDITIONS_FRMMSGISOFDATE_LBLAND");
				this.chkIgnoreYear.Text = ResourceUtils.GetString ("PP4_RULES_CONDITIONS_FRMMSGISOFDATE_CHKIGNOREYEAR");
			}
			catch (Exception ex)
			{
				frmException frmex = new frmException(ex);
				frmex.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{	
				if (disposing)
				{	
					// Saves the size only on explicit disposal, before the child components are
					// released.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose();
					}
				}

				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException frmex = new frmException(ex);
				frmex.ShowDialog();
			}
		}

		public override Image CaptionImage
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

		/// <summary>
		/// Keeps the editor at least 400 by 200 pixels.
		/// </summary>
		public override Size MinimumSize 
		{ 
			get { return new Size(400, 200); }
		}

		public override void SetData (PP_Folder Folder, string Data)
		{
			string [] dates;
			try
			{
				// Resets the controls to defaults first, so empty Data, or Data with an unknown
				// first character, leaves the editor on "equals" with today's date.
				comboExpression1.SelectedIndex = 0;
				this.datetime1.Value = DateTime.Now;
				this.datetime2.Value = DateTime.Now;
				// The ignore-year marker is searched for anywhere in the string, regardless of
				// which operator comes first.
				this.chkIgnoreYear.Checked = ((Data.IndexOf("IGY") != -1) ? true : false);

				if (Data.Length > 0)
				{
					dates = null;
					// The stored form is an operator character, then a yyyyMMdd date, then "|" and
					// a second date for ranges, then an optional "|IGY". For example,
					// "&yyyyMMdd|yyyyMMdd|IGY" splits into three parts, and Substring(1) strips
					// the "&" from the first part.
					switch (Data.Substring(0,1))
					{
						case "=":
							comboExpression1.SelectedIndex = 0;
							dates = Data.Split("|".ToCharArray ());
							// With "|IGY" present, the split gives a second element that the
							// single-date cases ignore.
							datetime1.Value = MiscUtils.StrDateToDate (dates [0].Substring (1));
							break;
						case ">":
							comboExpression1.SelectedIndex = 1;
							dates = Data.Split("|".ToCharArray ());
							datetime1.Value = MiscUtils.StrDateToDate (dates [0].Substring (1));
							break;
						case "<":
							comboExpression1.SelectedIndex = 2;
							dates = Data.Split("|".ToCharArray ());
							datetime1.Value = MiscUtils.StrDateToDate (dates [0].Substring (1));
							break;
						case "&":
							comboExpression1.SelectedIndex = 3;
							dates = Data.Split("|".ToCharArray ());
							datetime1.Value = MiscUtils.StrDateToDate (dates [0].Substring (1));
							// For ranges, the second element is a bare date with no operator
							// character to strip.
							datetime2.Value = MiscUtils.StrDateToDate(dates [1]);
							break;
						case "!":
							comboExpression1.SelectedIndex = 4;
							dates = Data.Split("|".ToCharArray ());
							datetime1.Value = MiscUtils.StrDateToDate (dates [0].Substring (1));
							datetime2.Value = MiscUtils.StrDateToDate (dates [1]);
							break;
						default:
							break;
					}
				}
			}
			catch (Exception ex)
			{
				frmException frmex = new frmException(ex);
				frmex.ShowDialog();
			}
		}

		public override void GetData (out string Data, out string Description)
		{
			// The outputs start empty, so they stay empty when the combo has no selection, and
			// they may be only partly built if formatting throws.
			Data = "";
			Description = "";
			try
			{
				switch (comboExpression1.SelectedIndex)
				{
					case 0:
						// The stored date always keeps the full yyyyMMdd value. When ignore-year
						// is checked, only the description drops the year, because it uses the
						// picker's "dd/MM" custom format.
						Data = "=" + datetime1.Value.ToString (@"yyyyMMdd");
						if (chkIgnoreYear.Checked)
							Description = comboExpression1.Text + " " + datetime1.Value.ToString (datetime1.CustomFormat);
						else
							Description = comboExpression1.Text + " " + datetime1.Value.ToShortDateString ();
						break;
					case 1:
						Data = ">" + datetime1.Value.ToString (@"yyyyMMdd");
						if (chkIgnoreYear.Checked)
							Description = comboExpression1.Text + " " + datetime1.Value.ToString (datetime1.CustomFormat);
						else
							Description = comboExpression1.Text + " " + datetime1.Value.ToShortDateString ();
						break;
					case 2:
						Data = "<" + datetime1.Value.ToString (@"yyyyMMdd");
						if (chkIgnoreYear.Checked)
							Description = comboExpression1.Text + " " + datetime1.Value.ToString (datetime1.CustomFormat);
						else
							Description = comboExpression1.Text + " " + datetime1.Value.ToShortDateString ();
						break;
					case 3:
						// The range form joins both dates with "|", matching the split in SetData.
						Data = "&" + datetime1.Value.ToString (@"yyyyMMdd") +
							"|" + datetime2.Value.ToString (@"yyyyMMdd");
						if (chkIgnoreYear.Checked)
							Description = comboExpression1.Text + " " + 
								datetime1.Value.ToString (datetime1.CustomFormat) + " " + 
								lblAnd.Text + " " + 
								datetime2.Value.ToString (datetime2.CustomFormat);
						else
							Description = comboExpression1.Text + " " + datetime1.Value.ToShortDateString () + " " + 
								lblAnd.Text + " " + datetime2.Value.ToShortDateString ();
						break;
					case 4:
						Data = "!" + datetime1.Value.ToString (@"yyyyMMdd") +
							"|" + datetime2.Value.ToString (@"yyyyMMdd");
						if (chkIgnoreYear.Checked)
							Description = comboExpression1.Text + " " + 
								datetime1.Value.ToString (datetime1.CustomFormat) + " " + 
								lblAnd.Text + " " + 
								datetime2.Value.ToString (datetime2.CustomFormat);
						else
							Description = comboExpression1.Text + " " + datetime1.Value.ToShortDateString () + " " + 
								lblAnd.Text + " " + datetime2.Value.ToShortDateString ();
						break;
					default:
						break;
				}
				// Appended after the operator part so that SetData's split sees the dates first,
				// and its IndexOf still finds the marker.
				if (chkIgnoreYear.Checked)
					Data += "|IGY";
			}
			catch (Exception ex)
			{
				frmException frmex = new frmException(ex);
				frmex.ShowDialog();
			}
		}
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				// Only indexes 3 and 4 are ranges. CompareTo returning a positive value means the
				// first date is later. Equal dates pass.
				if ((comboExpression1.SelectedIndex > 2) &&
					(this.datetime1.Value.CompareTo (datetime2.Value)) > 0)
				{
					if (ShowMessage)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFDATE_VALIDATION_SIZE1LARGERTHANSIZE2"), 
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			catch (Exception ex)
			{
				frmException frmex = new frmException(ex);
				frmex.ShowDialog();
			}
		
			// Also reached after an exception has been caught and shown, so a failure in the check
			// leaves the selection valid.
			return true;
		}

		private void ucCondFileSize_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// Sizes the spacer at the top so the rows below move down as the panel grows. For
				// example, a panel height of 280 gives a spacer of 110.
				panelOptionsTop.Height = panelOptions.Height/2 - 30;
			}
			catch (Exception ex)
			{
				frmException frmex = new frmException(ex);
				frmex.ShowDialog();
			}
		}

		private void comboExpression1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The second-date row is usable only for the two range operators.
				panelSize2.Enabled = comboExpression1.SelectedIndex > 2;
			}
			catch (Exception ex)
			{
				frmException frmex = new frmException(ex);
				frmex.ShowDialog();
			}
		}

		private void chkIgnoreYear_CheckedChanged(object sender, System.EventArgs e)
		{
			// The Custom format uses the "dd/MM" pattern set in the designer, so the pickers hide
			// the year while the flag is on.
			if (chkIgnoreYear.Checked)
			{
				this.datetime1.Format = DateTimePickerFormat.Custom;
				this.datetime2.Format = DateTimePickerFormat.Custom;
			}
			else
			{
				this.datetime1.Format = DateTimePickerFormat.Short;
				this.datetime2.Format = DateTimePickerFormat.Short;
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondMsgDate));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.chkIgnoreYear = new System.Windows.Forms.CheckBox();
			this.panelSize2 = new System.Windows.Forms.Panel();
			this.datetime2 = new System.Windows.Forms.DateTimePicker();
			this.panel6 = new System.Windows.Forms.Panel();
			this.lblAnd = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelSize1 = new System.Windows.Forms.Panel();
			this.datetime1 = new System.Windows.Forms.DateTimePicker();
			this.panel2 = new System.Windows.Forms.Panel();
			this.comboExpression1 = new System.Windows.Forms.ComboBox();
			this.lblFileSize = new System.Windows.Forms.Label();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.panelOptions.SuspendLayout();
			this.panelSize2.SuspendLayout();
			this.panelSize1.SuspendLayout();
			this.SuspendLayout();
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
			// panelOptions
			// 
			this.panelOptions.Controls.Add(this.chkIgnoreYear);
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
			// chkIgnoreYear
			// 
			this.chkIgnoreYear.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkIgnoreYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkIgnoreYear.Location = new System.Drawing.Point(0, 66);
			this.chkIgnoreYear.Name = "chkIgnoreYear";
			this.chkIgnoreYear.Size = new System.Drawing.Size(348, 20);
			this.chkIgnoreYear.TabIndex = 18;
			this.chkIgnoreYear.Text = "ignore year";
			this.chkIgnoreYear.CheckedChanged += new System.EventHandler(this.chkIgnoreYear_CheckedChanged);
			// 
			// panelSize2
			// 
			this.panelSize2.Controls.Add(this.datetime2);
			this.panelSize2.Controls.Add(this.panel6);
			this.panelSize2.Controls.Add(this.lblAnd);
			this.panelSize2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSize2.Location = new System.Drawing.Point(0, 45);
			this.panelSize2.Name = "panelSize2";
			this.panelSize2.Size = new System.Drawing.Size(348, 21);
			this.panelSize2.TabIndex = 1;
			// 
			// datetime2
			// 
			this.datetime2.CustomFormat = "dd/MM";
			this.datetime2.Dock = System.Windows.Forms.DockStyle.Top;
			this.datetime2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.datetime2.Location = new System.Drawing.Point(212, 0);
			this.datetime2.Name = "datetime2";
			this.datetime2.Size = new System.Drawing.Size(136, 20);
			this.datetime2.TabIndex = 4;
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
			this.panelSize1.Controls.Add(this.datetime1);
			this.panelSize1.Controls.Add(this.panel2);
			this.panelSize1.Controls.Add(this.comboExpression1);
			this.panelSize1.Controls.Add(this.lblFileSize);
			this.panelSize1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSize1.Location = new System.Drawing.Point(0, 20);
			this.panelSize1.Name = "panelSize1";
			this.panelSize1.Size = new System.Drawing.Size(348, 21);
			this.panelSize1.TabIndex = 0;
			// 
			// datetime1
			// 
			this.datetime1.CustomFormat = "dd/MM";
			this.datetime1.Dock = System.Windows.Forms.DockStyle.Top;
			this.datetime1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.datetime1.Location = new System.Drawing.Point(212, 0);
			this.datetime1.Name = "datetime1";
			this.datetime1.Size = new System.Drawing.Size(136, 20);
			this.datetime1.TabIndex = 3;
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
																  "equals",
																  "is after",
																  "is before",
																  "is between",
																  "is not between"});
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
			this.lblFileSize.Text = "msg date";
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
			// ucCondMsgDate
			// 
			this.Controls.Add(this.panelOptions);
			this.Name = "ucCondMsgDate";
			this.Size = new System.Drawing.Size(368, 280);
			this.Resize += new System.EventHandler(this.ucCondFileSize_Resize);
			this.panelOptions.ResumeLayout(false);
			this.panelSize2.ResumeLayout(false);
			this.panelSize1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}

	public class CondMsgDate : BaseCondition
	{
		public CondMsgDate()
		{
			// The condition is offered for general, content and file rules together, combined as
			// flags.
			RuleType = PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
			LicenseType = PP_LicenseTypeEnum.Enterprise;

			Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_GENERAL");
			// The text constant and the number identify the condition, and ExceptConstant with
			// ExceptConstantNum identify its exception form.
			CondConstant = "COND_MSGDATE";
			ExceptConstant = "EX_MSGDATE";
			CondConstantNum = 16;
			ExceptConstantNum = 116;
			
			Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFDATE_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFDATE_DESC");
			
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFDATE_UNSELECTED_DESC");
			SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGISOFDATE_SELECTED_DESC");

			NeedData = true;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// Built on first access and reused after that, so all later reads share one editor
				// instance and its control state.
				if (g_rulepad == null)
				{
					g_rulepad = new ucCondMsgDate(this);
				}
				return g_rulepad;
			}
			// Assigning a dialog passes it straight to the base property.
			set { base.RuleDialog = value; }
		}
	}
}
