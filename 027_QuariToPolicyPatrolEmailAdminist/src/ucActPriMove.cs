/*
 * A rule-action editor lets the user pick a destination monitor folder and, optionally, either a
 * timed auto-delivery or a challenge/response request. It converts between those controls and a
 * '|'-separated data string. SetData resets the controls and parses the string, GetData rebuilds
 * the string from them, and ValidateSelection only checks that a folder was chosen. Folder is null
 * until SetData stores it, and the browse handler depends on it. The two checkbox handlers keep
 * auto-delivery and challenge/response from being active together, and control sizes are restored
 * on construction and saved on disposal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// Summary description for ucActPriMove.
    /// </summary>
    public class ucActPriMove : ucBaseRuleDialog
    {
        /// <summary>
        /// Both picture boxes stay hidden; they only carry the images returned by CaptionImage and
        /// CategoryImage.
        /// </summary>
        private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.PictureBox picCategory;
        private System.Windows.Forms.Panel panelMove;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Label lblMoveToFolder;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel panelOptionsTop;
        private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelSize1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ComboBox comboExpression;
        private System.Windows.Forms.Panel panelSize2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblAnd;
        private System.Windows.Forms.DateTimePicker txtTime1;
        private System.Windows.Forms.DateTimePicker txtTime2;
        private System.Windows.Forms.CheckBox chkAutoDelivery;
        private System.Windows.Forms.CheckBox chkCR;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        
        private BaseAction Action = null;
        /// <summary>
        /// Set by SetData; its computer supplies the codebase for the folder-name lookup and the
        /// component list for the browse dialog.
        /// </summary>
        private PP_Folder Folder = null;

        public ucActPriMove(BaseAction Action)
            : base()
        {
            // Any exception is shown in an frmException dialog instead of propagating, so the
            // control is still created, possibly with default texts.
            try
            {
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();

                // Restores sizes saved by the SaveControlSize call in Dispose.
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                lblMoveToFolder.Text = ResourceUtils.GetString("PP4_RULES_ACTIONS_FRMPRIMOVE_LBLFOLDER");
                btnFolder.Text = ResourceUtils.GetString("BTN_BROWSE");
                chkAutoDelivery.Text = ResourceUtils.GetString("PP4_RULES_ACTIONS_FRMPRIMOVE_CHKAUTODELIVER");
                lblAnd.Text = ResourceUtils.GetString("PP4_RULES_ACTIONS_FRMPRIMOVE_LBLAND");
                // Items are replaced by index, so index 0 must stay "after" and index 1 "between":
                // SetData and GetData map '>' to 0 and '&' to 1.
                comboExpression.Items[0] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_AFTER");
                comboExpression.Items[1] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_BETWEEN");
                chkCR.Text = ResourceUtils.GetString("PP4_RULES_ACTIONS_FRMPRIMOVE_CHKCHALLENGERESPONSE");
                this.Action = Action;
            }
            catch (Exception ex)
            {
                frmException dlg = new frmException(ex);
                dlg.ShowDialog();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // Sizes are saved before the components are disposed, while the child controls
                    // still exist.
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                frmException dlg = new frmException(ex);
                dlg.ShowDialog();
            }
        }

        #region Public Members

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

        public override Size MinimumSize
        {
            get
            {
                // Fixed at 450 x 240, which is larger than the designer size of 400 x 164.
                return (new Size(450, 240));
            }
        }

        public override void SetData(PP_Folder Folder, string Data)
        {
            try
            {
                this.Folder = Folder;

                // Init
                txtFolder.Tag = null;
                // Clearing Tag makes ValidateSelection fail until a folder is parsed or browsed.
                txtFolder.Text = "";
                comboExpression.SelectedIndex = 0;
                chkAutoDelivery.Checked = false;
                // Both pickers default to 18:00 today, and only the time part is ever written
                // back.
                txtTime1.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 18, 0, 0);
                txtTime2.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 18, 0, 0);
                chkCR.Checked = false;

                //////////////////////////////////////////
                // Data explaination:
                // All options are separated by '|'
                // destination monitor folder:
                //      FFFFFFFFFF (Folder ID)
                //      CR (Challenge/Respons)
                // auto deliver settings:
                //      A>HHmm
                //          auto deliver message after HH:mm
                //      A&HHmmHHmm
                //          auto deliver message after HH:mm and before HH:mm
                if (Data.Length > 0)
                {
                    // split the data
                    string[] data = Data.Split("|".ToCharArray());

                    // for every data portion - init the controls accordingly
                    foreach (string d in data)
                    {
                        // Example: "1234|A&08001700" splits into "1234" and "A&08001700". An empty
                        // portion, as from two adjacent '|', makes Substring throw; the catch then
                        // skips any remaining portions.
                        switch (d.Substring(0, 1))
                        {
                            case "A":   // auto deliver message
                                {
                                    // A and C portions clear each other, so if both appear the
                                    // later one wins; each Checked change also fires the
                                    // CheckedChanged handlers below.
                                    chkCR.Checked = false;
                                    chkAutoDelivery.Checked = true;

                                    // Any second character other than '>' or '&' still checks
                                    // auto-delivery but leaves the combo and times at their
                                    // defaults.
                                    switch (d.Substring(1, 1))
                                    {
                                        case ">":   // after
                                            comboExpression.SelectedIndex = 0;
                                            // Example: "A>1830" gives hour 18 and minute 30.
                                            // Non-digit text throws FormatException, which the
                                            // catch reports.
                                            txtTime1.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(d.Substring(2, 2)), Convert.ToInt32(d.Substring(4, 2)), 0);
                                            break;
                                        case "&":   // between
                                            comboExpression.SelectedIndex = 1;
                                            txtTime1.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(d.Substring(2, 2)), Convert.ToInt32(d.Substring(4, 2)), 0);
                                            txtTime2.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(d.Substring(6, 2)), Convert.ToInt32(d.Substring(8, 2)), 0);
                                            break;
                                    }

                                }
                                break;

                            // Matches any portion starting with 'C', such as "CR"; the rest of the
                            // portion is ignored.
                            case "C":   // challenge/response
                                {
                                    chkAutoDelivery.Checked = false;
                                    chkCR.Checked = true;
                                }
                                break;

                            // Any other portion is taken as a folder ID and its NAME is looked up
                            // in PP4_MONITOR_FOLDERS. If several such portions appear, the last
                            // one wins.
                            default:    // the rest is FolderID
                                {
                                    txtFolder.Tag = d;
                                    txtFolder.Text = DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID=" + d, "NAME");
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                frmException dlg = new frmException(ex);
                dlg.ShowDialog();
            }
        }

        public override void GetData(out string Data, out string Description)
        {
            // Preset so that if Tag is null and ToString throws, the caller receives empty
            // strings.
            Data = "";
            Description = "";

            try
            {
                Data = txtFolder.Tag.ToString();
                Description = txtFolder.Text;

                if (chkAutoDelivery.Checked)
                {
                    // Example: "between" 08:00 and 17:00 with folder "1234" gives
                    // "1234|A&08001700", and "after" 18:30 gives "1234|A>1830". This is the same
                    // format SetData parses.
                    Data = Data + "|A" + (comboExpression.SelectedIndex == 0 ? ">" : "&") + txtTime1.Value.ToString("HHmm");
                    if (comboExpression.SelectedIndex > 0)
                    {
                        Data = Data + txtTime2.Value.ToString("HHmm");
                    }
                }
                else if (chkCR.Checked)
                {
                    Data = Data + "|CR";
                }
            }
            catch (Exception ex)
            {
                frmException dlg = new frmException(ex);
                dlg.ShowDialog();
            }
        }

        public override bool ValidateSelection(bool ShowMessage)
        {
            try
            {
                // Only the folder is required; the delivery options are optional.
                if (txtFolder.Tag == null)
                {
                    if (ShowMessage)
                    {
                        MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_ACTIONS_FRMPRIMOVE_VALIDATION_NOOPTIONSELECTED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return (false);
                }
            }
            catch (Exception ex)
            {
                frmException dlg = new frmException(ex);
                dlg.ShowDialog();
            }
            // Also reached after a caught exception, so a failure inside the check counts as
            // valid.
            return (true);
        }

        #endregion

        #region Event Handlers

        private void ucActPriMove_Resize(object sender, System.EventArgs e)
        {
            try
            {
                // Resizes the top spacer to push the docked sections down; for example, a height
                // of 240 gives 240/2 - 50 = 70 pixels.
                panelOptionsTop.Height = this.Height / 2 - 50;
            }
            catch (Exception ex)
            {
                frmException dlg = new frmException(ex);
                dlg.ShowDialog();
            }
        }

        private void btnFolder_Click(object sender, System.EventArgs e)
        {
            // If the folders component is not found, the button does nothing. This handler has no
            // catch, so a null Folder before SetData throws.
            PP_Component PP_Folders = Folder.Component.Computer.FindComponent("PP4_FOLDERS.DLL");
            if (PP_Folders != null)
            {
                frmMoveToFolder dlgFolder = new frmMoveToFolder(PP_Folders.ParentFolder, false);
                if (dlgFolder.ShowDialog(this) == DialogResult.OK)
                {
                    txtFolder.Text = dlgFolder.DestinationFolder.Name;
                    // The ID kept in Tag is what GetData writes out through ToString.
                    txtFolder.Tag = dlgFolder.DestinationFolder.FolderID;
                }
                // The dialog is disposed whether the user confirmed or cancelled.
                dlgFolder.Dispose();
            }
        }

        private void chkAutoDelivery_CheckedChanged(object sender, System.EventArgs e)
        {
            comboExpression.Enabled = (chkAutoDelivery.Checked);
            txtTime1.Enabled = (chkAutoDelivery.Checked);
            // The second time and its "and" label apply only to "between" (index 1).
            lblAnd.Enabled = (chkAutoDelivery.Checked && (comboExpression.SelectedIndex > 0));
            txtTime2.Enabled = (chkAutoDelivery.Checked && (comboExpression.SelectedIndex > 0));
            // Checking auto-delivery disables challenge/response and unchecks it, which in turn
            // fires chkCR_CheckedChanged.
            chkCR.Enabled = !(chkAutoDelivery.Checked);
            if (!chkCR.Enabled && chkCR.Checked)
            {
                chkCR.Checked = false;
            }
        }

        private void chkCR_CheckedChanged(object sender, System.EventArgs e)
        {
            // Mirrors chkAutoDelivery_CheckedChanged so that only one of the two options can be
            // checked.
            chkAutoDelivery.Enabled = !(chkCR.Checked);
            if (!chkAutoDelivery.Enabled && chkAutoDelivery.Checked)
            {
                chkAutoDelivery.Checked = false;
            }
        }

        private void comboExpression_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Uses the same rule as chkAutoDelivery_CheckedChanged, so both paths leave the second
            // time in the same state.
            lblAnd.Enabled = (chkAutoDelivery.Checked && (comboExpression.SelectedIndex > 0));
            txtTime2.Enabled = (chkAutoDelivery.Checked && (comboExpression.SelectedIndex > 0));
        }

        #endregion

        #region Designer

        /// <summary>
        /// txtFolder is read-only, so only the browse dialog or SetData can fill it. The time
        /// pickers and combo start disabled until auto-delivery is checked. The combo items set
        /// here are replaced by resource strings in the constructor, and the top-docked sections
        /// are added bottom first so that panelOptionsTop ends up at the top.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActPriMove));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.picCategory = new System.Windows.Forms.PictureBox();
            this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
            this.panelMove = new System.Windows.Forms.Panel();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.lblMoveToFolder = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.btnFolder = new System.Windows.Forms.Button();
            this.panel18 = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.panelOptionsTop = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelSize1 = new System.Windows.Forms.Panel();
            this.txtTime1 = new System.Windows.Forms.DateTimePicker();
            this.panel2 = new System.Windows.Forms.Panel();
            this.comboExpression = new System.Windows.Forms.ComboBox();
            this.chkAutoDelivery = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelSize2 = new System.Windows.Forms.Panel();
            this.txtTime2 = new System.Windows.Forms.DateTimePicker();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblAnd = new System.Windows.Forms.Label();
            this.chkCR = new System.Windows.Forms.CheckBox();
            this.panelMove.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panelOptionsTop.SuspendLayout();
            this.panelSize1.SuspendLayout();
            this.panelSize2.SuspendLayout();
            this.SuspendLayout();
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(12, 0);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(20, 20);
            this.picCaption.TabIndex = 13;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // picCategory
            // 
            this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
            this.picCategory.Location = new System.Drawing.Point(32, 0);
            this.picCategory.Name = "picCategory";
            this.picCategory.Size = new System.Drawing.Size(20, 24);
            this.picCategory.TabIndex = 17;
            this.picCategory.TabStop = false;
            this.picCategory.Visible = false;
            // 
            // panelMove
            // 
            this.panelMove.Controls.Add(this.txtFolder);
            this.panelMove.Controls.Add(this.lblMoveToFolder);
            this.panelMove.Controls.Add(this.panel17);
            this.panelMove.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMove.Location = new System.Drawing.Point(0, 16);
            this.panelMove.Name = "panelMove";
            this.panelMove.Size = new System.Drawing.Size(400, 40);
            this.panelMove.TabIndex = 21;
            // 
            // txtFolder
            // 
            this.txtFolder.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFolder.Location = new System.Drawing.Point(0, 15);
            this.txtFolder.MaxLength = 50;
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.ReadOnly = true;
            this.txtFolder.Size = new System.Drawing.Size(376, 21);
            this.txtFolder.TabIndex = 10;
            this.txtFolder.TabStop = false;
            this.txtFolder.Text = "";
            // 
            // lblMoveToFolder
            // 
            this.lblMoveToFolder.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMoveToFolder.Location = new System.Drawing.Point(0, 0);
            this.lblMoveToFolder.Name = "lblMoveToFolder";
            this.lblMoveToFolder.Size = new System.Drawing.Size(376, 15);
            this.lblMoveToFolder.TabIndex = 9;
            this.lblMoveToFolder.Text = "folder:";
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.btnFolder);
            this.panel17.Controls.Add(this.panel18);
            this.panel17.Controls.Add(this.panel19);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel17.Location = new System.Drawing.Point(376, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(24, 40);
            this.panel17.TabIndex = 0;
            // 
            // btnFolder
            // 
            this.btnFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFolder.Location = new System.Drawing.Point(0, 15);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(24, 21);
            this.btnFolder.TabIndex = 2;
            this.btnFolder.Text = "...";
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // panel18
            // 
            this.panel18.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel18.Location = new System.Drawing.Point(0, 36);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(24, 4);
            this.panel18.TabIndex = 1;
            // 
            // panel19
            // 
            this.panel19.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel19.Location = new System.Drawing.Point(0, 0);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(24, 15);
            this.panel19.TabIndex = 0;
            // 
            // panelOptionsTop
            // 
            this.panelOptionsTop.Controls.Add(this.picCaption);
            this.panelOptionsTop.Controls.Add(this.picCategory);
            this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
            this.panelOptionsTop.Name = "panelOptionsTop";
            this.panelOptionsTop.Size = new System.Drawing.Size(400, 16);
            this.panelOptionsTop.TabIndex = 22;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 56);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 4);
            this.panel1.TabIndex = 23;
            // 
            // panelSize1
            // 
            this.panelSize1.Controls.Add(this.txtTime1);
            this.panelSize1.Controls.Add(this.panel2);
            this.panelSize1.Controls.Add(this.comboExpression);
            this.panelSize1.Controls.Add(this.chkAutoDelivery);
            this.panelSize1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSize1.Location = new System.Drawing.Point(0, 60);
            this.panelSize1.Name = "panelSize1";
            this.panelSize1.Size = new System.Drawing.Size(400, 21);
            this.panelSize1.TabIndex = 24;
            // 
            // txtTime1
            // 
            this.txtTime1.CustomFormat = "HH:mm";
            this.txtTime1.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtTime1.Enabled = false;
            this.txtTime1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtTime1.Location = new System.Drawing.Point(332, 0);
            this.txtTime1.Name = "txtTime1";
            this.txtTime1.ShowUpDown = true;
            this.txtTime1.Size = new System.Drawing.Size(68, 21);
            this.txtTime1.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(328, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(4, 21);
            this.panel2.TabIndex = 2;
            // 
            // comboExpression
            // 
            this.comboExpression.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboExpression.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboExpression.Enabled = false;
            this.comboExpression.Items.AddRange(new object[] {
                                                                 "after",
                                                                 "between"});
            this.comboExpression.Location = new System.Drawing.Point(196, 0);
            this.comboExpression.Name = "comboExpression";
            this.comboExpression.Size = new System.Drawing.Size(132, 21);
            this.comboExpression.TabIndex = 1;
            this.comboExpression.SelectedIndexChanged += new System.EventHandler(this.comboExpression_SelectedIndexChanged);
            // 
            // chkAutoDelivery
            // 
            this.chkAutoDelivery.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkAutoDelivery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkAutoDelivery.Location = new System.Drawing.Point(0, 0);
            this.chkAutoDelivery.Name = "chkAutoDelivery";
            this.chkAutoDelivery.Size = new System.Drawing.Size(196, 21);
            this.chkAutoDelivery.TabIndex = 4;
            this.chkAutoDelivery.Text = "automatically deliver this message";
            this.chkAutoDelivery.CheckedChanged += new System.EventHandler(this.chkAutoDelivery_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 81);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(400, 4);
            this.panel3.TabIndex = 25;
            // 
            // panelSize2
            // 
            this.panelSize2.Controls.Add(this.txtTime2);
            this.panelSize2.Controls.Add(this.panel6);
            this.panelSize2.Controls.Add(this.lblAnd);
            this.panelSize2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSize2.Location = new System.Drawing.Point(0, 85);
            this.panelSize2.Name = "panelSize2";
            this.panelSize2.Size = new System.Drawing.Size(400, 21);
            this.panelSize2.TabIndex = 26;
            // 
            // txtTime2
            // 
            this.txtTime2.CustomFormat = "HH:mm";
            this.txtTime2.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtTime2.Enabled = false;
            this.txtTime2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtTime2.Location = new System.Drawing.Point(332, 0);
            this.txtTime2.Name = "txtTime2";
            this.txtTime2.ShowUpDown = true;
            this.txtTime2.Size = new System.Drawing.Size(68, 21);
            this.txtTime2.TabIndex = 4;
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(328, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(4, 21);
            this.panel6.TabIndex = 2;
            // 
            // lblAnd
            // 
            this.lblAnd.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAnd.Location = new System.Drawing.Point(0, 0);
            this.lblAnd.Name = "lblAnd";
            this.lblAnd.Size = new System.Drawing.Size(328, 21);
            this.lblAnd.TabIndex = 0;
            this.lblAnd.Text = "and";
            this.lblAnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkCR
            // 
            this.chkCR.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkCR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkCR.Location = new System.Drawing.Point(0, 106);
            this.chkCR.Name = "chkCR";
            this.chkCR.Size = new System.Drawing.Size(400, 16);
            this.chkCR.TabIndex = 27;
            this.chkCR.Text = "send challenge/response request";
            this.chkCR.CheckedChanged += new System.EventHandler(this.chkCR_CheckedChanged);
            // 
            // ucActPriMove
            // 
            this.Controls.Add(this.chkCR);
            this.Controls.Add(this.panelSize2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panelSize1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelMove);
            this.Controls.Add(this.panelOptionsTop);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucActPriMove";
            this.Size = new System.Drawing.Size(400, 164);
            this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
            this.panelMove.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panelOptionsTop.ResumeLayout(false);
            this.panelSize1.ResumeLayout(false);
            this.panelSize2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
