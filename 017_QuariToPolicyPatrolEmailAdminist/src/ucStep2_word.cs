/*
 * Provides a wizard page and properties page for editing a filter's word list. Each grid row holds
 * a word, case-sensitivity, regex flag, score and multi-count flag, plus hidden columns REC_NO,
 * NEW_ROW, CHANGED_ROW and DEL_ROW. Init fills the page from the shared ItemDataList and
 * ValidateData writes it back; in properties mode, LoadPropertyData reads the filter from
 * PP4_FILTERS and its elements from PP4_FILTER_ELEMS first, and SavePropertyData writes them back.
 * The grid handlers maintain the hidden flags: typed rows become NEW_ROW, edited rows CHANGED_ROW,
 * and Delete-key rows DEL_ROW. SavePropertyData uses those flags to choose between deleting,
 * appending and updating each database record.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using CodeBase;
	using Xceed.SmartUI;
	using Xceed.SmartUI.Controls.ToolBar;
	using Xceed.Grid;
	using Xceed.Grid.Collections;
	using Xceed.Grid.Editors;

	/// <summary>
	/// Wizard step whose only state exchange with other steps goes through ItemDataList and
	/// PropertiesMode. GetNextStep and GetPrevStep build a fresh instance of each neighbouring
	/// step, so every visit starts with an empty grid that Init or LoadPropertyData refills.
	/// </summary>
	public class ucStep2_word : BaseUCWizard
	{
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.Panel panelOptions_Left;
		private System.Windows.Forms.Label lblApplyWhen;
		private System.Windows.Forms.RadioButton radioPartWord;
		private System.Windows.Forms.RadioButton radioWholeWord;
		private System.Windows.Forms.Label lblOptions;
		private System.Windows.Forms.CheckBox chkWordScore;
		private System.Windows.Forms.Panel panelWords;
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar tbMain;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolImport;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolExport;
		private System.Windows.Forms.Panel panelThreshold;
		private System.Windows.Forms.Label lblThreshold;
		private QuariTo.PolicyPatrol.UI.resNumericTextBox txtThreshold;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolPack;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep2;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep3;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolRegex;
		/// <summary>
		/// Word grid. Columns from REC_NO onward are hidden and hold the bookkeeping that
		/// SavePropertyData reads to decide what to do with each row.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.Column colWord;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		/// <summary>
		/// Header row where new words are typed. Its EditBegun, EndingEdit and EditEnded handlers
		/// add checkboxes, reject empty words and flag the committed row as new.
		/// </summary>
		private Xceed.Grid.InsertionRow insertionRow1;
		private Xceed.Grid.InsertionCell cellinsertionRow1FILE;
		private Xceed.Grid.Column colCase;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.InsertionCell cellinsertionRow1column1;
		private Xceed.Grid.Column colRegex;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.InsertionCell cellinsertionRow1column11;
		private Xceed.Grid.Column colScore;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.InsertionCell cellinsertionRow1column12;
		private Xceed.Grid.Column colMulti;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private Xceed.SmartUI.Controls.ToolBar.CheckTool toolAdvOptions;
		/// <summary>
		/// Hidden column holding the database record number of a loaded element, or 0 for a row
		/// that has no record yet.
		/// </summary>
		private Xceed.Grid.Column colRecNo;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
		private Xceed.Grid.InsertionCell cellinsertionRow1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column15;
		private Xceed.Grid.Column colNewRow;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column16;
		private Xceed.Grid.InsertionCell cellinsertionRow1column15;
		private Xceed.Grid.DataCell celldataRowTemplate1column16;
		private Xceed.Grid.Column ColChangedRow;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column17;
		private Xceed.Grid.InsertionCell cellinsertionRow1column16;
		private Xceed.Grid.DataCell celldataRowTemplate1column17;
		private Xceed.Grid.Column colDelRow;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column18;
		private Xceed.Grid.InsertionCell cellinsertionRow1column17;
		private Xceed.Grid.DataCell celldataRowTemplate1column18;
		/// <summary>
		/// MULTI cell of the insertion row. Insertion-cell field names are offset from their
		/// columns: cellinsertionRow1FILE holds WORD, column1 holds CASE, column11 REGEX, column12
		/// SCORE and column13 MULTI.
		/// </summary>
		private Xceed.Grid.InsertionCell cellinsertionRow1column13;

		public ucStep2_word()
		{
			try
			{
				InitializeComponent();

				// Restores the size saved for this control; Dispose saves it again with the
				// matching SaveControlSize call.
				Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Overwrites the designer texts with localized resource strings for labels, tool
				// tips and column titles.
				lblDesc.Text = Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_LBLDESC");
				lblApplyWhen.Text = Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_LBLAPPLYWHEN");
				radioPartWord.Text = Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_RADIOPARTWORD");
				radioWholeWord.Text = Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_RADIOWHOLEWORD");
				lblOptions.Text = Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_LBLOPTIONS");
				chkWordScore.Text = Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_CHKUSESCORE");
				lblThreshold.Text = Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_LBLTHRESHOLD");

				toolImport.ToolTipText = Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_BTNIMPORT");
				toolExport.ToolTipText = Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_BTNEXPORT");
				toolPack.ToolTipText = Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_BTNPACK");
				toolRegex.ToolTipText = Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_BTNREGEX");
				toolAdvOptions.ToolTipText = Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_BTNADVOPTIONS");

				colWord.Title = Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_COLWORD");
				colCase.Title = Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_COLCASESENS");
				colRegex.Title = Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_COLREGEX");
				colScore.Title = Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_COLSCORE");
				colMulti.Title = Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_COLCOUNTMULTI");

				// Clears the viewer and editor of the CASE, REGEX and MULTI insertion cells so the
				// idle insertion row shows blanks. insertionRow1_EditBegun attaches checkboxes
				// only while a new row is being typed, and insertionRow1_EditEnded removes them
				// again.
				this.cellinsertionRow1column1.CellViewer = null;
				this.cellinsertionRow1column1.CellEditor = null;
				this.cellinsertionRow1column11.CellViewer = null;
				this.cellinsertionRow1column11.CellEditor = null;
				this.cellinsertionRow1column13.CellViewer = null;
				this.cellinsertionRow1column13.CellEditor = null;
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex);
				frmEx.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					// Layout is saved while the control still has its final size, before the
					// components and base are disposed.
					Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if (components != null)
						components.Dispose();
				}

				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx =new Utils.frmException(ex, Folder.Component);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// Scoring on or off shows or hides the SCORE and MULTI columns and enables the threshold
		/// panel. Hiding the columns does not clear their values, so they are still saved.
		/// </summary>
		private void chkWordScore_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				colScore.Visible = chkWordScore.Checked;
				colMulti.Visible = chkWordScore.Checked;
				panelThreshold.Enabled = chkWordScore.Checked;
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex, Folder.Component);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// Decides whether a typed insertion row becomes a data row. A null or empty WORD cancels
		/// the commit, so no blank row is added. Otherwise, unset options get defaults and the row
		/// is flagged as new.
		/// </summary>
		private void insertionRow1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if (sender is InsertionRow)
				{
					InsertionRow ir = (InsertionRow)sender;
					if (ir.Cells["WORD"].Value == null)
					{
						// Cancelling keeps the text in the insertion row instead of adding a row.
						e.Cancel = true;
					}
					else if (ir.Cells["WORD"].Value.ToString().Length == 0)
					{
						e.Cancel = true;
					}
					else
					{
                        // Defaults here mirror gridItems_AddingDataRow so the (bool) casts in
                        // ValidateData and SavePropertyData always find a value.
                        if (ir.Cells["CASE"].Value == null)
                        {
                            ir.Cells["CASE"].Value = false;
                        }
                        if (ir.Cells["REGEX"].Value == null)
                        {
                            ir.Cells["REGEX"].Value = false;
                        }
                        if (ir.Cells["SCORE"].Value == null)
                        {
                            ir.Cells["SCORE"].Value = 0;
                        }
                        if (ir.Cells["MULTI"].Value == null)
                        {
                            ir.Cells["MULTI"].Value = false;
                        }
						// REC_NO 0 means no database record exists. With NEW_ROW true,
						// SavePropertyData appends the row instead of moving to a record, and
						// DEL_ROW false keeps it from being skipped as deleted.
						ir.Cells["REC_NO"].Value = 0;
						ir.Cells["NEW_ROW"].Value = true;
						ir.Cells["CHANGED_ROW"].Value = true;
						ir.Cells["DEL_ROW"].Value = false;
					}
				}
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex, Folder.Component);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// The Delete key marks rows instead of removing them, so SavePropertyData can still find
		/// their REC_NO and delete the database record. Rows deleted before they were ever saved
		/// are simply not written.
		/// </summary>
		private void gridItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyData == Keys.Delete)
				{
					// While a new word is being typed, Delete is left to the text editor and no
					// rows are marked.
					if (!insertionRow1.IsBeingEdited)
					{
						if (gridItems.SelectedRows.Count > 0)
						{
							foreach (DataRow row in gridItems.SelectedRows)
							{
								// A marked row is made read-only and drawn struck-through, and it
								// stays in the grid until the data is saved.
								row.ReadOnly = true;
                                row.Font = new Font(row.Font, FontStyle.Strikeout);
								row.Cells["DEL_ROW"].Value = true;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex, Folder.Component);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// While the insertion row is being edited, the CASE, REGEX and MULTI cells get checkbox
		/// viewers and editors and start as false. The same three cells are reset when editing
		/// ends.
		/// </summary>
		private void insertionRow1_EditBegun(object sender, System.EventArgs e)
		{
			try
			{
				if (sender is InsertionRow)
				{
					// add checkboxes
					InsertionRow insPane = (InsertionRow)sender;

					insPane.Cells["CASE"].Value = false;
					insPane.Cells["CASE"].CellViewer = new GridCheckBox();
					insPane.Cells["CASE"].CellEditor = new GridCheckBox();

					insPane.Cells["REGEX"].Value = false;
					insPane.Cells["REGEX"].CellViewer = new GridCheckBox();
					insPane.Cells["REGEX"].CellEditor = new GridCheckBox();
					
					insPane.Cells["MULTI"].Value = false;
					insPane.Cells["MULTI"].CellViewer = new GridCheckBox();
					insPane.Cells["MULTI"].CellEditor = new GridCheckBox();
				}
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex, Folder.Component);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// Undoes the checkbox setup from insertionRow1_EditBegun so the idle insertion row renders
		/// blank, as set up in the constructor.
		/// </summary>
		private void insertionRow1_EditEnded(object sender, System.EventArgs e)
		{
			try
			{
				// remove checkboxes
				InsertionRow insPane = (InsertionRow)sender;
				insPane.Cells["CASE"].CellViewer = null;
				insPane.Cells["CASE"].CellEditor = null;
				insPane.Cells["REGEX"].CellViewer = null;
				insPane.Cells["REGEX"].CellEditor = null;
				insPane.Cells["MULTI"].CellViewer = null;
				insPane.Cells["MULTI"].CellEditor = null;
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex, Folder.Component);
				frmEx.ShowDialog();
			}
		}

        /// <summary>
        /// Every row added to the grid, whether typed, loaded or copied, gets non-null WORD, CASE,
        /// REGEX, SCORE and MULTI values. For example, a row added with only WORD set ends up with
        /// CASE false, REGEX false, SCORE 0 and MULTI false.
        /// </summary>
        private void gridItems_AddingDataRow(object sender, AddingDataRowEventArgs e)
        {
            DataRow dr = e.DataRow;
            if (dr.Cells["WORD"].Value == null)
            {
                dr.Cells["WORD"].Value = "";
            }
            if (dr.Cells["CASE"].Value == null)
            {
                dr.Cells["CASE"].Value = false;
            }
            if (dr.Cells["REGEX"].Value == null)
            {
                dr.Cells["REGEX"].Value = false;
            }
            if (dr.Cells["SCORE"].Value == null)
            {
                dr.Cells["SCORE"].Value = 0;
            }
            if (dr.Cells["MULTI"].Value == null)
            {
                dr.Cells["MULTI"].Value = false;
            }
        }

        /// <summary>
        /// Any data row that finishes an edit is flagged CHANGED_ROW. SavePropertyData rewrites
        /// such a row only when it also has REC_NO above 0, and a new row is appended instead.
        /// </summary>
        private void dataRowTemplate1_EndingEdit(object sender, CancelEventArgs e)
        {
            if (sender is DataRow)
            {
                ((DataRow)sender).Cells["CHANGED_ROW"].Value = true;
            }
        }

		#region " BaseUCWizard "
		/// <summary>
		/// Reports this page as step 2 of 3 with Back and Next enabled. The form caption is built
		/// from the two numbers passed as the strings "2" and "3", and the page controls are then
		/// filled from ItemDataList.
		/// </summary>
		public override void Init( out string FormCaption,
									out string WizardCaption,
									out System.Drawing.Image CaptionImage,
									out int StepIndex,
									out int StepCount,
									out bool EnableBack,
									out bool EnableNext)
		{
			StepIndex = 2;	// starts with 1
			StepCount = 3;
			EnableBack = true;
			EnableNext = true;
			CaptionImage = picCaption.Image;

			FormCaption = Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_CAPTION", StepIndex.ToString() , StepCount.ToString());
			WizardCaption = Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_CAPTION");
			try
			{
				// load data into form
				if (ItemDataList.ValueExists("WORDS") && (PropertiesMode == false))		// only set grid when not in PropertiesMode
				{
					// Outside properties mode, WORDS holds the rows stored by an earlier
					// ValidateData on another instance. They are copied cell by cell by FieldName
					// into new rows, which carries the hidden flags along. In properties mode,
					// LoadPropertyData has already added the rows to this grid, so copying them
					// would duplicate them.
					foreach (DataRow dr in (DataRowList)ItemDataList.GetItemValue("WORDS"))
					{
						DataRow dr1 = gridItems.DataRows.AddNew();
						foreach(Cell cell in dr.Cells)
						{
							dr1.Cells[cell.FieldName].Value = cell.Value;
						}
						// Each copied row is committed before the next is added.
						dr1.EndEdit();
					}
				}

				// set radio buttons
				if (ItemDataList.GetItemValueBool("WHOLEWORD", true) == true)
				{
					// WHOLEWORD defaults to true when absent, and so does USESCORE on the
					// following check box.
					radioWholeWord.Checked = true;
				}
				else
				{
					radioPartWord.Checked = true;
				}

				// set checkbox
				chkWordScore.Checked = ItemDataList.GetItemValueBool("USESCORE", true);

				// set textbox
				if (ItemDataList.GetItemValue("THRESHOLD") != null)
				{
					// Threshold text stays at the designer value "0" unless ItemDataList holds a
					// value.
					txtThreshold.Text = ItemDataList.GetItemValueStr("THRESHOLD");
				}

                // load advanced display property
                toolAdvOptions.Checked = (Utils.DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase,"SYS_FILTERS_SHOW_ADV",0).Equals(1));

                // set corresponding visuals
                toolRegex.Enabled = toolAdvOptions.Checked;
                // Advanced display comes from system parameter SYS_FILTERS_SHOW_ADV (1 means on,
                // default 0). The regex tool and REGEX column follow it, and ValidateData writes
                // the current state back.
                colRegex.Visible = toolAdvOptions.Checked;

				if (PropertiesMode)
				{
					// As a properties page, the wizard caption panel is hidden.
					panelCaption.Visible = false;
				}
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex, Folder.Component);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// Stores the page's values, then checks them; false keeps the user on the page. The
		/// insertion row is ended first so a half-typed word is either committed through
		/// insertionRow1_EndingEdit or discarded before WORDS is stored. The values are stored
		/// before the checks, so ItemDataList already holds them even when false is returned.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
                // save advanced display property
                Utils.DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_FILTERS_SHOW_ADV",(toolAdvOptions.Checked ? 1 : 0));

                // end editing the grid
                if (insertionRow1.IsBeingEdited)
                {
                    insertionRow1.EndEdit();
                }

                // save data
                ItemDataList.UpdateItem("WHOLEWORD", radioWholeWord.Checked);
                ItemDataList.UpdateItem("USESCORE", chkWordScore.Checked);
                ItemDataList.UpdateItem("WORDS", gridItems.DataRows);
                ItemDataList.UpdateItem("THRESHOLD", txtThreshold.Text);

                // validate
                if ((gridItems.DataRows.Count == 0) && (ShowMessages))
                {
                    // An empty word list is allowed only after the user confirms; answering No
                    // returns false.
                    if (MessageBox.Show(this,
                        Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_VALIDATION_NOWORDSPECIFIED"),
                        Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        return false;
                    }
                }

                // check for regexes/wildcards -> make sure that our regex is valid
                bool wildcardWarningShown = false;
                // Every grid row is checked, including rows marked DEL_ROW.
                foreach (DataRow dr in gridItems.DataRows)
                {
                    // check special regular expression input
                    if ((bool)dr.Cells["REGEX"].Value == true)
                    {
                        // Regex rows are compiled with the .NET Regex class only to test the
                        // pattern. The first pattern that fails to parse ends validation with
                        // false, and its message is shown only when ShowMessages is set.
                        System.Text.RegularExpressions.Regex dummyRegex;
                        try
                        {
                            dummyRegex = new System.Text.RegularExpressions.Regex(dr.Cells["WORD"].Value.ToString());
                        }
                        catch (Exception ex)
                        {
                            if (ShowMessages)
                            {
                                MessageBox.Show(this,
                                    Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_VALIDATION_INVALIDREGEXMASK",dr.Cells["WORD"].Value.ToString(),ex.Message),
                                    Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                            }
                            return false;
                        }
                    }
                    else if (Utils.MiscUtils.CountOccurances(dr.Cells["WORD"].Value.ToString(),'*') > 1)
                    {
                        // check wildcard input
                        if ((ShowMessages) && (!wildcardWarningShown))
                        {
                            // A non-regex word with more than one '*', such as "*bad*" (two), asks
                            // once for confirmation. After a Yes, wildcardWarningShown suppresses
                            // the question for later rows in the same call.
                            if (MessageBox.Show(this,
                                Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_VALIDATION_CONFIRMWILDCARDWORD",dr.Cells["WORD"].Value.ToString()),
                                Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Warning) == DialogResult.No)
                            {
                                return false;
                            }
                            else
                            {
                                wildcardWarningShown = true;
                            }
                        }
                    }
                }
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex, Folder.Component);
				frmEx.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// Each call creates a new next step; data reaches it only through ItemDataList.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				return new ucStep3();
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex, Folder.Component);
				frmEx.ShowDialog();
			}
			return null;
		}

		/// <summary>
		/// Each call creates a new previous step, like GetNextStep.
		/// </summary>
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				return new ucStep1();
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex, Folder.Component);
				frmEx.ShowDialog();
			}
			return null;
		}

		/// <summary>
		/// Loads an existing filter for the properties page. First it reads the PP4_FILTERS record
		/// whose FLT_ID matches, then every non-deleted PP4_FILTER_ELEMS record with that FLT_ID
		/// into the grid, then it publishes everything to ItemDataList. Returns false when a table
		/// cannot be opened or the filter record is missing.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			try
			{
                Utils.ProgressFormEx progress = new Utils.ProgressFormEx(Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"),false);
				string Name = "";
				string Descr = "";
				bool OnlyWhole = false;
				bool UseScore = false;
				int Threshold = 0;
				string C_date = "";
				string C_user = "";
				string LM_date = "";
				string LM_user = "";
				int filterId;
				// TryParse leaves filterId at 0 when ItemIdentifier is not an integer, while PKID
				// is stored later with Convert.ToInt32(ItemIdentifier).
				int.TryParse(ItemIdentifier, out filterId);

				// open filter
				Data4 fd4 = new Data4(Folder.Component.Computer.Codebase, "PP4_FILTERS");
				// After opening the table, a non-zero errorCode on the shared Codebase means the
				// open failed.
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					Utils.frmDataError frmDbEx = new Utils.frmDataError(Folder.Component.Computer.Codebase);
					frmDbEx.ShowDialog();
					frmDbEx.Dispose();
					return false;
				}
				Field4 fldFlt_Id = new Field4(fd4, "FLT_ID");
				Field4 fldName = new Field4(fd4, "NAME");
				Field4 fldDesc = new Field4(fd4, "DESC");
				Field4 fldOnlyWhole = new Field4(fd4, "WHOLE_WORD");
				Field4 fldUseScore = new Field4(fd4, "USE_SCORE");
				Field4 fldThreshold = new Field4(fd4, "THRESHOLD");
				Field4 fldC_date = new Field4(fd4, "C_DATE");
				Field4 fldC_user = new Field4(fd4, "C_USER");
				Field4 fldLM_date = new Field4(fd4, "LM_DATE");
				Field4 fldLM_user = new Field4(fd4, "LM_USER");
				Relate4set rset = new Relate4set(fd4);
				// The query string has the form "FLT_ID=42". top() moves to the first match, and
				// eof() returning 0 means a record was found.
				rset.querySet("FLT_ID=" + filterId.ToString());
				rset.top();
				if (rset.eof() == 0)
				{
					Name = fldName.str();
					Descr = fldDesc.str();
					// Flags are stored as integers, and only the value 1 reads as true.
					OnlyWhole = (fldOnlyWhole.getInt() == 1);
					UseScore = (fldUseScore.getInt() == 1);
					Threshold = fldThreshold.getInt();
					C_date = fldC_date.str();
					C_user = fldC_user.str();
					LM_date = fldLM_date.str();
					LM_user = fldLM_user.str();
				}
				else
				{
                    progress.CloseIt();
					MessageBox.Show(this,
						Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_READING","Failed to read template entry"),
						Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					return false;
				}
				rset.free();
				fd4.close();

				// fill words
				Data4 fel4 = new Data4(Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					Utils.frmDataError frmDbEx = new Utils.frmDataError(Folder.Component.Computer.Codebase);
					frmDbEx.ShowDialog();
					frmDbEx.Dispose();
					return false;
				}
				Field4 fldFelFlt_Id = new Field4(fel4, "FLT_ID");
				Field4 fldFelData = new Field4(fel4, "DATA");
				Field4 fldFelIsRegel = new Field4(fel4, "IS_REGEX");
				Field4 fldFelHasWld = new Field4(fel4, "HAS_WLDCRD");
				Field4 fldFelCaseSens = new Field4(fel4, "CASE_SENS");
				Field4 fldFelMultiCnt = new Field4(fel4, "MULTI_CNT");
				Field4 fldFelScore = new Field4(fel4, "SCORE");
				rset = new Relate4set(fel4);
				rset.querySet("FLT_ID=" + filterId.ToString());
				rset.top();
				while (rset.eof() == 0)
				{
					// Records marked deleted, such as those removed by SavePropertyData's
					// deleteRec, can still be reached and are skipped here.
					if (fel4.deleted() == 0)
					{
                        DataRow dr = gridItems.DataRows.AddNew();
                        dr.Cells["WORD"].Value = fldFelData.str();
						dr.Cells["CASE"].Value = (fldFelCaseSens.getInt() == 1);
						dr.Cells["MULTI"].Value = (fldFelMultiCnt.getInt() == 1);
						dr.Cells["REGEX"].Value = (fldFelIsRegel.getInt() == 1);
						dr.Cells["SCORE"].Value = fldFelScore.getInt();
                        // The physical record number is kept so SavePropertyData can go() straight
                        // back to this record to update or delete it. All three change flags start
                        // false, so an untouched row is not written again.
                        dr.Cells["REC_NO"].Value = fel4.recNo();
                        dr.Cells["NEW_ROW"].Value = false;
                        dr.Cells["CHANGED_ROW"].Value = false;
                        dr.Cells["DEL_ROW"].Value = false;
                        dr.EndEdit();
					}
					rset.skip(1);
				}
				rset.free();
				fel4.close();
				
				// save words
				ItemDataList.UpdateItem("PKID", System.Convert.ToInt32(ItemIdentifier));
				ItemDataList.UpdateItem("NAME", Name);
				ItemDataList.UpdateItem("DESC", Descr);
				ItemDataList.UpdateItem("WHOLEWORD", OnlyWhole);
				ItemDataList.UpdateItem("USESCORE", UseScore);
				ItemDataList.UpdateItem("THRESHOLD", Threshold);
				ItemDataList.UpdateItem("C_DATE", C_date);
				ItemDataList.UpdateItem("C_USER", C_user);
				ItemDataList.UpdateItem("LM_DATE", LM_date);
				ItemDataList.UpdateItem("LM_USER", LM_user);
				// WORDS is set to this grid's row collection, which is why Init does not copy rows
				// in properties mode.
				ItemDataList.UpdateItem("WORDS", gridItems.DataRows);
                progress.CloseIt();
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex, Folder.Component);
				frmEx.ShowDialog();
			}
			return true;
		}

        /// <summary>
        /// Writes the properties back in two passes. First it updates the PP4_FILTERS record for
        /// PKID (NAME is not written). Then it applies each grid row to PP4_FILTER_ELEMS according
        /// to its hidden flags. Returns false on an open error, a missing filter record or any
        /// exception.
        /// </summary>
        public override bool SavePropertyData()
        {
            try
            {
                Utils.ProgressFormEx progress = new Utils.ProgressFormEx(FindForm(),Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"),false);
                // save filter main part to db
                Data4 fd4 = new Data4(Folder.Component.Computer.Codebase, "PP4_FILTERS");
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    Utils.frmDataError frmDbEx = new Utils.frmDataError(Folder.Component.Computer.Codebase);
                    frmDbEx.ShowDialog();
                    frmDbEx.Dispose();
                    return false;
                }
                Field4 fldDesc = new Field4(fd4, "DESC");   
                Field4 fldOnlyWhole = new Field4(fd4, "WHOLE_WORD");
                Field4 fldUseScore = new Field4(fd4, "USE_SCORE");
                Field4 fldThreshold = new Field4(fd4, "THRESHOLD");
                Field4 fldLM_date = new Field4(fd4, "LM_DATE");
                Field4 fldLM_user = new Field4(fd4, "LM_USER");
                Relate4set rset = new Relate4set(fd4);
                rset.querySet("FLT_ID=" + ItemDataList.GetItemValueStr("PKID",""));
                rset.top();
                if (rset.eof() == 0)
                {
                    // The table is locked for the field assignments and unlocked after. DESC is
                    // written with two trailing NUL characters and LM_DATE as a 14-digit
                    // yyyyMMddHHmmss string plus one NUL.
                    fd4.lockAll();
                    fldDesc.assignUnicode(ItemDataList.GetItemValueStr("DESC","") + "\0\0");
                    fldLM_date.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    fldLM_user.assignUnicode(Folder.Component.Computer.User.Username);
                    fldOnlyWhole.assignInt(ItemDataList.GetItemValueBool("WHOLEWORD",true) ? 1 : 0);
                    fldUseScore.assignInt(ItemDataList.GetItemValueBool("USESCORE",true) ? 1 : 0);
                    fldThreshold.assignInt(ItemDataList.GetItemValueInt("THRESHOLD",0));
                    fd4.unlock();
                }
                else
                {
                    progress.CloseIt();
                    MessageBox.Show(this,
                        Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING","Failed to write template entry"),
                        Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return false;
                }
                rset.free();
                fd4.close();

                // save filter words
                Data4 fel4 = new Data4(Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS");
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    Utils.frmDataError frmDbEx = new Utils.frmDataError(Folder.Component.Computer.Codebase);
                    frmDbEx.ShowDialog();
                    frmDbEx.Dispose();
                    return false;
                }
                Field4 fldFelFlt_Id = new Field4(fel4, "FLT_ID");
                Field4 fldFelData = new Field4(fel4, "DATA");
                Field4 fldFelDataHash = new Field4(fel4, "DATA_HASH");
                Field4 fldFelDataHash2 = new Field4(fel4, "DATA_HASH2");
                Field4 fldFelAltHash = new Field4(fel4, "ALT_HASH");
                Field4 fldFelAltHash2 = new Field4(fel4, "ALT_HASH2");
                Field4 fldFelDataRegex = new Field4(fel4, "DATA_REGEX");
                Field4 fldFelIsRegel = new Field4(fel4, "IS_REGEX");
                Field4 fldFelHasWld = new Field4(fel4, "HAS_WLDCRD");
                Field4 fldFelCaseSens = new Field4(fel4, "CASE_SENS");
                Field4 fldFelMultiCnt = new Field4(fel4, "MULTI_CNT");
                Field4 fldFelScore = new Field4(fel4, "SCORE");
                if (ItemDataList.ValueExists("WORDS"))
                {
                    // The progress bar counts every row, and StepStatus runs once per row even
                    // when the row is skipped.
                    progress.ShowStatus(((DataRowList)ItemDataList.GetItemValue("WORDS")).Count);
                    fel4.lockAll();
                    foreach (DataRow dr in (DataRowList)ItemDataList.GetItemValue("WORDS"))
                    {
                        // ignore new rows without a value
                        if (dr.Cells["WORD"].Value != null)
                        {
                            if (dr.Cells["WORD"].Value.ToString().Length > 0)
                            {
                                string lowercaseValue = dr.Cells["WORD"].Value.ToString().ToLower();
                                // delete rows
                                if ((bool)dr.Cells["DEL_ROW"].Value == true)
                                {
                                    if (System.Convert.ToInt32(dr.Cells["REC_NO"].Value) > 0)
                                    {
                                        fel4.go(System.Convert.ToInt32(dr.Cells["REC_NO"].Value));
                                        fel4.deleteRec();
                                    }
                                }
                                // insert new rows
                                else if ((bool)dr.Cells["NEW_ROW"].Value == true)
                                {
                                    // blank() clears the new record before the fields are
                                    // assigned, and append() writes it. FLT_ID comes from PKID,
                                    // defaulting to 0.
                                    fel4.appendStart();
                                        fel4.blank();
                                        fldFelFlt_Id.assignInt(ItemDataList.GetItemValueInt("PKID",0));
                                        fldFelData.assignUnicode(dr.Cells["WORD"].Value.ToString());
                                        // DATA_HASH and DATA_HASH2 hold String.GetHashCode of the
                                        // word and of its lowercase form. ALT_HASH and ALT_HASH2
                                        // hold the two GetAltHashCode results with a NUL appended.
                                        fldFelDataHash.assignInt(dr.Cells["WORD"].Value.ToString().GetHashCode());
                                        fldFelDataHash2.assignInt(dr.Cells["WORD"].Value.ToString().ToLower().GetHashCode());
                                        fldFelAltHash.assign(Utils.MiscUtils.GetAltHashCode(dr.Cells["WORD"].Value.ToString()) + "\0");
                                        fldFelAltHash2.assign(Utils.MiscUtils.GetAltHashCode(lowercaseValue) + "\0");
                                        fldFelCaseSens.assignInt(((bool)dr.Cells["CASE"].Value == true) ? 1 : 0);
                                        fldFelMultiCnt.assignInt(((bool)dr.Cells["MULTI"].Value == true) ? 1 : 0);
                                        fldFelIsRegel.assignInt(((bool)dr.Cells["REGEX"].Value == true) ? 1 : 0);
                                        // DATA_REGEX has three cases. A regex row stores the word
                                        // itself with HAS_WLDCRD 0. A wildcard word stores
                                        // CreateRegexMask's output with HAS_WLDCRD 1. Any other
                                        // word stores an empty string.
                                        if ((bool)dr.Cells["REGEX"].Value == true)
                                        {
                                            fldFelHasWld.assignInt(0);
                                            fldFelDataRegex.assignUnicode(dr.Cells["WORD"].Value.ToString());
                                        }
                                        else
                                        {
                                            bool wld1 = Utils.MiscUtils.StringHasWildcard(dr.Cells["WORD"].Value.ToString());
                                            fldFelHasWld.assignInt((wld1 == true) ? 1 : 0);
                                            if (wld1)
                                            {
                                                string rx1 = Utils.MiscUtils.CreateRegexMask(dr.Cells["WORD"].Value.ToString());
                                                fldFelDataRegex.assignUnicode(rx1);
                                            }
                                            else
                                            {
                                                fldFelDataRegex.assignUnicode("");
                                            }
                                        }
                                        fldFelScore.assignInt(System.Convert.ToInt32(dr.Cells["SCORE"].Value));
                                    fel4.append();
                                }
                                // update changed rows
                                else if (((bool)dr.Cells["CHANGED_ROW"].Value == true) && (System.Convert.ToInt32(dr.Cells["REC_NO"].Value) > 0))
                                {
                                    // A changed row that has a record is rewritten in place after
                                    // moving to its REC_NO, with the same field rules as an
                                    // append.
                                    fel4.go(System.Convert.ToInt32(dr.Cells["REC_NO"].Value));
                                    fldFelData.assignUnicode(dr.Cells["WORD"].Value.ToString());
                                    fldFelDataHash.assignInt(dr.Cells["WORD"].Value.ToString().GetHashCode());
                                    fldFelDataHash2.assignInt(dr.Cells["WORD"].Value.ToString().ToLower().GetHashCode());
                                    fldFelAltHash.assign(Utils.MiscUtils.GetAltHashCode(dr.Cells["WORD"].Value.ToString()) + "\0");
                                    fldFelAltHash2.assign(Utils.MiscUtils.GetAltHashCode(lowercaseValue) + "\0");
                                    fldFelCaseSens.assignInt(((bool)dr.Cells["CASE"].Value == true) ? 1 : 0);
                                    fldFelMultiCnt.assignInt(((bool)dr.Cells["MULTI"].Value == true) ? 1 : 0);
                                    fldFelIsRegel.assignInt(((bool)dr.Cells["REGEX"].Value == true) ? 1 : 0);
                                    if ((bool)dr.Cells["REGEX"].Value == true)
                                    {
                                        fldFelHasWld.assignInt(0);
                                        fldFelDataRegex.assignUnicode(dr.Cells["WORD"].Value.ToString());
                                    }
                                    else
                                    {
                                        bool wld2 = Utils.MiscUtils.StringHasWildcard(dr.Cells["WORD"].Value.ToString());
                                        fldFelHasWld.assignInt((wld2 == true) ? 1 : 0);
                                        if (wld2)
                                        {
                                            string rx2 = Utils.MiscUtils.CreateRegexMask(dr.Cells["WORD"].Value.ToString());
                                            fldFelDataRegex.assignUnicode(rx2);
                                        }
                                        else
                                        {
                                            fldFelDataRegex.assignUnicode("");
                                        }
                                    }
                                    fldFelScore.assignInt(System.Convert.ToInt32(dr.Cells["SCORE"].Value));
                                }
                            }
                            // delete rows with empty lines, if relation is set
                            else if (System.Convert.ToInt32(dr.Cells["REC_NO"].Value) > 0)
                            {
                                fel4.go(System.Convert.ToInt32(dr.Cells["REC_NO"].Value));
                                fel4.deleteRec();
                            }
                        }
                        progress.StepStatus();
                    }
                    fel4.unlock();
                }
                fel4.close();

                progress.CloseIt();
            }
            catch (Exception ex)
            {
                Utils.frmException frmEx = new Utils.frmException(ex, Folder.Component);
                frmEx.ShowDialog();
                return false;
            }
            return true;
        }
		#endregion

		#region "Toolstrip Evebts"
		/// <summary>
		/// Commits any word being typed, then lets ImportExport add words from a file into the grid
		/// rows. The update is wrapped in BeginInit/EndInit, and FindForm() is the dialog owner.
		/// </summary>
		private void toolImport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// end editing the grid
				if (insertionRow1.IsBeingEdited)
				{
					insertionRow1.EndEdit();
				}

				// import from file
				gridItems.BeginInit();
				ImportExport.ImportWordsFromFile(FindForm(), gridItems.DataRows);
				gridItems.EndInit();
				gridItems.Width +=1;
				Focus();
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex, Folder.Component);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// Commits any word being typed so it is included, then exports the grid rows through
		/// ImportExport.
		/// </summary>
		private void toolExport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// end editing the grid
				if (insertionRow1.IsBeingEdited)
				{
					insertionRow1.EndEdit();
				}

				// export to file
				ImportExport.ExportWordsToFile(FindForm(), gridItems.DataRows);
				Focus();
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex, Folder.Component);
				frmEx.ShowDialog();
			}
		}
			
		/// <summary>
		/// Commits any word being typed, then passes the grid rows to ImportExport.PackWords inside
		/// BeginInit/EndInit, as the import does.
		/// </summary>
		private void toolPack_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// end editing the grid
				if (insertionRow1.IsBeingEdited)
				{
					insertionRow1.EndEdit();
				}

				// pack words
				gridItems.BeginInit();
				ImportExport.PackWords(FindForm(), gridItems.DataRows);
				gridItems.EndInit();
				gridItems.Width +=1;
				Focus();
			}
			catch (Exception ex)
			{
				Utils.frmException frmEx = new Utils.frmException(ex, Folder.Component);
				frmEx.ShowDialog();
			}
		}

        /// <summary>
        /// The check tool's state enables the regex tool and shows the REGEX column. Hiding the
        /// column keeps existing REGEX values, and ValidateData persists the state.
        /// </summary>
        private void toolAdvOptions_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            toolRegex.Enabled = toolAdvOptions.Checked;
            colRegex.Visible = toolAdvOptions.Checked;
        }

        /// <summary>
        /// Opens the regex dialog modally and disposes it afterwards; nothing from the dialog is
        /// read back into the grid.
        /// </summary>
        private void tolRegex_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                frmRegexAuthor frm = new frmRegexAuthor();
                frm.ShowDialog();
                frm.Dispose();
            }
            catch (Exception ex)
            {
                Utils.frmException frmEx = new Utils.frmException(ex, Folder.Component);
                frmEx.ShowDialog();
            }
        }
		#endregion

		#region Component Designer generated code
        /// <summary>
        /// Builds the layout. The caption, options and words panels are stacked from the top, the
        /// grid has nine columns (the last four hidden), rows alternate white and grey styles,
        /// single-click editing is on, and the handlers used above are attached. Label texts set
        /// here are replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_word));
            this.panelCaption = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelOptions = new System.Windows.Forms.Panel();
            this.panelThreshold = new System.Windows.Forms.Panel();
            this.txtThreshold = new QuariTo.PolicyPatrol.UI.resNumericTextBox(this.components);
            this.lblThreshold = new System.Windows.Forms.Label();
            this.chkWordScore = new System.Windows.Forms.CheckBox();
            this.lblOptions = new System.Windows.Forms.Label();
            this.panelOptions_Left = new System.Windows.Forms.Panel();
            this.radioPartWord = new System.Windows.Forms.RadioButton();
            this.radioWholeWord = new System.Windows.Forms.RadioButton();
            this.lblApplyWhen = new System.Windows.Forms.Label();
            this.panelWords = new System.Windows.Forms.Panel();
            this.gridItems = new Xceed.Grid.GridControl();
            this.colWord = new Xceed.Grid.Column();
            this.colCase = new Xceed.Grid.Column();
            this.colRegex = new Xceed.Grid.Column();
            this.colScore = new Xceed.Grid.Column();
            this.colMulti = new Xceed.Grid.Column();
            this.colRecNo = new Xceed.Grid.Column();
            this.colNewRow = new Xceed.Grid.Column();
            this.ColChangedRow = new Xceed.Grid.Column();
            this.colDelRow = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column15 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column16 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column17 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column18 = new Xceed.Grid.DataCell();
            this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
            this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column16 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column17 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column18 = new Xceed.Grid.ColumnManagerCell();
            this.insertionRow1 = new Xceed.Grid.InsertionRow();
            this.cellinsertionRow1FILE = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column1 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column11 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column12 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column13 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column14 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column15 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column16 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column17 = new Xceed.Grid.InsertionCell();
            this.tbMain = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.toolImport = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolExport = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolSep2 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.toolPack = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolSep3 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.toolAdvOptions = new Xceed.SmartUI.Controls.ToolBar.CheckTool();
            this.toolRegex = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.panelCaption.SuspendLayout();
            this.panelOptions.SuspendLayout();
            this.panelThreshold.SuspendLayout();
            this.panelOptions_Left.SuspendLayout();
            this.panelWords.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelCaption
            // 
            this.panelCaption.Controls.Add(this.lblDesc);
            this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCaption.Location = new System.Drawing.Point(0, 0);
            this.panelCaption.Name = "panelCaption";
            this.panelCaption.Size = new System.Drawing.Size(712, 32);
            this.panelCaption.TabIndex = 9;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(0, 0);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(712, 32);
            this.lblDesc.TabIndex = 8;
            this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP2_WORD_LBLDESC";
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(12, 60);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(24, 20);
            this.picCaption.TabIndex = 12;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // panelOptions
            // 
            this.panelOptions.Controls.Add(this.panelThreshold);
            this.panelOptions.Controls.Add(this.chkWordScore);
            this.panelOptions.Controls.Add(this.lblOptions);
            this.panelOptions.Controls.Add(this.panelOptions_Left);
            this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptions.Location = new System.Drawing.Point(0, 32);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size(712, 76);
            this.panelOptions.TabIndex = 1;
            // 
            // panelThreshold
            // 
            this.panelThreshold.Controls.Add(this.txtThreshold);
            this.panelThreshold.Controls.Add(this.lblThreshold);
            this.panelThreshold.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelThreshold.Location = new System.Drawing.Point(280, 40);
            this.panelThreshold.Name = "panelThreshold";
            this.panelThreshold.Size = new System.Drawing.Size(432, 24);
            this.panelThreshold.TabIndex = 3;
            // 
            // txtThreshold
            // 
            this.txtThreshold.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtThreshold.Location = new System.Drawing.Point(92, 0);
            this.txtThreshold.MaxLength = 5;
            this.txtThreshold.Name = "txtThreshold";
            this.txtThreshold.Size = new System.Drawing.Size(52, 21);
            this.txtThreshold.TabIndex = 2;
            this.txtThreshold.Text = "0";
            this.txtThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblThreshold
            // 
            this.lblThreshold.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblThreshold.Location = new System.Drawing.Point(0, 0);
            this.lblThreshold.Name = "lblThreshold";
            this.lblThreshold.Size = new System.Drawing.Size(92, 24);
            this.lblThreshold.TabIndex = 1;
            this.lblThreshold.Text = "PP30_FILTERS_WIZARD_STEP2_WORD_LBLTHRESHOLD";
            this.lblThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkWordScore
            // 
            this.chkWordScore.Checked = true;
            this.chkWordScore.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWordScore.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkWordScore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkWordScore.Location = new System.Drawing.Point(280, 20);
            this.chkWordScore.Name = "chkWordScore";
            this.chkWordScore.Size = new System.Drawing.Size(432, 20);
            this.chkWordScore.TabIndex = 2;
            this.chkWordScore.Text = "PP30_FILTERS_WIZARD_STEP2_WORD_CHKUSESCORE";
            this.chkWordScore.CheckedChanged += new System.EventHandler(this.chkWordScore_CheckedChanged);
            // 
            // lblOptions
            // 
            this.lblOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOptions.Location = new System.Drawing.Point(280, 0);
            this.lblOptions.Name = "lblOptions";
            this.lblOptions.Size = new System.Drawing.Size(432, 20);
            this.lblOptions.TabIndex = 1;
            this.lblOptions.Text = "PP30_FILTERS_WIZARD_STEP2_WORD_LBLOPTIONS";
            // 
            // panelOptions_Left
            // 
            this.panelOptions_Left.Controls.Add(this.radioPartWord);
            this.panelOptions_Left.Controls.Add(this.radioWholeWord);
            this.panelOptions_Left.Controls.Add(this.lblApplyWhen);
            this.panelOptions_Left.Controls.Add(this.picCaption);
            this.panelOptions_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelOptions_Left.Location = new System.Drawing.Point(0, 0);
            this.panelOptions_Left.Name = "panelOptions_Left";
            this.panelOptions_Left.Size = new System.Drawing.Size(280, 76);
            this.panelOptions_Left.TabIndex = 0;
            // 
            // radioPartWord
            // 
            this.radioPartWord.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioPartWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioPartWord.Location = new System.Drawing.Point(0, 40);
            this.radioPartWord.Name = "radioPartWord";
            this.radioPartWord.Size = new System.Drawing.Size(280, 20);
            this.radioPartWord.TabIndex = 1;
            this.radioPartWord.Text = "PP30_FILTERS_WIZARD_STEP2_WORD_RADIOPARTWORD";
            // 
            // radioWholeWord
            // 
            this.radioWholeWord.Checked = true;
            this.radioWholeWord.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioWholeWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioWholeWord.Location = new System.Drawing.Point(0, 20);
            this.radioWholeWord.Name = "radioWholeWord";
            this.radioWholeWord.Size = new System.Drawing.Size(280, 20);
            this.radioWholeWord.TabIndex = 0;
            this.radioWholeWord.TabStop = true;
            this.radioWholeWord.Text = "PP30_FILTERS_WIZARD_STEP2_WORD_RADIOWHOLEWORD";
            // 
            // lblApplyWhen
            // 
            this.lblApplyWhen.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblApplyWhen.Location = new System.Drawing.Point(0, 0);
            this.lblApplyWhen.Name = "lblApplyWhen";
            this.lblApplyWhen.Size = new System.Drawing.Size(280, 20);
            this.lblApplyWhen.TabIndex = 0;
            this.lblApplyWhen.Text = "PP30_FILTERS_WIZARD_STEP2_WORD_LBLAPPLYWHEN";
            // 
            // panelWords
            // 
            this.panelWords.Controls.Add(this.gridItems);
            this.panelWords.Controls.Add(this.tbMain);
            this.panelWords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWords.Location = new System.Drawing.Point(0, 108);
            this.panelWords.Name = "panelWords";
            this.panelWords.Size = new System.Drawing.Size(712, 248);
            this.panelWords.TabIndex = 0;
            // 
            // gridItems
            // 
            this.gridItems.Columns.Add(this.colWord);
            this.gridItems.Columns.Add(this.colCase);
            this.gridItems.Columns.Add(this.colRegex);
            this.gridItems.Columns.Add(this.colScore);
            this.gridItems.Columns.Add(this.colMulti);
            this.gridItems.Columns.Add(this.colRecNo);
            this.gridItems.Columns.Add(this.colNewRow);
            this.gridItems.Columns.Add(this.ColChangedRow);
            this.gridItems.Columns.Add(this.colDelRow);
            this.gridItems.DataRowTemplate = this.dataRowTemplate1;
            this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
            this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
            this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
            this.gridItems.HeaderRows.Add(this.insertionRow1);
            this.gridItems.Location = new System.Drawing.Point(0, 26);
            this.gridItems.Name = "gridItems";
            this.gridItems.SingleClickEdit = true;
            this.gridItems.Size = new System.Drawing.Size(712, 222);
            this.gridItems.TabIndex = 0;
            this.gridItems.AddingDataRow += new Xceed.Grid.AddingDataRowEventHandler(this.gridItems_AddingDataRow);
            this.gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyDown);
            // 
            // colWord
            // 
            this.colWord.SortDirection = Xceed.Grid.SortDirection.None;
            this.colWord.VisibleIndex = 0;
            this.colWord.Width = 150;
            this.colWord.Initialize("WORD", typeof(string));
            // 
            // colCase
            // 
            this.colCase.SortDirection = Xceed.Grid.SortDirection.None;
            this.colCase.VisibleIndex = 1;
            this.colCase.Initialize("CASE", typeof(bool));
            // 
            // colRegex
            // 
            this.colRegex.VisibleIndex = 2;
            this.colRegex.Width = 110;
            this.colRegex.Initialize("REGEX", typeof(bool));
            // 
            // colScore
            // 
            this.colScore.VisibleIndex = 3;
            this.colScore.Width = 60;
            this.colScore.Initialize("SCORE", typeof(int));
            // 
            // colMulti
            // 
            this.colMulti.VisibleIndex = 4;
            this.colMulti.Initialize("MULTI", typeof(bool));
            // 
            // colRecNo
            // 
            this.colRecNo.Visible = false;
            this.colRecNo.VisibleIndex = 5;
            this.colRecNo.Initialize("REC_NO", typeof(int));
            // 
            // colNewRow
            // 
            this.colNewRow.Visible = false;
            this.colNewRow.VisibleIndex = 6;
            this.colNewRow.Initialize("NEW_ROW", typeof(bool));
            // 
            // ColChangedRow
            // 
            this.ColChangedRow.Visible = false;
            this.ColChangedRow.VisibleIndex = 7;
            this.ColChangedRow.Initialize("CHANGED_ROW", typeof(bool));
            // 
            // colDelRow
            // 
            this.colDelRow.Visible = false;
            this.colDelRow.VisibleIndex = 8;
            this.colDelRow.Initialize("DEL_ROW", typeof(bool));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column15);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column16);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column17);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column18);
            this.dataRowTemplate1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.dataRowTemplate1_EndingEdit);
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.Initialize("WORD");
            // 
            // celldataRowTemplate1column11
            // 
            this.celldataRowTemplate1column11.Initialize("CASE");
            // 
            // celldataRowTemplate1column12
            // 
            this.celldataRowTemplate1column12.Initialize("REGEX");
            // 
            // celldataRowTemplate1column13
            // 
            this.celldataRowTemplate1column13.Initialize("SCORE");
            // 
            // celldataRowTemplate1column14
            // 
            this.celldataRowTemplate1column14.Initialize("MULTI");
            // 
            // celldataRowTemplate1column15
            // 
            this.celldataRowTemplate1column15.Initialize("REC_NO");
            // 
            // celldataRowTemplate1column16
            // 
            this.celldataRowTemplate1column16.Initialize("NEW_ROW");
            // 
            // celldataRowTemplate1column17
            // 
            this.celldataRowTemplate1column17.Initialize("CHANGED_ROW");
            // 
            // celldataRowTemplate1column18
            // 
            this.celldataRowTemplate1column18.Initialize("DEL_ROW");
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
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column15);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column16);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column17);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column18);
            this.columnManagerRow1.Height = 16;
            // 
            // cellcolumnManagerRow1column1
            // 
            this.cellcolumnManagerRow1column1.Initialize("WORD");
            // 
            // cellcolumnManagerRow1column11
            // 
            this.cellcolumnManagerRow1column11.Initialize("CASE");
            // 
            // cellcolumnManagerRow1column12
            // 
            this.cellcolumnManagerRow1column12.Initialize("REGEX");
            // 
            // cellcolumnManagerRow1column13
            // 
            this.cellcolumnManagerRow1column13.Initialize("SCORE");
            // 
            // cellcolumnManagerRow1column14
            // 
            this.cellcolumnManagerRow1column14.Initialize("MULTI");
            // 
            // cellcolumnManagerRow1column15
            // 
            this.cellcolumnManagerRow1column15.Initialize("REC_NO");
            // 
            // cellcolumnManagerRow1column16
            // 
            this.cellcolumnManagerRow1column16.Initialize("NEW_ROW");
            // 
            // cellcolumnManagerRow1column17
            // 
            this.cellcolumnManagerRow1column17.Initialize("CHANGED_ROW");
            // 
            // cellcolumnManagerRow1column18
            // 
            this.cellcolumnManagerRow1column18.Initialize("DEL_ROW");
            // 
            // insertionRow1
            // 
            this.insertionRow1.Cells.Add(this.cellinsertionRow1FILE);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column1);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column11);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column12);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column13);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column14);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column15);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column16);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column17);
            this.insertionRow1.EditBegun += new System.EventHandler(this.insertionRow1_EditBegun);
            this.insertionRow1.EditEnded += new System.EventHandler(this.insertionRow1_EditEnded);
            this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
            // 
            // cellinsertionRow1FILE
            // 
            this.cellinsertionRow1FILE.Initialize("WORD");
            // 
            // cellinsertionRow1column1
            // 
            this.cellinsertionRow1column1.NullText = "";
            this.cellinsertionRow1column1.Initialize("CASE");
            // 
            // cellinsertionRow1column11
            // 
            this.cellinsertionRow1column11.Initialize("REGEX");
            // 
            // cellinsertionRow1column12
            // 
            this.cellinsertionRow1column12.Initialize("SCORE");
            // 
            // cellinsertionRow1column13
            // 
            this.cellinsertionRow1column13.Initialize("MULTI");
            // 
            // cellinsertionRow1column14
            // 
            this.cellinsertionRow1column14.Initialize("REC_NO");
            // 
            // cellinsertionRow1column15
            // 
            this.cellinsertionRow1column15.Initialize("NEW_ROW");
            // 
            // cellinsertionRow1column16
            // 
            this.cellinsertionRow1column16.Initialize("CHANGED_ROW");
            // 
            // cellinsertionRow1column17
            // 
            this.cellinsertionRow1column17.Initialize("DEL_ROW");
            // 
            // tbMain
            // 
            this.tbMain.BackColor = System.Drawing.SystemColors.Control;
            this.tbMain.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.toolImport,
            this.toolExport,
            this.toolSep2,
            this.toolPack,
            this.toolSep3,
            this.toolAdvOptions,
            this.toolRegex});
            this.tbMain.Location = new System.Drawing.Point(0, 0);
            this.tbMain.Name = "tbMain";
            this.tbMain.Size = new System.Drawing.Size(712, 26);
            this.tbMain.TabIndex = 10;
            this.tbMain.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
            // 
            // toolImport
            // 
            this.toolImport.Image = ((System.Drawing.Image)(resources.GetObject("toolImport.Image")));
            this.toolImport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolImport_Click);
            // 
            // toolExport
            // 
            this.toolExport.Image = ((System.Drawing.Image)(resources.GetObject("toolExport.Image")));
            this.toolExport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolExport_Click);
            // 
            // toolPack
            // 
            this.toolPack.Image = ((System.Drawing.Image)(resources.GetObject("toolPack.Image")));
            this.toolPack.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolPack_Click);
            // 
            // toolAdvOptions
            // 
            this.toolAdvOptions.Image = ((System.Drawing.Image)(resources.GetObject("toolAdvOptions.Image")));
            this.toolAdvOptions.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolAdvOptions_Click);
            // 
            // toolRegex
            // 
            this.toolRegex.Image = ((System.Drawing.Image)(resources.GetObject("toolRegex.Image")));
            this.toolRegex.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.tolRegex_Click);
            // 
            // ucStep2_word
            // 
            this.Controls.Add(this.panelWords);
            this.Controls.Add(this.panelOptions);
            this.Controls.Add(this.panelCaption);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucStep2_word";
            this.Size = new System.Drawing.Size(712, 356);
            this.panelCaption.ResumeLayout(false);
            this.panelOptions.ResumeLayout(false);
            this.panelThreshold.ResumeLayout(false);
            this.panelOptions_Left.ResumeLayout(false);
            this.panelWords.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
