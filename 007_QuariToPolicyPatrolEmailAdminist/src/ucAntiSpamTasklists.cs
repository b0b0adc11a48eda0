/*
 * Builds the console's anti-spam folder views. ucAntiSpamTasklist lays out the caption, icon and
 * description from resource keys under one prefix, and keeps a hidden tool bar and folder menu
 * whose items are added to the console's own bars. ucAntiSpamItemTasklist adds a grid filled from
 * one CodeBase table, whose buttons and item menu act on the key held in each row's Tag; the
 * DNSBL, SURBL and IP subclasses only choose tables, wizard, order dialog and third column.
 * ucSPFTasklist shows a check box bound to a system parameter and an actions button instead. The
 * shared Loading flag quiets handlers during reloads and blocks a second dialog while one is open.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.MenuBar;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// What the DNSBL, SURBL, IP rule and SPF folder lists share, laid out as ucRecipTasklist: the
	/// caption with the folder's icon, the description, and the hidden tool bar and folder menu that
	/// the console takes over, with folder properties for the owner.
	/// </summary>
	public class ucAntiSpamTasklist : ucBaseTasklist
	{
		protected Panel panelTop = new Panel();
		internal Label lblCaption = new Label();
		internal PictureBox picCaption = new PictureBox();
		protected Label lblDesc = new Label();
		protected Panel panelClient = new Panel();
		/// <summary>
		/// Never shown itself; it only holds the tools that UpdateToolbar adds to the console's
		/// tool bar.
		/// </summary>
		protected SmartToolBar smartToolBar1 = new SmartToolBar();
		protected Tool toolNewItem = new Tool();
		protected SeparatorTool toolSep1 = new SeparatorTool();
		protected Tool toolFolderProperties = new Tool();
		protected SeparatorTool separatorTool1 = new SeparatorTool();
		protected Tool toolRefresh = new Tool();
		/// <summary>
		/// Holds the folder menu items that UpdateContextMenu adds to the console's context menu.
		/// </summary>
		protected MainMenuItem contextMenuParent = new MainMenuItem("contextMenuParent");
		protected Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuNewItem = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuNewItem");
		protected SeparatorMenuItem contextMenuSep1 = new SeparatorMenuItem();
		protected Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuFolderProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuFolderProperties");

		/// <param name="KeyPrefix">The start of the list's own string keys (_LBLCAPTION, _LBLDESC, _MENU_NEWITEM).</param>
		/// <param name="Icon">The embedded bitmap of the folder, shown in the caption.</param>
		public ucAntiSpamTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler, string KeyPrefix, string Icon)
		{
			try
			{
				this.StatusBarEvent = StatusbarEventHandler;
				InitializeComponent();
				// With Icon "DNSBL16.bmp" the resource name ends in
				// "Components.Resources.DNSBL16.bmp"; an unknown name yields no stream,
				// Image.FromStream throws, and the catch below shows the error.
				this.picCaption.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources." + Icon));
				// With KeyPrefix "PP4_ANTISPAM_TASKLIST_DNSBL" this reads the key
				// "PP4_ANTISPAM_TASKLIST_DNSBL_LBLCAPTION".
				this.lblCaption.Text = ResourceUtils.GetString(KeyPrefix + "_LBLCAPTION");
				this.lblDesc.Text = ResourceUtils.GetString(KeyPrefix + "_LBLDESC");
				// The chained assignment gives the tool and the menu item the same text.
				this.toolNewItem.Text = this.contextMenuNewItem.Text = ResourceUtils.GetString(KeyPrefix + "_MENU_NEWITEM");
				this.toolFolderProperties.Text = this.contextMenuFolderProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_FOLDERPROPERTIES");
				this.toolRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");
			}
			catch (Exception err)
			{
				// The error is shown rather than thrown, so the control is still created with
				// whatever was set before the failure.
				frmException f = new frmException(err);
				f.ShowDialog();
			}
		}

		public override void UpdateSecurity()
		{
			try
			{
				// The handlers read this cached Rights, so they act on the rights from the most
				// recent call.
				this.Rights = this.Folder.GetFolderRights();
				// Only the folder's owner sees Folder Properties and the separator before it.
				this.toolFolderProperties.Visible = this.Rights.Owner;
				this.separatorTool1.Visible = this.Rights.Owner;
			}
			catch (Exception err)
			{
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}

		public override void UpdateToolbar(SmartToolBar toolbar)
		{
			try
			{
				// Each hidden tool is added to the console's tool bar in its own order: New,
				// separator, Properties, separator, Refresh.
				for (int iPos = 0; iPos < this.smartToolBar1.Items.Count; iPos++)
				{
					toolbar.Items.Add(this.smartToolBar1.Items[iPos]);
				}
			}
			catch (Exception err)
			{
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}

		public override void UpdateContextMenu(PopupMenuItem contextMenu)
		{
			try
			{
				// Clearing first leaves only this folder's items in the shared menu.
				contextMenu.Items.Clear();
				for (int iPos = 0; iPos < this.contextMenuParent.Items.Count; iPos++)
				{
					contextMenu.Items.Add(this.contextMenuParent.Items[iPos]);
				}
			}
			catch (Exception err)
			{
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}

		public override void PoppingContextMenu()
		{
			try
			{
				// The menu's New follows both the Create right and toolNewItem, so ucSPFTasklist,
				// which hides that tool, never shows New in the menu.
				this.contextMenuNewItem.Visible = this.Rights.Create && this.toolNewItem.Visible;
				// The separator appears only when there are items on both sides of it.
				this.contextMenuSep1.Visible = this.contextMenuNewItem.Visible && this.Rights.Owner;
				this.contextMenuFolderProperties.Visible = this.Rights.Owner;
			}
			catch (Exception err)
			{
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}

		protected void UpdateStatusbar(String text, Int32 progress)
		{
			try
			{
				// StatusBarEvent is the handler given to the constructor; the console's status bar
				// shows the text and progress.
				StatusBarEvent(this, new PP_StatusBarUpdateEventArgs(text, progress));
			}
			catch (Exception err)
			{
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Does nothing here; ucAntiSpamItemTasklist overrides it to run btnNew_Click, and both the
		/// tool and the menu item are wired to it.
		/// </summary>
		protected virtual void contextMenuNewItem_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
		}

		private void contextMenuFolderProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// After a save, the caption and description show the folder's name and description.
				if ((this.Rights.Owner) && (this.Folder.FolderProperties(false, false)))
				{
					this.lblCaption.Text = this.Folder.Name;
					this.lblDesc.Text = this.Folder.Description;
				}
			}
			catch (Exception err)
			{
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}

		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Reloads through the subclass's UpdateInformation.
			this.UpdateInformation();
		}

		/// <summary>
		/// The controls are docked from the end of each collection backwards. panelTop therefore
		/// takes the top edge before panelClient fills the rest, and the picture takes the
		/// caption's left edge before the label fills it. Being private, this method is not
		/// replaced by the subclass method of the same name: the base constructor runs this one,
		/// and the subclass constructor then runs its own.
		/// </summary>
		private void InitializeComponent()
		{
			this.Name = this.GetType().Name;
			this.panelTop.Name = "panelTop";
			this.panelTop.BackColor = Color.FromArgb(15, 48, 99);
			this.panelTop.Dock = DockStyle.Top;
			this.panelTop.Height = 36;
			this.lblCaption.Dock = DockStyle.Fill;
			this.lblCaption.Font = new Font("Trebuchet MS", 15.75F);
			this.lblCaption.ForeColor = SystemColors.ControlLightLight;
			this.lblCaption.TextAlign = ContentAlignment.MiddleLeft;
			this.lblCaption.UseMnemonic = false;
			this.picCaption.Dock = DockStyle.Left;
			this.picCaption.Width = 32;
			this.picCaption.SizeMode = PictureBoxSizeMode.CenterImage;
			this.panelTop.Controls.AddRange(new Control[] { this.lblCaption, this.picCaption });
			this.lblDesc.Dock = DockStyle.Top;
			this.lblDesc.Height = 50;
			this.lblDesc.TextAlign = ContentAlignment.MiddleLeft;
			this.panelClient.Name = "panelClient";
			this.panelClient.Dock = DockStyle.Fill;
			this.panelClient.DockPadding.Left = 12;
			this.panelClient.DockPadding.Right = 8;
			this.panelClient.DockPadding.Top = 4;
			this.panelClient.DockPadding.Bottom = 24;
			this.panelClient.Controls.Add(this.lblDesc);
			this.smartToolBar1.Items.AddRange(new object[] { this.toolNewItem, this.toolSep1, this.toolFolderProperties, this.separatorTool1, this.toolRefresh });
			this.smartToolBar1.Visible = false;
			this.toolNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewItem_Click);
			this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
			this.toolRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
			this.contextMenuParent.Items.AddRange(new object[] { this.contextMenuNewItem, this.contextMenuSep1, this.contextMenuFolderProperties });
			this.contextMenuNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewItem_Click);
			this.contextMenuFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
			this.BackColor = SystemColors.Window;
			this.Font = new Font("Tahoma", 8.25F);
			this.Controls.AddRange(new Control[] { this.panelClient, this.panelTop, this.smartToolBar1 });
			this.Size = new Size(648, 560);
		}
	}

	/// <summary>
	/// A folder list of items of one anti-spam table (DNSBL servers, SURBL servers, IP rules), as
	/// ucRecipTasklist lists its look-up points: the items with their enabled state, New through
	/// the part's wizard, Properties through the descriptor's page set, Delete with the item's
	/// return values or ranges, Enable/Disable, and the order dialog where the part has one.
	/// </summary>
	public class ucAntiSpamItemTasklist : ucAntiSpamTasklist
	{
		/// <summary>
		/// These are set once from the subclass's constructor arguments; every table, key filter
		/// and page set the list uses comes from them.
		/// </summary>
		private string g_table;
		private string g_keyfield;
		private string g_pagetype;
		private string g_childtable;
		private Panel panelButtons = new Panel();
		protected Button btnNew = new Button();
		protected Button btnDel = new Button();
		protected Button btnProperties = new Button();
		protected Button btnOrder = new Button();
		/// <summary>
		/// Index 0 holds the folder's icon for enabled items and index 1 a blank bitmap, matching
		/// the IMAGE cell values.
		/// </summary>
		private ImageList imagelistItems = new ImageList();
		protected GridControl gridItems = new GridControl();
		/// <summary>
		/// The template's cells carry the double-click, key and mouse handlers, which every new row
		/// takes from it.
		/// </summary>
		private DataRow dataRowTemplate1 = new DataRow();
		private ColumnManagerRow columnManagerRow1 = new ColumnManagerRow();
		private Column colImage = new Column();
		private Column colName = new Column();
		protected Column colHost = new Column();
		private Column colDesc = new Column();
		private Column colSort = new Column();
		/// <summary>
		/// Kept hidden and sized to nothing; it only opens the item menu's drop-down at a chosen
		/// point.
		/// </summary>
		private SmartMenuBar contextMenuBarItems = new SmartMenuBar();
		private PopupMenuItem contextMenuItemParent = new PopupMenuItem("contextMenuItemParent");
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemProperties");
		private SeparatorMenuItem contextMenuItemSep1 = new SeparatorMenuItem();
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemEnable = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemEnable");
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDelete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDelete");
		private SeparatorMenuItem contextMenuItemSep2 = new SeparatorMenuItem();
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");

		/// <param name="Table">The item table; Key its primary key; ChildTable the table of the item's return values or ranges (same key).</param>
		/// <param name="PageType">The descriptor's property page set of an item.</param>
		public ucAntiSpamItemTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler, string KeyPrefix, string Icon, string Table, string Key, string ChildTable, string PageType)
			: base(StatusbarEventHandler, KeyPrefix, Icon)
		{
			try
			{
				g_table = Table;
				g_keyfield = Key;
				g_childtable = ChildTable;
				g_pagetype = PageType;
				InitializeComponent();
				// The order of these two images fixes the IMAGE values: 0 shows the caption icon
				// and 1 shows an empty 16×16 bitmap.
				this.imagelistItems.Images.Add(this.picCaption.Image);
				this.imagelistItems.Images.Add(new Bitmap(16, 16));
				// The viewer draws the image whose index the IMAGE cell holds.
				this.colImage.CellViewer = new Xceed.Grid.ImageViewer(this.imagelistItems);
				this.colName.Title = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_COLNAME");
				this.colHost.Title = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_COLHOST");
				this.colDesc.Title = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_COLDESC");
				this.btnNew.Text = ResourceUtils.GetString("BTN_NEW");
				this.btnDel.Text = ResourceUtils.GetString("BTN_DELETE");
				this.btnProperties.Text = ResourceUtils.GetString("BTN_PROPERTIES");
				this.btnOrder.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BTNORDER");
				this.contextMenuItemProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_PROPERTIES");
				this.contextMenuItemDelete.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
				this.contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");
				// The saved column widths are applied after the controls exist; Dispose stores them.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
			}
			catch (Exception err)
			{
				frmException f = new frmException(err);
				f.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				// Sizes are stored only on an explicit dispose, while the controls still exist.
				if (disposing) LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
				base.Dispose(disposing);
			}
			catch (Exception err)
			{
				frmException f = new frmException(err);
				f.ShowDialog();
			}
		}

		/// <summary>The first step of the part's wizard for a new item.</summary>
		protected virtual BaseUCWizard FirstWizardStep()
		{
			return null;
		}

		/// <summary>The part's order dialog of the items, or null when the items have none.</summary>
		protected virtual Form OrderDialog()
		{
			return null;
		}

		/// <summary>The text of the item's third column: the server it asks (the HOST field).</summary>
		protected virtual string ItemDetail(CodeBase.Data4 Items, int ID)
		{
			// Reads the record that UpdateInformation's loop stands on; ucIPTasklist uses ID
			// instead to look up the item's ranges.
			return new CodeBase.Field4(Items, "HOST").str().Trim();
		}

		#region "Public"
		public override void ClearInformation()
		{
			this.gridItems.DataRows.Clear();
		}

		public override void UpdateSecurity()
		{
			// The base call sets Rights, which every line below reads.
			base.UpdateSecurity();
			try
			{
				this.btnNew.Enabled = this.Rights.Create;
				// Delete and Properties need a selected row and the matching right;
				// gridItems_SelectedRowsChanged keeps them in step afterwards.
				this.btnDel.Enabled = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete));
				this.btnProperties.Enabled = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit));
				// Ordering concerns all items, so it needs only the Edit right and no selection.
				this.btnOrder.Enabled = this.Rights.Edit;
				// Hiding toolNewItem also hides the menu's New through PoppingContextMenu.
				this.toolNewItem.Visible = this.Rights.Create;
				this.toolSep1.Visible = this.Rights.Create;
			}
			catch (Exception err)
			{
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}

		public override void UpdateInformation()
		{
			// This records whether BeginInit ran, so the catch calls EndInit only to close a
			// matching BeginInit.
			bool gridInit = false;
			try
			{
				// Loading keeps the selection handlers quiet while the grid is filled; the selected
				// item is selected again after the reload.
				this.Loading = true;
				Object SelectedTag = null;
				// If key 7 was selected, the row with Tag 7 is selected again after the reload.
				if (this.gridItems.SelectedRows.Count > 0)
				{
					SelectedTag = ((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Tag;
				}
				this.gridItems.DataRows.Clear();
				this.gridItems.BeginInit();
				gridInit = true;
				// Counts loaded rows for the progress shown in the status bar.
				this.DummyCtr1 = 0;
				CodeBase.Data4 db = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, g_table);
				// A failed open is reported through the Codebase error code rather than an
				// exception.
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError m = new frmDataError(this.Folder.Component.Computer.Codebase);
					m.ShowDialog();
					m.Dispose();
					// The early return must undo BeginInit and Loading, just as the catch does.
					this.gridItems.EndInit();
					this.Loading = false;
					return;
				}
				CodeBase.Field4 fieldID = new CodeBase.Field4(db, g_keyfield);
				CodeBase.Field4 fieldName = new CodeBase.Field4(db, "NAME");
				CodeBase.Field4 fieldDesc = new CodeBase.Field4(db, "DESC");
				CodeBase.Field4 fieldEnable = new CodeBase.Field4(db, "ENABLE");
				CodeBase.Field4 fieldOrder = new CodeBase.Field4(db, "ORDER_ID");
				// eof() returns 0 while the cursor still stands on a record.
				for (db.top(); db.eof() == 0; db.skip(1))
				{
					Xceed.Grid.DataRow dr = this.gridItems.DataRows.AddNew();
					// IMAGE 0 shows the folder's icon for an enabled item, 1 a blank one.
					dr.Cells["IMAGE"].Value = (fieldEnable.getInt() == 1) ? 0 : 1;
					dr.Cells["NAME"].Value = fieldName.str();
					// ItemDetail runs once per row; for IP rules it opens the ranges table each
					// time.
					dr.Cells["HOST"].Value = ItemDetail(db, fieldID.getInt());
					dr.Cells["DESC"].Value = fieldDesc.str();
					// This feeds the hidden SORT column, which sorts the grid ascending.
					dr.Cells["SORT"].Value = fieldOrder.getInt();
					// Tag holds the item's key; delete, properties, enable and the reselection rely on it.
					dr.Tag = fieldID.getInt();
					dr.EndEdit();
					// For the third of twelve records this passes 3 and 12.
					UpdateStatusbar(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), MiscUtils.GetPercentage(++DummyCtr1, Convert.ToInt32(db.recCount())));
				}
				db.close();

				// A boxed key equals only the same number, and nothing equals a null SelectedTag,
				// so a deleted item or an empty selection leaves no row selected.
				this.gridItems.SelectedRows.Clear();
				foreach (Xceed.Grid.DataRow dr in this.gridItems.DataRows)
				{
					if (dr.Tag.Equals(SelectedTag))
					{
						this.gridItems.CurrentRow = dr;
						this.gridItems.SelectedRows.Add(dr);
					}
				}
				this.gridItems.EndInit();
				this.UpdateStatusbar("", 0);
				this.Loading = false;
				// Called directly so that Delete and Properties follow the restored selection.
				gridItems_SelectedRowsChanged(this, EventArgs.Empty);
			}
			catch (Exception err)
			{
				if (gridInit) this.gridItems.EndInit();
				this.Loading = false;
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}
		#endregion

		#region "Event Handlers"
		/// <summary>
		/// Sends the menu's and tool bar's New to the same path as the button.
		/// </summary>
		protected override void contextMenuNewItem_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			btnNew_Click(sender, EventArgs.Empty);
		}

		private void contextMenuItemProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			btnProperties_Click(sender, EventArgs.Empty);
		}

		private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			btnDel_Click(sender, EventArgs.Empty);
		}

		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.UpdateInformation();
		}

		private void gridItems_SelectedRowsChanged(object sender, EventArgs e)
		{
			try
			{
				// Rights is null until UpdateSecurity first runs, and UpdateSecurity sets the
				// buttons itself at that point.
				if (this.Rights == null) return;
				this.btnDel.Enabled = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete));
				this.btnProperties.Enabled = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit));
			}
			catch (Exception err)
			{
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}

		private void gridItems_KeyUp(object sender, KeyEventArgs e)
		{
			// The Apps (menu) key opens the same item menu as a right click.
			if (e.KeyCode == Keys.Apps)
			{
				ShowItemContextMenu(sender, new Point(this.gridItems.Left, this.gridItems.Top));
			}
		}

		private void gridItems_MouseUp(object sender, MouseEventArgs e)
		{
			// Only the right button opens the menu; cells and the grid both send their mouse-up
			// here.
			if (e.Button == MouseButtons.Right)
			{
				ShowItemContextMenu(sender, new Point(e.X, e.Y));
			}
		}

		protected void btnNew_Click(object sender, EventArgs e)
		{
			try
			{
				// Loading works as a re-entry guard while the wizard is open.
				if (this.Loading) return;
				this.Loading = true;
				if (this.Rights.Create)
				{
					// The wizard starts at the subclass's first step, and the list reloads only
					// when the wizard reports a new item.
					if (this.Folder.NewItemWizard(FirstWizardStep(), ""))
					{
						this.UpdateInformation();
					}
				}
				// Loading is reset on both paths, here and in the catch, or every later action
				// would stop at the guard.
				this.Loading = false;
			}
			catch (Exception err)
			{
				this.Loading = false;
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}

		protected void btnDel_Click(object sender, EventArgs e)
		{
			try
			{
				// Delete is refused while a reload or a dialog holds Loading.
				if (this.Loading) return;
				if ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete))
				{
					Xceed.Grid.DataRow dr = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
					String Name = dr.Cells["NAME"].Value.ToString();
					if (MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_DELETE_CONFIRM", Name), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// The item goes with its return values or ranges; the grid row is removed
						// only when the item's own row was deleted.
						if (DataUtils.DeleteFromTable(this.Folder.Component.Computer.Codebase, g_table, g_keyfield + "=" + dr.Tag.ToString(), true))
						{
							// With key field "DNSBL_ID" and Tag 7, both filters read "DNSBL_ID=7",
							// so the child table loses the same item's rows.
							DataUtils.DeleteFromTable(this.Folder.Component.Computer.Codebase, g_childtable, g_keyfield + "=" + dr.Tag.ToString(), true);
							dr.Remove();
						}
						else
						{
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", Name), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
			}
			catch (Exception err)
			{
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}

		protected void btnProperties_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.Loading) return;
				this.Loading = true;
				if ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit))
				{
					Xceed.Grid.DataRow dr = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
					// For page type "DNSBL" the descriptor returns that page set; without pages
					// nothing opens.
					Control[] Pages = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages(g_pagetype);
					if (Pages != null)
					{
						// The item is identified by its key as text; the grid reloads only when
						// the pages were saved.
						if (this.Folder.ItemProperties(Pages, dr.Tag.ToString(), dr.Cells["NAME"].Value.ToString(), g_pagetype))
						{
							this.UpdateInformation();
						}
						// Brings the console's form forward again after the property dialog
						// closes.
						this.FindForm().BringToFront();
					}
				}
				this.Loading = false;
			}
			catch (Exception err)
			{
				this.Loading = false;
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}

		protected void contextMenuItemEnable_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit))
				{
					Xceed.Grid.DataRow dr = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
					CodeBase.Data4 db = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, g_table);
					if (this.Folder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError m = new frmDataError(this.Folder.Component.Computer.Codebase);
						m.ShowDialog();
						m.Dispose();
						return;
					}
					CodeBase.Field4 fieldEnable = new CodeBase.Field4(db, "ENABLE");
					CodeBase.Field4 fieldModified = new CodeBase.Field4(db, "LM_DATE");
					CodeBase.Field4 fieldModifiedUser = new CodeBase.Field4(db, "LM_USER");
					CodeBase.Relate4set set = new CodeBase.Relate4set(db);
					// With IPACT_ID and Tag 3 the filter is "IPACT_ID=3"; eof() returns 0 after
					// top() only when that record exists.
					set.querySet(g_keyfield + "=" + dr.Tag.ToString());
					set.top();
					if (set.eof() == 0)
					{
						// IMAGE 0 is an enabled item, which the click disables, and the other way round.
						db.lockAll();
						// A row showing IMAGE 0 stores ENABLE 0, and a row showing IMAGE 1 stores
						// ENABLE 1.
						fieldEnable.assignInt(Convert.ToInt32(dr.Cells["IMAGE"].Value) == 0 ? 0 : 1);
						// Stores a fourteen-digit local timestamp followed by a NUL character.
						fieldModified.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
						fieldModifiedUser.assignUnicode(this.Folder.Component.Computer.User.Username);
						// The lock taken before the three writes is released only after all of
						// them.
						db.unlock();
						// The cell is refreshed from the stored field, so it shows the value
						// actually written.
						dr.Cells["IMAGE"].Value = (fieldEnable.getInt() == 1) ? 0 : 1;
					}
					set.free();
					db.close();
				}
			}
			catch (Exception err)
			{
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}

		protected void btnOrder_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.Loading) return;
				if (this.Rights.Edit)
				{
					// The subclass supplies the dialog; the button is made visible only by the
					// DNSBL and SURBL lists.
					Form f = OrderDialog();
					if (f.ShowDialog(this.FindForm()) == DialogResult.OK)
					{
						this.UpdateInformation();
					}
					// A form shown with ShowDialog is not disposed when it closes, so it is
					// disposed here.
					f.Dispose();
				}
			}
			catch (Exception err)
			{
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}

		private void gridItems_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (this.gridSearch == null)
			{
				// The search object is created on the first key press and searches the NAME column
				// from then on.
				this.gridSearch = new GridSearch(this.gridItems, "NAME");
			}
			this.gridSearch.DoSearch(e.KeyChar);
		}
		#endregion

		#region "Private"
		private void ShowItemContextMenu(object sender, Point pt)
		{
			try
			{
				// A right click on a cell selects its row first; the point is made relative to
				// this control, where the hidden menu bar opens its drop-down.
				if (sender is Xceed.Grid.DataCell)
				{
					Xceed.Grid.DataCell cell = (Xceed.Grid.DataCell)sender;
					this.gridItems.SelectedRows.Clear();
					this.gridItems.SelectedRows.Add(cell.ParentRow);
					this.gridItems.CurrentRow = cell.ParentRow;
					// Cell coordinates become coordinates of this control, where the hidden menu
					// bar is placed.
					pt = PointToClient(cell.PointToScreen(pt));
				}
				else
				{
					pt = PointToClient(this.gridItems.PointToScreen(pt));
				}
				// Only Refresh stays visible without a selection; each separator needs a right
				// that shows an item beside it.
				bool selected = this.gridItems.SelectedRows.Count > 0;
				this.contextMenuItemProperties.Visible = selected && this.Rights.Edit;
				this.contextMenuItemEnable.Visible = selected && this.Rights.Edit;
				this.contextMenuItemSep1.Visible = selected && (this.Rights.Edit || this.Rights.Delete);
				this.contextMenuItemDelete.Visible = selected && this.Rights.Delete;
				this.contextMenuItemSep2.Visible = selected && (this.Rights.Edit || this.Rights.Delete);
				if (selected)
				{
					// An item showing IMAGE 0 (enabled) is offered Disable, and any other item
					// Enable.
					this.contextMenuItemEnable.Text = ResourceUtils.GetString(Convert.ToInt32(((Xceed.Grid.DataRow)this.gridItems.SelectedRows[0]).Cells["IMAGE"].Value) == 0 ? "ALLFORMS_MENU_DISABLE" : "ALLFORMS_MENU_ENABLE");
				}
				// A zero-size, undocked bar at the point, with its parent item hidden, shows only
				// the opened drop-down.
				this.contextMenuBarItems.Parent = this;
				this.contextMenuBarItems.Dock = DockStyle.None;
				this.contextMenuBarItems.Width = 0;
				this.contextMenuBarItems.Height = 0;
				this.contextMenuItemParent.FitHeightToLayout = false;
				this.contextMenuItemParent.FitWidthToLayout = false;
				this.contextMenuItemParent.Visible = false;
				this.contextMenuBarItems.Left = pt.X;
				this.contextMenuBarItems.Top = pt.Y;
				this.contextMenuItemParent.OpenDropDown();
			}
			catch (Exception err)
			{
				frmException f = new frmException(err);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Each button is added after its 4-pixel spacer, so it docks before the spacer. New,
		/// Delete and Properties line up from the left, and Order sits at the right. The five grid
		/// columns map one to one onto the cell names IMAGE, NAME, HOST, DESC and SORT, which
		/// UpdateInformation fills. IMAGE and SORT are integers and the others are strings. Placing
		/// lblDesc at the back makes it dock first, above the grid and the buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnNew.Dock = DockStyle.Left;
			this.btnDel.Dock = DockStyle.Left;
			this.btnProperties.Dock = DockStyle.Left;
			this.btnOrder.Dock = DockStyle.Right;
			// Shown by the lists whose part has an order dialog.
			this.btnOrder.Visible = false;
			Button[] buttons = new Button[] { this.btnOrder, this.btnProperties, this.btnDel, this.btnNew };
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].BackColor = SystemColors.Control;
				buttons[i].Width = 92;
				// A 4-pixel gap between the buttons (the panel docked after a button lies beside it).
				Panel sep = new Panel();
				sep.Name = "panelButton_sep" + i;
				sep.Dock = buttons[i].Dock;
				sep.Width = 4;
				this.panelButtons.Controls.AddRange(new Control[] { sep, buttons[i] });
			}
			this.btnNew.Click += new EventHandler(this.btnNew_Click);
			this.btnDel.Click += new EventHandler(this.btnDel_Click);
			this.btnProperties.Click += new EventHandler(this.btnProperties_Click);
			this.btnOrder.Click += new EventHandler(this.btnOrder_Click);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Dock = DockStyle.Bottom;
			this.panelButtons.Height = 26;
			this.panelButtons.DockPadding.Top = 4;
			this.imagelistItems.ImageSize = new Size(16, 16);
			this.imagelistItems.TransparentColor = Color.Magenta;

			Column[] columns = new Column[] { this.colImage, this.colName, this.colHost, this.colDesc, this.colSort };
			string[] fields = new string[] { "IMAGE", "NAME", "HOST", "DESC", "SORT" };
			for (int i = 0; i < columns.Length; i++)
			{
				columns[i].Initialize(fields[i], (i == 0 || i == 4) ? typeof(int) : typeof(string));
				columns[i].VisibleIndex = i;
				columns[i].Width = (i == 0) ? 18 : 180;
				this.gridItems.Columns.Add(columns[i]);
				Xceed.Grid.DataCell cell = new Xceed.Grid.DataCell();
				cell.Initialize(fields[i]);
				cell.DoubleClick += new EventHandler(this.btnProperties_Click);
				cell.KeyUp += new KeyEventHandler(this.gridItems_KeyUp);
				cell.MouseUp += new MouseEventHandler(this.gridItems_MouseUp);
				this.dataRowTemplate1.Cells.Add(cell);
				Xceed.Grid.ColumnManagerCell header = new Xceed.Grid.ColumnManagerCell();
				header.Initialize(fields[i]);
				this.columnManagerRow1.Cells.Add(header);
			}
			this.colImage.CanBeSorted = false;
			this.colImage.Title = "";
			// The items are listed in the order the server works through them (ORDER_ID).
			this.colSort.Visible = false;
			this.colSort.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.columnManagerRow1.Height = 16;
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineColor = SystemColors.Window;
			this.gridItems.Name = "gridItems";
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = SelectionMode.One;
			this.gridItems.SortedColumns.Add(this.colSort);
			this.gridItems.KeyPress += new KeyPressEventHandler(this.gridItems_KeyPress);
			this.gridItems.MouseUp += new MouseEventHandler(this.gridItems_MouseUp);
			this.gridItems.SelectedRowsChanged += new EventHandler(this.gridItems_SelectedRowsChanged);
			this.gridItems.KeyUp += new KeyEventHandler(this.gridItems_KeyUp);

			this.contextMenuItemParent.Items.AddRange(new object[] { this.contextMenuItemProperties, this.contextMenuItemSep1, this.contextMenuItemEnable, this.contextMenuItemDelete, this.contextMenuItemSep2, this.contextMenuItemRefresh });
			this.contextMenuItemProperties.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
			this.contextMenuItemProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemProperties_Click);
			this.contextMenuItemEnable.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemEnable_Click);
			this.contextMenuItemDelete.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDelete_Click);
			this.contextMenuItemRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
			this.contextMenuBarItems.Items.Add(this.contextMenuItemParent);
			this.contextMenuBarItems.Visible = false;

			this.panelClient.Controls.AddRange(new Control[] { this.gridItems, this.panelButtons });
			this.lblDesc.SendToBack();
			this.Controls.Add(this.contextMenuBarItems);
		}
		#endregion
	}

	/// <summary>The DNS blacklist servers (PP4_DNSBL, their return values in PP4_DNSBL_RETURNS).</summary>
	public class ucDNSBLTasklist : ucAntiSpamItemTasklist
	{
		/// <summary>
		/// The arguments give the resource key prefix, icon, item table, key field, child table and
		/// page set.
		/// </summary>
		public ucDNSBLTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
			: base(StatusbarEventHandler, "PP4_ANTISPAM_TASKLIST_DNSBL", "DNSBL16.bmp", "PP4_DNSBL", "DNSBL_ID", "PP4_DNSBL_RETURNS", "DNSBL")
		{
			// This runs after the base constructors, so it overrides the hidden state set in
			// InitializeComponent.
			this.btnOrder.Visible = true;
		}

		protected override BaseUCWizard FirstWizardStep()
		{
			return new ucStep1_DNSBL();
		}

		protected override Form OrderDialog()
		{
			return new frmDNSBLOrder(this.Folder);
		}
	}

	/// <summary>The URI blacklist servers (PP4_SURBL, their return values in PP4_SURBL_RETURNS).</summary>
	public class ucSURBLTasklist : ucAntiSpamItemTasklist
	{
		public ucSURBLTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
			: base(StatusbarEventHandler, "PP4_ANTISPAM_TASKLIST_SURBL", "SURBL16.bmp", "PP4_SURBL", "SURBL_ID", "PP4_SURBL_RETURNS", "SURBL")
		{
			// The SURBL list also has an order dialog, so its button is shown.
			this.btnOrder.Visible = true;
		}

		protected override BaseUCWizard FirstWizardStep()
		{
			return new ucStep1_SURBL();
		}

		protected override Form OrderDialog()
		{
			return new frmSURBLOrder(this.Folder);
		}
	}

	/// <summary>The IP rules (PP4_IP_ACTIONS with their ranges in PP4_IP_RANGES); the third column lists the ranges.</summary>
	public class ucIPTasklist : ucAntiSpamItemTasklist
	{
		public ucIPTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
			: base(StatusbarEventHandler, "PP4_ANTISPAM_TASKLIST_IP", "IP16.bmp", "PP4_IP_ACTIONS", "IPACT_ID", "PP4_IP_RANGES", "IPRNG")
		{
			// This replaces the "host" title set by the base constructor, because the third column
			// shows ranges here.
			this.colHost.Title = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_COLRANGES");
		}

		protected override BaseUCWizard FirstWizardStep()
		{
			return new ucStep1_IPRNG();
		}

		/// <summary>
		/// Collects the rule's ranges from PP4_IP_RANGES: a single start A and a range from B to C
		/// give "A, B - C", and a rule without ranges gives an empty string.
		/// </summary>
		protected override string ItemDetail(CodeBase.Data4 Items, int ID)
		{
			string ranges = "";
			CodeBase.Data4 db = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_IP_RANGES");
			CodeBase.Field4 fieldStart = new CodeBase.Field4(db, "START");
			CodeBase.Field4 fieldEnd = new CodeBase.Field4(db, "END");
			CodeBase.Field4 fieldIsRange = new CodeBase.Field4(db, "IS_RANGE");
			CodeBase.Relate4set set = new CodeBase.Relate4set(db);
			// With ID 3 the filter reads "IPACT_ID=3".
			set.querySet("IPACT_ID=" + ID);
			for (set.top(); set.eof() == 0; set.skip(1))
			{
				// The comma goes only between entries, and END is added only when IS_RANGE is 1.
				ranges += (ranges.Length > 0 ? ", " : "") + fieldStart.str().Trim() + (fieldIsRange.getInt() == 1 ? " - " + fieldEnd.str().Trim() : "");
			}
			set.free();
			db.close();
			return ranges;
		}
	}

	/// <summary>
	/// The SPF settings of a folder of type SPF, as the recipient verification list shows them:
	/// whether senders are checked with SPF (SYS_RECIPVER_ENABLE_SPF) and the actions for no
	/// record, soft fail and fail (the descriptor's "SPF" pages, PP4_ASACTIONS 1000040-1000042).
	/// </summary>
	public class ucSPFTasklist : ucAntiSpamTasklist
	{
		private GroupBox groupSPF = new GroupBox();
		private CheckBox chkSPF = new CheckBox();
		private Button btnSpfProperties = new Button();

		public ucSPFTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
			: base(StatusbarEventHandler, "PP4_ANTISPAM_TASKLIST_SPF", "Address-verification16.bmp")
		{
			try
			{
				this.groupSPF.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_GROUPSPF");
				this.chkSPF.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_CHKSPF");
				this.btnSpfProperties.Text = ResourceUtils.GetString("BTN_ACTIONS");
				this.chkSPF.Dock = DockStyle.Top;
				this.chkSPF.FlatStyle = FlatStyle.Flat;
				this.chkSPF.CheckedChanged += new EventHandler(this.chkSPF_CheckedChanged);
				this.btnSpfProperties.Dock = DockStyle.Left;
				this.btnSpfProperties.Width = 92;
				this.btnSpfProperties.BackColor = SystemColors.Control;
				this.btnSpfProperties.Click += new EventHandler(this.btnSpfProperties_Click);
				Panel panelButton = new Panel();
				panelButton.Name = "panelButton";
				panelButton.Dock = DockStyle.Top;
				panelButton.Height = 22;
				panelButton.Controls.Add(this.btnSpfProperties);
				this.groupSPF.Dock = DockStyle.Top;
				this.groupSPF.Height = 70;
				// The group's own docking puts the check box above the button panel.
				this.groupSPF.Controls.AddRange(new Control[] { panelButton, this.chkSPF });
				this.panelClient.Controls.Add(this.groupSPF);
				// Sending the description to the back makes it dock first, so it stays above the
				// group added after it.
				this.lblDesc.SendToBack();
				// The SPF settings have no items to create, so New stays hidden in the tool bar
				// and in the menu.
				this.toolNewItem.Visible = false;
				this.toolSep1.Visible = false;
			}
			catch (Exception err)
			{
				frmException f = new frmException(err);
				f.ShowDialog();
			}
		}

		public override void UpdateSecurity()
		{
			base.UpdateSecurity();
			// The setting and its actions can be changed only with the Edit right.
			this.chkSPF.Enabled = this.Rights.Edit;
			this.btnSpfProperties.Enabled = this.Rights.Edit;
		}

		public override void UpdateInformation()
		{
			try
			{
				// Loading keeps chkSPF_CheckedChanged from writing the value it is given here.
				this.Loading = true;
				// The default "0" applies when the parameter is absent; only "1" checks the box.
				this.chkSPF.Checked = DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_RECIPVER_ENABLE_SPF", "0").Equals("1");
				this.UpdateStatusbar("", 0);
				this.Loading = false;
			}
			catch (Exception err)
			{
				this.Loading = false;
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}

		private void chkSPF_CheckedChanged(object sender, EventArgs e)
		{
			// Writes 1 or 0 only for a change the user makes, because UpdateInformation sets the
			// box while Loading is true.
			if (!this.Loading) DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_RECIPVER_ENABLE_SPF", (chkSPF.Checked) ? 1 : 0);
		}

		private void btnSpfProperties_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.Loading) return;
				this.Loading = true;
				if (this.Rights.Edit)
				{
					// Uses the descriptor's "SPF" page set rather than a per-item page type.
					Control[] Pages = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("SPF");
					if (Pages != null)
					{
						// SPF settings are one item with a fixed id, as in the recipient verification list.
						if (this.Folder.ItemProperties(Pages, "1000040", ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_SPF_LBLCAPTION"), "SPF"))
						{
							// Reloads the check box after the pages were saved.
							this.UpdateInformation();
						}
						this.FindForm().BringToFront();
					}
				}
				this.Loading = false;
			}
			catch (Exception err)
			{
				this.Loading = false;
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}
	}
}
