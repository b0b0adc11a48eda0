/*
 * Shows the first page of a three-step filter wizard, where the user picks a word, file or email
 * filter. Init fills the wizard's caption and button outputs and checks a radio button from the
 * "TYPE" value in ItemDataList, or from "PRESET" if "TYPE" is absent. ValidateData writes the
 * checked choice back to "TYPE". GetNextStep reads the same radio buttons to build the matching
 * second-step control.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Shared;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using System.Reflection;

namespace QuariTo.PolicyPatrol.Email.Administration.Components {
  /// <summary>
  /// This UserControl is used to select the type of the filter.
  /// </summary>
  public class ucStep1:BaseUCWizard {
    /// <summary>
    /// Each 12-pixel panel docked left inside a description panel indents that description label
    /// under its radio button.
    /// </summary>
    private System.Windows.Forms.Panel panelTagDescLeft;
    private System.Windows.Forms.Panel panelDisclaimerDesc;
    private System.Windows.Forms.Panel panelDisclaimerDescLeft;
    private System.Windows.Forms.PictureBox picCaption;
    private System.Windows.Forms.Panel panelCaption;
    private System.Windows.Forms.Label lblDesc;
    private System.Windows.Forms.RadioButton radioFile;
    private System.Windows.Forms.Label lblFile;
    private System.Windows.Forms.RadioButton radioWord;
    private System.Windows.Forms.Label lblWord;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label lblEmail;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.RadioButton radioEmail;
    /// <summary>
    /// Holds lblFile, and is hidden together with radioFile when the license rules out file
    /// filters.
    /// </summary>
    private System.Windows.Forms.Panel panelAttachDesc;
  
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Constructor.
    /// </summary>
    public ucStep1() {
      try {
        // This call is required by the Windows.Forms Designer.
        InitializeComponent();

        // Runs after InitializeComponent so the controls it sizes already exist; the size is saved
        // back in Dispose.
        LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

        // These resource strings replace the placeholder texts set by the designer, so any text
        // changes belong in the resources and not in InitializeComponent.
        lblDesc.Text=ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP1_LBLDESC");
        radioWord.Text=ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP1_RADIOWORD");
        lblWord.Text=ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP1_LBLWORDDESC");
        radioFile.Text=ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP1_RADIOFILE");
        lblFile.Text=ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP1_LBLFILEDESC");
        radioEmail.Text=ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP1_RADIOEMAIL");
        lblEmail.Text=ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP1_LBLEMAILDESC");
      } catch(Exception ex) {
        // Errors are shown in a dialog rather than rethrown, so the control is still created even
        // if sizing or text loading fails.
        new frmException(ex).ShowDialog();
      }//try-catch
    }//ucStep1


    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      try {
        if(disposing) {
          // Saves the size before the child components are disposed, pairing with the load in the
          // constructor.
          LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

          if(components!=null) {
            components.Dispose();
          }
        }
        base.Dispose(disposing);
      } catch(Exception ex) {
        new frmException(ex, Folder.Component).ShowDialog();
      }//try-catch
    }//Dispose

    /// <summary>
    /// This method initializes the step with the data depending on whether it is new or an
    /// existing item.
    /// </summary>
    /// <param name="FormCaption">The caption of the form - passed ByRef.</param>
    /// <param name="WizardCaption">The caption of the wizard - passed ByRef.</param>
    /// <param name="CaptionImage">The image used for the wizard caption - passed ByRef.</param>
    /// <param name="StepIndex">The current step index - passed ByRef.</param>
    /// <param name="StepCount">The number of steps in the wizard - passed ByRef.</param>
    /// <param name="EnableBack">Flag that indicates whether the back button should be enabled
    /// - passed ByRef.</param>
    /// <param name="EnableNext">Flag that indicates whether the next button should be enabled
    /// - passed ByRef.</param>
    public override void Init(out String FormCaption, out String WizardCaption,
      out Image CaptionImage, out Int32 StepIndex, out Int32 StepCount, 
      out Boolean EnableBack, out Boolean EnableNext) {
      
      PP_LicenseTypeEnum currentLicType;
      String type;

      // This is step 1 of 3, so FormCaption is formatted with "1" and "3", and EnableBack is
      // false.
      StepIndex=1;
      StepCount=3;
      FormCaption=ResourceUtils.GetString("PP4_FILTERS_WIZARD_CAPTION", StepIndex.ToString(), StepCount.ToString()); 
      WizardCaption=ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP1_CAPTION");
      // picCaption is hidden in the designer and only carries the caption image.
      CaptionImage=picCaption.Image;
      EnableBack=false;
      EnableNext=true;

      // The outputs are all assigned before this block, so an exception here still leaves the
      // caller with valid values.
      try {
        //check to see if filetype possible
        currentLicType=Folder.Component.Computer.LicenseType;
        // Only license value 1 hides the file option and its description; every other value keeps
        // the designer layout.
        switch(currentLicType) {
          case (PP_LicenseTypeEnum)1: // "Standard": no such member in 032's enum
            radioFile.Visible=false;
            panelAttachDesc.Visible=false;
            break;
        }//switch
      
        // Any value other than the listed cases, including an empty one, checks no radio button,
        // so the user must pick one before ValidateData passes.
        type="";
        // An existing item's stored "TYPE" wins over the "PRESET" value.
        if(ItemDataList.ValueExists("TYPE")) {
          type=ItemDataList.GetItemValueStr("TYPE", "");
        } else {
          type=ItemDataList.GetItemValueStr("PRESET", "");
        }//if-else
        switch(type) {
          case "WORD":
            radioWord.Checked=true;
            break;
          case "FILE":
          case "ATTACH": // frmSelectFilter's preset for file filters
            radioFile.Checked=true;
            break;
          case "EMAIL":
            radioEmail.Checked=true;
            break;
        }//switch
      } catch(Exception ex) {
        new frmException(ex, Folder.Component).ShowDialog();
      }//try-catch
    }//Init

    /// <summary>
    /// This method validates the data and updates the data in 'ItemDataList' if valid.
    /// </summary>
    /// <param name="ShowMessages">Flag that indicates whether messages should be 
    /// displayed in case of invalid data.</param>
    /// <returns>
    /// - true, if the data is valid.
    /// - false, if the data is invalid.
    /// </returns>
    public override bool ValidateData(bool ShowMessages) {
      try {
        if(radioWord.Checked) {
          // "TYPE" is written only when a button is checked, so the value loaded in Init is kept
          // whenever nothing is selected.
          ItemDataList.UpdateItem("TYPE", "WORD");
        } else if(radioFile.Checked) {
          ItemDataList.UpdateItem("TYPE", "FILE");
        } else if(radioEmail.Checked) {
          ItemDataList.UpdateItem("TYPE", "EMAIL");
        }//if-else

        // With no button checked, nothing is written and false is returned; the message box
        // appears only when ShowMessages is set.
        if(!radioFile.Checked && !radioWord.Checked && !radioEmail.Checked) {
          if(ShowMessages) {
            MessageBox.Show(this,
              ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP1_VALIDATION_NOFILTERSELECTED"), 
              ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, 
              MessageBoxIcon.Information);
          }//if
          return false;
        }//if
      } catch(Exception ex) {
        new frmException(ex, Folder.Component).ShowDialog();
      }//try-catch
      return true;
    }//ValidateData

    /// <summary>
    /// This method returns the next step depending on the user selection.
    /// </summary>
    /// <returns>The next step control.</returns>
    public override BaseUCWizard GetNextStep() {
      try {
        if(radioWord.Checked) {
          // A new step control is built on each call, so any state held in an earlier second step
          // does not carry over.
          return new ucStep2_word();
        } else if(radioFile.Checked) {
          return new ucStep2_file();
        } else if(radioEmail.Checked) {
          return new ucStep2_email();
        }//if-else
      } catch(Exception ex) {
        new frmException(ex, Folder.Component).ShowDialog();
      }//try-catch
      // Reached when no button is checked or when creating the step throws.
      return null;
    }//GetNextStep

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify the contents of this
    /// method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1));
      this.radioFile = new System.Windows.Forms.RadioButton();
      this.panelAttachDesc = new System.Windows.Forms.Panel();
      this.lblFile = new System.Windows.Forms.Label();
      this.panelTagDescLeft = new System.Windows.Forms.Panel();
      this.radioWord = new System.Windows.Forms.RadioButton();
      this.panelDisclaimerDesc = new System.Windows.Forms.Panel();
      this.lblWord = new System.Windows.Forms.Label();
      this.panelDisclaimerDescLeft = new System.Windows.Forms.Panel();
      this.picCaption = new System.Windows.Forms.PictureBox();
      this.panelCaption = new System.Windows.Forms.Panel();
      this.lblDesc = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.lblEmail = new System.Windows.Forms.Label();
      this.panel2 = new System.Windows.Forms.Panel();
      this.radioEmail = new System.Windows.Forms.RadioButton();
      this.panelAttachDesc.SuspendLayout();
      this.panelDisclaimerDesc.SuspendLayout();
      this.panelCaption.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // radioFile
      // 
      this.radioFile.Dock = System.Windows.Forms.DockStyle.Top;
      this.radioFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.radioFile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.radioFile.Location = new System.Drawing.Point(0, 84);
      this.radioFile.Name = "radioFile";
      this.radioFile.Size = new System.Drawing.Size(464, 20);
      this.radioFile.TabIndex = 1;
      this.radioFile.Text = "PP30_FILTERS_WIZARD_STEP1_RADIOATTACH";
      // 
      // panelAttachDesc
      // 
      this.panelAttachDesc.Controls.Add(this.lblFile);
      this.panelAttachDesc.Controls.Add(this.panelTagDescLeft);
      this.panelAttachDesc.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelAttachDesc.Location = new System.Drawing.Point(0, 104);
      this.panelAttachDesc.Name = "panelAttachDesc";
      this.panelAttachDesc.Size = new System.Drawing.Size(464, 32);
      this.panelAttachDesc.TabIndex = 3;
      // 
      // lblFile
      // 
      this.lblFile.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblFile.Location = new System.Drawing.Point(12, 0);
      this.lblFile.Name = "lblFile";
      this.lblFile.Size = new System.Drawing.Size(452, 32);
      this.lblFile.TabIndex = 1;
      this.lblFile.Text = "PP30_FILTERS_WIZARD_STEP1_LBLATTACHDESC";
      // 
      // panelTagDescLeft
      // 
      this.panelTagDescLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelTagDescLeft.Location = new System.Drawing.Point(0, 0);
      this.panelTagDescLeft.Name = "panelTagDescLeft";
      this.panelTagDescLeft.Size = new System.Drawing.Size(12, 32);
      this.panelTagDescLeft.TabIndex = 0;
      // 
      // radioWord
      // 
      this.radioWord.Dock = System.Windows.Forms.DockStyle.Top;
      this.radioWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.radioWord.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.radioWord.Location = new System.Drawing.Point(0, 32);
      this.radioWord.Name = "radioWord";
      this.radioWord.Size = new System.Drawing.Size(464, 20);
      this.radioWord.TabIndex = 0;
      this.radioWord.Text = "PP30_FILTERS_WIZARD_STEP1_RADIOEMAIL";
      // 
      // panelDisclaimerDesc
      // 
      this.panelDisclaimerDesc.Controls.Add(this.lblWord);
      this.panelDisclaimerDesc.Controls.Add(this.panelDisclaimerDescLeft);
      this.panelDisclaimerDesc.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelDisclaimerDesc.Location = new System.Drawing.Point(0, 52);
      this.panelDisclaimerDesc.Name = "panelDisclaimerDesc";
      this.panelDisclaimerDesc.Size = new System.Drawing.Size(464, 32);
      this.panelDisclaimerDesc.TabIndex = 5;
      // 
      // lblWord
      // 
      this.lblWord.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblWord.Location = new System.Drawing.Point(12, 0);
      this.lblWord.Name = "lblWord";
      this.lblWord.Size = new System.Drawing.Size(452, 32);
      this.lblWord.TabIndex = 1;
      this.lblWord.Text = "PP30_FILTERS_WIZARD_STEP1_LBLEMAILDESC";
      // 
      // panelDisclaimerDescLeft
      // 
      this.panelDisclaimerDescLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelDisclaimerDescLeft.Location = new System.Drawing.Point(0, 0);
      this.panelDisclaimerDescLeft.Name = "panelDisclaimerDescLeft";
      this.panelDisclaimerDescLeft.Size = new System.Drawing.Size(12, 32);
      this.panelDisclaimerDescLeft.TabIndex = 0;
      // 
      // picCaption
      // 
      this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
      this.picCaption.Location = new System.Drawing.Point(404, 8);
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
      this.panelCaption.Size = new System.Drawing.Size(464, 32);
      this.panelCaption.TabIndex = 8;
      // 
      // lblDesc
      // 
      this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblDesc.Location = new System.Drawing.Point(0, 0);
      this.lblDesc.Name = "lblDesc";
      this.lblDesc.Size = new System.Drawing.Size(464, 32);
      this.lblDesc.TabIndex = 8;
      this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.lblEmail);
      this.panel1.Controls.Add(this.panel2);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 156);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(464, 32);
      this.panel1.TabIndex = 10;
      // 
      // lblEmail
      // 
      this.lblEmail.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblEmail.Location = new System.Drawing.Point(12, 0);
      this.lblEmail.Name = "lblEmail";
      this.lblEmail.Size = new System.Drawing.Size(452, 32);
      this.lblEmail.TabIndex = 1;
      this.lblEmail.Text = "PP30_FILTERS_WIZARD_STEP1_LBLATTACHDESC";
      // 
      // panel2
      // 
      this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(12, 32);
      this.panel2.TabIndex = 0;
      // 
      // radioEmail
      // 
      this.radioEmail.Dock = System.Windows.Forms.DockStyle.Top;
      this.radioEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.radioEmail.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.radioEmail.Location = new System.Drawing.Point(0, 136);
      this.radioEmail.Name = "radioEmail";
      this.radioEmail.Size = new System.Drawing.Size(464, 20);
      this.radioEmail.TabIndex = 9;
      this.radioEmail.Text = "PP30_FILTERS_WIZARD_STEP1_RADIOATTACH";
      // 
      // ucStep1
      // 
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.radioEmail);
      this.Controls.Add(this.panelAttachDesc);
      this.Controls.Add(this.radioFile);
      this.Controls.Add(this.panelDisclaimerDesc);
      this.Controls.Add(this.radioWord);
      this.Controls.Add(this.panelCaption);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.Name = "ucStep1";
      this.Size = new System.Drawing.Size(464, 304);
      this.panelAttachDesc.ResumeLayout(false);
      this.panelDisclaimerDesc.ResumeLayout(false);
      this.panelCaption.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }//ucStep1
}//namespace
