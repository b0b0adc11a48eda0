/*
 * Shows a one-step wizard page where the user picks between two radio buttons, whether to skip
 * anti-spam checks for any internal IP addresses or to check the addresses listed, and edits a
 * two-column grid of start and end addresses. LoadPropertyData copies every record of the
 * PP4_EXCLUDEIP table into the grid, then picks the radio button by whether any rows came back.
 * ValidateData checks each non-empty cell with MiscUtils.IsValidIPAddress. SavePropertyData clears
 * the table and writes the grid rows back only when radioFollowingInternal is checked. The
 * insertion row, the Delete key and the shared radio handler decide what reaches the grid and when
 * it can be edited.
 */
using System;
using System.Drawing;
using System.ComponentModel;

using CodeBase;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Collections;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Step 1 of 1 of the Exclusion IP wizard
	/// </summary>
	public class ucStep_ConfigExcludeIP : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		/// <summary>
		/// Holds one DataRow per entry, with string cells IP_START and IP_END; IP_END may be empty
		/// for a single address.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colIPStart;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column colIPEnd;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		/// <summary>
		/// Header row where new entries are typed; insertionRow1_EndingEdit decides whether a typed
		/// row is committed.
		/// </summary>
		private Xceed.Grid.InsertionRow insertionRow1;
		private Xceed.Grid.InsertionCell cellinsertionRow1IP_START;
		private Xceed.Grid.InsertionCell cellinsertionRow1IP_END;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private System.Windows.Forms.RadioButton radioNoInternal;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton radioFollowingInternal;
		private System.Windows.Forms.Label lblDesc;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public ucStep_ConfigExcludeIP()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Set the size of the control to an appropriate value.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);


				// These resource strings replace the placeholder texts that InitializeComponent
				// sets.
				lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_EXCLUSIONS_INTIP_LBLDESC");
				radioNoInternal.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_EXCLUSIONS_INTIP_RADIODONTCHECKINTERNALIP");
				radioFollowingInternal.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_EXCLUSIONS_INTIP_RADIOCHECKFOLLOWINGINTERNALIPS");

				colIPStart.Title = ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_EXCLUSIONS_INTIP_COLIPSTART");
				colIPEnd.Title = ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_EXCLUSIONS_INTIP_COLIPEND");
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// The control size is saved and components are disposed only on managed disposal;
				// base.Dispose runs in both cases.
				if (disposing)
				{
					// Save the size the control before it is disposed.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog();
			}
		}

		#region Funcions


		/// <summary>
		/// Method that must provide needed information on the wizard.
		/// </summary>
		/// <param name="FormCaption">The caption of the form in which we will be put. If blank or null, then the form's caption is not modified.</param>
		/// <param name="WizardCaption">The caption of the wizard.</param>
		/// <param name="CaptionImage">The Bitmap used with the wizard caption.</param>
		/// <param name="StepIndex">The current step position in the wizard.</param>
		/// <param name="StepCount">The total number of steps in the wizard.</param>
		/// <param name="EnableBack">If true, then the Back button is enabled.</param>
		/// <param name="EnableNext">If true, then the Next button is enabled.</param>
		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// With only one step, Back is disabled and Next enabled. The form caption key gets "1"
			// and "1" as format arguments, while the wizard caption uses the same key without
			// arguments.
			StepIndex = 1;
			StepCount = 1;

			FormCaption = ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_EXCLUSIONS_INTIP_LBLCAPTION", StepIndex.ToString(), StepCount.ToString());
			WizardCaption = ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_EXCLUSIONS_INTIP_LBLCAPTION");
			CaptionImage = this.picCaption.Image;

			EnableBack = false;
			EnableNext = true;
		}

		/// <summary>
		/// Method that must provide the validation of the data in the step.  This is called before Save_Data().
		/// </summary>
		/// <param name="ShowMessages">If this is true, then any and all messages should be shown.  If this is false, then we are being called from Next() and we should only show the messages specific to the step.</param>
		/// <returns>True if the data passes validation, false otherwise.</returns>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				//---------------------------
				// Validate the insertion row
				//---------------------------

				if(this.insertionRow1.IsBeingEdited)
				{
					// Ending the edit runs insertionRow1_EndingEdit, so a typed row is either
					// committed or rejected before the rows are checked.
					this.insertionRow1.EndEdit();
				}

				foreach(DataRow row in this.gridItems.DataRows)
				{
					// check ip addresses
					if(row.Cells["IP_START"].Value.ToString().Length > 0 && 
						!MiscUtils.IsValidIPAddress(row.Cells["IP_START"].Value.ToString()))
					{
						// With ShowMessages false, an invalid address still returns false, just
						// without a message.
						if(ShowMessages)
						{
							MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_EXCLUSIONS_INTIP_VALIDATION_IPINVALID", row.Cells["IP_START"].Value.ToString()), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}

						return false;
					}
					if(row.Cells["IP_END"].Value.ToString().Length > 0 && 
						!MiscUtils.IsValidIPAddress(row.Cells["IP_END"].Value.ToString()))
					{
						if(ShowMessages)
						{
							MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_EXCLUSIONS_INTIP_VALIDATION_IPINVALID", row.Cells["IP_END"].Value.ToString()), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}

						return false;
					}
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// Method that must return true if it has the needed information to load data, false otherwise.
		/// </summary>
		/// <param name="ItemIdentifier">The identifier of the item we are working with.</param>
		/// <returns>True if all data is loaded successfully, false otherwise.</returns>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			try
			{
				// open dbf
				Data4 dataFile = new Data4(this.Folder.Component.Computer.Codebase, "PP4_EXCLUDEIP");
				// A failed open shows up in the shared Codebase errorCode. A nonzero value shows
				// and disposes frmDataError, then returns false before any rows are added.
				if(this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frm = new frmDataError(this.Folder.Component.Computer.Codebase);
					frm.ShowDialog();
					frm.Dispose();

					return false;
				}

				Field4 fStart = new Field4(dataFile, "START");
				Field4 fStartHelp = new Field4(dataFile, "START_HELP");
				Field4 fEnd = new Field4(dataFile, "END");
				Field4 fEndHelp = new Field4(dataFile, "END_HELP");
				Field4 fIsRange = new Field4(dataFile, "IS_RANGE");

				//--------------
				// Copy the data
				//--------------
				
				dataFile.top();
				// Walks the table from top() to eof, adding one grid row per record. Trim removes
				// the padding of the fixed-width character fields.
				while(dataFile.eof() == 0)
				{
					DataRow newRow = this.gridItems.DataRows.AddNew();

					newRow.Cells["IP_START"].Value = fStart.str().Trim();
					newRow.Cells["IP_END"].Value = fEnd.str().Trim();
					// Commits each row added through AddNew before moving to the next record.
					newRow.EndEdit();

					dataFile.skip(1);
				}

				dataFile.close();

				// An empty table selects radioNoInternal and any record selects
				// radioFollowingInternal. The CheckedChanged handler then enables or disables the
				// grid to match.
				if(this.gridItems.DataRows.Count == 0)
				{
					this.radioNoInternal.Checked = true;
				}
				else
				{
					this.radioFollowingInternal.Checked = true;
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// Method that must return true if it has the needed information to save data, false otherwise.
		/// </summary>
		/// <returns>True if all data is saved successfully, false otherwise.</returns>
		public override bool SavePropertyData()
		{
			try
			{
				// open dbf
				Data4 dataFile = new Data4(this.Folder.Component.Computer.Codebase, "PP4_EXCLUDEIP");
				if(this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frm = new frmDataError(this.Folder.Component.Computer.Codebase);
					frm.ShowDialog();
					frm.Dispose();

					return false;
				}

				Field4 fStart = new Field4(dataFile, "START");
				Field4 fStartHelp = new Field4(dataFile, "START_HELP");
				Field4 fEnd = new Field4(dataFile, "END");
				Field4 fEndHelp = new Field4(dataFile, "END_HELP");
				Field4 fIsRange = new Field4(dataFile, "IS_RANGE");

				// The table is locked before zap, so clearing and rewriting happen under one lock.
				// Since zap removes every record, the table ends up empty when radioNoInternal is
				// checked, even if the grid still holds rows, and a later load will select
				// radioNoInternal.
				dataFile.lockAll();

				dataFile.zap();

				if(this.radioFollowingInternal.Checked)
				{
					// save rows
					foreach(Xceed.Grid.DataRow row in this.gridItems.DataRows)
					{
						// blank clears the new record buffer, so fields left unassigned carry no
						// values from the previous record.
						dataFile.appendStart();
						dataFile.blank();

						// Each value is stored with a trailing "\0". START_HELP holds the
						// FormatDBIP form of the start address.
						fStart.assign(row.Cells["IP_START"].Value.ToString() + "\0");
						fStartHelp.assign(MiscUtils.FormatDBIP(row.Cells["IP_START"].Value.ToString()) + "\0");

						if(row.Cells["IP_END"].Value.ToString().Length > 0)
						{
							fEnd.assign(row.Cells["IP_END"].Value.ToString() + "\0");
							fEndHelp.assign(MiscUtils.FormatDBIP(row.Cells["IP_END"].Value.ToString()) + "\0");
							fIsRange.assignInt(1);
						}
						else
						{
							fEnd.assign("\0");
							fEndHelp.assign(MiscUtils.FormatDBIP(row.Cells["IP_START"].Value.ToString()) + "\0");
							fIsRange.assignInt(0);
						}
					
						dataFile.append();
					}
				}

				// pack runs after zap and the appends while the lock is still held; only then is
				// the table unlocked and closed.
				dataFile.pack();
				dataFile.unlock();
				dataFile.close();
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog();
			}

			return true;
		}
		#endregion

		#region Event procedures
		/// <summary>
		/// Both radio buttons use this handler. The grid is enabled exactly when
		/// radioFollowingInternal is checked, and when disabled its background and grid lines take
		/// the Control colour.
		/// </summary>
		private void radioNoInternal_CheckedChanged(object sender, System.EventArgs e)
		{
			this.gridItems.Enabled = this.radioFollowingInternal.Checked;

			this.gridItems.BackColor = (this.gridItems.Enabled ? SystemColors.Window : SystemColors.Control);
			this.gridItems.GridLineColor = (this.gridItems.Enabled ? SystemColors.Window : SystemColors.Control);
		}

		/// <summary>
		/// Cancelling keeps a row with a null or empty IP_START out of the grid. A null IP_END
		/// becomes "", so the later Value.ToString() calls in ValidateData and SavePropertyData get
		/// a string.
		/// </summary>
		private void insertionRow1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(this.insertionRow1.Cells["IP_START"].Value == null)
			{
				e.Cancel = true;
				return;
			}

			if(this.insertionRow1.Cells["IP_START"].Value.ToString().Length == 0)
			{
				e.Cancel = true;
				return;
			}

			if(this.insertionRow1.Cells["IP_END"].Value == null)
			{
				this.insertionRow1.Cells["IP_END"].Value = "";
			}
		}

		private void gridItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// While the insertion row is being edited, Delete is left to the editor and no
				// rows are removed.
				if(this.insertionRow1.IsBeingEdited)
				{
					return;
				}

				// if the user pressed the delete button, then delete any selected items
				if(e.KeyData == Keys.Delete)
				{
					// Removing at index 0 until the count reaches zero avoids enumerating
					// SelectedRows while rows are taken out of it.
					while(this.gridItems.SelectedRows.Count > 0)
					{
						this.gridItems.SelectedRows[0].Remove();
					}
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog();
			}
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the grid with IP_START and IP_END string columns, a fixed column header row and
		/// the insertion row. It also wires both radio buttons to radioNoInternal_CheckedChanged;
		/// the placeholder texts set here are replaced by the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_ConfigExcludeIP));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colIPStart = new Xceed.Grid.Column();
			this.colIPEnd = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.insertionRow1 = new Xceed.Grid.InsertionRow();
			this.cellinsertionRow1IP_START = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1IP_END = new Xceed.Grid.InsertionCell();
			this.radioNoInternal = new System.Windows.Forms.RadioButton();
			this.radioFollowingInternal = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelCaption.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).BeginInit();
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
			// gridItems
			// 
			this.gridItems.Columns.Add(this.colIPStart);
			this.gridItems.Columns.Add(this.colIPEnd);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridItems.HeaderRows.Add(this.insertionRow1);
			this.gridItems.Location = new System.Drawing.Point(16, 72);
			this.gridItems.Name = "gridItems";
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.Size = new System.Drawing.Size(464, 208);
			this.gridItems.TabIndex = 9;
			this.gridItems.KeyDown += new KeyEventHandler(gridItems_KeyDown);
			// 
			// colIPStart
			// 
			this.colIPStart.VisibleIndex = 0;
			this.colIPStart.Width = 120;
			this.colIPStart.Initialize("IP_START", typeof(string));
			// 
			// colIPEnd
			// 
			this.colIPEnd.VisibleIndex = 1;
			this.colIPEnd.Width = 120;
			this.colIPEnd.Initialize("IP_END", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.celldataRowTemplate1column1.Initialize("IP_START");
			this.celldataRowTemplate1column11.Initialize("IP_END");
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
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("IP_START");
			this.cellcolumnManagerRow1column11.Initialize("IP_END");
			// 
			// insertionRow1
			// 
			this.insertionRow1.Cells.Add(this.cellinsertionRow1IP_START);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1IP_END);
			this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
			this.cellinsertionRow1IP_START.Initialize("IP_START");
			this.cellinsertionRow1IP_END.Initialize("IP_END");
			// 
			// radioNoInternal
			// 
			this.radioNoInternal.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioNoInternal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioNoInternal.Location = new System.Drawing.Point(0, 32);
			this.radioNoInternal.Name = "radioNoInternal";
			this.radioNoInternal.Size = new System.Drawing.Size(480, 20);
			this.radioNoInternal.TabIndex = 10;
			this.radioNoInternal.Text = "Do not anti-spam check any internal IP addresses";
			this.radioNoInternal.CheckedChanged += new System.EventHandler(this.radioNoInternal_CheckedChanged);
			// 
			// radioFollowingInternal
			// 
			this.radioFollowingInternal.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioFollowingInternal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioFollowingInternal.Location = new System.Drawing.Point(0, 52);
			this.radioFollowingInternal.Name = "radioFollowingInternal";
			this.radioFollowingInternal.Size = new System.Drawing.Size(480, 20);
			this.radioFollowingInternal.TabIndex = 11;
			this.radioFollowingInternal.Text = "Anti-spam check the following internal IP addresses:";
			this.radioFollowingInternal.CheckedChanged += new System.EventHandler(this.radioNoInternal_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 72);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(16, 208);
			this.panel1.TabIndex = 12;
			// 
			// ucStep_ConfigExcludeIP
			// 
			this.Controls.Add(this.gridItems);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.radioFollowingInternal);
			this.Controls.Add(this.radioNoInternal);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep_ConfigExcludeIP";
			this.Size = new System.Drawing.Size(480, 280);
			this.panelCaption.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
