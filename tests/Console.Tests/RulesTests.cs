using System;
using System.Windows.Forms;
using Xunit;
using Xceed.Grid;
using Xceed.SmartUI.Controls.TreeView;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>
	/// The rules plug-in (027) from behind the licence gate: the rule list of a folder.
	/// </summary>
	public class RulesTests
	{
		/// <summary>Stores rule 5 (content, with a condition) in folder 77 and rule 6 elsewhere, then shows folder 77's list.</summary>
		private static Control List(TestEnv env, out CodeBase.Code4 cb)
		{
			PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_Rules.DLL");
			cb = component.Computer.Codebase;
			CodeBase.Data4 d = new CodeBase.Data4(cb, "PP4_RULES");
			foreach (int id in new int[] { 5, 6 })
			{
				d.appendStart(0); d.blank();
				new CodeBase.Field4(d, "RULE_ID").assignInt(id); new CodeBase.Field4(d, "FOLDER_ID").assignInt(id == 5 ? 77 : 78);
				new CodeBase.Field4(d, "NAME").assignUnicode("Rule" + id); new CodeBase.Field4(d, "TYPE").assignInt(1);
				new CodeBase.Field4(d, "RULE_DESC").assignUnicode("Apply to\nall users");
				d.append();
			}
			d.close();
			d = new CodeBase.Data4(cb, "PP4_RULE_CONDITIONS");
			d.appendStart(0); d.blank(); new CodeBase.Field4(d, "RULE_ID").assignInt(5); new CodeBase.Field4(d, "COND").assignInt(27); d.append(); d.close();
			Node node = new Node();
			node.Tag = new PP_Folder(component, 77, component.ParentFolder.FolderID, "RULES", "Mine", "", node);
			component.ParentFolder.FolderNode.Items.Add(node);
			((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = node;
			return env.Pad;
		}

		[Fact]
		public void ListShowsFolderRulesWithTypeAndDescription()
		{
			using (TestEnv env = new TestEnv())
			{
				CodeBase.Code4 cb;
				Control list = List(env, out cb);
				GridControl g = (GridControl)TestEnv.Field(list, "gridItems");
				Assert.Single(g.DataRows);
				Assert.Equal("Rule5", g.DataRows[0].Cells["NAME"].Value);
				Assert.Equal("Content", g.DataRows[0].Cells["TYPE"].Value);
				g.SelectedRows.Clear(); g.SelectedRows.Add(g.DataRows[0]);
				TestEnv.Call(list, "gridItems_SelectedRowsChanged", g, EventArgs.Empty);
				Assert.Equal("Apply to\r\nall users", ((Control)TestEnv.Field(list, "txtRuleDesc")).Text);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void DeleteRemovesRuleAndItsConditions()
		{
			using (TestEnv env = new TestEnv())
			{
				CodeBase.Code4 cb;
				Control list = List(env, out cb);
				GridControl g = (GridControl)TestEnv.Field(list, "gridItems");
				g.SelectedRows.Clear(); g.SelectedRows.Add(g.DataRows[0]);
				env.Answer = TestEnv.Yes;
				TestEnv.Call(list, "btnDel_Click", null, EventArgs.Empty);
				Assert.False(DataUtils.RowExistsInTable(cb, "PP4_RULES", "RULE_ID=5"));
				Assert.False(DataUtils.RowExistsInTable(cb, "PP4_RULE_CONDITIONS", "RULE_ID=5"));
				Assert.True(DataUtils.RowExistsInTable(cb, "PP4_RULES", "RULE_ID=6"));
				env.Main.Dispose();
			}
		}
	}
}
