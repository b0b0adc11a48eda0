/*
 * A rule action lets the user pick an email filter and choose whether the sender's address or
 * domain goes into it, storing the choice as a short text code. SetData reads a "|"-separated
 * string whose items start with E or D followed by a filter id. It looks up the filter's name in
 * the PP4_FILTERS table, shows it, and keeps the id in txtFilter.Tag. GetData writes back "E" or
 * "D" plus that id, with the name as the description. SetData must run before the browse button is
 * used, because the button reads the folder that SetData stores.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	#region usercontrol ucActAddSenderFilter
	public class ucActAddSenderFilter : ucBaseRuleDialog
	{
        private PictureBox picCaption;
        private PictureBox picCategory;
        private Panel panelOptionsTop;
        private Panel panel13;
        private Panel panel15;
        private Panel panel12;
        private Panel panelTag;
        private TextBox txtFilter;
        private Button btnFilter;
        private Label lblFilter;
        private RadioButton radioEmail;
        private RadioButton radioDomain;
        private System.ComponentModel.Container components = null;

        // Definition of the variables
        BaseAction	 Action  = null;
        /// <summary>
        /// Set by SetData; both the name lookup and the browse button reach the computer through
        /// it.
        /// </summary>
        PP_Folder Folder  = null;

		#region Constructor & Cleanup
		// Constructor
		public ucActAddSenderFilter( BaseAction Action )
		{
			try
			{
				InitializeComponent();
				// Restores a saved size for this panel; Dispose saves it again, so the two calls
				// form a pair.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				this.lblFilter.Text = ResourceUtils.GetString("PP4_RULES_FRMADDSENDERTOFILTER_LBLFILTER");
				this.btnFilter.Text = ResourceUtils.GetString("BTN_BROWSE");
				this.radioEmail.Text = ResourceUtils.GetString("PP4_RULES_FRMADDSENDERTOFILTER_RADIOEMAIL");
				this.radioDomain.Text = ResourceUtils.GetString("PP4_RULES_FRMADDSENDERTOFILTER_RADIODOMAIN");
				this.Action = Action;
			}
			catch(Exception ex)
			{
				frmException e = new frmException(ex);
				e.ShowDialog();
			}
		}

        // Clean up any resources being used
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // Saved before the child components are disposed, while the panel still has
                    // its final size.
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch(Exception ex)
            {
                frmException e = new frmException(ex);
                e.ShowDialog();
            }
        }
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActAddSenderFilter));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.panelTag = new System.Windows.Forms.Panel();
			this.txtFilter = new System.Windows.Forms.TextBox();
			this.lblFilter = new System.Windows.Forms.Label();
			this.panel13 = new System.Windows.Forms.Panel();
			this.btnFilter = new System.Windows.Forms.Button();
			this.panel15 = new System.Windows.Forms.Panel();
			this.panel12 = new System.Windows.Forms.Panel();
			this.radioEmail = new System.Windows.Forms.RadioButton();
			this.radioDomain = new System.Windows.Forms.RadioButton();
			this.panelTag.SuspendLayout();
			this.panel13.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(28, 112);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(4, 108);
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
			this.panelTag.Controls.Add(this.txtFilter);
			this.panelTag.Controls.Add(this.lblFilter);
			this.panelTag.Controls.Add(this.panel13);
			this.panelTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTag.Location = new System.Drawing.Point(0, 16);
			this.panelTag.Name = "panelTag";
			this.panelTag.Size = new System.Drawing.Size(368, 40);
			this.panelTag.TabIndex = 24;
			// 
			// txtFilter
			// 
			this.txtFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFilter.Location = new System.Drawing.Point(0, 15);
			this.txtFilter.MaxLength = 50;
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.ReadOnly = true;
			this.txtFilter.Size = new System.Drawing.Size(344, 20);
			this.txtFilter.TabIndex = 10;
			this.txtFilter.Text = "";
			// 
			// lblFilter
			// 
			this.lblFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFilter.Location = new System.Drawing.Point(0, 0);
			this.lblFilter.Name = "lblFilter";
			this.lblFilter.Size = new System.Drawing.Size(344, 15);
			this.lblFilter.TabIndex = 9;
			this.lblFilter.Text = "filter:";
			// 
			// panel13
			// 
			this.panel13.Controls.Add(this.btnFilter);
			this.panel13.Controls.Add(this.panel15);
			this.panel13.Controls.Add(this.panel12);
			this.panel13.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel13.Location = new System.Drawing.Point(344, 0);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(24, 40);
			this.panel13.TabIndex = 0;
			// 
			// btnFilter
			// 
			this.btnFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnFilter.Location = new System.Drawing.Point(0, 15);
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.Size = new System.Drawing.Size(24, 21);
			this.btnFilter.TabIndex = 2;
			this.btnFilter.Text = "...";
			this.btnFilter.Click += new System.EventHandler(this.btnTag_Click);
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
			// radioEmail
			// 
			this.radioEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioEmail.Location = new System.Drawing.Point(0, 56);
			this.radioEmail.Name = "radioEmail";
			this.radioEmail.Size = new System.Drawing.Size(368, 20);
			this.radioEmail.TabIndex = 25;
			this.radioEmail.Text = "add email";
			// 
			// radioDomain
			// 
			this.radioDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioDomain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioDomain.Location = new System.Drawing.Point(0, 76);
			this.radioDomain.Name = "radioDomain";
			this.radioDomain.Size = new System.Drawing.Size(368, 20);
			this.radioDomain.TabIndex = 26;
			this.radioDomain.Text = "add domain";
			// 
			// ucActAddSenderFilter
			// 
			this.Controls.Add(this.radioDomain);
			this.Controls.Add(this.radioEmail);
			this.Controls.Add(this.panelTag);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panelOptionsTop);
			this.Name = "ucActAddSenderFilter";
			this.Size = new System.Drawing.Size(368, 136);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.panelTag.ResumeLayout(false);
			this.panel13.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region ucBaseRuleDialog abstract member implementation
		/// <summary>
		/// The picture boxes are never shown; they only carry the caption and category images from
		/// the resources.
		/// </summary>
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
				return new Size(350, 220);
			}
		}
	
		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				// Everything is cleared first, so Data with no E or D item leaves no filter or
				// type chosen, and ValidateSelection then fails.
				txtFilter.Tag  = null;
				txtFilter.Text = "";
                radioEmail.Checked = false;
                radioDomain.Checked = false;

				this.Folder = Folder;

				if (Data.Length > 0)
				{
					// For "E12", the email radio is checked, Tag becomes "12" and Text becomes the
					// NAME of the row with FLT_ID=12. For "E12|D7", the later item overwrites Tag
					// and Text with id 7 and the domain radio is checked. Items that start with
					// any other letter are ignored.
					string[] a = Data.Split("|".ToCharArray());
					foreach (string s in a)
						if (s.Length>0)
							switch (s.Substring(0,1))
							{
								case "E":
									radioEmail.Checked = true;
									txtFilter.Tag = s.Substring(1);
									txtFilter.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + s.Substring(1), "NAME");
									break;
                                case "D":
                                    radioDomain.Checked = true;
                                    txtFilter.Tag = s.Substring(1);
                                    txtFilter.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + s.Substring(1), "NAME");
									break;
							}
				}
			}
			catch(Exception Ex)
			{
				frmException frm = new frmException(Ex);
                frm.ShowDialog();
			}
		}

        public override void GetData(out string Data, out string Description)
        {
            // Initialize out variables
            Data        = "";
            Description = "";
			
            try
            {
				// If neither radio is checked, the prefix falls back to "D". With email chosen and
				// Tag "12" the result is "E12", the same form SetData reads. A null Tag throws;
				// the error is shown and Data and Description stay empty.
				Data = (radioEmail.Checked?"E":"D") + txtFilter.Tag.ToString();
                Description = txtFilter.Text;
            }
            catch(Exception Ex)
            {
                frmException frm = new frmException(Ex);
                frm.ShowDialog();
            }
        }

        public override bool ValidateSelection(bool ShowMessage)
        {
			// this function performs basic validation
			// ensures that no empty values are added to the data
            try
            {
				// check if anything is selected
				if (txtFilter.Tag == null)
				{
					if (ShowMessage) MessageBox.Show( this, ResourceUtils.GetString("PP4_RULES_FRMADDSENDERTOFILTER_VALIDATION_NODATASPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error );
					return false;
				}
				if ((!radioEmail.Checked)&&(!radioDomain.Checked))
				{
					if (ShowMessage) MessageBox.Show( this, ResourceUtils.GetString("PP4_RULES_FRMADDSENDERTOFILTER_VALIDATION_NOTYPESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error );
					return false;
				}
            }
            catch(Exception Ex)
            {
                frmException frm = new frmException(Ex);
                frm.ShowDialog();
            }

			// This is also reached after an exception has been shown, so a failed check still
			// counts as valid.
			return true;
        }
		#endregion

		#region GUI Processing Code
		private void ucActPriMove_Resize(object sender, EventArgs e)
		{
			try
			{
                // This top spacer pushes the controls down as the panel grows. A height of 220
                // gives 70 and a height of 136 gives 28.
                this.panelOptionsTop.Height = this.Height/2-40;
			}
			catch(Exception Ex)
			{
				frmException frm = new frmException(Ex);
				frm.ShowDialog();
			}
		}
		#endregion

		private void btnTag_Click(object sender, EventArgs e)
		{
			// If the filters component is not found, the click does nothing.
			PP_Component comp = this.Folder.Component.Computer.FindComponent("PP4_FILTERS.DLL");
			if (comp != null)
			{
				frmSelectFilter frm = new frmSelectFilter("EMAIL");
				frm.FillList(comp.ParentFolder, 0);
				// Tag and Text change only on OK, so cancelling keeps the previous choice.
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					txtFilter.Tag	= frm.SelectedID;
					txtFilter.Text	= frm.SelectedName;
				}
				frm.Dispose();
			}
		}
	}
	#endregion

	#region class ActAddSenderFilter : BaseAction
	public class ActAddSenderFilter : BaseAction
	{
		public ActAddSenderFilter()
		{
			Primary		= false;
			Default     = false;
            RuleType    = PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
            LicenseType = PP_LicenseTypeEnum.Enterprise;
			MessageSplit = PP_MessageSplitEnum.No ;
			Category	= ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_FILTERS");
			Constant    = "ACT_SNDFLT";
			ConstantNum = 40;
			Name	    = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDSENDERTOFILTER_NAME");
			Desc        = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDSENDERTOFILTER_DESC");
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDSENDERTOFILTER_UNSELECTED_DESC");
			SelectedDataDesc   = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDSENDERTOFILTER_SELECTED_DESC");
			NeedData    = true;
		}

		public override  ucBaseRuleDialog RuleDialog 
		{
			get 
			{
				// The panel is created on the first request and then reused, so its settings
				// persist between uses.
				if ( g_rulepad == null )
				{
					g_rulepad = new ucActAddSenderFilter( this );
				}
				return g_rulepad;
			}
			set
			{
				base.RuleDialog = value;
			}
		}
	}
	#endregion
}
