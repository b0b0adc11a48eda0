/*
 * A wizard step that collects a SQL server name, user and password for an archive and keeps them
 * in the shared ItemDataList under the keys SERVER, USER and PASSWORD. Init copies those keys into
 * the text boxes. ValidateData writes the boxes back to the keys, requires all three to be filled,
 * tests the connection and creates the database if it is missing. In properties mode,
 * LoadPropertyData first copies a PP4_ARCHIVES record into ItemDataList, and Init then shows it.
 * SavePropertyData writes the boxes back to the record whose ARCHIVE_ID is the stored PKID. Most
 * methods catch exceptions and show them in an frmException dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Reflection;

using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;

using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Init reports this control as step 2 of 3. ItemDataList, Folder and PropertiesMode are not
	/// declared here, so they come from BaseUCWizard.
	/// </summary>
	public class ucStep2_SQL : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panelComputer;
		private System.Windows.Forms.TextBox txtComputer;
		private System.Windows.Forms.Label lblComputer;
		private System.Windows.Forms.Button btnComputer;
		private System.Windows.Forms.Panel panelUser;
		private System.Windows.Forms.TextBox txtUser;
		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.Panel panellPassword;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label lblDesc;
	
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
	
		public ucStep2_SQL()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Runs after InitializeComponent, so a saved size replaces the designer default of
				// 352x228. The size is saved again in Dispose.
				Utils.LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), (Control) this);

                // These resource strings replace the designer placeholder texts such as
                // "computer:".
                lblDesc.Text = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP2_SQL_LBLDESC");												
                lblComputer.Text = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP2_SQL_LBLCOMPUTER");
				btnComputer.Text = ResourceUtils.GetString("BTN_BROWSE");
                lblUser.Text = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP2_SQL_LBLUSER");
                lblPassword.Text = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP2_SQL_LBLPASSWORD");				
			}
			catch (Exception Exp)
			{
				// The control is still constructed after this, with only the setup steps that
				// finished before the exception.
				frmException frmException = new frmException(Exp);
				frmException.ShowDialog();
				return;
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
					// The size is saved before base.Dispose, while the control still exists, so
					// the next construction can restore it.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), (Control) this);

					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception Exp)
			{
				frmException frmException = new frmException(Exp, this.Folder.Component);
				frmException.ShowDialog();
			}
		}
			
		public override void Init(out string FormCaption, out string WizardCaption, out System.Drawing.Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex  = 2;
			StepCount  = 3;
            // The step numbers fill the caption template, so FormCaption gets "2" and "3".
            FormCaption   = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_CAPTION", new string[2] {StepIndex.ToString(), StepCount.ToString()});
			WizardCaption = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP2_SQL_CAPTION");
			// picCaption is hidden in the designer and only serves as the holder of this image.
			CaptionImage = this.picCaption.Image;
			EnableBack   = true;
			EnableNext   = true;
	
			try
			{
				// The default is an empty string, so a new wizard shows blank boxes. In properties
				// mode the boxes show the values that LoadPropertyData stored.
				this.txtComputer.Text = this.ItemDataList.GetItemValueStr("SERVER","");
				this.txtUser.Text = this.ItemDataList.GetItemValueStr("USER","");
				this.txtPassword.Text = this.ItemDataList.GetItemValueStr("PASSWORD","");
				
				// In properties mode the description panel is hidden.
				if (base.PropertiesMode)
					this.panelCaption.Visible = false;
			}
			catch(Exception Exp)
			{
				frmException frmException = new frmException(Exp, this.Folder.Component);
				frmException.ShowDialog();
			}
		}

		public override bool ValidateData(bool ShowMessages)
		{
			ProgressFormEx pf;
			string ErrorMsg;

			try
			{
				// The values are stored before any check, so the entries stay in ItemDataList even
				// when validation fails, for example when the user goes Back.
				ItemDataList.UpdateItem("SERVER", this.txtComputer.Text);
				ItemDataList.UpdateItem("USER", this.txtUser.Text);
				ItemDataList.UpdateItem("PASSWORD", this.txtPassword.Text);

				// The checks run in the order server, user, password, and the first empty one
				// returns false. When ShowMessages is false, the caller gets a silent pass or
				// fail.
				if (this.txtComputer.Text.Length == 0)
				{
                    if (ShowMessages) {MessageBox.Show(this, ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP2_SQL_VALIDATION_NOCOMPUTERSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);}
					return false;
				}
				
				if (this.txtUser.Text.Length == 0)
				{
                    if (ShowMessages) {MessageBox.Show(this, ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP2_SQL_VALIDATION_NOUSERSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);}
					return false;
				}

				if (this.txtPassword.Text.Length == 0)
				{
                    if (ShowMessages) {MessageBox.Show(this, ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP2_SQL_VALIDATION_NOPASSWORDSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);}
					return false;
				}
				
				// Each failing return after this point inside the try closes the progress form
				// before it shows its message.
				pf = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP2_SQL_VALIDATION_PROGRESS_VERIFYINGDATABASE"), false);

				ErrorMsg = "";
				// When the check fails, ErrorMsg is placed into the localized failure message.
				if (!SQLUtils.CheckSQLConnection(this.txtComputer.Text, this.txtUser.Text, this.txtPassword.Text, out ErrorMsg))
				{
					pf.CloseIt();
                    if (ShowMessages) {MessageBox.Show(this, ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP2_SQL_ERR_FAILEDTOCONNECTTODATABASE", ErrorMsg), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);}
					return false;
				}

				// A missing database is created rather than reported. Only a failed creation stops
				// the user from going on.
				if (!SQLUtils.SQLPPDatabaseExists(this.txtComputer.Text, this.txtUser.Text, this.txtPassword.Text))
				{
					if (!SQLUtils.CreateSQLPPDatabase(this.txtComputer.Text, this.txtUser.Text, this.txtPassword.Text, out ErrorMsg))
					{
						pf.CloseIt();
                        if (ShowMessages) {MessageBox.Show(this, ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP2_SQL_ERR_FAILEDTOCREATEDATABASE", ErrorMsg), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);}
						return false;
					}
				}

				pf.CloseIt();
			}
			catch(Exception Exp)
			{
				frmException frmException = new frmException(Exp, this.Folder.Component);
				frmException.ShowDialog();
				return false;
			}

			// A true result means all three fields are filled, the connection works and the
			// database exists or was just created.
			return true;
		}

		public override BaseUCWizard GetPrevStep()
		{
			try
			{			
				// Each call builds a new step instance. After an error the method returns null.
				return new ucStep1();
			}
			catch(Exception Exp)
			{
				frmException frmException = new frmException(Exp, this.Folder.Component);
				frmException.ShowDialog();
			}
			return null;
		}

		public override BaseUCWizard GetNextStep()
		{
			try
			{
				return new ucStep3();
			}
			catch(Exception Exp)
			{
				frmException frmException = new frmException(Exp, this.Folder.Component);
				frmException.ShowDialog();
			}
			return null;
		}
		
		/// <summary>
		/// ItemIdentifier is the ARCHIVE_ID to load. It is stored as PKID so that SavePropertyData
		/// can find the same record.
		/// </summary>
		public override bool LoadPropertyData(String ItemIdentifier)
		{
			Data4		data;
			frmDataError frmDataError;

			Field4		fieldARCHIVE_ID;
			Field4		fieldNAME;
			Field4		fieldDESC;
			Field4		fieldTYPE;
			Field4		fieldPATH;
			Field4		fieldDB;
			Field4		fieldUSER;
			Field4		fieldPWD;
			Field4		fieldINTERVAL;
			Field4		fieldFOLDER_ID;
			Field4		fieldC_DATE;
			Field4		fieldC_USER;
			Field4		fieldLM_DATE;
			Field4		fieldLM_USER;

			Relate4set	relateSet;

			try
			{
				// Opens the PP4_ARCHIVES table through the computer's Codebase. A nonzero
				// errorCode afterwards means the open failed, and the error is shown in
				// frmDataError.
				data = new Data4(this.Folder.Component.Computer.Codebase, "PP4_ARCHIVES");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError = new frmDataError(this.Folder.Component.Computer.Codebase);
					frmDataError.ShowDialog();
					frmDataError.Dispose();
					return false;
				}

				// Every column is bound, but only DB, USER, PWD, NAME, DESC and the create and
				// modify stamps are read below.
				fieldARCHIVE_ID		= new Field4(data, "ARCHIVE_ID");
				fieldNAME		    = new Field4(data, "NAME");
				fieldDESC		    = new Field4(data, "DESC");
				fieldTYPE		    = new Field4(data, "TYPE");
				fieldPATH			= new Field4(data, "PATH");
				fieldDB		        = new Field4(data, "DB");
				fieldUSER			= new Field4(data, "USER");
				fieldPWD			= new Field4(data, "PWD");
				fieldINTERVAL		= new Field4(data, "INTERVAL");
				fieldFOLDER_ID		= new Field4(data, "FOLDER_ID");
				fieldC_DATE			= new Field4(data, "C_DATE");
				fieldC_USER			= new Field4(data, "C_USER");
				fieldLM_DATE		= new Field4(data, "LM_DATE");
				fieldLM_USER		= new Field4(data, "LM_USER");
	
				relateSet = new Relate4set(data);
				// The query text is built by concatenation, so an identifier of 42 gives
				// "ARCHIVE_ID=42". After top, an eof() of 0 means a matching record was found.
				relateSet.querySet("ARCHIVE_ID=" + ItemIdentifier);
				relateSet.top();
				if (relateSet.eof()==0)
				{
					// The DB column goes into the SERVER key and PWD into PASSWORD, the keys Init
					// reads into the text boxes.
					ItemDataList.UpdateItem("SERVER",fieldDB.str());
					ItemDataList.UpdateItem("USER",fieldUSER.str());
					ItemDataList.UpdateItem("PASSWORD",fieldPWD.str());
					ItemDataList.UpdateItem("PKID",ItemIdentifier);
					ItemDataList.UpdateItem("NAME",fieldNAME.str());
					ItemDataList.UpdateItem("DESC",fieldDESC.str());
					ItemDataList.UpdateItem("C_DATE",fieldC_DATE.str());
					ItemDataList.UpdateItem("C_USER",fieldC_USER.str());
					ItemDataList.UpdateItem("LM_DATE",fieldLM_DATE.str());
					ItemDataList.UpdateItem("LM_USER",fieldLM_USER.str());
				}
				else
				{
                    // If no record matches, an error is shown and false is returned.
                    MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read archive entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				relateSet.free();
				data.close();
			}
			catch(Exception Exp)
			{
				frmException frmException = new frmException(Exp, this.Folder.Component);
				frmException.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// Updates only the existing record. It never inserts one, and it fails when PKID matches
		/// nothing.
		/// </summary>
		public override bool SavePropertyData()
		{
			Data4		data;
			frmDataError frmDataError;
			
			Field4		fieldARCHIVE_ID;
			Field4		fieldNAME;
			Field4		fieldDESC;
			Field4		fieldTYPE;
			Field4		fieldPATH;
			Field4		fieldDB;
			Field4		fieldUSER;
			Field4		fieldPWD;
			Field4		fieldINTERVAL;
			Field4		fieldFOLDER_ID;
			Field4		fieldC_DATE;
			Field4		fieldC_USER;
			Field4		fieldLM_DATE;
			Field4		fieldLM_USER;
	
			Relate4set	relateSet;

			try
			{
				data = new Data4(this.Folder.Component.Computer.Codebase, "PP4_ARCHIVES");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError = new frmDataError(this.Folder.Component.Computer.Codebase);
					frmDataError.ShowDialog();
					frmDataError.Dispose();
					return false;
				}

				fieldARCHIVE_ID		= new Field4(data, "ARCHIVE_ID");
				fieldNAME		    = new Field4(data, "NAME");
				fieldDESC		    = new Field4(data, "DESC");
				fieldTYPE		    = new Field4(data, "TYPE");
				fieldPATH			= new Field4(data, "PATH");
				fieldDB		        = new Field4(data, "DB");
				fieldUSER			= new Field4(data, "USER");
				fieldPWD			= new Field4(data, "PWD");
				fieldINTERVAL		= new Field4(data, "INTERVAL");
				fieldFOLDER_ID		= new Field4(data, "FOLDER_ID");
				fieldC_DATE			= new Field4(data, "C_DATE");
				fieldC_USER			= new Field4(data, "C_USER");
				fieldLM_DATE		= new Field4(data, "LM_DATE");
				fieldLM_USER		= new Field4(data, "LM_USER");
	
				relateSet = new Relate4set(data);
				// If PKID is missing, "0" is used in the query.
				relateSet.querySet("ARCHIVE_ID=" + this.ItemDataList.GetItemValueStr("PKID","0"));
				relateSet.top();
				if (relateSet.eof()==0)
				{
					// The table stays locked while the assignments run and is unlocked after them.
					data.lockAll();

					// The text fields get a '\0' appended before assign. DESC and LM_USER go
					// through assignUnicode without one.
					fieldDB.assign(this.txtComputer.Text + '\0');
					fieldUSER.assign(this.txtUser.Text + '\0');
					fieldPWD.assign(this.txtPassword.Text + '\0');
					// DESC comes from ItemDataList, not from a box on this step.
					fieldDESC.assignUnicode(this.ItemDataList.GetItemValueStr("DESC",""));
                    // LM_DATE is a 14-digit local timestamp in the format year, month, day, hour,
                    // minute, second.
                    fieldLM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + '\0');
					// The modifying user is the current user of the computer the folder belongs
					// to.
					fieldLM_USER.assignUnicode(this.Folder.Component.Computer.User.Username);

					data.unlock();
				}
				else
				{
                    MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write archive entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				relateSet.free();
				data.close();
			}
			catch(Exception Exp)
			{
				frmException frmException = new frmException(Exp, this.Folder.Component);
				frmException.ShowDialog();
				return false;
			}
			return true;
		}
	
		/// <summary>
		/// Wired to btnComputer. A progress form is shown while the computer list fills and is
		/// closed before the picker opens. Only OK copies the chosen name, so Cancel leaves the
		/// text unchanged.
		/// </summary>
		private void btnTo_Click(object sender, System.EventArgs e)
		{
			frmSelectComputer frmSelectComputer;
			ProgressFormEx pf;
			
			frmSelectComputer = new frmSelectComputer();
            pf = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
			frmSelectComputer.FillComputerList();
			pf.CloseIt();
			if (frmSelectComputer.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				this.txtComputer.Text = frmSelectComputer.ComputerName;
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_SQL));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelComputer = new System.Windows.Forms.Panel();
            this.txtComputer = new System.Windows.Forms.TextBox();
            this.lblComputer = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnComputer = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panelUser = new System.Windows.Forms.Panel();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.panellPassword = new System.Windows.Forms.Panel();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.panelCaption.SuspendLayout();
            this.panelComputer.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelUser.SuspendLayout();
            this.panellPassword.SuspendLayout();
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
            this.panelCaption.Size = new System.Drawing.Size(352, 32);
            this.panelCaption.TabIndex = 8;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(0, 0);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(352, 32);
            this.lblDesc.TabIndex = 8;
            this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
            // 
            // panelComputer
            // 
            this.panelComputer.Controls.Add(this.txtComputer);
            this.panelComputer.Controls.Add(this.lblComputer);
            this.panelComputer.Controls.Add(this.panel3);
            this.panelComputer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelComputer.Location = new System.Drawing.Point(0, 32);
            this.panelComputer.Name = "panelComputer";
            this.panelComputer.Size = new System.Drawing.Size(352, 40);
            this.panelComputer.TabIndex = 17;
            // 
            // txtComputer
            // 
            this.txtComputer.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtComputer.Location = new System.Drawing.Point(0, 15);
            this.txtComputer.MaxLength = 50;
            this.txtComputer.Name = "txtComputer";
            this.txtComputer.Size = new System.Drawing.Size(328, 21);
            this.txtComputer.TabIndex = 10;
            this.txtComputer.Text = "";
            // 
            // lblComputer
            // 
            this.lblComputer.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblComputer.Location = new System.Drawing.Point(0, 0);
            this.lblComputer.Name = "lblComputer";
            this.lblComputer.Size = new System.Drawing.Size(328, 15);
            this.lblComputer.TabIndex = 9;
            this.lblComputer.Text = "computer:";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnComputer);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(328, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(24, 40);
            this.panel3.TabIndex = 0;
            // 
            // btnComputer
            // 
            this.btnComputer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnComputer.Location = new System.Drawing.Point(0, 15);
            this.btnComputer.Name = "btnComputer";
            this.btnComputer.Size = new System.Drawing.Size(24, 21);
            this.btnComputer.TabIndex = 2;
            this.btnComputer.Text = "...";
            this.btnComputer.Click += new System.EventHandler(this.btnTo_Click);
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
            // panelUser
            // 
            this.panelUser.Controls.Add(this.txtUser);
            this.panelUser.Controls.Add(this.lblUser);
            this.panelUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUser.Location = new System.Drawing.Point(0, 72);
            this.panelUser.Name = "panelUser";
            this.panelUser.Size = new System.Drawing.Size(352, 40);
            this.panelUser.TabIndex = 18;
            // 
            // txtUser
            // 
            this.txtUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtUser.Location = new System.Drawing.Point(0, 15);
            this.txtUser.MaxLength = 50;
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(352, 21);
            this.txtUser.TabIndex = 10;
            this.txtUser.Text = "";
            // 
            // lblUser
            // 
            this.lblUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblUser.Location = new System.Drawing.Point(0, 0);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(352, 15);
            this.lblUser.TabIndex = 9;
            this.lblUser.Text = "user:";
            // 
            // panellPassword
            // 
            this.panellPassword.Controls.Add(this.txtPassword);
            this.panellPassword.Controls.Add(this.lblPassword);
            this.panellPassword.Dock = System.Windows.Forms.DockStyle.Top;
            this.panellPassword.Location = new System.Drawing.Point(0, 112);
            this.panellPassword.Name = "panellPassword";
            this.panellPassword.Size = new System.Drawing.Size(352, 40);
            this.panellPassword.TabIndex = 19;
            // 
            // txtPassword
            // 
            this.txtPassword.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtPassword.Location = new System.Drawing.Point(0, 15);
            this.txtPassword.MaxLength = 50;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(352, 21);
            this.txtPassword.TabIndex = 10;
            this.txtPassword.Text = "";
            // 
            // lblPassword
            // 
            this.lblPassword.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPassword.Location = new System.Drawing.Point(0, 0);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(352, 15);
            this.lblPassword.TabIndex = 9;
            this.lblPassword.Text = "password:";
            // 
            // ucStep2_SQL
            // 
            this.Controls.Add(this.panellPassword);
            this.Controls.Add(this.panelUser);
            this.Controls.Add(this.panelComputer);
            this.Controls.Add(this.panelCaption);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucStep2_SQL";
            this.Size = new System.Drawing.Size(352, 228);
            this.panelCaption.ResumeLayout(false);
            this.panelComputer.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panelUser.ResumeLayout(false);
            this.panellPassword.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
