/*
 * A WinForms control edits a numeric comparison stored as a compact string: an operator character
 * and one value ("=5", ">5", "<5"), or '&' or '!' with two values joined by '|' ("&5|7"). SetData
 * parses that string into the operator combo and the two NumericUpDown boxes, and GetData rebuilds
 * the string and a readable description from the same controls. Combo indexes 0 to 4 map to '=',
 * '>', '<', '&' and '!'. Indexes above 2 are ranges, which enable the second value row and are
 * checked by ValidateSelection. Handlers catch exceptions and show them in frmException instead of
 * passing them on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucCondRecipientCount : ucBaseRuleDialog
	{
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
		private System.ComponentModel.Container components = null;

		private BaseCondition Condition = null;

		//-----------------------------------------------------------------------------
		public ucCondRecipientCount(BaseCondition condition) 		
		{
			try{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				// Paired with SaveControlSize in Dispose, so the control's stored size is restored
				// when it is created.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				Condition = condition;

				// Globalize
				lblNoRecipients.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTCOUNT_LBLRECIPIENTCOUNT");
			
				// Combo
				comboOperator.Items[0] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_EQUALS");
				// These assignments replace the designer's item texts, and this order, with 1 as
				// greater-than and 2 as less-than, is what the SetData and GetData index mapping
				// depends on.
				comboOperator.Items[1] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISGREATERTHAN");
				comboOperator.Items[2] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISLESSTHAN");
				comboOperator.Items[3] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISBETWEEN");
				comboOperator.Items[4] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISNOTBETWEEN");
				lblAnd.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTCOUNT_LBLAND");

			}catch(Exception ex){ frmException ex1 = new frmException(ex);  ex1.ShowDialog(); }		
		}

		//-----------------------------------------------------------------------------
		protected override void Dispose( bool disposing )
		{	
			try{
				if( disposing )
				{
					// The size is saved only when disposing is true, which is also when the
					// component container is disposed.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );

			}catch(Exception ex){ frmException ex1 = new frmException(ex);  ex1.ShowDialog(); }				
		}

		//-----------------------------------------------------------------------------
		public override System.Drawing.Image CaptionImage
		{
			// The caption and category images come from picture boxes that the designer hides, so
			// they serve only as image holders.
			get{ return picCaption.Image; }
		}

		//-----------------------------------------------------------------------------
		public override System.Drawing.Image CategoryImage
		{
			get{ return picCategory.Image; }
		}

		//-----------------------------------------------------------------------------
		public override System.Drawing.Size MinimumSize
		{
			get{ return new Size(400, 220); }
		}

		//-----------------------------------------------------------------------------
		public override void SetData(PP_Folder Folder, string Data)
		{	
			try{

				// Data: =5 / >5 / <5 / &5|7 / !5|7
				string[] range = null;
				// The defaults make empty Data, or an unknown first character, show "equals 0".
				comboOperator.SelectedIndex = 0;
				txtValue1.Value = 0;
				txtValue2.Value = 0;

				if(Data.Length > 0){

					// The first character picks the operator. The rest is parsed with
					// Convert.ToInt32, which throws on non-numeric text. NumericUpDown also throws
					// when a value is outside its default range of 0 to 100. Either error is
					// caught below, and the controls may then be only partly set.
					switch(Data.Substring(0,1)){
						// =
						case "=":
							comboOperator.SelectedIndex = 0;
							txtValue1.Value = Convert.ToInt32(Data.Substring(1));
							break;

						// >
						case ">":
							comboOperator.SelectedIndex = 1;
							txtValue1.Value = Convert.ToInt32(Data.Substring(1));
							break;

						// <
						case "<":
							comboOperator.SelectedIndex = 2;
							txtValue1.Value = Convert.ToInt32(Data.Substring(1));
							break;

						// in &5|7
						case "&":
							comboOperator.SelectedIndex = 3;
							// For "&5|7" the split gives "&5" and "7". Substring(1) drops the '&'
							// to give 5, and the second part gives 7. Without a '|', reading
							// range[1] throws and the error is caught below.
							range = Data.Split(new Char[] {'|'});
							txtValue1.Value = Convert.ToInt32(range[0].Substring(1));
							txtValue2.Value = Convert.ToInt32(range[1].Substring(0));
							break;

						// not in !5|7
						case "!":
							comboOperator.SelectedIndex = 4;
							// Parses the same way as '&', so "!5|7" gives 5 and 7.
							range = Data.Split(new Char[] {'|'});
							txtValue1.Value = Convert.ToInt32(range[0].Substring(1));
							txtValue2.Value = Convert.ToInt32(range[1].Substring(0));
							break;
					}
				}
			}
			catch(Exception ex){
				frmException ex1 = new frmException(ex);  ex1.ShowDialog();
			}	
		}

		//-----------------------------------------------------------------------------
		public override void GetData(out string Data, out string Description)
		{	
			// The out values are set before the try so they are defined even after a caught
			// exception. An index of -1 leaves both empty.
			Data = "";
			Description = "";

			try{

				int idx = comboOperator.SelectedIndex;

				// =5
				if(idx == 0){
					Data = "=" + txtValue1.Value;
					Description = comboOperator.Text + " " + txtValue1.Value;
				}
				// >5
				else if(idx == 1){
					Data = ">" + txtValue1.Value;
					Description = comboOperator.Text + " " + txtValue1.Value;
				}
				// <5
				else if(idx == 2){
					Data = "<" + txtValue1.Value;
					Description = comboOperator.Text + " " + txtValue1.Value;
				}
				// &5|7
				else if(idx == 3){
					// Between 5 and 7 gives Data "&5|7" and Description made of the combo text,
					// "5", the lblAnd text and "7".
					Data = "&" + txtValue1.Value.ToString() + "|" + txtValue2.Value.ToString();
					Description = comboOperator.Text + " " + txtValue1.Value.ToString() + " " + lblAnd.Text + " " + txtValue2.Value.ToString();				
				}
				// !5|7
				else if(idx == 4){
					Data = "!" + txtValue1.Value.ToString() + "|" + txtValue2.Value.ToString();
					Description = comboOperator.Text + " " + txtValue1.Value.ToString() + " " + lblAnd.Text + " " + txtValue2.Value.ToString();				
				}
			}
			catch(Exception ex){ frmException ex1 = new frmException(ex);  ex1.ShowDialog(); }	
		}

		//-----------------------------------------------------------------------------
		public override bool ValidateSelection(bool ShowMessage)
		{	
			try{

				// Operator must have been selected
				if(comboOperator.SelectedIndex == -1){
					if(ShowMessage) MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFPRIORITY_VALIDATION_NOOPTIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}

				// Range: first value must not exceed second value
				if(comboOperator.SelectedIndex > 2 && txtValue1.Value > txtValue2.Value){
					if(ShowMessage) MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTCOUNT_VALIDATION_SIZE1LARGERTHANSIZE2"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			catch(Exception ex){
				frmException ex1 = new frmException(ex);  ex1.ShowDialog();
			}
			// This is also reached after a caught exception, so an error during the checks still
			// reports the selection as valid.
			return true;
		}

		//-----------------------------------------------------------------------------
		private void ucCondFileSize_Resize(object sender, System.EventArgs e)
		{
			try{
				// This handler is wired to the control's Resize event. It sizes the top spacer so
				// the value rows sit lower as the panel grows. For example, a panel 128 high gives
				// (128/2) - 30 = 34.
				panelOptionsTop.Height = (panelOptions.Height/2) - 30;
			}
			catch(Exception ex){ frmException ex1 = new frmException(ex);  ex1.ShowDialog(); }	
		}

		//-----------------------------------------------------------------------------
		private void comboOperator_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The second value row is enabled only for the two range operators. It starts disabled
			// in the designer.
			panelValue2.Enabled = comboOperator.SelectedIndex > 2;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Left-docked children are laid out in reverse order of adding, so in each row the
		/// last-added label sits leftmost, followed by the combo or "and" label, a 4-pixel spacer
		/// and the value box.
		/// </summary>
		private void InitializeComponent()
		{ 
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondRecipientCount));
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
			this.panelOptions.Controls.Add(this.panelValue2);
			this.panelOptions.Controls.Add(this.panel1);
			this.panelOptions.Controls.Add(this.panelValue1);
			this.panelOptions.Controls.Add(this.panelOptionsTop);
			this.panelOptions.Controls.Add(this.picCategory);
			this.panelOptions.Controls.Add(this.picCaption);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelOptions.Location = new System.Drawing.Point(0, 0);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(348, 128);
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
			this.txtValue2.Location = new System.Drawing.Point(244, 0);
			this.txtValue2.Name = "txtValue2";
			this.txtValue2.Size = new System.Drawing.Size(52, 20);
			this.txtValue2.TabIndex = 3;
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(240, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(4, 21);
			this.panel4.TabIndex = 2;
			// 
			// lblAnd
			// 
			this.lblAnd.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblAnd.Location = new System.Drawing.Point(0, 0);
			this.lblAnd.Name = "lblAnd";
			this.lblAnd.Size = new System.Drawing.Size(240, 21);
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
			this.txtValue1.Location = new System.Drawing.Point(244, 0);
			this.txtValue1.Name = "txtValue1";
			this.txtValue1.Size = new System.Drawing.Size(52, 20);
			this.txtValue1.TabIndex = 3;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(240, 0);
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
			this.comboOperator.Location = new System.Drawing.Point(120, 0);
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
			this.lblNoRecipients.Size = new System.Drawing.Size(120, 21);
			this.lblNoRecipients.TabIndex = 0;
			this.lblNoRecipients.Text = "Total recipient count";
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
			// ucCondRecipientCount
			// 
			this.Controls.Add(this.panelOptions);
			this.Name = "ucCondRecipientCount";
			this.Size = new System.Drawing.Size(368, 128);
			this.Resize += new System.EventHandler(this.ucCondFileSize_Resize);
			this.panelOptions.ResumeLayout(false);
			this.panelValue2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtValue2)).EndInit();
			this.panelValue1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtValue1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
