/*
 * Edits the data string of a rule action that removes a sender from a filter. SetData splits the
 * stored "|"-separated tokens of the form "E<id>" or "D<id>" into a radio choice and a filter name
 * read from the PP4_FILTERS table. The browse button opens a filter picker that puts the chosen id
 * in txtFilter.Tag, ValidateSelection checks that a filter and a type are set, and GetData
 * rebuilds the token. ActRemoveSenderFilter describes the action and creates this control once, on
 * first request. Most methods catch exceptions and show them in an exception dialog instead of
 * passing them on.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucActRemoveSenderFilter.
	/// </summary>
	public class ucActRemoveSenderFilter : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Panel panelTag;
		private System.Windows.Forms.TextBox txtFilter;
		private System.Windows.Forms.Button btnFilter;
		private System.Windows.Forms.Label lblFilter;
		private System.Windows.Forms.RadioButton radioDomain;
		private System.Windows.Forms.RadioButton radioEmail;
		private BaseAction Action = null;
		/// <summary>
		/// Set by SetData; the table lookups and the browse button both go through it, so SetData
		/// has to run before the button is used.
		/// </summary>
		private PP_Folder Folder = null;

		public ucActRemoveSenderFilter(BaseAction Action)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
                // Restores a saved size for this control; Dispose writes it back with
                // SaveControlSize.
                LayoutUtils.LoadControlSize( System.Reflection.Assembly.GetExecutingAssembly(), this );

				//
				// Internationalization
				//
				
				lblFilter.Text = ResourceUtils.GetString("PP4_RULES_FRMREMOVESENDERTOFILTER_LBLFILTER");
				btnFilter.Text = ResourceUtils.GetString("BTN_BROWSE");
				radioEmail.Text = ResourceUtils.GetString("PP4_RULES_FRMREMOVESENDERTOFILTER_RADIOEMAIL");
				radioDomain.Text = ResourceUtils.GetString("PP4_RULES_FRMREMOVESENDERTOFILTER_RADIODOMAIN");

				this.Action = Action;
			}
			catch (Exception ex)
			{
				frmException ExceptionDialog = new frmException(ex);
				ExceptionDialog.ShowDialog();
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
                    // The size is saved only on an explicit dispose, and before base disposal,
                    // while the control still has its current size.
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
				frmException ExceptionDialog = new frmException(ex);
				ExceptionDialog.ShowDialog();
			}
		}

		public override System.Drawing.Image CaptionImage
		{
			get{return picCaption.Image;}
		}

		public override System.Drawing.Image CategoryImage
		{
			get{return picCategory.Image;}
		}

		public override System.Drawing.Size MinimumSize
		{
            get { return new System.Drawing.Size(420, 220); }
		}

		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
                // Tag holds the selected filter id, and Text holds only its display name. Clearing
                // Tag makes ValidateSelection fail until a stored token is loaded or a filter is
                // picked.
                txtFilter.Tag = null;
                txtFilter.Text = "";

				radioEmail.Checked = false;
				radioDomain.Checked = false;

				this.Folder = Folder;
				// An empty string leaves both radios unchecked and no filter set.
				if (Data.Length > 0)
				{
					// Example: "E12" checks radioEmail, sets Tag to "12" and shows the NAME of the
					// row with FLT_ID=12. Each token overwrites the previous one, so the last
					// non-empty token wins. Tokens that start with any other letter are ignored.
					string[] Datas = Data.Split("|".ToCharArray());
					foreach (string Filter in Datas)
					{
						if (Filter.Length == 0)
							continue;
						else
						{
							switch(Filter.Substring(0,1))
							{
								case "E":
									radioEmail.Checked = true;
									txtFilter.Tag = Filter.Substring(1);
									txtFilter.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID="+Filter.Substring(1), "NAME");
									break;
			
								case "D":
									radioDomain.Checked = true;
									txtFilter.Tag = Filter.Substring(1);
									txtFilter.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID="+Filter.Substring(1), "NAME");
									break;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				frmException ExceptionDialog = new frmException(ex);
				ExceptionDialog.ShowDialog();
			}
		}

		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";
			try
			{
				// Produces the same format that SetData reads: email checked with Tag "12" gives
				// "E12". Any state other than email checked yields the "D" prefix. A null Tag
				// throws before the assignment, so Data stays "".
				Data = (radioEmail.Checked ? "E" : "D" ) + txtFilter.Tag.ToString();
				Description = txtFilter.Text;
			}
			catch (Exception ex)
			{
				frmException ExceptionDialog = new frmException(ex);
				ExceptionDialog.ShowDialog();
			}
		}

		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
                // The filter is checked before the type, so only the first missing item is
                // reported.
                if (txtFilter.Tag == null)
                {
                    if (ShowMessage)
                    {
                        MessageBox.Show(
                            this,
                            ResourceUtils.GetString("PP4_RULES_FRMREMOVESENDERTOFILTER_VALIDATION_NODATASPECIFIED"),
                            ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error
                            );
                    }
                    return false;
                }
				if (!radioEmail.Checked && !radioDomain.Checked)
                {
                    if (ShowMessage)
                    {
                        MessageBox.Show(
                            this,
                            ResourceUtils.GetString("PP4_RULES_FRMREMOVESENDERTOFILTER_VALIDATION_NOTYPESPECIFIED"),
                            ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error
                            );
                    }
                    return false;
                }
			}
			catch (Exception ex)
			{
				frmException ExceptionDialog = new frmException(ex);
				ExceptionDialog.ShowDialog();
			}
			// Reached when both checks pass, and also after an exception has been caught and
			// shown.
			return true;
		}

		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
            try
            {
                // Keeps the options block near the vertical middle: a height of 136 gives 28, and
                // a height of 220 gives 70.
                panelOptionsTop.Height = (this.Height / 2) - 40;
            }
            catch (Exception ex)
            {
                frmException ExceptionDialog = new frmException(ex);
                ExceptionDialog.ShowDialog();
            }
        }

		private void btnTag_Click(object sender, System.EventArgs e)
		{
			// If the filters component is not found on the folder's computer, the click does
			// nothing.
			PP_Component component = Folder.Component.Computer.FindComponent("PP4_FILTERS.DLL");
			if (component != null)
			{
				// The picker is filled from the component's parent folder. Only OK copies the id
				// and name back, and the dialog is disposed whatever the result.
				frmSelectFilter filterForm = new frmSelectFilter("EMAIL");
				filterForm.FillList(component.ParentFolder, 0);
				if (filterForm.ShowDialog(this) == DialogResult.OK)
				{
					txtFilter.Tag = filterForm.SelectedID;
					txtFilter.Text = filterForm.SelectedName;
				}
				filterForm.Dispose();
            }
        }

#region Component Designer generated code

        private void InitializeComponent()

        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActRemoveSenderFilter));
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
            this.radioDomain.TabIndex = 28;
            this.radioDomain.Text = "remove domain";
            // 
            // radioEmail
            // 
            this.radioEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioEmail.Location = new System.Drawing.Point(0, 56);
            this.radioEmail.Name = "radioEmail";
            this.radioEmail.Size = new System.Drawing.Size(368, 20);
            this.radioEmail.TabIndex = 27;
            this.radioEmail.Text = "remove email";
            // 
            // ucActRemoveSenderFilter
            // 
            this.Controls.Add(this.radioDomain);
            this.Controls.Add(this.radioEmail);
            this.Controls.Add(this.panelTag);
            this.Controls.Add(this.picCategory);
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.panelOptionsTop);
            this.Name = "ucActRemoveSenderFilter";
            this.Size = new System.Drawing.Size(368, 136);
            this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
            this.panelTag.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.ResumeLayout(false);

        }

#endregion
    }
	
	public class ActRemoveSenderFilter : BaseAction
	{
		public ActRemoveSenderFilter()
		{
			Primary			= false;
			Default			= false;
			// The flags are combined, so the action is offered for general, content and file
			// rules.
			RuleType		= PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
			LicenseType		= PP_LicenseTypeEnum.Enterprise;
			MessageSplit	= PP_MessageSplitEnum.Required;
			Category		= ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_FILTERS");
			// The constant string and its number identify the action and are kept together.
			Constant		= "ACT_DELSNDFLT";
			ConstantNum		= 42;
	    	Name			= ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVESENDERTOFILTER_NAME");
		    Desc			= ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVESENDERTOFILTER_DESC");
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVESENDERTOFILTER_UNSELECTED_DESC");
			SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVESENDERTOFILTER_SELECTED_DESC");
			NeedData		= true;
		}

		override public ucBaseRuleDialog RuleDialog
		{
			get 
			{ 
				// The control is created on the first get and the same instance is returned after
				// that. The setter writes through to the base property.
				if (g_rulepad == null)
					g_rulepad = new ucActRemoveSenderFilter(this);
				return g_rulepad;
			}
			set	{base.RuleDialog = value;}
		}
	}
}
