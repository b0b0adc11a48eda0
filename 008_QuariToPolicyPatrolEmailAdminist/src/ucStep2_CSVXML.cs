/*
 * A wizard step that collects a folder path and an interval choice for an archive, and also serves
 * as a property page for editing an existing archive. Init fills the controls from the shared
 * ItemDataList, and ValidateData writes them back before checking them, so values carry between
 * steps. LoadPropertyData copies one PP4_ARCHIVES record into ItemDataList. SavePropertyData
 * writes path, interval, description and a last-modified stamp back to the record named by the
 * PKID item. Most methods catch exceptions and show them in frmException instead of letting them
 * propagate.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Steps 1 and 3 come from GetPrevStep and GetNextStep; the base wizard drives the calls to
	/// Init, ValidateData and the property methods.
	/// </summary>
	public class ucStep2_CSVXML : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panelPath;
		/// <summary>
		/// The designer sets MaxLength to 50, but that limits typing only; a longer path chosen
		/// through the browse dialog is still accepted.
		/// </summary>
		private System.Windows.Forms.TextBox txtPath;
		private System.Windows.Forms.Label lblPath;
		private System.Windows.Forms.Button btnPath;
		private System.Windows.Forms.Panel panelInterval;
		private System.Windows.Forms.Label lblInterval;
		/// <summary>
		/// The selected index, not the item text, is what gets stored as INTERVAL: 0 none, 1 daily,
		/// 2 monthly, 3 annually.
		/// </summary>
		private System.Windows.Forms.ComboBox comboInterval;
		private System.Windows.Forms.Label lblDesc;
		private System.ComponentModel.Container components = null;

		public ucStep2_CSVXML()
		{
			try
			{
				InitializeComponent();

				// Restores a saved control size; Dispose saves it again with SaveControlSize, so
				// the two calls form a pair.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this );

				// strings
				lblDesc.Text = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP2_CSVXML_LBLDESC");
				lblPath.Text = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP2_CSVXML_LBLPATH");
				btnPath.Text = ResourceUtils.GetString("BTN_BROWSE");
				lblInterval.Text = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP2_CSVXML_LBLINTERVAL");
				// Items are replaced by index, so this relies on the four designer entries
				// existing in this order; it changes only the displayed text, not the stored index
				// values.
				comboInterval.Items[0] = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP2_CSVXML_COMBOINTERVAL_NONE");
				comboInterval.Items[1] = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP2_CSVXML_COMBOINTERVAL_DAILY");
				comboInterval.Items[2] = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP2_CSVXML_COMBOINTERVAL_MONTHLY");
				comboInterval.Items[3] = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP2_CSVXML_COMBOINTERVAL_ANUALLY");
			}
			catch (Exception Exc)
			{
				frmException Frm = new frmException(Exc);
				Frm.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if(disposing)
				{
					// The size is saved before the components are disposed, while the control
					// still has its current dimensions.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this );

					if ( components != null )
					{
						components.Dispose();
					}	
				}
	
				base.Dispose( disposing );
			}
			catch (Exception Exc)
			{
				frmException Frm = new frmException(Exc, Folder.Component);
				Frm.ShowDialog();
			}
		}

		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// The out values are set before the try block, so they are assigned even if filling
			// the controls throws.
			StepIndex = 2;
			StepCount = 3;
			FormCaption = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_CAPTION", StepIndex.ToString(), StepCount.ToString());
			WizardCaption = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP2_CSVXML_CAPTION");
			CaptionImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			try
			{
				// pre-init fields
				txtPath.Text = ItemDataList.GetItemValueStr("PATH", "");
				// A missing item gives 0, which selects "none". A stored value outside 0 to 3
				// makes SelectedIndex throw, which the catch below reports, and the combo stays
				// unselected.
				comboInterval.SelectedIndex = ItemDataList.GetItemValueInt("INTERVAL", 0);

				if (PropertiesMode == true)
				{
					// In properties mode the caption panel is hidden, so the path and interval
					// panels move to the top.
					panelCaption.Visible = false;
				}

			}
			catch (Exception Exc)
			{
				frmException Frm = new frmException(Exc, Folder.Component);
				Frm.ShowDialog();
			}
		}

		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				DialogResult Res;

				// save fields
				ItemDataList.UpdateItem("PATH", txtPath.Text);
				ItemDataList.UpdateItem("INTERVAL", comboInterval.SelectedIndex);

				// path specified?
				if ( txtPath.Text.Length == 0 )
				{
					if ( ShowMessages )
					{
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP2_CSVXML_VALIDATION_NOPATHSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					return false;
				}

				// interval selected
				if ( comboInterval.SelectedIndex == -1 )
				{
					if ( ShowMessages )
					{
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP2_CSVXML_VALIDATION_NOINTERVALSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					return false;
				}

				// if local then check existance
				if ( Folder.Component.Computer.IsLocal == true )
				{
					// check existance
					try
					{
						if ( Directory.Exists( txtPath.Text ) == false )
						{
							if (ShowMessages )
							{
								// Yes creates the folder and No accepts the missing folder; both
								// fall through to return true. Cancel rejects the step. With
								// ShowMessages false, a missing folder is accepted without a
								// prompt.
								Res = MessageBox.Show(this, ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP2_CSVXML_VALIDATION_PATHDOESNOTEXIST"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
								if ( Res == DialogResult.Cancel )
								{
									// dont continue
									return false;
								}
								else if ( Res == DialogResult.Yes )
								{
									// yep, create it
									Directory.CreateDirectory(txtPath.Text);
								}
							}
						}
					}
					catch (Exception Exc)
					{
						// An error from Directory.Exists or CreateDirectory, such as an invalid
						// path or denied access, is shown with its message and rejects the step.
						if ( ShowMessages )
						{
							MessageBox.Show(this, ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP2_CSVXML_ERR_FAILEDTOCREATEPATH", Exc.Message), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						return false;
					}
				}				
			}
			catch (Exception Exc)
			{
				frmException Frm = new frmException(Exc, Folder.Component);
				Frm.ShowDialog();
			}

			return true;
		}

		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				// A new step instance is built on every call; null comes back only if building it
				// throws.
				return new ucStep1();
			}
			catch (Exception Exc)
			{
				frmException Frm = new frmException(Exc, Folder.Component);
				Frm.ShowDialog();
			}
			return null;
		}

		public override BaseUCWizard GetNextStep()
		{
			try
			{
				return new ucStep3();
			}
			catch (Exception Exc)
			{
				frmException Frm = new frmException(Exc, Folder.Component);
				Frm.ShowDialog();
			}
			return null;
		}

		/// <summary>
		/// Opens PP4_ARCHIVES on the computer's shared Codebase, finds the archive whose ARCHIVE_ID
		/// matches ItemIdentifier and copies its columns into ItemDataList.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			CodeBase.Data4 dataFile;
			CodeBase.Relate4set rels;
			CodeBase.Field4 fieldName, fieldDesc, fieldPath, fieldInterval, fieldCreateDate, fieldCreateUserName, fieldModifyDate, fieldModifyUserName;

			try
			{
				// load the data file
				dataFile = new CodeBase.Data4( Folder.Component.Computer.Codebase, "PP4_ARCHIVES" );

				// Errors from the open are read from the Codebase's errorCode rather than from an
				// exception, so this check must follow the Data4 constructor.
				if ( Folder.Component.Computer.Codebase.errorCode != 0 )
				{
					frmDataError Frm = new frmDataError(Folder.Component.Computer.Codebase);
                    Frm.ShowDialog();
                    Frm.Dispose();
					return false;
				}

				// get fields
				new CodeBase.Field4(dataFile, "ARCHIVE_ID");
				fieldName = new CodeBase.Field4(dataFile, "NAME");
				fieldDesc = new CodeBase.Field4(dataFile, "DESC");
				new CodeBase.Field4(dataFile, "TYPE");
				fieldPath = new CodeBase.Field4(dataFile, "PATH");
				new CodeBase.Field4(dataFile, "DB");
				new CodeBase.Field4(dataFile, "USER");
				new CodeBase.Field4(dataFile, "PWD");
				fieldInterval = new CodeBase.Field4(dataFile, "INTERVAL");
				new CodeBase.Field4(dataFile, "FOLDER_ID");
				fieldCreateDate = new CodeBase.Field4(dataFile, "C_DATE");
				fieldCreateUserName = new CodeBase.Field4(dataFile, "C_USER");
				fieldModifyDate = new CodeBase.Field4(dataFile, "LM_DATE");
				fieldModifyUserName = new CodeBase.Field4(dataFile, "LM_USER");
				rels = new CodeBase.Relate4set(dataFile);

				// seek to record
				rels.querySet("ARCHIVE_ID="+ItemIdentifier);
				rels.top();

				if ( rels.eof() == 0 )
				{				
					// results list
					ItemDataList.UpdateItem("PATH", fieldPath.str());
					// PATH and INTERVAL use the keys that Init reads. PKID keeps the identifier so
					// that SavePropertyData can find the same record again.
					ItemDataList.UpdateItem("INTERVAL", fieldInterval.getInt());
					ItemDataList.UpdateItem("PKID", ItemIdentifier);
					ItemDataList.UpdateItem("NAME", fieldName.str());
					ItemDataList.UpdateItem("DESC", fieldDesc.str());
					ItemDataList.UpdateItem("C_DATE", fieldCreateDate.str());
					ItemDataList.UpdateItem("C_USER", fieldCreateUserName.str());
					ItemDataList.UpdateItem("LM_DATE", fieldModifyDate.str());
					ItemDataList.UpdateItem("LM_USER", fieldModifyUserName.str());
				}
				else
				{
					MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read archive entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				rels.free();
				dataFile.close();
			}
			catch (Exception Exc)
			{
				frmException Frm = new frmException(Exc, Folder.Component);
				Frm.ShowDialog();
			}
			return true;
		}

		public override bool SavePropertyData()
		{
			CodeBase.Data4 dataFile;
			CodeBase.Relate4set rels;
			CodeBase.Field4 fieldDesc, fieldPath, fieldInterval, fieldModifyDate, fieldModifyUserName;

			try
			{				
				// load the data file
				dataFile = new CodeBase.Data4( Folder.Component.Computer.Codebase, "PP4_ARCHIVES" );
				if ( Folder.Component.Computer.Codebase.errorCode != 0 )
				{
					frmDataError Frm = new frmDataError(Folder.Component.Computer.Codebase);
					Frm.ShowDialog();
					Frm.Dispose();
					return false;
				}

				// get fields
				new CodeBase.Field4(dataFile, "ARCHIVE_ID");
				new CodeBase.Field4(dataFile, "NAME");
				fieldDesc = new CodeBase.Field4(dataFile, "DESC");
				new CodeBase.Field4(dataFile, "TYPE");
				fieldPath = new CodeBase.Field4(dataFile, "PATH");
				new CodeBase.Field4(dataFile, "DB");
				new CodeBase.Field4(dataFile, "USER");
				new CodeBase.Field4(dataFile, "PWD");
				fieldInterval = new CodeBase.Field4(dataFile, "INTERVAL");
				new CodeBase.Field4(dataFile, "FOLDER_ID");
				new CodeBase.Field4(dataFile, "C_DATE");
				new CodeBase.Field4(dataFile, "C_USER");
				fieldModifyDate = new CodeBase.Field4(dataFile, "LM_DATE");
				fieldModifyUserName = new CodeBase.Field4(dataFile, "LM_USER");
				rels = new CodeBase.Relate4set(dataFile);								

				// seek to record
				rels.querySet("ARCHIVE_ID="+ItemDataList.GetItemValueStr("PKID", "0"));
				rels.top();

				if ( rels.eof() == 0 )
				{
					// The file is locked while the fields are assigned and unlocked right after
					// the last assignment.
					dataFile.lockAll();
				
					fieldPath.assign(ItemDataList.GetItemValueStr("PATH", "")+"\0");		
					fieldInterval.assignInt(ItemDataList.GetItemValueInt("INTERVAL", 0));
					// This step has no control for the description; the value written is whatever
					// ItemDataList holds under DESC, which LoadPropertyData filled.
					fieldDesc.assignUnicode(ItemDataList.GetItemValueStr("DESC", ""));
					// The timestamp is written as a 14-digit string of year, month, day, hour,
					// minute and second, in local time.
					fieldModifyDate.assign(DateTime.Now.ToString("yyyyMMddHHmmss")+"\0");
					fieldModifyUserName.assignUnicode( Folder.Component.Computer.User.Username );					

					dataFile.unlock();
				}
				else
				{
					MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write archive entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				rels.free();
				dataFile.close();				
			}
			catch (Exception Exc)
			{
				frmException Frm = new frmException(Exc, Folder.Component);
				Frm.ShowDialog();
				// Unlike LoadPropertyData, an exception here makes the save report failure.
				return false;
			}

			return true;
		}

		#region UI events
		/// <summary>
		/// Handles btnPath clicks. If the dialog is cancelled, the path text stays unchanged. The
		/// dialog is disposed after use in either case.
		/// </summary>
		private void btnTo_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog frmFolder = new FolderBrowserDialog();

			if (frmFolder.ShowDialog(this) == DialogResult.OK)
				txtPath.Text = frmFolder.SelectedPath;

			frmFolder.Dispose();
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_CSVXML));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelPath = new System.Windows.Forms.Panel();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnPath = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panelInterval = new System.Windows.Forms.Panel();
            this.lblInterval = new System.Windows.Forms.Label();
            this.comboInterval = new System.Windows.Forms.ComboBox();
            this.panelCaption.SuspendLayout();
            this.panelPath.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelInterval.SuspendLayout();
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
            // panelPath
            // 
            this.panelPath.Controls.Add(this.txtPath);
            this.panelPath.Controls.Add(this.lblPath);
            this.panelPath.Controls.Add(this.panel3);
            this.panelPath.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPath.Location = new System.Drawing.Point(0, 32);
            this.panelPath.Name = "panelPath";
            this.panelPath.Size = new System.Drawing.Size(352, 40);
            this.panelPath.TabIndex = 17;
            // 
            // txtPath
            // 
            this.txtPath.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtPath.Location = new System.Drawing.Point(0, 15);
            this.txtPath.MaxLength = 50;
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(328, 21);
            this.txtPath.TabIndex = 10;
            this.txtPath.Text = "";
            // 
            // lblPath
            // 
            this.lblPath.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPath.Location = new System.Drawing.Point(0, 0);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(328, 15);
            this.lblPath.TabIndex = 9;
            this.lblPath.Text = "path:";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnPath);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(328, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(24, 40);
            this.panel3.TabIndex = 0;
            // 
            // btnPath
            // 
            this.btnPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPath.Location = new System.Drawing.Point(0, 15);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(24, 21);
            this.btnPath.TabIndex = 2;
            this.btnPath.Text = "...";
            this.btnPath.Click += new System.EventHandler(this.btnTo_Click);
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
            // panelInterval
            // 
            this.panelInterval.Controls.Add(this.comboInterval);
            this.panelInterval.Controls.Add(this.lblInterval);
            this.panelInterval.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInterval.Location = new System.Drawing.Point(0, 72);
            this.panelInterval.Name = "panelInterval";
            this.panelInterval.Size = new System.Drawing.Size(352, 40);
            this.panelInterval.TabIndex = 18;
            // 
            // lblInterval
            // 
            this.lblInterval.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInterval.Location = new System.Drawing.Point(0, 0);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(352, 15);
            this.lblInterval.TabIndex = 9;
            this.lblInterval.Text = "interval:";
            // 
            // comboInterval
            // 
            this.comboInterval.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboInterval.Items.AddRange(new object[] {
                                                               "none",
                                                               "daily",
                                                               "monthly",
                                                               "anually"});
            this.comboInterval.Location = new System.Drawing.Point(0, 15);
            this.comboInterval.Name = "comboInterval";
            this.comboInterval.Size = new System.Drawing.Size(128, 21);
            this.comboInterval.TabIndex = 10;
            // 
            // ucStep2_CSVXML
            // 
            this.Controls.Add(this.panelInterval);
            this.Controls.Add(this.panelPath);
            this.Controls.Add(this.panelCaption);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucStep2_CSVXML";
            this.Size = new System.Drawing.Size(352, 228);
            this.panelCaption.ResumeLayout(false);
            this.panelPath.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panelInterval.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
