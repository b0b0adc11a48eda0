/*
 * Defines a rule action that stores a filter reference plus a choice between two radio options,
 * with a panel for editing it. The data string is one letter, E when radioEmail is checked and D
 * otherwise, followed by a filter ID. SetData parses that string and looks up the filter's display
 * name in the PP4_FILTERS table. GetData rebuilds the string from the radio state and
 * txtFilter.Tag. The browse button lets the user pick a filter and fills Tag and Text. SetData
 * must run before browsing, because the browse handler reaches the computer through the stored
 * folder. ActRemoveRecipientFilter defines the action's metadata and creates the panel on first
 * use.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActRemoveRecipientFilter : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Panel panelTag;
		/// <summary>
		/// Tag holds the filter ID and Text shows the filter name. The box is read-only, so only
		/// SetData and the browse dialog change it.
		/// </summary>
		private System.Windows.Forms.TextBox txtFilter;
		private System.Windows.Forms.Button btnFilter;
		private System.Windows.Forms.Label lblFilter;
		private System.Windows.Forms.RadioButton radioDomain;
		private System.Windows.Forms.RadioButton radioEmail;
		private System.ComponentModel.Container components = null;
		private BaseAction Action = null;
		private Utils.PP_Folder Folder = null;

		public ucActRemoveRecipientFilter(BaseAction Action)
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Load Control Size
				Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Captions
				this.lblFilter.Text = Resources.ResourceUtils.GetString("PP4_RULES_FRMREMOVERECIPIENTFILTER_LBLFILTER");
				this.btnFilter.Text = Resources.ResourceUtils.GetString("BTN_BROWSE");
				this.radioEmail.Text = Resources.ResourceUtils.GetString("PP4_RULES_FRMREMOVERECIPIENTFILTER_RADIOEMAIL");
				this.radioDomain.Text = Resources.ResourceUtils.GetString("PP4_RULES_FRMREMOVERECIPIENTFILTER_RADIODOMAIN");

				this.Action = Action;
			}
			catch (Exception ex)
			{
				Utils.frmException frm = new Utils.frmException(ex);
				frm.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Save Control Size
					Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if( components != null )
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				Utils.frmException frm = new Utils.frmException(ex);
				frm.ShowDialog();
			}
		}

		public override Image CaptionImage
		{
			get { return picCaption.Image; }
		}
		public override Image CategoryImage
		{
			get { return picCategory.Image; }
		}

		public override Size MinimumSize
		{
			get { return new Size(420, 220); }
		}

		/// <summary>
		/// Accepts only a non-empty run of the ASCII digits 0 to 9. For example "12" passes, while
		/// "" and "1a" fail.
		/// </summary>
		private static bool IsNumericID(string ID)
		{
			if (ID.Length == 0)
				return false;
			foreach (char c in ID)
			{
				if (c < '0' || c > '9')
					return false;
			}
			return true;
		}

		public override void SetData(Utils.PP_Folder Folder, string Data)
		{
			try
			{
				// Everything is reset first so that state from an earlier rule does not survive
				// when Data is empty or has no recognised segment.
				this.txtFilter.Tag = null;
				this.txtFilter.Text = "";
				this.radioEmail.Checked = false;
				this.radioDomain.Checked = false;

				this.Folder = Folder;
				if (Data.Length > 0)
				{
					// Segments are separated by '|'. For example "E12" checks radioEmail, sets Tag
					// to "12" and shows the NAME from the row where FLT_ID=12. Empty segments and
					// unknown letters are skipped. If there are several segments, the last
					// recognised one wins.
					string[] arrData = Data.Split('|');
					foreach (string strData in arrData)
					{
						if (strData.Length > 0)
						{
							switch (strData.Substring(0, 1))
							{
								case "E":
									this.radioEmail.Checked = true;
									this.txtFilter.Tag = strData.Substring(1);
									// The ID is placed into the query condition only when it is
									// all digits. Otherwise Text stays empty while Tag still keeps
									// the raw ID.
									this.txtFilter.Text = IsNumericID(strData.Substring(1)) ? Utils.DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + strData.Substring(1), "NAME") : "";
									break;

								case "D":
									this.radioDomain.Checked = true;
									this.txtFilter.Tag = strData.Substring(1);
									this.txtFilter.Text = IsNumericID(strData.Substring(1)) ? Utils.DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + strData.Substring(1), "NAME") : "";
									break;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Utils.frmException frm = new Utils.frmException(ex);
				frm.ShowDialog();
			}
		}

		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";
			try
			{
				// D is written whenever radioEmail is unchecked. If Tag is null, ToString throws
				// before Data is assigned, so Data stays empty and the error is shown.
				Data = (this.radioEmail.Checked ? "E" : "D") + this.txtFilter.Tag.ToString();
				Description = this.txtFilter.Text;
			}
			catch (Exception ex)
			{
				Utils.frmException frm = new Utils.frmException(ex);
				frm.ShowDialog();
			}
		}
		
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				// This check comes first, so a missing filter is reported before a missing type.
				if (this.txtFilter.Tag == null)
				{
					if (ShowMessage)
						MessageBox.Show(this, Resources.ResourceUtils.GetString("PP4_RULES_FRMREMOVERECIPIENTFILTER_VALIDATION_NODATASPECIFIED"),
								Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
								MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				if ((!this.radioEmail.Checked) && (!this.radioDomain.Checked))
				{
					if (ShowMessage)
						MessageBox.Show(this, Resources.ResourceUtils.GetString("PP4_RULES_FRMREMOVERECIPIENTFILTER_VALIDATION_NOTYPESPECIFIED"),
								Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
								MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			catch (Exception ex)
			{
				Utils.frmException frm = new Utils.frmException(ex);
				frm.ShowDialog();
			}
			//
			// Parameters are valid
			//
			return true;
		}

		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// The top spacer is set to half the height minus 40, using integer division. At
				// the designer height of 136 that gives 28.
				this.panelOptionsTop.Height = this.Height / 2 - 40;
			}
			catch (Exception ex)
			{
				Utils.frmException frm = new Utils.frmException(ex);
				frm.ShowDialog();
			}
		}

		private void btnTag_Click(object sender, System.EventArgs e)
		{
			// If the filters component is not found, the click does nothing.
			Utils.PP_Component cmpFilters = this.Folder.Component.Computer.FindComponent("PP4_FILTERS.DLL");
			if (cmpFilters != null)
			{
				Utils.frmSelectFilter frm = new Utils.frmSelectFilter("EMAIL");
				frm.FillList(cmpFilters.ParentFolder, 0);
				// Tag and Text change only when the user confirms, so cancelling keeps the
				// previous selection.
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					this.txtFilter.Tag = frm.SelectedID;
					this.txtFilter.Text = frm.SelectedName;
				}
				// The dialog is disposed whether or not the user confirmed.
				frm.Dispose();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActRemoveRecipientFilter));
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
			this.radioDomain = new System.Windows.Forms.RadioButton();
			this.radioEmail = new System.Windows.Forms.RadioButton();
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
			// radioDomain
			// 
			this.radioDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioDomain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioDomain.Location = new System.Drawing.Point(0, 76);
			this.radioDomain.Name = "radioDomain";
			this.radioDomain.Size = new System.Drawing.Size(368, 20);
			this.radioDomain.TabIndex = 30;
			this.radioDomain.Text = "remove domain";
			// 
			// radioEmail
			// 
			this.radioEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioEmail.Location = new System.Drawing.Point(0, 56);
			this.radioEmail.Name = "radioEmail";
			this.radioEmail.Size = new System.Drawing.Size(368, 20);
			this.radioEmail.TabIndex = 29;
			this.radioEmail.Text = "remove email";
			// 
			// ucActRemoveRecipientFilter
			// 
			this.Controls.Add(this.radioDomain);
			this.Controls.Add(this.radioEmail);
			this.Controls.Add(this.panelTag);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panelOptionsTop);
			this.Name = "ucActRemoveRecipientFilter";
			this.Size = new System.Drawing.Size(368, 136);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.panelTag.ResumeLayout(false);
			this.panel13.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}

	public class ActRemoveRecipientFilter : BaseAction
	{
		public ActRemoveRecipientFilter() : base()
		{
			//
			//	Initialize basic properties
			//
			this.Primary = false;
			this.Default = false;

			//
			//	Availability
			//
            this.RuleType		= Utils.PP_RuleTypeExEnum.GeneralRule | Utils.PP_RuleTypeExEnum.ContentRule | Utils.PP_RuleTypeExEnum.FileRule;
            this.LicenseType	= Utils.PP_LicenseTypeEnum.Enterprise;
            // This action requires the message to be split, unlike the read-request action.
            this.MessageSplit	= Utils.PP_MessageSplitEnum.Required;

			//
			//	Visibility
			//
			this.Category = Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_FILTERS");
			this.Constant = "ACT_DELRCPFLT";
			this.ConstantNum = 43;
			this.Name = Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVERECIPIENTFILTER_NAME");
			this.Desc = Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVERECIPIENTFILTER_DESC");
			this.UnselectedDataDesc = Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVERECIPIENTFILTER_UNSELECTED_DESC");
			this.SelectedDataDesc = Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVERECIPIENTFILTER_SELECTED_DESC");
			// This is true because GetData always produces a letter plus an ID.
			this.NeedData = true;
		}

		#region Dialog

		/// <summary>
		/// Action
		/// </summary>
		public override ucBaseRuleDialog RuleDialog
		{
			set { base.RuleDialog = value; }
			get
			{
				// The panel is created once and cached in g_rulepad, and that same instance is
				// returned afterwards.
				if (g_rulepad == null)
					g_rulepad = new ucActRemoveRecipientFilter(this);
				return g_rulepad;
			}
		}

		#endregion
	}
}
