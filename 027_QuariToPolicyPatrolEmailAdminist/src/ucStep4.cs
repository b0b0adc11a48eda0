/*
 * Builds the conditions page of a rule wizard. InitConditionList fills a tree of category nodes
 * with one checkbox per condition, keeping only conditions whose license bits and rule-type bits
 * overlap the computer's license and the rule's TYPE item. Each checkbox writes its state straight
 * into the matching object in Folder.Component.Computer.Conditions, which is shared with
 * ValidateData and the description pane. ValidateData copies the OR/AND choice and the condition
 * collection into ItemDataList. UpdateRuleDescription calls ValidateData before it redraws, so the
 * pane reflects the current radio choice.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.Drawing;

using QuariTo.PolicyPatrol.UI;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

using Xceed.SmartUI.Controls.OptionList;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public class ucStep4 : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.ImageList imagelistItems;
		private System.Windows.Forms.Panel panelDesc;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.RadioButton radioNoConditions;
		private System.Windows.Forms.RadioButton radioConditions;
		private System.Windows.Forms.Panel panelProtocolDetailsLeft;
		private System.Windows.Forms.Panel panelOptionsDetail;
		private System.Windows.Forms.RadioButton radioConditionAnd;
		private System.Windows.Forms.RadioButton radioConditionOr;
    
		/// <summary>
		/// Holds collapsed category Node items at the top level; each has CheckBoxNode children
		/// whose Tag is the BaseCondition it edits.
		/// </summary>
		private Xceed.SmartUI.Controls.OptionList.SmartOptionList optionlistConditions;
		
		/// <summary>
		/// Shows the rule text; clicking one of its ranges opens that condition's data dialog
		/// through txtRuleDesc_RangeClick.
		/// </summary>
		private resHotTrack txtRuleDesc;
		private System.Windows.Forms.Label lblDesc;

		public ucStep4()
		{
			try
			{
				InitializeComponent();
				// Restores the saved size of this control; Dispose stores it again through
				// SaveControlSize.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(),this);
                lblDesc.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP4_LBLDESC");
                radioNoConditions.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP4_RADIONOCONDITIONS");
                radioConditions.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP4_RADIOUSECONDITIONS");
                radioConditionOr.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP4_RADIOOR");
                radioConditionAnd.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP4_RADIOAND");
			}
			catch(Exception ex)
			{
				// Errors are shown in a dialog instead of thrown, so construction can finish with
				// some captions still set to the designer placeholders.
				frmException aForm = new frmException(ex);
				aForm.ShowDialog();
			}
		}
	
		protected override void Dispose( bool disposing )
		{
			try
			{
				if(disposing)
				{
					// Saves the layout while child controls still exist, before components is
					// disposed.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(),this);
					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch(Exception ex)
			{
				frmException aForm = new frmException(ex,Folder.Component);
				aForm.ShowDialog();
			}
		}

		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
        {
		    // This is step 4 of 8; both numbers are passed as strings to the caption format,
		    // giving "4" and "8".
		    StepIndex = 4;
            StepCount = 8;
            FormCaption = ResourceUtils.GetString("PP4_RULES_WIZARD_CAPTION", StepIndex.ToString(), StepCount.ToString());
            WizardCaption = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP4_CAPTION");
            CaptionImage = picCaption.Image;
            EnableBack = true;
            EnableNext = true;

		    try
			{
                bool HasConditionalSelected;
                // The list is rebuilt before the radios are set. Checking radioNoConditions runs
                // its handler, which unchecks options only when Loading is false.
                InitConditionList(out HasConditionalSelected);
                if (HasConditionalSelected)
                {
                    radioConditions.Checked = true;
                }
                else
                {
                    radioNoConditions.Checked = true;
                }

                // Defaults to true when the item is missing, so a new rule starts with OR
                // selected.
                if (ItemDataList.GetItemValueBool("CONDITIONS_OR", true))
                {
                    radioConditionOr.Checked = true;
                }
                else
                {
                    radioConditionAnd.Checked = true;
                }
				UpdateRuleDescription(false);

                if (PropertiesMode)
                {
                    panelCaption.Visible = false;
                }
            }
			catch(Exception ex)
			{
				frmException aForm = new frmException(ex, Folder.Component);
				aForm.ShowDialog();
			}
		}

        /// <summary>
        /// Rebuilds the list and the conditions radio the same way Init does, but leaves the OR/AND
        /// choice and the captions untouched.
        /// </summary>
        public override void ReInit()
        {
            try
            {
                bool HasConditionalSelected;
                InitConditionList(out HasConditionalSelected);
                if (HasConditionalSelected)
                {
                    radioConditions.Checked = true;
                }
                else
                {
                    radioNoConditions.Checked = true;
                }

                UpdateRuleDescription(false);
            }
            catch (Exception ex)
            {
                frmException aForm = new frmException(ex, Folder.Component);
                aForm.ShowDialog();
            }
        }

		/// <summary>
		/// Writes both items to ItemDataList before it checks anything, so the data is updated even
		/// when it returns false. It returns false only when "use conditions" is checked outside
		/// PropertiesMode and no condition is selected. An exception also yields true.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
                ItemDataList.UpdateItem("CONDITIONS_OR", radioConditionOr.Checked);

                ItemDataList.UpdateItem("CONDITIONS", Folder.Component.Computer.Conditions);

			    // check that at least one has been selected
			    if (radioConditions.Checked && (!PropertiesMode))
			    {
                    bool HasSelected = false;
			        // Scans the whole shared collection, so a selected condition hidden by the
			        // license or type filter still counts.
			        foreach (BaseCondition aCond in Folder.Component.Computer.Conditions)
			        {
			            if (aCond.CondSelected)
			            {
			                HasSelected = true;
			                break;
			            }
			        }
				    if (!HasSelected)
				    {
				        if (ShowMessages)
				        {
				            MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_WIZARD_STEP4_VALIDATION_NOCONDITIONSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				        }
                        return false;
                    }
                }
                    
                return true;
            }
			catch(Exception ex)
			{
				frmException aForm = new frmException(ex, Folder.Component);
				aForm.ShowDialog();
			}
            return true;
		}

		/// <summary>
		/// Returns a new page instance on each call; null is returned only if creating it throws.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				return new ucStep5();
			}
			catch(Exception ex)
			{
				frmException aForm = new frmException(ex, Folder.Component);
				aForm.ShowDialog();
			}
			return null;
		}

		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				return new ucStep3();
			}
			catch(Exception ex)
			{
				frmException aForm = new frmException(ex, Folder.Component);
				aForm.ShowDialog();
			}
			return null;
		}

		/// <summary>
		/// Does nothing while panelDesc is hidden. Passing true skips rebuilding the text and
		/// refreshes only the status.
		/// </summary>
		public override void UpdateRuleDescription(bool UpdateOnlyStatus)
		{
			try
			{
			    if (panelDesc.Visible)
			    {
                    // Pushes the current radio state into ItemDataList so the description is built
                    // from it.
                    ValidateData(false);

                    if (!UpdateOnlyStatus)
                    {
                        RuleDescriptionUtils.UpdateRuleDescription(txtRuleDesc, ItemDataList);
                    }

                    RuleDescriptionUtils.UpdateRuleDescriptionStatus(txtRuleDesc, ItemDataList);
			    }
			}
			catch(Exception ex)
			{
				frmException aForm = new frmException(ex, Folder.Component);
				aForm.ShowDialog();
			}
		}

        /// <summary>
        /// After this runs, every UpdateRuleDescription call becomes a no-op, because it checks
        /// panelDesc.Visible.
        /// </summary>
        public override void HideRuleDescription()
        {
            try
            {
                panelDesc.Visible = false;
            }
            catch (Exception ex)
            {
                frmException aForm = new frmException(ex, Folder.Component);
                aForm.ShowDialog();
            }
		}

		/// <summary>
		/// Rebuilds every item between SuspendUpdate and ResumeUpdate. A condition is shown when
		/// both bitwise ANDs are nonzero. For example, a condition with LicenseType 3 on a computer
		/// with license 2 gives 3 &amp; 2 = 2 and is shown, while LicenseType 4 gives 4 &amp; 2 = 0
		/// and is hidden. The out flag turns true if any shown condition is selected.
		/// </summary>
		private void InitConditionList(out bool HasSelectedConditions)
		{
			HasSelectedConditions = false;
			try
			{
				optionlistConditions.SuspendUpdate();
				optionlistConditions.Items.Clear();
				foreach(BaseCondition aCondition in Folder.Component.Computer.Conditions)
				{
					if (((aCondition.LicenseType & Folder.Component.Computer.LicenseType) != 0) && (((PP_RuleTypeExEnum)ItemDataList.GetItemValue("TYPE", PP_RuleTypeExEnum.GeneralRule)) &  aCondition.RuleType) != 0)
					{
						// Categories are matched by exact text, so conditions that share a
						// category share one node; nodes are added in the order their categories
						// are first seen.
						Node aNode = GetCategoryNode(aCondition.Category);
						if (aNode == null)
						{
							aNode = new Node();
							aNode.Text = aCondition.Category;
							aNode.Image = aCondition.RuleDialog.CategoryImage;
							aNode.Expanded = false;
							aNode.UseMnemonic = false;
							optionlistConditions.Items.Add(aNode);
						}

						CheckBoxNode aOptionNode = new CheckBoxNode();
						aOptionNode.Text = aCondition.Name;
						aOptionNode.ToolTipText = aCondition.Desc;
						aOptionNode.Checked = aCondition.CondSelected;
						// The handler is attached after Checked is set, so filling the list does
						// not fire ConditionChecked_Changed.
						aOptionNode.CheckedChanged += new EventHandler(this.ConditionChecked_Changed);
						aOptionNode.Tag = aCondition;
						aOptionNode.UseMnemonic = false;
						aNode.Items.Add(aOptionNode);

						if (aOptionNode.Checked)
						{
							aNode.Expanded = true;
							HasSelectedConditions = true;
						}
					}
				}
				optionlistConditions.ResumeUpdate();
			}
			catch(Exception ex)
			{
				frmException aForm = new frmException(ex, Folder.Component);
				aForm.ShowDialog();
			}
		}

		/// <summary>
		/// Disables the detail panel and the list. Outside Loading it unchecks each checked option,
		/// and each uncheck fires ConditionChecked_Changed, which clears that condition's selection
		/// and data.
		/// </summary>
		private void radioNoConditions_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (radioNoConditions.Checked) 
				{
					panelOptionsDetail.Enabled = false;
					optionlistConditions.Enabled = false;
					if (!Loading)
					{
						foreach(Node aNode  in optionlistConditions.Items)
						{
							foreach(CheckBoxNode aOptionNode in aNode.Items)
							{
								if (aOptionNode.Checked)
								{
									aOptionNode.Checked = false;
								}
							}

						}
					}
				}
			}
			catch(Exception ex)
			{
				frmException aForm = new frmException(ex, Folder.Component);
				aForm.ShowDialog();
			}
		}

		/// <summary>
		/// Only re-enables the controls; options unchecked earlier stay unchecked.
		/// </summary>
		private void radioConditions_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (radioConditions.Checked) 
				{
					panelOptionsDetail.Enabled = true;
					optionlistConditions.Enabled = true;
				}
			}
			catch(Exception ex)
			{
				frmException aForm = new frmException(ex, Folder.Component);
				aForm.ShowDialog();
			}
		}

		/// <summary>
		/// Clicking a category node toggles whether it is expanded; clicks on checkbox nodes are
		/// left to their own CheckedChanged.
		/// </summary>
		private void optionlistConditions_ItemClick(object sender,  Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (e.Item is Node)
				{
					(e.Item as Node).Expanded = !(e.Item as Node).Expanded;
				}
			}
			catch(Exception ex)
			{
				frmException aForm = new frmException(ex, Folder.Component);
				aForm.ShowDialog();
			}
		}

		/// <summary>
		/// Finds the first shared condition whose CondConstant equals the tagged one and copies the
		/// check state into it. Unchecking also empties ConditionData and ConditionDataDesc and
		/// clears CondHasData.
		/// </summary>
		private void ConditionChecked_Changed(object sender, System.EventArgs e)
		{
			try
			{
				if (sender is CheckBoxNode)
				{
					bool aChecked = (sender as CheckBoxNode).Checked;
					BaseCondition aConditionUpdated = (sender as CheckBoxNode).Tag as BaseCondition;
					if (aConditionUpdated != null)
					{
						foreach(BaseCondition aCondition in Folder.Component.Computer.Conditions)
						{
							if (aConditionUpdated.CondConstant.Equals(aCondition.CondConstant))
							{
								aCondition.CondSelected = aChecked;
								if (aChecked) 
								{
									break;
								}
								else
								{
									aCondition.ConditionData = "";
									aCondition.ConditionDataDesc = "";
									aCondition.CondHasData = false;
									break;
								}
							}
						}
						UpdateRuleDescription(false);
					    // A newly checked condition that needs data opens its dialog at once, as
					    // if its range in the description had been clicked at position 0.
					    if (aChecked && aConditionUpdated.NeedData)
					    {
					        ComponentRuleDescriptionUtils.ShowRuleDescriptionDialog(this, new RangeClickEventArgs(0, aConditionUpdated.CondConstant));
					    }
				    }
				}
			}
			catch(Exception ex)
			{
				frmException aForm = new frmException(ex, Folder.Component);
				aForm.ShowDialog();
			}
		}


		/// <summary>
		/// Wired to both the OR and AND radios; during Loading, redrawing is skipped.
		/// </summary>
		private void AnyLogicalButton_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
			    if (!Loading)
			    {
                    UpdateRuleDescription(false);
			    }
			}
			catch(Exception ex)
			{
				frmException aForm = new frmException(ex, Folder.Component);
				aForm.ShowDialog();
			}
		}

		private void txtRuleDesc_RangeClick(object sender, RangeClickEventArgs e)
		{
			try
			{
                ComponentRuleDescriptionUtils.ShowRuleDescriptionDialog(this, e);
            }
			catch(Exception ex)
			{
				frmException aForm = new frmException(ex, Folder.Component);
				aForm.ShowDialog();
			}
		}	

		/// <summary>
		/// Does a case-sensitive linear search over the top-level nodes and returns null when no
		/// node's text matches. Errors are also reported as null.
		/// </summary>
		private Node GetCategoryNode(string categoryname)
		{
			try
			{
				foreach(Node aNode in this.optionlistConditions.Items)
				{
					if (aNode.Text.Equals(categoryname))
					{
						return aNode;
					}
				}
			}
			catch(Exception ex)
			{
				frmException aForm = new frmException(ex, Folder.Component);
				aForm.ShowDialog();
			}
			return null;
		}

        /// <summary>
        /// Controls are added in the order client, splitter, description, caption. Docking
        /// therefore puts the caption at the top and the description at the bottom with the
        /// splitter above it, and the client panel fills the rest. The list starts disabled until
        /// radioConditions is checked, and the constructor replaces the placeholder texts.
        /// </summary>
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ResourceManager resources = new ResourceManager(typeof(ucStep4));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.panelDesc = new System.Windows.Forms.Panel();
			this.txtRuleDesc = new resHotTrack(this.components);
			this.panelClient = new System.Windows.Forms.Panel();
			this.optionlistConditions = new Xceed.SmartUI.Controls.OptionList.SmartOptionList(this.components);
			this.panelOptions = new System.Windows.Forms.Panel();
			this.panelOptionsDetail = new System.Windows.Forms.Panel();
			this.radioConditionAnd = new System.Windows.Forms.RadioButton();
			this.radioConditionOr = new System.Windows.Forms.RadioButton();
			this.panelProtocolDetailsLeft = new System.Windows.Forms.Panel();
			this.radioConditions = new System.Windows.Forms.RadioButton();
			this.radioNoConditions = new System.Windows.Forms.RadioButton();
			this.splitter1 = new System.Windows.Forms.Splitter();

			this.panelCaption.SuspendLayout();
			this.panelDesc.SuspendLayout();

			this.panelClient.SuspendLayout();
			this.panelOptions.SuspendLayout();
			this.panelOptionsDetail.SuspendLayout();
			this.SuspendLayout();
			this.picCaption .Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(572, 8);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 6;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelCaption
			// 
			this.panelCaption.Controls.Add(this.picCaption);
			this.panelCaption.Controls.Add(this.lblDesc);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(612, 32);
			this.panelCaption.TabIndex = 8;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(612, 32);
			this.lblDesc.TabIndex = 8;
			this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";

			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// panelDesc
			// 
			this.panelDesc.BackColor = System.Drawing.SystemColors.Window;
			this.panelDesc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelDesc.Controls.Add(this.txtRuleDesc);
			this.panelDesc.DockPadding.All = 2;
			this.panelDesc.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelDesc.Font = new System.Drawing.Font("Verdana", 9F);
			this.panelDesc.Location = new System.Drawing.Point(0, 200);
			this.panelDesc.Name = "panelDesc";
			this.panelDesc.Size = new System.Drawing.Size(612, 100);
			this.panelDesc.TabIndex = 57;
			
			this.txtRuleDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtRuleDesc.DetectUrls = false;
			this.txtRuleDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtRuleDesc.Font = new System.Drawing.Font("Verdana", 9F);
			this.txtRuleDesc.HLText = "";
			this.txtRuleDesc.Location = new System.Drawing.Point(2, 2);
			this.txtRuleDesc.Name = "txtRuleDesc";
			this.txtRuleDesc.RangeHighlightColor = System.Drawing.SystemColors.WindowText;
			this.txtRuleDesc.RangeHighlightFont = new System.Drawing.Font("Verdana", 9F);
			this.txtRuleDesc.RangeNotSelColor = System.Drawing.Color.Red;
			this.txtRuleDesc.RangeNotSelFont = new System.Drawing.Font("Verdana", 9F);
			this.txtRuleDesc.RangeSelColor = System.Drawing.Color.Blue;
			this.txtRuleDesc.RangeSelFont = new System.Drawing.Font("Verdana", 9F);
			this.txtRuleDesc.SelectBackground = true;
			this.txtRuleDesc.SelectedBackColor = System.Drawing.Color.Silver;
			this.txtRuleDesc.Size = new System.Drawing.Size(604, 92);
			this.txtRuleDesc.TabIndex = 0;
			this.txtRuleDesc.TabStop = false;
			this.txtRuleDesc.Text = "";
			this.txtRuleDesc.RangeClick += new RangeClickEventHandler(this.txtRuleDesc_RangeClick);

			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.Controls.Add(this.optionlistConditions);
			this.panelClient.Controls.Add(this.panelOptions);
			this.panelClient.Location = new System.Drawing.Point(0, 32);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(612, 164);
			this.panelClient.TabIndex = 0;
			// 
			// optionlistConditions
			// 
			this.optionlistConditions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.optionlistConditions.Enabled = false;
			this.optionlistConditions.Location = new System.Drawing.Point(0, 84);
			this.optionlistConditions.Name = "optionlistConditions";
			this.optionlistConditions.Size = new System.Drawing.Size(612, 80);
			this.optionlistConditions.TabIndex = 14;
			this.optionlistConditions.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.WinXP;
			this.optionlistConditions.ItemClick += new Xceed.SmartUI.SmartItemClickEventHandler(this.optionlistConditions_ItemClick);
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.Add(this.panelOptionsDetail);
			this.panelOptions.Controls.Add(this.panelProtocolDetailsLeft);
			this.panelOptions.Controls.Add(this.radioConditions);
			this.panelOptions.Controls.Add(this.radioNoConditions);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptions.Location = new System.Drawing.Point(0, 0);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(612, 84);
			this.panelOptions.TabIndex = 0;
			// 
			// panelOptionsDetail
			// 
			this.panelOptionsDetail.Controls.Add(this.radioConditionAnd);
			this.panelOptionsDetail.Controls.Add(this.radioConditionOr);
			this.panelOptionsDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOptionsDetail.Location = new System.Drawing.Point(16, 40);
			this.panelOptionsDetail.Name = "panelOptionsDetail";
			this.panelOptionsDetail.Size = new System.Drawing.Size(596, 44);
			this.panelOptionsDetail.TabIndex = 3;
			// 
			// radioConditionAnd
			// 
			this.radioConditionAnd.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioConditionAnd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioConditionAnd.Location = new System.Drawing.Point(0, 20);
			this.radioConditionAnd.Name = "radioConditionAnd";
			this.radioConditionAnd.Size = new System.Drawing.Size(596, 20);
			this.radioConditionAnd.TabIndex = 2;
			this.radioConditionAnd.Text = "AND";
			this.radioConditionAnd.CheckedChanged += new System.EventHandler(this.AnyLogicalButton_CheckedChanged);
			// 
			// radioConditionOr
			// 
			this.radioConditionOr.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioConditionOr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioConditionOr.Location = new System.Drawing.Point(0, 0);
			this.radioConditionOr.Name = "radioConditionOr";
			this.radioConditionOr.Size = new System.Drawing.Size(596, 20);
			this.radioConditionOr.TabIndex = 1;
			this.radioConditionOr.Text = "OR";
			this.radioConditionOr.CheckedChanged += new System.EventHandler(this.AnyLogicalButton_CheckedChanged);
			// 
			// panelProtocolDetailsLeft
			// 
			this.panelProtocolDetailsLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelProtocolDetailsLeft.Location = new System.Drawing.Point(0, 40);
			this.panelProtocolDetailsLeft.Name = "panelProtocolDetailsLeft";
			this.panelProtocolDetailsLeft.Size = new System.Drawing.Size(16, 44);
			this.panelProtocolDetailsLeft.TabIndex = 2;
			// 
			// radioConditions
			// 
			this.radioConditions.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioConditions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioConditions.Location = new System.Drawing.Point(0, 20);
			this.radioConditions.Name = "radioConditions";
			this.radioConditions.Size = new System.Drawing.Size(612, 20);
			this.radioConditions.TabIndex = 1;
			this.radioConditions.Text = "USE CONDITIONS";
			this.radioConditions.CheckedChanged += new System.EventHandler(this.radioConditions_CheckedChanged);
			// 
			// radioNoConditions
			// 
			this.radioNoConditions.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioNoConditions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioNoConditions.Location = new System.Drawing.Point(0, 0);
			this.radioNoConditions.Name = "radioNoConditions";
			this.radioNoConditions.Size = new System.Drawing.Size(612, 20);
			this.radioNoConditions.TabIndex = 0;
			this.radioNoConditions.Text = "NO CONDITIONS";
			this.radioNoConditions.CheckedChanged += new System.EventHandler(this.radioNoConditions_CheckedChanged);

			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(0, 196);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(612, 4);
			this.splitter1.TabIndex = 59;
			this.splitter1.TabStop = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panelDesc);
			this.Controls.Add(this.panelCaption);

			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep4";
			this.Size = new System.Drawing.Size(612, 300);
			this.panelCaption.ResumeLayout(false);
			this.panelDesc.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelOptions.ResumeLayout(false);
			this.panelOptionsDetail.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
