/*
 * Edits a list of header name/value pairs in a two-column grid. SetData fills the grid from a
 * '|'-separated string of name:value items, and GetData writes the rows back in the same form.
 * ValidateSelection commits any pending new row and rejects an empty list. New rows come through
 * an insertion row that will not commit unless both cells hold values, and the Delete key removes
 * the selected rows. The control's size is restored when it is built and saved when it is
 * disposed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using System.Drawing.Drawing2D;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucCondHeaderNameValue : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panel1;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column colValue;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.InsertionRow insertionRow1;
		private Xceed.Grid.InsertionCell cellinsertionRow1NAME;
		private Xceed.Grid.InsertionCell cellinsertionRow1VALUE;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle3;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//Condition data
		BaseCondition Condition = null;

		public ucCondHeaderNameValue(BaseCondition condition)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				// Restores a saved size for this control; Dispose saves it again through
				// SaveControlSize.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				Condition = condition;
				colName.Title = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMHEADERNAMEVALUE_COLNAME");
				colValue.Title = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMHEADERNAMEVALUE_COLVALUE");
			}
			catch(Exception ex)
			{
				frmException eBox = new frmException(ex);
				eBox.ShowDialog();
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
				frmException eBox = new frmException(ex);
				eBox.ShowDialog();
			}

		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondHeaderNameValue));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colName = new Xceed.Grid.Column();
			this.colValue = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.insertionRow1 = new Xceed.Grid.InsertionRow();
			this.cellinsertionRow1NAME = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1VALUE = new Xceed.Grid.InsertionCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle3 = new Xceed.Grid.VisualGridElementStyle();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).BeginInit();
			this.SuspendLayout();
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(400, 80);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(428, 80);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 124);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(508, 4);
			this.panel1.TabIndex = 18;
			// 
			// gridItems
			// 
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colValue);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle3);
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridItems.HeaderRows.Add(this.insertionRow1);
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.Size = new System.Drawing.Size(508, 124);
			this.gridItems.TabIndex = 19;
			this.gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyDown);
			// 
			// colName
			// 
			this.colName.VisibleIndex = 0;
			this.colName.Width = 150;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// colValue
			// 
			this.colValue.VisibleIndex = 1;
			this.colValue.Width = 150;
			this.colValue.Initialize("VALUE", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.celldataRowTemplate1column1.Initialize("NAME");
			this.celldataRowTemplate1column11.Initialize("VALUE");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("NAME");
			this.cellcolumnManagerRow1column11.Initialize("VALUE");
			// 
			// insertionRow1
			// 
			this.insertionRow1.Cells.Add(this.cellinsertionRow1NAME);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1VALUE);
			this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
			this.cellinsertionRow1NAME.Initialize("NAME");
			this.cellinsertionRow1VALUE.Initialize("VALUE");
			// 
			// visualGridElementStyle1
			// 
			this.visualGridElementStyle1.BackColor = System.Drawing.Color.White;
			// 
			// visualGridElementStyle3
			// 
			this.visualGridElementStyle3.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			// 
			// ucCondHeaderNameValue
			// 
			this.Controls.Add(this.gridItems);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.picCategory);
			this.Name = "ucCondHeaderNameValue";
			this.Size = new System.Drawing.Size(508, 128);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region required overrides
		#region Layout
		/// <summary>
		/// The picture boxes are hidden and serve only to hold the resource images returned here.
		/// </summary>
		public override Image CaptionImage
		{
			get
			{				
				return (picCaption.Image);
			}
		}

		public override Image CategoryImage
		{
			get
			{
				return (picCategory.Image);
			}
		}

		public override Size MinimumSize
		{
			get
			{
				return new Size(600, 250);
			}
		}
		#endregion
		#region Data
		public override void SetData(PP_Folder Folder, string Data) 
		{
			try
			{
				// Clearing first makes each call replace the grid contents rather than add to
				// them.
				gridItems.DataRows.Clear();
				string[] splits = Data.Split("|".ToCharArray());
				foreach (string item in splits)
				{
					// Empty items and items without a colon are skipped. The split is at the first
					// colon, so the value may itself contain colons: "X-A:1|Subject:a:b" gives the
					// rows (X-A, 1) and (Subject, a:b). A null Data throws, and the exception
					// dialog reports it.
					if (item.Length > 0 && item.IndexOf(":") != -1)
					{
						Xceed.Grid.DataRow gridRow = gridItems.DataRows.AddNew();
						gridRow.Cells["NAME"].Value = (item.Substring(0, item.IndexOf(":")));
						gridRow.Cells["VALUE"].Value = (item.Substring(item.IndexOf(":") + 1));
						gridRow.EndEdit();
					}
				}
			}
			catch(Exception ex)
			{
				frmException eBox = new frmException(ex);
				eBox.ShowDialog();
			}
		}
		/// <summary>
		/// Joins the rows as NAME:VALUE with '|' between them, which is the format SetData reads.
		/// For example, the rows (X-A, 1) and (Subject, a:b) give "X-A:1|Subject:a:b". With no
		/// rows, Data stays "".
		/// </summary>
		public override void GetData(out string Data, out string Description) 
		{
			Data = "";
			Description = "";
			try
			{
				foreach (Xceed.Grid.DataRow item in gridItems.DataRows)
				{					
					if (Data.Length > 0)
					{
						Data = Data + "|";
					}
					Data = Data + item.Cells["NAME"].Value.ToString() + ":" + item.Cells["VALUE"].Value.ToString();
				}
			}
			catch(Exception ex)
			{
				frmException eBox = new frmException(ex);
				eBox.ShowDialog();
			}	

		}
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				// Commits a row the user has typed but not yet confirmed, so that it counts toward
				// the check below.
				if (insertionRow1.IsBeingEdited)
				{
					insertionRow1.EndEdit();
				}

				if (gridItems.DataRows.Count == 0)
				{
					if (ShowMessage)
					{
						MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMHEADERNAMEVALUE_VALIDATION_NOOPTIONSPECIFIED"),
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
					return false;
				}
			}
			catch(Exception ex)
			{
				frmException eBox = new frmException(ex);
				eBox.ShowDialog();
				// After an exception the selection is still reported as valid.
				return true;
			}

			return true;
		}
		#endregion
		#endregion

		#region events
		private void insertionRow1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling the commit keeps a row with a missing name or value out of the grid, so
			// the values that GetData reads are normally set.
			if (insertionRow1.Cells["NAME"].Value == null || insertionRow1.Cells["VALUE"].Value == null)
			{
				e.Cancel = true;
			}
		}
		#endregion

		private void gridItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Deletion is ignored while the insertion row is being edited, so that Delete still
			// works inside the new row's cells.
			if (e.KeyCode == Keys.Delete && insertionRow1.IsBeingEdited == false && gridItems.SelectedRows.Count > 0)
			{
				// Each Remove shrinks SelectedRows, so the loop always takes index 0 until no
				// selected rows are left.
				while (gridItems.SelectedRows.Count > 0)
				{
					gridItems.SelectedRows[0].Remove();
				}
			}
		}
	}
}
