/*
 * Shows the rows of the PP4_AGENTS CodeBase table in a grid and lets the user add, edit, rename,
 * delete and reload them, gated by the folder's rights. UpdateSecurity reads those rights into
 * Rights, and the toolbar, menu and grid handlers all read that value afterwards. UpdateToolbar
 * and UpdateContextMenu hand the items of the hidden toolbar and hidden menu bar to the host, and
 * PoppingContextMenu adjusts them before display. UpdateInformation rebuilds the grid, keeping
 * each row's AGENT_ID in its Tag. The shared Loading flag blocks the new and properties actions
 * during a reload and makes the rename check ignore edits.
 */
using System;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using CodeBase;

using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.Spin;
using Xceed.Utils;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Task pad for one folder: a caption and description header, an item grid,
	/// New/Delete/Properties buttons and a per-row popup menu, built on top of ucBaseTaskpad.
	/// </summary>
	public class ucDefTaskpad : ucBaseTaskpad
	{
		#region Variable declarations
		/// <summary>
		/// Owns the toolbar, menu bars and image list created with it; Dispose releases them.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelTopLine;
		private System.Windows.Forms.Panel panelWelcome;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Panel panelTopLeft;

		/// <summary>
		/// Never shown itself; UpdateToolbar moves its New, folder properties and Refresh tools
		/// into the host toolbar.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		private SeparatorTool toolSep1;

		/// <summary>
		/// Hidden bar whose parent item holds New, a separator and component properties;
		/// UpdateContextMenu copies those into the host's menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuComponentProperties;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuSep1;

		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnProperties;
		private System.Windows.Forms.Panel panelButton_sep2;
		private System.Windows.Forms.Button btnDel;
		private System.Windows.Forms.Panel panelButton_sep1;
		private System.Windows.Forms.Button btnNew;

		/// <summary>
		/// Four columns IMAGE, NAME, DESC and PATH, sorted ascending by NAME, with one selectable
		/// row; each row's Tag holds the record's AGENT_ID as an int.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
		private Column colImage;
		private Column colName;
		private Column colDesc;
		private DataRow dataRowTemplate1;
		private DataCell celldataRowTemplate1column1;
		private DataCell celldataRowTemplate1column11;
		private DataCell celldataRowTemplate1column12;
		private VisualGridElementStyle visualGridElementStyle1;
		private VisualGridElementStyle visualGridElementStyle2;
		private ColumnManagerRow columnManagerRow1;
		private ColumnManagerCell cellcolumnManagerRow1column1;
		private ColumnManagerCell cellcolumnManagerRow1column11;
		private ColumnManagerCell cellcolumnManagerRow1column12;
		private System.Windows.Forms.ImageList imagelistItems;
		private Column colPath;
		private ColumnManagerCell cellcolumnManagerRow1column13;
		private DataCell celldataRowTemplate1column13;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolNewItem;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuNewItem;

		/// <summary>
		/// Hidden menu bar that ShowItemContextMenu moves to the click point so its drop-down
		/// serves as the per-row popup.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemProperties;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRename;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDelete;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblItems;
		private System.Windows.Forms.Panel panel2;
		private SeparatorTool separatorTool1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolRefresh;
		private System.Windows.Forms.Panel panel3;
		#endregion

		/// <summary>
		/// Builds the designer layout, restores the stored size, keeps the status-bar delegate and
		/// then swaps the designer placeholder texts for resource strings; an exception is shown in
		/// a dialog and not rethrown.
		/// </summary>
		public ucDefTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// Paired with SaveControlSize in Dispose, so the size the user left is restored on
				// the next construction.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// UpdateStatusbar invokes this delegate; if it is null the invoke throws and that
				// method's catch shows the error.
				StatusBarEvent = StatusbarEventHandler;

				#region Resources

				// labels
				lblCaption.Text = ResourceUtils.GetString("PP4_AGENTS_TASKPAD_LBLCAPTION");

				// Grid column headers
				colImage.CellViewer = new ImageViewer(imagelistItems);
				colName.Title = ResourceUtils.GetString("PP4_AGENTS_TASKPAD_COLNAME");
				colDesc.Title = ResourceUtils.GetString("PP4_AGENTS_TASKPAD_COLDESC");
				colPath.Title = ResourceUtils.GetString("PP4_AGENTS_TASKPAD_COLPATH");

				// context menu
				contextMenuNewItem.Text = ResourceUtils.GetString("PP4_AGENTS_TASKPAD_MENU_NEWITEM");
				contextMenuComponentProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");

				contextMenuItemProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_PROPERTIES");
				contextMenuItemRename.Text = ResourceUtils.GetString("ALLFORMS_MENU_RENAME");
				contextMenuItemDelete.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
				contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");

				// buttons
				btnNew.Text = ResourceUtils.GetString("BTN_NEW");
				btnProperties.Text = ResourceUtils.GetString("BTN_PROPERTIES");
				btnDel.Text = ResourceUtils.GetString("BTN_DELETE");

				#endregion
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex);
				frmE.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if( disposing )
				{
					// The size is saved first, before the child components are disposed.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex, Folder.Component);
				frmE.ShowDialog();
			}
		}

		#region Update methods
		// update security rights
		public override void UpdateSecurity()
		{
			try
			{
				// Rights is assigned only here in this class, so the handlers and
				// PoppingContextMenu that read it depend on this call having run first.
				Rights = Folder.GetFolderRights();

				// Create shows the New tool and its separator, Owner shows folder properties;
				// Refresh is not affected.
				toolNewItem.Visible = Rights.Create;
				toolSep1.Visible = Rights.Create;
				toolFolderProperties.Visible = Rights.Owner;
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex, Folder.Component);
				frmE.ShowDialog();
			}
		}

		// update toolbar
		public override void UpdateToolbar(SmartToolBar toolbar)
		{
			try
			{
				// Items are appended and the host toolbar is not cleared here, unlike the context
				// menu below.
				for (int i=0; i < this.smartToolBar1.Items.Count; i++)
					toolbar.Items.Add(this.smartToolBar1.Items[i]);
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex, Folder.Component);
				frmE.ShowDialog();
			}
		}

		// update context menu
		public override void UpdateContextMenu(PopupMenuItem contextMenu)
		{
			try
			{
				// Clears the host menu first, then adds the three items of contextMenuParent.
				contextMenu.Items.Clear();
				for (int i=0; i < this.contextMenuParent.Items.Count; i++)
					contextMenu.Items.Add(this.contextMenuParent.Items[i]);
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex, Folder.Component);
				frmE.ShowDialog();
			}
		}

		// update context menu before displaying
		public override void PoppingContextMenu()
		{
			try
			{
				// Same rule as the toolbar: Create controls New and the separator, Owner controls
				// component properties.
				contextMenuNewItem.Visible = Rights.Create;
				contextMenuSep1.Visible = Rights.Create;
				contextMenuComponentProperties.Visible = Rights.Owner;
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex, Folder.Component);
				frmE.ShowDialog();
			}
		}

		// updates all information
		public override void UpdateInformation()
		{
			try
			{
				// welcome area
				lblCaption.Text = this.Folder.Name;
				lblDesc.Text = this.Folder.Description;
				lblItems.Text = "";
				// Lets the new caption and description paint before the table read starts.
				Application.DoEvents();

				// While true, btnNew_Click and btnProperties_Click return at once and
				// DataCellName_LeavingEdit ignores the edit.
				Loading = true;

				// grid
				object selected = null;
				// Keeps the AGENT_ID of the selected row so the same record can be selected again
				// after the reload.
				if (gridItems.SelectedRows.Count > 0)
					selected = ((DataRow) gridItems.SelectedRows[0]).Tag;

				gridItems.DataRows.Clear();
				gridItems.BeginInit();

				// Counts the loaded records to report progress.
				DummyCtr1 = 0;

				Data4 dbTable = new Data4(this.Folder.Component.Computer.Codebase, "PP4_AGENTS");
				// On an open error the grid is left empty, the batch init is ended, Loading is
				// cleared and the CodeBase error dialog is shown.
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					gridItems.EndInit();
					Loading = false;
					frmDataError frmDE = new frmDataError(this.Folder.Component.Computer.Codebase);
					frmDE.ShowDialog();
					frmDE.Dispose();
					return;
				}

				Field4 fieldItemID = new Field4(dbTable, "AGENT_ID");
				Field4 fieldName = new Field4(dbTable, "NAME");
				Field4 fieldDesc = new Field4(dbTable, "DESC");
				Field4 fieldPath = new Field4(dbTable, "PATH");

				dbTable.top();
				// Walks the table from top to end of file one record at a time; each record
				// becomes a row with image index 0, its NAME, DESC and PATH text and AGENT_ID in
				// Tag.
				while (dbTable.eof() == 0)
				{
					DataRow row = this.gridItems.DataRows.AddNew();
					row.Cells["IMAGE"].Value = 0;
					row.Cells["NAME"].Value = fieldName.str();
					row.Cells["DESC"].Value = fieldDesc.str();
					row.Cells["PATH"].Value = fieldPath.str();
					row.Tag = fieldItemID.getInt();
					row.EndEdit();
					// The counter is incremented before the call, so the first record reports
					// progress 1 out of recCount.
					UpdateStatusbar(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), MiscUtils.GetPercentage(++DummyCtr1, Convert.ToInt32(dbTable.recCount())));
					dbTable.skip(1L);
				}
				dbTable.close();

				gridItems.EndInit();

				// The boxed ints are compared with Equals, so the row whose AGENT_ID equals the
				// kept one is selected; a null kept value matches no row.
				gridItems.SelectedRows.Clear();
				foreach (DataRow row in gridItems.DataRows)
					if (row.Tag.Equals(selected))
					{
						Loading = false;
						gridItems.CurrentRow = row;
						gridItems.SelectedRows.Add(row);
						Loading = true;
					}
				// The grid scrolls to the top only when nothing was selected; if the kept record
				// no longer exists, no row is selected and the scroll position stays where it was.
				if (selected == null)
					gridItems.Scroll(ScrollDirection.Top);

				lblItems.Text = ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", gridItems.DataRows.Count.ToString());
				// Progress 0 with empty text clears the status bar after loading.
				UpdateStatusbar("", 0);

				Loading = false;
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex, Folder.Component);
				frmE.ShowDialog();
			}
		}

		// update statusbar
		private void UpdateStatusbar(string text, int progress)
		{
			try
			{
				// The two array entries fill the delegate's two parameters: this control as
				// sender, then the text and progress.
				object[] eArgs = new object[2];
				eArgs[0] = this;
				eArgs[1] = new PP_StatusBarUpdateEventArgs(text, progress);
				this.StatusBarEvent.DynamicInvoke(eArgs);
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex, Folder.Component);
				frmE.ShowDialog();
			}
		}
		#endregion

		// show context menu
		private void ShowItemContextMenu(object sender, Point pt)
		{
			// The sender is a DataCell when the event came from a row cell, otherwise the grid
			// itself.
			try
			{
				// custom events
				if (sender is DataCell)
				{
					DataCell dataCell = (DataCell) sender;
					// A click on a cell makes its row the only selected and current row, so the
					// menu items act on that row.
					gridItems.SelectedRows.Clear();
					gridItems.SelectedRows.Add(dataCell.ParentRow);
					gridItems.CurrentRow = dataCell.ParentRow;

					// adjust point positions
					pt = dataCell.PointToScreen(pt);
					pt = this.PointToClient(pt);
				}
				else
				{
					pt = gridItems.PointToScreen(pt);
					pt = this.PointToClient(pt);
				}

				// set context menu
				contextMenuItemProperties.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Edit;
				contextMenuItemSep1.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Edit;
				contextMenuItemRename.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Edit;
				contextMenuItemDelete.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Delete;
				contextMenuItemSep2.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Delete;

				// display context menu
				contextMenuBarItems.Parent = this;
				contextMenuBarItems.Dock = DockStyle.None;
				contextMenuBarItems.Left = 0;
				contextMenuBarItems.Top = 0;
				contextMenuBarItems.Width = 0;
				contextMenuBarItems.Height = 0;
				contextMenuItemParent.FitHeightToLayout = false;
				contextMenuItemParent.FitWidthToLayout = false;
				contextMenuItemParent.Visible = false;

				contextMenuBarItems.Left = pt.X;
				contextMenuBarItems.Top = pt.Y;
				contextMenuItemParent.OpenDropDown();
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex);
				frmE.ShowDialog();
			}
		}

		// named events
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				// New stays enabled; its click handler checks Rights.Create instead.
				btnProperties.Enabled = (gridItems.SelectedRows.Count > 0) && Rights.Edit;
				btnDel.Enabled = (gridItems.SelectedRows.Count > 0) && Rights.Delete;
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex, Folder.Component);
				frmE.ShowDialog();
			}
		}

		private void gridItems_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				// Only the Apps (menu) key opens the menu, placed from the grid's Left and Top.
				if (e.KeyCode != Keys.Apps)
					return;
				
				this.ShowItemContextMenu(sender, new Point(gridItems.Left, gridItems.Top));
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex);
				frmE.ShowDialog();
			}
		}

		private void gridItems_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				// Only a right-button release opens the menu, at the mouse position.
				if (e.Button != MouseButtons.Right)
					return;
				
				this.ShowItemContextMenu(sender, new Point(e.X, e.Y));
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex);
				frmE.ShowDialog();
			}
		}

		private void celldataRowTemplate1column11_EditLeft(object sender, EditLeftEventArgs e)
		{
			// Turns cell navigation off again after a rename edit ends, undoing what
			// contextMenuItemRename_Click turned on.
			gridItems.AllowCellNavigation = false;
		}

		/// <summary>
		/// Checks a renamed NAME cell and writes it to the matching PP4_AGENTS record; setting
		/// e.Cancel keeps the cell in edit.
		/// </summary>
		private void DataCellName_LeavingEdit(object sender, LeavingEditEventArgs e)
		{
			try
			{
				if (Loading)
					return;

				gridItems.AllowCellNavigation = false;

				// verify that the value changed
				DataCell cell = (DataCell) sender;
				if (e.NewValue == cell.Value)
				{
					e.Cancel = true;
					return;
				}

				//verify input
				if (e.NewValue.ToString().Length == 0)
				{
					MessageBox.Show(this, ResourceUtils.GetString("PP4_AGENTS_TASKPAD_RENAME_ITEM_NAME_NONAMESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Cancel = true;
					return;
				}
				if (e.NewValue.ToString().Length > 100)
				{
					MessageBox.Show(this, ResourceUtils.GetString("PP4_AGENTS_TASKPAD_RENAME_ITEM_NAME_TOOLONG"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Cancel = true;
					return;
				}

				// Checks every other row's NAME without regard to case, skipping the edited cell,
				// so "Agent1" clashes with an existing "AGENT1".
				foreach (DataRow row in gridItems.DataRows)
					if (!row.Cells["NAME"].Equals(sender))
						if (row.Cells["NAME"].Value.ToString().ToUpper().Equals(e.NewValue.ToString().ToUpper()))
						{
							MessageBox.Show(this, ResourceUtils.GetString("PP4_AGENTS_TASKPAD_RENAME_ITEM_NAME_EXISTS", e.NewValue.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							e.Cancel = true;
							return;
						}

				// update database
				Data4 dbTable = new Data4(this.Folder.Component.Computer.Codebase, "PP4_AGENTS");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frmDE = new frmDataError(this.Folder.Component.Computer.Codebase);
					frmDE.ShowDialog();
					frmDE.Dispose();
					return;
				}
				Field4 fieldName = new Field4(dbTable, "NAME");
				Relate4set dbRelate = new Relate4set(dbTable);
				// Selects the record by the row's AGENT_ID; e.g. Tag 7 gives the query AGENT_ID=7.
				dbRelate.querySet("AGENT_ID=" + cell.ParentRow.Tag.ToString());

				dbRelate.top();
				if (dbRelate.eof() == 0)
				{
					// The whole table is locked around the write and unlocked afterwards.
					dbTable.lockAll();
					fieldName.assignUnicode(e.NewValue.ToString());
					dbTable.unlock();
				}
				else
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", cell.ParentRow.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				// The relation and the table are released on both the found and not-found paths.
				dbRelate.free();
				dbTable.close();
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex, Folder.Component);
				frmE.ShowDialog();
			}
		}

		// button events
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Loading works as a guard so that a second click while the wizard or a reload is
				// running does nothing.
				if (Loading)
					return;
				Loading = true;
				
				if (Rights.Create)
				{
					// The wizard starts at the component descriptor's first step; the grid is
					// reloaded only when NewItemWizard returns true.
					BaseUCWizard firstPage = this.Folder.Component.ComponentDescriptor.GetFirstWizardStep();
					if (Folder.NewItemWizard(firstPage, ""))
						UpdateInformation();
				}

				Loading = false;
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex, Folder.Component);
				frmE.ShowDialog();
			}
		}

		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (Loading)
					return;
				Loading = true;

				// Also the double-click handler of every data cell, so a double click opens the
				// selected row's pages.
				if (Rights.Edit && (gridItems.SelectedRows.Count > 0))
				{
					DataRow row = (DataRow) gridItems.SelectedRows[0];
					Control[] itemControls = Folder.Component.ComponentDescriptor.GetItemPropertyPages("");
					// A null page array means there are no pages, and nothing opens; the grid is
					// reloaded only when ItemProperties returns true.
					if ((itemControls != null) && Folder.ItemProperties(itemControls, row.Tag.ToString(), row.Cells["NAME"].Value.ToString()))
						UpdateInformation();
				}

				Loading = false;
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex, Folder.Component);
				frmE.ShowDialog();
			}
		}

		private void btnDel_Click(object sender, System.EventArgs e)
		{
			try
			{
				if ((gridItems.SelectedRows.Count > 0) && Rights.Delete)
				{
					DataRow row = (DataRow) gridItems.SelectedRows[0];
					if (MessageBox.Show(this, ResourceUtils.GetString("PP4_AGENTS_TASKPAD_DELETE_CONFIRM", row.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// Deletes the record matching AGENT_ID=<Tag>; when this returns false a
						// not-found message is shown.
						if (!DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_AGENTS", "AGENT_ID=" + row.Tag.ToString(), true))
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", row.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

						// The row is removed and the count updated whatever the delete returned,
						// without reloading the grid.
						row.Remove();
						lblItems.Text = ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", gridItems.DataRows.Count.ToString());
					}
				}
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex, Folder.Component);
				frmE.ShowDialog();
			}
		}

		// context menu events
		private void contextMenuComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Also wired to the folder properties tool; on success only the caption and
				// description are refreshed, not the grid.
				if (Rights.Owner && this.Folder.Component.ComponentProperties())
				{
					this.lblCaption.Text = this.Folder.Name;
					this.lblDesc.Text = this.Folder.Description;
				}
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex, Folder.Component);
				frmE.ShowDialog();
			}
		}

		// toolbar/menu events
		private void toolNewItem_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{this.btnNew_Click(sender, new System.EventArgs());}

		#region Context menu events
		// context menu events
		private void contextMenuItemProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{this.btnProperties_Click(sender, new System.EventArgs());}

		/// <summary>
		/// Rename is done in place: cell navigation is enabled so the NAME cell can enter edit,
		/// then DataCellName_LeavingEdit checks the value and EditLeft turns navigation off.
		/// </summary>
		private void contextMenuItemRename_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (Rights.Edit && (gridItems.SelectedRows.Count > 0))
				{
					gridItems.AllowCellNavigation = true;

					DataRow row = (DataRow) gridItems.SelectedRows[0];
					row.Cells["NAME"].ReadOnly = false;
					row.Cells["NAME"].EnterEdit();
				}
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex, Folder.Component);
				frmE.ShowDialog();
			}
		}

		private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{this.btnDel_Click(sender, new System.EventArgs());}

		/// <summary>
		/// Also wired to the Refresh tool.
		/// </summary>
		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				this.UpdateInformation();
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex, Folder.Component);
				frmE.ShowDialog();
			}
		}
		#endregion

		private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{

		}

		private void menuHelp_Click(object sender, System.EventArgs e)
		{

		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTaskpad));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelTopLine = new System.Windows.Forms.Panel();
			this.panelWelcome = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblItems = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelTopLeft = new System.Windows.Forms.Panel();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolNewItem = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
			this.contextMenuNewItem = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuNewItem");
			this.contextMenuSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuComponentProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuComponentProperties");
			this.panelBottom = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnProperties = new System.Windows.Forms.Button();
			this.panelButton_sep2 = new System.Windows.Forms.Panel();
			this.btnDel = new System.Windows.Forms.Button();
			this.panelButton_sep1 = new System.Windows.Forms.Panel();
			this.btnNew = new System.Windows.Forms.Button();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colName = new Xceed.Grid.Column();
			this.colDesc = new Xceed.Grid.Column();
			this.colPath = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
			this.contextMenuItemProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemProperties");
			this.contextMenuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRename = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRename");
			this.contextMenuItemDelete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDelete");
			this.contextMenuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panelTop.SuspendLayout();
			this.panelWelcome.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
			this.panelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelTop.Controls.Add(this.lblCaption);
			this.panelTop.Controls.Add(this.picCaption);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 75);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(568, 36);
			this.panelTop.TabIndex = 12;
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCaption.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblCaption.Location = new System.Drawing.Point(32, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(536, 36);
			this.lblCaption.TabIndex = 1;
			this.lblCaption.Text = "PP30_FILTERS_TASKPAD_LBLCAPTION";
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
			this.panelTopLine.Location = new System.Drawing.Point(0, 111);
			this.panelTopLine.Name = "panelTopLine";
			this.panelTopLine.Size = new System.Drawing.Size(568, 4);
			this.panelTopLine.TabIndex = 26;
			// 
			// panelWelcome
			// 
			this.panelWelcome.Controls.Add(this.lblDesc);
			this.panelWelcome.Controls.Add(this.panel1);
			this.panelWelcome.Controls.Add(this.panelTopLeft);
			this.panelWelcome.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelWelcome.Location = new System.Drawing.Point(0, 115);
			this.panelWelcome.Name = "panelWelcome";
			this.panelWelcome.Size = new System.Drawing.Size(568, 50);
			this.panelWelcome.TabIndex = 27;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(12, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(416, 50);
			this.lblDesc.TabIndex = 0;
			this.lblDesc.Text = "PP30_FILTERS_TASKPAD_LBLDESC";
			this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDesc.UseMnemonic = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblItems);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(428, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(140, 50);
			this.panel1.TabIndex = 4;
			// 
			// lblItems
			// 
			this.lblItems.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblItems.Location = new System.Drawing.Point(0, 34);
			this.lblItems.Name = "lblItems";
			this.lblItems.Size = new System.Drawing.Size(132, 16);
			this.lblItems.TabIndex = 0;
			this.lblItems.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel2.Location = new System.Drawing.Point(132, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(8, 50);
			this.panel2.TabIndex = 50;
			// 
			// panelTopLeft
			// 
			this.panelTopLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelTopLeft.Location = new System.Drawing.Point(0, 0);
			this.panelTopLeft.Name = "panelTopLeft";
			this.panelTopLeft.Size = new System.Drawing.Size(12, 50);
			this.panelTopLeft.TabIndex = 2;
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
			this.smartToolBar1.Size = new System.Drawing.Size(568, 27);
			this.smartToolBar1.TabIndex = 28;
			this.smartToolBar1.Text = "smartToolBar1";
			this.smartToolBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.VS2003;
			this.smartToolBar1.Visible = false;
			// 
			// toolNewItem
			// 
			this.toolNewItem.Image = ((System.Drawing.Image)(resources.GetObject("toolNewItem.Image")));
			this.toolNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolNewItem_Click);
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
			// contextMenuBar
			// 
			this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																																					 this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(568, 24);
			this.contextMenuBar.TabIndex = 30;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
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
			this.contextMenuNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolNewItem_Click);
			// 
			// contextMenuComponentProperties
			// 
			this.contextMenuComponentProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuComponentProperties.Image")));
			this.contextMenuComponentProperties.Text = "contextMenuComponentProperties";
			this.contextMenuComponentProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
			// 
			// panelBottom
			// 
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 384);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(568, 24);
			this.panelBottom.TabIndex = 40;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnProperties);
			this.panelButtons.Controls.Add(this.panelButton_sep2);
			this.panelButtons.Controls.Add(this.btnDel);
			this.panelButtons.Controls.Add(this.panelButton_sep1);
			this.panelButtons.Controls.Add(this.btnNew);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(12, 362);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(556, 22);
			this.panelButtons.TabIndex = 41;
			// 
			// btnProperties
			// 
			this.btnProperties.BackColor = System.Drawing.SystemColors.Control;
			this.btnProperties.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnProperties.Enabled = false;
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
			this.btnDel.Enabled = false;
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
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colDesc);
			this.gridItems.Columns.Add(this.colPath);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridItems.Location = new System.Drawing.Point(12, 165);
			this.gridItems.Name = "gridItems";
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.Size = new System.Drawing.Size(556, 197);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																																			this.colName});
			this.gridItems.TabIndex = 58;
			this.gridItems.UIStyle = Xceed.Grid.UIStyle.UIStyle.Office2003;
			this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
			this.gridItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			this.gridItems.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			// 
			// colImage
			// 
			this.colImage.CanBeSorted = false;
			this.colImage.SortDirection = Xceed.Grid.SortDirection.None;
			this.colImage.Title = "";
			this.colImage.VisibleIndex = 0;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE", typeof(int));
			// 
			// colName
			// 
			this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colName.VisibleIndex = 1;
			this.colName.Width = 200;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// colDesc
			// 
			this.colDesc.SortDirection = Xceed.Grid.SortDirection.None;
			this.colDesc.VisibleIndex = 2;
			this.colDesc.Width = 200;
			this.colDesc.Initialize("DESC", typeof(string));
			// 
			// colPath
			// 
			this.colPath.SortDirection = Xceed.Grid.SortDirection.None;
			this.colPath.VisibleIndex = 3;
			this.colPath.Width = 200;
			this.colPath.Initialize("PATH", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.DataCellName_LeavingEdit);
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column11.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.celldataRowTemplate1column11_EditLeft);
			this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column11.Initialize("NAME");
			// 
			// celldataRowTemplate1column12
			// 
			this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column12.Initialize("DESC");
			// 
			// celldataRowTemplate1column13
			// 
			this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column13.Initialize("PATH");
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
			this.columnManagerRow1.Height = 16;
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			// 
			// cellcolumnManagerRow1column11
			// 
			this.cellcolumnManagerRow1column11.Initialize("NAME");
			// 
			// cellcolumnManagerRow1column12
			// 
			this.cellcolumnManagerRow1column12.Initialize("DESC");
			// 
			// cellcolumnManagerRow1column13
			// 
			this.cellcolumnManagerRow1column13.Initialize("PATH");
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// contextMenuBarItems
			// 
			this.contextMenuBarItems.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																																							this.contextMenuItemParent});
			this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBarItems.Name = "contextMenuBarItems";
			this.contextMenuBarItems.Size = new System.Drawing.Size(568, 24);
			this.contextMenuBarItems.TabIndex = 62;
			this.contextMenuBarItems.Text = "contextMenuBarItems";
			this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
			this.contextMenuBarItems.Visible = false;
			// 
			// contextMenuItemParent
			// 
			this.contextMenuItemParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																																								this.contextMenuItemProperties,
																																								this.contextMenuItemSep1,
																																								this.contextMenuItemRename,
																																								this.contextMenuItemDelete,
																																								this.contextMenuItemSep2,
																																								this.contextMenuItemRefresh});
			this.contextMenuItemParent.Text = "contextMenuItemParent";
			// 
			// contextMenuItemProperties
			// 
			this.contextMenuItemProperties.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			// panelLeft2
			// 
			this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft2.Location = new System.Drawing.Point(0, 165);
			this.panelLeft2.Name = "panelLeft2";
			this.panelLeft2.Size = new System.Drawing.Size(12, 219);
			this.panelLeft2.TabIndex = 63;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(560, 165);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(8, 197);
			this.panel3.TabIndex = 64;
			// 
			// ucDefTaskpad
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.gridItems);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.panelLeft2);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.panelWelcome);
			this.Controls.Add(this.panelTopLine);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Controls.Add(this.contextMenuBarItems);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucDefTaskpad";
			this.Size = new System.Drawing.Size(568, 408);
			this.panelTop.ResumeLayout(false);
			this.panelWelcome.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			this.panelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The search helper is created on the first key press and bound to the NAME column;
			// later key presses reuse it.
			if (gridSearch == null)
				gridSearch = new GridSearch(gridItems, "NAME");
			gridSearch.DoSearch(e.KeyChar);
		}
	}
}
