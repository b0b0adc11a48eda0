/*
 * Hosts the option control of one rule condition or action (its RuleDialog) inside a modal frame
 * with a caption strip and OK, Cancel and Help buttons. Each constructor takes the item's name and
 * caption image. It sizes the form from the control's minimum size, restores a saved size, and
 * loads the incoming data string into the hosted control. OK saves the size and asks the control
 * to validate; only then does it read the data and description back into fields exposed by Data
 * and Description. Exceptions in the constructors, Dispose and the OK and Cancel handlers are
 * shown in frmException rather than rethrown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Options dialog for a rule condition or action.
	/// </summary>
  public class frmRuleOptionsDialog : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Panel panelClient;
    public System.Windows.Forms.Panel panelUCClient;
    private System.Windows.Forms.Panel panelButtons;
    private System.Windows.Forms.Button btnHelp;
    private System.Windows.Forms.Panel panelBottom_Sep1;
    private System.Windows.Forms.Panel panelBottom_Sep3;
    private System.Windows.Forms.Panel panelBottom_Sep2;
    private System.Windows.Forms.Panel panelDesc;
    public System.Windows.Forms.Label lblTitle;
    public System.Windows.Forms.PictureBox picCaption;
    private System.Windows.Forms.Panel panelCaption_sep2;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Panel panelButtons_sep1;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Panel panelCaption_sep1;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Each constructor sets only one of Condition or Action, and every handler tests Condition
    /// first, then Action.
    /// </summary>
    private BaseCondition Condition = null;
    private BaseAction Action = null;
    private PP_Folder Folder = null;

    // Result of the dialog
    private string g_data = "";
    /// <summary>
    /// Both fields stay empty strings unless OK passes validation, so a cancelled dialog reports
    /// empty Data and Description.
    /// </summary>
    private string g_desc = "";

    public frmRuleOptionsDialog(PP_Folder Folder, BaseCondition Condition, string Data)
    {
      try
      {
        InitializeComponent();

        this.Condition = Condition;
        this.Folder = Folder;

        // Text & layout properties
        this.Text = Condition.Name;
        this.lblTitle.Text = Condition.Name;
        this.picCaption.Image = Condition.RuleDialog.CaptionImage;
        // The form starts at the control's minimum size so that the next step can replace it with
        // a remembered size, and it can never shrink below what the control needs.
        this.MinimumSize = Condition.RuleDialog.MinimumSize;
        this.Size = Condition.RuleDialog.MinimumSize;

        // Load control size
        LayoutUtils.LoadControlSizeEx(this.Folder.Component.ComponentDescriptor.Name + "_" + Condition.CondConstant, this);

        // Localization
        this.btnOK.Text = ResourceUtils.GetString("BTN_OK");
        this.btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
        this.btnHelp.Text = ResourceUtils.GetString("BTN_HELP");

        // The hosted control is handed the folder and current data before it is docked and added
        // to the client panel.
        Condition.RuleDialog.SetData(this.Folder, Data);
        Condition.RuleDialog.Dock = DockStyle.Fill;
        this.panelUCClient.Controls.Add(Condition.RuleDialog);
      }
      catch(Exception ex)
      {
        frmException ef = new frmException(ex, this.Folder.Component);
        ef.ShowDialog();
      }
    }

    /// <summary>
    /// Mirrors the condition constructor but keys the stored size by Action.Constant.
    /// </summary>
    public frmRuleOptionsDialog(PP_Folder Folder, BaseAction Action, string Data)
    {
      try
      {
        InitializeComponent();

        this.Action = Action;
        this.Folder = Folder;

        // Text & layout properties
        this.Text = Action.Name;
        this.lblTitle.Text = Action.Name;
        this.picCaption.Image = Action.RuleDialog.CaptionImage;
        this.MinimumSize = Action.RuleDialog.MinimumSize;
        this.Size = Action.RuleDialog.MinimumSize;

        // Load control size
        LayoutUtils.LoadControlSizeEx(this.Folder.Component.ComponentDescriptor.Name + "_" + Action.Constant, this);

        // Localization
        this.btnOK.Text = ResourceUtils.GetString("BTN_OK");
        this.btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
        this.btnHelp.Text = ResourceUtils.GetString("BTN_HELP");

        Action.RuleDialog.SetData(this.Folder, Data);
        Action.RuleDialog.Dock = DockStyle.Fill;
        this.panelUCClient.Controls.Add(Action.RuleDialog);
      }
      catch(Exception ex)
      {
        frmException ef = new frmException(ex, this.Folder.Component);
        ef.ShowDialog();
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      try
      {
        // Only the designer container is disposed here; the hosted RuleDialog is owned by the
        // condition or action, not by this form.
        if( disposing )
        {
          if(components != null)
          {
            components.Dispose();
          }
        }
        base.Dispose( disposing );
      }
      catch (Exception e)
      {
        frmException f = new frmException(e, Folder.Component);
        f.ShowDialog();
      }
    }

    /// <summary>
    /// Gets the data
    /// </summary>
    public string Data
    {
      get
      {
        return g_data;
      }
    }

    /// <summary>
    /// Gets the description
    /// </summary>
    public string Description
    {
      get
      {
        return g_desc;
      }
    }

    #region Logic

    /// <summary>
    /// The size is saved before validation, so it persists even when validation fails. A failed
    /// ValidateSelection leaves the dialog open with DialogResult unchanged. The final branch
    /// closes with OK when neither item is set, leaving Data and Description empty.
    /// </summary>
    private void btnOK_Click(object sender, System.EventArgs e)
    {
      try
      {
        if(Condition != null)
        {
          // Save control size
          LayoutUtils.SaveControlSizeEx(this.Folder.Component.ComponentDescriptor.Name + "_" + Condition.CondConstant, this);

          if (Condition.RuleDialog.ValidateSelection(true))
          {
            Condition.RuleDialog.GetData(out g_data, out g_desc);
            this.DialogResult = DialogResult.OK;
            this.Close();
          }
        }
        else if(Action != null)
        {
          // Save control size
          LayoutUtils.SaveControlSizeEx(this.Folder.Component.ComponentDescriptor.Name + "_" + Action.Constant, this);

          if (Action.RuleDialog.ValidateSelection(true))
          {
            Action.RuleDialog.GetData(out g_data, out g_desc);
            this.DialogResult = DialogResult.OK;
            this.Close();
          }
        }
        else
        { // EXIT OK
          this.DialogResult = DialogResult.OK;
          this.Close(); 
        }
      }
      catch(Exception ex)
      {
        frmException ef = new frmException(ex, this.Folder.Component);
        ef.ShowDialog();
      }
    }

    /// <summary>
    /// The handler never closes the form itself; the button's DialogResult of Cancel, set in
    /// InitializeComponent, ends the modal loop once the handler returns. As the CancelButton,
    /// Escape also triggers it.
    /// </summary>
    private void btnCancel_Click(object sender, System.EventArgs e)
    {
      try
      {
        if(Condition != null)
        {
          // Save control size
          LayoutUtils.SaveControlSizeEx(this.Folder.Component.ComponentDescriptor.Name + "_" + Condition.CondConstant, this);
        }
        else if(Action != null)
        {
          // Save control size
          LayoutUtils.SaveControlSizeEx(this.Folder.Component.ComponentDescriptor.Name + "_" + Action.Constant, this);
        }
      }
      catch(Exception ex)
      {
        frmException ef = new frmException(ex, this.Folder.Component);
        ef.ShowDialog();
      }
    }

    #endregion Logic
    #region Designer

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRuleOptionsDialog));
      this.panelClient = new System.Windows.Forms.Panel();
      this.panelUCClient = new System.Windows.Forms.Panel();
      this.panelButtons = new System.Windows.Forms.Panel();
      this.btnOK = new System.Windows.Forms.Button();
      this.panelButtons_sep1 = new System.Windows.Forms.Panel();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnHelp = new System.Windows.Forms.Button();
      this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
      this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
      this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
      this.panelDesc = new System.Windows.Forms.Panel();
      this.lblTitle = new System.Windows.Forms.Label();
      this.picCaption = new System.Windows.Forms.PictureBox();
      this.panelCaption_sep2 = new System.Windows.Forms.Panel();
      this.panelCaption_sep1 = new System.Windows.Forms.Panel();
      this.panelClient.SuspendLayout();
      this.panelButtons.SuspendLayout();
      this.panelBottom_Sep1.SuspendLayout();
      this.panelDesc.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelClient
      // 
      this.panelClient.Controls.Add(this.panelUCClient);
      this.panelClient.Controls.Add(this.panelButtons);
      this.panelClient.DockPadding.Left = 10;
      this.panelClient.DockPadding.Right = 10;
      this.panelClient.DockPadding.Top = 10;
      this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelClient.Location = new System.Drawing.Point(0, 36);
      this.panelClient.Name = "panelClient";
      this.panelClient.Size = new System.Drawing.Size(600, 282);
      this.panelClient.TabIndex = 5;
      // 
      // panelUCClient
      // 
      this.panelUCClient.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelUCClient.Location = new System.Drawing.Point(10, 10);
      this.panelUCClient.Name = "panelUCClient";
      this.panelUCClient.Size = new System.Drawing.Size(580, 244);
      this.panelUCClient.TabIndex = 0;
      // 
      // panelButtons
      // 
      this.panelButtons.Controls.Add(this.btnOK);
      this.panelButtons.Controls.Add(this.panelButtons_sep1);
      this.panelButtons.Controls.Add(this.btnCancel);
      this.panelButtons.Controls.Add(this.btnHelp);
      this.panelButtons.Controls.Add(this.panelBottom_Sep1);
      this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelButtons.Location = new System.Drawing.Point(10, 254);
      this.panelButtons.Name = "panelButtons";
      this.panelButtons.Size = new System.Drawing.Size(580, 28);
      this.panelButtons.TabIndex = 1;
      // 
      // btnOK
      // 
      this.btnOK.BackColor = System.Drawing.SystemColors.Control;
      this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnOK.Location = new System.Drawing.Point(392, 6);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(92, 22);
      this.btnOK.TabIndex = 5;
      this.btnOK.Text = "BTN_OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // panelButtons_sep1
      // 
      this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelButtons_sep1.Location = new System.Drawing.Point(484, 6);
      this.panelButtons_sep1.Name = "panelButtons_sep1";
      this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
      this.panelButtons_sep1.TabIndex = 7;
      // 
      // btnCancel
      // 
      this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnCancel.Location = new System.Drawing.Point(488, 6);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(92, 22);
      this.btnCancel.TabIndex = 6;
      this.btnCancel.Text = "BTN_CANCEL";
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnHelp
      // 
      this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
      this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
      this.btnHelp.Location = new System.Drawing.Point(0, 6);
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.Size = new System.Drawing.Size(92, 22);
      this.btnHelp.TabIndex = 3;
      this.btnHelp.Text = "BTN_HELP";
      this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
      // 
      // panelBottom_Sep1
      // 
      this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep3);
      this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep2);
      this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
      this.panelBottom_Sep1.Name = "panelBottom_Sep1";
      this.panelBottom_Sep1.Size = new System.Drawing.Size(580, 6);
      this.panelBottom_Sep1.TabIndex = 4;
      // 
      // panelBottom_Sep3
      // 
      this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
      this.panelBottom_Sep3.Name = "panelBottom_Sep3";
      this.panelBottom_Sep3.Size = new System.Drawing.Size(580, 1);
      this.panelBottom_Sep3.TabIndex = 1;
      // 
      // panelBottom_Sep2
      // 
      this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
      this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
      this.panelBottom_Sep2.Name = "panelBottom_Sep2";
      this.panelBottom_Sep2.Size = new System.Drawing.Size(580, 1);
      this.panelBottom_Sep2.TabIndex = 0;
      // 
      // panelDesc
      // 
      this.panelDesc.BackColor = System.Drawing.Color.White;
      this.panelDesc.Controls.Add(this.lblTitle);
      this.panelDesc.Controls.Add(this.picCaption);
      this.panelDesc.Controls.Add(this.panelCaption_sep2);
      this.panelDesc.Controls.Add(this.panelCaption_sep1);
      this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelDesc.Location = new System.Drawing.Point(0, 0);
      this.panelDesc.Name = "panelDesc";
      this.panelDesc.Size = new System.Drawing.Size(600, 36);
      this.panelDesc.TabIndex = 6;
      // 
      // lblTitle
      // 
      this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblTitle.Location = new System.Drawing.Point(32, 0);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(568, 34);
      this.lblTitle.TabIndex = 1;
      this.lblTitle.Text = "[PROPERTIES CAPTION]";
      this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // picCaption
      // 
      this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
      this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
      this.picCaption.Location = new System.Drawing.Point(0, 0);
      this.picCaption.Name = "picCaption";
      this.picCaption.Size = new System.Drawing.Size(32, 34);
      this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.picCaption.TabIndex = 0;
      this.picCaption.TabStop = false;
      // 
      // panelCaption_sep2
      // 
      this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlDark;
      this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelCaption_sep2.Location = new System.Drawing.Point(0, 34);
      this.panelCaption_sep2.Name = "panelCaption_sep2";
      this.panelCaption_sep2.Size = new System.Drawing.Size(600, 1);
      this.panelCaption_sep2.TabIndex = 2;
      // 
      // panelCaption_sep1
      // 
      this.panelCaption_sep1.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelCaption_sep1.Location = new System.Drawing.Point(0, 35);
      this.panelCaption_sep1.Name = "panelCaption_sep1";
      this.panelCaption_sep1.Size = new System.Drawing.Size(600, 1);
      this.panelCaption_sep1.TabIndex = 3;
      // 
      // frmRuleOptionsDialog
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(600, 333);
      this.ControlBox = false;
      this.Controls.Add(this.panelClient);
      this.Controls.Add(this.panelDesc);
      this.DockPadding.Bottom = 15;
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.MinimizeBox = false;
      this.Name = "frmRuleOptionsDialog";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "RuleDescriptionForm";
      this.panelClient.ResumeLayout(false);
      this.panelButtons.ResumeLayout(false);
      this.panelBottom_Sep1.ResumeLayout(false);
      this.panelDesc.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Help is shown for the hosted control when there is one, and for this form otherwise. Unlike
    /// the other handlers, this one has no try/catch.
    /// </summary>
    private void btnHelp_Click(object sender, System.EventArgs e)
    {
      if(Condition != null)
      {
        if(Condition.RuleDialog != null)
          HelpUtils.ShowWizardHelp(Condition.RuleDialog, Folder.Component);
      }
      else if(Action != null)
      {
        if(Action.RuleDialog != null)
          HelpUtils.ShowWizardHelp(Action.RuleDialog, Folder.Component);
      }
      else
        HelpUtils.ShowWizardHelp(this, Folder.Component);
    }
  }
}
