/*
 * Editor control for the add-attachments action. It shows a one-column grid of file names, keeps
 * each row's full path in the row's Tag, and converts between that grid and the action's stored
 * data string. SetData fills the grid and records the folder, the Add and Remove buttons change
 * the rows, ValidateSelection checks them, and GetData writes them back out. SetData has to run
 * before Add or validation, because both read the folder's computer to decide whether files are
 * local.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActAddAttach : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Panel panelItemOptions;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Panel panelItemOptionsTop;
		private System.Windows.Forms.Panel panelItemOptionsBottom;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.Column colFile;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// reference to the parent action object
		/// </summary>
		private BaseAction Action = null;
		/// <summary>
		/// Set by SetData; btnAdd_Click and ValidateSelection dereference it, so it must be
		/// assigned before either runs.
		/// </summary>
		private PP_Folder Folder = null;

		public ucActAddAttach(BaseAction Action)
		{
			try
			{
				InitializeComponent();
				// Runs after InitializeComponent so the stored size is applied to controls that
				// already exist.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// >> set language specific strings
				colFile.Title = ResourceUtils.GetString("PP4_RULES_FRMADDATTACHMENTS_COLNAME");

				btnAdd.Text = ResourceUtils.GetString("BTN_ADD");
				btnRemove.Text = ResourceUtils.GetString("BTN_REMOVE");

				// >> use a local reference to the parent object
				this.Action = Action;
			}
			catch (Exception err)
			{
				frmException frmErr = new frmException(err);
				frmErr.ShowDialog();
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
					// Stores the current size before components are released; the constructor
					// reads it back with LoadControlSize.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null) 
					{
						components.Dispose();
					}
				}

				base.Dispose( disposing );
			}
			catch (Exception err)
			{
				frmException frmErr = new frmException(err);
				frmErr.ShowDialog();
			}
		}

		#region Properties & Functions
		public override Image CaptionImage { get {return picCaption.Image;} }
		public override Image CategoryImage { get {return picCategory.Image;} }
		public override Size MinimumSize { get {return new Size(400,300);}} 

		public override void SetData(PP_Folder Folder, string Data)
		{
			string[] items;
			DataRow drItem;
			try
			{
				this.Folder = Folder;
				this.gridItems.DataRows.Clear();

				if (Data.Length>0)
				{
					// Data is a '|'-separated list of full paths and empty segments are skipped.
					// For example, "C:\a\x.doc||C:\b\y.pdf" yields two rows, each showing the name
					// from ExtractFilename and holding its full path in Tag.
					items = Data.Split("|".ToCharArray());
					foreach (string line in items)
					{
						if (line.Length>0)
						{
							drItem = gridItems.DataRows.AddNew();

							drItem.Cells["FILE"].Value = MiscUtils.ExtractFilename(line);
							drItem.Tag = line; // save the full path
							drItem.EndEdit();
						}
					}
				}
			}
			catch (Exception err)
			{
				frmException frmErr = new frmException(err);
				frmErr.ShowDialog();
			}
		}

		/// <summary>
		/// Works as the inverse of SetData: Tags are joined with '|' into Data and the shown FILE
		/// names with ',' into Description, skipping rows whose FILE cell is null. The two rows
		/// from SetData's example give Data "C:\a\x.doc|C:\b\y.pdf".
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description="";

			try
			{
				foreach(DataRow item in this.gridItems.DataRows)
				{
					if (item.Cells["FILE"].Value != null)
					{
						if (Data.Length>0) {Data=Data+"|";}
						Data = Data + item.Tag.ToString();

						if (Description.Length>0) {Description=Description+",";}
						Description = Description + item.Cells["FILE"].Value.ToString();
					}
				}
			}
			catch (Exception err)
			{
				frmException frmErr = new frmException(err);
				frmErr.ShowDialog();
			}
		}

		public override bool ValidateSelection(bool ShowMessage)
		{
			DataRow drItem;
			DialogResult res;
			try
			{
				// validate file existance if locally
				if (this.Folder.Component.Computer.IsLocal)
				{
					for (int i=0; i<this.gridItems.DataRows.Count; i++)
					{
						drItem = this.gridItems.DataRows[i];

						if (drItem.Tag != null && !System.IO.File.Exists(drItem.Tag.ToString()))
						{
							if (ShowMessage)
							{
								// file not found
								res = MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMADDATTACHMENTS_VALIDATION_FILENOTFOUND", drItem.Tag.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
								// Cancel ends validation with false, No removes the missing file's
								// row, and Yes keeps the row and moves on.
								switch (res)
								{
									case DialogResult.Cancel :
										return false;
									case DialogResult.No :
										// remove the selected row
										drItem.Remove();
										// Steps back because removing the row shifts the next row
										// into index i; without this, the row after a removed one
										// would be skipped.
										i--;
										break;
								}
							}
						}
					}
				}

				// any items?
				if (this.gridItems.DataRows.Count == 0)
				{
					if (ShowMessage) 
					{
						MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMADDATTACHMENTS_VALIDATION_NOFILESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
					return false;
				}
			}
			catch (Exception err)
			{
				frmException frmErr = new frmException(err);
				frmErr.ShowDialog();
			}
			return true;
		}
		#endregion

		#region Events
		private void gridItems_Resize(object sender, System.EventArgs e)
		{
			// Keeps the single column nearly as wide as the grid, leaving 25 pixels of the grid
			// width unused.
			this.colFile.Width = this.gridItems.Width-25;
		}

		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			// check if remove button has to be actives
			this.btnRemove.Enabled = (this.gridItems.SelectedRows.Count > 0);
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// The dialog is told whether the target computer is local. The chosen Filename is
			// stored as the full path in Tag, and its extracted name is shown.
			frmSelectFile f = new frmSelectFile(ResourceUtils.GetString("PP4_RULES_FRMADDATTACHMENTS_FILTER_FILES"), this.Folder.Component.Computer.IsLocal);
			if (f.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				DataRow drItem;

				drItem = gridItems.DataRows.AddNew();
				drItem.Cells["FILE"].Value = MiscUtils.ExtractFilename(f.Filename);
				drItem.Tag = f.Filename;
				drItem.EndEdit();
			}
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			// Each Remove drops the row from SelectedRows, so index 0 is taken until the selection
			// is empty.
			while (this.gridItems.SelectedRows.Count>0)
			{
				this.gridItems.SelectedRows[0].Remove();
			}
		}
		#endregion

		#region Visual Studio Code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActAddAttach));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.panelItemOptions = new System.Windows.Forms.Panel();
			this.btnAdd = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnRemove = new System.Windows.Forms.Button();
			this.panelItemOptionsTop = new System.Windows.Forms.Panel();
			this.panelItemOptionsBottom = new System.Windows.Forms.Panel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colFile = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.panelOptionsTop.SuspendLayout();
			this.panelItemOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(48, 0);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(28, 4);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Controls.Add(this.picCategory);
			this.panelOptionsTop.Controls.Add(this.picCaption);
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
			this.panelOptionsTop.TabIndex = 25;
			// 
			// panelItemOptions
			// 
			this.panelItemOptions.Controls.Add(this.btnAdd);
			this.panelItemOptions.Controls.Add(this.panel3);
			this.panelItemOptions.Controls.Add(this.btnRemove);
			this.panelItemOptions.Controls.Add(this.panelItemOptionsTop);
			this.panelItemOptions.Controls.Add(this.panelItemOptionsBottom);
			this.panelItemOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelItemOptions.Location = new System.Drawing.Point(0, 222);
			this.panelItemOptions.Name = "panelItemOptions";
			this.panelItemOptions.Size = new System.Drawing.Size(368, 30);
			this.panelItemOptions.TabIndex = 26;
			// 
			// btnAdd
			// 
			this.btnAdd.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAdd.Location = new System.Drawing.Point(180, 4);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(92, 22);
			this.btnAdd.TabIndex = 0;
			this.btnAdd.Text = "add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(272, 4);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(4, 22);
			this.panel3.TabIndex = 11;
			// 
			// btnRemove
			// 
			this.btnRemove.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnRemove.Enabled = false;
			this.btnRemove.Location = new System.Drawing.Point(276, 4);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(92, 22);
			this.btnRemove.TabIndex = 1;
			this.btnRemove.Text = "remove";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// panelItemOptionsTop
			// 
			this.panelItemOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelItemOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelItemOptionsTop.Name = "panelItemOptionsTop";
			this.panelItemOptionsTop.Size = new System.Drawing.Size(368, 4);
			this.panelItemOptionsTop.TabIndex = 9;
			// 
			// panelItemOptionsBottom
			// 
			this.panelItemOptionsBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelItemOptionsBottom.Location = new System.Drawing.Point(0, 26);
			this.panelItemOptionsBottom.Name = "panelItemOptionsBottom";
			this.panelItemOptionsBottom.Size = new System.Drawing.Size(368, 4);
			this.panelItemOptionsBottom.TabIndex = 12;
			// 
			// gridItems
			// 
			this.gridItems.Columns.Add(this.colFile);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridItems.Location = new System.Drawing.Point(0, 16);
			this.gridItems.Name = "gridItems";
			this.gridItems.ReadOnly = true;
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.Size = new System.Drawing.Size(368, 206);
			this.gridItems.TabIndex = 27;
			this.gridItems.Resize += new System.EventHandler(this.gridItems_Resize);
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			// 
			// colFile
			// 
			this.colFile.VisibleIndex = 0;
			this.colFile.Width = 315;
			this.colFile.Initialize("FILE", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.celldataRowTemplate1column1.Initialize("FILE");
			// 
			// visualGridElementStyle1
			// 
			this.visualGridElementStyle1.BackColor = System.Drawing.Color.White;
			// 
			// visualGridElementStyle2
			// 
			this.visualGridElementStyle2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Height = 16;
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("FILE");
			// 
			// ucActAddAttach
			// 
			this.Controls.Add(this.gridItems);
			this.Controls.Add(this.panelItemOptions);
			this.Controls.Add(this.panelOptionsTop);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActAddAttach";
			this.Size = new System.Drawing.Size(368, 252);
			this.panelOptionsTop.ResumeLayout(false);
			this.panelItemOptions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
