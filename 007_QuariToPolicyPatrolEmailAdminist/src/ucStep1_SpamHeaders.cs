/*
 * A wizard step and properties page that lists the anti-spam components stored in the
 * PP4_ASCOMPONENTS table in an Xceed grid, where each can be turned on or off, given a score and
 * given parameters. A footer row holds the total threshold, kept as the SYS_SPAMCHAR_THRESHOLD
 * system parameter. LoadPropertyData fills the grid from the table, and SavePropertyData writes
 * each row's enable flag, score and parameters back by ID, then stores the threshold. The add
 * button copies component files into a folder, appends new table records and reloads the grid.
 * Each row's Tag carries the component path that the options link passes to the parameters dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Text;
using System.Windows.Forms; 
using System.IO;
using System.Reflection;

using CodeBase;

using Xceed.Grid;

using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using Resources = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils;
	public class ucStep1_SpamHeaders : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelCaption;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
		private Xceed.Grid.DataCell celldataRowTemplate1column2;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column3;
		private Xceed.Grid.DataCell celldataRowTemplate1column3;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.Column colScore;
		private Xceed.Grid.Column colOptions;
		private Xceed.Grid.TextRow textRow1;
		private Xceed.Grid.ValueCell cellvalueRow1NAME;
		private Xceed.Grid.ValueCell cellvalueRow1SCORE;
		private Xceed.Grid.ValueCell cellvalueRow1OPTIONS;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Button btnAdd;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.ValueCell cellvalueRow1column1;
		private Xceed.Grid.Column colEnable;
		/// <summary>
		/// Template for every data row; its cells are looked up by column name ("ID", "ENABLE",
		/// "SCORE" and so on) in the load, save and click code.
		/// </summary>
		private Xceed.Grid.DataRow rowItems;
		/// <summary>
		/// Footer row whose SCORE cell, cellvalueRow1SCORE, holds the total threshold that is
		/// loaded, saved and passed to the default-score lookup for new components.
		/// </summary>
		private Xceed.Grid.ValueRow rowThreshold;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.Column colID;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell cellrowItemscolumn1;
		private Xceed.Grid.ValueCell cellrowThresholdcolumn1;
		private Xceed.Grid.Column colParams;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell cellrowItemscolumn11;
		private Xceed.Grid.ValueCell cellrowThresholdcolumn11;
		private Xceed.Grid.Column colType;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.DataCell cellrowItemscolumn12;
		private Xceed.Grid.ValueCell cellrowThresholdcolumn12;
		private Xceed.Grid.Column colDesc;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
		private Xceed.Grid.DataCell cellrowItemscolumn13;
		private Xceed.Grid.ValueCell cellrowThresholdcolumn13;
		/// <summary>
		/// Header row that shows the localized column titles set in the constructor; the column
		/// manager row above it is hidden.
		/// </summary>
		private Xceed.Grid.ValueRow valueRow1;
		private Xceed.Grid.ValueCell cellvalueRow1NAME1;
		private Xceed.Grid.ValueCell cellvalueRow1SCORE1;
		private Xceed.Grid.ValueCell cellvalueRow1OPTIONS1;
		private Xceed.Grid.ValueCell cellvalueRow1ENABLE;
		private Xceed.Grid.ValueCell cellvalueRow1ID;
		private Xceed.Grid.ValueCell cellvalueRow1PARAMS;
		private Xceed.Grid.ValueCell cellvalueRow1TYPE;
		private Xceed.Grid.ValueCell cellvalueRow1DESC;
		private Xceed.Grid.TextRow textRow2;
		private System.Windows.Forms.Label lblList;
		private System.Windows.Forms.Label lblDesc;

		/// <summary>
		/// The stored layout size is applied right after the designer setup and before the
		/// localized texts are set. A failure here is shown in a dialog and construction continues,
		/// so the control can be left partly set up.
		/// </summary>
		public ucStep1_SpamHeaders()
		{
			try
			{
				this.InitializeComponent();
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				this.lblDesc.Text = Resources.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_ASCOMPONENTS_LBLDESC");
				this.lblList.Text = Resources.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_ASCOMPONENTS_LBLCOMPONENTS");
				this.cellvalueRow1NAME1.Value = Resources.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_ASCOMPONENTS_COLNAME");
				this.cellvalueRow1SCORE1.Value = Resources.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_ASCOMPONENTS_COLSCORE");
				this.cellvalueRow1OPTIONS1.Value = Resources.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_ASCOMPONENTS_COLOPTIONS");
				this.cellvalueRow1NAME.Value = Resources.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_ASCOMPONENTS_CELLTHRESHOLD");
				this.btnAdd.Text = Resources.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_ASCOMPONENTS_BTN_ADD");
			}
			catch(Exception ex)
			{
				frmException ex1 = new frmException(ex);
				ex1.ShowDialog();
			}
		}

		 /// <summary>
		 /// The layout size is saved only on the disposing path, so it mirrors LoadControlSize in
		 /// the constructor.
		 /// </summary>
		 protected override void Dispose( bool disposing )
		{
			try
			{
				if(disposing)
				{
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch(Exception ex)
			{
				frmException ex1 = new frmException(ex, this.Folder.Component);
				ex1.ShowDialog();
			}
		}

		/// <summary>
		/// All out values are set before the try block, so the wizard gets its captions and the
		/// step 1 of 3 navigation even if the add-button check throws. Back is off because this is
		/// the first step.
		/// </summary>
		public override void Init(out String FormCaption, out String WizardCaption, out Image CaptionImage, out Int32 StepIndex, out Int32 StepCount, out Boolean EnableBack, out Boolean EnableNext)
		{
			StepIndex = 1;
			StepCount = 3;
			FormCaption = Resources.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_STEPHEADERS_CAPTION", StepIndex.ToString(), StepCount.ToString());
			WizardCaption = Resources.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_STEPHEADERS_CAPTION");
			CaptionImage = this.picCaption.Image;
			EnableBack = false;
			EnableNext = true;
			try
			{
				// Adding copies files on this machine, so it is allowed only for a local computer,
				// or for a cluster node whose ProcessorInstalled registry value is "1".
				this.btnAdd.Enabled = (this.Folder.Component.Computer.IsLocal || (this.Folder.Component.Computer.Cluster && RegUtils.GetPPString("ProcessorInstalled").Equals("1")));

				if(this.PropertiesMode)
				{
					this.panelCaption.Visible = false;
				}
			}
			catch(Exception ex)
			{
				frmException ex1 = new frmException(ex, this.Folder.Component);
				ex1.ShowDialog();
			}
		}

		/// <summary>
		/// Always accepts; the only range rule, -99 to 99 for a score, is applied while a cell is
		/// being edited.
		/// </summary>
		public override Boolean ValidateData(Boolean ShowMessages)
		{
			return(true);
		}

		/// <summary>
		/// ItemIdentifier is not read. The grid is cleared first, so calling this again, as the add
		/// handler does, does not duplicate rows. It returns false only when the table cannot be
		/// opened; any other exception is shown and true is still returned.
		/// </summary>
		public override Boolean LoadPropertyData(String ItemIdentifier)
		{
			try
			{
				this.gridItems.DataRows.Clear();

				Data4 d = new Data4(this.Folder.Component.Computer.Codebase, "PP4_ASCOMPONENTS");
				if(this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError ex = new frmDataError(this.Folder.Component.Computer.Codebase);
					ex.ShowDialog();
					ex.Dispose();
					return(false);
				}
				Field4 fID = new Field4(d, "ASCOMP_ID");
				Field4 fName = new Field4(d, "NAME");
				Field4 fDesc = new Field4(d, "DESC");
				new Field4(d, "CODE");
				Field4 fType = new Field4(d, "TYPE");
				Field4 fEnable = new Field4(d, "ENABLE");
				Field4 fPath = new Field4(d, "PATH");
				Field4 fParams = new Field4(d, "PARAMS");
				Field4 fScore = new Field4(d, "SCORE");
				// Walks every record from the top until eof returns nonzero, adding one grid row
				// per record.
				d.top();
				while(d.eof() == 0)
				{
					DataRow newDataRow = this.gridItems.DataRows.AddNew();
					newDataRow.Cells["ID"].Value = fID.getInt();
					newDataRow.Cells["ENABLE"].Value = (fEnable.getInt() == 1);
					newDataRow.Cells["NAME"].Value = fName.str();
					newDataRow.Cells["DESC"].Value = fDesc.str();
					newDataRow.Cells["SCORE"].Value = fScore.getInt();
					// Only components of type 1 or 2 get the options link text and a cell that can
					// take focus; type 0 gets null, and the click and mouse-enter handlers test
					// for that null.
					if(fType.getInt() > 0)
					{
						newDataRow.Cells["OPTIONS"].Value = Resources.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_ASCOMPONENTS_COLOPTIONS_VALUE");
						newDataRow.Cells["OPTIONS"].CanBeCurrent = true;
					}
					else
					{
						newDataRow.Cells["OPTIONS"].Value = null;
						newDataRow.Cells["OPTIONS"].CanBeCurrent = false;
					}
					newDataRow.Cells["PARAMS"].Value = fParams.str();
					newDataRow.Cells["TYPE"].Value = fType.getInt();
					// The stored file path is kept in the row Tag rather than in a column; the
					// options click handler reads it back.
					newDataRow.Tag = fPath.str();
					newDataRow.EndEdit();

					d.skip(1);
				}
				d.close();

				// LoadPropertyData also sets the threshold cell, overwriting whatever the footer
				// showed before; the add handler relies on restoring it afterwards.
				this.cellvalueRow1SCORE.Value = DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_SPAMCHAR_THRESHOLD", 5);
				this.gridItems.Scroll(Xceed.Grid.ScrollDirection.Bottom);
			}
			catch(Exception ex)
			{
				frmException ex1 = new frmException(ex, this.Folder.Component);
				ex1.ShowDialog();
			}
	
			return(true);
		}

		/// <summary>
		/// Rows are matched to records by the hidden ID column, and only ENABLE, SCORE and PARAMS
		/// are written; name, type, path and code stay as stored. A row whose ID has no record is
		/// skipped. It returns false only if the table cannot be opened.
		/// </summary>
		public override Boolean SavePropertyData()
		{
			try
			{
				Data4 d = new Data4(this.Folder.Component.Computer.Codebase, "PP4_ASCOMPONENTS");
				if(this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError ex = new frmDataError(this.Folder.Component.Computer.Codebase);
					ex.ShowDialog();
					ex.Dispose();
					return(false);
				}
				new Field4(d, "ASCOMP_ID");
				new Field4(d, "NAME");
				new Field4(d, "DESC");
				new Field4(d, "CODE");
				new Field4(d, "TYPE");
				Field4 fEnable = new Field4(d, "ENABLE");
				new Field4(d, "PATH");
				Field4 fParams = new Field4(d, "PARAMS");
				Field4 fScore = new Field4(d, "SCORE");
				Relate4set set = new Relate4set(d);
				foreach(DataRow row in this.gridItems.DataRows)
				{
					// Builds a query such as "ASCOMP_ID=7" from the row's ID, and the relation set
					// then positions on the matching record.
					set.querySet("ASCOMP_ID=" + row.Cells["ID"].Value.ToString());
					set.top();
					if(set.eof() == 0)
					{
						// Each update is made under a lock on the table. A checked ENABLE cell is
						// stored as 1 and an unchecked one as 0.
						d.lockAll();
						fEnable.assignInt((Boolean)row.Cells["ENABLE"].Value ? 1 : 0);
						fScore.assignInt(Convert.ToInt32(row.Cells["SCORE"].Value));
						fParams.assign(row.Cells["PARAMS"].Value.ToString() + "\0");
						d.unlock();
					}
				}
				set.free();
				d.close();

				DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_SPAMCHAR_THRESHOLD", this.cellvalueRow1SCORE.Value.ToString());
			}
			catch(Exception ex)
			{
				frmException ex1 = new frmException(ex, this.Folder.Component);
				ex1.ShowDialog();
			}
	
			return(true);
		}

		/// <summary>
		/// Several files can be picked at once. Each file is copied, inspected and then either
		/// reported (unreadable or already added) or appended as a new record. The grid is reloaded
		/// once after the loop.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = Resources.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_ASCOMPONENTS_ADDCOMPONENT_CAPTION");
			openFileDialog.Filter = Resources.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_ASCOMPONENTS_ADDCOMPONENT_FILTER");
			openFileDialog.CheckFileExists = true;
			openFileDialog.CheckPathExists = true;
			openFileDialog.Multiselect = true;
			openFileDialog.RestoreDirectory = true;

			if(openFileDialog.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				foreach(String currentFile in openFileDialog.FileNames)
				{
					FileInfo fi = new FileInfo(currentFile);

					// The component folder comes from the registry; a trailing backslash is
					// removed, so "D:\Comp\" becomes "D:\Comp" before the file name is joined to
					// it.
					String sDestinationPath = RegUtils.GetPPString("ASComponentPath");
					if(sDestinationPath.EndsWith(@"\"))
					{
						sDestinationPath = sDestinationPath.Substring(0, sDestinationPath.Length - 1);
					}
					if(!Directory.Exists(sDestinationPath))
					{
						Directory.CreateDirectory(sDestinationPath);
					}
					String destinationPathFilename = MiscUtils.MskePathFilename(sDestinationPath, fi.Name);
					// A file that already exists at the destination is not overwritten; the copy
					// already there is the one that gets inspected and recorded.
					if(!File.Exists(destinationPathFilename))
					{
						File.Copy(currentFile, destinationPathFilename, false);
					}

					String sName = "";
					String sDesc = "";
					String sMD5 = "";
					Boolean bParameters = false;
					Boolean bHeaders = false;

					// Component details and the MD5 code are read from the copied file. The MD5 is
					// then checked against the CODE column, so the same component cannot be added
					// twice even under another file name.
					if(!ASUtils.GetComponentInformation(destinationPathFilename, out sName, out sDesc, out sMD5, out bParameters, out bHeaders))
					{
						MessageBox.Show(this, Resources.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_ASCOMPONENTS_ADDCOMPONENT_ERROR", destinationPathFilename), Resources.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else if(DataUtils.RowExistsInTable(this.Folder.Component.Computer.Codebase, "PP4_ASCOMPONENTS", "CODE", sMD5, true))
					{
						MessageBox.Show(this, Resources.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_ASCOMPONENTS_ADDCOMPONENT_ALREADYADDED", sName), Resources.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
					{
						String sParams = "";
						Int32 iScore = 0;

						// The default score is worked out from the file and the current footer
						// threshold. If the dialog below is cancelled, sParams stays empty.
						ASUtils.GetDefaultScore(destinationPathFilename, Convert.ToInt32(this.cellvalueRow1SCORE.Value), out iScore);

						if(bParameters || bHeaders)
						{
							frmASParameters frm = new frmASParameters(destinationPathFilename, sName, sDesc, sParams, iScore, bHeaders);
							if(frm.ShowDialog(this.FindForm()) == DialogResult.OK)
							{
								sParams = frm.Parameters;
							}
						}

						Data4 d = new Data4(this.Folder.Component.Computer.Codebase, "PP4_ASCOMPONENTS");
						if(this.Folder.Component.Computer.Codebase.errorCode != 0)
						{
							frmDataError ex = new frmDataError(this.Folder.Component.Computer.Codebase);
							ex.ShowDialog();
							ex.Dispose();
							return;
						}
						Field4 fID = new Field4(d, "ASCOMP_ID");
						Field4 fName = new Field4(d, "NAME");
						Field4 fDesc = new Field4(d, "DESC");
						Field4 fCode = new Field4(d, "CODE");
						Field4 fType = new Field4(d, "TYPE");
						Field4 fEnable = new Field4(d, "ENABLE");
						Field4 fPath = new Field4(d, "PATH");
						Field4 fParams = new Field4(d, "PARAMS");
						Field4 fScore = new Field4(d, "SCORE");
						// The next primary key is taken before the table is locked. The new record
						// is filled between appendStart and append while the lock is held.
						Int32 iPK = DataUtils.GetNextPKEx(d, fID.name());
						d.lockAll();
						d.appendStart();
						d.blank();
						fID.assignInt(iPK);
						fName.assignUnicode(sName);
						fDesc.assignUnicode(sDesc);
						fCode.assign(sMD5 + "\0");
						// Type encodes what the component accepts: neither parameters nor headers
						// gives 0, parameters only gives 1, and headers with or without parameters
						// gives 2. For example, bParameters false and bHeaders true gives 2.
						if(!bParameters && !bHeaders)
						{
							fType.assignInt(0);
						}
						else if(bParameters && !bHeaders)
						{
							fType.assignInt(1);
						}
						else
						{
							fType.assignInt(2);
						}
						fEnable.assignInt(1);
						fPath.assign(destinationPathFilename + "\0");
						fParams.assign(sParams + "\0");
						fScore.assignInt(iScore);
						d.append();
						d.unlock();
						d.close();
					}

					// Lets the window repaint between files, since copying and dialogs can take a
					// while for a long selection.
					Application.DoEvents();
				}
				// The grid is reloaded once after all files, so new rows show their stored IDs,
				// which the save path needs. Unsaved edits and the threshold are kept across it.
				Object threshold = this.cellvalueRow1SCORE.Value;
				System.Collections.Hashtable edits = new System.Collections.Hashtable();
				foreach(DataRow row in this.gridItems.DataRows)
				{
					edits[row.Cells["ID"].Value] = new Object[] { row.Cells["ENABLE"].Value, row.Cells["SCORE"].Value, row.Cells["PARAMS"].Value };
				}
				this.LoadPropertyData("");
				this.cellvalueRow1SCORE.Value = threshold;
				foreach(DataRow row in this.gridItems.DataRows)
				{
					// Rows just added have no saved entry and get null here, so they keep the
					// values read from the table.
					Object[] values = edits[row.Cells["ID"].Value] as Object[];
					if(values != null)
					{
						row.BeginEdit();
						row.Cells["ENABLE"].Value = values[0];
						row.Cells["SCORE"].Value = values[1];
						row.Cells["PARAMS"].Value = values[2];
						row.EndEdit();
					}
				}
			}
		}

		private void celldataRowTemplate1column3_Click(object sender, System.EventArgs e)
		{
			// Only option cells that hold link text (type 1 or 2) react to a click. A type of 2
			// tells the dialog to include header settings.
			if(sender is DataCell && (sender as DataCell).Value != null)
			{
				DataRow rowCurrent = (sender as DataCell).ParentRow as DataRow;

				// The path comes from the row Tag set during loading. The edited parameters change
				// only the grid row; they reach the table when SavePropertyData runs.
				frmASParameters frm = new frmASParameters(rowCurrent.Tag.ToString(), rowCurrent.Cells["NAME"].Value.ToString(), rowCurrent.Cells["DESC"].Value.ToString(), rowCurrent.Cells["PARAMS"].Value.ToString(), Convert.ToInt32(rowCurrent.Cells["SCORE"].Value), Convert.ToInt32(rowCurrent.Cells["TYPE"].Value) == 2);
				if(frm.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					rowCurrent.BeginEdit();
					rowCurrent.Cells["PARAMS"].Value = frm.Parameters;
					rowCurrent.EndEdit();
				}
			}
		}

		private void celldataRowTemplate1column3_MouseEnter(object sender, System.EventArgs e)
		{
			// The hand cursor is set on the whole control, not the cell, so MouseLeave resets it
			// for every cell.
			if((sender as DataCell).ParentRow.Cells["OPTIONS"].Value != null)
			{
				this.Cursor = Cursors.Hand;
			}
		}

		private void celldataRowTemplate1column3_MouseLeave(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}

		private void gridItems_SizeChanged(object sender, System.EventArgs e)
		{
			try 
			{
				// The name column takes whatever width the other visible columns leave, minus 30
				// pixels. For example, a 480-pixel client area gives 480 - (50 + 50 + 75 + 30) =
				// 275. Any exception from setting the width is ignored.
				this.colName.Width = (this.gridItems.ClientSize.Width - (this.colEnable.Width + this.colScore.Width + this.colOptions.Width + 30));
			}
			catch
			{}
		}

		private void celldataRowTemplate1column2_LeavingEdit(object sender, Xceed.Grid.LeavingEditEventArgs e)
		{
			// Keeps a component score within -99 to 99 while it is edited: an empty value becomes
			// 0, 150 becomes 99 and -120 becomes -99.
			if(e.NewValue == null)
			{
				e.NewValue = 0;
			}
			else if(Convert.ToInt32(e.NewValue) > 99)
			{
				e.NewValue = 99;
			}
			else if(Convert.ToInt32(e.NewValue) < -99)
			{
				e.NewValue = -99;
			}
		}

		#region Designercode
		/// <summary>
		/// Builds the grid. It is read-only as a whole, but the SCORE and ENABLE columns are made
		/// editable. Rows are sorted by name, ascending. The ID, PARAMS, TYPE and DESC columns are
		/// hidden and carry the values that saving and the parameters dialog need.
		/// </summary>
		private void InitializeComponent() 
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1_SpamHeaders));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colName = new Xceed.Grid.Column();
			this.colScore = new Xceed.Grid.Column();
			this.colOptions = new Xceed.Grid.Column();
			this.colEnable = new Xceed.Grid.Column();
			this.colID = new Xceed.Grid.Column();
			this.colParams = new Xceed.Grid.Column();
			this.colType = new Xceed.Grid.Column();
			this.colDesc = new Xceed.Grid.Column();
			this.rowItems = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.cellrowItemscolumn1 = new Xceed.Grid.DataCell();
			this.cellrowItemscolumn11 = new Xceed.Grid.DataCell();
			this.cellrowItemscolumn12 = new Xceed.Grid.DataCell();
			this.cellrowItemscolumn13 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column3 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
			this.valueRow1 = new Xceed.Grid.ValueRow();
			this.cellvalueRow1NAME1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1SCORE1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1OPTIONS1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1ENABLE = new Xceed.Grid.ValueCell();
			this.cellvalueRow1ID = new Xceed.Grid.ValueCell();
			this.cellvalueRow1PARAMS = new Xceed.Grid.ValueCell();
			this.cellvalueRow1TYPE = new Xceed.Grid.ValueCell();
			this.cellvalueRow1DESC = new Xceed.Grid.ValueCell();
			this.textRow2 = new Xceed.Grid.TextRow();
			this.textRow1 = new Xceed.Grid.TextRow();
			this.rowThreshold = new Xceed.Grid.ValueRow();
			this.cellvalueRow1NAME = new Xceed.Grid.ValueCell();
			this.cellvalueRow1SCORE = new Xceed.Grid.ValueCell();
			this.cellvalueRow1OPTIONS = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
			this.cellrowThresholdcolumn1 = new Xceed.Grid.ValueCell();
			this.cellrowThresholdcolumn11 = new Xceed.Grid.ValueCell();
			this.cellrowThresholdcolumn12 = new Xceed.Grid.ValueCell();
			this.cellrowThresholdcolumn13 = new Xceed.Grid.ValueCell();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.btnAdd = new System.Windows.Forms.Button();
			this.panel5 = new System.Windows.Forms.Panel();
			this.lblList = new System.Windows.Forms.Label();
			this.panelCaption.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowThreshold)).BeginInit();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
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
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colScore);
			this.gridItems.Columns.Add(this.colOptions);
			this.gridItems.Columns.Add(this.colEnable);
			this.gridItems.Columns.Add(this.colID);
			this.gridItems.Columns.Add(this.colParams);
			this.gridItems.Columns.Add(this.colType);
			this.gridItems.Columns.Add(this.colDesc);
			this.gridItems.DataRowTemplate = this.rowItems;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.FixedHeaderRows.Add(this.valueRow1);
			this.gridItems.FixedHeaderRows.Add(this.textRow2);
			this.gridItems.FooterRows.Add(this.textRow1);
			this.gridItems.FooterRows.Add(this.rowThreshold);
			this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.ReadOnly = true;
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.gridItems.SingleClickEdit = true;
			this.gridItems.Size = new System.Drawing.Size(480, 196);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colName});
			this.gridItems.TabIndex = 18;
			this.gridItems.SizeChanged += new System.EventHandler(this.gridItems_SizeChanged);
			// 
			// colName
			// 
			this.colName.CanBeGrouped = false;
			this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colName.VisibleIndex = 2;
			this.colName.Initialize("NAME", typeof(System.String));
			// 
			// colScore
			// 
			this.colScore.CanBeGrouped = false;
			this.colScore.CanBeSorted = false;
			this.colScore.ReadOnly = false;
			this.colScore.SortDirection = Xceed.Grid.SortDirection.None;
			this.colScore.VisibleIndex = 3;
			this.colScore.Width = 50;
			this.colScore.Initialize("SCORE", typeof(int));
			// 
			// colOptions
			// 
			this.colOptions.CanBeGrouped = false;
			this.colOptions.CanBeSorted = false;
			this.colOptions.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.colOptions.SortDirection = Xceed.Grid.SortDirection.None;
			this.colOptions.VisibleIndex = 4;
			this.colOptions.Width = 75;
			this.colOptions.Initialize("OPTIONS", typeof(System.String));
			// 
			// colEnable
			// 
			this.colEnable.CanBeGrouped = false;
			this.colEnable.CanBeSorted = false;
			this.colEnable.ReadOnly = false;
			this.colEnable.SortDirection = Xceed.Grid.SortDirection.None;
			this.colEnable.VisibleIndex = 1;
			this.colEnable.Width = 50;
			this.colEnable.Initialize("ENABLE", typeof(System.Boolean));
			// 
			// colID
			// 
			this.colID.SortDirection = Xceed.Grid.SortDirection.None;
			this.colID.Visible = false;
			this.colID.VisibleIndex = 0;
			this.colID.Width = 31;
			this.colID.Initialize("ID", typeof(int));
			// 
			// colParams
			// 
			this.colParams.SortDirection = Xceed.Grid.SortDirection.None;
			this.colParams.Visible = false;
			this.colParams.VisibleIndex = 5;
			this.colParams.Initialize("PARAMS", typeof(System.String));
			// 
			// colType
			// 
			this.colType.SortDirection = Xceed.Grid.SortDirection.None;
			this.colType.Visible = false;
			this.colType.VisibleIndex = 6;
			this.colType.Initialize("TYPE", typeof(int));
			// 
			// colDesc
			// 
			this.colDesc.Visible = false;
			this.colDesc.VisibleIndex = 7;
			this.colDesc.Initialize("DESC", typeof(System.String));
			// 
			// rowItems
			// 
			this.rowItems.Cells.Add(this.celldataRowTemplate1column1);
			this.rowItems.Cells.Add(this.celldataRowTemplate1column2);
			this.rowItems.Cells.Add(this.celldataRowTemplate1column3);
			this.rowItems.Cells.Add(this.celldataRowTemplate1column11);
			this.rowItems.Cells.Add(this.cellrowItemscolumn1);
			this.rowItems.Cells.Add(this.cellrowItemscolumn11);
			this.rowItems.Cells.Add(this.cellrowItemscolumn12);
			this.rowItems.Cells.Add(this.cellrowItemscolumn13);
			this.rowItems.Height = 17;
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.CanBeCurrent = false;
			this.celldataRowTemplate1column1.Initialize("NAME");
			// 
			// celldataRowTemplate1column2
			// 
			this.celldataRowTemplate1column2.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.celldataRowTemplate1column2_LeavingEdit);
			this.celldataRowTemplate1column2.Initialize("SCORE");
			// 
			// celldataRowTemplate1column3
			// 
			this.celldataRowTemplate1column3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.celldataRowTemplate1column3.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.celldataRowTemplate1column3.MouseEnter += new System.EventHandler(this.celldataRowTemplate1column3_MouseEnter);
			this.celldataRowTemplate1column3.Click += new System.EventHandler(this.celldataRowTemplate1column3_Click);
			this.celldataRowTemplate1column3.MouseLeave += new System.EventHandler(this.celldataRowTemplate1column3_MouseLeave);
			this.celldataRowTemplate1column3.Initialize("OPTIONS");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.Initialize("ENABLE");
			// 
			// cellrowItemscolumn1
			// 
			this.cellrowItemscolumn1.Initialize("ID");
			// 
			// cellrowItemscolumn11
			// 
			this.cellrowItemscolumn11.Initialize("PARAMS");
			// 
			// cellrowItemscolumn12
			// 
			this.cellrowItemscolumn12.Initialize("TYPE");
			// 
			// cellrowItemscolumn13
			// 
			this.cellrowItemscolumn13.Initialize("DESC");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column3);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column15);
			this.columnManagerRow1.Height = 16;
			this.columnManagerRow1.Visible = false;
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("NAME");
			// 
			// cellcolumnManagerRow1column2
			// 
			this.cellcolumnManagerRow1column2.Initialize("SCORE");
			// 
			// cellcolumnManagerRow1column3
			// 
			this.cellcolumnManagerRow1column3.Initialize("OPTIONS");
			// 
			// cellcolumnManagerRow1column11
			// 
			this.cellcolumnManagerRow1column11.Initialize("ENABLE");
			// 
			// cellcolumnManagerRow1column12
			// 
			this.cellcolumnManagerRow1column12.Initialize("ID");
			// 
			// cellcolumnManagerRow1column13
			// 
			this.cellcolumnManagerRow1column13.Initialize("PARAMS");
			// 
			// cellcolumnManagerRow1column14
			// 
			this.cellcolumnManagerRow1column14.Initialize("TYPE");
			// 
			// cellcolumnManagerRow1column15
			// 
			this.cellcolumnManagerRow1column15.Initialize("DESC");
			// 
			// valueRow1
			// 
			this.valueRow1.BackColor = System.Drawing.Color.LightGray;
			this.valueRow1.CanBeCurrent = false;
			this.valueRow1.Cells.Add(this.cellvalueRow1NAME1);
			this.valueRow1.Cells.Add(this.cellvalueRow1SCORE1);
			this.valueRow1.Cells.Add(this.cellvalueRow1OPTIONS1);
			this.valueRow1.Cells.Add(this.cellvalueRow1ENABLE);
			this.valueRow1.Cells.Add(this.cellvalueRow1ID);
			this.valueRow1.Cells.Add(this.cellvalueRow1PARAMS);
			this.valueRow1.Cells.Add(this.cellvalueRow1TYPE);
			this.valueRow1.Cells.Add(this.cellvalueRow1DESC);
			this.valueRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// 
			// cellvalueRow1NAME1
			// 
			this.cellvalueRow1NAME1.Value = "name";
			this.cellvalueRow1NAME1.Initialize("NAME");
			// 
			// cellvalueRow1SCORE1
			// 
			this.cellvalueRow1SCORE1.Value = "score";
			this.cellvalueRow1SCORE1.Initialize("SCORE");
			// 
			// cellvalueRow1OPTIONS1
			// 
			this.cellvalueRow1OPTIONS1.Value = "parameters";
			this.cellvalueRow1OPTIONS1.Initialize("OPTIONS");
			// 
			// cellvalueRow1ENABLE
			// 
			this.cellvalueRow1ENABLE.NullText = "enabled";
			this.cellvalueRow1ENABLE.Visible = false;
			this.cellvalueRow1ENABLE.Initialize("ENABLE");
			// 
			// cellvalueRow1ID
			// 
			this.cellvalueRow1ID.Initialize("ID");
			// 
			// cellvalueRow1PARAMS
			// 
			this.cellvalueRow1PARAMS.Initialize("PARAMS");
			// 
			// cellvalueRow1TYPE
			// 
			this.cellvalueRow1TYPE.Initialize("TYPE");
			// 
			// cellvalueRow1DESC
			// 
			this.cellvalueRow1DESC.Initialize("DESC");
			// 
			// textRow2
			// 
			this.textRow2.CanBeCurrent = false;
			this.textRow2.Height = 5;
			// 
			// textRow1
			// 
			this.textRow1.CanBeCurrent = false;
			this.textRow1.Height = 5;
			// 
			// rowThreshold
			// 
			this.rowThreshold.BackColor = System.Drawing.Color.LightGray;
			this.rowThreshold.Cells.Add(this.cellvalueRow1NAME);
			this.rowThreshold.Cells.Add(this.cellvalueRow1SCORE);
			this.rowThreshold.Cells.Add(this.cellvalueRow1OPTIONS);
			this.rowThreshold.Cells.Add(this.cellvalueRow1column1);
			this.rowThreshold.Cells.Add(this.cellrowThresholdcolumn1);
			this.rowThreshold.Cells.Add(this.cellrowThresholdcolumn11);
			this.rowThreshold.Cells.Add(this.cellrowThresholdcolumn12);
			this.rowThreshold.Cells.Add(this.cellrowThresholdcolumn13);
			this.rowThreshold.Height = 16;
			// 
			// cellvalueRow1NAME
			// 
			this.cellvalueRow1NAME.CanBeCurrent = false;
			this.cellvalueRow1NAME.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cellvalueRow1NAME.Value = "total threshold";
			this.cellvalueRow1NAME.Initialize("NAME");
			// 
			// cellvalueRow1SCORE
			// 
			this.cellvalueRow1SCORE.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cellvalueRow1SCORE.Value = "0";
			this.cellvalueRow1SCORE.Initialize("SCORE");
			// 
			// cellvalueRow1OPTIONS
			// 
			this.cellvalueRow1OPTIONS.CanBeCurrent = false;
			this.cellvalueRow1OPTIONS.Initialize("OPTIONS");
			// 
			// cellvalueRow1column1
			// 
			this.cellvalueRow1column1.CanBeCurrent = false;
			this.cellvalueRow1column1.Visible = false;
			this.cellvalueRow1column1.Initialize("ENABLE");
			// 
			// cellrowThresholdcolumn1
			// 
			this.cellrowThresholdcolumn1.Initialize("ID");
			// 
			// cellrowThresholdcolumn11
			// 
			this.cellrowThresholdcolumn11.Initialize("PARAMS");
			// 
			// cellrowThresholdcolumn12
			// 
			this.cellrowThresholdcolumn12.Initialize("TYPE");
			// 
			// cellrowThresholdcolumn13
			// 
			this.cellrowThresholdcolumn13.Initialize("DESC");
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.gridItems);
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 48);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(480, 220);
			this.panel3.TabIndex = 19;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.btnAdd);
			this.panel4.Controls.Add(this.panel5);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(0, 196);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(480, 24);
			this.panel4.TabIndex = 19;
			// 
			// btnAdd
			// 
			this.btnAdd.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAdd.Location = new System.Drawing.Point(360, 2);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(120, 22);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "add component...";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(480, 2);
			this.panel5.TabIndex = 0;
			// 
			// lblList
			// 
			this.lblList.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblList.Location = new System.Drawing.Point(0, 32);
			this.lblList.Name = "lblList";
			this.lblList.Size = new System.Drawing.Size(480, 16);
			this.lblList.TabIndex = 20;
			this.lblList.Text = "list:";
			// 
			// ucStep1_SpamHeaders
			// 
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.lblList);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep1_SpamHeaders";
			this.Size = new System.Drawing.Size(480, 268);
			this.panelCaption.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowThreshold)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
