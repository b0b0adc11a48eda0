/*
 * A wizard step, step 5 of 8, that lets the user choose whether a rule has exceptions. The user
 * picks those exceptions from a category-grouped check list and chooses whether they combine with
 * OR or AND. Init and ReInit fill the list from the shared Folder.Component.Computer.Conditions
 * collection and set the radio buttons from it. Checking a node writes ExceptSelected straight
 * onto the matching condition. ValidateData then copies the OR choice and the conditions into
 * ItemDataList, which UpdateRuleDescription renders into the description box. Most methods catch
 * any exception and show it in frmException instead of letting it propagate.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

using ADODB;

using Xceed.SmartUI;
using Xceed.SmartUI.Util;
using Xceed.SmartUI.Controls;
using Xceed.SmartUI.Controls.OptionList;
using Xceed.SmartUI.Controls.StateProvider;
using Xceed.SmartUI.Controls.StateProvider.TreeView;
using Xceed.SmartUI.Controls.ToolBar;

using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.Grid.Filters;
using Xceed.Grid.Collections;
using Xceed.SmartUI.UIStyle;

using QuariTo.PolicyPatrol.UI;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Database;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// One page of the rule wizard; the next and previous steps are built by GetNextStep and
    /// GetPrevStep, and rule state lives in the inherited ItemDataList.
    /// </summary>
    public class ucStep5 : BaseUCWizard
    {
        #region Members

        private PictureBox picCaption;
        private IContainer components = null;
        private Panel panelCaption;
        private ImageList imagelistItems;
        private Panel panelDesc;
        private Splitter splitter1;
        private Panel panelClient;
        private Panel panelOptions;
        private Panel panelOptionsDetail;
        private RadioButton radioExceptionAnd;
        /// <summary>
        /// Its Checked state is what ValidateData stores as EXCEPTIONS_OR; the AND button is simply
        /// its radio partner.
        /// </summary>
        private RadioButton radioExceptionOr;
        private Panel panelProtocolDetailsLeft;
        private RadioButton radioExceptions;
        private RadioButton radioNoExceptions;
        /// <summary>
        /// Two-level tree: each top-level item is a category Node whose children are CheckBoxNode
        /// items tagged with their BaseCondition.
        /// </summary>
        private SmartOptionList optionlistExceptions;
        /// <summary>
        /// Rule description text; clicking one of its ranges opens the rule description dialog
        /// through txtRuleDesc_RangeClick.
        /// </summary>
        private resHotTrack txtRuleDesc;
        private Label lblDesc;

        #endregion

        #region Constructor, Dispose

        /// <summary>
        /// Constructor
        /// </summary>
        public ucStep5()
        {
            // A failure here is shown in a dialog and the control is still returned, possibly only
            // partly initialized.
            try
            {
                InitializeComponent();

                // Runs after InitializeComponent so saved sizes override the designer sizes; the
                // matching save happens in Dispose.
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

                // The designer texts are placeholders; the visible captions come from resource
                // strings.
                this.lblDesc.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP5_LBLDESC");
                this.radioNoExceptions.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP5_RADIONOEXCEPTIONS");
                this.radioExceptions.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP5_RADIOUSEEXCEPTIONS");
                this.radioExceptionOr.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP5_RADIOOR");
                this.radioExceptionAnd.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP5_RADIOAND");
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex);
                frm.ShowDialog();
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
                    // Sizes are saved before base.Dispose tears the child controls down.
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }
        }
        #endregion

        #region Public members

        /// <summary>
        /// Inits the step
        /// </summary>
        /// <param name="FormCaption">Form's caption</param>
        /// <param name="WizardCaption">Current step's caption</param>
        /// <param name="CaptionImage">Current step's caption image</param>
        /// <param name="StepIndex">Current step index</param>
        /// <param name="StepCount">Number of steps in this wizard</param>
        /// <param name="EnableBack">Is the Back button enabled?</param>
        /// <param name="EnableNext">Is the Next button enabled?</param>
        public override void Init(
            out string FormCaption,
            out string WizardCaption,
            out Image CaptionImage,
            out int StepIndex,
            out int StepCount,
            out bool EnableBack,
            out bool EnableNext)
        {
            // Setting step indexes
            StepIndex = 5;
            // Both numbers are formatted into the form caption, giving for example step 5 of 8.
            StepCount = 8;

            // Setting form caption
            FormCaption = ResourceUtils.GetString("PP4_RULES_WIZARD_CAPTION", new string[] { StepIndex.ToString(), StepCount.ToString() });

            // Setting wizard caption
            WizardCaption = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP5_CAPTION");

            // Setting caption image
            CaptionImage = this.picCaption.Image;

            // Enable Back/Next buttons
            EnableBack = true;
            // The out parameters are all assigned before the try block, so they are definitely set
            // even when the catch path returns normally.
            EnableNext = true;

            try
            {
                bool HasSelectedExceptions = false;

                // Load Data
                this.InitExceptionList(out HasSelectedExceptions);

                // The mode radio is derived from the conditions themselves: any condition already
                // marked ExceptSelected means exceptions are in use.
                if (HasSelectedExceptions)
                {
                    this.radioExceptions.Checked = true;
                }
                else
                {
                    this.radioNoExceptions.Checked = true;
                }

                // When no EXCEPTIONS_OR item exists the default true applies, so a new rule starts
                // with OR.
                if (ItemDataList.GetItemValueBool("EXCEPTIONS_OR", true))
                {
                    this.radioExceptionOr.Checked = true;
                }
                else
                {
                    this.radioExceptionAnd.Checked = true;
                }


                // Passing false rebuilds the whole description text, not just its status.
                this.UpdateRuleDescription(false);

                // In properties mode the step is shown without its caption panel.
                if (this.PropertiesMode)
                {
                    this.panelCaption.Visible = false;
                }
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Like Init, it reloads the list and the exceptions radio but leaves the OR/AND choice and
        /// the caption untouched.
        /// </summary>
        public override void ReInit()
        {
            try
            {
                bool HasSelectedExceptions = false;

                // Load Data
                this.InitExceptionList(out HasSelectedExceptions);

                if (HasSelectedExceptions)
                {
                    this.radioExceptions.Checked = true;
                }
                else
                {
                    this.radioNoExceptions.Checked = true;
                }

                this.UpdateRuleDescription(false);
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Validate step data
        /// </summary>
        /// <param name="ShowMessages">Show validation errors?</param>
        /// <returns>Returns if validation succeded</returns>
        public override bool ValidateData(bool ShowMessages)
        {
            try
            {
                // The store happens even when ShowMessages is false; UpdateRuleDescription relies
                // on this to push the current UI state into ItemDataList before rendering.
                ItemDataList.UpdateItem("EXCEPTIONS_OR", this.radioExceptionOr.Checked);

                // The condition collection object itself is stored, so later edits to
                // ExceptSelected are seen through the item.
                ItemDataList.UpdateItem("CONDITIONS", this.Folder.Component.Computer.Conditions);


                // In properties mode the check is skipped, so an empty exception set passes there.
                if (this.radioExceptions.Checked && !this.PropertiesMode)
                {
                    bool SelectedExceptions = false;

                    foreach (BaseCondition condition in this.Folder.Component.Computer.Conditions)
                    {
                        if (condition.ExceptSelected)
                        {
                            SelectedExceptions = true;
                            break;
                        }
                    }

                    if (!SelectedExceptions)
                    {
                        if (ShowMessages)
                        {
                            MessageBox.Show(
                                this,
                                ResourceUtils.GetString("PP4_RULES_WIZARD_STEP5_VALIDATION_NOEXCEPTIONSELECTED"),
                                ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                        }
                        // ItemDataList has already been updated above even though validation
                        // fails.
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }

            // A caught exception also falls through to here, so an error counts as success.
            return true;
        }

        /// <summary>
        /// Return the next step
        /// </summary>
        public override BaseUCWizard GetNextStep()
        {
            try
            {
                // A new instance is created on each call, so the next step starts with fresh
                // controls.
                return new ucStep6();
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }

            return null;
        }

        /// <summary>
        /// Return the previous step
        /// </summary>
        public override BaseUCWizard GetPrevStep()
        {
            try
            {
                return new ucStep4();
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }

            return null;
        }

        /// <summary>
        /// With UpdateOnlyStatus true only the status part is refreshed; while the description
        /// panel is hidden nothing runs at all, not even ValidateData.
        /// </summary>
        public override void UpdateRuleDescription(bool UpdateOnlyStatus)
        {
            try
            {
                if (this.panelDesc.Visible)
                {

                    // Copies the UI state into ItemDataList first so the description reflects the
                    // current choices.
                    ValidateData(false);

                    if (!UpdateOnlyStatus)
                    {
                        RuleDescriptionUtils.UpdateRuleDescription(txtRuleDesc, ItemDataList);
                    }

                    RuleDescriptionUtils.UpdateRuleDescriptionStatus(txtRuleDesc, ItemDataList);

                }
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }
        }

        public override void HideRuleDescription()
        {
            try
            {
                // Once hidden, UpdateRuleDescription becomes a no-op for this step.
                this.panelDesc.Visible = false;
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }
        }

        #endregion

        #region Private members


        /// <summary>
        /// Rebuilds the list from scratch. A condition is shown only when its LicenseType bits
        /// overlap the computer's and its RuleType bits overlap the rule's TYPE item (default
        /// GeneralRule). For example, a TYPE with only bit 2 set ANDed with a RuleType of only bit
        /// 1 gives 0, so that condition is left out. HasSelectedExceptions reports whether any
        /// shown condition is already checked.
        /// </summary>
        private void InitExceptionList(out bool HasSelectedExceptions)
        {
            HasSelectedExceptions = false;

            try
            {
                // Batches the clear and the adds so the list redraws once at ResumeUpdate.
                this.optionlistExceptions.SuspendUpdate();
                this.optionlistExceptions.Items.Clear();

                foreach (BaseCondition condition in Folder.Component.Computer.Conditions)
                {
                    if ((this.Folder.Component.Computer.LicenseType & condition.LicenseType) != 0 &&
                        ((int)(PP_RuleTypeExEnum)this.ItemDataList.GetItemValue("TYPE", PP_RuleTypeExEnum.GeneralRule) & (int)condition.RuleType) != 0)
                    {
                        // Category nodes are matched by their text, so conditions sharing a
                        // category end up under one node whatever their order in the collection.
                        Node categorynode = GetCategoryNode(condition.Category);

                        if (categorynode == null)
                        {
                            // New categories start collapsed and are expanded below only if one of
                            // their conditions is checked.
                            categorynode = new Node();

                            categorynode.Text = condition.Category;
                            categorynode.Image = condition.RuleDialog.CategoryImage;
                            categorynode.Expanded = false;
                            categorynode.UseMnemonic = false;
                            this.optionlistExceptions.Items.Add(categorynode);
                        }


                        CheckBoxNode conditionnode = new CheckBoxNode();

                        conditionnode.Text = condition.Name;
                        conditionnode.ToolTipText = condition.Desc;
                        // Checked is set before the handler is attached, so loading the list does
                        // not fire ConditionChecked_Changed.
                        conditionnode.Checked = condition.ExceptSelected;
                        conditionnode.CheckedChanged += new EventHandler(ConditionChecked_Changed);
                        conditionnode.UseMnemonic = false;
                        // The Tag links the node back to its condition for
                        // ConditionChecked_Changed.
                        conditionnode.Tag = condition;

                        categorynode.Items.Add(conditionnode);

                        if (conditionnode.Checked)
                        {
                            categorynode.Expanded = true;
                            HasSelectedExceptions = true;
                        }
                    }
                }

                this.optionlistExceptions.ResumeUpdate();
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }

        }

        #endregion

        #region Events

        /// <summary>
        /// Choosing no exceptions disables the options and unchecks every condition node. Each
        /// uncheck fires ConditionChecked_Changed, which clears that condition's exception data.
        /// The Loading flag stops this clearing while the step is being filled.
        /// </summary>
        private void radioNoExceptions_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (this.radioNoExceptions.Checked)
                {
                    this.panelOptionsDetail.Enabled = false;
                    this.optionlistExceptions.Enabled = false;

                    if (!Loading)
                    {
                        // Relies on the shape InitExceptionList builds: top-level Node items whose
                        // children are all CheckBoxNode.
                        foreach (Node categorynode in this.optionlistExceptions.Items)
                        {
                            foreach (CheckBoxNode conditionnode in categorynode.Items)
                            {
                                if (conditionnode.Checked)
                                {
                                    conditionnode.Checked = false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Only re-enables the controls; checks cleared by the no-exceptions radio are not
        /// restored.
        /// </summary>
        private void radioExceptions_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (this.radioExceptions.Checked)
                {
                    this.panelOptionsDetail.Enabled = true;
                    this.optionlistExceptions.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Clicking a category row toggles its expansion; clicks on condition nodes are ignored
        /// here.
        /// </summary>
        private void optionlistConditions_ItemClick(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                if (e.Item is Node)
                {
                    (e.Item as Node).Expanded = !(e.Item as Node).Expanded;
                }
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Mirrors a node's check state onto the condition in the shared collection that has the
        /// same CondConstant. When a condition is unchecked, its stored exception data is also
        /// cleared.
        /// </summary>
        private void ConditionChecked_Changed(object sender, System.EventArgs e)
        {
            try
            {
                if (sender is CheckBoxNode)
                {
                    bool select = (sender as CheckBoxNode).Checked;

                    BaseCondition condition = (sender as CheckBoxNode).Tag as BaseCondition;

                    if (condition != null)
                    {
                        foreach (BaseCondition otherCondition in this.Folder.Component.Computer.Conditions)
                        {
                            // Both branches break, so only the first condition with that
                            // CondConstant is updated.
                            if (condition.CondConstant.Equals(otherCondition.CondConstant))
                            {
                                otherCondition.ExceptSelected = select;

                                if (!select)
                                {
                                    otherCondition.ExceptData = "";
                                    otherCondition.ExceptDataDesc = "";
                                    otherCondition.ExceptHasData = false;
                                }
                                else
                                {
                                    break;
                                }
                                break;
                            }
                        }

                        // The description is refreshed before any dialog opens, so the dialog
                        // works from the updated ItemDataList.
                        UpdateRuleDescription(false);

                        // A newly selected condition that needs data immediately opens the rule
                        // description dialog for its ExceptConstant, with a range start of 0.
                        if (select && condition.NeedData)
                        {
                            ComponentRuleDescriptionUtils.ShowRuleDescriptionDialog(this, new RangeClickEventArgs(0, condition.ExceptConstant));
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }
        }


        /// <summary>
        /// Wired to both the OR and AND radios, so one switch raises two events and refreshes
        /// twice; it is skipped while Loading is set.
        /// </summary>
        private void AnyLogicalButton_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (!Loading)
                {
                    this.UpdateRuleDescription(false);
                }

            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }
        }


        /// <summary>
        /// Clicking a range in the description opens the dialog for that range's data.
        /// </summary>
        private void txtRuleDesc_RangeClick(object sender, RangeClickEventArgs e)
        {
            try
            {
                ComponentRuleDescriptionUtils.ShowRuleDescriptionDialog(this, e);
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }
        }


        #endregion


        /// <summary>
        /// Linear search of the top-level items by exact, case-sensitive text; it returns null when
        /// no category matches or when the search throws.
        /// </summary>
        private Node GetCategoryNode(string categoryname)
        {
            try
            {
                foreach (Node node in this.optionlistExceptions.Items)
                {
                    if (node.Text.Equals(categoryname))
                    {
                        return node;
                    }
                }
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }

            return null;
        }

        #region Code generated by Visual Designer

        /// <summary>
        /// Designer-built layout. Docking runs in reverse of the order controls were added:
        /// panelCaption takes the top, then panelDesc the bottom, then the splitter sits above it,
        /// and panelClient fills the rest. For the 324-pixel height that leaves 324 − 32 − 100 − 4
        /// = 188 pixels for panelClient. optionlistExceptions starts disabled until the exceptions
        /// radio enables it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(QuariTo.PolicyPatrol.Email.Administration.Components.ucStep5));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
            this.panelDesc = new System.Windows.Forms.Panel();
            this.txtRuleDesc = new QuariTo.PolicyPatrol.UI.resHotTrack(this.components);
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelClient = new System.Windows.Forms.Panel();
            this.optionlistExceptions = new Xceed.SmartUI.Controls.OptionList.SmartOptionList(this.components);
            this.panelOptions = new System.Windows.Forms.Panel();
            this.panelOptionsDetail = new System.Windows.Forms.Panel();
            this.radioExceptionAnd = new System.Windows.Forms.RadioButton();
            this.radioExceptionOr = new System.Windows.Forms.RadioButton();
            this.panelProtocolDetailsLeft = new System.Windows.Forms.Panel();
            this.radioExceptions = new System.Windows.Forms.RadioButton();
            this.radioNoExceptions = new System.Windows.Forms.RadioButton();
            this.panelCaption.SuspendLayout();
            this.panelDesc.SuspendLayout();
            this.panelClient.SuspendLayout();
            this.panelOptions.SuspendLayout();
            this.panelOptionsDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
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
            // 
            // imagelistItems
            // 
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
            this.panelDesc.Location = new System.Drawing.Point(0, 224);
            this.panelDesc.Name = "panelDesc";
            this.panelDesc.Size = new System.Drawing.Size(612, 100);
            this.panelDesc.TabIndex = 57;
            // 
            // txtRuleDesc
            // 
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
            this.txtRuleDesc.RangeClick += new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(this.txtRuleDesc_RangeClick);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 220);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(612, 4);
            this.splitter1.TabIndex = 59;
            this.splitter1.TabStop = false;
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.optionlistExceptions);
            this.panelClient.Controls.Add(this.panelOptions);
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.Location = new System.Drawing.Point(0, 32);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(612, 188);
            this.panelClient.TabIndex = 0;
            // 
            // optionlistExceptions
            // 
            this.optionlistExceptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionlistExceptions.Enabled = false;
            this.optionlistExceptions.Location = new System.Drawing.Point(0, 84);
            this.optionlistExceptions.Name = "optionlistExceptions";
            this.optionlistExceptions.Size = new System.Drawing.Size(612, 104);
            this.optionlistExceptions.TabIndex = 15;
            this.optionlistExceptions.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.UseControlStyle;
            this.optionlistExceptions.ItemClick += new Xceed.SmartUI.SmartItemClickEventHandler(this.optionlistConditions_ItemClick);
            // 
            // panelOptions
            // 
            this.panelOptions.Controls.Add(this.panelOptionsDetail);
            this.panelOptions.Controls.Add(this.panelProtocolDetailsLeft);
            this.panelOptions.Controls.Add(this.radioExceptions);
            this.panelOptions.Controls.Add(this.radioNoExceptions);
            this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptions.Location = new System.Drawing.Point(0, 0);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size(612, 84);
            this.panelOptions.TabIndex = 0;
            // 
            // panelOptionsDetail
            // 
            this.panelOptionsDetail.Controls.Add(this.radioExceptionAnd);
            this.panelOptionsDetail.Controls.Add(this.radioExceptionOr);
            this.panelOptionsDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOptionsDetail.Location = new System.Drawing.Point(16, 40);
            this.panelOptionsDetail.Name = "panelOptionsDetail";
            this.panelOptionsDetail.Size = new System.Drawing.Size(596, 44);
            this.panelOptionsDetail.TabIndex = 3;
            // 
            // radioExceptionAnd
            // 
            this.radioExceptionAnd.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioExceptionAnd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioExceptionAnd.Location = new System.Drawing.Point(0, 20);
            this.radioExceptionAnd.Name = "radioExceptionAnd";
            this.radioExceptionAnd.Size = new System.Drawing.Size(596, 20);
            this.radioExceptionAnd.TabIndex = 2;
            this.radioExceptionAnd.Text = "AND";
            this.radioExceptionAnd.CheckedChanged += new System.EventHandler(this.AnyLogicalButton_CheckedChanged);
            // 
            // radioExceptionOr
            // 
            this.radioExceptionOr.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioExceptionOr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioExceptionOr.Location = new System.Drawing.Point(0, 0);
            this.radioExceptionOr.Name = "radioExceptionOr";
            this.radioExceptionOr.Size = new System.Drawing.Size(596, 20);
            this.radioExceptionOr.TabIndex = 1;
            this.radioExceptionOr.Text = "OR";
            this.radioExceptionOr.CheckedChanged += new System.EventHandler(this.AnyLogicalButton_CheckedChanged);
            // 
            // panelProtocolDetailsLeft
            // 
            this.panelProtocolDetailsLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelProtocolDetailsLeft.Location = new System.Drawing.Point(0, 40);
            this.panelProtocolDetailsLeft.Name = "panelProtocolDetailsLeft";
            this.panelProtocolDetailsLeft.Size = new System.Drawing.Size(16, 44);
            this.panelProtocolDetailsLeft.TabIndex = 2;
            // 
            // radioExceptions
            // 
            this.radioExceptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioExceptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioExceptions.Location = new System.Drawing.Point(0, 20);
            this.radioExceptions.Name = "radioExceptions";
            this.radioExceptions.Size = new System.Drawing.Size(612, 20);
            this.radioExceptions.TabIndex = 1;
            this.radioExceptions.Text = "USE EXCEPTIONS";
            this.radioExceptions.CheckedChanged += new System.EventHandler(this.radioExceptions_CheckedChanged);
            // 
            // radioNoExceptions
            // 
            this.radioNoExceptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioNoExceptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioNoExceptions.Location = new System.Drawing.Point(0, 0);
            this.radioNoExceptions.Name = "radioNoExceptions";
            this.radioNoExceptions.Size = new System.Drawing.Size(612, 20);
            this.radioNoExceptions.TabIndex = 0;
            this.radioNoExceptions.Text = "NO EXCEPTIONS";
            this.radioNoExceptions.CheckedChanged += new System.EventHandler(this.radioNoExceptions_CheckedChanged);
            // 
            // ucStep5
            // 
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panelDesc);
            this.Controls.Add(this.panelCaption);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucStep5";
            this.Size = new System.Drawing.Size(612, 324);
            this.panelCaption.ResumeLayout(false);
            this.panelDesc.ResumeLayout(false);
            this.panelClient.ResumeLayout(false);
            this.panelOptions.ResumeLayout(false);
            this.panelOptionsDetail.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


    }
}
