/*
 * A wizard step where the user picks one primary action from a drop-down and ticks secondary
 * actions, which are grouped by category in an option list. Init and ReInit rebuild both lists
 * through InitActionList, showing only actions that match the computer's license bits and the
 * rule's TYPE flags. The choices go to two places: the shared ItemDataList (ACTIONS and
 * PRI_ACTION) and the Selected flags on the computer's action objects. UpdateRuleDescription first
 * calls ValidateData silently, so the description pane at the bottom always shows the current
 * choices. Most methods catch exceptions and show them in an frmException dialog.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
  using System;
  using System.Resources;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.Reflection;

  using Xceed.SmartUI;
  using Xceed.SmartUI.Controls.CirclesMenu;
  using Xceed.SmartUI.Controls.OptionList;

  using QuariTo.PolicyPatrol.Email.Administration.Utils;
  using QuariTo.PolicyPatrol.Email.Administration.Resources;
  using QuariTo.PolicyPatrol.Email.Administration.Components;
  using QuariTo.PolicyPatrol.Email.Administration.Resources.ProductImages;
  using QuariTo.PolicyPatrol.UI;	
  ///<summary>
    ///Summary description for ucStep6.
    ///</summary>
    public class ucStep6 : BaseUCWizard
    {
    private PictureBox picCaption;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panelCaption;
    private System.Windows.Forms.ImageList imagelistItems;
    private System.Windows.Forms.Panel panelDesc;
    private System.Windows.Forms.Splitter splitter1;
    private System.Windows.Forms.Panel panelClient;
    private System.Windows.Forms.Label lblPrimaryAction;
    /// <summary>
    /// Each item holds the action name, then MiscUtils.PadSpace(1000), then the action constant.
    /// The padding pushes the constant out of view, and ValidateData reads it back from the end of
    /// the text.
    /// </summary>
    private System.Windows.Forms.ComboBox comboPrimaryAction;
    private System.Windows.Forms.Label lblSecondaryActions;
    private System.Windows.Forms.Panel panelSep1;
    private SmartOptionList optionlistActions;
    /// <summary>
    /// Shows the rule text with clickable ranges. A RangeClick opens the dialog for that range
    /// through ComponentRuleDescriptionUtils.
    /// </summary>
    private resHotTrack txtRuleDesc;
    private System.Windows.Forms.Panel panelButtons;
    private System.Windows.Forms.Button btnOrder;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label lblDesc;

		/// <summary>
		/// Builds the controls, restores the size that Dispose saved last time, and loads the
		/// localized captions.
		/// </summary>
		public ucStep6()
		{
      try
      {
      //
      // Required for Windows Form Designer support
      //
        InitializeComponent();

        // Load last size
        LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

        //*********************************************
        // INTERNATIONALIZATION
        //*********************************************
				// LOAD CAPTIONS, MESSAGES ETC
        lblDesc.Text               = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP6_LBLDESC"); 	
				lblPrimaryAction.Text      = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP6_LBLPRIMARYACTION"); 	
				lblSecondaryActions.Text   = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP6_LBLSECONDARYACTION"); 	
				btnOrder.Text              = ResourceUtils.GetString("BTN_ORDER");  
      }
      catch (Exception e)
      {
          frmException ex = new frmException(e);
          ex.ShowDialog();
      };   	 
		}

    protected override void Dispose( bool disposing )
    {
      try
      {
        // The size is saved only on the disposing path, which matches the load done in the
        // constructor.
        if( disposing )
        {
          // Save current size
          LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

          if (components != null) {
            components.Dispose();
          };
        };
        base.Dispose( disposing );
      }
      catch (Exception e)
      {
        frmException ex = new frmException(e, this.Folder.Component);
        ex.ShowDialog();
      };
    }

    /// <summary>
    /// The out values are set before the try block, so the wizard still gets step 6 of 8, both
    /// captions and the enabled Back/Next buttons even if filling the lists fails.
    /// </summary>
    public override void Init(out String FormCaption, 
                              out String WizardCaption, 
                              out Image CaptionImage,
                              out int StepIndex,
                              out int StepCount,
                              out bool EnableBack,
                              out bool EnableNext)
    {
      StepIndex       = 6;
      StepCount       = 8;
      FormCaption     = ResourceUtils.GetString("PP4_RULES_WIZARD_CAPTION" ,StepIndex.ToString(), StepCount.ToString()); 
      WizardCaption   = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP6_CAPTION");
      CaptionImage    = picCaption.Image;
      EnableBack      = true;
      EnableNext      = true;

      try
      {
        InitActionList();

        UpdateRuleDescription(false);

        // In properties mode the step is hosted outside the wizard, so the caption panel with its
        // explanatory label is hidden.
        if (this.PropertiesMode)
        {
          panelCaption.Visible = false;
        };
      }
      catch (Exception e)
      {
        frmException ex = new frmException(e, this.Folder.Component);
        ex.ShowDialog();
      };
    }

    public override void ReInit()
    {
      try
      {
        // Disable item chage processing
        Loading = true;

        // The lists are rebuilt from scratch, so selections made since Init are shown again from
        // ItemDataList and the actions' Selected flags.
        InitActionList();

        UpdateRuleDescription(false);

        // Enable item chage processing
        Loading = false;
      }
      catch (Exception e)
      {
        frmException ex = new frmException(e, this.Folder.Component);
        ex.ShowDialog();
      };
    }

    public override bool ValidateData(bool ShowMessages)
    {
      try
      {
        // Stores the whole action collection, so later steps see the Selected flags and data of
        // every action, not only the checked ones.
        this.ItemDataList.UpdateItem("ACTIONS", this.Folder.Component.Computer.Actions);

        if (comboPrimaryAction.SelectedIndex != -1)
        {
          // The constant is read back from the combo text. For a name "Move", padding and a
          // constant "C1", the last 100 characters are padding followed by "C1". Trim leaves "C1",
          // and FindAction resolves it. This works only while constants fit within those 100
          // characters.
          this.ItemDataList.UpdateItem("PRI_ACTION", this.Folder.Component.Computer.FindAction(
            comboPrimaryAction.SelectedItem.ToString().Substring(comboPrimaryAction.SelectedItem.ToString().Length - 100).Trim()));
        }
        else
        {
          // With no selection the stored primary action is cleared to null, so a stale choice is
          // not kept.
          this.ItemDataList.UpdateItem("PRI_ACTION", null);
        };

        // Check if a primary action is selected
        if (comboPrimaryAction.SelectedIndex == -1)
        {
          if (ShowMessages)
          {
            MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_WIZARD_STEP6_VALIDATION_NOPRIMARYACTIONSELECTED"),
              ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
              MessageBoxButtons.OK, 
              MessageBoxIcon.Information);
          };
          return false;
        };  
      }
      catch (Exception e)
      {
        frmException ex = new frmException(e, this.Folder.Component);
        ex.ShowDialog();
      };
      return true; 
    }

    /// <summary>
    /// Each call creates a new ucStep7, so the next step starts from ItemDataList rather than from
    /// an earlier page. Null is returned only if that constructor throws.
    /// </summary>
    public override BaseUCWizard GetNextStep()
    {
      try
      {
        return new ucStep7();
      }
      catch (Exception e)
      {
        frmException ex = new frmException(e, this.Folder.Component);
        ex.ShowDialog();
      };
      return null;
    }

    /// <summary>
    /// Each call creates a new ucStep5 in the same way. Null is returned only if its constructor
    /// throws.
    /// </summary>
    public override BaseUCWizard GetPrevStep()
    {
      try
      {
        return new ucStep5();
      }
      catch (Exception e)
      {
        frmException ex = new frmException(e, this.Folder.Component);
        ex.ShowDialog();
      };
      return null;
    }

    /// <summary>
    /// Does nothing once HideRuleDescription has run. When UpdateOnlyStatus is true, only the
    /// status is refreshed and the full text is left as it was.
    /// </summary>
    public override void UpdateRuleDescription(bool UpdateOnlyStatus)
    {
      try
      {
        if (panelDesc.Visible)
        {
          // Runs without message boxes to push the current combo choice into ItemDataList before
          // the description is rendered.
          ValidateData(false);

          if (!UpdateOnlyStatus)
          {
            RuleDescriptionUtils.UpdateRuleDescription(this.txtRuleDesc, ItemDataList);
          };	
          RuleDescriptionUtils.UpdateRuleDescriptionStatus(this.txtRuleDesc, ItemDataList);
        };
      }
      catch (Exception e)
      {
        frmException ex = new frmException(e, this.Folder.Component);
        ex.ShowDialog();
      };
    }

    /// <summary>
    /// After this call, UpdateRuleDescription stops refreshing the pane and also stops calling
    /// ValidateData.
    /// </summary>
    public override void HideRuleDescription()
    {
      panelDesc.Visible = false;
    }

    ////////////////////////////
    /// 
    /// OTHER METHODS
    /// 
    ///////////////////////////
    private void InitActionList()
    {
      Xceed.SmartUI.Controls.OptionList.Node         nCategory;
      Xceed.SmartUI.Controls.OptionList.CheckBoxNode nAction;
      try
      {
        // Suspending updates lets the tree be filled without redrawing for every node.
        // ResumeUpdate at the end shows the result.
        optionlistActions.SuspendUpdate();

        // Both lists are cleared so that repeated calls from Init and ReInit do not duplicate
        // entries.
        comboPrimaryAction.Items.Clear();
        optionlistActions.Items.Clear();

        foreach (BaseAction action in this.Folder.Component.Computer.Actions)
        {
          // An action appears only if it shares at least one license bit with the computer. For
          // example, with computer 5 (0101): an action with 4 (0100) gives 4 and is shown, while
          // one with 2 (0010) gives 0 and is skipped.
          if ((this.Folder.Component.Computer.LicenseType & action.LicenseType) != 0)
          {
            // The rule's TYPE defaults to GeneralRule when it is absent. It is tested against the
            // action's rule type with the same bit test.
            if ((((PP_RuleTypeExEnum)this.ItemDataList.GetItemValue("TYPE", PP_RuleTypeExEnum.GeneralRule)) & action.RuleType) != 0)
            {
              if (action.Primary)
              {
                comboPrimaryAction.Items.Add(action.Name + MiscUtils.PadSpace(1000) + action.Constant);

                // The default action is preselected only when no primary action has been stored
                // yet. The continue statement skips the match test below.
                if (action.Default 
                    && 
                   !this.ItemDataList.ValueExists("PRI_ACTION"))
                {
                  // Setting SelectedIndex raises SelectedIndexChanged. That can run
                  // UpdateRuleDescription, and through it ValidateData, which writes PRI_ACTION
                  // while the list is still being filled.
                  comboPrimaryAction.SelectedIndex = comboPrimaryAction.Items.Count -1;
                  continue;
                }
                // Otherwise the entry whose constant equals the stored primary action is selected.
                // Entries are matched by constant, not by object identity.
                if (this.ItemDataList.ValueExists("PRI_ACTION")
                    && 
                   (this.ItemDataList.GetItemValue("PRI_ACTION") as BaseAction).Constant == action.Constant)
                {
                  comboPrimaryAction.SelectedIndex = comboPrimaryAction.Items.Count -1;
                  continue;
                };
              }
              else
              {
                // ADD ACTION TO LIST
                // SECONDARY
                nCategory = GetCategoryNode(action.Category);
                // A category node is created the first time one of its actions appears. It starts
                // collapsed, and later actions with the same category name reuse it.
                if (nCategory == null)
                {
                  // ADD CATEGORY
                  nCategory                       = new Xceed.SmartUI.Controls.OptionList.Node();
                  nCategory.Text                  = action.Category;
                  nCategory.Image                 = (Image)action.RuleDialog.CategoryImage;
                  nCategory.Expanded              = false;
                  nCategory.UseMnemonic           = false;
                  optionlistActions.Items.Add(nCategory);
                };
              
                nAction                         = new Xceed.SmartUI.Controls.OptionList.CheckBoxNode();
                nAction.Text                    = action.Name;
                nAction.ToolTipText             = action.Desc;
                // The handler is attached after Checked is set, so restoring the saved state does
                // not trigger ActionChecked_Changed.
                nAction.Checked                 = action.Selected;
                nAction.CheckedChanged         += new EventHandler(ActionChecked_Changed);
                nAction.UseMnemonic             = false;
                // The action is kept in Tag so that the check handler can find its constant.
                nAction.Tag                     = action;
                nCategory.Items.Add(nAction);

                // Expand selected
                if (nAction.Checked)
                {
                  // A category that contains a checked action is opened, so the user can see
                  // restored choices without expanding it.
                  nCategory.Expanded = true;
                };
              };	

            };
          };
        };

        optionlistActions.ResumeUpdate();
      }
      catch (Exception e)
      {
        frmException ex = new frmException(e, this.Folder.Component);
        ex.ShowDialog();
      };
    }

    ////////////////////////////
    /// 
    /// Control Events
    /// 
    ///////////////////////////

    #region control events

    private void comboPrimaryAction_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      try
      {
        UpdateRuleDescription(false);
      }
      catch (Exception ex)
      {
        frmException exForm = new frmException(ex, this.Folder.Component);
        exForm.ShowDialog();
      };
    }

    private void txtRuleDesc_RangeClick(object sender, RangeClickEventArgs e)
    {
      try
      {
        ComponentRuleDescriptionUtils.ShowRuleDescriptionDialog(this, e);
      }
      catch (Exception ex)
      {
        frmException exForm = new frmException(ex, this.Folder.Component);
        exForm.ShowDialog();
      };
    }

    private void optionlistActions_ItemClick(object sender, SmartItemClickEventArgs e)
    {
      try
      {
        // Clicking a category node toggles it open or closed, in addition to the expander glyph.
        if (e.Item is Xceed.SmartUI.Controls.OptionList.Node)
        {
          (e.Item as Xceed.SmartUI.Controls.OptionList.Node).Expanded = ! (e.Item as Xceed.SmartUI.Controls.OptionList.Node).Expanded  ;
        };
      }
      catch (Exception ex)
      {
        frmException exForm = new frmException(ex, this.Folder.Component);
        exForm.ShowDialog();
      };
    }

    private void ActionChecked_Changed(object sender, System.EventArgs e)
    {
      Boolean selected;
      BaseAction action;
      try
      {
        if (sender is Xceed.SmartUI.Controls.OptionList.CheckBoxNode)
        {
          selected = ((Xceed.SmartUI.Controls.OptionList.CheckBoxNode)sender).Checked;
          action = ((Xceed.SmartUI.Controls.OptionList.CheckBoxNode)sender).Tag as BaseAction;

          if (action != null)
          {
            // Save to item data list
            foreach(BaseAction a in this.Folder.Component.Computer.Actions)
            {
              // The action is found again in the computer's collection by its constant, and its
              // Selected flag is updated there.
              if (action.Constant.Equals(a.Constant))
              {
                a.Selected = selected;
                if (selected)
                {
                  // Keep data
                  break;
                };
                // Reset data
                a.ActionData = "";
                // Unchecking also clears the data entered for the action, so re-checking it later
                // starts empty. Checking keeps any existing data.
                a.ActionDataDesc = "";
                a.HasData = false;
                break;
              };
            };

            UpdateRuleDescription(false);

            if (selected && action.NeedData )
            {
              // When a newly checked action needs data, the same dialog opens as for a click on
              // its description range. Range 0 carries the action constant.
              ComponentRuleDescriptionUtils.ShowRuleDescriptionDialog(this, new RangeClickEventArgs(0, action.Constant));
            };
          }
          
        }
      }
      catch (Exception ex)
      {
        frmException exForm = new frmException(ex, this.Folder.Component);
        exForm.ShowDialog();
      };
    }

    private void btnOrder_Click(object sender, System.EventArgs e)
    {
      // Opens the ordering dialog for the secondary actions of this folder. The description is
      // redrawn only when the dialog returns OK, and the dialog is disposed afterwards.
      frmRuleSecActionOrder f = new frmRuleSecActionOrder(this.Folder);
      if (f.ShowDialog(this) == DialogResult.OK)
      {
        UpdateRuleDescription(false);
      };
      f.Dispose();
    }

    #endregion

    ///////////////////////
    /// 
    /// PRIVATE METHODS
    /// 
    ///////////////////////

    private Xceed.SmartUI.Controls.OptionList.Node GetCategoryNode(string categoryname)
    {
      try
      {
        // Does a linear search of the top-level nodes by exact, case-sensitive text. Returns null
        // when no category matches, and InitActionList then creates the node.
        foreach(Xceed.SmartUI.Controls.OptionList.Node node in optionlistActions.Items)
        {
          if (node.Text.Equals(categoryname))
          {
            return node;
          };
        };
      }
      catch (Exception ex)
      {
        frmException exForm = new frmException(ex, this.Folder.Component);
        exForm.ShowDialog();
      };
      return null;
    }
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep6));
      this.picCaption = new System.Windows.Forms.PictureBox();
      this.panelCaption = new System.Windows.Forms.Panel();
      this.lblDesc = new System.Windows.Forms.Label();
      this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
      this.panelDesc = new System.Windows.Forms.Panel();
      this.txtRuleDesc = new QuariTo.PolicyPatrol.UI.resHotTrack(this.components);
      this.panelClient = new System.Windows.Forms.Panel();
      this.optionlistActions = new Xceed.SmartUI.Controls.OptionList.SmartOptionList(this.components);
      this.lblSecondaryActions = new System.Windows.Forms.Label();
      this.panelSep1 = new System.Windows.Forms.Panel();
      this.comboPrimaryAction = new System.Windows.Forms.ComboBox();
      this.lblPrimaryAction = new System.Windows.Forms.Label();
      this.splitter1 = new System.Windows.Forms.Splitter();
      this.panelButtons = new System.Windows.Forms.Panel();
      this.btnOrder = new System.Windows.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.panelCaption.SuspendLayout();
      this.panelDesc.SuspendLayout();
      this.panelClient.SuspendLayout();
      this.panelButtons.SuspendLayout();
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
      this.panelDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelDesc.Controls.Add(this.txtRuleDesc);
      this.panelDesc.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelDesc.DockPadding.All = 2;
      this.panelDesc.Font = new System.Drawing.Font("Verdana", 9F);
      this.panelDesc.Location = new System.Drawing.Point(0, 168);
      this.panelDesc.Name = "panelDesc";
      this.panelDesc.Size = new System.Drawing.Size(612, 96);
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
      this.txtRuleDesc.Size = new System.Drawing.Size(604, 88);
      this.txtRuleDesc.TabIndex = 0;
      this.txtRuleDesc.TabStop = false;
      this.txtRuleDesc.Text = "";
      this.txtRuleDesc.RangeClick += new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(this.txtRuleDesc_RangeClick);
      // 
      // panelClient
      // 
      this.panelClient.Controls.Add(this.optionlistActions);
      this.panelClient.Controls.Add(this.panelButtons);
      this.panelClient.Controls.Add(this.lblSecondaryActions);
      this.panelClient.Controls.Add(this.panelSep1);
      this.panelClient.Controls.Add(this.comboPrimaryAction);
      this.panelClient.Controls.Add(this.lblPrimaryAction);
      this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelClient.Location = new System.Drawing.Point(0, 32);
      this.panelClient.Name = "panelClient";
      this.panelClient.Size = new System.Drawing.Size(612, 132);
      this.panelClient.TabIndex = 0;
      // 
      // optionlistActions
      // 
      this.optionlistActions.Dock = System.Windows.Forms.DockStyle.Fill;
      this.optionlistActions.Location = new System.Drawing.Point(0, 57);
      this.optionlistActions.Name = "optionlistActions";
      this.optionlistActions.Size = new System.Drawing.Size(612, 49);
      this.optionlistActions.TabIndex = 16;
      this.optionlistActions.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Lunar;
      this.optionlistActions.ItemClick += new Xceed.SmartUI.SmartItemClickEventHandler(this.optionlistActions_ItemClick);
      // 
      // lblSecondaryActions
      // 
      this.lblSecondaryActions.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblSecondaryActions.Location = new System.Drawing.Point(0, 41);
      this.lblSecondaryActions.Name = "lblSecondaryActions";
      this.lblSecondaryActions.Size = new System.Drawing.Size(612, 16);
      this.lblSecondaryActions.TabIndex = 2;
      this.lblSecondaryActions.Text = "SECONDARY ACTIONS";
      // 
      // panelSep1
      // 
      this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelSep1.Location = new System.Drawing.Point(0, 37);
      this.panelSep1.Name = "panelSep1";
      this.panelSep1.Size = new System.Drawing.Size(612, 4);
      this.panelSep1.TabIndex = 3;
      // 
      // comboPrimaryAction
      // 
      this.comboPrimaryAction.Dock = System.Windows.Forms.DockStyle.Top;
      this.comboPrimaryAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboPrimaryAction.Location = new System.Drawing.Point(0, 16);
      this.comboPrimaryAction.Name = "comboPrimaryAction";
      this.comboPrimaryAction.Size = new System.Drawing.Size(612, 21);
      this.comboPrimaryAction.TabIndex = 1;
      this.comboPrimaryAction.SelectedIndexChanged += new System.EventHandler(this.comboPrimaryAction_SelectedIndexChanged);
      // 
      // lblPrimaryAction
      // 
      this.lblPrimaryAction.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblPrimaryAction.Location = new System.Drawing.Point(0, 0);
      this.lblPrimaryAction.Name = "lblPrimaryAction";
      this.lblPrimaryAction.Size = new System.Drawing.Size(612, 16);
      this.lblPrimaryAction.TabIndex = 0;
      this.lblPrimaryAction.Text = "PRIMARY ACTION";
      // 
      // splitter1
      // 
      this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.splitter1.Location = new System.Drawing.Point(0, 164);
      this.splitter1.Name = "splitter1";
      this.splitter1.Size = new System.Drawing.Size(612, 4);
      this.splitter1.TabIndex = 59;
      this.splitter1.TabStop = false;
      // 
      // panelButtons
      // 
      this.panelButtons.Controls.Add(this.btnOrder);
      this.panelButtons.Controls.Add(this.panel1);
      this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelButtons.Location = new System.Drawing.Point(0, 106);
      this.panelButtons.Name = "panelButtons";
      this.panelButtons.Size = new System.Drawing.Size(612, 26);
      this.panelButtons.TabIndex = 55;
      // 
      // btnOrder
      // 
      this.btnOrder.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnOrder.Location = new System.Drawing.Point(520, 4);
      this.btnOrder.Name = "btnOrder";
      this.btnOrder.Size = new System.Drawing.Size(92, 22);
      this.btnOrder.TabIndex = 2;
      this.btnOrder.Text = "BTN_ORDER";
      this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
      // 
      // panel1
      // 
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(612, 4);
      this.panel1.TabIndex = 3;
      // 
      // ucStep6
      // 
      this.Controls.Add(this.panelClient);
      this.Controls.Add(this.splitter1);
      this.Controls.Add(this.panelDesc);
      this.Controls.Add(this.panelCaption);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.Name = "ucStep6";
      this.Size = new System.Drawing.Size(612, 264);
      this.panelCaption.ResumeLayout(false);
      this.panelDesc.ResumeLayout(false);
      this.panelClient.ResumeLayout(false);
      this.panelButtons.ResumeLayout(false);
      this.ResumeLayout(false);

    }
		#endregion		
  }
}
