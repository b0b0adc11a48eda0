/*
 * Checks node context menus and list taskpads of several plug-ins. It covers component and folder
 * properties and folder deletion through the menu, the Templates root list, and adding, editing
 * and scheduling a report. Menu selects a tree node, calls the taskpad's PoppingContextMenu so the
 * console fills its popup, and invokes OnClick on the visible item whose text matches the resource
 * key. It throws an xUnit failure when no such item exists. Taskpads are read from env.Pad after
 * the folder node is selected.
 */
using System;
using System.Windows.Forms;
using Xunit;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.TreeView;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>
	/// The node menus of the shared item list (032), the Templates root (029) and the report definition
	/// with its parameters (025), from right behind the licence gate.
	/// </summary>
	public class PluginListsTests
	{
		/// <summary>Selects the node, pops the console's context menu up and clicks its item with this text's key.</summary>
		private static void Menu(TestEnv env, Node node, string key)
		{
			((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = node;
			TestEnv.Call(env.Pad, "PoppingContextMenu");
			foreach (SmartItem item in ((PopupMenuItem)TestEnv.Field(env.Main, "contextMenuPopup")).Items)
				if (item.Visible && item.Text == ResourceUtils.GetString(key)) { TestEnv.Call(item, "OnClick"); return; }
			throw new Xunit.Sdk.XunitException(key + " is not in the menu of " + node.Text);
		}

		[Fact]
		public void ComponentFolderPropertiesAndDeleteFolderFromTheNodeMenus()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer computer = env.ConnectBehindGate();
				foreach (string file in "PP4_Filters.DLL PP4_Templates.DLL PP4_ARCHIVE.DLL PP4_AttachMaps.DLL PP4_AutoReply.DLL PP4_Schedules.DLL".Split(' '))
				{
					// Each listed plug-in's root must offer Component Properties. env.Seen is
					// cleared between plug-ins so one form cannot satisfy the next check.
					Menu(env, env.Plugin(computer, file).ParentFolder.FolderNode, "ALLFORMS_MENU_COMPONENTPROPERTIES");
					Assert.True(env.Seen.Exists(s => s.StartsWith("frmComponentProperties")), file);
					env.Seen.Clear();
				}
				PP_Folder root = env.Plugin(computer, "PP4_Filters.DLL").ParentFolder;
				root.CreateSubFolderEx("Lists", "");
				// The new folder is the root's only child, at Items[0].
				Node node = (Node)root.FolderNode.Items[0];
				// The assignment inside the && sets the name. Comparing it with null only chains
				// it, so OK is clicked afterwards.
				env.Answer = f => f is frmFolderProperties && (((TextBox)TestEnv.Field(f, "txtName")).Text = "Block lists") != null && TestEnv.Click(f, "btnOK");
				Menu(env, node, "ALLFORMS_MENU_FOLDERPROPERTIES");
				Assert.Equal("Block lists", node.Text);
				Assert.Equal("Block lists", DataUtils.GetTableValue(computer.Codebase, "PP4_FOLDERS", "FOLDER_ID=" + ((PP_Folder)node.Tag).FolderID, "NAME"));
				env.Answer = TestEnv.Yes;
				Menu(env, node, "ALLFORMS_MENU_DELETEFOLDER");
				// Deleting through the menu empties the tree node and the table row.
				Assert.Equal(0, root.FolderNode.Items.Count);
				Assert.DoesNotContain("Block lists", TestEnv.Rows("PP4_FOLDERS", "NAME"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void TemplatesRootListsChallengeResponseTemplateAndOffersNoNew()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_Templates.DLL");
				((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = component.ParentFolder.FolderNode;
				Control list = (Control)TestEnv.Field(env.Pad, "list");
				// The root's list holds an item keyed 1000001. New is disabled there while New
				// Folder stays enabled.
				Assert.NotNull(((ListView)TestEnv.Field(list, "listItems")).Items["1000001"]);
				Assert.False(((Button)TestEnv.Field(list, "btnNew")).Enabled);
				Assert.True(((Button)TestEnv.Field(list, "btnNewFolder")).Enabled);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void AddedReportWithAutoGenerateAndSelectorsKeepsThemInEdit()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_Reports.DLL");
				((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = component.ParentFolder.FolderNode;
				Control pad = env.Pad;
				bool loaded = false;
				env.Answer = f =>
				{
					// An empty first box marks the add pass, which fills the name, file, CAN_AG
					// index 2 and checks 3, 7 and 9. A filled box marks the edit pass, which only
					// records whether those choices came back, with check 0 still clear.
					if (f.GetType().Name != "frmAddReport") return false;
					TextBox[] boxes = (TextBox[])TestEnv.Field(f, "boxes");
					CheckBox[] checks = (CheckBox[])TestEnv.Field(f, "checks");
					ComboBox canAG = (ComboBox)TestEnv.Field(f, "comboCanAG");
					if (boxes[0].Text.Length == 0)
					{
						boxes[0].Text = "Top senders"; boxes[2].Text = "top.rpt";
						canAG.SelectedIndex = 2;
						checks[3].Checked = checks[7].Checked = checks[9].Checked = true;
					}
					else
						loaded = canAG.SelectedIndex == 2 && checks[3].Checked && checks[7].Checked && checks[9].Checked && !checks[0].Checked;
					// The OK click is posted with BeginInvoke, so it runs after the handler
					// returns, inside the dialog's message loop.
					f.BeginInvoke((MethodInvoker)delegate { ((Button)f.AcceptButton).PerformClick(); });
					return true;
				};
				TestEnv.Call(pad, "btnAddReport_Click", null, EventArgs.Empty);
				GridControl g = (GridControl)TestEnv.Field(pad, "gridItems");
				// Right after the add, the new report is listed with the AUTOGEN column showing
				// No.
				Assert.Equal(ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LISTVIEW_AUTOGEN_NO"), g.DataRows[0].Cells["AUTOGEN"].Value);
				g.SelectedRows.Add(g.DataRows[0]);
				TestEnv.Call(pad, "btnEditReport_Click", null, EventArgs.Empty);
				Assert.True(loaded);
				int intervals = 0;
				env.Answer = f => { if (f.GetType().Name == "frmAutoGen") intervals = ((ComboBox)TestEnv.Field(f, "comboInterval")).Items.Count; return false; };
				g.SelectedRows.Add(g.DataRows[0]);
				TestEnv.Call(pad, "btnAutoGen_Click", null, EventArgs.Empty);
				// With CAN_AG index 2, the schedule dialog offers two intervals.
				Assert.Equal(2, intervals);
				// The stored row shows F_DATFR set to 1 after the add.
				Assert.Equal("1", DataUtils.GetTableValue(component.Computer.Codebase, "PP4_REPORTS", "NAME='Top senders'", "F_DATFR"));
				env.Main.Dispose();
			}
		}
	}
}
