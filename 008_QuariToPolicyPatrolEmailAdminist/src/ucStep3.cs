/*
 * Final page of the archive wizard, also reused as a properties page, for an archive's name and
 * description. Init fills the two boxes from the shared ItemDataList, and ValidateData writes them
 * back. In wizard mode, ValidateData also rejects an empty name or one already used in this
 * folder. GetNextStep then appends a PP4_ARCHIVES row from the name and description plus the type,
 * connection, path and interval values stored in ItemDataList. In properties mode, the caption and
 * name field are hidden and only the description can be edited. Errors in each step are shown in
 * an exception dialog rather than rethrown.
 */
using System;
using CodeBase;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components {
	public class ucStep3 : BaseUCWizard {
		private System.Windows.Forms.Panel panelSep1;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.TextBox txtFilterDesc;
		private System.Windows.Forms.Label lblFilterDesc;
		private System.Windows.Forms.TextBox txtFilterName;
		private System.Windows.Forms.Label lblFilterName;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ucStep3() {
			// This call is required by the Windows.Forms Designer.
			try {
				InitializeComponent();

				// Make sure size is not enlarges if fonts are set to big
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Load Text in current thread language
				lblDesc.Text = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP3_LBLDESC");
				lblFilterName.Text = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP3_LBLFILTERNAME");
				lblFilterDesc.Text = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP3_LBLFILTERDESC");
			}
			catch (Exception e) {
				frmException frm = new frmException(e);
				frm.ShowDialog();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			try {
				if( disposing ) {
					// Saving here lets the next instance restore the size in its constructor.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null) {
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch( Exception e ) {
				frmException frm = new frmException(e, this.Folder.Component);
				frm.ShowDialog();
			}
		}

		#region Standard Stuff

		/// <summary>Call Init-method to update the parent with relavent data - all UserControls must implement this method</summary>
		public override void Init(out string FormCaption, out string WizardCaption, out System.Drawing.Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext) {
			// Fixed as step 3 of 3; in wizard mode both numbers are passed as text, "3" and "3",
			// into the caption resource.
			StepIndex = 3;
			StepCount = 3;
			EnableBack = true;
			EnableNext = true;
			CaptionImage = this.picCaption.Image;

			if (this.PropertiesMode) {
				FormCaption = ResourceUtils.GetString("ALLFORMS_TABDESC");
				WizardCaption = ResourceUtils.GetString("ALLFORMS_TABDESC");
			} else {
				// Set text in current thread language
				string[] args = new string[2];
				args[0] = StepIndex.ToString();
				args[1] = StepCount.ToString();
				FormCaption = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_CAPTION", args);
				// Set text in current thread language
				WizardCaption = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP3_CAPTION");
			}

			try {
				// The empty-string defaults cover a new item that has no NAME or DESC yet.
				this.txtFilterName.Text = this.ItemDataList.GetItemValueStr("NAME", "");
				this.txtFilterDesc.Text = this.ItemDataList.GetItemValueStr("DESC", "");
				this.txtFilterName.Focus();

				// The name cannot be changed from the properties view; hiding the caption, label,
				// box and separator leaves only the description.
				if (this.PropertiesMode) {
					this.panelCaption.Visible = false;
					this.lblFilterName.Visible = false;
					this.txtFilterName.Visible = false;
					this.panelSep1.Visible = false;
				}
			} catch (Exception e) {
				frmException frm = new frmException(e, this.Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>Call ValidateData-method to make sure the data is correct and valid - all UserControls that validate data must implement this method</summary>
		public override bool ValidateData(bool ShowMessages) {
			try {
				// Both values are stored before any check, so ItemDataList holds the current text
				// even when validation fails below.
				this.ItemDataList.UpdateItem("NAME", this.txtFilterName.Text, null);
				this.ItemDataList.UpdateItem("DESC", this.txtFilterDesc.Text, null);

				if (!this.PropertiesMode) {
					if (this.txtFilterName.Text.Length == 0) {
						if (ShowMessages)
							System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP3_VALIDATION_EMPTYNAME"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

						this.txtFilterName.Focus();
						return false;	// Stop here
					}

					// Checks PP4_ARCHIVES for this NAME together with FOLDER_ID and this folder's
					// ID; a match blocks the name.
					if (DataUtils.RowExistsInTable(this.Folder.Component.Computer.Codebase, "PP4_ARCHIVES", "NAME", this.txtFilterName.Text, true, "FOLDER_ID", this.Folder.FolderID)) {
						if (ShowMessages)
							System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP3_VALIDATION_ITEMEXISTS", this.txtFilterName.Text), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

						this.txtFilterName.Focus();
						return false;	// Stop here
					}
				}
			} catch (Exception e) {
				frmException frm = new frmException(e, this.Folder.Component);
				frm.ShowDialog();
			}

			return true;
		}

		/// <summary>Call GetPrevStep-method to get the previous UserControl - all UserControls that call CreateItem must implement this method (last step only)</summary>
		public override BaseUCWizard GetPrevStep() {
			try {
				// Only "SQL" leads back to the SQL page; any other TYPE, including a missing one,
				// goes to the CSV/XML page.
				switch (this.ItemDataList.GetItemValueStr("TYPE")) {
					case "SQL":
						ucStep2_SQL UC_Step2_SQL = new ucStep2_SQL();
						return UC_Step2_SQL;

					default:
						ucStep2_CSVXML UC_Step2_CSVXML = new ucStep2_CSVXML();
						return UC_Step2_CSVXML;
				}
			} catch (Exception e) {
				frmException frm = new frmException(e, this.Folder.Component);
				frm.ShowDialog();
			}

			return null;
		}

		/// <summary>Call GetNextStep-method to get the next UserControl - all UserControls that call CreateItem must implement this method (last step only)</summary>
		public override BaseUCWizard GetNextStep() {
			try {
				Code4 cb = this.Folder.Component.Computer.Codebase;
				Data4 data = new Data4(cb, "PP4_ARCHIVES");

				// If opening the table failed, the CodeBase error is shown and null is returned
				// before any record is built.
				if (cb.errorCode != 0) {
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError frmErr = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(cb);
					frmErr.ShowDialog();
					frmErr.Dispose();
					return null;
				}

				// Add Archive to Database
				Field4 f_ID = new Field4(data, "ARCHIVE_ID");
				Field4 f_Name = new Field4(data, "NAME");
				Field4 f_Desc = new Field4(data, "DESC");
				Field4 f_Type = new Field4(data, "TYPE");
				Field4 f_Path = new Field4(data, "PATH");
				Field4 f_Db = new Field4(data, "DB");
				Field4 f_User = new Field4(data, "USER");
				Field4 f_Password = new Field4(data, "PWD");
				Field4 f_Interval = new Field4(data, "INTERVAL");
				Field4 f_Folder_ID = new Field4(data, "FOLDER_ID");
				Field4 f_C_Date = new Field4(data, "C_DATE");
				Field4 f_C_User = new Field4(data, "C_USER");
				Field4 f_LM_Date = new Field4(data, "LM_DATE");
				Field4 f_LM_User = new Field4(data, "LM_USER");
				int NextPK = DataUtils.GetNextPKEx(data, f_ID.name());
				// The new record starts blank after appendStart, so fields the type switch does
				// not set stay blank.
				data.lockAll();
				data.appendStart();
				data.blank();
				f_ID.assignInt(NextPK);
				f_Name.assignUnicode(this.txtFilterName.Text);
				f_Desc.assignUnicode(this.txtFilterDesc.Text);
				f_Folder_ID.assignInt(this.Folder.FolderID);
				// yyyyMMddHHmmss gives 14 digits, and the appended '\0' brings it to the
				// 15-character field width.
				f_C_Date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + '\0');
				f_C_User.assignUnicode(this.Folder.Component.Computer.User.Username);
				f_LM_Date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + '\0');
				f_LM_User.assignUnicode(this.Folder.Component.Computer.User.Username);

				// Maps TYPE to its stored code: SQL is 1, CSV is 2 and XML is 3. Any other value
				// leaves TYPE, PATH, DB, USER, PWD and INTERVAL blank.
				switch (this.ItemDataList.GetItemValueStr("TYPE", "")) {
					case "SQL":
						f_Type.assignInt(1);
						f_Path.assign("\0");
						// The SERVER item is stored in the DB column; PATH stays empty for SQL
						// archives.
						f_Db.assign(this.ItemDataList.GetItemValueStr("SERVER", "") + '\0');
						f_User.assign(this.ItemDataList.GetItemValueStr("USER", "") + '\0');
						f_Password.assign(this.ItemDataList.GetItemValueStr("PASSWORD", "") + '\0');
						f_Interval.assignInt(0);
						break;

					case "CSV":
						f_Type.assignInt(2);
						f_Path.assign(this.ItemDataList.GetItemValueStr("PATH", "") + '\0');
						f_Db.assign("\0");
						f_User.assign("\0");
						f_Password.assign("\0");
						// Only file-based archives keep an interval, defaulting to 0 when none was
						// set; SQL archives always store 0.
						f_Interval.assignInt(this.ItemDataList.GetItemValueInt("INTERVAL", 0));
						break;

					case "XML":
						f_Type.assignInt(3);
						f_Path.assign(this.ItemDataList.GetItemValueStr("PATH", "") + '\0');
						f_Db.assign("\0");
						f_User.assign("\0");
						f_Password.assign("\0");
						f_Interval.assignInt(this.ItemDataList.GetItemValueInt("INTERVAL", 0));
						break;
				}

				// The record is committed first, and only then is the lock released and the table
				// closed.
				data.append();
				data.unlock();
				data.close();
			} catch (Exception e) {
				frmException frm = new frmException(e, this.Folder.Component);
				frm.ShowDialog();
			}

			return null;	// Reuse current UC (via Init() method) - UC will need to call parent's LoadWorkForm-method
		}

		// Component Designer generated code
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep3));
			this.txtFilterDesc = new System.Windows.Forms.TextBox();
			this.lblFilterDesc = new System.Windows.Forms.Label();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.txtFilterName = new System.Windows.Forms.TextBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.lblFilterName = new System.Windows.Forms.Label();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelCaption.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtFilterDesc
			// 
			this.txtFilterDesc.AcceptsReturn = true;
			this.txtFilterDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFilterDesc.Location = new System.Drawing.Point(0, 92);
			this.txtFilterDesc.MaxLength = 100;
			this.txtFilterDesc.Multiline = true;
			this.txtFilterDesc.Name = "txtFilterDesc";
			this.txtFilterDesc.Size = new System.Drawing.Size(492, 65);
			this.txtFilterDesc.TabIndex = 1;
			this.txtFilterDesc.Text = "";
			// 
			// lblFilterDesc
			// 
			this.lblFilterDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFilterDesc.Location = new System.Drawing.Point(0, 76);
			this.lblFilterDesc.Name = "lblFilterDesc";
			this.lblFilterDesc.Size = new System.Drawing.Size(492, 16);
			this.lblFilterDesc.TabIndex = 22;
			this.lblFilterDesc.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERDESC";
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep1.Location = new System.Drawing.Point(0, 68);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(492, 8);
			this.panelSep1.TabIndex = 21;
			// 
			// txtFilterName
			// 
			this.txtFilterName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFilterName.Location = new System.Drawing.Point(0, 48);
			this.txtFilterName.MaxLength = 49;
			this.txtFilterName.Name = "txtFilterName";
			this.txtFilterName.Size = new System.Drawing.Size(492, 20);
			this.txtFilterName.TabIndex = 0;
			this.txtFilterName.Text = "";
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(4, 276);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 19;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// lblFilterName
			// 
			this.lblFilterName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFilterName.Location = new System.Drawing.Point(0, 32);
			this.lblFilterName.Name = "lblFilterName";
			this.lblFilterName.Size = new System.Drawing.Size(492, 16);
			this.lblFilterName.TabIndex = 18;
			this.lblFilterName.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERNAME";
			// 
			// panelCaption
			// 
			this.panelCaption.Controls.Add(this.lblDesc);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(492, 32);
			this.panelCaption.TabIndex = 17;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(492, 32);
			this.lblDesc.TabIndex = 8;
			this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP3_LBLDESC";
			// 
			// ucStep3
			// 
			this.Controls.Add(this.txtFilterDesc);
			this.Controls.Add(this.lblFilterDesc);
			this.Controls.Add(this.panelSep1);
			this.Controls.Add(this.txtFilterName);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.lblFilterName);
			this.Controls.Add(this.panelCaption);
			this.Name = "ucStep3";
			this.Size = new System.Drawing.Size(492, 316);
			this.panelCaption.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
