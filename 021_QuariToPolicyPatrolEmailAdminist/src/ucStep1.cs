/*
 * Lets the user edit a list of charset strings for a language entry, as the first of two wizard
 * steps. The grid rows are exchanged with the rest of the wizard through ItemDataList under the
 * key "CHARSETS": Init copies them in, and ValidateData writes them back. In properties mode,
 * LoadPropertyData first reads the language record and its charset rows from the CodeBase tables
 * PP4_LANGUAGES and PP4_LANGUAGE_ELEMS. SavePropertyData later writes the description and
 * last-modified fields back, then replaces every charset row stored for that language with the
 * rows in "CHARSETS".
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using Xceed.Grid;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public class ucStep1 : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
    {
        /// <summary>
        /// Kept hidden; Init uses its image as the wizard caption image.
        /// </summary>
        private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.Panel panelCaption;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.Column colCHARSET;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
        private Xceed.Grid.DataCell celldataRowTemplate1column1;
        /// <summary>
        /// Single-column grid; every row, template and insertion cell is bound to the field name
        /// "CHARSET", which the code below indexes by.
        /// </summary>
        private Xceed.Grid.GridControl gridItems;
        /// <summary>
        /// Header row where new charsets are typed; insertionRow1_EndingEdit refuses to commit it
        /// while empty.
        /// </summary>
        private Xceed.Grid.InsertionRow insertionRow1;
        private Xceed.Grid.InsertionCell cellinsertionRow1CHARSET;
        private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
        private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
        private System.Windows.Forms.Label lblDesc;
        private System.ComponentModel.Container components = null;

        public ucStep1()
        {
            try
            {
                InitializeComponent();
                // Restores the saved control size before the localized texts replace the designer
                // placeholders.
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
                lblDesc.Text = ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_STEP1_LBLDESC");
            	colCHARSET.Title = ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_STEP1_COLCHARSET");
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex);
                frm.ShowDialog();
            }
		}

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // Stores the current size while the control still exists, so the next
                    // constructor call can restore it.
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }
        }

        #region inherited methods from BaseUCWizard
        public override void Init(
			out string FormCaption,
			out string WizardCaption,
			out Image CaptionImage,
			out int StepIndex,
			out int StepCount,
			out bool EnableBack,
			out bool EnableNext)
		{
			// FormCaption is formatted with these numbers as text, "1" and "2".
			StepIndex = 1;
			StepCount = 2;
			FormCaption = ResourceUtils.GetString(
                "PP4_LANGUAGES_WIZARD_CAPTION",
                StepIndex.ToString(),
                StepCount.ToString());
			WizardCaption = ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_STEP1_CAPTION");
			CaptionImage = this.picCaption.Image;
			EnableBack = false;
			EnableNext = true;

			try
			{
				// Outside properties mode, the grid is rebuilt from the shared "CHARSETS" rows,
				// copying each cell by its field name into a new row. In properties mode this copy
				// is skipped, because LoadPropertyData fills the grid from the database.
				if (ItemDataList.ValueExists("CHARSETS") && !PropertiesMode )
				{
                    foreach (DataRow dr in (Xceed.Grid.Collections.DataRowList)ItemDataList.GetItemValue("CHARSETS"))
                    {
                        Xceed.Grid.DataRow drCharset = this.gridItems.DataRows.AddNew();
                        foreach (Xceed.Grid.Cell c in dr.Cells)
                        {
                            drCharset.Cells[c.FieldName].Value = c.Value;
                        }
                        // Commits the new row; without EndEdit it would not stay in DataRows.
                        drCharset.EndEdit();
                    }
				}
				if ( PropertiesMode )
				{
					this.panelCaption.Visible = false;
				}
			}
			catch ( Exception ex )
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// A value still being typed in the insertion row is committed first, so it is
				// counted and stored.
				if ( this.insertionRow1.IsBeingEdited )
				{
					this.insertionRow1.EndEdit();
				}
                // The grid rows are written back on every call, before the emptiness check, so
                // "CHARSETS" is updated even when validation fails.
                ItemDataList.UpdateItem("CHARSETS", this.gridItems.DataRows, null);
				// An empty grid blocks the step only when ShowMessages is true; with ShowMessages
				// false it returns true.
				if ( this.gridItems.DataRows.Count == 0 )
				{
					if ( ShowMessages )
					{
						MessageBox.Show(
							this, 
							ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_STEP1_VALIDATION_NODATASPECIFIED"), 
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
							MessageBoxButtons.OK, MessageBoxIcon.Information);
						return false;
					}
				}
			}
			catch ( Exception ex )
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}

			return true;
		}

		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// Each call builds a new ucStep2; null is returned only if construction throws.
				return new ucStep2();
			}
			catch ( Exception ex )
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}

			return null;
		}

		public override bool LoadPropertyData(string ItemIdentifier)
		{
			try
			{
				ProgressFormEx pf = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
				// Opening the table reports failure through the shared Codebase errorCode rather
				// than an exception, so it is checked right after the open.
				CodeBase.Data4 dt = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_LANGUAGES");
				if ( Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frmErr = new frmDataError(Folder.Component.Computer.Codebase);
					frmErr.ShowDialog();
					frmErr.Dispose();
                    return false;
				}
				CodeBase.Field4 flLANG_ID = new CodeBase.Field4(dt, "LANG_ID");
				CodeBase.Field4 flNAME = new CodeBase.Field4(dt, "NAME");
				CodeBase.Field4 flNOTES = new CodeBase.Field4(dt, "DESC");
				CodeBase.Field4 flTYPE = new CodeBase.Field4(dt, "TYPE");
				CodeBase.Field4 flFOLDER_ID = new CodeBase.Field4(dt, "FOLDER_ID");
				CodeBase.Field4 flC_DATE = new CodeBase.Field4(dt, "C_DATE");
				CodeBase.Field4 flC_USER = new CodeBase.Field4(dt, "C_USER");
				CodeBase.Field4 flLM_DATE = new CodeBase.Field4(dt, "LM_DATE");
				CodeBase.Field4 flLM_USER = new CodeBase.Field4(dt, "LM_USER");

				int langId;
				// For example, an identifier of "42" gives the query "LANG_ID=42".
				int.TryParse(ItemIdentifier, out langId);

				CodeBase.Relate4set rltSet = new CodeBase.Relate4set(dt);
				rltSet.querySet("LANG_ID=" + langId);
				rltSet.top();
				// eof() returning 0 means the query matched a record. The Field4 objects then read
				// that record's columns.
				if ( rltSet.eof() == 0 )
				{
                    ItemDataList.UpdateItem("PKID", Convert.ToInt32(ItemIdentifier));
                    ItemDataList.UpdateItem("NAME", flNAME.str());
                    ItemDataList.UpdateItem("DESC", flNOTES.str());
                    ItemDataList.UpdateItem("TYPE", flTYPE.getInt());
                    ItemDataList.UpdateItem("C_DATE", flC_DATE.str());
                    ItemDataList.UpdateItem("C_USER", flC_USER.str());
                    ItemDataList.UpdateItem("LM_DATE", flLM_DATE.str());
                    ItemDataList.UpdateItem("LM_USER", flLM_USER.str());
				}
				else
				{
			        pf.CloseIt();
					MessageBox.Show(
						this, 
                        ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read language entry"), 
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				rltSet.free();
				dt.close();

				// Charset elements live in a separate table, linked to the language by LANG_ID.
				CodeBase.Data4 dtLangElems = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_LANGUAGE_ELEMS");
				if ( Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frmErr = new frmDataError(Folder.Component.Computer.Codebase);
					frmErr.ShowDialog();
					frmErr.Dispose();
                    return false;
				}
				CodeBase.Field4 flLangElemsLANG_ID = new CodeBase.Field4(dtLangElems, "LANG_ID");
				CodeBase.Field4 flLangElemsDATA = new CodeBase.Field4(dtLangElems, "DATA");
				CodeBase.Relate4set rltLangElemsSet = new CodeBase.Relate4set(dtLangElems);
				rltLangElemsSet.querySet("LANG_ID=" + langId);
				rltLangElemsSet.top();
				// Each matching record becomes one grid row. skip(1) moves the Field4 bindings to
				// the next match, until eof() is reached.
				while ( rltLangElemsSet.eof() == 0 )
				{
					Xceed.Grid.DataRow dr = this.gridItems.DataRows.AddNew();
					dr.Cells["CHARSET"].Value = flLangElemsDATA.str();
					dr.EndEdit();
					rltLangElemsSet.skip(1);
				}
				rltLangElemsSet.free();
				dtLangElems.close();

				// Publishes the loaded rows so Init, ValidateData and SavePropertyData see the
				// same list.
				ItemDataList.UpdateItem("CHARSETS", this.gridItems.DataRows);
				pf.CloseIt();
			}
			catch ( Exception ex )
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}

			return true;
		}

		public override bool SavePropertyData()
		{
			try
			{
				ProgressFormEx pf = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);
				CodeBase.Data4 dt = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_LANGUAGES");
				if ( Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frmErr = new frmDataError(Folder.Component.Computer.Codebase);
					frmErr.ShowDialog();
					frmErr.Dispose();
					return false;
				}
				CodeBase.Field4 flTTID = new CodeBase.Field4(dt, "LANG_ID");
				CodeBase.Field4 flNAME = new CodeBase.Field4(dt, "NAME");
				CodeBase.Field4 flNOTES = new CodeBase.Field4(dt, "DESC");
				CodeBase.Field4 flTYPE = new CodeBase.Field4(dt, "TYPE");
				CodeBase.Field4 flFOLDER_ID = new CodeBase.Field4(dt, "FOLDER_ID");
				CodeBase.Field4 flC_DATE = new CodeBase.Field4(dt, "C_DATE");
				CodeBase.Field4 flC_USER = new CodeBase.Field4(dt, "C_USER");
				CodeBase.Field4 flLM_DATE = new CodeBase.Field4(dt, "LM_DATE");
				CodeBase.Field4 flLM_USER = new CodeBase.Field4(dt, "LM_USER");

				CodeBase.Relate4set rltSet = new CodeBase.Relate4set(dt);
                // The record is located by the PKID stored during loading; the default 0 is used
                // if PKID is absent.
                rltSet.querySet("LANG_ID=" + ItemDataList.GetItemValueInt("PKID", 0));
				rltSet.top();
				if ( rltSet.eof() == 0 )
				{
					// Only DESC, LM_DATE and LM_USER are written here; NAME and TYPE are left
					// unchanged.
					dt.lockAll();
                    flNOTES.assignUnicode(ItemDataList.GetItemValueStr("DESC", "") + "\0\0");
					// 14 digits, from the year down to the seconds in 24-hour time, followed by a
					// null character.
					flLM_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + '\0');
					flLM_USER.assignUnicode(Folder.Component.Computer.User.Username);
                    dt.unlock();
				}
				else
				{
			        pf.CloseIt();
					MessageBox.Show(
						this, 
                        ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write language entry"), 
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				rltSet.free();
				dt.close();

				CodeBase.Data4 dtLangElems = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_LANGUAGE_ELEMS");
				if ( Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frmErr = new frmDataError(Folder.Component.Computer.Codebase);
					frmErr.ShowDialog();
					frmErr.Dispose();
					return false;
				}
				CodeBase.Field4 flLangElemsLANG_ID = new CodeBase.Field4(dtLangElems, "LANG_ID");
				CodeBase.Field4 flLangElemsDATA = new CodeBase.Field4(dtLangElems, "DATA");
				CodeBase.Field4 flLangElemsDATA_HASH = new CodeBase.Field4(dtLangElems, "DATA_HASH");
				CodeBase.Field4 flLangElemsDATA_AHASH = new CodeBase.Field4(dtLangElems, "DATA_AHASH");
				CodeBase.Relate4set rltLangElemsSet = new CodeBase.Relate4set(dtLangElems);
				rltLangElemsSet.querySet("LANG_ID=" + ItemDataList.GetItemValueInt("PKID", 0));
				// The whole elements table stays locked from the delete pass through the inserts,
				// and is unlocked at the end.
				dtLangElems.lockAll();
				// first delete all charsets the language contains at the moment
				rltLangElemsSet.top();
				while ( rltLangElemsSet.eof() == 0)
				{
					// CodeBase deleteRec only marks the record; pack then removes all marked
					// records from the table.
					dtLangElems.deleteRec();
					rltLangElemsSet.skip(1);
				}
				dtLangElems.pack();
				rltLangElemsSet.free();
				// then insert every row in the grid as charset
                if (ItemDataList.ValueExists("CHARSETS"))
                {
                    // Rows come from ItemDataList, not directly from the grid, so they reflect the
                    // last ValidateData or LoadPropertyData call.
                    foreach (Xceed.Grid.DataRow dr in (Xceed.Grid.Collections.DataRowList)ItemDataList.GetItemValue("CHARSETS"))
                    {
                        dtLangElems.appendStart();
                        dtLangElems.blank();
                        flLangElemsLANG_ID.assignInt(ItemDataList.GetItemValueInt("PKID", 0));
                        flLangElemsDATA.assign(dr.Cells["CHARSET"].Value.ToString() + "\0");
                        // Both hash columns are computed from the lowercased value, so charsets
                        // that differ only in case store equal hashes.
                        flLangElemsDATA_HASH.assignInt(dr.Cells["CHARSET"].Value.ToString().ToLower().GetHashCode());
                        flLangElemsDATA_AHASH.assign(MiscUtils.GetAltHashCode(dr.Cells["CHARSET"].Value.ToString().ToLower()) + "\0");
                        dtLangElems.append();
                    }
                }
				dtLangElems.unlock();
				dtLangElems.close();
				pf.CloseIt();
			}
			catch ( Exception ex )
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
				return false;
			}

			return true;
		}
        #endregion inherited methods from BaseUCWizard

        /// <summary>
        /// Delete removes every selected row. It does nothing while the insertion row is being
        /// edited, so the key still edits the typed text.
        /// </summary>
        private void gridItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
			    if ( e.KeyData == Keys.Delete )
			    {
				    if ( !this.insertionRow1.IsBeingEdited )
				    {
					    // Removing a row shrinks SelectedRows, so the loop always removes the
					    // first entry until none remain.
					    while ( this.gridItems.SelectedRows.Count > 0 )
					    {
						    this.gridItems.SelectedRows[0].Remove();
					    }
				    }
			    }
            }
            catch ( Exception ex )
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Cancels committing the insertion row when its CHARSET cell is null or an empty string.
        /// Whitespace-only text is still accepted.
        /// </summary>
        private void insertionRow1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (sender is Xceed.Grid.InsertionRow)
                {
                    Xceed.Grid.InsertionRow ir = (Xceed.Grid.InsertionRow)sender;
                    if (ir.Cells["CHARSET"].Value == null)
                    {
                        e.Cancel = true;
                    }
                    else if (ir.Cells["CHARSET"].Value.ToString().Length == 0)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer layout: a caption panel docked at the top, and the grid filling the rest below
        /// it. Data rows alternate between a white style and a light grey style.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.gridItems = new Xceed.Grid.GridControl();
            this.colCHARSET = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
            this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.insertionRow1 = new Xceed.Grid.InsertionRow();
            this.cellinsertionRow1CHARSET = new Xceed.Grid.InsertionCell();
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
            this.panelCaption.Size = new System.Drawing.Size(588, 32);
            this.panelCaption.TabIndex = 8;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(0, 0);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(588, 32);
            this.lblDesc.TabIndex = 8;
            this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
            // 
            // gridItems
            // 
            this.gridItems.Columns.Add(this.colCHARSET);
            this.gridItems.DataRowTemplate = this.dataRowTemplate1;
            this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
            this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
            this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
            this.gridItems.HeaderRows.Add(this.insertionRow1);
            this.gridItems.Location = new System.Drawing.Point(0, 32);
            this.gridItems.Name = "gridItems";
            this.gridItems.SingleClickEdit = true;
            this.gridItems.Size = new System.Drawing.Size(588, 276);
            this.gridItems.TabIndex = 9;
            this.gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyDown);
            // 
            // colCHARSET
            // 
            this.colCHARSET.CanBeGrouped = false;
            this.colCHARSET.VisibleIndex = 0;
            this.colCHARSET.Width = 200;
            this.colCHARSET.Initialize("CHARSET", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.celldataRowTemplate1column1.Initialize("CHARSET");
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
            this.cellcolumnManagerRow1column1.Initialize("CHARSET");
            // 
            // insertionRow1
            // 
            this.insertionRow1.Cells.Add(this.cellinsertionRow1CHARSET);
            this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
            this.cellinsertionRow1CHARSET.Initialize("CHARSET");
            // 
            // ucStep1
            // 
            this.Controls.Add(this.gridItems);
            this.Controls.Add(this.panelCaption);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucStep1";
            this.Size = new System.Drawing.Size(588, 308);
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
