/*
 * Edits the settings of a rule action that decompresses archives: whether all archives are
 * unpacked or only those whose extracted size meets a KB or MB condition, and whether nested
 * archives are unpacked too. The host dialog calls SetData to parse a pipe-separated settings
 * string into the controls, ValidateSelection to check them, and GetData to write the string back.
 * The controls' state is shared through these calls, and the two event handlers enable the
 * condition and second-size panels as the user changes choices. Any exception in these methods is
 * shown in an frmException dialog instead of being raised to the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// A ucBaseRuleDialog panel whose settings string uses "R|" for recursive, "O|" for all
	/// archives, or an operator character followed by unit and size fields.
	/// </summary>
	public class ucActDecompress : ucBaseRuleDialog
	{
        private PictureBox picCaption;
        private PictureBox picCategory;
        private Panel panelOptionsTop;
        private RadioButton radioAll;
        private CheckBox chkRecursive;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private RadioButton radioOnly;
        private Panel panelOnly;
        private Panel panel6;
        private Panel panelAnd;
        private Panel panel8;
        private Panel panel9;
        private Label lblAnd;
        private Panel panel10;
        private NumericUpDown txtSize2;
        private ComboBox comboUnit2;
        private ComboBox comboUnit1;
        private ComboBox comboExpression1;
        private NumericUpDown txtSize1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Kept from the constructor argument; the methods shown never read it.
		/// </summary>
		BaseAction Action = null;

        /// <summary>
        /// Folder passed to the most recent SetData call.
        /// </summary>
        PP_Folder Folder = null;

		public ucActDecompress(BaseAction Action)
		{
			try
			{
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();

                // Restores any stored control size before the localized texts are applied.
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                this.radioAll.Text = ResourceUtils.GetString("PP4_RULES_FRMDECOMPRESSFILES_RADIOALL");
                this.radioOnly.Text = ResourceUtils.GetString("PP4_RULES_FRMDECOMPRESSFILES_RADIOONLY");
                this.lblAnd.Text = ResourceUtils.GetString("PP4_RULES_FRMDECOMPRESSFILES_LBLAND");

                // Item positions are fixed: the index chosen here is the operator that GetData
                // writes (0 '>', 1 '<', 2 '&', 3 '!') and that SetData reads back.
                this.comboExpression1.Items[0] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_GREATERTHAN");
                this.comboExpression1.Items[1] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_LESSTHAN");
                this.comboExpression1.Items[2] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_BETWEEN");
                this.comboExpression1.Items[3] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_NOTBETWEEN");

                // Index 0 is KB and 1 is MB, which ValidateSelection turns into factors of 1 and
                // 1024; the localized texts are what GetData writes into the string.
                this.comboUnit1.Items[0] = ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_KB");
                this.comboUnit1.Items[1] = ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB");
                this.comboUnit2.Items[0] = ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_KB");
                this.comboUnit2.Items[1] = ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB");

                this.chkRecursive.Text  = ResourceUtils.GetString("PP4_RULES_FRMDECOMPRESSFILES_CHKRECURSIVE");

				this.Action = Action;
			}
			catch (Exception Ex)
			{
				frmException frm = new frmException(Ex);
				frm.ShowDialog();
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
                    // Stores the current size so that a later LoadControlSize in the constructor
                    // can restore it.
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if( components != null )
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch (Exception Ex)
			{
				frmException frm = new frmException(Ex);
				frm.ShowDialog();
			}
		}

        public override Image CaptionImage
        {
            get
            {
                return this.picCaption.Image;
            }
        }

        public override Image CategoryImage
        {
            get
            {
                return this.picCategory.Image;
            }
        }

        /// <summary>
        /// Fixed minimum of 590 by 220 pixels, whatever size the designer gives.
        /// </summary>
        public override Size MinimumSize
        {
            get
            {
                return new Size(590, 220);
            }
        }

		/// <summary>
		/// Resets every control to its default and then parses Data, so an empty string leaves "all
		/// archives", "greater than", 0 KB and not recursive.
		/// </summary>
		public override void SetData(PP_Folder Folder, String Data)
		{
			try
			{
                this.Folder = Folder;

                // Radio buttons in the same container uncheck each other, so this also clears
                // radioOnly and its handler disables panelOnly.
                this.radioAll.Checked = true;

                this.comboExpression1.SelectedIndex = 0;
                this.txtSize1.Value = 0;
                this.comboUnit1.SelectedIndex = 0;
                this.txtSize2.Value = 0;
                this.comboUnit2.SelectedIndex = 0;

                // Done after the operator reset because setting SelectedIndex to an index above 1
                // later fires comboOperator_SelectedIndexChanged, which enables the panel again.
                this.panelAnd.Enabled = false;

                this.chkRecursive.Checked = false;

                if (Data.Length > 0)
                {
                    string[] Fragments = null;

                    // The recursive marker is removed before parsing so that the operator
                    // character becomes the first character.
                    if (Data.IndexOf("R|") != -1)
                    {
                        this.chkRecursive.Checked = true;
                        Data = Data.Replace("R|", "");
                    }

                    // Any "O|" means all archives, and the condition fields keep their defaults.
                    if (Data.IndexOf("O|") != -1)
                    {
                        this.radioAll.Checked = true;
                    }
                    else
                    {
                        this.radioOnly.Checked = true;

                        // The first character picks the operator; for example ">MB10" gives index
                        // 0 with unit MB (index 1) and size 10, reading the unit from characters 1
                        // to 2 and the size from character 3 on.
                        switch (Data.Substring(0, 1))
                        {
                            case ">":

                                this.comboExpression1.SelectedIndex = 0;

                                Fragments = Data.Split("|".ToCharArray());

                                this.comboUnit1.SelectedIndex = (Fragments[0].Substring(1, 2) == ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB")) ? 1 : 0;
                                this.txtSize1.Value = Convert.ToInt32(Fragments[0].Substring(3));

                                break;

                            case "<":

                                this.comboExpression1.SelectedIndex = 1;

                                Fragments = Data.Split("|".ToCharArray());

                                this.comboUnit1.SelectedIndex = (Fragments[0].Substring(1, 2) == ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB")) ? 1 : 0;
                                this.txtSize1.Value = Convert.ToInt32(Fragments[0].Substring(3));

                                break;

                            case "&":

                                this.comboExpression1.SelectedIndex = 2;

                                // For a two-size string such as "&KB5|MB2", Fragments[0] is "&KB5"
                                // and Fragments[1] is "MB2", whose unit starts at character 0 and
                                // whose size starts at character 2.
                                Fragments = Data.Split("|".ToCharArray());

                                this.comboUnit1.SelectedIndex = (Fragments[0].Substring(1, 2) == ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB")) ? 1 : 0;
                                this.txtSize1.Value = Convert.ToInt32(Fragments[0].Substring(3));

                                this.comboUnit2.SelectedIndex = (Fragments[1].Substring(0, 2) == ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB")) ? 1 : 0;
                                this.txtSize2.Value = Convert.ToInt32(Fragments[1].Substring(2));

                                break;

                            case "!":

                                this.comboExpression1.SelectedIndex = 3;

                                Fragments = Data.Split("|".ToCharArray());

                                this.comboUnit1.SelectedIndex = (Fragments[0].Substring(1, 2) == ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB")) ? 1 : 0;
                                this.txtSize1.Value = Convert.ToInt32(Fragments[0].Substring(3));

                                this.comboUnit2.SelectedIndex = (Fragments[1].Substring(0, 2) == ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB")) ? 1 : 0;
                                this.txtSize2.Value = Convert.ToInt32(Fragments[1].Substring(2));

                                break;
                        }
                    }
                }
			}
			catch (Exception Ex)
			{
				frmException frm = new frmException(Ex);
				frm.ShowDialog();
			}
		}
		/// <summary>
		/// Builds the string that SetData parses: recursive gives "R|O|" or "R|" followed by the
		/// condition, otherwise "O|" or the condition alone. Description stays empty.
		/// </summary>
		public override void GetData(out String Data, out String Description)
		{
			Data = "";
			Description = "";

			try
			{
                if (this.chkRecursive.Checked)
                {
                    if (Data.Length > 0)
                    { Data = Data + "|"; }

                    // Data is still empty here; the "|" is added by the next block, giving "R|".
                    Data = "R";
                }

                if (this.radioAll.Checked)
                {
                    if (Data.Length > 0)
                    { Data = Data + "|"; }

                    Data = Data + "O|";
                }
                else
                {
                    if (Data.Length > 0)
                    { Data = Data + "|"; }

                    // The unit is written as the combo's visible text; for example index 2 with 5
                    // KB and 2 MB yields "&KB5|MB2".
                    switch (this.comboExpression1.SelectedIndex)
                    {
                        case 0:
                            Data = Data + ">" + this.comboUnit1.Text + this.txtSize1.Value.ToString();
                            break;

                        case 1:
                            Data = Data + "<" + this.comboUnit1.Text + this.txtSize1.Value.ToString();
                            break;

                        case 2:
                            Data = Data + "&" + this.comboUnit1.Text + this.txtSize1.Value.ToString() + "|" + this.comboUnit2.Text + this.txtSize2.Value.ToString();
                            break;

                        case 3:
                            Data = Data + "!" + this.comboUnit1.Text + this.txtSize1.Value.ToString() + "|" + this.comboUnit2.Text + this.txtSize2.Value.ToString();
                            break;
                    }
                }
			}
			catch (Exception Ex)
			{
				frmException frm = new frmException(Ex);
				frm.ShowDialog();
			}
		}

        /// <summary>
        /// Returns false and optionally shows an error for a missing operator or a reversed range;
        /// if an exception is caught it still returns true.
        /// </summary>
        public override Boolean ValidateSelection(Boolean ShowMessage)
        {
            int Size1 = 0;
            int Size2 = 0;

            try
            {
                if (this.radioOnly.Checked && this.comboExpression1.SelectedIndex == -1)
                {
                    if (ShowMessage)
                    { MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMDECOMPRESSFILES_VALIDATION_NOOPTIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    return false;
                }

                // Only "between" and "not between" use the second size, so only they compare the
                // two sizes.
                if (this.comboExpression1.SelectedIndex > 1)
                {
                    // Both sizes are converted to KB before comparing; for example 2 MB becomes
                    // 2048, which passes against 1500 KB, while 1 MB (1024) against 1500 KB fails.
                    Size1 = (Convert.ToInt32(this.txtSize1.Value)) * (this.comboUnit1.SelectedIndex == 0 ? 1 : 1024);
                    Size2 = (Convert.ToInt32(this.txtSize2.Value)) * (this.comboUnit2.SelectedIndex == 0 ? 1 : 1024);

                    if (Size2 < Size1)
                    {
                        if (ShowMessage)
                        { MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMDECOMPRESSFILES_VALIDATION_SIZE1LARGERTHANSIZE2"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error); }
                        return false;
                    }
                }
            }
            catch (Exception Ex)
            {
                frmException frm = new frmException(Ex);
                frm.ShowDialog();
            }
            return true;
        }

        private void ucActPriMove_Resize(object sender, EventArgs e)
        {
            try
            {
                // Keeps the top spacer at half the height less 40, for example 70 pixels when the
                // height is 220.
                this.panelOptionsTop.Height = this.Height / 2 - 40;
            }
            catch (Exception Ex)
            {
                frmException frm = new frmException(Ex);
                frm.ShowDialog();
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActDecompress));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.picCategory = new System.Windows.Forms.PictureBox();
            this.panelOptionsTop = new System.Windows.Forms.Panel();
            this.radioAll = new System.Windows.Forms.RadioButton();
            this.radioOnly = new System.Windows.Forms.RadioButton();
            this.panelOnly = new System.Windows.Forms.Panel();
            this.panelAnd = new System.Windows.Forms.Panel();
            this.comboUnit2 = new System.Windows.Forms.ComboBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.txtSize2 = new System.Windows.Forms.NumericUpDown();
            this.panel9 = new System.Windows.Forms.Panel();
            this.lblAnd = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.comboUnit1 = new System.Windows.Forms.ComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtSize1 = new System.Windows.Forms.NumericUpDown();
            this.panel4 = new System.Windows.Forms.Panel();
            this.comboExpression1 = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkRecursive = new System.Windows.Forms.CheckBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panelOnly.SuspendLayout();
            this.panelAnd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSize2)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSize1)).BeginInit();
            this.SuspendLayout();
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(32, 104);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(20, 20);
            this.picCaption.TabIndex = 13;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // picCategory
            // 
            this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
            this.picCategory.Location = new System.Drawing.Point(4, 100);
            this.picCategory.Name = "picCategory";
            this.picCategory.Size = new System.Drawing.Size(20, 24);
            this.picCategory.TabIndex = 17;
            this.picCategory.TabStop = false;
            this.picCategory.Visible = false;
            // 
            // panelOptionsTop
            // 
            this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
            this.panelOptionsTop.Name = "panelOptionsTop";
            this.panelOptionsTop.Size = new System.Drawing.Size(530, 16);
            this.panelOptionsTop.TabIndex = 25;
            // 
            // radioAll
            // 
            this.radioAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioAll.Location = new System.Drawing.Point(0, 16);
            this.radioAll.Name = "radioAll";
            this.radioAll.Size = new System.Drawing.Size(294, 20);
            this.radioAll.TabIndex = 26;
            this.radioAll.Text = "decomrpress all zip archives";
            // 
            // radioOnly
            // 
            this.radioOnly.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioOnly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioOnly.Location = new System.Drawing.Point(0, 36);
            this.radioOnly.Name = "radioOnly";
            this.radioOnly.Size = new System.Drawing.Size(294, 20);
            this.radioOnly.TabIndex = 27;
            this.radioOnly.Text = "do not decompress archives if the extracted files are";
            this.radioOnly.CheckedChanged += new System.EventHandler(this.radioOnly_CheckedChanged);
            // 
            // panelOnly
            // 
            this.panelOnly.Controls.Add(this.panelAnd);
            this.panelOnly.Controls.Add(this.panel6);
            this.panelOnly.Controls.Add(this.panel3);
            this.panelOnly.Controls.Add(this.panel2);
            this.panelOnly.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelOnly.Enabled = false;
            this.panelOnly.Location = new System.Drawing.Point(294, 16);
            this.panelOnly.Name = "panelOnly";
            this.panelOnly.Size = new System.Drawing.Size(236, 116);
            this.panelOnly.TabIndex = 28;
            // 
            // panelAnd
            // 
            this.panelAnd.Controls.Add(this.comboUnit2);
            this.panelAnd.Controls.Add(this.panel8);
            this.panelAnd.Controls.Add(this.txtSize2);
            this.panelAnd.Controls.Add(this.panel9);
            this.panelAnd.Controls.Add(this.lblAnd);
            this.panelAnd.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAnd.Enabled = false;
            this.panelAnd.Location = new System.Drawing.Point(0, 45);
            this.panelAnd.Name = "panelAnd";
            this.panelAnd.Size = new System.Drawing.Size(236, 21);
            this.panelAnd.TabIndex = 3;
            // 
            // comboUnit2
            // 
            this.comboUnit2.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboUnit2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUnit2.Items.AddRange(new object[] {
            "KB",
            "MB"});
            this.comboUnit2.Location = new System.Drawing.Point(184, 0);
            this.comboUnit2.Name = "comboUnit2";
            this.comboUnit2.Size = new System.Drawing.Size(48, 21);
            this.comboUnit2.TabIndex = 4;
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(180, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(4, 21);
            this.panel8.TabIndex = 3;
            // 
            // txtSize2
            // 
            this.txtSize2.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtSize2.Location = new System.Drawing.Point(120, 0);
            this.txtSize2.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.txtSize2.Name = "txtSize2";
            this.txtSize2.Size = new System.Drawing.Size(60, 21);
            this.txtSize2.TabIndex = 2;
            // 
            // panel9
            // 
            this.panel9.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel9.Location = new System.Drawing.Point(116, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(4, 21);
            this.panel9.TabIndex = 1;
            // 
            // lblAnd
            // 
            this.lblAnd.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAnd.Location = new System.Drawing.Point(0, 0);
            this.lblAnd.Name = "lblAnd";
            this.lblAnd.Size = new System.Drawing.Size(116, 21);
            this.lblAnd.TabIndex = 5;
            this.lblAnd.Text = "and";
            this.lblAnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 41);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(236, 4);
            this.panel6.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.comboUnit1);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.txtSize1);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.comboExpression1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 20);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(236, 21);
            this.panel3.TabIndex = 1;
            // 
            // comboUnit1
            // 
            this.comboUnit1.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboUnit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUnit1.Items.AddRange(new object[] {
            "KB",
            "MB"});
            this.comboUnit1.Location = new System.Drawing.Point(184, 0);
            this.comboUnit1.Name = "comboUnit1";
            this.comboUnit1.Size = new System.Drawing.Size(48, 21);
            this.comboUnit1.TabIndex = 4;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(180, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(4, 21);
            this.panel5.TabIndex = 3;
            // 
            // txtSize1
            // 
            this.txtSize1.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtSize1.Location = new System.Drawing.Point(120, 0);
            this.txtSize1.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.txtSize1.Name = "txtSize1";
            this.txtSize1.Size = new System.Drawing.Size(60, 21);
            this.txtSize1.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(116, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(4, 21);
            this.panel4.TabIndex = 1;
            // 
            // comboExpression1
            // 
            this.comboExpression1.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboExpression1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboExpression1.Items.AddRange(new object[] {
            "greater than",
            "smaller than",
            "between",
            "not between"});
            this.comboExpression1.Location = new System.Drawing.Point(0, 0);
            this.comboExpression1.Name = "comboExpression1";
            this.comboExpression1.Size = new System.Drawing.Size(116, 21);
            this.comboExpression1.TabIndex = 0;
            this.comboExpression1.SelectedIndexChanged += new System.EventHandler(this.comboOperator_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(236, 20);
            this.panel2.TabIndex = 0;
            // 
            // chkRecursive
            // 
            this.chkRecursive.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkRecursive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRecursive.Location = new System.Drawing.Point(0, 82);
            this.chkRecursive.Name = "chkRecursive";
            this.chkRecursive.Size = new System.Drawing.Size(294, 20);
            this.chkRecursive.TabIndex = 29;
            this.chkRecursive.Text = "decompress archives within archives";
            // 
            // panel10
            // 
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 56);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(294, 26);
            this.panel10.TabIndex = 30;
            // 
            // ucActDecompress
            // 
            this.Controls.Add(this.chkRecursive);
            this.Controls.Add(this.panel10);
            this.Controls.Add(this.radioOnly);
            this.Controls.Add(this.radioAll);
            this.Controls.Add(this.picCategory);
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.panelOnly);
            this.Controls.Add(this.panelOptionsTop);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucActDecompress";
            this.Size = new System.Drawing.Size(530, 132);
            this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
            this.panelOnly.ResumeLayout(false);
            this.panelAnd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSize2)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSize1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The size condition can be edited only while radioOnly is checked.
        /// </summary>
        private void radioOnly_CheckedChanged(object sender, EventArgs e)
        {
            this.panelOnly.Enabled = this.radioOnly.Checked;
        }

        /// <summary>
        /// The second size row is used only by "between" and "not between" (index 2 and 3).
        /// </summary>
        private void comboOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.panelAnd.Enabled = this.comboExpression1.SelectedIndex > 1;
        }
	}
}
