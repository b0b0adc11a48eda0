/*
 * Lists the rules of one folder from the PP4_RULES table in an Xceed grid and edits them through
 * buttons, hidden toolbars and context menus. UpdateInformation queries by FOLDER_ID, keeps each
 * RULE_ID in the row Tag and packs the GLOBAL and ENABLE flags into an image index 0 to 3 that
 * later handlers read back. Handlers that change one rule query PP4_RULES by that RULE_ID, lock,
 * assign a field and unlock, then patch the row or reload. The inherited Loading flag and cached
 * Rights are shared state: Loading mutes selection updates and repeated clicks, and Rights decides
 * which commands show.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.UIStyle;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.ToolBar;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Grid = Xceed.Grid;
using SmartUI = Xceed.SmartUI;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucDefTasklist.
	/// </summary>
	public class ucDefTasklist : ucBaseTasklist
	{
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelTopLine;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panelTop2;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnProperties;
		private System.Windows.Forms.Panel panelButton_sep2;
		private System.Windows.Forms.Button btnDel;
		private System.Windows.Forms.Panel panelButton_sep1;
		private System.Windows.Forms.Button btnNew;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelRight;
		/// <summary>
		/// Hidden toolbar whose items are handed to the host toolbar by UpdateToolbar; its tools
		/// reuse the context menu click handlers.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolNewItem;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolNewFolder;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		/// <summary>
		/// Supplies the icons drawn in the IMAGE column; the integer stored in each row's IMAGE
		/// cell is an index into this list.
		/// </summary>
		private System.Windows.Forms.ImageList imagelistItems;
		/// <summary>
		/// One row per rule; each DataRow's Tag holds the rule's RULE_ID and its TYPE cell's Tag
		/// holds the numeric rule type.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.Column colDesc;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private Xceed.Grid.Column colType;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		/// <summary>
		/// Hidden menu bar whose folder-level items are lent to the host context menu through
		/// UpdateContextMenu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuNewItem;
		private SeparatorMenuItem contextMenuSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuNewFolder;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuFolderProperties;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuDeleteFolder;
		/// <summary>
		/// Hidden, zero-sized menu bar that ShowItemContextMenu moves to the click point so its
		/// popup opens there.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
		private PopupMenuItem contextMenuItemParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemProperties;
		private SeparatorMenuItem contextMenuItemSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRename;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDuplicate;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemMove;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDelete;
		private SeparatorMenuItem contextMenuItemSep2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
		private SeparatorMenuItem contextMenuItemSep3;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemEnable;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Read-only multiline box that shows the RULE_DESC of the selected row.
		/// </summary>
		private System.Windows.Forms.TextBox txtRuleDesc;
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar2;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblRuleDesc;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panelSep2;
		/// <summary>
		/// Hidden column that keeps each rule's RULE_DESC text so selection changes can show it
		/// without a new query.
		/// </summary>
		private Xceed.Grid.Column colRuleDesc;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private System.Windows.Forms.Panel panel5;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSepImport;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemImport;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolRefresh;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemConvertToGeneral;
		private System.Windows.Forms.Label lblItems;

		//--------------------------------------------------------------------------
		public ucDefTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
		{
			// Any failure during setup is shown in frmException and not rethrown, so the control
			// can come out of the constructor only partly initialised.
			try
			{
				// Both license keys are assigned before InitializeComponent creates the grid and
				// SmartUI controls.
				SmartUI.Licenser.LicenseKey = "YOUR-SMARTUI-LICENSE-KEY";
				Grid.Licenser.LicenseKey = "YOUR-GRID-LICENSE-KEY";

				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
			
				// Restores the size saved for this control; Dispose saves it again through
				// SaveControlSize.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
			
				// UpdateStatusbar invokes this delegate directly, so a null handler makes every
				// progress update raise inside that method's try block.
				StatusBarEvent = StatusbarEventHandler;
			
				// Replaces the resource-key placeholders set by the designer with localised text.
				this.lblCaption.Text = ResourceUtils.GetString("PP4_RULES_TASKLIST_LBLCAPTION");
				// The IMAGE column holds plain integers; this viewer turns each integer into the
				// matching icon from imagelistItems.
				this.colImage.CellViewer = new Grid.ImageViewer(this.imagelistItems);
				this.colName.Title = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_COLNAME");
				this.colType.Title = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_COLTYPE");
				this.colDesc.Title = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_COLDESC");
				this.lblRuleDesc.Text = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_LBLRULEDESCRIPTION");
				this.contextMenuNewItem.Text = ResourceUtils.GetString("PP4_RULES_TASKLIST_MENU_NEWITEM");
				this.contextMenuNewFolder.Text = ResourceUtils.GetString("ALLFORMS_MENU_NEWFOLDER");
				this.contextMenuFolderProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_FOLDERPROPERTIES");
				this.contextMenuDeleteFolder.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETEFOLDER");
				this.contextMenuItemProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_PROPERTIES");
				this.contextMenuItemEnable.Text = ResourceUtils.GetString("ALLFORMS_MENU_ENABLE");
				this.contextMenuItemRename.Text = ResourceUtils.GetString("ALLFORMS_MENU_RENAME");
				this.contextMenuItemDelete.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
				this.contextMenuItemConvertToGeneral.Text = ResourceUtils.GetString("ALLFORMS_MENU_CONVERTTOGENERALRULE");
				this.contextMenuItemDuplicate.Text = ResourceUtils.GetString("ALLFORMS_MENU_DUPLICATE");
				this.contextMenuItemMove.Text = ResourceUtils.GetString("ALLFORMS_MENU_MOVE");
				this.contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");
				// The import separator and item appear only when the registry value
				// ShowPP30ImportOptions is exactly "1"; any other value keeps them hidden.
				this.contextMenuItemSepImport.Visible=RegUtils.GetPPString("ShowPP30ImportOptions").Equals("1");
				this.contextMenuItemImport.Visible=RegUtils.GetPPString("ShowPP30ImportOptions").Equals("1");
				this.btnNew.Text = ResourceUtils.GetString("BTN_NEW");
				this.btnDel.Text = ResourceUtils.GetString("BTN_DELETE");
				this.btnProperties.Text = ResourceUtils.GetString("BTN_PROPERTIES");
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex);
				ef.ShowDialog();
			}
		}

		//--------------------------------------------------------------------------
		protected override void Dispose( bool disposing )
		{
			try
			{
				if (disposing)
				{			
					// The control's size is written out before the components are released, so the
					// next construction can restore it.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose();
					}
				}

				// The base class is disposed for both the disposing and finalizer paths.
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex, this.Folder.Component);
				ef.ShowDialog();
			}
		}
		#region Code Inherited from ucBaseTasklist
		//--------------------------------------------------------------------------
		public  override void ClearInformation()
		{
			try
			{
				// lblItems keeps its old count; only the caption, description and rows are
				// emptied.
				this.lblCaption.Text = "";
				this.lblDesc.Text = "";
				this.gridItems.DataRows.Clear();
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex, this.Folder.Component);
				ef.ShowDialog();
			}
		}

		//--------------------------------------------------------------------------
		public override void UpdateSecurity()
		{
			try
			{
				// Rights is cached here and read by every later handler, so it is only as current
				// as the last UpdateSecurity call.
				this.Rights = this.Folder.GetFolderRights();
			
				this.btnNew.Enabled = this.Rights.Create;
				// Delete and Properties also need a selected row; gridItems_SelectedRowsChanged
				// recomputes the same two expressions on every selection change.
				this.btnDel.Enabled = ((this.gridItems.SelectedRows.Count > 0) && this.Rights.Delete);
				this.btnProperties.Enabled = ((this.gridItems.SelectedRows.Count > 0) && this.Rights.Edit);
			
				// The new-item tool and its separator follow the Create right, the two folder
				// tools follow Owner, and toolRefresh is never hidden here.
				this.toolNewItem.Visible = this.Rights.Create;
				this.toolSep1.Visible = this.Rights.Create;
				this.toolNewFolder.Visible = this.Rights.Owner;
				this.toolFolderProperties.Visible = this.Rights.Owner;
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex, this.Folder.Component);
				ef.ShowDialog();
			}
		}

		//--------------------------------------------------------------------------
		public  override void UpdateToolbar(SmartToolBar toolbar)
		{
			try
			{
				// Adds each item of the hidden smartToolBar1 to the host toolbar; unlike
				// UpdateContextMenu, the host toolbar is not cleared first.
				for (int ctr = 0; ctr < smartToolBar1.Items.Count; ctr++)
				{
					toolbar.Items.Add(smartToolBar1.Items[ctr]);
				}
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex, this.Folder.Component);
				ef.ShowDialog();
			}
		}

		//--------------------------------------------------------------------------
		public override void UpdateContextMenu(PopupMenuItem contextMenu)
		{
			try
			{
				// Clearing first stops items of a previously shown tasklist from piling up in the
				// shared host menu.
				contextMenu.Items.Clear();

				for (int ctr = 0; ctr < contextMenuParent.Items.Count; ctr++)
				{
					contextMenu.Items.Add(contextMenuParent.Items[ctr]);
				}
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex, this.Folder.Component);
				ef.ShowDialog();
			}
		}

		//--------------------------------------------------------------------------
		public override void PoppingContextMenu()
		{
			try
			{
				try
				{
					// Folder-level items follow the cached Rights; the separator shows only when
					// both groups are visible, so Create true with Owner false shows just the
					// new-item entry.
					this.contextMenuNewItem.Visible = this.Rights.Create;
					this.contextMenuSep1.Visible = ((this.Rights.Create==true) && (this.Rights.Owner==true));
					this.contextMenuNewFolder.Visible = this.Rights.Owner;
					this.contextMenuFolderProperties.Visible = this.Rights.Owner;
					this.contextMenuDeleteFolder.Visible = this.Rights.Owner;
				}
				catch (Exception ex)
				{
					frmException ef = new frmException(ex, this.Folder.Component);
					ef.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex, this.Folder.Component);
				ef.ShowDialog();
			}
		}

		//--------------------------------------------------------------------------
		public override void UpdateInformation()
		{
			try
			{
				// While Loading is true, selection-change events raised by clearing and adding
				// rows blank the description box instead of reading half-built rows.
				this.Loading = true;
			
				this.lblCaption.Text = this.Folder.Name;
				this.lblDesc.Text = this.Folder.Description;

				this.lblItems.Text = "";
				// Lets the emptied count label paint before a possibly long load; it also
				// processes any pending input messages.
				Application.DoEvents();

				object SelectedRow = null;

				// The RULE_ID of the selected row is remembered so the same rule can be selected
				// again after the rows are rebuilt.
				if (this.gridItems.SelectedRows.Count > 0)
				{
					SelectedRow = ((Xceed.Grid.GridElement)this.gridItems.SelectedRows[0]).Tag;
				}

				this.gridItems.DataRows.Clear();
			
				// BeginInit and EndInit bracket the bulk load; the error path below calls EndInit
				// as well so the grid does not stay in its init state.
				gridItems.BeginInit();
			
				int ctr = 0;
			
				// Errors from opening are reported through errorCode on the shared Codebase
				// object, not by an exception.
				CodeBase.Data4 data_rules = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_RULES");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					gridItems.EndInit();
					this.Loading = false;
					frmDataError err = new frmDataError(this.Folder.Component.Computer.Codebase);
					err.ShowDialog();
					err.Dispose();
					return;
				}
			
				CodeBase.Field4 field_rule_id = new CodeBase.Field4(data_rules, "RULE_ID");
				CodeBase.Field4 field_name = new CodeBase.Field4(data_rules, "NAME");
				CodeBase.Field4 field_desc = new CodeBase.Field4(data_rules, "DESC");
				CodeBase.Field4 field_rule_desc = new CodeBase.Field4(data_rules, "RULE_DESC");
				CodeBase.Field4 field_global = new CodeBase.Field4(data_rules, "GLOBAL");
				CodeBase.Field4 field_proc_next = new CodeBase.Field4(data_rules, "PROC_NEXT");
				CodeBase.Field4 field_enable = new CodeBase.Field4(data_rules, "ENABLE");
				CodeBase.Field4 field_type = new CodeBase.Field4(data_rules, "TYPE");
			
				CodeBase.Relate4set set_rules = new CodeBase.Relate4set(data_rules);
				// The query limits the relation set to rules of this folder; top positions on the
				// first match and eof returns 0 while a record is current.
				set_rules.querySet("FOLDER_ID=" + this.Folder.FolderID.ToString());
				set_rules.top();
				while (set_rules.eof() == 0)
				{
					Grid.DataRow row = gridItems.DataRows.AddNew();
				
					// Icon index: GLOBAL 1 with ENABLE 1 gives 0, GLOBAL 0 with ENABLE 1 gives 1,
					// GLOBAL 1 otherwise gives 2, anything else gives 3. An index below 2
					// therefore means enabled and an even index means GLOBAL 1, which
					// ShowItemContextMenu and contextMenuItemEnable_Click rely on.
					if ((field_global.getInt() == 1) && (field_enable.getInt() == 1))
					{
						row.Cells["IMAGE"].Value = 0;
					}
					else
					{
						if ((field_global.getInt() == 0) && (field_enable.getInt() == 1))
						{
							row.Cells["IMAGE"].Value = 1;
						}
						else
						{
							if ((field_global.getInt() == 1) && (field_enable.getInt() != 1))
							{
								row.Cells["IMAGE"].Value = 2;
							}
							else
							{
								// Reached for GLOBAL 0 with ENABLE 0, and also for any GLOBAL
								// value other than 0 or 1 when ENABLE is not 1.
								row.Cells["IMAGE"].Value = 3;
							}
						}
					}

					// The NAME column is the grid's ascending sort column, so rows are shown by
					// name whatever order the query returns.
					row.Cells["NAME"].Value = field_name.str();

					// The type is shown as localised text while the numeric type goes into the
					// cell's Tag for later checks; a TYPE outside 0 to 4 leaves both the text and
					// the Tag unset.
					switch (field_type.getInt())
					{
						case 0 : //General Rule
							row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_TYPE_GENRAL");
							((Grid.GridElement)row.Cells["TYPE"]).Tag = 0;
							break;
						case 1 : //Content Rule
							row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_TYPE_CONTENT");
							((Grid.GridElement)row.Cells["TYPE"]).Tag = 1;
							break;
						case 2 : //File Rule
							row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_TYPE_FILE");
							((Grid.GridElement)row.Cells["TYPE"]).Tag = 2;
							break;
						case 3 : //Disclaimer Rule
							row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_TYPE_DISCLAIMER");
							((Grid.GridElement)row.Cells["TYPE"]).Tag = 3;
							break;
						case 4 : //Compression Rule
							row.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_TYPE_COMPRESSION");
							((Grid.GridElement)row.Cells["TYPE"]).Tag = 4;
							break;
					}

					row.Cells["DESC"].Value = field_desc.str();
					row.Cells["RULE_DESC"].Value = field_rule_desc.str();

					// The row Tag carries RULE_ID into every later query, delete, duplicate and
					// the selection restore below.
					row.Tag = field_rule_id.getInt();

					// Commits the row created by AddNew so it joins DataRows.
					row.EndEdit();

					// Progress is the running count over the set size; after the third of twelve
					// matching rules it is called with 3 and 12.
					UpdateStatusbar(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), MiscUtils.GetPercentage(++ctr, System.Convert.ToInt32(set_rules.count())));
					set_rules.skip(1);
				}
				// The relation set is freed and the table closed before the grid is finalised.
				set_rules.free();
				data_rules.close();
			
				gridItems.EndInit();
			
				// Selection is cleared and then rebuilt by matching Tags; boxed integers compare
				// by value with Equals, so a row with the same RULE_ID matches.
				this.gridItems.SelectedRows.Clear();
			
				foreach (Grid.DataRow row in this.gridItems.DataRows)
				{
					if (((Grid.GridElement)row).Tag.Equals(SelectedRow))
					{
						// Loading is dropped only while the row is selected so the selection event
						// fills the description, then raised again for the rest of the load.
						this.Loading = false;
						this.gridItems.CurrentRow = row;
						this.gridItems.SelectedRows.Add(row);
						this.Loading = true;
					}
				}
			
				// With no earlier selection, for example on the first load, the view scrolls to
				// the last row.
				if (SelectedRow == null)
				{
					this.gridItems.Scroll(Grid.ScrollDirection.ScrollToBottom);
				}
			
				lblItems.Text = ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", this.gridItems.DataRows.Count.ToString());
				UpdateStatusbar("", 0);
			
				// Loading is cleared before the handler is called directly so buttons and
				// description match the final selection even when nothing was selected.
				this.Loading = false;
			
				this.gridItems_SelectedRowsChanged(this.gridItems, new EventArgs());
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex, this.Folder.Component);
				ef.ShowDialog();
			}
		}
		#endregion

		//--------------------------------------------------------------------------
		private void UpdateStatusbar(string text, int progress)
		{
			try
			{
				// Raises the status bar update through the delegate given to the constructor; text
				// "" with progress 0 is used to reset it.
				StatusBarEvent(this, new PP_StatusBarUpdateEventArgs(text, progress));
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex, this.Folder.Component);
				ef.ShowDialog();
			}
		}

		//--------------------------------------------------------------------------
		private bool NameExistsInGrid(string Name, Xceed.Grid.DataRow ExcludeRow)
		{
			try
			{
				foreach (Grid.DataRow row in this.gridItems.DataRows)
				{
					// Names are compared after ToUpper, so "Spam" matches "SPAM"; the row passed
					// as ExcludeRow is skipped so a rule never collides with itself.
					if ((!row.Equals(ExcludeRow)) && ((System.String)row.Cells["NAME"].Value).ToUpper().Equals(Name.ToUpper()))
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex, this.Folder.Component);
				ef.ShowDialog();
			}

			// Also reached after an exception has been shown, so a failed scan reports the name as
			// free.
			return false;
		}

		//--------------------------------------------------------------------------
		private void ShowItemContextMenu(object sender, System.Drawing.Point pt)
		{
			try
			{
				// When opened from a cell, that row becomes the only selection and the current row
				// before the menu is built, so every item reflects the clicked rule.
				if (sender is Xceed.Grid.DataCell)
				{
					Grid.DataCell cel = (Xceed.Grid.DataCell)sender;

					this.gridItems.SelectedRows.Clear();
					this.gridItems.SelectedRows.Add(cel.ParentRow);
					this.gridItems.CurrentRow = cel.ParentRow;

					// The point arrives relative to the cell; it goes to screen and then to this
					// control's client coordinates, where the menu bar is placed.
					pt = cel.PointToScreen(pt);
					pt = this.PointToClient(pt);
				}
				else
				{
					// When opened from the grid itself the selection is left as is and the point
					// is converted from grid coordinates.
					pt = this.gridItems.PointToScreen(pt);
					pt = this.PointToClient(pt);
				}

				// Edit-based items need a selection and the Edit right; Delete and Move need the
				// Delete right; Duplicate needs both Create and Edit.
				this.contextMenuItemProperties.Visible = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit==true));
				this.contextMenuItemSep1.Visible = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit==true));
				this.contextMenuItemEnable.Visible = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit==true));
				this.contextMenuItemSep2.Visible = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit==true));
				this.contextMenuItemRename.Visible = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit==true));
				this.contextMenuItemDelete.Visible = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete==true));

				bool show_convert = false;
			
				// Convert is offered only for type Tag 1 or 2 with the Edit right; a rule of type
				// 3 or 0 never shows it.
				if ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit==true))
				{
					if ((System.Convert.ToInt32(((Grid.GridElement)((Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["TYPE"]).Tag) == 1) || (System.Convert.ToInt32(((Grid.GridElement)((Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["TYPE"]).Tag) == 2))
					{
						show_convert = true;
					}
				}

				this.contextMenuItemConvertToGeneral.Visible = show_convert;

				this.contextMenuItemDuplicate.Visible = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Create==true) && (this.Rights.Edit==true));
				this.contextMenuItemMove.Visible = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete==true));

				this.contextMenuItemSep3.Visible = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete==true));
			
				if (this.gridItems.SelectedRows.Count > 0)
				{
					// Icons 0 and 1 mean the rule is enabled, so the item reads Disable; icons 2
					// and 3 make it read Enable.
					if (System.Convert.ToInt32(((Grid.CellRow)this.gridItems.SelectedRows[0]).Cells["IMAGE"].Value) < 2)
					{
						contextMenuItemEnable.Text = ResourceUtils.GetString("ALLFORMS_MENU_DISABLE");
					}
					else
					{
						contextMenuItemEnable.Text = ResourceUtils.GetString("ALLFORMS_MENU_ENABLE");
					}
				}

				// The hidden bar is reparented to this control, undocked and shrunk to nothing so
				// only its dropdown shows, then moved to the point before the popup opens.
				this.contextMenuBarItems.Parent = this;
				this.contextMenuBarItems.Dock = System.Windows.Forms.DockStyle.None;
				this.contextMenuBarItems.Left = 0;
				this.contextMenuBarItems.Top = 0;
				this.contextMenuBarItems.Width = 0;
				this.contextMenuBarItems.Height = 0;
				this.contextMenuItemParent.FitHeightToLayout = false;
				this.contextMenuItemParent.FitWidthToLayout = false;
				this.contextMenuItemParent.Visible = false;
				this.contextMenuBarItems.Left = pt.X;
				this.contextMenuBarItems.Top = pt.Y;
				this.contextMenuItemParent.OpenDropDown();
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex);
				ef.ShowDialog();
			}
		}

		//--------------------------------------------------------------------------
		private void contextMenuNewItem_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// The tool and the menu item share btnNew_Click, so its Loading and Create checks
			// apply to both.
			this.btnNew_Click(sender, new EventArgs());
		}

		//--------------------------------------------------------------------------
		private void contextMenuNewFolder_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Only owners may create a sub-folder; after success the last child of FolderNode
				// becomes the selected item of its SmartUI control.
				if (this.Rights.Owner)
				{
					if (this.Folder.CreateSubFolder())
					{
						this.Folder.FolderNode.ParentSmartControl.SelectedItem = this.Folder.FolderNode.Items[this.Folder.FolderNode.Items.Count - 1];
					}
				}
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex, this.Folder.Component);
				ef.ShowDialog();
			}
		}

		//--------------------------------------------------------------------------
		private void contextMenuFolderProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (this.Rights.Owner)
				{
					// The caption and description are refreshed only when the folder properties
					// dialog reports a change.
					if (this.Folder.FolderProperties())
					{
						this.lblCaption.Text = this.Folder.Name;
						this.lblDesc.Text = this.Folder.Description;
					}
				}
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex, this.Folder.Component);
				ef.ShowDialog();
			}
		}

		//--------------------------------------------------------------------------
		private void contextMenuDeleteFolder_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Confirmation comes first; emptiness is then judged from the grid, so it reflects
				// the rules found by the last load.
				if (this.Rights.Owner)
				{
					if (MessageBox.Show(this, ResourceUtils.GetString("TREEVIEWUTILS_DELETE_FOLDER_QUESTION", this.lblCaption.Text), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						if (this.gridItems.DataRows.Count > 0)
						{
							MessageBox.Show(this, ResourceUtils.GetString("TREEVIEWUTILS_DELETE_FOLDER_ERROR_FOLDERNOTEMPTY"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							this.Folder.DeleteFolder();
						}
					}
				}
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex, this.Folder.Component);
				ef.ShowDialog();
			}
		}

		//--------------------------------------------------------------------------
		private void contextMenuItemProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.btnProperties_Click(sender, new EventArgs());
		}

		//--------------------------------------------------------------------------
		private void contextMenuItemEnable_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit==true))
				{
					// NewEnable is true when the current icon is 0 or 1, that is when the rule is
					// now enabled; OldEnable is true for icons 0 and 2, the GLOBAL 1 icons.
					bool NewEnable = (System.Convert.ToInt32(((Grid.CellRow)this.gridItems.SelectedRows[0]).Cells["IMAGE"].Value) < 2);
					bool OldEnable = ((System.Convert.ToInt32(((Grid.CellRow)this.gridItems.SelectedRows[0]).Cells["IMAGE"].Value) == 0) || (System.Convert.ToInt32(((Grid.CellRow)this.gridItems.SelectedRows[0]).Cells["IMAGE"].Value) == 2));
				
					CodeBase.Data4 data = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_RULES");
					if (this.Folder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError err = new frmDataError(this.Folder.Component.Computer.Codebase);
						err.ShowDialog();
						err.Dispose();
						return;
					}
				
					CodeBase.Field4 field = new CodeBase.Field4(data, "ENABLE");
					CodeBase.Relate4set set = new CodeBase.Relate4set(data);
					// The query positions the set on the selected rule's record so the assignment
					// below writes to that record.
					set.querySet("RULE_ID=" + ((Grid.GridElement)this.gridItems.SelectedRows[0]).Tag.ToString());
					set.top();
					if (set.eof() == 0)
					{
						data.lockAll();
						// ENABLE is written as 0 when the rule was enabled and 1 otherwise,
						// flipping the stored flag.
						field.assignInt((NewEnable == true) ? 0 : 1);
						data.unlock();
						// The icon keeps its GLOBAL half and flips its enable half: 0 to 2, 2 to
						// 0, 1 to 3, 3 to 1. For icon 1, NewEnable is true and OldEnable false,
						// ENABLE becomes 0 and the icon becomes 3.
						if ((NewEnable == true) && (OldEnable != false))
						{
							((Grid.CellRow)this.gridItems.SelectedRows[0]).Cells["IMAGE"].Value = 2;
						}
						else
						{
							if ((NewEnable == false) && (OldEnable != false))
							{
								((Grid.CellRow)this.gridItems.SelectedRows[0]).Cells["IMAGE"].Value = 0;
							}
							else
							{
								if ((NewEnable == true) && (OldEnable == false))
								{
									((Grid.CellRow)this.gridItems.SelectedRows[0]).Cells["IMAGE"].Value = 3;
								}
								else
								{
									if ((NewEnable == false) && (OldEnable == false))
									{
										((Grid.CellRow)this.gridItems.SelectedRows[0]).Cells["IMAGE"].Value = 1;
									}
								}
							}
						}
					}
					else
					{
						// No record has that RULE_ID, for example after it was removed elsewhere;
						// the row is reported by name and left unchanged.
						System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", ((Grid.CellRow)this.gridItems.SelectedRows[0]).Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					}
					// The set and table are released on both the found and not-found paths.
					set.free();
					data.close();
				}
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex, this.Folder.Component);
				ef.ShowDialog();
			}
		}

		//--------------------------------------------------------------------------
		private void contextMenuItemRename_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if ((this.Rights.Edit==true) && (this.gridItems.SelectedRows.Count > 0))
				{
					// Cell navigation is switched on so the NAME cell can enter edit mode;
					// celldataRowTemplate1column11_EditLeft switches it off again.
					this.gridItems.AllowCellNavigation = true;
					// Only this row's NAME cell is made writable; the new name is checked and
					// saved by DataCellName_LeavingEdit.
					Grid.DataRow row = (Grid.DataRow)this.gridItems.SelectedRows[0];
					((Grid.CellRow)row).Cells["NAME"].ReadOnly = false;
					((Grid.CellRow)row).Cells["NAME"].EnterEdit();
				}
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex, this.Folder.Component);
				ef.ShowDialog();
			}
		}

		//--------------------------------------------------------------------------
		private void contextMenuItemDuplicate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Create==true))
				{
					Grid.DataRow CurrentRule=(Grid.DataRow)this.gridItems.SelectedRows[0];
				
					// The suffix counter restarts at 1 for every duplicate.
					DummyCtr1 = 1;
					// The first candidate comes from ALLFORMS_DUPLICATE_NAME; while a row other
					// than the original already has it, ALLFORMS_DUPLICATE_ALT_NAME is tried with
					// counter 1, 2, 3 and so on, since the counter is used before it is
					// incremented.
					string NewName=ResourceUtils.GetString("ALLFORMS_DUPLICATE_NAME", ((Grid.CellRow)this.gridItems.SelectedRows[0]).Cells["NAME"].Value.ToString());
					while (this.NameExistsInGrid(NewName, (Grid.DataRow)this.gridItems.SelectedRows[0]))
					{
						NewName = ResourceUtils.GetString("ALLFORMS_DUPLICATE_ALT_NAME", ((Grid.CellRow)this.gridItems.SelectedRows[0]).Cells["NAME"].Value.ToString(), DummyCtr1.ToString());
						++DummyCtr1;
					}

					// The progress form is closed on both the failure and the success path below.
					ProgressFormEx frm = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

					// Fresh RULE_ID and ORDER_ID values come from GetNextPKEx on their own columns
					// of PP4_RULES.
					string NewID = DataUtils.GetNextPKEx(this.Folder.Component.Computer.Codebase, "PP4_RULES", "RULE_ID").ToString();
					string NewOrderID = DataUtils.GetNextPKEx(this.Folder.Component.Computer.Codebase, "PP4_RULES", "ORDER_ID").ToString();
				
					// The rule record is copied with a new key, name and order, ENABLE "0" so the
					// copy starts disabled, and creation and change stamps as 14-digit
					// year-to-second text with the current user.
					if (!DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase, "PP4_RULES", "RULE_ID=" + ((Grid.GridElement)CurrentRule).Tag.ToString(), "RULE_ID", NewID, "NAME", NewName, "ORDER_ID", NewOrderID, "ENABLE", "0", "C_DATE", System.DateTime.Now.ToString("yyyyMMddHHmmss"), "C_USER", this.Folder.Component.Computer.User.Username, "LM_DATE", System.DateTime.Now.ToString("yyyyMMddHHmmss"), "LM_USER", this.Folder.Component.Computer.User.Username))
					{
						frm.CloseIt();
						// When the main record cannot be written the method stops before any child
						// rows are copied.
						System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write rule entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						return;
					}

					// Users, excludes, conditions and actions of the source rule are copied with
					// RULE_ID rewritten to the new key; these four results are not checked.
					DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase, "PP4_RULE_USERS", "RULE_ID=" + ((Grid.GridElement)CurrentRule).Tag.ToString(), "RULE_ID", NewID);
					DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase, "PP4_RULE_EXCLUDE", "RULE_ID=" + ((Grid.GridElement)CurrentRule).Tag.ToString(), "RULE_ID", NewID);
					DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase, "PP4_RULE_CONDITIONS", "RULE_ID=" + ((Grid.GridElement)CurrentRule).Tag.ToString(), "RULE_ID", NewID);
					DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase, "PP4_RULE_ACTIONS", "RULE_ID=" + ((Grid.GridElement)CurrentRule).Tag.ToString(), "RULE_ID", NewID);
				
					frm.CloseIt();
				
					// Reloads so the copy appears; the original row stays selected through its
					// Tag.
					this.UpdateInformation();
				}
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex, this.Folder.Component);
				ef.ShowDialog();
			}
		}

		//--------------------------------------------------------------------------
		private void contextMenuItemMove_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if ((this.Rights.Delete==true) && (this.gridItems.SelectedRows.Count > 0))
				{
					// The move dialog chooses the destination folder; nothing happens unless it
					// returns OK.
					frmMoveToFolder frm = new frmMoveToFolder(this.Folder, true);
					if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
					{
						Grid.DataRow SelectedRow = (Grid.DataRow)this.gridItems.SelectedRows[0];

						// A rule with the same NAME already in the destination folder stops the
						// move with an error naming both the rule and the folder.
						if (DataUtils.RowExistsInTable(this.Folder.Component.Computer.Codebase, "PP4_RULES", "NAME",((Grid.CellRow)SelectedRow).Cells["NAME"].Value.ToString(), true, "FOLDER_ID", frm.DestinationFolder.FolderID))
						{
							MessageBox.Show(this, ResourceUtils.GetString("FRM_MAINFORM_DRAGDROP_ERROR_ITEMEXISTSINFOLDER", ((Grid.CellRow)SelectedRow).Cells["NAME"].Value.ToString(), frm.DestinationFolder.Name), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}

						CodeBase.Data4 data = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_RULES");
						if (this.Folder.Component.Computer.Codebase.errorCode != 0)
						{
							frmDataError err = new frmDataError(this.Folder.Component.Computer.Codebase);
							err.ShowDialog();
							err.Dispose();
							return;
						}

						CodeBase.Field4 field = new CodeBase.Field4(data, "FOLDER_ID");
						CodeBase.Relate4set set = new CodeBase.Relate4set(data);
						set.querySet("RULE_ID=" + ((Grid.GridElement)SelectedRow).Tag.ToString());
						set.top();
						if (set.eof() == 0)
						{
							// Only FOLDER_ID changes, under a table lock; the row is then removed
							// locally instead of reloading the whole grid.
							data.lockAll();
							field.assignInt(frm.DestinationFolder.FolderID);
							data.unlock();

							gridItems.DataRows.Remove(SelectedRow);
						}
						else
						{
							// The selected rule has no record anymore; it is reported by name and
							// the row stays.
							System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", ((Grid.CellRow)SelectedRow).Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						}
						set.free();
						data.close();
					}
				}
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex, this.Folder.Component);
				ef.ShowDialog();
			}
		}

		//--------------------------------------------------------------------------
		private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.btnDel_Click(sender, new EventArgs());
		}

		//--------------------------------------------------------------------------
		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Reloads from the table, keeping the selected rule selected when it still exists
				// in this folder.
				this.UpdateInformation();
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex, this.Folder.Component);
				ef.ShowDialog();
			}
		}

		//--------------------------------------------------------------------------
		private void contextMenuItemConvertToGeneral_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if ((this.Rights.Edit == true) && (this.gridItems.SelectedRows.Count > 0))
				{
					Grid.DataRow SelectedRow = (Grid.DataRow)this.gridItems.SelectedRows[0];
				
					CodeBase.Data4 data = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_RULES");
					if (this.Folder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError err = new frmDataError(this.Folder.Component.Computer.Codebase);
						err.ShowDialog();
						err.Dispose();
						return;
					}
				
					CodeBase.Field4 field = new CodeBase.Field4(data, "TYPE");
					CodeBase.Relate4set set = new CodeBase.Relate4set(data);
					set.querySet("RULE_ID=" + ((Grid.GridElement)SelectedRow).Tag.ToString());
					set.top();
					if (set.eof() == 0)
					{
						data.lockAll();
						// TYPE 0 is the general rule type; the row's TYPE text and Tag are updated
						// in place so Convert disappears from the menu without a reload.
						field.assignInt(0);
						data.unlock();

						SelectedRow.BeginEdit();
						SelectedRow.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_TYPE_GENRAL");
						((Grid.GridElement)SelectedRow.Cells["TYPE"]).Tag = 0;
						SelectedRow.EndEdit();
					}
					else
					{
						System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", ((Grid.CellRow)SelectedRow).Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					}
					set.free();
					data.close();
				}
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex, this.Folder.Component);
				ef.ShowDialog();
			}
		}

		//--------------------------------------------------------------------------
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Buttons follow selection and the cached Rights on every selection change,
				// matching the rules in UpdateSecurity.
				btnDel.Enabled = ((gridItems.SelectedRows.Count > 0) && Rights.Delete);
				btnProperties.Enabled = ((gridItems.SelectedRows.Count > 0) && Rights.Edit);

				// During loads the description stays empty; otherwise RULE_DESC line feeds become
				// CRLF pairs, since a multiline TextBox breaks lines only on CRLF.
				if ((this.gridItems.SelectedRows.Count > 0) && (!this.Loading))
				{
					this.txtRuleDesc.Text = ((System.String)((Grid.CellRow)((Grid.DataRow)gridItems.SelectedRows[0]).Cells["RULE_DESC"]).Value).Replace("\n", "\r\n");
				}
				else
				{
					this.txtRuleDesc.Text = "";
				}
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex, this.Folder.Component);
				ef.ShowDialog();
			}
		}

		//--------------------------------------------------------------------------
		private void gridItems_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Only the Apps key opens the menu; this handler serves both the grid and its data
				// cells.
				if (e.KeyCode != Keys.Apps)
				{
					return;
				}

				// The grid's own Left and Top are passed as the point, which ShowItemContextMenu
				// treats as relative to the sender.
				this.ShowItemContextMenu(sender, new System.Drawing.Point(this.gridItems.Left, this.gridItems.Top));
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex);
				ef.ShowDialog();
			}
		}

		//--------------------------------------------------------------------------
		private void gridItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Only the right button opens the menu; e.X and e.Y are relative to the sender,
				// either a cell or the grid.
				if (e.Button != MouseButtons.Right)
				{
					return;
				}

				this.ShowItemContextMenu(sender, new System.Drawing.Point(e.X, e.Y));
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex);
				ef.ShowDialog();
			}
		}

		#region Grid Inline Edit
		//--------------------------------------------------------------------------
		private void DataCellName_LeavingEdit(object sender, Xceed.Grid.LeavingEditEventArgs e)
		{
			try
			{
				// Name checks and writes are skipped while the grid is being loaded.
				if (!this.Loading)
				{
					Grid.DataCell cel = (Grid.DataCell)sender;

					// With both operands typed object, == compares references, not the text they
					// hold.
					if (e.NewValue == cel.Value)
					{
						e.Cancel = true;
						return;
					}

					// An empty name is rejected and e.Cancel is set, so the rename is not saved.
					if (e.NewValue.ToString().Length == 0)
					{
						MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_TASKLIST_RENAME_ITEM_NAME_NONAMESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						e.Cancel = true;
						return;
					}

					// Names up to 100 characters pass; 101 characters are rejected.
					if (e.NewValue.ToString().Length > 100)
					{
						MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_TASKLIST_RENAME_ITEM_NAME_TOOLONG"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						e.Cancel = true;
						return;
					}

					// Every other row is compared case-insensitively, skipping the NAME cell being
					// edited, which is the sender.
					foreach (Grid.DataRow row in this.gridItems.DataRows)
					{
						if ((!((Grid.CellRow)row).Cells["NAME"].Equals(sender)) && (row.Cells["NAME"].Value.ToString().ToUpper().Equals(e.NewValue.ToString().ToUpper())))
						{
							MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_TASKLIST_RENAME_ITEM_NAME_EXISTS", e.NewValue.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							e.Cancel = true;
							return;
						}
					}

					// After all checks the new name is written to NAME of the record with the
					// row's RULE_ID through assignUnicode.
					CodeBase.Data4 data = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_RULES");
					if (this.Folder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError err = new frmDataError(this.Folder.Component.Computer.Codebase);
						err.ShowDialog();
						err.Dispose();
						return;
					}
				
					CodeBase.Field4 field = new CodeBase.Field4(data, "NAME");
					CodeBase.Relate4set set = new CodeBase.Relate4set(data);
					set.querySet("RULE_ID=" + ((Grid.GridElement)cel.ParentRow).Tag.ToString());
					set.top();
					if (set.eof() == 0)
					{
						data.lockAll();
						field.assignUnicode(e.NewValue.ToString());
						data.unlock();
					}
					else
					{
						System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", cel.ParentRow.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					}
					set.free();
					data.close();
				}
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex, this.Folder.Component);
				ef.ShowDialog();
			}
		}

		//--------------------------------------------------------------------------
		private void celldataRowTemplate1column11_EditLeft(object sender, Xceed.Grid.EditLeftEventArgs e)
		{
			// Restores the navigation setting that contextMenuItemRename_Click turned on for the
			// edit.
			this.gridItems.AllowCellNavigation = false;
		}
		#endregion

		//--------------------------------------------------------------------------
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Loading blocks a second click while the wizard is open and any click during a
				// reload.
				if (this.Loading)
				{
					return;
				}

				this.Loading = true;

				if (this.Rights.Create)
				{
					// The Conditions and Actions lists on Computer are shared state; they are
					// reset so the wizard starts blank, each action's OrderID back to its
					// ConstantNum.
					foreach (BaseCondition cond in this.Folder.Component.Computer.Conditions)
					{
						cond.CondHasData = false;
						cond.ConditionData="";
						cond.ConditionDataDesc="";
						cond.CondSelected = false;
						cond.ExceptData="";
						cond.ExceptDataDesc="";
						cond.ExceptHasData = false;
						cond.ExceptSelected = false;
					}
				
					foreach (BaseAction act in this.Folder.Component.Computer.Actions)
					{
						act.ActionData="";
						act.ActionDataDesc="";
						act.HasData = false;
						act.Selected = false;
						act.OrderID = act.ConstantNum;
					}
				
					// The wizard returns true when a rule was created, and only then is the grid
					// reloaded.
					if (this.Folder.NewItemWizard(""))
					{
						this.UpdateInformation();
					}
				}

				// Cleared only on the normal path; the catch block below leaves Loading as it was.
				this.Loading = false;
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex, this.Folder.Component);
				ef.ShowDialog();
			}
		}

		//--------------------------------------------------------------------------
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.Loading)
				{
					return;
				}

				// The && chain short-circuits, so the confirmation box appears only when a row is
				// selected and the Delete right is held.
				if (
					(this.gridItems.SelectedRows.Count > 0) && 
					Rights.Delete &&
					(MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_TASKLIST_DELETE_CONFIRM", ((Grid.CellRow)this.gridItems.SelectedRows[0]).Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					)
				{
					ProgressFormEx frm = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_DELETING"), false);
					// Child rows in the four related tables are removed only after the rule record
					// itself was deleted.
					if (DataUtils.DeleteFromTable(this.Folder.Component.Computer.Codebase, "PP4_RULES", "RULE_ID=" + ((Grid.GridElement)this.gridItems.SelectedRows[0]).Tag.ToString(), true))
					{
						DataUtils.DeleteFromTable(this.Folder.Component.Computer.Codebase, "PP4_RULE_USERS", "RULE_ID=" + ((Grid.GridElement)this.gridItems.SelectedRows[0]).Tag.ToString(), true);
						DataUtils.DeleteFromTable(this.Folder.Component.Computer.Codebase, "PP4_RULE_EXCLUDE", "RULE_ID=" + ((Grid.GridElement)this.gridItems.SelectedRows[0]).Tag.ToString(), true);
						DataUtils.DeleteFromTable(this.Folder.Component.Computer.Codebase, "PP4_RULE_CONDITIONS", "RULE_ID=" + ((Grid.GridElement)this.gridItems.SelectedRows[0]).Tag.ToString(), true);
						DataUtils.DeleteFromTable(this.Folder.Component.Computer.Codebase, "PP4_RULE_ACTIONS", "RULE_ID=" + ((Grid.GridElement)this.gridItems.SelectedRows[0]).Tag.ToString(), true);

						// The row is removed from the grid and the count label recomputed instead
						// of reloading.
						this.gridItems.SelectedRows[0].Remove();

						this.lblItems.Text = ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", this.gridItems.DataRows.Count.ToString());
				
						frm.CloseIt();
					}
					else
					{
						// The progress form is closed before the error box is shown.
						frm.CloseIt();
						System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", ((Grid.CellRow)this.gridItems.SelectedRows[0]).Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					}
				}
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex, this.Folder.Component);
				ef.ShowDialog();
			}
		}

		//--------------------------------------------------------------------------
		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.Loading)
				{
					return;
				}

				this.Loading = true;

				if ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit))
				{
					// The same reset as btnNew_Click, so the properties pages start from blank
					// shared state.
					foreach (BaseCondition cond in this.Folder.Component.Computer.Conditions)
					{
						cond.CondHasData = false;
						cond.ConditionData="";
						cond.ConditionDataDesc="";
						cond.CondSelected = false;
						cond.ExceptData="";
						cond.ExceptDataDesc="";
						cond.ExceptHasData = false;
						cond.ExceptSelected = false;
					}
				
					foreach (BaseAction act in this.Folder.Component.Computer.Actions)
					{
						act.ActionData="";
						act.ActionDataDesc="";
						act.HasData = false;
						act.Selected = false;
						act.OrderID = act.ConstantNum;
					}

					Grid.DataRow item = (Grid.DataRow)this.gridItems.SelectedRows[0];
				
					// Property pages are requested with an empty string; a null result skips the
					// dialog altogether.
					System.Windows.Forms.Control[] pages = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("");
					if (pages != null)
					{
						// ItemProperties receives the RULE_ID as text and the rule's name; a true
						// result triggers a reload.
						if (this.Folder.ItemProperties(pages, ((Grid.GridElement)item).Tag.ToString(), ((Grid.CellRow)item).Cells["NAME"].Value.ToString()))
						{
							this.UpdateInformation();
						}
						// The host form is brought to the front after the properties dialog
						// closes.
						this.FindForm().BringToFront();
					}
				}

				this.Loading = false;
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex, this.Folder.Component);
				ef.ShowDialog();
			}
		}

		//--------------------------------------------------------------------------
		private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
		}

		//--------------------------------------------------------------------------
		private void menuHelp_Click(object sender, System.EventArgs e)
		{
		}

		//--------------------------------------------------------------------------
		private void menuItemHelp_Click(object sender, System.EventArgs e)
		{
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTasklist));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelTopLine = new System.Windows.Forms.Panel();
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.panelTop2 = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.lblItems = new System.Windows.Forms.Label();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnProperties = new System.Windows.Forms.Button();
			this.panelButton_sep2 = new System.Windows.Forms.Panel();
			this.btnDel = new System.Windows.Forms.Button();
			this.panelButton_sep1 = new System.Windows.Forms.Panel();
			this.btnNew = new System.Windows.Forms.Button();
			this.panelSep2 = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolNewItem = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolNewFolder = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colName = new Xceed.Grid.Column();
			this.colDesc = new Xceed.Grid.Column();
			this.colType = new Xceed.Grid.Column();
			this.colRuleDesc = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
			this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
			this.contextMenuNewItem = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuNewItem");
			this.contextMenuSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuNewFolder = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuNewFolder");
			this.contextMenuFolderProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuFolderProperties");
			this.contextMenuDeleteFolder = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuDeleteFolder");
			this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
			this.contextMenuItemProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemProperties");
			this.contextMenuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemEnable = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemEnable");
			this.contextMenuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRename = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRename");
			this.contextMenuItemDuplicate = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDuplicate");
			this.contextMenuItemMove = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemMove");
			this.contextMenuItemDelete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDelete");
			this.contextMenuItemConvertToGeneral = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemConvertToGeneral");
			this.contextMenuItemSep3 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
			this.contextMenuItemSepImport = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemImport = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Import Policy Patrol 3.x rules");
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.txtRuleDesc = new System.Windows.Forms.TextBox();
			this.smartToolBar2 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.lblRuleDesc = new Xceed.SmartUI.Controls.ToolBar.LabelTool("Rule description:");
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelTop.SuspendLayout();
			this.panelTop2.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelTop.Controls.Add(this.lblCaption);
			this.panelTop.Controls.Add(this.picCaption);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 74);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(740, 36);
			this.panelTop.TabIndex = 26;
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCaption.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblCaption.Location = new System.Drawing.Point(32, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(708, 36);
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
			this.panelTopLine.Size = new System.Drawing.Size(728, 4);
			this.panelTopLine.TabIndex = 37;
			// 
			// panelLeft2
			// 
			this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft2.Location = new System.Drawing.Point(0, 110);
			this.panelLeft2.Name = "panelLeft2";
			this.panelLeft2.Size = new System.Drawing.Size(12, 362);
			this.panelLeft2.TabIndex = 36;
			// 
			// panelTop2
			// 
			this.panelTop2.Controls.Add(this.lblDesc);
			this.panelTop2.Controls.Add(this.panel5);
			this.panelTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop2.Location = new System.Drawing.Point(12, 114);
			this.panelTop2.Name = "panelTop2";
			this.panelTop2.Size = new System.Drawing.Size(720, 50);
			this.panelTop2.TabIndex = 38;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(580, 50);
			this.lblDesc.TabIndex = 0;
			this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDesc.UseMnemonic = false;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.lblItems);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel5.Location = new System.Drawing.Point(580, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(140, 50);
			this.panel5.TabIndex = 7;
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
			this.panelBottom.Location = new System.Drawing.Point(12, 448);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(728, 24);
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
			this.panelButtons.Location = new System.Drawing.Point(12, 426);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(720, 22);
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
			// panelSep2
			// 
			this.panelSep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSep2.Location = new System.Drawing.Point(12, 422);
			this.panelSep2.Name = "panelSep2";
			this.panelSep2.Size = new System.Drawing.Size(720, 4);
			this.panelSep2.TabIndex = 46;
			// 
			// panelRight
			// 
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(732, 114);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(8, 334);
			this.panelRight.TabIndex = 48;
			// 
			// smartToolBar1
			// 
			this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				this.toolNewItem,
																				this.toolSep1,
																				this.toolNewFolder,
																				this.toolFolderProperties,
																				this.separatorTool1,
																				this.toolRefresh});
			this.smartToolBar1.Location = new System.Drawing.Point(0, 48);
			this.smartToolBar1.Name = "smartToolBar1";
			this.smartToolBar1.Size = new System.Drawing.Size(740, 26);
			this.smartToolBar1.TabIndex = 50;
			this.smartToolBar1.Text = "smartToolBar1";
			this.smartToolBar1.Visible = false;
			// 
			// toolNewItem
			// 
			this.toolNewItem.Image = ((System.Drawing.Image)(resources.GetObject("toolNewItem.Image")));
			this.toolNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewItem_Click);
			// 
			// toolNewFolder
			// 
			this.toolNewFolder.Image = ((System.Drawing.Image)(resources.GetObject("toolNewFolder.Image")));
			this.toolNewFolder.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewFolder_Click);
			// 
			// toolFolderProperties
			// 
			this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
			this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
			// 
			// toolRefresh
			// 
			this.toolRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
			this.toolRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colDesc);
			this.gridItems.Columns.Add(this.colType);
			this.gridItems.Columns.Add(this.colRuleDesc);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridItems.Location = new System.Drawing.Point(12, 164);
			this.gridItems.Name = "gridItems";
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.Size = new System.Drawing.Size(720, 142);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colName});
			this.gridItems.TabIndex = 57;
			this.gridItems.UIStyle = Xceed.Grid.UIStyle.UIStyle.Xceed;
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
			this.colImage.Initialize("IMAGE", typeof(System.Int32));
			// 
			// colName
			// 
			this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colName.VisibleIndex = 1;
			this.colName.Width = 200;
			this.colName.Initialize("NAME", typeof(System.String));
			// 
			// colDesc
			// 
			this.colDesc.SortDirection = Xceed.Grid.SortDirection.None;
			this.colDesc.VisibleIndex = 3;
			this.colDesc.Width = 200;
			this.colDesc.Initialize("DESC", typeof(System.String));
			// 
			// colType
			// 
			this.colType.SortDirection = Xceed.Grid.SortDirection.None;
			this.colType.VisibleIndex = 2;
			this.colType.Initialize("TYPE", typeof(System.String));
			// 
			// colRuleDesc
			// 
			this.colRuleDesc.SortDirection = Xceed.Grid.SortDirection.None;
			this.colRuleDesc.Visible = false;
			this.colRuleDesc.VisibleIndex = 4;
			this.colRuleDesc.Initialize("RULE_DESC", typeof(System.String));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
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
			this.celldataRowTemplate1column13.Initialize("TYPE");
			// 
			// celldataRowTemplate1column14
			// 
			this.celldataRowTemplate1column14.Initialize("RULE_DESC");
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
			this.cellcolumnManagerRow1column13.Initialize("TYPE");
			// 
			// cellcolumnManagerRow1column14
			// 
			this.cellcolumnManagerRow1column14.Initialize("RULE_DESC");
			// 
			// contextMenuBar
			// 
			this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				 this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(740, 24);
			this.contextMenuBar.TabIndex = 63;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Xceed;
			this.contextMenuBar.Visible = false;
			// 
			// contextMenuParent
			// 
			this.contextMenuParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																					this.contextMenuNewItem,
																					this.contextMenuSep1,
																					this.contextMenuNewFolder,
																					this.contextMenuFolderProperties,
																					this.contextMenuDeleteFolder});
			this.contextMenuParent.Text = "contextMenuParent";
			// 
			// contextMenuNewItem
			// 
			this.contextMenuNewItem.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuNewItem.Image")));
			this.contextMenuNewItem.Text = "contextMenuNewItem";
			this.contextMenuNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewItem_Click);
			// 
			// contextMenuNewFolder
			// 
			this.contextMenuNewFolder.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuNewFolder.Image")));
			this.contextMenuNewFolder.Text = "contextMenuNewFolder";
			this.contextMenuNewFolder.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewFolder_Click);
			// 
			// contextMenuFolderProperties
			// 
			this.contextMenuFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuFolderProperties.Image")));
			this.contextMenuFolderProperties.Text = "contextMenuFolderProperties";
			this.contextMenuFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
			// 
			// contextMenuDeleteFolder
			// 
			this.contextMenuDeleteFolder.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDeleteFolder.Image")));
			this.contextMenuDeleteFolder.Text = "contextMenuDeleteFolder";
			this.contextMenuDeleteFolder.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuDeleteFolder_Click);
			// 
			// contextMenuBarItems
			// 
			this.contextMenuBarItems.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																					  this.contextMenuItemParent});
			this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBarItems.Name = "contextMenuBarItems";
			this.contextMenuBarItems.Size = new System.Drawing.Size(740, 24);
			this.contextMenuBarItems.TabIndex = 64;
			this.contextMenuBarItems.Text = "contextMenuBarItems";
			this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Xceed;
			this.contextMenuBarItems.Visible = false;
			// 
			// contextMenuItemParent
			// 
			this.contextMenuItemParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																						this.contextMenuItemProperties,
																						this.contextMenuItemSep1,
																						this.contextMenuItemEnable,
																						this.contextMenuItemSep2,
																						this.contextMenuItemRename,
																						this.contextMenuItemDuplicate,
																						this.contextMenuItemMove,
																						this.contextMenuItemDelete,
																						this.contextMenuItemConvertToGeneral,
																						this.contextMenuItemSep3,
																						this.contextMenuItemRefresh,
																						this.contextMenuItemSepImport,
																						this.contextMenuItemImport});
			this.contextMenuItemParent.Text = "contextMenuItemParent";
			// 
			// contextMenuItemProperties
			// 
			this.contextMenuItemProperties.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuItemProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemProperties.Image")));
			this.contextMenuItemProperties.Text = "contextMenuItemProperties";
			this.contextMenuItemProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemProperties_Click);
			// 
			// contextMenuItemEnable
			// 
			this.contextMenuItemEnable.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemEnable.Image")));
			this.contextMenuItemEnable.Text = "contextMenuItemEnable";
			this.contextMenuItemEnable.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemEnable_Click);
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
			// contextMenuItemMove
			// 
			this.contextMenuItemMove.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemMove.Image")));
			this.contextMenuItemMove.Text = "contextMenuItemMove";
			this.contextMenuItemMove.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemMove_Click);
			// 
			// contextMenuItemDelete
			// 
			this.contextMenuItemDelete.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDelete.Image")));
			this.contextMenuItemDelete.Text = "contextMenuItemDelete";
			this.contextMenuItemDelete.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDelete_Click);
			// 
			// contextMenuItemConvertToGeneral
			// 
			this.contextMenuItemConvertToGeneral.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemConvertToGeneral.Image")));
			this.contextMenuItemConvertToGeneral.Text = "contextMenuItemConvertToGeneral";
			this.contextMenuItemConvertToGeneral.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemConvertToGeneral_Click);
			// 
			// contextMenuItemRefresh
			// 
			this.contextMenuItemRefresh.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRefresh.Image")));
			this.contextMenuItemRefresh.Text = "contextMenuItemRefresh";
			this.contextMenuItemRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
			// 
			// contextMenuItemSepImport
			// 
			this.contextMenuItemSepImport.Visible = false;
			// 
			// contextMenuItemImport
			// 
			this.contextMenuItemImport.Text = "Import Policy Patrol 3.x rules";
			this.contextMenuItemImport.Visible = false;
			this.contextMenuItemImport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemImportPP30_Click);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(123)), ((System.Byte)(158)), ((System.Byte)(189)));
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.DockPadding.All = 1;
			this.panel3.Location = new System.Drawing.Point(12, 310);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(720, 112);
			this.panel3.TabIndex = 66;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.SystemColors.Window;
			this.panel4.Controls.Add(this.panel1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.DockPadding.All = 1;
			this.panel4.Location = new System.Drawing.Point(1, 1);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(718, 110);
			this.panel4.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.smartToolBar2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(1, 1);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(716, 108);
			this.panel1.TabIndex = 66;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.txtRuleDesc);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.DockPadding.All = 1;
			this.panel2.Location = new System.Drawing.Point(0, 26);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(716, 82);
			this.panel2.TabIndex = 2;
			// 
			// txtRuleDesc
			// 
			this.txtRuleDesc.BackColor = System.Drawing.SystemColors.Window;
			this.txtRuleDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtRuleDesc.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtRuleDesc.Location = new System.Drawing.Point(1, 1);
			this.txtRuleDesc.Multiline = true;
			this.txtRuleDesc.Name = "txtRuleDesc";
			this.txtRuleDesc.ReadOnly = true;
			this.txtRuleDesc.Size = new System.Drawing.Size(714, 80);
			this.txtRuleDesc.TabIndex = 1;
			this.txtRuleDesc.Text = "";
			// 
			// smartToolBar2
			// 
			this.smartToolBar2.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				this.lblRuleDesc});
			this.smartToolBar2.Location = new System.Drawing.Point(0, 0);
			this.smartToolBar2.Name = "smartToolBar2";
			this.smartToolBar2.Size = new System.Drawing.Size(716, 26);
			this.smartToolBar2.TabIndex = 0;
			this.smartToolBar2.Text = "smartToolBar2";
			// 
			// lblRuleDesc
			// 
			this.lblRuleDesc.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRuleDesc.Text = "Rule description:";
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(12, 306);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(720, 4);
			this.splitter1.TabIndex = 67;
			this.splitter1.TabStop = false;
			// 
			// ucDefTasklist
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.gridItems);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panelSep2);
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
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucDefTasklist";
			this.Size = new System.Drawing.Size(740, 472);
			this.panelTop.ResumeLayout(false);
			this.panelTop2.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		//--------------------------------------------------------------------------
		private void menuItemImportPP30_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// autoOpen is 0 while the two PP30 .DAT tables open and is set back to 1 before
			// PP4_RULES opens.
			this.Folder.Component.Computer.Codebase.autoOpen = 0;

			CodeBase.Data4 data_rules_old = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP30_RULES.DAT");
			if (this.Folder.Component.Computer.Codebase.errorCode != 0)
			{
				// errorCode is reset to 0 and autoOpen restored so this failure does not affect
				// later opens on the shared Codebase object.
				this.Folder.Component.Computer.Codebase.errorCode = 0;
				this.Folder.Component.Computer.Codebase.autoOpen = 1;
				
				MessageBox.Show(this, "Policy Patrol 3.x rules not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			
			CodeBase.Field4 field_rule_id_old = new CodeBase.Field4(data_rules_old, "RULE_ID");
			CodeBase.Field4 field_name_old = new CodeBase.Field4(data_rules_old, "NAME");
			CodeBase.Field4 field_desc_old = new CodeBase.Field4(data_rules_old, "DESC");
			CodeBase.Field4 field_enabled_old = new CodeBase.Field4(data_rules_old, "ENABLED");
			CodeBase.Field4 field_global_old = new CodeBase.Field4(data_rules_old, "GLOBAL");
			CodeBase.Field4 field_int_sent_old = new CodeBase.Field4(data_rules_old, "INT_SENT");
			CodeBase.Field4 field_int_rec_old = new CodeBase.Field4(data_rules_old, "INT_REC");
			CodeBase.Field4 field_ext_sent_old = new CodeBase.Field4(data_rules_old, "EXT_SENT");
			CodeBase.Field4 field_ext_rec_old = new CodeBase.Field4(data_rules_old, "EXT_REC");
			CodeBase.Field4 field_cond_and_old = new CodeBase.Field4(data_rules_old, "COND_AND");
			CodeBase.Field4 field_except_and_old = new CodeBase.Field4(data_rules_old, "EXCEPT_AND");
			CodeBase.Field4 field_proc_next_old = new CodeBase.Field4(data_rules_old, "PROC_NEXT");
			CodeBase.Field4 field_rule_desc_old = new CodeBase.Field4(data_rules_old, "RULE_DESC");

			// The older actions table is read only to decide which old rules are skipped.
			CodeBase.Data4 data_old_acts = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP30_RULE_ACTIONS.DAT");
			if (this.Folder.Component.Computer.Codebase.errorCode != 0)
			{						
				this.Folder.Component.Computer.Codebase.errorCode = 0;
				this.Folder.Component.Computer.Codebase.autoOpen = 1;
				
				MessageBox.Show(this, "Policy Patrol 3.x rules not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			CodeBase.Field4 field_aid_rule_id_old = new CodeBase.Field4(data_old_acts, "RULE_ID");
			CodeBase.Field4 field_action_old = new CodeBase.Field4(data_old_acts, "CONSTANT");

			this.Folder.Component.Computer.Codebase.autoOpen = 1;
			
			CodeBase.Data4 data_rules = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_RULES");
			if (this.Folder.Component.Computer.Codebase.errorCode != 0)
			{
				frmDataError err = new frmDataError(this.Folder.Component.Computer.Codebase);
				err.ShowDialog();
				err.Dispose();
				return;
			}
			
			CodeBase.Field4 field_rule_id = new CodeBase.Field4(data_rules, "RULE_ID");
			CodeBase.Field4 field_type = new CodeBase.Field4(data_rules, "TYPE");
			CodeBase.Field4 field_name = new CodeBase.Field4(data_rules, "NAME");
			CodeBase.Field4 field_desc = new CodeBase.Field4(data_rules, "DESC");
			CodeBase.Field4 field_rule_desc = new CodeBase.Field4(data_rules, "RULE_DESC");
			CodeBase.Field4 field_enable = new CodeBase.Field4(data_rules, "ENABLE");
			CodeBase.Field4 field_global = new CodeBase.Field4(data_rules, "GLOBAL");
			CodeBase.Field4 field_has_exclude = new CodeBase.Field4(data_rules, "HAS_EXLUDE");
			CodeBase.Field4 field_procotol = new CodeBase.Field4(data_rules, "PROTCOL");
			CodeBase.Field4 field_int_sent = new CodeBase.Field4(data_rules, "INT_SENT");
			CodeBase.Field4 field_int_rec = new CodeBase.Field4(data_rules, "INT_REC");
			CodeBase.Field4 field_ext_sent = new CodeBase.Field4(data_rules, "EXT_SENT");
			CodeBase.Field4 field_ext_rec = new CodeBase.Field4(data_rules, "EXT_REC");
			CodeBase.Field4 field_has_cond = new CodeBase.Field4(data_rules, "HAS_COND");
			CodeBase.Field4 field_cond_and = new CodeBase.Field4(data_rules, "COND_AND");
			CodeBase.Field4 field_has_except = new CodeBase.Field4(data_rules, "HAS_EXCEPT");
			CodeBase.Field4 field_except_and = new CodeBase.Field4(data_rules, "EXCEPT_AND");
			CodeBase.Field4 field_has_sch = new CodeBase.Field4(data_rules, "HAS_SCH");
			CodeBase.Field4 field_sch_id = new CodeBase.Field4(data_rules, "SCH_ID");
			CodeBase.Field4 field_pri_act = new CodeBase.Field4(data_rules, "PRI_ACT");
			CodeBase.Field4 field_act_data = new CodeBase.Field4(data_rules, "ACT_DATA");
			CodeBase.Field4 field_has_secact = new CodeBase.Field4(data_rules, "HAS_SECACT");
			CodeBase.Field4 field_proc_next = new CodeBase.Field4(data_rules, "PROC_NEXT");
			CodeBase.Field4 field_order = new CodeBase.Field4(data_rules, "ORDER_ID");
			CodeBase.Field4 field_split_msg = new CodeBase.Field4(data_rules, "SPLIT_MSG");
			CodeBase.Field4 field_folder_id = new CodeBase.Field4(data_rules, "FOLDER_ID");
			CodeBase.Field4 field_c_date = new CodeBase.Field4(data_rules, "C_DATE");
			CodeBase.Field4 field_c_user = new CodeBase.Field4(data_rules, "C_USER");
			CodeBase.Field4 field_lm_date = new CodeBase.Field4(data_rules, "LM_DATE");
			CodeBase.Field4 field_lm_user = new CodeBase.Field4(data_rules, "LM_USER");

			// The progress form counts old records; StepStatus below runs for every old record,
			// skipped or imported, so the bar reaches its end.
			ProgressFormEx frm = new ProgressFormEx((System.Windows.Forms.Control)this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);
			frm.ShowStatus(data_rules_old.recCount());
			
			data_rules_old.top();
			while (data_rules_old.eof() == 0)
			{
				// Only old rules with ENABLED 1 are imported.
				if (field_enabled_old.getInt() == 1)
				{
					bool AddRecord = true;

					// The actions table is scanned from the top for each enabled rule, so R rules
					// and A actions cost up to R times A reads.
					data_old_acts.top();
					while (data_old_acts.eof() == 0)
					{
						if (field_rule_id_old.getInt() == field_aid_rule_id_old.getInt())
						{
							// A rule with any action whose CONSTANT starts with ACT_DISC,
							// ACT_COMPRESS or ACT_DECOMPRESS is skipped; the first match ends the
							// scan.
							if ((field_action_old.str().StartsWith("ACT_DISC")) || (field_action_old.str().StartsWith("ACT_COMPRESS")) || (field_action_old.str().StartsWith("ACT_DECOMPRESS")))
							{
								AddRecord = false;
								break;
							}
						}

						data_old_acts.skip(1);
					}

					if (AddRecord)
					{
						// New RULE_ID and ORDER_ID values are taken for every imported rule before
						// the table is locked.
						int RuleID = DataUtils.GetNextPKEx(data_rules, field_rule_id.name());
						int OrderID = DataUtils.GetNextPKEx(data_rules, field_order.name());
						
						data_rules.lockAll();
					
						// appendStart and blank prepare an empty record that the assignments fill
						// and append writes.
						data_rules.appendStart();
						data_rules.blank();
						
						field_rule_id.assignInt(RuleID);
						// Imported rules become type 0 with no conditions, exceptions, schedule or
						// secondary action; the fixed rule description marks them for further
						// work.
						field_type.assignInt(0);
						field_name.assignUnicode(field_name_old.str());
						field_desc.assignUnicode(field_desc_old.str());
						field_rule_desc.assignUnicode("Complete the Policy Patrol 3.x migration for this rule");
						// Enable, global, the four sent and received flags, and PROC_NEXT are
						// copied from the old record.
						field_enable.assignInt(field_enabled_old.getInt());
						field_global.assignInt(field_global_old.getInt());
						field_has_exclude.assignInt(0);
						field_procotol.assignInt(1);
						field_int_sent.assignInt(field_int_sent_old.getInt());
						field_int_rec.assignInt(field_int_rec_old.getInt());
						field_ext_sent.assignInt(field_ext_sent_old.getInt());
						field_ext_rec.assignInt(field_ext_rec_old.getInt());
						field_has_cond.assignInt(0);
						field_cond_and.assignInt(0);
						field_has_except.assignInt(0);
						field_except_and.assignInt(0);
						field_has_sch.assignInt(0);
						field_sch_id.assignInt(0);
						field_pri_act.assignInt(1);
						field_act_data.assignUnicode("");
						field_has_secact.assignInt(0);
						field_proc_next.assignInt(field_proc_next_old.getInt());
						field_order.assignInt(OrderID);
						field_split_msg.assignInt(1);
						// Every imported rule lands in the folder shown by this tasklist.
						field_folder_id.assignInt(this.Folder.FolderID);
						// The date fields go through assign with a trailing "\0", unlike the text
						// fields written with assignUnicode.
						field_c_date.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
						field_c_user.assignUnicode(this.Folder.Component.Computer.User.Username);
						field_lm_date.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
						field_lm_user.assignUnicode(this.Folder.Component.Computer.User.Username);

						data_rules.append();
						data_rules.unlock();
					}
				}
				
				frm.StepStatus();
				data_rules_old.skip(1);
			}
			
			// All three tables are closed before the grid is reloaded to show the imported rules.
			data_rules.close();
			data_old_acts.close();
			data_rules_old.close();
			
			frm.CloseIt();
			
			this.UpdateInformation();
		}

		//--------------------------------------------------------------------------
		private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The GridSearch over the NAME column is created on the first key press and reused for
			// later ones.
			if (this.gridSearch == null)
			{
				this.gridSearch = new GridSearch(this.gridItems, "NAME");
			}

			// Each typed character goes to DoSearch.
			this.gridSearch.DoSearch(e.KeyChar);
		}
	}
}
