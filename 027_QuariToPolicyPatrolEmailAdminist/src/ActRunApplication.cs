/*
 * Provides the editor control for a rule action that runs an application, along with the action
 * class that creates that control. SetData parses a pipe-separated data string into the controls,
 * and GetData rebuilds the same format from them. The chosen template id travels in txtTag.Tag,
 * while txtTag.Text only shows the template's name. ValidateSelection accepts the data only when
 * an application path is filled in. Most methods catch exceptions and show them in an exception
 * dialog instead of throwing them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils.RemoteObjects;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
  /// <summary>
  /// user control to specify the data for this action
  /// </summary>
  public class ucActRunApplication : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Panel panelTag;
		private System.Windows.Forms.TextBox txtTag;
		private System.Windows.Forms.Label lblTag;
		private System.Windows.Forms.Button btnTag;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox txtApp;
		private System.Windows.Forms.Label lblApp;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnApp;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.CheckBox chkSaveAndReload;
		/// <summary>
    /// required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    private BaseAction Action = null;
    /// <summary>
    /// Set by SetData. btnTag_Click dereferences it, so SetData must run before the template button
    /// is used.
    /// </summary>
    private PP_Folder  Folder  = null;

		/// <summary>
    /// constructor
    /// </summary>
    public ucActRunApplication(BaseAction Action)
		{
      try
      {
        // required by designer
        InitializeComponent();

        // Restores a stored size for this control. It is paired with SaveControlSize in Dispose.
        LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

        // save action object
        this.Action = Action;

        // init controls
        lblApp.Text               = ResourceUtils.GetString("PP4_RULES_FRMRUNAPPLICATION_LBLAPPLICATION");
        btnApp.Text               = ResourceUtils.GetString("BTN_BROWSE");
        lblTag.Text               = ResourceUtils.GetString("PP4_RULES_FRMRUNAPPLICATION_LBLPARAMETERS");
        btnTag.Text               = ResourceUtils.GetString("BTN_BROWSE");
        chkSaveAndReload.Text     = ResourceUtils.GetString("PP4_RULES_FRMRUNAPPLICATION_CHKSAVEANDRELOAD");
      }
      catch(Exception Ex)
      {
        frmException E = new frmException(Ex);
        E.ShowDialog();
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
          // The size is saved only on an explicit dispose, before the designer components and the
          // base class are released.
          LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

          if( components != null )
            components.Dispose();
        }
        
        base.Dispose( disposing );
      }
      catch(Exception Ex)
      {
        frmException E = new frmException(Ex);
        E.ShowDialog();
      }
    }

    public override System.Drawing.Image CaptionImage 
    {
      get{ return this.picCaption.Image; }
    }

    public override System.Drawing.Image CategoryImage 
    {
      get{ return this.picCategory.Image; }
    }

    public override Size MinimumSize 
    {
      get{ return new Size(450, 240); }
    }


    
    /// <summary>
    /// Resets every control first, so values from an earlier call do not remain. The string is
    /// split on '|', and each segment is dispatched on its first character; empty segments and
    /// unknown prefixes are ignored. For example, "Atest.com|P12|S" gives the path "test.com", Tag
    /// "12", the name of template TMPL_ID=12 in the text box, and a checked box.
    /// </summary>
    public override void SetData(PP_Folder Folder, string Data) 
    {
      try
      {
        this.Folder = Folder;

        //1st line:
        //A              application
        //P              parameters template id
        //S              save and reload message
        //so an example entry is
        //Atest.com
        //Afoo|P12
        //Atest.com|S
        //Atest.com|P12|S

        txtApp.Text        = "";

        txtTag.Tag         = null;
        txtTag.Text        = "";
        chkSaveAndReload.Checked = false;

        // The file dialog browses this machine's file system, so the browse button is hidden when
        // the folder's computer is not local.
        btnApp.Visible  = this.Folder.Component.Computer.IsLocal;

        if(Data.Length > 0)
        {
          string[] lines = Data.Split("|".ToCharArray());

          foreach(string line in lines)
          {
            if(line.Length > 0)
            {
              switch(line.Substring(0, 1))
              {
                case "A":
                {
                  txtApp.Text = line.Substring(1);
                  break;
                }
                case "P":
                {
                  // Tag keeps the raw text even if it is not a number. Only the name lookup
                  // depends on the parse, and GetData writes Tag back unchanged.
                  txtTag.Tag     = line.Substring(1);
                  long templateId;
                  if(long.TryParse(line.Substring(1), out templateId))
                  {
                    txtTag.Text    = DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + templateId.ToString(), "NAME" );
                  }
                  break;
                }
                case "S":
                {
                  chkSaveAndReload.Checked = true;
                  break;
                }
              }
            }
          }

        }
      }
      catch(Exception Ex)
      {
        frmException E = new frmException(Ex);
        E.ShowDialog();
      }
    }

    /// <summary>
    /// The output always starts with "A" and the path, even when the path is empty; Description is
    /// the path alone. For example, path "foo", Tag 12 and a checked box give "Afoo|P12|S". If an
    /// exception occurs partway, Data keeps what was built up to that point.
    /// </summary>
    public override void GetData(out string Data, out string Description) 
    {
      Data        = "";
      Description = "";

      try
      {
        Data        = "A" + txtApp.Text;
        Description = txtApp.Text;
        // A null Tag means no template is selected, which is how SetData leaves it when there is
        // no P segment.
        if(txtTag.Tag != null)
        {
          Data    = Data + "|P" + txtTag.Tag.ToString();
        }
        if(this.chkSaveAndReload.Checked)
        {
          Data = Data + "|S";
        }
      }
      catch(Exception Ex)
      {
        frmException E = new frmException(Ex);
        E.ShowDialog();
      }
    }

    /// <summary>
    /// Only an empty application path fails. If an exception is caught, it is shown and the method
    /// still reaches the final return true.
    /// </summary>
    public override bool ValidateSelection(bool ShowMessage) 
    {
      try
      {
        // check for no data...
        if(txtApp.Text.Length == 0)
        {
          if(ShowMessage)
          {
            MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMRUNAPPLICATION_VALIDATION_NODATASPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          return false;
        }
      }
      catch(Exception Ex)
      {
        frmException E = new frmException(Ex);
        E.ShowDialog();
      }

      return true;
    }





    #region EVENTS

    /// <summary>
    /// handle event when size of control is changed 
    /// to adjust layout controls (doc-fill style)
    /// </summary>
    private void ucActPriMove_Resize(object sender, System.EventArgs e)
    {
      try
      {
        // The top spacer panel grows with the control and pushes the Top-docked panels below it
        // downward. For example, a height of 240 gives a spacer of 70.
        this.panelOptionsTop.Height = this.Height / 2 - 50; 
      }
      catch(Exception Ex)
      {
        frmException E = new frmException(Ex);
        E.ShowDialog();
      }
    }


    private void btnTag_Click(object sender, System.EventArgs e)
    {
      // The template picker needs the PP4_TEMPLATES.DLL component. When it is not found, the click
      // does nothing.
      PP_Component C = Folder.Component.Computer.FindComponent("PP4_TEMPLATES.DLL");

      if(C != null)
      {
        frmSelectTemplate F = new frmSelectTemplate("TAG");

        F.FillList(C.ParentFolder, 0);

        if(F.ShowDialog(this) == DialogResult.OK)
        {
          // The id goes into Tag so GetData emits it as the P segment; Text only shows the name.
          txtTag.Tag  = F.SelectedID;
          txtTag.Text = F.SelectedName;
        }
        F.Dispose();
      }
    }

    private void btnApp_Click(object sender, System.EventArgs e)
    {
      OpenFileDialog D = new OpenFileDialog();

      D.Title          = ResourceUtils.GetString("PP4_RULES_FRMRUNAPPLICATION_SELECTAPP_CAPTION");
      D.Filter         = ResourceUtils.GetString("PP4_RULES_FRMRUNAPPLICATION_SELECTAPP_FILTER");
      // Only an existing single file can be picked. Cancelling leaves the current path unchanged.
      D.CheckFileExists= true;
      D.Multiselect    = false;

      if(D.ShowDialog(this) == DialogResult.OK)
      {
        txtApp.Text = D.FileName;
      }

    }


    #endregion

		#region Component Designer generated code
		/// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActRunApplication));
      this.picCaption = new System.Windows.Forms.PictureBox();
      this.picCategory = new System.Windows.Forms.PictureBox();
      this.panelOptionsTop = new System.Windows.Forms.Panel();
      this.panelTag = new System.Windows.Forms.Panel();
      this.txtTag = new System.Windows.Forms.TextBox();
      this.lblTag = new System.Windows.Forms.Label();
      this.panel13 = new System.Windows.Forms.Panel();
      this.btnTag = new System.Windows.Forms.Button();
      this.panel15 = new System.Windows.Forms.Panel();
      this.panel12 = new System.Windows.Forms.Panel();
      this.panel1 = new System.Windows.Forms.Panel();
      this.txtApp = new System.Windows.Forms.TextBox();
      this.lblApp = new System.Windows.Forms.Label();
      this.panel2 = new System.Windows.Forms.Panel();
      this.btnApp = new System.Windows.Forms.Button();
      this.panel3 = new System.Windows.Forms.Panel();
      this.panel4 = new System.Windows.Forms.Panel();
      this.chkSaveAndReload = new System.Windows.Forms.CheckBox();
      this.panelTag.SuspendLayout();
      this.panel13.SuspendLayout();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // picCaption
      // 
      this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
      this.picCaption.Location = new System.Drawing.Point(32, 128);
      this.picCaption.Name = "picCaption";
      this.picCaption.Size = new System.Drawing.Size(20, 20);
      this.picCaption.TabIndex = 13;
      this.picCaption.TabStop = false;
      this.picCaption.Visible = false;
      // 
      // picCategory
      // 
      this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
      this.picCategory.Location = new System.Drawing.Point(4, 128);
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
      this.panelTag.Controls.Add(this.txtTag);
      this.panelTag.Controls.Add(this.lblTag);
      this.panelTag.Controls.Add(this.panel13);
      this.panelTag.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelTag.Location = new System.Drawing.Point(0, 56);
      this.panelTag.Name = "panelTag";
      this.panelTag.Size = new System.Drawing.Size(368, 40);
      this.panelTag.TabIndex = 24;
      // 
      // txtTag
      // 
      this.txtTag.Dock = System.Windows.Forms.DockStyle.Top;
      this.txtTag.Location = new System.Drawing.Point(0, 15);
      this.txtTag.MaxLength = 50;
      this.txtTag.Name = "txtTag";
      this.txtTag.ReadOnly = true;
      this.txtTag.Size = new System.Drawing.Size(344, 20);
      this.txtTag.TabIndex = 10;
      this.txtTag.Text = "";
      // 
      // lblTag
      // 
      this.lblTag.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblTag.Location = new System.Drawing.Point(0, 0);
      this.lblTag.Name = "lblTag";
      this.lblTag.Size = new System.Drawing.Size(344, 15);
      this.lblTag.TabIndex = 9;
      this.lblTag.Text = "parameters:";
      // 
      // panel13
      // 
      this.panel13.Controls.Add(this.btnTag);
      this.panel13.Controls.Add(this.panel15);
      this.panel13.Controls.Add(this.panel12);
      this.panel13.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel13.Location = new System.Drawing.Point(344, 0);
      this.panel13.Name = "panel13";
      this.panel13.Size = new System.Drawing.Size(24, 40);
      this.panel13.TabIndex = 0;
      // 
      // btnTag
      // 
      this.btnTag.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.btnTag.Location = new System.Drawing.Point(0, 15);
      this.btnTag.Name = "btnTag";
      this.btnTag.Size = new System.Drawing.Size(24, 21);
      this.btnTag.TabIndex = 2;
      this.btnTag.Text = "...";
      this.btnTag.Click += new System.EventHandler(this.btnTag_Click);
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
      // panel1
      // 
      this.panel1.Controls.Add(this.txtApp);
      this.panel1.Controls.Add(this.lblApp);
      this.panel1.Controls.Add(this.panel2);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 16);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(368, 40);
      this.panel1.TabIndex = 26;
      // 
      // txtApp
      // 
      this.txtApp.Dock = System.Windows.Forms.DockStyle.Top;
      this.txtApp.Location = new System.Drawing.Point(0, 15);
      this.txtApp.MaxLength = 32767;
      this.txtApp.Name = "txtApp";
      this.txtApp.Size = new System.Drawing.Size(344, 20);
      this.txtApp.TabIndex = 10;
      this.txtApp.Text = "";
      // 
      // lblApp
      // 
      this.lblApp.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblApp.Location = new System.Drawing.Point(0, 0);
      this.lblApp.Name = "lblApp";
      this.lblApp.Size = new System.Drawing.Size(344, 15);
      this.lblApp.TabIndex = 9;
      this.lblApp.Text = "app:";
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.btnApp);
      this.panel2.Controls.Add(this.panel3);
      this.panel2.Controls.Add(this.panel4);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel2.Location = new System.Drawing.Point(344, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(24, 40);
      this.panel2.TabIndex = 0;
      // 
      // btnApp
      // 
      this.btnApp.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.btnApp.Location = new System.Drawing.Point(0, 15);
      this.btnApp.Name = "btnApp";
      this.btnApp.Size = new System.Drawing.Size(24, 21);
      this.btnApp.TabIndex = 2;
      this.btnApp.Text = "...";
      this.btnApp.Click += new System.EventHandler(this.btnApp_Click);
      // 
      // panel3
      // 
      this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel3.Location = new System.Drawing.Point(0, 36);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(24, 4);
      this.panel3.TabIndex = 1;
      // 
      // panel4
      // 
      this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel4.Location = new System.Drawing.Point(0, 0);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(24, 15);
      this.panel4.TabIndex = 0;
      // 
      // chkSaveAndReload
      // 
      this.chkSaveAndReload.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkSaveAndReload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.chkSaveAndReload.Location = new System.Drawing.Point(0, 96);
      this.chkSaveAndReload.Name = "chkSaveAndReload";
      this.chkSaveAndReload.Size = new System.Drawing.Size(368, 16);
      this.chkSaveAndReload.TabIndex = 27;
      this.chkSaveAndReload.Text = "save and reload message";
      // 
      // ucActRunApplication
      // 
      this.Controls.Add(this.chkSaveAndReload);
      this.Controls.Add(this.panelTag);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.picCategory);
      this.Controls.Add(this.picCaption);
      this.Controls.Add(this.panelOptionsTop);
      this.Name = "ucActRunApplication";
      this.Size = new System.Drawing.Size(368, 152);
      this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
      this.panelTag.ResumeLayout(false);
      this.panel13.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.ResumeLayout(false);

    }
		#endregion

		
	}
}


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
  /// <summary>
  /// ActRunApplication class.
  /// </summary>
	public class ActRunApplication : BaseAction
  {
    /// <summary>
    /// constructor
    /// </summary>
    public ActRunApplication()
    {
      // Sets the action's fixed properties. The localized texts come from the resource strings.
      Primary           = false;
      Default           =  false;
      RuleType          = PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
      LicenseType       = global::QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.Enterprise;
      MessageSplit      = global::QuariTo.PolicyPatrol.Email.Administration.Utils.PP_MessageSplitEnum.No;
      Category          = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_OTHER");
      Constant          = "ACT_RUNAPP";
      ConstantNum       =  50;
      Name              = ResourceUtils.GetString("PP4_RULES_ACTIONS_RUNAPPLICATION_NAME");
      Desc              = ResourceUtils.GetString("PP4_RULES_ACTIONS_RUNAPPLICATION_DESC");
      UnselectedDataDesc= ResourceUtils.GetString("PP4_RULES_ACTIONS_RUNAPPLICATION_UNSELECTED_DESC");
      SelectedDataDesc  = ResourceUtils.GetString("PP4_RULES_ACTIONS_RUNAPPLICATION_SELECTED_DESC");
      NeedData          = true;
    }


    /// <summary>
    /// rule datapad
    /// </summary>
    public override ucBaseRuleDialog RuleDialog 
    {
      get
      {
        // The control is created once, on first access, and then reused. Every later get returns
        // the same instance, including any state that SetData left in it. The setter passes the
        // value to the base property.
        if(g_rulepad == null)
        {
          g_rulepad = new ucActRunApplication(this);
        }
        return g_rulepad;
      }
      set {base.RuleDialog = value;}
    }

  }
}
