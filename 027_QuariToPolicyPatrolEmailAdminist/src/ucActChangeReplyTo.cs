/*
 * Edits the reply-to setting of a rule action as one string whose first character picks the mode:
 * "E" for an email address list or "D" for a domain, followed by the text. SetData turns that
 * string into the radio buttons and text boxes, GetData builds it back, and ValidateSelection
 * checks it before it is accepted. SetData also stores the folder that btnEmail_Click uses to find
 * the user list, so SetData has to run before the browse button is used. ActChangeReplyTo
 * describes the action and creates one dialog instance per action on first request, then reuses
 * it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucActChangeReplyTo.
	/// </summary>
	public class ucActChangeReplyTo : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.PictureBox picCategory;
        private System.Windows.Forms.Panel panelOptionsTop;
        private System.Windows.Forms.RadioButton radioEmail;
        private System.Windows.Forms.RadioButton radioDomain;
        private System.Windows.Forms.Panel panelEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Button btnEmail;
        private System.Windows.Forms.Panel panelDomain;
        private System.Windows.Forms.TextBox txtDomain;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.Container components = null;
		private BaseAction Action = null;

		/// <summary>
		/// Assigned by SetData; btnEmail_Click reads it to reach the users component, so it is null
		/// until SetData has run.
		/// </summary>
		private PP_Folder Folder = null;

		public ucActChangeReplyTo(BaseAction Action)
		{
			try
			{
				InitializeComponent();
                // Restores a saved size for this control; Dispose stores it again with
                // SaveControlSize.
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                // This must follow InitializeComponent, which creates the buttons and gives them
                // placeholder text.
                radioEmail.Text = ResourceUtils.GetString("PP4_RULES_FRMCHANGEREPLYTO_RADIOEMAIL"); 
                radioDomain.Text = ResourceUtils.GetString("PP4_RULES_FRMCHANGEREPLYTO_RADIODOMAIN"); 

				this.Action = Action;
			}
			catch(Exception ex)
			{
				// Errors are shown in a modal frmException and not rethrown, so the constructor
				// still returns an instance; every method in this class handles errors this way.
				frmException ErrorForm = new frmException(ex);
				ErrorForm.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
                    // The size is saved while the control still exists, before base.Dispose
                    // releases it.
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				frmException ErrorForm = new frmException(ex);
				ErrorForm.ShowDialog();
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

		public override Size MinimumSize
		{
			get
			{
				return new Size(450, 240);
			}
		}

				
		/// <summary>
		/// For Data = "Da.b", radioDomain is checked and txtDomain gets "a.b"; for "E" + text, the
		/// email side is filled the same way.
		/// </summary>
		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				this.Folder = Folder;


                // Both options are cleared first so a reused dialog keeps no earlier values; empty
                // Data or an unknown prefix leaves neither checked, which ValidateSelection then
                // rejects.
                radioEmail.Checked = false;
                radioDomain.Checked = false;
                txtEmail.Text = "";
                txtDomain.Text = "";

                if (Data.Length > 0)
                {
                    // Only the first character is compared, and the comparison is case-sensitive,
                    // so "e..." matches no case.
                    switch (Data.Substring(0, 1))
                    {
                        case "E":
                            radioEmail.Checked = true;
                            txtEmail.Text = Data.Substring(1);
                            break;

                        case "D":
                            radioDomain.Checked = true;
                            txtDomain.Text = Data.Substring(1);
                            break;
                    }
                }
                
            }
			catch(Exception ex)
			{
				frmException ErrorForm = new frmException(ex);
				ErrorForm.ShowDialog();
			}
		}

		/// <summary>
		/// Does the reverse of SetData: Data keeps the mode prefix and Description is the bare
		/// text. If neither option is checked, both stay empty.
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";

			try
			{
                if (radioEmail.Checked)
                {
                    Data = "E" + txtEmail.Text;                    
                    Description = txtEmail.Text;                    
                }
                else if (radioDomain.Checked)
                {
                    Data = "D" + txtDomain.Text;                    
                    Description = txtDomain.Text;
                }
			}
			catch(Exception ex)
			{
				frmException ErrorForm = new frmException(ex);
				ErrorForm.ShowDialog();
			}
		}

		/// <summary>
		/// Hard errors (no option, empty text) return false whether or not a message is shown. The
		/// format checks after them only warn: answering Yes accepts the text, and with ShowMessage
		/// false the short-circuited &amp;&amp; skips the question, so those checks never fail.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
                if (!radioEmail.Checked && !radioDomain.Checked)
                {
                    if (ShowMessage) MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMCHANGEREPLYTO_VALIDATION_NOOPTIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
			
			    if (radioEmail.Checked && txtEmail.Text.Length == 0)
			    {
				    if (ShowMessage) MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMCHANGEREPLYTO_VALIDATION_NOEMAILSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				    return false;
			    }
			
                if (radioDomain.Checked && txtDomain.Text.Length == 0)
                {
                    if (ShowMessage) MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMCHANGEREPLYTO_VALIDATION_NODOMAINSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }

                if (radioEmail.Checked)
                {
                    // The only test is that "@" and "." each appear somewhere, so "a@b" gets the
                    // warning and "a.b@c" does not.
                    if (txtEmail.Text.IndexOf("@") == -1 || txtEmail.Text.IndexOf(".") == -1)
                    {
                        if (ShowMessage && MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMCHANGEREPLYTO_VALIDATION_INVALIDEMAIL", txtEmail.Text), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            return false;
                    }    
                }
            
                if (radioDomain.Checked)
                {
                    if (txtDomain.Text.IndexOf(".") == -1 || txtDomain.Text.IndexOf("@") != -1)
                    {
                        if (ShowMessage && MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMCHANGEREPLYTO_VALIDATION_INVALIDDOMAIN", txtDomain.Text), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            return false;
                    }
                }
            }
			catch(Exception ex)
			{
				frmException ErrorForm = new frmException(ex);
				ErrorForm.ShowDialog();
			}			
			return true;
		}

		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{			
			try
			{
                // The top spacer grows with the control and pushes the options down: a height of
                // 240 gives 240 / 2 - 50 = 70, and the designer height of 156 gives 28.
                panelOptionsTop.Height = Height / 2 - 50;
			}
			catch(Exception ex)
			{					
				frmException ErrorForm = new frmException(ex);
				ErrorForm.ShowDialog();
			}
		}

        private void radioEmail_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only the checked option's input panel is enabled. Both radio buttons share one
            // container, so one click fires both handlers.
            panelEmail.Enabled = radioEmail.Checked;
        }

        private void radioDomain_CheckedChanged(object sender, System.EventArgs e)
        {
            panelDomain.Enabled = radioDomain.Checked;
        }

        private void btnEmail_Click(object sender, EventArgs e)
        {
            try
            {
                frmSelectUserEx form = new frmSelectUserEx(false);
                // The user list comes from the parent folder of the "PP4_USERS.DLL" component on
                // the same computer as the current folder.
                form.FillList(this.Folder.Component.Computer.GetComponent("PP4_USERS.DLL").ParentFolder, true);
                DialogResult res = form.ShowDialog(this.FindForm());
                if (res == DialogResult.OK && form.SelectedUsers.Count > 0)
                {
                    string toformat = "";
                    // Each selected entry is written as "s[1]" <s[2]> and the entries are joined
                    // with commas, so two users give "A" <a>,"B" <b>. The result replaces whatever
                    // txtEmail held.
                    foreach (string[] s in form.SelectedUsers)
                    {
                        if (toformat.Length > 0)
                        {
                            toformat += ",";
                        }
                        toformat += "\"" + s[1] + "\" <" + s[2] + ">";
                    }
                    txtEmail.Text = toformat;
                }
                form.Dispose();
            }
            catch (Exception ex)
            {
                // Adds the folder's component to the error form only when SetData has supplied a
                // folder.
                frmException ErrorForm = this.Folder == null ? new frmException(ex) : new frmException(ex, this.Folder.Component);
                ErrorForm.ShowDialog();
            }        
        }

        /// <summary>
        /// Controls docked to Top stack in reverse order of Controls.Add. The last one added,
        /// panelOptionsTop, sits at the top, followed by radioEmail, panelEmail, the 4-pixel panel1
        /// gap, radioDomain and panelDomain.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActChangeReplyTo));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.picCategory = new System.Windows.Forms.PictureBox();
            this.panelOptionsTop = new System.Windows.Forms.Panel();
            this.radioEmail = new System.Windows.Forms.RadioButton();
            this.radioDomain = new System.Windows.Forms.RadioButton();
            this.panelEmail = new System.Windows.Forms.Panel();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.btnEmail = new System.Windows.Forms.Button();
            this.panelDomain = new System.Windows.Forms.Panel();
            this.txtDomain = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelEmail.SuspendLayout();
            this.panelDomain.SuspendLayout();
            this.SuspendLayout();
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
            // picCategory
            // 
            this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
            this.picCategory.Location = new System.Drawing.Point(12, 128);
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
            this.panelOptionsTop.TabIndex = 25;
            // 
            // radioEmail
            // 
            this.radioEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioEmail.Location = new System.Drawing.Point(0, 16);
            this.radioEmail.Name = "radioEmail";
            this.radioEmail.Size = new System.Drawing.Size(368, 20);
            this.radioEmail.TabIndex = 26;
            this.radioEmail.Text = "email";
            this.radioEmail.CheckedChanged += new System.EventHandler(this.radioEmail_CheckedChanged);
            // 
            // radioDomain
            // 
            this.radioDomain.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioDomain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioDomain.Location = new System.Drawing.Point(0, 61);
            this.radioDomain.Name = "radioDomain";
            this.radioDomain.Size = new System.Drawing.Size(368, 20);
            this.radioDomain.TabIndex = 27;
            this.radioDomain.Text = "domain";
            this.radioDomain.CheckedChanged += new System.EventHandler(this.radioDomain_CheckedChanged);
            // 
            // panelEmail
            // 
            this.panelEmail.Controls.Add(this.txtEmail);
            this.panelEmail.Controls.Add(this.btnEmail);
            this.panelEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEmail.Enabled = false;
            this.panelEmail.Location = new System.Drawing.Point(0, 36);
            this.panelEmail.Name = "panelEmail";
            this.panelEmail.Size = new System.Drawing.Size(368, 21);
            this.panelEmail.TabIndex = 28;
            // 
            // txtEmail
            // 
            this.txtEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEmail.Location = new System.Drawing.Point(0, 0);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(344, 21);
            this.txtEmail.TabIndex = 3;
            this.txtEmail.Text = "";
            // 
            // btnEmail
            // 
            this.btnEmail.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEmail.Location = new System.Drawing.Point(344, 0);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(24, 21);
            this.btnEmail.TabIndex = 4;
            this.btnEmail.TabStop = false;
            this.btnEmail.Text = "...";
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // panelDomain
            // 
            this.panelDomain.Controls.Add(this.txtDomain);
            this.panelDomain.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDomain.Enabled = false;
            this.panelDomain.Location = new System.Drawing.Point(0, 81);
            this.panelDomain.Name = "panelDomain";
            this.panelDomain.Size = new System.Drawing.Size(368, 21);
            this.panelDomain.TabIndex = 29;
            // 
            // txtDomain
            // 
            this.txtDomain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDomain.Location = new System.Drawing.Point(0, 0);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new System.Drawing.Size(368, 21);
            this.txtDomain.TabIndex = 3;
            this.txtDomain.Text = "";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 57);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(368, 4);
            this.panel1.TabIndex = 30;
            // 
            // ucActChangeReplyTo
            // 
            this.Controls.Add(this.panelDomain);
            this.Controls.Add(this.radioDomain);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelEmail);            
            this.Controls.Add(this.radioEmail);
            this.Controls.Add(this.panelOptionsTop);
            this.Controls.Add(this.picCategory);
            this.Controls.Add(this.picCaption);                        
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucActChangeReplyTo";
            this.Size = new System.Drawing.Size(368, 156);
            this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
            this.panelEmail.ResumeLayout(false);
            this.panelDomain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
	}

	/// <summary>
	/// Summary description for ActChangeReplyTo.
	/// </summary>
	public class ActChangeReplyTo : BaseAction
	{
		public ActChangeReplyTo()
		{
			Primary = false;
			Default = false;
			// The action is offered for all three of these rule types.
			RuleType = PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
			LicenseType = PP_LicenseTypeEnum.Enterprise;
			MessageSplit = PP_MessageSplitEnum.No;

            Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			Constant = "ACT_CHGRPLY";
			ConstantNum = 25;
            Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_CHANGEREPLYTO_NAME");
            Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CHANGEREPLYTO_DESC");
            UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CHANGEREPLYTO_UNSELECTED_DESC");
            SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CHANGEREPLYTO_SELECTED_DESC");

			// The action cannot be used without the string that the dialog supplies through
			// GetData.
			NeedData = true;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The dialog is built once and cached in g_rulepad, and that same instance is
				// handed out on later calls, so its state carries over between uses. Assigning the
				// property goes to the base implementation.
				if(g_rulepad == null)
				{
					g_rulepad = new ucActChangeReplyTo(this);
				}
				return g_rulepad;
			}
			set
			{
				base.RuleDialog = value;
			}
		}
	}
}
