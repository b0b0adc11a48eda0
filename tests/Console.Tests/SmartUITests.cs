/*
 * Drives the main console window as a user would: Start writes a Local computer entry to the
 * current user's registry, builds and shows frmMain, and pumps pending messages. The tests then
 * read private controls through TestEnv.Field and run private handlers through TestEnv.Call. Menu
 * finds menu items by resource key rather than by field. Each test runs inside a TestEnv scope and
 * disposes the form itself before that scope ends.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>
	/// The main window as a user sees and works it: bars, tree, menu and tool clicks, pop-up menu.
	/// </summary>
	public class SmartUITests
	{
		/// <summary>
		/// Writes the registry entry before constructing frmMain, because the tests expect that
		/// entry as the tree's first computer node named "local". Unlike TestEnv.Connect, it sets
		/// no AutoConnect value and connects nothing.
		/// </summary>
		private static frmMain Start(TestEnv env)
		{
			RegistryKey k = Registry.CurrentUser.CreateSubKey(TestEnv.ProductKey + @"\Computers\Local");
			k.SetValue("IP", "127.0.0.1"); k.SetValue("Port", 23165); k.SetValue("RemotePort", 8010); k.SetValue("IsLocal", 1);
			k.Close();
			frmMain main = new frmMain(false);
			main.Show();
			// Processes the messages queued by Show so that the tree and bars are laid out before
			// the tests read them.
			Application.DoEvents();
			return main;
		}

		private static ToolStrip Bar(frmMain main, string name) { return (ToolStrip)TestEnv.Field(main, name); }

		private static string Res(string key) { return QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString(key); }

		/// <summary>
		/// Walks the menu bar one level per key. At each level it matches an item by its localized
		/// text, and the last match at that level wins. If the match is a drop-down, the next key
		/// is searched among its children. For example, (HELP, HELP_ABOUT) finds Help on the bar,
		/// then About inside Help's drop-down.
		/// </summary>
		private static ToolStripItem Menu(frmMain main, params string[] keys)
		{
			ToolStripItem item = null;
			ToolStripItemCollection items = Bar(main, "smartMenuBar1").Items;
			foreach (string key in keys)
			{
				foreach (ToolStripItem i in items) if (i.Text == Res(key)) item = i;
				if (item is ToolStripDropDownItem) items = ((ToolStripDropDownItem)item).DropDownItems;
			}
			return item;
		}

		[Fact]
		public void MainWindowShowsMenuToolTreeAndStatusBars()
		{
			using (TestEnv env = new TestEnv())
			{
				frmMain main = Start(env);
				Assert.True(Menu(main, "FRM_MAINFORM_MENU_FILE").Visible);
				Assert.True(Menu(main, "FRM_MAINFORM_MENU_HELP").Visible);
				// Available reflects the item's own setting, while Visible also needs the owning
				// strip to be shown, so hidden Security is checked through Available.
				Assert.False(Menu(main, "FRM_MAINFORM_MENU_SECURITY").Available);
				Assert.NotNull(Menu(main, "FRM_MAINFORM_MENU_HELP", "FRM_MAINFORM_MENU_HELP_ABOUT"));
				SmartTreeView tree = (SmartTreeView)TestEnv.Field(main, "tvMain");
				Assert.True(tree.Visible);
				Assert.Same(TestEnv.Field(main, "imagelistMain"), tree.ImageList);
				// Image index 0 is the root's icon and 1 is the computer's icon, both taken from
				// imagelistMain.
				Assert.Equal(0, tree.Nodes[0].ImageIndex);
				Assert.Equal(1, tree.Nodes[0].Nodes[0].ImageIndex);
				Assert.Equal("local", tree.Nodes[0].Nodes[0].Text.ToLower());
				Assert.True(tree.Nodes[0].IsExpanded);
				ToolStrip tools = Bar(main, "tbMain");
				Assert.True(tools.Visible);
				Assert.Single(tools.Items);
				Assert.NotNull(tools.Items[0].Image);

				// the computer's pad swaps in its own tools and reports through the status bar
				tree.SelectedItem = (Node)tree.Items[0].Items[0];
				// Selecting the computer replaces the main tool bar's single item with the
				// computer pad's two tools, of which only the first is available.
				Assert.Equal(2, tools.Items.Count);
				Assert.True(tools.Items[0].Available);
				Assert.False(tools.Items[1].Available);
				// The pad is the first control in panelClient. UpdateStatusbar("Loading", 40)
				// should show up as status item 0's text and as the value of the progress bar in
				// item 1.
				TestEnv.Call(((Panel)TestEnv.Field(main, "panelClient")).Controls[0], "UpdateStatusbar", "Loading", 40);
				StatusStrip status = (StatusStrip)Bar(main, "sbMain");
				Assert.True(status.Visible);
				Assert.Equal("Loading", status.Items[0].Text);
				Assert.Equal(40, ((ToolStripProgressBar)status.Items[1]).Value);
				main.Dispose();
			}
		}

		[Fact]
		public void MenuItemAndToolClicksRunTheirHandlers()
		{
			using (TestEnv env = new TestEnv())
			{
				frmMain main = Start(env);
				// PerformClick raises Click as a mouse click would, so the real menu handler opens
				// the About form, which env.SawDialog recognizes by its type name.
				Menu(main, "FRM_MAINFORM_MENU_HELP", "FRM_MAINFORM_MENU_HELP_ABOUT").PerformClick();
				Assert.True(env.SawDialog("frmAbout"));
				Bar(main, "tbMain").Items[0].PerformClick();
				Assert.True(env.SawDialog("frmAddComputer"));
				main.Dispose();
			}
		}

		[Fact]
		public void RightClickAndAppsKeyOpenThePopupMenuAtThePoint()
		{
			using (TestEnv env = new TestEnv())
			{
				frmMain main = Start(env);
				SmartTreeView tree = (SmartTreeView)TestEnv.Field(main, "tvMain");
				SmartItem popup = (SmartItem)TestEnv.Field(main, "contextMenuPopup");
				// The point lies 5 px right of and 3 px below the local node's top-left corner, so
				// it falls inside that node.
				Rectangle b = tree.Nodes[0].Nodes[0].Bounds;
				Point pt = new Point(b.Left + 5, b.Top + 3);
				// Calls the protected OnMouseUp directly so the tree's own right-click handling
				// runs without real mouse input.
				TestEnv.Call(tree, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, pt.X, pt.Y, 0));
				// The pop-up's ContextMenuStrip sits in SmartItem's private "menu" field, so it is
				// read through reflection.
				ContextMenuStrip menu = (ContextMenuStrip)typeof(SmartItem).GetField("menu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(popup);
				Assert.Same(tree.Nodes[0].Nodes[0], tree.SelectedNode);
				Assert.True(menu.Visible);
				// A right click opens the menu at the screen position of the clicked point.
				Assert.Equal(tree.PointToScreen(pt), menu.Location);
				Assert.Equal(Res("PP_COMPUTERPAD_TASKPAD_MENU_CONNECT"), menu.Items[0].Text);
				Assert.True(menu.Items[0].Available);
				Assert.False(menu.Items[1].Available);
				menu.Close();

				tree.SelectedItem = (Node)tree.Items[0];
				// With the root selected, the Apps key opens the menu at the bottom-left corner of
				// the selected node, and its first entry is then the root pad's add-installation
				// item.
				TestEnv.Call(tree, "OnKeyUp", new KeyEventArgs(Keys.Apps));
				Assert.True(menu.Visible);
				Assert.Equal(tree.PointToScreen(new Point(tree.Nodes[0].Bounds.Left, tree.Nodes[0].Bounds.Bottom)), menu.Location);
				Assert.Equal(Res("PP_MAINPAD_TASKPAD_MENU_ADDINSTALLATION"), menu.Items[0].Text);
				menu.Close();
				main.Dispose();
			}
		}
	}
}
