using System;
using System.Windows.Forms;
using CodeBase;
using Xceed.SmartUI.Controls.MenuBar;
using MenuItem = Xceed.SmartUI.Controls.MenuBar.MenuItem;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// The plain list of a plug-in's items, for the parts whose own list screen is not in the tree: caption,
	/// description, the items with New, Properties and Delete, and New folder where the part has folders. A
	/// subclass reads its rows (ReadItems, through AddItem) and deletes one (DeleteItem). A folder's context
	/// menu offers Folder properties and Delete folder, as 027's rule list does.
	/// </summary>
	public abstract class ucItemListTasklist : ucBaseTasklist
	{
		protected Label lblCaption, lblDesc;
		protected ListView listItems;
		protected Button btnNew, btnProperties, btnDel, btnNewFolder;
		private string g_captionkey, g_desckey, g_confirmkey;
		private MenuItem contextMenuFolderProperties, contextMenuDeleteFolder;

		/// <param name="CaptionKey">caption and description string keys; null shows the folder's name and description</param>
		/// <param name="Columns">pairs of column-title string key and width</param>
		protected ucItemListTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler, string CaptionKey, string DescKey, string NewKey, string DeleteKey, string ConfirmKey, bool NewFolder, params object[] Columns)
		{
			this.StatusBarEvent = StatusbarEventHandler;
			g_captionkey = CaptionKey;
			g_desckey = DescKey;
			g_confirmkey = ConfirmKey;
			lblCaption = new Label() { Dock = DockStyle.Top, Height = 24, Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold) };
			lblDesc = new Label() { Dock = DockStyle.Top, Height = 36 };
			listItems = new ListView() { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
			for (int i = 0; i < Columns.Length; i += 2)
				listItems.Columns.Add(ResourceUtils.GetString((string)Columns[i]), (int)Columns[i + 1]);
			listItems.SelectedIndexChanged += delegate { UpdateSecurity(); };
			listItems.DoubleClick += btnProperties_Click;
			FlowLayoutPanel panelButtons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 32 };
			btnNew = AddButton(panelButtons, NewKey, btnNew_Click);
			btnProperties = AddButton(panelButtons, "BTN_PROPERTIES", btnProperties_Click);
			btnDel = AddButton(panelButtons, DeleteKey, btnDel_Click);
			if (NewFolder)
				btnNewFolder = AddButton(panelButtons, "BTN_NEWFOLDER", btnNewFolder_Click);
			Controls.AddRange(new Control[] { listItems, panelButtons, lblDesc, lblCaption });
			contextMenuFolderProperties = new MenuItem(ResourceUtils.GetString("ALLFORMS_MENU_FOLDERPROPERTIES"));
			contextMenuFolderProperties.Click += contextMenuFolderProperties_Click;
			contextMenuDeleteFolder = new MenuItem(ResourceUtils.GetString("ALLFORMS_MENU_DELETEFOLDER"));
			contextMenuDeleteFolder.Click += contextMenuDeleteFolder_Click;
		}

		private static Button AddButton(Control Parent, string Key, EventHandler Handler)
		{
			Button btn = new Button() { Text = ResourceUtils.GetString(Key), AutoSize = true };
			btn.Click += Handler;
			Parent.Controls.Add(btn);
			return btn;
		}

		/// <summary>Adds the rows of the folder to the list through AddItem.</summary>
		protected abstract void ReadItems(Code4 cb);

		/// <summary>Deletes the item (and what belongs to it) from its tables.</summary>
		protected abstract void DeleteItem(Code4 cb, string ID);

		/// <summary>Opens a table; when that fails, shows the database error and gives null.</summary>
		protected static Data4 OpenTable(Code4 cb, string Name)
		{
			Data4 data = new Data4(cb, Name);
			if (cb.errorCode == 0)
				return data;
			frmDataError f = new frmDataError(cb);
			f.ShowDialog();
			f.Dispose();
			return null;
		}

		/// <summary>A row of the list: its id, the type its property pages are asked for, its column texts.</summary>
		protected void AddItem(int ID, string PagesType, params string[] Texts)
		{
			ListViewItem item = listItems.Items.Add(Texts[0]);
			for (int i = 1; i < Texts.Length; i++)
				item.SubItems.Add(Texts[i]);
			item.Name = ID.ToString();
			item.Tag = PagesType;
		}

		public override void UpdateSecurity()
		{
			bool selected = listItems.SelectedItems.Count > 0;
			btnNew.Enabled = Rights.Create;
			btnProperties.Enabled = selected && Rights.Edit;
			btnDel.Enabled = selected && Rights.Delete;
			if (btnNewFolder != null)
				btnNewFolder.Enabled = Rights.Owner;
		}

		public override void UpdateInformation()
		{
			try
			{
				lblCaption.Text = g_captionkey == null ? Folder.Name : ResourceUtils.GetString(g_captionkey);
				lblDesc.Text = g_desckey == null ? Folder.Description : ResourceUtils.GetString(g_desckey);
				listItems.Items.Clear();
				ReadItems(Folder.Component.Computer.Codebase);
				UpdateSecurity();
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		protected void btnNew_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.Rights.Create && this.Folder.NewItemWizard(""))
					this.UpdateInformation();
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		protected void btnProperties_Click(object sender, EventArgs e)
		{
			try
			{
				if (listItems.SelectedItems.Count > 0 && this.Rights.Edit)
				{
					ListViewItem item = listItems.SelectedItems[0];
					if (this.Folder.ItemProperties(this.Folder.Component.ComponentDescriptor.GetItemPropertyPages((string)item.Tag ?? ""), item.Name, item.Text))
						this.UpdateInformation();
				}
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>Deletes the selected item once the user confirms.</summary>
		protected void btnDel_Click(object sender, EventArgs e)
		{
			try
			{
				if (listItems.SelectedItems.Count == 0 || !this.Rights.Delete)
					return;
				ListViewItem item = listItems.SelectedItems[0];
				if (MessageBox.Show(this, ResourceUtils.GetString(g_confirmkey, item.Text), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;
				DeleteItem(this.Folder.Component.Computer.Codebase, item.Name);
				this.UpdateInformation();
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		protected void btnNewFolder_Click(object sender, EventArgs e)
		{
			if (this.Rights.Owner)
				this.Folder.CreateSubFolder();
		}

		public override void UpdateContextMenu(PopupMenuItem contextMenu)
		{
			contextMenu.Items.Clear();
			contextMenu.Items.AddRange(new Xceed.SmartUI.SmartItem[] { contextMenuFolderProperties, contextMenuDeleteFolder });
		}

		public override void PoppingContextMenu()
		{
			contextMenuFolderProperties.Visible = this.Rights.Owner;
			contextMenuDeleteFolder.Visible = this.Rights.Owner;
		}

		private void contextMenuFolderProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (this.Rights.Owner && this.Folder.FolderProperties())
					this.UpdateInformation();
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>Deletes the folder once the user confirms, only when it lists no items.</summary>
		private void contextMenuDeleteFolder_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (!this.Rights.Owner || MessageBox.Show(this, ResourceUtils.GetString("TREEVIEWUTILS_DELETE_FOLDER_QUESTION", this.Folder.Name), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;
				if (listItems.Items.Count > 0)
					MessageBox.Show(this, ResourceUtils.GetString("TREEVIEWUTILS_DELETE_FOLDER_ERROR_FOLDERNOTEMPTY"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				else
					this.Folder.DeleteFolder();
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}
	}

	/// <summary>A component node's taskpad that shows a folder list of the component's root folder; its
	/// context menu offers Component properties, as 027's taskpad does.</summary>
	public class ucItemListTaskpad : ucBaseTaskpad
	{
		protected ucBaseTasklist list;
		private MenuItem contextMenuComponentProperties;

		public ucItemListTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler, ucBaseTasklist List)
		{
			this.StatusBarEvent = StatusbarEventHandler;
			list = List;
			list.Dock = DockStyle.Fill;
			Controls.Add(list);
			contextMenuComponentProperties = new MenuItem(ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES"));
			contextMenuComponentProperties.Click += contextMenuComponentProperties_Click;
		}

		public override void UpdateSecurity()
		{
			list.Folder = Folder;
			list.Rights = Rights;
			list.UpdateSecurity();
		}

		public override void UpdateInformation()
		{
			list.Folder = Folder;
			list.Rights = Rights;
			list.UpdateInformation();
		}

		public override void UpdateContextMenu(PopupMenuItem contextMenu)
		{
			contextMenu.Items.Clear();
			contextMenu.Items.Add(contextMenuComponentProperties);
		}

		public override void PoppingContextMenu()
		{
			contextMenuComponentProperties.Visible = Rights.Owner;
		}

		private void contextMenuComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (Rights.Owner && Folder.Component.ComponentProperties())
					UpdateInformation();
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}
	}
}
