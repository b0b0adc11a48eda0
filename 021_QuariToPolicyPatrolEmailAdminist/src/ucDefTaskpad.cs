/*
 * Lists the rows of the PP4_LANGUAGES table in a grid and lets the user add, rename, duplicate,
 * delete and open the properties of each row. UpdateInformation reads the table through CodeBase
 * and fills one grid row per record. It stores each record's LANG_ID in the row's Tag, and every
 * later action uses that Tag to find the record again with a "LANG_ID=" query. UpdateSecurity
 * loads Rights, which the buttons, toolbar and menu items read, so it should run before those are
 * used. The Loading flag blocks re-entry into the new and properties actions and makes rename
 * validation stand aside. The hidden toolbar and folder-level menu pass their items to the host
 * through UpdateToolbar and UpdateContextMenu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.ToolBar;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Each public override is called by the hosting folder view, and every handler catches its own
	/// exceptions and reports them in an exception dialog instead of rethrowing.
	/// </summary>
	public class ucDefTaskpad : ucBaseTaskpad
	{
		#region Designer Items
		
		private global::System.Windows.Forms.Panel panelTop;
		internal global::System.Windows.Forms.Label lblCaption;
		internal global::System.Windows.Forms.PictureBox picCaption;
		private global::System.Windows.Forms.Panel panelTopLine;
		private global::System.Windows.Forms.Panel panelLeft2;
		private global::System.Windows.Forms.Panel panelTop2;
		private global::System.Windows.Forms.Label lblDesc;
		private global::System.Windows.Forms.Panel panelBottom;
		private global::System.Windows.Forms.Panel panelButtons;
		private global::System.Windows.Forms.Button btnProperties;
		private global::System.Windows.Forms.Panel panelButton_sep2;
		private global::System.Windows.Forms.Button btnDel;
		private global::System.Windows.Forms.Panel panelButton_sep1;
		private global::System.Windows.Forms.Button btnNew;
		private global::System.Windows.Forms.Panel panelSep1;
		private global::System.Windows.Forms.ImageList imagelistItems;
		/// <summary>
		/// Owns the image list, the toolbar and both menu bars created with it, and is disposed in
		/// Dispose.
		/// </summary>
		private global::System.ComponentModel.IContainer components;
		private global::System.Windows.Forms.Panel panelRight;
		/// <summary>
		/// Never shown itself; its tools are copied onto the host toolbar by UpdateToolbar.
		/// </summary>
		private global::Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private global::Xceed.SmartUI.Controls.ToolBar.Tool toolNewItem;
		private global::Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
		private global::Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		private global::Xceed.Grid.GridControl gridItems;
		private global::Xceed.Grid.Column colName;
		private global::Xceed.Grid.Column colDesc;
		private global::Xceed.Grid.Column colImage;
		private global::Xceed.Grid.DataRow dataRowTemplate1;
		private global::Xceed.Grid.DataCell celldataRowTemplate1column1;
		private global::Xceed.Grid.DataCell celldataRowTemplate1column11;
		private global::Xceed.Grid.DataCell celldataRowTemplate1column13;
		private global::Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private global::Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private global::Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private global::Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private global::Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private global::Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		/// <summary>
		/// Hidden holder for the folder-level menu; UpdateContextMenu copies contextMenuParent's
		/// items into the host's popup.
		/// </summary>
		private global::Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private global::Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private global::Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuComponentProperties;
		private global::Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuSep1;
		private global::Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuNewItem;
		/// <summary>
		/// Row-level popup menu; ShowItemContextMenu shrinks it to zero size and moves it to the
		/// click point before opening it.
		/// </summary>
		private global::Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
		private global::Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
		private global::Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemProperties;
		private global::Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep1;
		private global::Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRename;
		private global::Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDuplicate;
		private global::Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDelete;
		private global::Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep2;
		private global::Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
		private global::System.Windows.Forms.Label lblItems;
		private global::System.Windows.Forms.Panel panel1;
		private global::Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
		private global::Xceed.SmartUI.Controls.ToolBar.Tool toolRefresh;
		#endregion

		#region Constructor, Destructor

		/// <summary>
		/// InitializeComponent must run first, because the size restore and all the text
		/// assignments below touch controls it creates. If any step fails, the exception is shown
		/// in a dialog and construction still completes, leaving the texts that were not reached at
		/// their designer values.
		/// </summary>
		public ucDefTaskpad(PolicyPatrol.Email.Administration.Utils.PP_StatusBarUpdateEventHandler StatusbarEventHandler)
		{
			try
			{
				Xceed.Grid.Licenser.LicenseKey = "XXXXX-XXXXX-XXXXX-XXXX";
				InitializeComponent();
				// Restores a saved size for this control; Dispose saves it again with
				// SaveControlSize.
				QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
				// Stored for UpdateStatusbar, which invokes it late-bound for every progress
				// update.
				this.StatusBarEvent = StatusbarEventHandler;

				// Language resource assignment
				lblCaption.Text = ResourceUtils.GetString("PP4_LANGUAGES_TASKPAD_LBLCAPTION");
				lblDesc.Text = ResourceUtils.GetString("PP4_LANGUAGES_TASKPAD_LBLDESC");

				colName.Title = ResourceUtils.GetString("PP4_LANGUAGES_TASKPAD_LISTVIEW_COLNAME");
				colDesc.Title = ResourceUtils.GetString("PP4_LANGUAGES_TASKPAD_LISTVIEW_COLDESC");
				// The integer in each IMAGE cell chooses an image from imagelistItems;
				// UpdateInformation writes 0 for every row.
				colImage.CellViewer = new ImageViewer(imagelistItems);

				contextMenuNewItem.Text = ResourceUtils.GetString("PP4_LANGUAGES_TASKPAD_MENU_NEWITEM");
				contextMenuComponentProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");
				contextMenuItemProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_PROPERTIES");
				contextMenuItemRename.Text = ResourceUtils.GetString("ALLFORMS_MENU_RENAME");
				contextMenuItemDelete.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
				contextMenuItemDuplicate.Text = ResourceUtils.GetString("ALLFORMS_MENU_DUPLICATE");
				contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");

				btnNew.Text = ResourceUtils.GetString("BTN_NEW");
				btnDel.Text = ResourceUtils.GetString("BTN_DELETE");
				btnProperties.Text = ResourceUtils.GetString("BTN_PROPERTIES");
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// The size is saved before the owned components are disposed, and only on an explicit
		/// dispose, not from a finalizer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if (disposing)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if (components != null)
						components.Dispose();
				}

				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}
		#endregion

		#region Folder Operations

		public override void ClearInformation()
		{
			try
			{
				// Empties the grid only; the database is not touched.
				this.gridItems.DataRows.Clear();
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Refreshes Rights from the folder and applies it. New depends only on Create. Delete and
		/// Properties also need a selected row, the same rule gridItems_SelectedRowsChanged
		/// reapplies whenever the selection changes.
		/// </summary>
		public override void UpdateSecurity()
		{
			try
			{
				// Get Security Rights
				this.Rights = this.Folder.GetFolderRights();

				// Update GUI for items level security
				this.btnNew.Enabled = this.Rights.Create;
				this.btnDel.Enabled = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete);
				this.btnProperties.Enabled = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit);

				// Folder level security
				this.toolNewItem.Visible = this.Rights.Create;
				this.toolSep1.Visible = this.Rights.Create;
				// Folder properties are offered only to an owner;
				// contextMenuComponentProperties_Click checks Owner again before acting.
				this.toolFolderProperties.Visible = this.Rights.Owner;
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Appends this control's five tools to the host toolbar without clearing it first, so the
		/// host decides what is removed between calls.
		/// </summary>
		public override void UpdateToolbar(SmartToolBar toolbar)
		{
			try
			{
				for (int x = 0; x < smartToolBar1.Items.Count; x++)
				{
					toolbar.Items.Add(smartToolBar1.Items[x]);
				}
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Unlike UpdateToolbar, this clears the host popup first, so repeated calls do not pile up
		/// entries.
		/// </summary>
		public override void UpdateContextMenu(PopupMenuItem contextMenu)
		{
			try
			{
				contextMenu.Items.Clear();
				for (int x = 0; x < this.contextMenuParent.Items.Count; x++)
					contextMenu.Items.Add(this.contextMenuParent.Items[x]);
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Applies Rights to the folder-level items each time the host popup opens; Rights must
		/// already have been loaded by UpdateSecurity.
		/// </summary>
		public override void PoppingContextMenu()
		{
			try
			{
				this.contextMenuNewItem.Visible = this.Rights.Create;
				this.contextMenuSep1.Visible = this.Rights.Create;
				this.contextMenuComponentProperties.Visible = this.Rights.Owner;
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Reloads the whole grid from disk. It remembers the selected row's LANG_ID, clears the
		/// grid, and opens PP4_LANGUAGES. It then adds one row per record in table order, reporting
		/// progress as it goes, and reselects the remembered row. If the table cannot be opened, an
		/// error dialog appears and the grid stays empty.
		/// </summary>
		public override void UpdateInformation()
		{
			try
			{
				CodeBase.Data4 PP4_Languages;
				CodeBase.Field4 Field_LANG_ID, Field_NAME, Field_DESC;
				Xceed.Grid.DataRow NewRow;
				object SelectedItem_Tag = null;

				// Clear status bar
				this.lblItems.Text = "";
				// Lets the cleared count label repaint before the load blocks the UI thread.
				Application.DoEvents();

				// Grid selection is single-row, so index 0 is the only selected row.
				if (this.gridItems.SelectedRows.Count > 0)
					SelectedItem_Tag = this.gridItems.SelectedRows[0].Tag;

				// Clear grid
				this.gridItems.DataRows.Clear();

				// Open datafile grid
				PP4_Languages = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_LANGUAGES");
				// CodeBase reports open failures through errorCode instead of an exception. By
				// this point the grid has already been cleared.
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError f = new frmDataError(this.Folder.Component.Computer.Codebase);
					f.ShowDialog();
					f.Dispose();
					return;
				}

				// Load datafile grid
				this.gridItems.BeginInit();
				Field_LANG_ID = new CodeBase.Field4(PP4_Languages, "LANG_ID");
				Field_NAME = new CodeBase.Field4(PP4_Languages, "NAME");
				Field_DESC = new CodeBase.Field4(PP4_Languages, "DESC");
				// Walks the table from the first record until eof() turns nonzero, advancing one
				// record per pass.
				PP4_Languages.top();
				while (PP4_Languages.eof() == 0)
				{
					NewRow = this.gridItems.DataRows.AddNew();
					NewRow.Cells["IMAGE"].Value = 0;
					NewRow.Cells["NAME"].Value = Field_NAME.str();
					NewRow.Cells["DESC"].Value = Field_DESC.str();
					// The integer LANG_ID becomes the row's identity. Rename, delete, duplicate
					// and properties all rebuild their record lookup from this Tag.
					NewRow.Tag = Field_LANG_ID.getInt();
					NewRow.EndEdit();

					// Progress is derived from the current record number and the total record
					// count, and is sent once per record.
					this.UpdateStatusbar(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), MiscUtils.GetPercentage(PP4_Languages.recNo(), PP4_Languages.recCount()));

					PP4_Languages.skip(1);
				}
				PP4_Languages.close();

				this.gridItems.EndInit();

				// Update gridview selection
				gridItems.SelectedRows.Clear();
				// Boxed integers compare by value, so a row whose Tag is 7 is reselected when 7
				// was saved. When nothing was selected, the saved Tag is null and no row matches.
				// Likewise, if the saved record is gone, the grid is left with no selection.
				foreach (Xceed.Grid.DataRow row in gridItems.DataRows)
				{
					if (row.Tag.Equals(SelectedItem_Tag))
					{
						gridItems.CurrentRow = row;
						gridItems.SelectedRows.Add(row);
					}
				}

				// Brings the current row, if any, into view after the reload.
				this.gridItems.Scroll(Xceed.Grid.ScrollDirection.ScrollIntoView);

				// Update status bar
				this.lblItems.Text = ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", this.gridItems.DataRows.Count.ToString());
				// An empty text and 0 progress clear the host status bar after loading.
				UpdateStatusbar("", 0);
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}
		#endregion

		#region Utils

		/// <summary>
		/// Raises the stored status-bar delegate with this control as sender, using DynamicInvoke,
		/// so the call is late-bound.
		/// </summary>
		private void UpdateStatusbar(string text, int progress)
		{
			try
			{
				object[] args = { this, new PP_StatusBarUpdateEventArgs(text, progress) };
				this.StatusBarEvent.DynamicInvoke(args);
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Compares names case-insensitively through ToUpper and skips ExcludeRow, so the row being
		/// copied does not count as a clash with itself. If an exception is shown, the result is
		/// false.
		/// </summary>
		private bool NameExistsInGrid(string Name, Xceed.Grid.DataRow ExcludeRow)
		{
			try
			{
				foreach (Xceed.Grid.DataRow row in this.gridItems.DataRows)
				{
					if (!row.Equals(ExcludeRow) && row.Cells["NAME"].Value.ToString().ToUpper().Equals(Name.ToUpper()))
						return true;
				}
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
			return false;
		}

		/// <summary>
		/// sender is a DataCell when the event came from a cell template handler, and the grid
		/// otherwise. A clicked cell's row is selected first so the visibility rules below apply to
		/// it. The point is converted from sender coordinates to screen coordinates and then to
		/// this control's client area, where the menu bar lives.
		/// </summary>
		private void ShowItemContextMenu(object sender, System.Drawing.Point pt)
		{
			try
			{
				if (sender is DataCell)
				{
					DataCell cell = (DataCell)sender;
					// Select the clicked row
					this.gridItems.SelectedRows.Clear();
					this.gridItems.SelectedRows.Add(cell.ParentRow);
					this.gridItems.CurrentRow = cell.ParentRow;
					pt = cell.PointToScreen(pt);
					pt = this.PointToClient(pt);
				}
				else
				{
					pt = this.gridItems.PointToScreen(pt);
					pt = this.PointToClient(pt);
				}

				// Each item needs a selected row plus a right: Edit for properties and rename,
				// Delete for delete, and both Create and Edit for duplicate. Refresh stays visible
				// at all times.
				this.contextMenuItemProperties.Visible = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit);
				this.contextMenuItemSep1.Visible = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit);
				this.contextMenuItemRename.Visible = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit);
				this.contextMenuItemDelete.Visible = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete);
				this.contextMenuItemDuplicate.Visible = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Create && this.Rights.Edit);
				this.contextMenuItemSep2.Visible = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete);

				// The bar is reparented to this control and shrunk to zero size with its parent
				// item hidden, so only the dropdown appears.
				this.contextMenuBarItems.Parent = this;
				this.contextMenuBarItems.Dock = DockStyle.None;
				this.contextMenuBarItems.Left = 0;
				this.contextMenuBarItems.Top = 0;
				this.contextMenuBarItems.Width = 0;
				this.contextMenuBarItems.Height = 0;
				this.contextMenuItemParent.FitHeightToLayout = false;
				this.contextMenuItemParent.FitWidthToLayout = false;
				this.contextMenuItemParent.Visible = false;

				// The zero-size bar's top-left is placed at the converted point, so the dropdown
				// opens there.
				this.contextMenuBarItems.Left = pt.X;
				this.contextMenuBarItems.Top = pt.Y;
				this.contextMenuItemParent.OpenDropDown();
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex);
				f.ShowDialog();
			}
		}
		#endregion
		#region Other Events

		/// <summary>
		/// The toolbar's new-item tool also runs this handler, so all three entry points share
		/// btnNew_Click.
		/// </summary>
		private void contextMenuNewItem_Click(object sender, global::Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.btnNew_Click(sender, new System.EventArgs());
		}

		/// <summary>
		/// The Owner check is repeated here because the toolbar tool and the menu item can both
		/// reach this handler.
		/// </summary>
		private void contextMenuComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (this.Rights.Owner)
					this.Folder.Component.ComponentProperties();
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		private void contextMenuItemProperties_Click(object sender, global::Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.btnProperties_Click(sender, new System.EventArgs());
		}

		/// <summary>
		/// The grid is read-only with cell navigation off. Rename turns navigation on, unlocks the
		/// NAME cell of the selected row and starts editing it. DataCellName_LeavingEdit then
		/// validates and saves the new name, and the EditLeft handler turns navigation off again.
		/// </summary>
		private void contextMenuItemRename_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if ((this.Rights.Edit) && (this.gridItems.SelectedRows.Count > 0))
				{
					this.gridItems.AllowCellNavigation = true;
					Xceed.Grid.DataRow nRow = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
					nRow.Cells["NAME"].ReadOnly = false;
					nRow.Cells["NAME"].EnterEdit();
				}
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Builds a free name from the ALLFORMS_DUPLICATE_NAME pattern applied to the source name.
		/// While that name exists, it retries the ALT pattern with a counter starting at 1. For
		/// example, if the first two candidates are taken, counters 1 and 2 are tried before 3 is
		/// used. It then copies the record under a new LANG_ID and reloads the grid.
		/// </summary>
		private void contextMenuItemDuplicate_Click(object sender, global::Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Create))
				{
					Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
					String DuplicateName;
					// The counter is reset on every duplicate so numbering starts from 1 each
					// time.
					this.DummyCtr1 = 1;
					DuplicateName = ResourceUtils.GetString("ALLFORMS_DUPLICATE_NAME", ((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["NAME"].Value.ToString());
					while (this.NameExistsInGrid(DuplicateName, (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]))
					{
						DuplicateName = ResourceUtils.GetString("ALLFORMS_DUPLICATE_ALT_NAME", ((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["NAME"].Value.ToString(), this.DummyCtr1.ToString());
						this.DummyCtr1 += 1;
					}

					ProgressFormEx f = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

					// The new primary key is taken from the table's LANG_ID column before the
					// copy.
					int NewLANG_ID = DataUtils.GetNextPKEx(this.Folder.Component.Computer.Codebase, "PP4_LANGUAGES", "LANG_ID");

					// Copies the source record and overrides the key, the name and both creation
					// and modification stamps, written as yyyyMMddHHmmss text with the current
					// user. The language elements are copied only after this copy succeeds.
					if (DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase, "PP4_LANGUAGES", "LANG_ID=" + row.Tag.ToString(),
						"LANG_ID", NewLANG_ID.ToString(),
						"NAME", DuplicateName,
						"C_DATE", DateTime.Now.ToString("yyyyMMddHHmmss"),
						"C_USER", this.Folder.Component.Computer.User.Username,
						"LM_DATE", DateTime.Now.ToString("yyyyMMddHHmmss"),
						"LM_USER", this.Folder.Component.Computer.User.Username))
					{
						// Copies every PP4_LANGUAGE_ELEMS row of the source language onto the new
						// LANG_ID.
						DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase, "PP4_LANGUAGE_ELEMS", "LANG_ID=" + row.Tag.ToString(),
							"LANG_ID", NewLANG_ID.ToString());
					}
					else
					{
						// The progress form is closed before the error box so it does not cover
						// the message.
						f.CloseIt();
						MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write language entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					f.CloseIt();
					// Reloads from disk so the new row appears sorted and with its stored values.
					this.UpdateInformation();
				}
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		private void contextMenuItemDelete_Click(object sender, global::Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.btnDel_Click(sender, new System.EventArgs());
		}

		private void contextMenuItemRefresh_Click(object sender, global::Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				this.UpdateInformation();
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Keeps Delete and Properties enabled only while a row is selected and the matching right
		/// is held.
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, EventArgs e)
		{
			try
			{
				this.btnDel.Enabled = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete);
				this.btnProperties.Enabled = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit);
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Only the Apps (context menu) key opens the menu; the grid's Left and Top are passed as
		/// the anchor point.
		/// </summary>
		private void gridItems_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Check if right-click context menu has been requested
				if (e.KeyCode != System.Windows.Forms.Keys.Apps)
					return;

				this.ShowItemContextMenu(sender, new Point(this.gridItems.Left, this.gridItems.Top));
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Only a right-button release opens the row menu; the event coordinates are relative to
		/// sender.
		/// </summary>
		private void gridItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// if not the right-click context menu do nothing
				if (e.Button != System.Windows.Forms.MouseButtons.Right)
					return;

				this.ShowItemContextMenu(sender, new System.Drawing.Point(e.X, e.Y));
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Wired to the NAME cell's EditLeft. It turns cell navigation off again once an edit ends,
		/// whether it was saved or cancelled.
		/// </summary>
		private void celldataRowTemplate1column11_EditLeft(object sender, EditLeftEventArgs e)
		{
			this.gridItems.AllowCellNavigation = false;
		}

		/// <summary>
		/// Validates a rename in a fixed order: an unchanged value, an empty value, more than 100
		/// characters, then a clash with another row's name regardless of case. Each rejection sets
		/// e.Cancel and returns. A name of 100 characters passes the length check; one of 101 is
		/// refused. Only after all checks pass is the NAME field written under a full-table lock.
		/// </summary>
		private void DataCellName_LeavingEdit(object sender, Xceed.Grid.LeavingEditEventArgs e)
		{
			try
			{
				// While Loading is set by the new or properties actions, edits are not validated
				// or saved.
				if (this.Loading)
					return;

				this.gridItems.AllowCellNavigation = false;
				Xceed.Grid.DataCell cell = (Xceed.Grid.DataCell)sender;

				// Check if the value has been changed
				if (e.NewValue == cell.Value)
				{
					e.Cancel = true;
					return;
				}

				if (e.NewValue.ToString().Length == 0)
				{
					MessageBox.Show(this, ResourceUtils.GetString("PP4_LANGUAGES_TASKPAD_RENAME_ITEM_NAME_NONAMESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Cancel = true;
					return;
				}

				if (e.NewValue.ToString().Length > 100)
				{
					MessageBox.Show(this, ResourceUtils.GetString("PP4_LANGUAGES_TASKPAD_RENAME_ITEM_NAME_TOOLONG"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Cancel = true;
					return;
				}

				// Check if there are no duplicates in the dataview NAMEs
				foreach (Xceed.Grid.DataRow row in this.gridItems.DataRows)
				{
					// The edited cell itself is skipped by comparing each row's NAME cell with
					// sender.
					if (!row.Cells["NAME"].Equals(sender))
					{
						if (row.Cells["NAME"].Value.ToString().ToUpper().Equals(e.NewValue.ToString().ToUpper()))
						{
							MessageBox.Show(this, ResourceUtils.GetString("PP4_LANGUAGES_TASKPAD_RENAME_ITEM_NAME_EXISTS", e.NewValue.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							e.Cancel = true;
							return;
						}
					}
				}

				// Open the PP4_LANGUAGES table
				CodeBase.Data4 PP4_Languages = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_LANGUAGES");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError f = new frmDataError(this.Folder.Component.Computer.Codebase);
					f.ShowDialog();
					f.Dispose();
					return;
				}

				CodeBase.Field4 Field_Lang_Name = new CodeBase.Field4(PP4_Languages, "NAME");
				CodeBase.Relate4set RecSet = new CodeBase.Relate4set(PP4_Languages);
				// Finds the record through the LANG_ID stored in the edited row's Tag.
				RecSet.querySet("LANG_ID=" + cell.ParentRow.Tag.ToString());
				RecSet.top();
				// If the query finds no record, the grid keeps the new text but nothing is
				// written, and the user is told that the item was not found.
				if (RecSet.eof() == 0)
				{
					PP4_Languages.lockAll();
					Field_Lang_Name.assignUnicode(e.NewValue.ToString());
					PP4_Languages.unlock();
				}
				else
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", cell.ParentRow.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

				// The query set is freed before the table is closed.
				RecSet.free();

				PP4_Languages.close();
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Loading blocks re-entry while the wizard is open. The grid is reloaded only when the
		/// wizard reports success.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.Loading)
					return;
				this.Loading = true;
				if ((this.Rights.Create) && (this.Folder.NewItemWizard("")))
					this.UpdateInformation();
				this.Loading = false;
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// After confirmation, finds the record by the row's LANG_ID, deletes it and packs the
		/// table under a full-table lock. The grid row is then removed locally instead of
		/// reloading, and the item count label is updated.
		/// </summary>
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			try
			{
				if ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete))
				{
					Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
					if (MessageBox.Show(this, ResourceUtils.GetString("PP4_LANGUAGES_TASKPAD_DELETE_CONFIRM", row.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// Open the PP4_LANGUAGES table
						CodeBase.Data4 PP4_Languages = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_LANGUAGES");
						if (this.Folder.Component.Computer.Codebase.errorCode != 0)
						{
							frmDataError f = new frmDataError(this.Folder.Component.Computer.Codebase);
							f.ShowDialog();
							f.Dispose();
							return;
						}

						CodeBase.Relate4set RecSet = new CodeBase.Relate4set(PP4_Languages);
						RecSet.querySet("LANG_ID=" + row.Tag.ToString());
						RecSet.top();
						if (RecSet.eof() == 0)
						{
							PP4_Languages.lockAll();
							PP4_Languages.deleteRec();
							PP4_Languages.pack();        // Remove the deleted rows permanentaly to save disk space.
							PP4_Languages.unlock();

							// Delete the grid view row
							row.Remove();

							// It is fast / more efficient do just delete the row locally instead of re-loading the whole grid from disk
						}
						else
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", row.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

						RecSet.free();


						PP4_Languages.close();

						// Fix the menu for item selection count
						this.lblItems.Text = ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", this.gridItems.DataRows.Count.ToString());

					}
				}
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Also wired to double-clicks on every data cell. Property pages come from the component
		/// descriptor, and the grid is reloaded only when ItemProperties reports a change.
		/// </summary>
		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.Loading)
					return;
				this.Loading = true;
				if ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit))
				{
					Xceed.Grid.DataRow GridItem = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
					System.Windows.Forms.Control[] ItemControl = null;

					ItemControl = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("");

					if ((ItemControl != null) && (this.Folder.ItemProperties(ItemControl, GridItem.Tag.ToString(), GridItem.Cells["NAME"].Value.ToString())))
						this.UpdateInformation();
				}
				this.Loading = false;
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		private void toolHelp_Click(object sender, global::Xceed.SmartUI.SmartItemClickEventArgs e)
		{
		}

		private void menuHelp_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemHelp_Click(object sender, global::System.EventArgs e)
		{
		}
		#endregion
		#region Designer

		/// <summary>
		/// Controls dock in reverse order of addition, so the menu bars and toolbar added last take
		/// the top edge first, then panelTop and the margins, and the grid added first fills what
		/// remains.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTaskpad));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelTopLine = new System.Windows.Forms.Panel();
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.panelTop2 = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblItems = new System.Windows.Forms.Label();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnProperties = new System.Windows.Forms.Button();
			this.panelButton_sep2 = new System.Windows.Forms.Panel();
			this.btnDel = new System.Windows.Forms.Button();
			this.panelButton_sep1 = new System.Windows.Forms.Panel();
			this.btnNew = new System.Windows.Forms.Button();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.panelRight = new System.Windows.Forms.Panel();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolNewItem = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colName = new Xceed.Grid.Column();
			this.colDesc = new Xceed.Grid.Column();
			this.colImage = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
			this.contextMenuNewItem = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuNewItem");
			this.contextMenuSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuComponentProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuComponentProperties");
			this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
			this.contextMenuItemProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemProperties");
			this.contextMenuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRename = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRename");
			this.contextMenuItemDuplicate = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDuplicate");
			this.contextMenuItemDelete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDelete");
			this.contextMenuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
			this.panelTop.SuspendLayout();
			this.panelTop2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(48)))), ((int)(((byte)(99)))));
			this.panelTop.Controls.Add(this.lblCaption);
			this.panelTop.Controls.Add(this.picCaption);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 74);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(648, 36);
			this.panelTop.TabIndex = 26;
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCaption.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblCaption.Location = new System.Drawing.Point(32, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(616, 36);
			this.lblCaption.TabIndex = 1;
			this.lblCaption.Text = "PP30_FILTERS_TASKLIST_LBLCAPTION";
			this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCaption.UseMnemonic = false;
			// 
			// picCaption
			// 
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(0, 0);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(32, 36);
			this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picCaption.TabIndex = 0;
			this.picCaption.TabStop = false;
			// 
			// panelTopLine
			// 
			this.panelTopLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTopLine.Location = new System.Drawing.Point(12, 110);
			this.panelTopLine.Name = "panelTopLine";
			this.panelTopLine.Size = new System.Drawing.Size(636, 4);
			this.panelTopLine.TabIndex = 37;
			// 
			// panelLeft2
			// 
			this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft2.Location = new System.Drawing.Point(0, 110);
			this.panelLeft2.Name = "panelLeft2";
			this.panelLeft2.Size = new System.Drawing.Size(12, 318);
			this.panelLeft2.TabIndex = 36;
			// 
			// panelTop2
			// 
			this.panelTop2.Controls.Add(this.lblDesc);
			this.panelTop2.Controls.Add(this.panel1);
			this.panelTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop2.Location = new System.Drawing.Point(12, 114);
			this.panelTop2.Name = "panelTop2";
			this.panelTop2.Size = new System.Drawing.Size(628, 50);
			this.panelTop2.TabIndex = 38;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(488, 50);
			this.lblDesc.TabIndex = 0;
			this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDesc.UseMnemonic = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblItems);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(488, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(140, 50);
			this.panel1.TabIndex = 7;
			// 
			// lblItems
			// 
			this.lblItems.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblItems.Location = new System.Drawing.Point(0, 34);
			this.lblItems.Name = "lblItems";
			this.lblItems.Size = new System.Drawing.Size(140, 16);
			this.lblItems.TabIndex = 0;
			this.lblItems.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// panelBottom
			// 
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(12, 404);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(636, 24);
			this.panelBottom.TabIndex = 39;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnProperties);
			this.panelButtons.Controls.Add(this.panelButton_sep2);
			this.panelButtons.Controls.Add(this.btnDel);
			this.panelButtons.Controls.Add(this.panelButton_sep1);
			this.panelButtons.Controls.Add(this.btnNew);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(12, 382);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(628, 22);
			this.panelButtons.TabIndex = 1;
			// 
			// btnProperties
			// 
			this.btnProperties.BackColor = System.Drawing.SystemColors.Control;
			this.btnProperties.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnProperties.Location = new System.Drawing.Point(192, 0);
			this.btnProperties.Name = "btnProperties";
			this.btnProperties.Size = new System.Drawing.Size(92, 22);
			this.btnProperties.TabIndex = 4;
			this.btnProperties.Text = "BTN_PROPERTIES";
			this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
			// 
			// panelButton_sep2
			// 
			this.panelButton_sep2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButton_sep2.Location = new System.Drawing.Point(188, 0);
			this.panelButton_sep2.Name = "panelButton_sep2";
			this.panelButton_sep2.Size = new System.Drawing.Size(4, 22);
			this.panelButton_sep2.TabIndex = 3;
			// 
			// btnDel
			// 
			this.btnDel.BackColor = System.Drawing.SystemColors.Control;
			this.btnDel.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnDel.Location = new System.Drawing.Point(96, 0);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(92, 22);
			this.btnDel.TabIndex = 2;
			this.btnDel.Text = "BTN_DELETE";
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// panelButton_sep1
			// 
			this.panelButton_sep1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButton_sep1.Location = new System.Drawing.Point(92, 0);
			this.panelButton_sep1.Name = "panelButton_sep1";
			this.panelButton_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButton_sep1.TabIndex = 1;
			// 
			// btnNew
			// 
			this.btnNew.BackColor = System.Drawing.SystemColors.Control;
			this.btnNew.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnNew.Location = new System.Drawing.Point(0, 0);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(92, 22);
			this.btnNew.TabIndex = 0;
			this.btnNew.Text = "BTN_NEW";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSep1.Location = new System.Drawing.Point(12, 378);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(628, 4);
			this.panelSep1.TabIndex = 46;
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// panelRight
			// 
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(640, 114);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(8, 290);
			this.panelRight.TabIndex = 48;
			// 
			// smartToolBar1
			// 
			this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				this.toolNewItem,
																				this.toolSep1,
																				this.toolFolderProperties,
																				this.separatorTool1,
																				this.toolRefresh});
			this.smartToolBar1.Location = new System.Drawing.Point(0, 48);
			this.smartToolBar1.Name = "smartToolBar1";
			this.smartToolBar1.Size = new System.Drawing.Size(648, 26);
			this.smartToolBar1.TabIndex = 50;
			this.smartToolBar1.Text = "smartToolBar1";
			this.smartToolBar1.Visible = false;
			// 
			// toolNewItem
			// 
			this.toolNewItem.Image = ((System.Drawing.Image)(resources.GetObject("toolNewItem.Image")));
			this.toolNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewItem_Click);
			// 
			// toolFolderProperties
			// 
			this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
			this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
			// 
			// toolRefresh
			// 
			this.toolRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
			this.toolRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colDesc);
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridItems.Location = new System.Drawing.Point(12, 164);
			this.gridItems.Name = "gridItems";
			this.gridItems.ReadOnly = true;
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.Size = new System.Drawing.Size(628, 214);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colName});
			this.gridItems.TabIndex = 0;
			this.gridItems.UIStyle = Xceed.Grid.UIStyle.UIStyle.OutlookXP;
			this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
			this.gridItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			this.gridItems.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			// 
			// colName
			// 
			this.colName.CanBeGrouped = false;
			this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colName.Title = "PPIM_QUOTAS_TASKPAD_LISTVIEW_COLNAME";
			this.colName.VisibleIndex = 1;
			this.colName.Width = 200;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// colDesc
			// 
			this.colDesc.FormatSpecifier = "# KB";
			this.colDesc.SortDirection = Xceed.Grid.SortDirection.None;
			this.colDesc.Title = "PPIM_QUOTAS_TASKPAD_LISTVIEW_COLBANDWIDTHTOTAL";
			this.colDesc.VisibleIndex = 2;
			this.colDesc.Width = 300;
			this.colDesc.Initialize("DESC", typeof(string));
			// 
			// colImage
			// 
			this.colImage.CanBeSorted = false;
			this.colImage.MaxWidth = 18;
			this.colImage.MinWidth = 18;
			this.colImage.SortDirection = Xceed.Grid.SortDirection.None;
			this.colImage.Title = "";
			this.colImage.VisibleIndex = 0;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE", typeof(int));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.dataRowTemplate1.ShowTreeLine = true;
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.DataCellName_LeavingEdit);
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column1.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.celldataRowTemplate1column11_EditLeft);
			this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column1.Initialize("NAME");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column11.Initialize("DESC");
			// 
			// celldataRowTemplate1column13
			// 
			this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column13.Initialize("IMAGE");
			// 
			// visualGridElementStyle1
			// 
			this.visualGridElementStyle1.BackColor = System.Drawing.Color.White;
			// 
			// visualGridElementStyle2
			// 
			this.visualGridElementStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AutoHeightMode = Xceed.Grid.AutoHeightMode.None;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Height = 16;
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("NAME");
			// 
			// cellcolumnManagerRow1column11
			// 
			this.cellcolumnManagerRow1column11.Initialize("DESC");
			// 
			// cellcolumnManagerRow1column13
			// 
			this.cellcolumnManagerRow1column13.Initialize("IMAGE");
			// 
			// contextMenuBar
			// 
			this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				  this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(648, 24);
			this.contextMenuBar.TabIndex = 51;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.OutlookXP;
			this.contextMenuBar.Visible = false;
			// 
			// contextMenuParent
			// 
			this.contextMenuParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																					this.contextMenuNewItem,
																					this.contextMenuSep1,
																					this.contextMenuComponentProperties});
			this.contextMenuParent.Text = "contextMenuParent";
			// 
			// contextMenuNewItem
			// 
			this.contextMenuNewItem.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuNewItem.Image")));
			this.contextMenuNewItem.Text = "contextMenuNewItem";
			this.contextMenuNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewItem_Click);
			// 
			// contextMenuComponentProperties
			// 
			this.contextMenuComponentProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuComponentProperties.Image")));
			this.contextMenuComponentProperties.Text = "contextMenuComponentProperties";
			this.contextMenuComponentProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
			// 
			// contextMenuBarItems
			// 
			this.contextMenuBarItems.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																					  this.contextMenuItemParent});
			this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBarItems.Name = "contextMenuBarItems";
			this.contextMenuBarItems.Size = new System.Drawing.Size(648, 24);
			this.contextMenuBarItems.TabIndex = 62;
			this.contextMenuBarItems.Text = "contextMenuBarItems";
			this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.OutlookXP;
			this.contextMenuBarItems.Visible = false;
			// 
			// contextMenuItemParent
			// 
			this.contextMenuItemParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																						this.contextMenuItemProperties,
																						this.contextMenuItemSep1,
																						this.contextMenuItemRename,
																						this.contextMenuItemDuplicate,
																						this.contextMenuItemDelete,
																						this.contextMenuItemSep2,
																						this.contextMenuItemRefresh});
			this.contextMenuItemParent.Text = "contextMenuItemParent";
			// 
			// contextMenuItemProperties
			// 
			this.contextMenuItemProperties.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.contextMenuItemProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemProperties.Image")));
			this.contextMenuItemProperties.Text = "contextMenuItemProperties";
			this.contextMenuItemProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemProperties_Click);
			// 
			// contextMenuItemRename
			// 
			this.contextMenuItemRename.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRename.Image")));
			this.contextMenuItemRename.Text = "contextMenuItemRename";
			this.contextMenuItemRename.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRename_Click);
			// 
			// contextMenuItemDuplicate
			// 
			this.contextMenuItemDuplicate.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDuplicate.Image")));
			this.contextMenuItemDuplicate.Text = "contextMenuItemDuplicate";
			this.contextMenuItemDuplicate.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDuplicate_Click);
			// 
			// contextMenuItemDelete
			// 
			this.contextMenuItemDelete.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDelete.Image")));
			this.contextMenuItemDelete.Text = "contextMenuItemDelete";
			this.contextMenuItemDelete.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDelete_Click);
			// 
			// contextMenuItemRefresh
			// 
			this.contextMenuItemRefresh.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRefresh.Image")));
			this.contextMenuItemRefresh.Text = "contextMenuItemRefresh";
			this.contextMenuItemRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
			// 
			// ucDefTaskpad
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.gridItems);
			this.Controls.Add(this.panelSep1);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.panelTop2);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.panelTopLine);
			this.Controls.Add(this.panelLeft2);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Controls.Add(this.contextMenuBarItems);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucDefTaskpad";
			this.Size = new System.Drawing.Size(648, 428);
			this.panelTop.ResumeLayout(false);
			this.panelTop2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		/// <summary>
		/// Creates the search helper on first use over the NAME column, then passes it each typed
		/// character.
		/// </summary>
		private void gridItems_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (this.gridSearch == null)
				this.gridSearch = new GridSearch(this.gridItems, "NAME");

			this.gridSearch.DoSearch(e.KeyChar);
		}

	}
}
