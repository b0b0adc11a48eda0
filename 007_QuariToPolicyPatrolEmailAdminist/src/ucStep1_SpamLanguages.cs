/*
 * Edits the list of languages used by a spam filter and whether that list means "accept only
 * these" or "accept all except these". Init reports this as step 1 of 3 and sets the radio buttons
 * from the SYS_SPAMLANGUAGE_ONLY system parameter. LoadPropertyData fills the grid with
 * PP4_LANGUAGES records flagged AS_SEL=1, and the Add and Remove buttons change the grid.
 * SavePropertyData rewrites AS_SEL for every table record by matching its LANG_ID against each
 * grid row's Tag, then stores the radio choice. Most methods catch exceptions and show them in a
 * dialog instead of rethrowing.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CodeBase;
using Xceed.Grid;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Wizard page whose grid rows carry a language id as an int in Tag; saving and the Add dialog
	/// both depend on that.
	/// </summary>
	public class ucStep1_SpamLanguages : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panelCaption;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private System.Windows.Forms.RadioButton radioOnly;
		private System.Windows.Forms.Panel panel1;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private Xceed.Grid.GridControl gridItems;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Panel panelButton_sep1;
		private System.Windows.Forms.Button btnDel;
		private System.Windows.Forms.Panel panel5;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.Column colDesc;
		private System.Windows.Forms.ImageList imagelistItems;
		private System.Windows.Forms.RadioButton radioExcept;
		private System.Windows.Forms.Label lblDesc;

		/// <summary>
		/// The control's size is restored here from the executing assembly's settings and saved
		/// again in Dispose.
		/// </summary>
		public ucStep1_SpamLanguages()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Size
				LayoutUtils.LoadControlSize( System.Reflection.Assembly.GetExecutingAssembly(),
					(Control)this );

				// Resource strings
				this.lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_STEPLANGUAGES_LBLDESC");
				this.radioOnly.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_STEPLANGUAGES_RADIOONLY");
				this.radioExcept.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_STEPLANGUAGES_RADIOEXCEPT");
				this.colImage.Title = "";
				// The IMAGE column holds an int that is drawn through imagelistItems; every row
				// sets it to 0.
				this.colImage.CellViewer = new ImageViewer(this.imagelistItems);
				this.colName.Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_STEPLANGUAGES_COLNAME");
				this.colDesc.Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_STEPLANGUAGES_COLDESC");
				this.btnNew.Text = ResourceUtils.GetString("BTN_ADD");
				this.btnDel.Text = ResourceUtils.GetString("BTN_REMOVE");
			}
			catch(Exception exc)
			{
				frmException dlg = new frmException(exc);
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// The size is saved only on an explicit dispose, not when disposing is false.
				if( disposing )
				{
					// Size
					LayoutUtils.SaveControlSize( System.Reflection.Assembly.GetExecutingAssembly(),
						(Control)this );

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception exc)
			{
				frmException dlg = new frmException(exc, this.Folder.Component);
				dlg.ShowDialog();
			}
		}

		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 1;
			StepCount = 3;
			// The same resource key is used twice: formatted with the step numbers (for example
			// "1" and "3") for the form, and unformatted for the wizard header.
			FormCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_STEPLANGUAGES_CAPTION", new string[] { StepIndex.ToString(), StepCount.ToString() });
			WizardCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_STEPLANGUAGES_CAPTION");
			CaptionImage = this.picCaption.Image;

			EnableBack = false;
			EnableNext = true;

			// Only a stored value of 1 selects radioOnly; 0 (the default when the parameter is
			// absent) or any other value selects radioExcept, so one radio is always checked.
			try
			{
				// Radiobutton
				if (DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_SPAMLANGUAGE_ONLY", 0) == 1)
				{
					this.radioOnly.Checked = true;
				}
				else
				{
					this.radioExcept.Checked = true;
				}

				// When shown as a properties page the caption panel is hidden.
				if (this.PropertiesMode)
				{
					this.panelCaption.Visible = false;
				}
			}
			catch (Exception exc)
			{
				frmException dlg = new frmException(exc, this.Folder.Component);
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// No validation: an empty language list is accepted.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			return true;
		}

		public override bool LoadPropertyData(string ItemIdentifier)
		{
			// The grid is cleared first so a repeated load does not duplicate rows.
			try
			{
				// Remove all entries        
				this.gridItems.DataRows.Clear();

				// Add selected languages to list
				Data4 tlangue = new Data4(this.Folder.Component.Computer.Codebase, "PP4_LANGUAGES");
				// The Codebase error code is checked right after opening the table; on failure a
				// data error dialog is shown and false returned.
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError dlg = new frmDataError(this.Folder.Component.Computer.Codebase);
					dlg.ShowDialog();
					dlg.Dispose();
					return false;
				}
				Field4 t_lang_id = new Field4(tlangue, "LANG_ID");
				Field4 t_name = new Field4(tlangue, "NAME");
				Field4 t_desc = new Field4(tlangue, "DESC");

				Relate4set set = new Relate4set(tlangue);
				// The relation set is filtered to records with AS_SEL=1 and walked from the top
				// until eof returns nonzero.
				set.querySet("AS_SEL=1");

				set.top();
				while (set.eof() == 0)
				{
					DataRow row = this.gridItems.DataRows.AddNew();
					row.Cells["IMAGE"].Value = 0;
					row.Cells["NAME"].Value = t_name.str();
					row.Cells["DESC"].Value = t_desc.str();
					// LANG_ID is stored as an int so SavePropertyData can compare it with Equals.
					row.Tag = t_lang_id.getInt();
					row.EndEdit();

					set.skip(1);
				}

				// The relation set is freed before its table is closed.
				set.free();
				tlangue.close();
			}
			catch (Exception exc)
			{
				frmException dlg = new frmException(exc, this.Folder.Component);
				dlg.ShowDialog();
			}
			// True is returned even when an exception was caught above.
			return true;
		}

		public override bool SavePropertyData()
		{
			try
			{
				// Store selected languages
				Data4 tlangue = new Data4(this.Folder.Component.Computer.Codebase, "PP4_LANGUAGES");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError dlg = new frmDataError(this.Folder.Component.Computer.Codebase);
					dlg.ShowDialog();
					dlg.Dispose();
					return false;
				}
				Field4 t_lang_id = new Field4(tlangue, "LANG_ID");
				Field4 t_as_sel = new Field4(tlangue, "AS_SEL");

				// All records are locked because every record is rewritten below; the lock is
				// released before the table closes.
				tlangue.lockAll();
				tlangue.top();
				while (tlangue.eof() == 0)
				{
					bool found = false;
					// Each record scans all grid rows. Example: records with LANG_ID 3 and 7 and
					// one grid row tagged 7 give AS_SEL 0 for 3 and 1 for 7.
					foreach (DataRow drTest in this.gridItems.DataRows)
					{
						// Equals compares a boxed int, so it matches only when Tag is an int of
						// the same value, as Load and Add both set it.
						if (t_lang_id.getInt().Equals(drTest.Tag))
						{
							found = true;
							break;
						}
					}
					// Writing 0 for unmatched records is what clears languages removed from the
					// grid.
					t_as_sel.assignInt(found ? 1 : 0);
					tlangue.skip(1);
				}

				tlangue.unlock();
				tlangue.close();

				// The radio choice is stored as "1" for only-these and "0" for all-except, the
				// values Init reads back.
				DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_SPAMLANGUAGE_ONLY", this.radioOnly.Checked ? "1" : "0");
			}
			catch (Exception exc)
			{
				frmException dlg = new frmException(exc, this.Folder.Component);
				dlg.ShowDialog();
			}
			return true;
		}

		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			// Remove is enabled only while at least one row is selected.
			this.btnDel.Enabled = this.gridItems.SelectedRows.Count > 0;
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// Add selected languages to list
			frmSelectLanguage dlg = new frmSelectLanguage();
			// The ids already in the grid are passed to the dialog as hashtable keys.
			Hashtable htKeys = new Hashtable();
			foreach (DataRow drTest in this.gridItems.DataRows)
			{
				htKeys.Add(Convert.ToInt32(drTest.Tag), null);
			}
			dlg.FillList(this.Folder, htKeys);
			if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				// Each selected item is a string array: id at 0, name at 1, description at 2.
				foreach (string[] item in dlg.SelectedItems)
				{
					DataRow row = this.gridItems.DataRows.AddNew();
					row.Cells["IMAGE"].Value = 0;
					row.Cells["NAME"].Value = item[1];
					row.Cells["DESC"].Value = item[2];
					row.Tag = Convert.ToInt32(item[0]);
					row.EndEdit();
				}
			}
		}

		private void btnDel_Click(object sender, System.EventArgs e)
		{
            // Removing always takes index 0 until the selection is empty, because each removal
            // shrinks SelectedRows.
            while (this.gridItems.SelectedRows.Count > 0)
            {
                    this.gridItems.SelectedRows[0].Remove();
            }
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1_SpamLanguages));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.radioOnly = new System.Windows.Forms.RadioButton();
			this.radioExcept = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colName = new Xceed.Grid.Column();
			this.colDesc = new Xceed.Grid.Column();
			this.colImage = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle3 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.btnNew = new System.Windows.Forms.Button();
			this.panelButton_sep1 = new System.Windows.Forms.Panel();
			this.btnDel = new System.Windows.Forms.Button();
			this.panel5 = new System.Windows.Forms.Panel();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.panelCaption.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(440, 4);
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
			// radioOnly
			// 
			this.radioOnly.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioOnly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioOnly.Location = new System.Drawing.Point(0, 32);
			this.radioOnly.Name = "radioOnly";
			this.radioOnly.Size = new System.Drawing.Size(480, 20);
			this.radioOnly.TabIndex = 9;
			this.radioOnly.Text = "accept only messages using the following languages:";
			// 
			// radioExcept
			// 
			this.radioExcept.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioExcept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioExcept.Location = new System.Drawing.Point(0, 52);
			this.radioExcept.Name = "radioExcept";
			this.radioExcept.Size = new System.Drawing.Size(480, 20);
			this.radioExcept.TabIndex = 10;
			this.radioExcept.Text = "accept all messages execpt those using the following languages:";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 236);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(480, 4);
			this.panel1.TabIndex = 56;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.Columns.AddRange(new Xceed.Grid.Column[] {
																		this.colName,
																		this.colDesc,
																		this.colImage});
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.DataRowTemplateStyles.AddRange(new Xceed.Grid.GridElementStyle[] {
																								this.visualGridElementStyle1,
																								this.visualGridElementStyle3});
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.AddRange(new Xceed.Grid.Row[] {
																			 this.columnManagerRow1});
			this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.ReadOnly = true;
			this.gridItems.Size = new System.Drawing.Size(464, 138);
			this.gridItems.TabIndex = 57;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			// 
			// colName
			// 
			this.colName.CanBeGrouped = false;
			this.colName.VisibleIndex = 1;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// colDesc
			// 
			this.colDesc.CanBeGrouped = false;
			this.colDesc.VisibleIndex = 2;
			this.colDesc.Width = 200;
			this.colDesc.Initialize("DESC", typeof(string));
			// 
			// colImage
			// 
			this.colImage.CanBeGrouped = false;
			this.colImage.CanBeSorted = false;
			this.colImage.Title = "";
			this.colImage.VisibleIndex = 0;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE", typeof(int));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.AddRange(new Xceed.Grid.Cell[] {
																		   this.celldataRowTemplate1column1,
																		   this.celldataRowTemplate1column11,
																		   this.celldataRowTemplate1column12});
			this.celldataRowTemplate1column1.Initialize("NAME");
			this.celldataRowTemplate1column11.Initialize("DESC");
			this.celldataRowTemplate1column12.Initialize("IMAGE");
			// 
			// visualGridElementStyle1
			// 
			this.visualGridElementStyle1.BackColor = System.Drawing.Color.White;
			// 
			// visualGridElementStyle3
			// 
			this.visualGridElementStyle3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.AddRange(new Xceed.Grid.Cell[] {
																			this.cellcolumnManagerRow1column1,
																			this.cellcolumnManagerRow1column11,
																			this.cellcolumnManagerRow1column12});
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("NAME");
			this.cellcolumnManagerRow1column11.Initialize("DESC");
			this.cellcolumnManagerRow1column12.Initialize("IMAGE");
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.gridItems);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(16, 72);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(464, 138);
			this.panel2.TabIndex = 58;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(0, 72);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(16, 164);
			this.panel3.TabIndex = 59;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.btnNew);
			this.panel4.Controls.Add(this.panelButton_sep1);
			this.panel4.Controls.Add(this.btnDel);
			this.panel4.Controls.Add(this.panel5);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(16, 210);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(464, 26);
			this.panel4.TabIndex = 60;
			// 
			// btnNew
			// 
			this.btnNew.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnNew.Location = new System.Drawing.Point(276, 4);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(92, 22);
			this.btnNew.TabIndex = 2;
			this.btnNew.Text = "BTN_ADD";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// panelButton_sep1
			// 
			this.panelButton_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButton_sep1.Location = new System.Drawing.Point(368, 4);
			this.panelButton_sep1.Name = "panelButton_sep1";
			this.panelButton_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButton_sep1.TabIndex = 4;
			// 
			// btnDel
			// 
			this.btnDel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnDel.Location = new System.Drawing.Point(372, 4);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(92, 22);
			this.btnDel.TabIndex = 3;
			this.btnDel.Text = "BTN_REMOVE";
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(464, 4);
			this.panel5.TabIndex = 5;
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// ucStep1_SpamLanguages
			// 
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.radioExcept);
			this.Controls.Add(this.radioOnly);
			this.Controls.Add(this.panelCaption);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep1_SpamLanguages";
			this.Size = new System.Drawing.Size(480, 240);
			this.panelCaption.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
