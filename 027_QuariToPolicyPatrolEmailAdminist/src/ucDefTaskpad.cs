/*
 * The Rules node's taskpad shows a caption, a description, a new-folder button and a rule-order
 * button, and offers the same folder tasks as tool bar tools and context menu items. The host
 * calls UpdateSecurity to store the folder rights, and the buttons, tools and menu items are
 * enabled or shown from them. UpdateInformation replaces the label texts with the folder's own
 * name and description. UpdateToolbar and UpdateContextMenu copy this control's item instances
 * into the host's bar and menu. The click handlers and PoppingContextMenu read the Rights that
 * UpdateSecurity last stored.
 */
using System;
using System.Windows.Forms;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.MenuBar;
using MenuItem = Xceed.SmartUI.Controls.MenuBar.MenuItem;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Rules taskpad: caption, description, a new rule folder (rules are listed in the folders
	/// under Rules), component properties and the global rule order (032 frmRuleOrder); the tool
	/// bar and context menu offer the folder tasks as the tasklist's do.
	/// </summary>
	public class ucDefTaskpad : ucBaseTaskpad
	{
		private Label lblCaption, lblDesc;
		private Button btnNewFolder, btnOrder;
		private SmartToolBar smartToolBar1 = new SmartToolBar();
		private Tool toolNewFolder, toolFolderProperties;
		private MainMenuItem contextMenuParent = new MainMenuItem();
		private MenuItem contextMenuNewFolder, contextMenuComponentProperties;

		public ucDefTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
		{
			this.StatusBarEvent = StatusbarEventHandler;
			lblCaption = new Label() { Dock = DockStyle.Top, Height = 24, Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold), Text = ResourceUtils.GetString("PP4_RULES_TASKPAD_LBLCAPTION") };
			lblDesc = new Label() { Dock = DockStyle.Top, Height = 36, Text = ResourceUtils.GetString("PP4_RULES_TASKPAD_LBLDESC") };
			FlowLayoutPanel panelButtons = new FlowLayoutPanel() { Dock = DockStyle.Top, Height = 32 };
			btnNewFolder = new Button() { AutoSize = true, Text = ResourceUtils.GetString("BTN_NEWFOLDER") };
			// The button reuses the menu handler, passing nulls, because that handler never reads
			// its arguments.
			btnNewFolder.Click += delegate { contextMenuNewFolder_Click(null, null); };
			btnOrder = new Button() { AutoSize = true, Text = ResourceUtils.GetString("PP4_RULES_TASKPAD_FRMRULEOPRDER_CAPTION") };
			btnOrder.Click += btnOrder_Click;
			panelButtons.Controls.AddRange(new Control[] { btnNewFolder, btnOrder });
			// Top-docked controls are laid out from the end of the collection, so adding them in
			// reverse puts the caption first, then the description, then the buttons.
			Controls.AddRange(new Control[] { panelButtons, lblDesc, lblCaption });

			// Each tool shares its handler with the matching menu item, so both routes run the
			// same rights check and error dialog.
			toolNewFolder = new Tool(ResourceUtils.GetString("ALLFORMS_MENU_NEWFOLDER"));
			toolNewFolder.Click += contextMenuNewFolder_Click;
			toolFolderProperties = new Tool(ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES"));
			toolFolderProperties.Click += contextMenuComponentProperties_Click;
			smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] { toolNewFolder, toolFolderProperties });
			contextMenuNewFolder = new MenuItem(ResourceUtils.GetString("ALLFORMS_MENU_NEWFOLDER"));
			contextMenuNewFolder.Click += contextMenuNewFolder_Click;
			contextMenuComponentProperties = new MenuItem(ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES"));
			contextMenuComponentProperties.Click += contextMenuComponentProperties_Click;
			contextMenuParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] { contextMenuNewFolder, contextMenuComponentProperties });
		}

		/// <summary>
		/// Owner gates creating folders and the properties tasks; Edit gates only the rule order
		/// button.
		/// </summary>
		public override void UpdateSecurity()
		{
			this.Rights = Folder.GetFolderRights();
			btnNewFolder.Enabled = Rights.Owner;
			btnOrder.Enabled = Rights.Edit;
			toolNewFolder.Visible = Rights.Owner;
			toolFolderProperties.Visible = Rights.Owner;
		}

		public override void UpdateInformation()
		{
			lblCaption.Text = Folder.Name;
			lblDesc.Text = Folder.Description;
		}

		public override void UpdateToolbar(SmartToolBar toolbar)
		{
			// The tools stay in this control's bar, which is never shown; the host bar shows them.
			for (int i = 0; i < smartToolBar1.Items.Count; i++)
				toolbar.Items.Add(smartToolBar1.Items[i]);
		}

		public override void UpdateContextMenu(PopupMenuItem contextMenu)
		{
			// Clearing first keeps items left by another node's taskpad out of the menu, since the
			// same item instances are added on each call.
			contextMenu.Items.Clear();
			for (int i = 0; i < contextMenuParent.Items.Count; i++)
				contextMenu.Items.Add(contextMenuParent.Items[i]);
		}

		public override void PoppingContextMenu()
		{
			// Visibility is set each time the menu opens, from the rights stored at the last
			// UpdateSecurity.
			contextMenuNewFolder.Visible = Rights.Owner;
			contextMenuComponentProperties.Visible = Rights.Owner;
		}

		private void contextMenuNewFolder_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// The new folder is the last child node; it is selected, which shows its rule list.
				if (Rights.Owner && Folder.CreateSubFolder())
					Folder.FolderNode.ParentSmartControl.SelectedItem = Folder.FolderNode.Items[Folder.FolderNode.Items.Count - 1];
			}
			catch (Exception ex)
			{
				// Errors are shown in a dialog here rather than passed back to the tool bar, menu
				// or button that raised the click.
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		private void contextMenuComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// The labels are refreshed only when the properties dialog reports true.
				if (Rights.Owner && Folder.Component.ComponentProperties())
					UpdateInformation();
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		private void btnOrder_Click(object sender, EventArgs e)
		{
			try
			{
				// No rights check is made here; the button is only enabled when UpdateSecurity
				// found Edit rights.
				frmRuleOrder frm = new frmRuleOrder(this.Folder);
				frm.ShowDialog(this);
				// A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
				// disposed here.
				frm.Dispose();
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}
	}
}
