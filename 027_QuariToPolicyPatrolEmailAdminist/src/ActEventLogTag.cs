/*
 * Provides the data editor for an action that is set up with a template and an information,
 * warning or error type. ActEventLogTag creates one ucActEventLogTag the first time it is needed.
 * That panel converts between its controls and a pipe-separated data string, in which a token
 * starting with T holds a template ID and I, W or E selects the type. SetData must run first,
 * because it stores the folder used both for looking up template names and for the Browse picker.
 * GetData writes the template token first and the type second, and ValidateSelection accepts the
 * panel only once a template has been chosen.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public class ucActEventLogTag : ucBaseRuleDialog
    {
        private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.PictureBox picCategory;
        private System.Windows.Forms.Panel panelOptionsTop;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panelTag;
        private System.Windows.Forms.TextBox txtTag;
        private System.Windows.Forms.Label lblTag;
        private System.Windows.Forms.Button btnTag;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox comboType;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.Container components = null;
        private BaseAction Action = null;
        PP_Folder Folder = null;

        /// <summary>
        /// The three designer combo texts are replaced by index. Positions 0, 1 and 2 must
        /// therefore stay information, warning and error to match the I, W and E codes in SetData
        /// and GetData. Errors are shown in an exception dialog instead of being thrown to the
        /// caller.
        /// </summary>
        public ucActEventLogTag(BaseAction Action)
        {
            try
            {
                //Initialize
                InitializeComponent();
                Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                //Resources
                lblTag.Text = Resources.ResourceUtils.GetString("PP4_RULES_FRMADDEVENTLOGTAG_LBLTAG");
                btnTag.Text = Resources.ResourceUtils.GetString("BTN_BROWSE");
                lblType.Text = Resources.ResourceUtils.GetString("PP4_RULES_FRMADDEVENTLOGTAG_LBLTYPE");
                comboType.Items[0] = Resources.ResourceUtils.GetString("PP4_RULES_FRMADDEVENTLOGTAG_COMBO_INFORMATION");
                comboType.Items[1] = Resources.ResourceUtils.GetString("PP4_RULES_FRMADDEVENTLOGTAG_COMBO_WARNING");
                comboType.Items[2] = Resources.ResourceUtils.GetString("PP4_RULES_FRMADDEVENTLOGTAG_COMBO_ERROR");
                btnTag.Text = Resources.ResourceUtils.GetString("BTN_BROWSE");

                this.Action = Action;
            }
            catch (Exception exc)
            {
                (new Utils.frmException(exc)).ShowDialog();
            }
        }

        /// <summary>
        /// On explicit disposal the current size is saved before the designer container is
        /// released, which pairs with LoadControlSize in the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
                    if (components != null)
		                    {
			                    components.Dispose();
		                    }
	                    }
	                    base.Dispose(disposing);
                }
            catch (Exception exc)
            {
                (new Utils.frmException(exc)).ShowDialog();
            }
        }
    
		public override Image CaptionImage { get{ return picCaption.Image; } }
		public override Image CategoryImage { get{ return picCategory.Image; } }
		public override Size MinimumSize { get{ return new Size(450,220); } }

		public override void SetData(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder, string Data)
		{
			try
			{
                // Everything is reset first so a reused panel shows nothing stale; empty Data
                // leaves no template and the information type selected.
                txtTag.Tag = null;
				txtTag.Text = "";
				comboType.SelectedIndex = 0;
				this.Folder = Folder;
				if(Data.Length>0)
				{
					// Example: "T17|W" stores "17" as the tag, shows the name of template 17 and
					// selects warning.
					string[] ActInfo = Data.Split("|".ToCharArray());
					foreach(String Temp in ActInfo)
					{
						// Empty tokens from doubled or trailing pipes are skipped, and tokens with
						// an unknown first letter match no case and change nothing.
						if(Temp.Length > 0)
						{
							switch(Temp.Substring(0,1))
							{
								case "T":
                                    // The text after T is kept as the ID even when it is not
                                    // numeric; only a value that parses as a long is looked up by
                                    // TMPL_ID to fill in the NAME.
                                    txtTag.Tag = Temp.Substring(1);
									long TemplateID;
									if(long.TryParse(Temp.Substring(1), out TemplateID))
									{
										txtTag.Text = Utils.DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + TemplateID.ToString(), "NAME");
									}
									break;
								case "I":
									comboType.SelectedIndex = 0;
									break;
								case "W":
									comboType.SelectedIndex = 1;
									break;
								case "E":
									comboType.SelectedIndex = 2;
									break;
							}
						}
					}
				}
			}
			catch(Exception exc)
			{
				(new frmException(exc)).ShowDialog();
			}
		}

		/// <summary>
		/// Template 17 with warning selected gives Data "T17|W" and the template name as
		/// Description; with no type selected, only the T token is written.
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			Data="";						
			Description="";
			try
			{
				Data = "T" + txtTag.Tag.ToString();
                Description = txtTag.Text;
				switch(comboType.SelectedIndex)
				{
					case 0:
						Data += "|I";
						break;
					case 1:
						Data += "|W";
						break;
					case 2:
						Data += "|E";
						break;
				}
			}
			catch(Exception exc)
			{
				(new frmException(exc)).ShowDialog();
			}
		}

		/// <summary>
		/// Only the template is checked, since SetData selects information by default; the message
		/// box appears only when ShowMessage is true.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				if(txtTag.Tag == null)
				{
					if(ShowMessage)
					{
						MessageBox.Show(this, Resources.ResourceUtils.GetString("PP4_RULES_FRMADDEVENTLOGTAG_VALIDATION_NODATASPECIFIED"), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					return false;
				}
			}
			catch(Exception exc)
			{
				(new frmException(exc)).ShowDialog();
			}
			return true;
		}

        private void ucActPriMove_Resize(object sender, System.EventArgs e)
        {
            try
            {
                // The top spacer takes half the height less 40 pixels, so a height of 220 leaves
                // 70 pixels above the tag field.
                panelOptionsTop.Height = this.Height / 2 - 40;
            }

            catch (Exception exc)
            {
                (new Utils.frmException(exc)).ShowDialog();
            }
        }

        private void btnTag_Click(object sender, System.EventArgs e)
        {
            // Without a PP4_TEMPLATES.DLL component on the folder's computer, the click does
            // nothing.
            PP_Component Component = Folder.Component.Computer.FindComponent("PP4_TEMPLATES.DLL");
            if(Component != null)
            {
                frmSelectTemplate dialog = new frmSelectTemplate("TAG");
                dialog.FillList(Component.ParentFolder,0);
                // The tag and name change only when the picker returns OK, so cancelling keeps the
                // previous selection.
                if(dialog.ShowDialog(this)==DialogResult.OK)
                {
                    txtTag.Tag = dialog.SelectedID;
                    txtTag.Text = dialog.SelectedName;
                }
                dialog.Dispose();
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
		
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActEventLogTag));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.picCategory = new System.Windows.Forms.PictureBox();
            this.panelOptionsTop = new System.Windows.Forms.Panel();
            this.panelTag = new System.Windows.Forms.Panel();
            this.txtTag = new System.Windows.Forms.TextBox();
            this.lblTag = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.btnTag = new System.Windows.Forms.Button();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.lblType = new System.Windows.Forms.Label();
            this.comboType = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelTag.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(36, 104);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(20, 20);
            this.picCaption.TabIndex = 13;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // picCategory
            // 
            this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
            this.picCategory.Location = new System.Drawing.Point(4, 104);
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
            this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
            this.panelOptionsTop.TabIndex = 22;
            // 
            // panelTag
            // 
            this.panelTag.Controls.Add(this.txtTag);
            this.panelTag.Controls.Add(this.lblTag);
            this.panelTag.Controls.Add(this.panel13);
            this.panelTag.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTag.Location = new System.Drawing.Point(0, 16);
            this.panelTag.Name = "panelTag";
            this.panelTag.Size = new System.Drawing.Size(368, 40);
            this.panelTag.TabIndex = 24;
            // 
            // txtTag
            // 
            this.txtTag.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtTag.Location = new System.Drawing.Point(0, 15);
            this.txtTag.MaxLength = 50;
            this.txtTag.Name = "txtTag";
            this.txtTag.ReadOnly = true;
            this.txtTag.Size = new System.Drawing.Size(344, 20);
            this.txtTag.TabIndex = 10;
            this.txtTag.Text = "";
            // 
            // lblTag
            // 
            this.lblTag.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTag.Location = new System.Drawing.Point(0, 0);
            this.lblTag.Name = "lblTag";
            this.lblTag.Size = new System.Drawing.Size(344, 15);
            this.lblTag.TabIndex = 9;
            this.lblTag.Text = "tag:";
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.btnTag);
            this.panel13.Controls.Add(this.panel15);
            this.panel13.Controls.Add(this.panel12);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel13.Location = new System.Drawing.Point(344, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(24, 40);
            this.panel13.TabIndex = 0;
            // 
            // btnTag
            // 
            this.btnTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTag.Location = new System.Drawing.Point(0, 15);
            this.btnTag.Name = "btnTag";
            this.btnTag.Size = new System.Drawing.Size(24, 21);
            this.btnTag.TabIndex = 2;
            this.btnTag.Text = "...";
            this.btnTag.Click += new System.EventHandler(this.btnTag_Click);
            // 
            // panel15
            // 
            this.panel15.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel15.Location = new System.Drawing.Point(0, 36);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(24, 4);
            this.panel15.TabIndex = 1;
            // 
            // panel12
            // 
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(24, 15);
            this.panel12.TabIndex = 0;
            // 
            // lblType
            // 
            this.lblType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblType.Location = new System.Drawing.Point(0, 56);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(368, 15);
            this.lblType.TabIndex = 25;
            this.lblType.Text = "type:";
            // 
            // comboType
            // 
            this.comboType.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboType.Items.AddRange(new object[] {
                                                           "information",
                                                           "warning",
                                                           "error"});
            this.comboType.Location = new System.Drawing.Point(0, 0);
            this.comboType.Name = "comboType";
            this.comboType.Size = new System.Drawing.Size(104, 21);
            this.comboType.TabIndex = 26;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.comboType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 71);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(368, 21);
            this.panel1.TabIndex = 27;
            // 
            // ucActEventLogTag
            // 
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.panelTag);
            this.Controls.Add(this.picCategory);
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.panelOptionsTop);
            this.Name = "ucActEventLogTag";
            this.Size = new System.Drawing.Size(368, 140);
            this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
            this.panelTag.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }

	public class ActEventLogTag : BaseAction
	{
		public ActEventLogTag()
		{
			Primary = false;
			Default = false;
			// Registers the action as ACT_EVTLOG, number 32, a non-default secondary notification
			// for general, content and file rules under an Enterprise license.
			RuleType = Utils.PP_RuleTypeExEnum.GeneralRule | Utils.PP_RuleTypeExEnum.ContentRule | Utils.PP_RuleTypeExEnum.FileRule;
			LicenseType = Utils.PP_LicenseTypeEnum.Enterprise;
			MessageSplit = Utils.PP_MessageSplitEnum.Required;
			Category = Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_NOTIFICATIONS");
			Constant = "ACT_EVTLOG";
			ConstantNum = 32;
			Name = Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDEVENTLOGTAG_NAME");
			Desc = Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDEVENTLOGTAG_DESC");
			UnselectedDataDesc = Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDEVENTLOGTAG_UNSELECTED_DESC");
			SelectedDataDesc = Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDEVENTLOGTAG_SELECTED_DESC");
			NeedData = true;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			// The panel is created on the first read and cached in g_rulepad, so later reads
			// return the same panel with its loaded data.
			get { if (g_rulepad == null) g_rulepad = new ucActEventLogTag(this); return g_rulepad; }
			set { base.RuleDialog=value; }
		}
	}

}
