/*
 * Second page of the auto-reply wizard, where a filter is chosen and kept in ItemDataList under
 * FILTER_NAME and FILTER_ID. Init copies both into txtFilter, with the ID held in txtFilter.Tag.
 * btnPath_Click replaces them from a selection dialog, and ValidateData writes them back and
 * refuses to go on while no ID is set. LoadPropertyData reads one PP4_AUTOREPLY row by REPLY_ID
 * into ItemDataList. SavePropertyData writes the bag back to the row whose ID is stored under
 * PKID.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep1 : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Panel panelFolderPath;
		private System.Windows.Forms.TextBox txtFilter;
		private System.Windows.Forms.Button btnFilter;
		private System.Windows.Forms.Label lblFilter;
		private System.Windows.Forms.Label lblDesc;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ucStep1()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

                // Restores the saved size; Dispose saves it again with SaveControlSize.
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
				// Language Enhancements			
				lblDesc.Text = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP1_LBLDESC");
				lblFilter.Text = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP1_LBLFILTER");
				btnFilter.Text = ResourceUtils.GetString("BTN_BROWSE");
			}
			catch(Exception ex) 
			{
				frmException frmE = new frmException(ex);
				frmE.ShowDialog();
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
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}					
				}
				base.Dispose( disposing );
			}
			catch(Exception ex) 
			{
				frmException frmE = new frmException(ex, this.Folder.Component);
				frmE.ShowDialog();
			}								
		}

		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{			  
			// Language Enhancements
			StepIndex = 1;
			StepCount = 4;
			// The step number and total fill the caption's parameters, here "1" and "4".
			string[] strParam = new string[2];
			strParam[0] = StepIndex.ToString();
			strParam[1] = StepCount.ToString();
			FormCaption = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_CAPTION", strParam);
			WizardCaption = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP1_CAPTION");
			CaptionImage = this.picCaption.Image;
			EnableBack = false;
			EnableNext = true;

			try 
			{
				// Tag doubles as the "filter chosen" flag: it holds the int ID when FILTER_ID
				// exists and null otherwise, which ValidateData tests.
				txtFilter.Text = base.ItemDataList.GetItemValueStr("FILTER_NAME", "");
				if (ItemDataList.ValueExists("FILTER_ID"))
					txtFilter.Tag = ItemDataList.GetItemValueInt("FILTER_ID", 0);
				else
					txtFilter.Tag = null;
				
				// In properties mode the description panel is hidden, so the filter label and box
				// move to the top.
				if (PropertiesMode) 
				{
					panelCaption.Visible = false;
				}
			}
			catch (Exception ex) 
			{
				frmException frmE = new frmException(ex, this.Folder.Component);
				frmE.ShowDialog();
			}
			
		}

		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// Both values are stored before the check, so even a rejected page leaves the
				// current text and a possibly null ID in ItemDataList.
				ItemDataList.UpdateItem("FILTER_NAME", txtFilter.Text);
				ItemDataList.UpdateItem("FILTER_ID", txtFilter.Tag);
				
				// A missing ID returns false; the message appears only when ShowMessages is true.
				// An exception is reported and the method still returns true.
				if (txtFilter.Tag == null)
				{
					if (ShowMessages) MessageBox.Show(this, ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP1_VALIDATION_NOFILTERSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
			}
			catch (Exception ex) 
			{
				frmException frmE = new frmException(ex, this.Folder.Component);
				frmE.ShowDialog();
			}
						
			return true;
		}
        					
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				return new ucStep2();
			}			
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex, this.Folder.Component);
				frmE.ShowDialog();
				return null;
			}
		}		

		public override bool LoadPropertyData(string ItemIdentifier)
		{		
			Data4 Table;
			Field4 msgNAME;
			Field4 msgDESC;
			Field4 msgENABLE;
			Field4 msgFILTER;
			Field4 msgTMPL;
			Field4 msgUSESCH;
			Field4 msgSCHID;
			Field4 msgDATE;
			Field4 msgUSER;
			Field4 msgLDATE;
			Field4 msgLUSER;		
			Relate4set Items;
			
			try
			{			
				// CodeBase reports open failures through errorCode rather than an exception, so it
				// is checked right after the open. Nonzero shows frmDataError and returns false.
				Table = new Data4(this.Folder.Component.Computer.Codebase, "PP4_AUTOREPLY");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frmD = new frmDataError(this.Folder.Component.Computer.Codebase);
					frmD.ShowDialog();
					frmD.Dispose();
					return false;
				}				
				new Field4(Table, "REPLY_ID");
				msgNAME = new Field4(Table, "NAME");
				msgDESC = new Field4(Table, "DESC");
				msgENABLE = new Field4(Table, "ENABLE");
				new Field4(Table, "TYPE");
				msgFILTER = new Field4(Table, "FILTER_ID");
				msgTMPL = new Field4(Table, "TMPL_ID");
				msgUSESCH = new Field4(Table, "USE_SCH");
				msgSCHID = new Field4(Table, "SCH_ID");
				new Field4(Table, "FOLDER_ID");
				msgDATE = new Field4(Table, "C_DATE");
				msgUSER = new Field4(Table, "C_USER");
				msgLDATE = new Field4(Table, "LM_DATE");
				msgLUSER = new Field4(Table, "LM_USER");
				
				int replyId;
				// A non-numeric identifier leaves replyId at 0; for example "abc" queries
				// "REPLY_ID=0".
				int.TryParse(ItemIdentifier, out replyId);
				Items = new Relate4set(Table);
				Items.querySet("REPLY_ID=" + replyId.ToString());
				// After querySet, top moves to the first matching row; eof() returning 0 means a
				// row was found.
				Items.top();
				if (Items.eof() == 0)
				{					
					ItemDataList.UpdateItem("FILTER_ID", msgFILTER.getInt());
					// Display names are looked up by ID in PP4_FILTERS and PP4_TEMPLATES for later
					// pages.
					ItemDataList.UpdateItem("FILTER_NAME", DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + msgFILTER.getInt(), "NAME"));
					ItemDataList.UpdateItem("TEMPLATE_ID", msgTMPL.getInt());
					ItemDataList.UpdateItem("TEMPLATE_NAME", DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + msgTMPL.getInt(), "NAME"));
					// Flags are stored as 1 for true; any other value reads as false. SCHEDULE_ID
					// is set only when USE_SCH is 1, so otherwise any earlier value in the bag
					// stays.
					ItemDataList.UpdateItem("USE_SCHEDULE", (msgUSESCH.getInt() == 1)?true:false);
					if (msgUSESCH.getInt() == 1)
						ItemDataList.UpdateItem("SCHEDULE_ID", msgSCHID.getInt());
					ItemDataList.UpdateItem("ENABLED", (msgENABLE.getInt() == 1)?true:false);
					ItemDataList.UpdateItem("PKID", ItemIdentifier);
					ItemDataList.UpdateItem("NAME", msgNAME.str());
					ItemDataList.UpdateItem("DESC", msgDESC.str());
					ItemDataList.UpdateItem("C_DATE", msgDATE.str());
					ItemDataList.UpdateItem("C_USER", msgUSER.str());
					ItemDataList.UpdateItem("LM_DATE", msgLDATE.str());
					ItemDataList.UpdateItem("LM_USER", msgLUSER.str());
				}
				else
				{
					// No row for the ID shows an error and returns false.
					MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read auto reply entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}				
				Items.free();						
				Table.close();

			}
			catch (Exception ex) 
			{
				frmException frmE = new frmException(ex, this.Folder.Component);
				frmE.ShowDialog();
			}
			// Exceptions are reported, and true is still returned.
			return true;
		}

		public override bool SavePropertyData()
		{			
			Data4 Table = null;
			Field4 msgDESC;
			Field4 msgENABLE;			
			Field4 msgFILTER;
			Field4 msgTMPL;
			Field4 msgUSESCH;
			Field4 msgSCHID;
			Field4 msgFOLDER;
			Field4 msgLDATE;
			Field4 msgLUSER;
			Relate4set Items;
		
			try
			{			
				Table = new Data4(this.Folder.Component.Computer.Codebase, "PP4_AUTOREPLY");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frmD = new frmDataError(this.Folder.Component.Computer.Codebase);
					frmD.ShowDialog();
					frmD.Dispose();
					return false;
				}				
				new Field4(Table, "REPLY_ID");
				new Field4(Table, "NAME");
				msgDESC = new Field4(Table, "DESC");
				msgENABLE = new Field4(Table, "ENABLE");
				new Field4(Table, "TYPE");
				msgFILTER = new Field4(Table, "FILTER_ID");
				msgTMPL = new Field4(Table, "TMPL_ID");
				msgUSESCH = new Field4(Table, "USE_SCH");
				msgSCHID = new Field4(Table, "SCH_ID");
				msgFOLDER = new Field4(Table, "FOLDER_ID");
				new Field4(Table, "C_DATE");
				new Field4(Table, "C_USER");
				msgLDATE = new Field4(Table, "LM_DATE");
				msgLUSER = new Field4(Table, "LM_USER");

				int replyId;
				// PKID defaults to "0", which TryParse turns into REPLY_ID=0.
				int.TryParse(ItemDataList.GetItemValueStr("PKID", "0"), out replyId);
				Items = new Relate4set(Table);
				Items.querySet("REPLY_ID=" + replyId.ToString());
				Items.top();
				if (Items.eof() == 0)
				{					
					// The table stays locked while the fields are assigned and is unlocked
					// afterwards. NAME, C_DATE and C_USER are not assigned here.
					Table.lockAll();
					msgDESC.assignUnicode(ItemDataList.GetItemValueStr("DESC", "") + "\0\0");
					msgENABLE.assignInt((ItemDataList.GetItemValueBool("ENABLED", false))?1:0);					
					msgFILTER.assignInt(ItemDataList.GetItemValueInt("FILTER_ID", 0));
					msgTMPL.assignInt(ItemDataList.GetItemValueInt("TEMPLATE_ID", 0));
					msgUSESCH.assignInt((ItemDataList.GetItemValueBool("USE_SCHEDULE", false))?1:0);
					// With schedules off, SCH_ID is reset to 0 rather than left as it was.
					if (ItemDataList.GetItemValueBool("USE_SCHEDULE", false))
						msgSCHID.assignInt(ItemDataList.GetItemValueInt("SCHEDULE_ID", 0));
					else
						msgSCHID.assignInt(0);
					// FOLDER_ID is taken from the current folder, not from ItemDataList.
					msgFOLDER.assignInt(this.Folder.FolderID);
					// The timestamp is 14 digits of local time, year first down to seconds,
					// followed by one NUL.
					msgLDATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");					
					msgLUSER.assignUnicode(this.Folder.Component.Computer.User.Username);
					Table.unlock();
				}
				else
				{
					MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to auto reply entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}				
				Items.free();						
				Table.close();

			}
			catch (Exception ex) 
			{
				// Unlike LoadPropertyData, a failure here closes the table if it was opened and
				// returns false.
				frmException frmE = new frmException(ex, this.Folder.Component);
				frmE.ShowDialog();
				if (Table != null) Table.close();
				return false;
			}
			return true;
		}

		private void btnPath_Click(object sender, System.EventArgs e)
		{
			// Without the PP4_FILTERS.DLL component the button does nothing.
			PP_Component comp = this.Folder.Component.Computer.GetComponent("PP4_FILTERS.DLL");
			if (comp == null) return;

			frmSelectFilter frmF = new frmSelectFilter("EMAIL");

			// The dialog is filled from that component's parent folder, starting at 0.
			frmF.FillList(comp.ParentFolder, 0);
			
			// Only OK replaces the name and ID; a cancel keeps the previous choice. The dialog is
			// disposed either way.
			if (frmF.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				txtFilter.Text = frmF.SelectedName;
				txtFilter.Tag = frmF.SelectedID;
			}
			frmF.Dispose();
		}
		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelFolderPath = new System.Windows.Forms.Panel();
			this.txtFilter = new System.Windows.Forms.TextBox();
			this.btnFilter = new System.Windows.Forms.Button();
			this.lblFilter = new System.Windows.Forms.Label();
			this.panelCaption.SuspendLayout();
			this.panelFolderPath.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(252, 8);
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
			this.panelCaption.Size = new System.Drawing.Size(376, 32);
			this.panelCaption.TabIndex = 8;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(376, 32);
			this.lblDesc.TabIndex = 8;
			this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
			// 
			// panelFolderPath
			// 
			this.panelFolderPath.Controls.Add(this.txtFilter);
			this.panelFolderPath.Controls.Add(this.btnFilter);
			this.panelFolderPath.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFolderPath.Location = new System.Drawing.Point(0, 48);
			this.panelFolderPath.Name = "panelFolderPath";
			this.panelFolderPath.Size = new System.Drawing.Size(376, 21);
			this.panelFolderPath.TabIndex = 9;
			// 
			// txtFilter
			// 
			this.txtFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtFilter.Location = new System.Drawing.Point(0, 0);
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.ReadOnly = true;
			this.txtFilter.Size = new System.Drawing.Size(352, 21);
			this.txtFilter.TabIndex = 0;
			this.txtFilter.Text = "";
			// 
			// btnFilter
			// 
			this.btnFilter.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnFilter.Location = new System.Drawing.Point(352, 0);
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.Size = new System.Drawing.Size(24, 21);
			this.btnFilter.TabIndex = 1;
			this.btnFilter.Text = "...";
			this.btnFilter.Click += new System.EventHandler(this.btnPath_Click);
			// 
			// lblFilter
			// 
			this.lblFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFilter.Location = new System.Drawing.Point(0, 32);
			this.lblFilter.Name = "lblFilter";
			this.lblFilter.Size = new System.Drawing.Size(376, 16);
			this.lblFilter.TabIndex = 10;
			this.lblFilter.Text = "filter:";
			// 
			// ucStep1
			// 
			this.Controls.Add(this.panelFolderPath);
			this.Controls.Add(this.lblFilter);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep1";
			this.Size = new System.Drawing.Size(376, 240);
			this.panelCaption.ResumeLayout(false);
			this.panelFolderPath.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
