/*
 * A wizard page, step 2 of 3, where the user picks actions stored under the keys ADD_FROM, ADD_TO,
 * ADD_BAYESIAN and AUTO_DEL in ItemDataList. Init copies the stored values into the checkboxes, a
 * filter name box and a two-entry combo. Each checkbox's CheckedChanged handler enables its
 * matching panel. The browse buttons open a filter picker and keep the chosen filter ID in the
 * text box's Tag, which ValidateData later writes back. ValidateData stores every value before
 * checking it, so the list is updated even when it returns false.
 */
using System; 
using System.Drawing;
using System.Data; 
using System.Windows.Forms; 
using System.Reflection;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{ 
  /// <summary> 
  /// Summary description for ucStep2.
  /// </summary> 
  public class ucStep2 : BaseUCWizard
  {
    private System.Windows.Forms.PictureBox picCaption;
    private System.Windows.Forms.Panel panelCaption;
    private System.Windows.Forms.CheckBox chkFrom;
    private System.Windows.Forms.Panel panelFrom;
    /// <summary>
    /// Tag holds the selected filter ID and Text shows its name; Tag stays null until Init loads an
    /// ID or the picker returns one.
    /// </summary>
    private System.Windows.Forms.TextBox txtFrom;
    private System.Windows.Forms.Label lblFrom;
    private System.Windows.Forms.Panel panel36;
    private System.Windows.Forms.Panel panel41;
    private System.Windows.Forms.Button btnFrom;
    private System.Windows.Forms.Panel panel42;
    private System.Windows.Forms.Panel panel43;
    private System.Windows.Forms.CheckBox chkTo;
    private System.Windows.Forms.Panel panelTo;
    private System.Windows.Forms.TextBox txtTo;
    private System.Windows.Forms.Label lblTo;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Button btnTo;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Panel panel5;
    private System.Windows.Forms.CheckBox chkBayesian;
    private System.Windows.Forms.Panel panelBayesian;
    private System.Windows.Forms.Label lblBayesian;
    private System.Windows.Forms.Panel panel6;
    /// <summary>
    /// The selected index (0 or 1) is what gets stored as BAYESIAN_DB, so the item order must match
    /// the stored values.
    /// </summary>
    private System.Windows.Forms.ComboBox comboBayesian;
    private System.Windows.Forms.CheckBox chkDel;
    private System.Windows.Forms.Label lblDesc;
    /// <summary> 
    /// Required designer variable. 
    /// </summary> 
    private System.ComponentModel.Container components = null; 
    #region Constructor
    /// <summary>
    /// Restores the saved control size, then replaces the designer's placeholder texts with
    /// localized strings; any exception is shown in a dialog and construction still completes.
    /// </summary>
    public ucStep2() 
    { 
      try 
      { 
        // This call is required by the Windows.Forms Designer. 
        InitializeComponent(); 
        // restore the saved control sizes 
        Utils.LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this); 
        // set language dependent strings 
        lblDesc.Text = Resources.ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_LBLDESC"); 
        chkFrom.Text = Resources.ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_CHKADDFROM"); 
        lblFrom.Text = Resources.ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_LBLFROM"); 
        btnFrom.Text = Resources.ResourceUtils.GetString("BTN_BROWSE"); 
        chkTo.Text = Resources.ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_CHKADDTO"); 
        lblTo.Text = Resources.ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_LBLTO"); 
        btnTo.Text = Resources.ResourceUtils.GetString("BTN_BROWSE"); 
        chkBayesian.Text = Resources.ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_CHKBAYESIAN"); 
        lblBayesian.Text = Resources.ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_LBLBAYESIAN"); 
        // Overwrites the two items the designer added rather than adding new ones, so the combo
        // must already hold at least two entries here.
        comboBayesian.Items[0] = Resources.ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_COMBOLEGITIMATE"); 
        comboBayesian.Items[1] = Resources.ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_COMBOSPAM"); 
        // Starts on the first entry so a Bayesian choice exists even before Init loads a stored
        // index.
        comboBayesian.SelectedIndex = 0; 
        chkDel.Text = Resources.ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_CHKDELETEAFTERACTION"); 
      } 
      catch (Exception E) 
      { 
        Utils.frmException f = new Utils.frmException(E); 
        f.ShowDialog(); 
      } 
    }
    #endregion
    #region Dispose
    protected override void Dispose( bool disposing ) 
    { 
      try 
      { 
        if( disposing ) 
        { 
          // Saves the current size before disposal, mirroring LoadControlSize in the constructor.
          Utils.LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this); 
          if(components != null) { 
            components.Dispose(); 
          } 
        } 
        base.Dispose( disposing ); 
      } 
      catch (Exception E) 
      { 
        Utils.frmException f = new Utils.frmException(E, Folder.Component); 
        f.ShowDialog(); 
      } 
    }
    #endregion
    /// <summary>
    /// Reports fixed step 2 of 3 to the wizard, then fills the controls from ItemDataList.
    /// </summary>
    public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
    { 
      StepIndex = 2; 
      StepCount = 3; 
      string[] arg = new string[] { StepIndex.ToString(), StepCount.ToString() } ; 
      // The step numbers are passed as format arguments, so the caption resource receives "2" and
      // "3".
      FormCaption = Resources.ResourceUtils.GetString("PP4_FOLDERS_WIZARD_CAPTION", arg); 
      WizardCaption = Resources.ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_CAPTION"); 
      // The image comes from picCaption, which is hidden on this page and only serves as an image
      // holder.
      CaptionImage = picCaption.Image; 
      EnableBack = true; 
      EnableNext = true; 
      
      try 
      { 
        //values from agent component 

        // from action 

        chkFrom.Checked = ItemDataList.GetItemValueBool("ADD_FROM", false); 
        // Setting Checked fires chkFrom_CheckedChanged, which enables panelFrom; the filter ID is
        // read only when the box is checked, otherwise Tag stays null.
        if (chkFrom.Checked) 
        { 
          txtFrom.Tag = ItemDataList.GetItemValueInt("FROM_ID", 0); 
          // Looks the filter's NAME up in PP4_FILTERS by its ID, e.g. a Tag of 7 builds the
          // condition "FLT_ID=7".
          txtFrom.Text = Utils.DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + txtFrom.Tag.ToString(), "NAME"); 
        } 
        // to, cc action 

        chkTo.Checked = ItemDataList.GetItemValueBool("ADD_TO", false); 
        if (chkTo.Checked) 
        { 
          txtTo.Tag = ItemDataList.GetItemValueInt("TO_ID", 0); 
          txtTo.Text = Utils.DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + txtTo.Tag.ToString(), "NAME"); 
        } 
        // bayesian action 

        chkBayesian.Checked = ItemDataList.GetItemValueBool("ADD_BAYESIAN", false); 
        if (chkBayesian.Checked) 
        { 
          // A stored index outside 0 to 1 makes the SelectedIndex setter throw, which the catch
          // below reports.
          comboBayesian.SelectedIndex = ItemDataList.GetItemValueInt("BAYESIAN_DB", 0); 
        } 
        // delete action 

        chkDel.Checked = ItemDataList.GetItemValueBool("AUTO_DEL", false); 
        // check the "PropertiesMode" property set by the wizard 
        if (PropertiesMode) 
        { 
          // In properties mode the description caption at the top is hidden.
          panelCaption.Visible = false; 
        } 
      } 
      catch (Exception E) 
      { 
        Utils.frmException f = new Utils.frmException(E, Folder.Component); 
        f.ShowDialog(); 
      } 
    }
    /// <summary>
    /// Writes all values into ItemDataList first, then checks them in order and returns false at
    /// the first failure, showing a message only when ShowMessages is true.
    /// </summary>
    public override bool ValidateData(bool ShowMessages)
    { 
      try 
      { 
        //save settings in the action 
        // set indicators and filter FROM information
        ItemDataList.UpdateItem("ADD_FROM", chkFrom.Checked); 
        // An unchecked box stores 0 as the ID; a checked box with no filter chosen stores null and
        // then fails the check below.
        ItemDataList.UpdateItem("FROM_ID", (chkFrom.Checked ? txtFrom.Tag : 0)); 
        // set indicators and filter TO information 
        ItemDataList.UpdateItem("ADD_TO", chkTo.Checked); 
        ItemDataList.UpdateItem("TO_ID", (chkTo.Checked ? txtTo.Tag : 0)); 
        // set indicator and bayesian filter information 
        ItemDataList.UpdateItem("ADD_BAYESIAN", chkBayesian.Checked); 
        // The Bayesian index is kept only when the box is checked; otherwise 0 is stored.
        ItemDataList.UpdateItem("BAYESIAN_DB", (chkBayesian.Checked ? comboBayesian.SelectedIndex : 0)); 
        // set delete indicator 
        ItemDataList.UpdateItem("AUTO_DEL", chkDel.Checked); 
        // check if necessary filter are missing 
        if (!chkFrom.Checked && !chkTo.Checked && !chkBayesian.Checked)
        { 
          if (ShowMessages) 
          { 
            MessageBox.Show(this, Resources.ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_VALIDATION_NOACTIONSPECIFIED"), Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
          return false;
        }
        if (chkFrom.Checked && (txtFrom.Tag == null))
        {
          if (ShowMessages)
          {
            MessageBox.Show(this, Resources.ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_VALIDATION_NOFROMFILTERSPECIFIED"), Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
          return false;
        }
        if (chkTo.Checked && (txtTo.Tag == null))
        {
          if (ShowMessages)
          {
            MessageBox.Show(this, Resources.ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_VALIDATION_NOTOFILTERSPECIFIED"), Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
          return false;
        }
        if (chkBayesian.Checked && comboBayesian.SelectedIndex == -1)
        {
          if (ShowMessages)
          {
            MessageBox.Show(this, Resources.ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_VALIDATION_NOBAYESIANTYPESPECIFIED"), Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
          return false;
        }
      } 
      catch (Exception E) 
      { 
        Utils.frmException f = new Utils.frmException(E, Folder.Component); 
        f.ShowDialog(); 
      }
      // Reached when every check passes, and also after an exception has been shown.
      return true; 
    }
    /// <summary>
    /// Returns a new step 1 instance on each call; null is returned only if its construction
    /// throws.
    /// </summary>
    public override BaseUCWizard GetPrevStep()
    {
      try 
      { 
        return new ucStep1(); 
      } 
      catch (Exception E) 
      { 
        Utils.frmException f = new Utils.frmException(E, Folder.Component); 
        f.ShowDialog(); 
      }
      return null; 
    }
    /// <summary>
    /// Returns a new step 3 instance on each call; null is returned only if its construction
    /// throws.
    /// </summary>
    public override BaseUCWizard GetNextStep()
    {
      try 
      { 
        return new ucStep3(); 
      } 
      catch (Exception E) 
      { 
        Utils.frmException f = new Utils.frmException(E, Folder.Component); 
        f.ShowDialog(); 
      }
      return null; 
    }
    private void chkFrom_CheckedChanged(object sender, System.EventArgs e)
    {
      // Keeps the filter panel usable only while its checkbox is checked; the To and Bayesian
      // handlers below do the same for their panels.
      panelFrom.Enabled = chkFrom.Checked; 
    }
    private void chkTo_CheckedChanged(object sender, System.EventArgs e)
    {
      panelTo.Enabled = chkTo.Checked; 
    }
    private void chkBayesian_CheckedChanged(object sender, System.EventArgs e)
    {
      panelBayesian.Enabled = chkBayesian.Checked; 
    }
    private void btnFrom_Click(object sender, System.EventArgs e)
    {
      // select filter 
      Utils.frmSelectFilter frm = new Utils.frmSelectFilter("EMAIL"); 
      // Convert.ToInt32 turns a null Tag into 0, so the picker gets 0 as the current filter when
      // none is chosen yet.
      frm.FillList(this.Folder, Convert.ToInt32(this.txtFrom.Tag)); 
      if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
      { 
        // Name and ID are replaced only on OK; cancelling keeps the previous choice.
        txtFrom.Text = frm.SelectedName; 
        txtFrom.Tag = frm.SelectedID; 
      } 
    }
    private void btnTo_Click(object sender, System.EventArgs e)
    {
      // select filter 
      Utils.frmSelectFilter frm = new Utils.frmSelectFilter("EMAIL"); 
      // Same flow as btnFrom_Click, but reads and updates txtTo.
      frm.FillList(this.Folder, Convert.ToInt32(txtTo.Tag)); 
      if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
      { 
        this.txtTo.Text = frm.SelectedName; 
        this.txtTo.Tag = frm.SelectedID; 
      } 
    }
    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor. 
    /// </summary> 
    private void InitializeComponent() 
    { 
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2));
      this.picCaption = new System.Windows.Forms.PictureBox();
      this.panelCaption = new System.Windows.Forms.Panel();
      this.lblDesc = new System.Windows.Forms.Label();
      this.chkFrom = new System.Windows.Forms.CheckBox();
      this.panelFrom = new System.Windows.Forms.Panel();
      this.txtFrom = new System.Windows.Forms.TextBox();
      this.lblFrom = new System.Windows.Forms.Label();
      this.panel36 = new System.Windows.Forms.Panel();
      this.panel41 = new System.Windows.Forms.Panel();
      this.btnFrom = new System.Windows.Forms.Button();
      this.panel42 = new System.Windows.Forms.Panel();
      this.panel43 = new System.Windows.Forms.Panel();
      this.chkTo = new System.Windows.Forms.CheckBox();
      this.panelTo = new System.Windows.Forms.Panel();
      this.txtTo = new System.Windows.Forms.TextBox();
      this.lblTo = new System.Windows.Forms.Label();
      this.panel2 = new System.Windows.Forms.Panel();
      this.panel3 = new System.Windows.Forms.Panel();
      this.btnTo = new System.Windows.Forms.Button();
      this.panel4 = new System.Windows.Forms.Panel();
      this.panel5 = new System.Windows.Forms.Panel();
      this.chkBayesian = new System.Windows.Forms.CheckBox();
      this.panelBayesian = new System.Windows.Forms.Panel();
      this.comboBayesian = new System.Windows.Forms.ComboBox();
      this.lblBayesian = new System.Windows.Forms.Label();
      this.panel6 = new System.Windows.Forms.Panel();
      this.chkDel = new System.Windows.Forms.CheckBox();
      this.panelCaption.SuspendLayout();
      this.panelFrom.SuspendLayout();
      this.panel41.SuspendLayout();
      this.panelTo.SuspendLayout();
      this.panel3.SuspendLayout();
      this.panelBayesian.SuspendLayout();
      this.SuspendLayout();
      // 
      // picCaption
      // 
      this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
      this.picCaption.Location = new System.Drawing.Point(228, 8);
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
      this.panelCaption.Size = new System.Drawing.Size(444, 32);
      this.panelCaption.TabIndex = 8;
      // 
      // lblDesc
      // 
      this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblDesc.Location = new System.Drawing.Point(0, 0);
      this.lblDesc.Name = "lblDesc";
      this.lblDesc.Size = new System.Drawing.Size(444, 32);
      this.lblDesc.TabIndex = 8;
      this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
      // 
      // chkFrom
      // 
      this.chkFrom.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkFrom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.chkFrom.Location = new System.Drawing.Point(0, 32);
      this.chkFrom.Name = "chkFrom";
      this.chkFrom.Size = new System.Drawing.Size(444, 20);
      this.chkFrom.TabIndex = 9;
      this.chkFrom.Text = "add from";
      this.chkFrom.CheckedChanged += new System.EventHandler(this.chkFrom_CheckedChanged);
      // 
      // panelFrom
      // 
      this.panelFrom.Controls.Add(this.txtFrom);
      this.panelFrom.Controls.Add(this.lblFrom);
      this.panelFrom.Controls.Add(this.panel36);
      this.panelFrom.Controls.Add(this.panel41);
      this.panelFrom.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelFrom.Enabled = false;
      this.panelFrom.Location = new System.Drawing.Point(0, 52);
      this.panelFrom.Name = "panelFrom";
      this.panelFrom.Size = new System.Drawing.Size(444, 40);
      this.panelFrom.TabIndex = 15;
      // 
      // txtFrom
      // 
      this.txtFrom.Dock = System.Windows.Forms.DockStyle.Top;
      this.txtFrom.Location = new System.Drawing.Point(12, 15);
      this.txtFrom.MaxLength = 50;
      this.txtFrom.Name = "txtFrom";
      this.txtFrom.ReadOnly = true;
      this.txtFrom.Size = new System.Drawing.Size(408, 21);
      this.txtFrom.TabIndex = 10;
      this.txtFrom.Text = "";
      // 
      // lblFrom
      // 
      this.lblFrom.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblFrom.Location = new System.Drawing.Point(12, 0);
      this.lblFrom.Name = "lblFrom";
      this.lblFrom.Size = new System.Drawing.Size(408, 15);
      this.lblFrom.TabIndex = 9;
      this.lblFrom.Text = "filter:";
      // 
      // panel36
      // 
      this.panel36.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel36.Location = new System.Drawing.Point(0, 0);
      this.panel36.Name = "panel36";
      this.panel36.Size = new System.Drawing.Size(12, 40);
      this.panel36.TabIndex = 8;
      // 
      // panel41
      // 
      this.panel41.Controls.Add(this.btnFrom);
      this.panel41.Controls.Add(this.panel42);
      this.panel41.Controls.Add(this.panel43);
      this.panel41.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel41.Location = new System.Drawing.Point(420, 0);
      this.panel41.Name = "panel41";
      this.panel41.Size = new System.Drawing.Size(24, 40);
      this.panel41.TabIndex = 0;
      // 
      // btnFrom
      // 
      this.btnFrom.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnFrom.Location = new System.Drawing.Point(0, 15);
      this.btnFrom.Name = "btnFrom";
      this.btnFrom.Size = new System.Drawing.Size(24, 21);
      this.btnFrom.TabIndex = 2;
      this.btnFrom.Text = "...";
      this.btnFrom.Click += new System.EventHandler(this.btnFrom_Click);
      // 
      // panel42
      // 
      this.panel42.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel42.Location = new System.Drawing.Point(0, 36);
      this.panel42.Name = "panel42";
      this.panel42.Size = new System.Drawing.Size(24, 4);
      this.panel42.TabIndex = 1;
      // 
      // panel43
      // 
      this.panel43.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel43.Location = new System.Drawing.Point(0, 0);
      this.panel43.Name = "panel43";
      this.panel43.Size = new System.Drawing.Size(24, 15);
      this.panel43.TabIndex = 0;
      // 
      // chkTo
      // 
      this.chkTo.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkTo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.chkTo.Location = new System.Drawing.Point(0, 92);
      this.chkTo.Name = "chkTo";
      this.chkTo.Size = new System.Drawing.Size(444, 20);
      this.chkTo.TabIndex = 16;
      this.chkTo.Text = "add to, cc";
      this.chkTo.CheckedChanged += new System.EventHandler(this.chkTo_CheckedChanged);
      // 
      // panelTo
      // 
      this.panelTo.Controls.Add(this.txtTo);
      this.panelTo.Controls.Add(this.lblTo);
      this.panelTo.Controls.Add(this.panel2);
      this.panelTo.Controls.Add(this.panel3);
      this.panelTo.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelTo.Enabled = false;
      this.panelTo.Location = new System.Drawing.Point(0, 112);
      this.panelTo.Name = "panelTo";
      this.panelTo.Size = new System.Drawing.Size(444, 40);
      this.panelTo.TabIndex = 17;
      // 
      // txtTo
      // 
      this.txtTo.Dock = System.Windows.Forms.DockStyle.Top;
      this.txtTo.Location = new System.Drawing.Point(12, 15);
      this.txtTo.MaxLength = 50;
      this.txtTo.Name = "txtTo";
      this.txtTo.ReadOnly = true;
      this.txtTo.Size = new System.Drawing.Size(408, 21);
      this.txtTo.TabIndex = 10;
      this.txtTo.Text = "";
      // 
      // lblTo
      // 
      this.lblTo.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblTo.Location = new System.Drawing.Point(12, 0);
      this.lblTo.Name = "lblTo";
      this.lblTo.Size = new System.Drawing.Size(408, 15);
      this.lblTo.TabIndex = 9;
      this.lblTo.Text = "filter:";
      // 
      // panel2
      // 
      this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(12, 40);
      this.panel2.TabIndex = 8;
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.btnTo);
      this.panel3.Controls.Add(this.panel4);
      this.panel3.Controls.Add(this.panel5);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel3.Location = new System.Drawing.Point(420, 0);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(24, 40);
      this.panel3.TabIndex = 0;
      // 
      // btnTo
      // 
      this.btnTo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnTo.Location = new System.Drawing.Point(0, 15);
      this.btnTo.Name = "btnTo";
      this.btnTo.Size = new System.Drawing.Size(24, 21);
      this.btnTo.TabIndex = 2;
      this.btnTo.Text = "...";
      this.btnTo.Click += new System.EventHandler(this.btnTo_Click);
      // 
      // panel4
      // 
      this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel4.Location = new System.Drawing.Point(0, 36);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(24, 4);
      this.panel4.TabIndex = 1;
      // 
      // panel5
      // 
      this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel5.Location = new System.Drawing.Point(0, 0);
      this.panel5.Name = "panel5";
      this.panel5.Size = new System.Drawing.Size(24, 15);
      this.panel5.TabIndex = 0;
      // 
      // chkBayesian
      // 
      this.chkBayesian.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkBayesian.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.chkBayesian.Location = new System.Drawing.Point(0, 152);
      this.chkBayesian.Name = "chkBayesian";
      this.chkBayesian.Size = new System.Drawing.Size(444, 20);
      this.chkBayesian.TabIndex = 18;
      this.chkBayesian.Text = "add to bayesian filter";
      this.chkBayesian.CheckedChanged += new System.EventHandler(this.chkBayesian_CheckedChanged);
      // 
      // panelBayesian
      // 
      this.panelBayesian.Controls.Add(this.comboBayesian);
      this.panelBayesian.Controls.Add(this.lblBayesian);
      this.panelBayesian.Controls.Add(this.panel6);
      this.panelBayesian.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelBayesian.Enabled = false;
      this.panelBayesian.Location = new System.Drawing.Point(0, 172);
      this.panelBayesian.Name = "panelBayesian";
      this.panelBayesian.Size = new System.Drawing.Size(444, 40);
      this.panelBayesian.TabIndex = 19;
      // 
      // comboBayesian
      // 
      this.comboBayesian.Dock = System.Windows.Forms.DockStyle.Left;
      this.comboBayesian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBayesian.Items.AddRange(new object[] {
                                                       "legitimate",
                                                       "spam"});
      this.comboBayesian.Location = new System.Drawing.Point(12, 15);
      this.comboBayesian.Name = "comboBayesian";
      this.comboBayesian.Size = new System.Drawing.Size(136, 21);
      this.comboBayesian.TabIndex = 10;
      // 
      // lblBayesian
      // 
      this.lblBayesian.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblBayesian.Location = new System.Drawing.Point(12, 0);
      this.lblBayesian.Name = "lblBayesian";
      this.lblBayesian.Size = new System.Drawing.Size(432, 15);
      this.lblBayesian.TabIndex = 9;
      this.lblBayesian.Text = "specify database:";
      // 
      // panel6
      // 
      this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel6.Location = new System.Drawing.Point(0, 0);
      this.panel6.Name = "panel6";
      this.panel6.Size = new System.Drawing.Size(12, 40);
      this.panel6.TabIndex = 8;
      // 
      // chkDel
      // 
      this.chkDel.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.chkDel.Location = new System.Drawing.Point(0, 212);
      this.chkDel.Name = "chkDel";
      this.chkDel.Size = new System.Drawing.Size(444, 20);
      this.chkDel.TabIndex = 20;
      this.chkDel.Text = "delete after action";
      // 
      // ucStep2
      // 
      this.Controls.Add(this.chkDel);
      this.Controls.Add(this.panelBayesian);
      this.Controls.Add(this.chkBayesian);
      this.Controls.Add(this.panelTo);
      this.Controls.Add(this.chkTo);
      this.Controls.Add(this.panelFrom);
      this.Controls.Add(this.chkFrom);
      this.Controls.Add(this.panelCaption);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.Name = "ucStep2";
      this.Size = new System.Drawing.Size(444, 256);
      this.panelCaption.ResumeLayout(false);
      this.panelFrom.ResumeLayout(false);
      this.panel41.ResumeLayout(false);
      this.panelTo.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.panelBayesian.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  } 
}
