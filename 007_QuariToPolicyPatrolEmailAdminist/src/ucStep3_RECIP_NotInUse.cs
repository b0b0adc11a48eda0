/*
 * Runs the last step of a three-step wizard for recipient entries. Init loads the archive choices
 * from ItemDataList into the radio buttons and archive box, and ValidateData writes them back.
 * GetPrevStep goes back to ucStep2_RECIP_AD when TYPE is 1. GetNextStep appends one row to the
 * PP4_RECIPVER table, built from the values the wizard has collected, and returns null. The browse
 * button fills the archive box from a selection dialog. Each method catches its exceptions and
 * shows them in an frmException dialog.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	public class ucStep3_RECIP_NotInUse : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.RadioButton radioAllResults;
		private System.Windows.Forms.RadioButton radioWhenTriggered;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panelArchive;
		private System.Windows.Forms.TextBox txtArchive;
		private System.Windows.Forms.Panel panel17;
		private System.Windows.Forms.Button btnArchive;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.RadioButton radioArchive;
		private System.Windows.Forms.RadioButton radioNoArchive;
		private System.Windows.Forms.Label lblDesc;
		
		private System.ComponentModel.Container components = null;

		public ucStep3_RECIP_NotInUse()
		{
			try{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				// Restores saved control sizes. It runs after InitializeComponent so the controls
				// exist, and it pairs with SaveControlSize in Dispose.
				Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// set strings
				this.lblDesc.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_STEP3_LBLDESC");
				// Replaces the placeholder texts set by the designer with localized resource
				// strings.
				this.radioNoArchive.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_STEP3_RADIONOARCHIVE");
				this.radioArchive.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_STEP3_RADIOARCHIVE");
				this.btnArchive.Text = Resources.ResourceUtils.GetString("BTN_BROWSE");
				this.radioWhenTriggered.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_STEP3_RADIOONLYTRIGGERED");
				this.radioAllResults.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_STEP3_RADIOARCHIVEALL");

			}catch(Exception ex){
				Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing){
			try{
				if(disposing){
					// Saves the layout only when disposing is true, and does so before the child
					// components are disposed.
					Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null){
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}catch(Exception ex){
				Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, base.Folder.Component);
				f.ShowDialog();
			}
		}

		#region OVERRIDABLE FUNCTIONS
		/// <summary>
		/// Fills the wizard frame's captions and button states through out parameters. FormCaption
		/// is formatted with the arguments "3" and "3", since StepIndex and StepCount are both 3.
		/// </summary>
		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 3;// current step, starting from 1 going up to the value returned in StepCount
			StepCount = 3;// total number of steps, leave this value as it is
			FormCaption = Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_CAPTION", new string[]{StepIndex.ToString(), StepCount.ToString()});
			WizardCaption = Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_STEP3_CAPTION"); 
			CaptionImage = picCaption.Image; 
			EnableBack = true;
			EnableNext = true;
			
			// Starts with "no archive" and "only when triggered" selected. Only a true
			// ENABLE_ARCHIVING changes this. Checking a radio button raises CheckedChanged, which
			// turns panelOptions on or off to match.
			try{
				// set values based on the variables in ItemDataList
				// to retrieve a value from ItemDataList, just call the appropriate GetItemValue method
				this.radioNoArchive.Checked = true;
				this.radioWhenTriggered.Checked = true;

				if(this.ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false)){
					// radioArchive and radioNoArchive sit in the same container, so checking one
					// unchecks the other. The two option radios sit in panelOptions and form a
					// separate group.
					this.radioArchive.Checked = true;
					// ARCHIVE_TRIGGERED counts as true when it is missing, so "all results" is
					// chosen only when the stored value is explicitly false.
					if(!this.ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", true)){
						this.radioAllResults.Checked = true;
					}
					this.txtArchive.Text = this.ItemDataList.GetItemValueStr("ARCHIVE_NAME", "");
					// Tag holds the archive id. Here it is an int; btnArchive_Click stores a
					// string. ValidateData reads a null Tag as "no archive chosen".
					this.txtArchive.Tag = this.ItemDataList.GetItemValueInt("ARCHIVE_ID", 0);
				}

				// In properties mode the caption panel is hidden.
				if(this.PropertiesMode){
					this.panelCaption.Visible = false;
				}

			}catch(Exception ex){
				Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, base.Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Copies the selections into ItemDataList, then checks them. ENABLE_ARCHIVING is always
		/// written. The three archive keys are written only when archiving is selected; otherwise
		/// they keep their earlier values.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try{
                this.ItemDataList.UpdateItem("ENABLE_ARCHIVING", this.radioArchive.Checked);

				if(this.radioArchive.Checked){
					this.ItemDataList.UpdateItem("ARCHIVE_TRIGGERED", this.radioWhenTriggered.Checked);
					this.ItemDataList.UpdateItem("ARCHIVE_NAME", this.txtArchive.Text);
					this.ItemDataList.UpdateItem("ARCHIVE_ID", this.txtArchive.Tag);
				}

				// The values are written before this check, so a failed validation still updates
				// ItemDataList. For example, archiving selected with nothing browsed leaves Tag
				// null, which shows the message when ShowMessages is true and returns false. If an
				// exception is caught, the method still returns true.
				if(this.radioArchive.Checked && this.txtArchive.Tag == null){
					if(ShowMessages){
						MessageBox.Show(this, Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_STEP3_VALIDATION_NOARCHIVESPECIFIED"), Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					return false;
				}
			}catch(Exception ex){
				Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, base.Folder.Component);
				f.ShowDialog();
			}
			return true; // validation passed
		}

		public override BaseUCWizard GetPrevStep()
		{
			try{
				// Only TYPE 1 gives a previous step. Any other value, including the default 0 when
				// TYPE is missing, returns null.
				switch(this.ItemDataList.GetItemValueInt("TYPE", 0)){
					case(1):{
						return new ucStep2_RECIP_AD();
					}
				}
			}catch(Exception ex){
				Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, base.Folder.Component);
				f.ShowDialog();
			}
			return null;
		}

		public override BaseUCWizard GetNextStep()
		{
			try{
				// Opens the PP4_RECIPVER table. A nonzero errorCode on the shared Codebase means
				// the open failed: a data error dialog is shown and null is returned.
				CodeBase.Data4 data = new CodeBase.Data4(base.Folder.Component.Computer.Codebase, "PP4_RECIPVER");
				if(base.Folder.Component.Computer.Codebase.errorCode != 0){
					Utils.frmDataError f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(base.Folder.Component.Computer.Codebase);
					f.ShowDialog();
					f.Dispose();
					return null;
				}

				// Each Field4 binds to a named column. The assign calls below set values in the
				// current record buffer, which append writes out.
				CodeBase.Field4 fRECIP_ID = new CodeBase.Field4(data, "RECIP_ID");
				CodeBase.Field4 fTYPE = new CodeBase.Field4(data, "TYPE");
				CodeBase.Field4 fENABLE= new CodeBase.Field4(data, "ENABLE");
				CodeBase.Field4 fDOMAIN= new CodeBase.Field4(data, "DOMAIN");
				CodeBase.Field4 fDOM_HASH= new CodeBase.Field4(data, "DOM_HASH");
				CodeBase.Field4 fDOM_AHASH= new CodeBase.Field4(data, "DOM_AHASH");
				CodeBase.Field4 fHAS_WLDCRD= new CodeBase.Field4(data, "HAS_WLDCRD");
				CodeBase.Field4 fDOM_REGEX= new CodeBase.Field4(data, "DOM_REGEX");
				CodeBase.Field4 fDEF_SERVER= new CodeBase.Field4(data, "DEF_SERVER");
				CodeBase.Field4 fSERVER= new CodeBase.Field4(data, "SERVER");
				CodeBase.Field4 fPATH= new CodeBase.Field4(data, "PATH");
				CodeBase.Field4 fSEARCH_SUB= new CodeBase.Field4(data, "SEARCH_SUB");
				CodeBase.Field4 fORDER_ID= new CodeBase.Field4(data, "ORDER_ID");
				CodeBase.Field4 fARCHIVE= new CodeBase.Field4(data, "ARCHIVE");
				CodeBase.Field4 fARCHIVE_ID= new CodeBase.Field4(data, "ARCHIVE_ID");
				CodeBase.Field4 fARCH_ALL= new CodeBase.Field4(data, "ARCH_ALL");
				CodeBase.Field4 fFOLDER_ID= new CodeBase.Field4(data, "FOLDER_ID");
				CodeBase.Field4 fC_DATE= new CodeBase.Field4(data, "C_DATE");
				CodeBase.Field4 fC_USER = new CodeBase.Field4(data, "C_USER");
				CodeBase.Field4 fLM_DATE = new CodeBase.Field4(data, "LM_DATE");
				CodeBase.Field4 fLM_USER = new CodeBase.Field4(data, "LM_USER");


				// begin data save
				data.lockAll();
				data.appendStart();
				data.blank();

				// RECIP_ID and ORDER_ID each get the next key value computed from their own
				// column.
				int RECIP_ID = Utils.DataUtils.GetNextPKEx(data, fRECIP_ID.name());
				int ORDER_ID = Utils.DataUtils.GetNextPKEx(data, fORDER_ID.name());

				fRECIP_ID.assignInt(RECIP_ID);
				fTYPE.assignInt(this.ItemDataList.GetItemValueInt("TYPE", 0));
				fENABLE.assignInt(1);
				// Fields written with assign get a trailing null character. Fields written with
				// assignUnicode get the string as is.
				fDOMAIN.assign(this.ItemDataList.GetItemValueStr("DOMAIN", "") + "\0");
				// DOM_HASH and DOM_AHASH are both computed from the lowercased domain. DOM_HASH
				// stores the .NET string hash as an int; DOM_AHASH stores the GetAltHashCode
				// result as text.
				fDOM_HASH.assignInt(this.ItemDataList.GetItemValueStr("DOMAIN", "").ToLower().GetHashCode());
				fDOM_AHASH.assign(Utils.MiscUtils.GetAltHashCode(this.ItemDataList.GetItemValueStr("DOMAIN", "").ToLower()) + "\0");
				// A domain with a wildcard sets HAS_WLDCRD to 1 and stores a regex mask built from
				// it. Otherwise HAS_WLDCRD is 0 and DOM_REGEX holds only the terminator.
				if(Utils.MiscUtils.StringHasWildcard(this.ItemDataList.GetItemValueStr("DOMAIN", ""))){
					fHAS_WLDCRD.assignInt(1);
					fDOM_REGEX.assign(Utils.MiscUtils.CreateAttachEmailRegexMask(this.ItemDataList.GetItemValueStr("DOMAIN", "")) + "\0");
				}else{
					fHAS_WLDCRD.assignInt(0);
					fDOM_REGEX.assign("\0");
				}
				fDEF_SERVER.assignInt(this.ItemDataList.GetItemValueBool("USE_DEFAULT_DC", false) ? 1 : 0);
				fSERVER.assignUnicode(this.ItemDataList.GetItemValueStr("DC_NAME", ""));
				fPATH.assignUnicode(this.ItemDataList.GetItemValueStr("PATH", ""));
				fSEARCH_SUB.assignInt(this.ItemDataList.GetItemValueBool("SEARCH_SUB", false) ? 1 : 0);
				fORDER_ID.assignInt(ORDER_ID);
				fARCHIVE.assignInt(this.ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false) ? 1 : 0);
				fARCHIVE_ID.assignInt(this.ItemDataList.GetItemValueInt("ARCHIVE_ID", 0));
				// ARCH_ALL is the inverse of ARCHIVE_TRIGGERED: true gives 0, false gives 1. A
				// missing key defaults to false here and so gives 1, while Init reads a missing
				// key as true.
				fARCH_ALL.assignInt(this.ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", false) ? 0 : 1);
				fFOLDER_ID.assignInt(base.Folder.FolderID);
				// Creation and last-modified stamps are both 14-digit local times from separate
				// DateTime.Now calls, and both users come from the current computer's user.
				fC_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				fC_USER.assignUnicode(base.Folder.Component.Computer.User.Username);
				fLM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				fLM_USER.assignUnicode(base.Folder.Component.Computer.User.Username);

				// Writes the record, releases the lock and closes the table. The method returns
				// null on every path.
				data.append();
				data.unlock();
				data.close();

			}catch(Exception ex){
				Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, base.Folder.Component);
				f.ShowDialog();
			}
			return null;
		}
		#endregion

		#region FORM EVENTS
		/// <summary>
		/// Fills the dialog from the current folder with an empty Hashtable. On OK with at least
		/// one selection, the first item is a string array: element 0 goes to Tag as the id and
		/// element 1 to Text as the name. The dialog is disposed whatever the result.
		/// </summary>
		private void btnArchive_Click(object sender, System.EventArgs e)
		{
			Utils.frmSelectArchive f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectArchive();
			f.FillList(base.Folder, new Hashtable());
			if(f.ShowDialog(this.FindForm()) == DialogResult.OK){
				if(f.SelectedItems.Count > 0){
					string[] data = (string[])f.SelectedItems[0];
					this.txtArchive.Tag = data[0];
					this.txtArchive.Text = data[1];
				}
			}
			f.Dispose();
		}

		/// <summary>
		/// Wired to both archive radios' CheckedChanged and Click events. It enables panelOptions
		/// only while radioArchive is checked; the designer starts the panel disabled.
		/// </summary>
		private void radioNoArchive_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelOptions.Enabled = radioArchive.Checked;
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep3_RECIP_NotInUse));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
            this.panelOptions = new System.Windows.Forms.Panel();
            this.radioAllResults = new System.Windows.Forms.RadioButton();
            this.radioWhenTriggered = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelArchive = new System.Windows.Forms.Panel();
            this.txtArchive = new System.Windows.Forms.TextBox();
            this.panel17 = new System.Windows.Forms.Panel();
            this.btnArchive = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioArchive = new System.Windows.Forms.RadioButton();
            this.radioNoArchive = new System.Windows.Forms.RadioButton();
            this.panelCaption.SuspendLayout();
            this.panelOptions.SuspendLayout();
            this.panelArchive.SuspendLayout();
            this.panel17.SuspendLayout();
            this.SuspendLayout();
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
            this.panelCaption.Size = new System.Drawing.Size(480, 32);
            this.panelCaption.TabIndex = 8;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(0, 0);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(480, 32);
            this.lblDesc.TabIndex = 8;
            this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
            // 
            // panelOptions
            // 
            this.panelOptions.Controls.Add(this.radioAllResults);
            this.panelOptions.Controls.Add(this.radioWhenTriggered);
            this.panelOptions.Controls.Add(this.panel1);
            this.panelOptions.Controls.Add(this.panelArchive);
            this.panelOptions.Controls.Add(this.panel3);
            this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptions.Enabled = false;
            this.panelOptions.Location = new System.Drawing.Point(0, 72);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size(480, 72);
            this.panelOptions.TabIndex = 36;
            // 
            // radioAllResults
            // 
            this.radioAllResults.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioAllResults.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioAllResults.Location = new System.Drawing.Point(12, 45);
            this.radioAllResults.Name = "radioAllResults";
            this.radioAllResults.Size = new System.Drawing.Size(468, 20);
            this.radioAllResults.TabIndex = 25;
            this.radioAllResults.Text = "archive all requests (not recommended)";
            // 
            // radioWhenTriggered
            // 
            this.radioWhenTriggered.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioWhenTriggered.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioWhenTriggered.Location = new System.Drawing.Point(12, 25);
            this.radioWhenTriggered.Name = "radioWhenTriggered";
            this.radioWhenTriggered.Size = new System.Drawing.Size(468, 20);
            this.radioWhenTriggered.TabIndex = 24;
            this.radioWhenTriggered.Text = "archive only when triggered (recommended)";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(12, 21);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(468, 4);
            this.panel1.TabIndex = 23;
            // 
            // panelArchive
            // 
            this.panelArchive.Controls.Add(this.txtArchive);
            this.panelArchive.Controls.Add(this.panel17);
            this.panelArchive.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelArchive.Location = new System.Drawing.Point(12, 0);
            this.panelArchive.Name = "panelArchive";
            this.panelArchive.Size = new System.Drawing.Size(468, 21);
            this.panelArchive.TabIndex = 22;
            // 
            // txtArchive
            // 
            this.txtArchive.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtArchive.Location = new System.Drawing.Point(0, 0);
            this.txtArchive.MaxLength = 50;
            this.txtArchive.Name = "txtArchive";
            this.txtArchive.ReadOnly = true;
            this.txtArchive.Size = new System.Drawing.Size(444, 21);
            this.txtArchive.TabIndex = 10;
            this.txtArchive.Text = "";
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.btnArchive);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel17.Location = new System.Drawing.Point(444, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(24, 21);
            this.panel17.TabIndex = 0;
            // 
            // btnArchive
            // 
            this.btnArchive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnArchive.Location = new System.Drawing.Point(0, 0);
            this.btnArchive.Name = "btnArchive";
            this.btnArchive.Size = new System.Drawing.Size(24, 21);
            this.btnArchive.TabIndex = 2;
            this.btnArchive.Text = "...";
            this.btnArchive.Click += new System.EventHandler(this.btnArchive_Click);
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(12, 72);
            this.panel3.TabIndex = 13;
            // 
            // radioArchive
            // 
            this.radioArchive.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioArchive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioArchive.Location = new System.Drawing.Point(0, 52);
            this.radioArchive.Name = "radioArchive";
            this.radioArchive.Size = new System.Drawing.Size(480, 20);
            this.radioArchive.TabIndex = 35;
            this.radioArchive.Text = "archive results in the following archive:";
            this.radioArchive.CheckedChanged += new System.EventHandler(this.radioNoArchive_CheckedChanged);
            this.radioArchive.Click += new System.EventHandler(this.radioNoArchive_CheckedChanged);
            // 
            // radioNoArchive
            // 
            this.radioNoArchive.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioNoArchive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioNoArchive.Location = new System.Drawing.Point(0, 32);
            this.radioNoArchive.Name = "radioNoArchive";
            this.radioNoArchive.Size = new System.Drawing.Size(480, 20);
            this.radioNoArchive.TabIndex = 34;
            this.radioNoArchive.Text = "do not archive results";
            this.radioNoArchive.CheckedChanged += new System.EventHandler(this.radioNoArchive_CheckedChanged);
            this.radioNoArchive.Click += new System.EventHandler(this.radioNoArchive_CheckedChanged);
            // 
            // ucStep3_RECIP_NotInUse
            // 
            this.Controls.Add(this.panelOptions);
            this.Controls.Add(this.radioArchive);
            this.Controls.Add(this.radioNoArchive);
            this.Controls.Add(this.panelCaption);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucStep3_RECIP_NotInUse";
            this.Size = new System.Drawing.Size(480, 280);
            this.panelCaption.ResumeLayout(false);
            this.panelOptions.ResumeLayout(false);
            this.panelArchive.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
