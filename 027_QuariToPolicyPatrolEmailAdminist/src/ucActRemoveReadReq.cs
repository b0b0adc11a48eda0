/*
 * Defines a rule action that carries no data, together with its settings panel, which has nothing
 * to edit. ActRemoveReadReq sets the action's availability and display strings. Its RuleDialog
 * property creates one ucActRemoveReadReq on first use and returns that same panel afterwards. The
 * panel keeps the folder passed to SetData, always returns an empty data string and description
 * from GetData, and always reports a valid selection. Its two hidden picture boxes only hold the
 * caption and category images loaded from resources.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActRemoveReadReq : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.ComponentModel.Container components = null;
		private BaseAction Action = null;
		private Utils.PP_Folder Folder = null;

		public ucActRemoveReadReq(BaseAction Action)
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Load Control Size
				Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				this.Action = Action;
			}
			catch (Exception ex)
			{
				// Errors during setup are shown in an exception window and then swallowed, so the
				// constructor still returns a control.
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
			// The picture box stays hidden and only stores the resource image that is returned
			// here.
			get { return picCaption.Image; }
		}
		public override Image CategoryImage
		{
			get { return picCategory.Image; }
		}

		public override Size MinimumSize
		{
			// This fixed size of 450 by 200 is larger than the designer size of 368 by 156.
			get { return new Size(450, 200); }
		}

		public override void SetData(Utils.PP_Folder Folder, string Data)
		{
			try
			{
				this.Folder = Folder;
			}
			catch (Exception ex)
			{
				Utils.frmException frm = new Utils.frmException(ex);
				frm.ShowDialog();
			}
		}
		public override void GetData(out string Data, out string Description)
		{
			// The action has no settings, so it stores empty strings.
			Data = "";
			Description = "";
		}
		
		public override bool ValidateSelection(bool ShowMessage)
		{
			//
			// Parameters are valid
			//
			return true;
		}

		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActRemoveReadReq));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(36, 112);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(12, 112);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// ucActRemoveReadReq
			// 
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
		    this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
            this.Name = "ucActRemoveReadReq";
			this.Size = new System.Drawing.Size(368, 156);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.ResumeLayout(false);

		}
		#endregion
	}

	public class ActRemoveReadReq : BaseAction
	{
		public ActRemoveReadReq() : base()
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
            // No split is needed, unlike the recipient filter action, which requires one.
            this.MessageSplit	= Utils.PP_MessageSplitEnum.No;

			//
			//	Visibility
			//
			this.Category = Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			this.Constant = "ACT_READ";
			this.ConstantNum = 17;
			this.Name = Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVEREADREQ_NAME");
			this.Desc = Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVEREADREQ_DESC");
			this.UnselectedDataDesc = Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVEREADREQ_UNSELECTED_DESC");
			this.SelectedDataDesc = Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVEREADREQ_SELECTED_DESC");
			// This is false to match GetData, which never produces data.
			this.NeedData = false;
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
				// The panel is built once and cached in g_rulepad, so later reads return the same
				// instance unless the setter replaces it.
				if (g_rulepad == null)
					g_rulepad = new ucActRemoveReadReq(this);
				return g_rulepad;
			}
		}

		#endregion

	}
}
