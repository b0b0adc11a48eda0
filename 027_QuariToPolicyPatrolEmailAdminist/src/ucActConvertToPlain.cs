/*
 * Provides a rule action that takes no settings. ucActConvertToPlain supplies only images and a
 * minimum size: it gives empty data, accepts every selection and keeps the folder passed to
 * SetData. ActConvertToPlain describes the action and creates one dialog per action on first
 * request.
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
	/// Summary description for ucActConvertToPlain.
	/// </summary>
	public class ucActConvertToPlain : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.ComponentModel.Container components = null;
		private BaseAction Action = null;

		private PP_Folder Folder = null;

		public ucActConvertToPlain(BaseAction Action)
		{
			try
			{
				InitializeComponent();
                // Restores a saved size; Dispose stores it again before releasing the control.
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				this.Action = Action;
			}
			catch(Exception ex)
			{
				// Errors are shown modally and not rethrown, so construction still returns an
				// instance.
				frmException ErrorForm = new frmException(ex);
				ErrorForm.ShowDialog();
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
				return new Size(450, 200);
			}
		}

				
		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				this.Folder = Folder;
			}
			catch(Exception ex)
			{
				frmException ErrorForm = new frmException(ex);
				ErrorForm.ShowDialog();
			}
		}

		/// <summary>
		/// Always gives empty Data and Description, because the action carries no settings.
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";
		}

		public override bool ValidateSelection(bool ShowMessage)
		{
			// With no inputs there is nothing to check, so every selection is accepted.
			return true;
		}

		/// <summary>
		/// Attached to Resize in InitializeComponent but does nothing, because this dialog has no
		/// layout to adjust.
		/// </summary>
		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{			
		}

		/// <summary>
		/// The two pictures are hidden and exist only to hold the images returned by CaptionImage
		/// and CategoryImage.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActConvertToPlain));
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
            // ucActConvertToPlain
            // 
            this.Controls.Add(this.picCategory);
            this.Controls.Add(this.picCaption);                        
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucActConvertToPlain";
            this.Size = new System.Drawing.Size(368, 156);
            this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
            this.ResumeLayout(false);

        }
	}

	/// <summary>
	/// Summary description for ActConvertToPlain.
	/// </summary>
	public class ActConvertToPlain : BaseAction
	{
		public ActConvertToPlain()
		{
			Primary = false;
			Default = false;
			RuleType = PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
			LicenseType = PP_LicenseTypeEnum.Enterprise;
			MessageSplit = PP_MessageSplitEnum.No;

            Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			Constant = "ACT_PLAIN";
			ConstantNum = 15;
            Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_CONVERTTOPLAIN_NAME");
            Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CONVERTTOPLAIN_DESC");
            UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CONVERTTOPLAIN_UNSELECTED_DESC");
            SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CONVERTTOPLAIN_SELECTED_DESC");

			// Matches the empty string that GetData returns: the action runs without any data.
			NeedData = false;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The dialog is created once and cached in g_rulepad, and that same instance is
				// returned on later calls. Assigning the property goes to the base implementation.
				if(g_rulepad == null)
				{
					g_rulepad = new ucActConvertToPlain(this);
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
