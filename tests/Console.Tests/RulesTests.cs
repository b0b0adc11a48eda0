/*
 * Tests drive the rules plug-in through the console's own handlers, called by reflection, and
 * env.Answer decides how each modal form that opens is answered. List seeds PP4_RULES and
 * PP4_RULE_CONDITIONS and selects a folder node so that env.Pad shows that folder's grid.
 * NewFolder runs the taskpad's folder task and hands back the folder the tree then selects. Checks
 * read the stored tables back through TestEnv.Rows and DataUtils, and each test disposes env.Main
 * at its end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using Xceed.Grid;
using Xceed.SmartUI.Controls.TreeView;
using SmartOptionList = Xceed.SmartUI.Controls.OptionList.SmartOptionList;
using CheckBoxNode = Xceed.SmartUI.Controls.OptionList.CheckBoxNode;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>
	/// The rules plug-in (027) from behind the licence gate: its folders, the rule wizard with items of every part of the rule
	/// family, properties and the rule list's jobs.
	/// </summary>
	public class RulesTests
	{
		/// <summary>Stores rule 5 (content, with a condition) in folder 77 and rule 6 elsewhere, then shows folder 77's list.</summary>
		private static Control List(TestEnv env, out CodeBase.Code4 cb)
		{
			PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_Rules.DLL");
			// The codebase goes back through the out parameter so tests can read the rows the
			// list's jobs write.
			cb = component.Computer.Codebase;
			CodeBase.Data4 d = new CodeBase.Data4(cb, "PP4_RULES");
			// Rule 5 goes to folder 77 and rule 6 to folder 78, so folder 77's list must show only
			// rule 5.
			foreach (int id in new int[] { 5, 6 })
			{
				// blank() clears the appended record before the fields are set, so fields not
				// assigned here are empty.
				d.appendStart(0); d.blank();
				new CodeBase.Field4(d, "RULE_ID").assignInt(id); new CodeBase.Field4(d, "FOLDER_ID").assignInt(id == 5 ? 77 : 78);
				new CodeBase.Field4(d, "NAME").assignUnicode("Rule" + id); new CodeBase.Field4(d, "TYPE").assignInt(1);
				new CodeBase.Field4(d, "ORDER_ID").assignInt(id); new CodeBase.Field4(d, "ENABLE").assignInt(1);
				// The description is stored with a bare "\n"; the list test expects it shown with
				// "\r\n".
				new CodeBase.Field4(d, "RULE_DESC").assignUnicode("Apply to\nall users");
				d.append();
			}
			d.close();
			d = new CodeBase.Data4(cb, "PP4_RULE_CONDITIONS");
			// One condition row (COND 27) for rule 5 only; the duplicate test expects it copied
			// and the delete test expects it removed.
			d.appendStart(0); d.blank(); new CodeBase.Field4(d, "RULE_ID").assignInt(5); new CodeBase.Field4(d, "COND").assignInt(27); d.append(); d.close();
			Node node = new Node();
			// The node's Tag is a new folder 77 whose parent is the Rules folder, so selecting the
			// node opens that folder's rule list.
			node.Tag = new PP_Folder(component, 77, component.ParentFolder.FolderID, "RULES", "Mine", "", node);
			component.ParentFolder.FolderNode.Items.Add(node);
			((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = node;
			return env.Pad;
		}

		/// <summary>The folder task of the Rules taskpad, answered as a user would; the tree then shows the new folder's list.</summary>
		private static PP_Folder NewFolder(TestEnv env, PP_Component rules, string name)
		{
			((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = rules.ParentFolder.FolderNode;
			// Only frmNewFolder is answered, with the given name and OK; every other form gets
			// false.
			env.Answer = f => { if (!(f is frmNewFolder)) return false; ((frmNewFolder)f).FolderName = name; return TestEnv.Click(f, "btnOK"); };
			TestEnv.Call(env.Pad, "contextMenuNewFolder_Click", null, null);
			// Resets the answer so later dialogs are not filled in as a new folder.
			env.Answer = f => false;
			// Relies on the tree selecting the new folder's node once the task ends.
			return (PP_Folder)((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem.Tag;
		}

		private static void Select(GridControl g, int index)
		{
			// Clearing first leaves exactly one selected row, which the list's jobs act on.
			g.SelectedRows.Clear();
			g.SelectedRows.Add(g.DataRows[index]);
		}

		[Fact]
		public void RulesTaskpadMakesRuleFolderUnderRulesBelowPolicies()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component rules = env.Plugin(env.ConnectBehindGate(), "PP4_Rules.DLL");
				// Rules hangs under PP4_RuleParent, and its folder node is a child of the parent's
				// folder node.
				Assert.Equal("PP4_RuleParent.DLL", rules.ParentComponent.ComponentDescriptor.Filename);
				Assert.Same(rules.ParentComponent.ParentFolder.FolderNode, rules.ParentFolder.FolderNode.ParentItem);
				PP_Folder folder = NewFolder(env, rules, "Incoming");
				Assert.Equal("Incoming", folder.Name);
				Assert.Equal(rules.ParentFolder.FolderID, folder.ParentID);
				// The xBase filter needs both the new id and the Rules folder as parent, so a
				// folder stored elsewhere fails.
				Assert.True(DataUtils.RowExistsInTable(rules.Computer.Codebase, "PP4_FOLDERS", "FOLDER_ID=" + folder.FolderID + ".AND.PARENT_ID=" + rules.ParentFolder.FolderID));
				Assert.Equal("ucDefTasklist", env.Pad.GetType().Name);
				env.Main.Dispose();
			}
		}

		/// <summary>
		/// A file rule made with the wizard: conditions of 027 (message format) and 013 (number of attachments), an exception of
		/// 026 (has attachments), the primary action redirect and secondary actions of 027 (X-header, refused once without its
		/// value) and 014 (blind copy, moved first by the order dialog), each editor filled through its dialog. The rule is stored
		/// and listed; Properties shows all its items and OK keeps them, with the rule listed once.
		/// </summary>
		[Fact]
		public void WizardStoresRuleOfEveryPartAndPropertiesKeepsIt()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component rules = env.Plugin(env.ConnectBehindGate(), "PP4_Rules.DLL");
				PP_Folder folder = NewFolder(env, rules, "Incoming");
				Control list = env.Pad;
				// Counts X-header editor openings: the first leaves the value empty and is
				// refused, the second fills it; two are expected.
				int headerTries = 0;
				// Keeps the wizard from being driven twice if the answer sees frmWizard again.
				bool driving = false;
				env.Answer = f =>
				{
					if (f is frmWizard)
					{
						// the wizard of the list's New is driven page by page inside its own dialog; each editor that opens is answered below
						if (!driving)
						{
							driving = true;
							frmWizard w = (frmWizard)f;
							// The steps are posted with BeginInvoke so they run once the wizard's
							// modal loop is pumping; ShowDialog blocks until the form closes.
							f.BeginInvoke((MethodInvoker)delegate
							{
								try
								{
									// Read afresh each time, since every Next swaps the page in
									// panelUCClient.
									Func<Control> page = () => w.panelUCClient.Controls[0];
									// Ticks every option node whose tagged item has the number,
									// comparing CondConstantNum for conditions and ConstantNum for
									// actions.
									Action<string, int> tick = (listName, number) =>
									{
										foreach (Xceed.SmartUI.Controls.OptionList.Node category in ((SmartOptionList)TestEnv.Field(page(), listName)).Items)
											foreach (CheckBoxNode n in category.Items)
												if (n.Tag is BaseCondition ? ((BaseCondition)n.Tag).CondConstantNum == number : ((BaseAction)n.Tag).ConstantNum == number)
													n.Checked = true;
									};
									TestEnv.Call(w, "btnNext_Click", null, null);
									((RadioButton)TestEnv.Field(page(), "radioFile")).Checked = true;
									for (int i = 0; i < 3; i++) TestEnv.Call(w, "btnNext_Click", null, null);
									((RadioButton)TestEnv.Field(page(), "radioConditions")).Checked = true;
									// Conditions 11 (message format) and 55 (number of
									// attachments); each tick opens its editor, answered below.
									tick("optionlistConditions", 11);
									tick("optionlistConditions", 55);
									TestEnv.Call(w, "btnNext_Click", null, null);
									((RadioButton)TestEnv.Field(page(), "radioExceptions")).Checked = true;
									// Exception 51, expected stored as COND 151 with IS_EXCEPT 1.
									tick("optionlistExceptions", 51);
									TestEnv.Call(w, "btnNext_Click", null, null);
									ComboBox primary = (ComboBox)TestEnv.Field(page(), "comboPrimaryAction");
									// The last entry of the primary list is redirect; the stored
									// PRI_ACT is expected to be 3.
									primary.SelectedIndex = primary.Items.Count - 1;
									// The event-args type is taken from the handler's second
									// parameter, then built with (0, "PRI_REDIR") to act as a
									// click on the redirect link in the description, opening its
									// editor.
									Type range = page().GetType().GetMethod("txtRuleDesc_RangeClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetParameters()[1].ParameterType;
									TestEnv.Call(page(), "txtRuleDesc_RangeClick", null, Activator.CreateInstance(range, 0, "PRI_REDIR"));
									// Secondary actions 12 (X-header) and 27 (blind copy).
									tick("optionlistActions", 12);
									tick("optionlistActions", 27);
									// Opens the order dialog, answered below by moving 27 up.
									TestEnv.Call(page(), "btnOrder_Click", null, null);
									TestEnv.Call(w, "btnNext_Click", null, null);
									TestEnv.Call(w, "btnNext_Click", null, null);
									((TextBox)TestEnv.Field(page(), "txtRuleName")).Text = "Attachments";
									// The last Next finishes the wizard and stores the rule.
									TestEnv.Call(w, "btnNext_Click", null, null);
								}
								catch (Exception) { }
								// a wizard left open by a failing page is closed, so the test goes on to its checks
								if (w.Visible) w.Close();
							});
						}
						return true;
					}
					if (f is frmRuleSecActionOrder)
					{
						GridControl g = (GridControl)TestEnv.Field(f, "gridItems");
						foreach (Xceed.Grid.DataRow r in g.DataRows)
							if (((BaseAction)r.Tag).ConstantNum == 27) { g.SelectedRows.Clear(); g.SelectedRows.Add(r); }
						TestEnv.Call(f, "btnUp_Click", null, null);
						return TestEnv.Click(f, "btnOK");
					}
					// Forms other than the options dialog get no answer.
					if (!(f is frmRuleOptionsDialog)) return false;
					// The editor is the first control of the dialog's panel and is told apart by
					// its type name.
					Control editor = ((frmRuleOptionsDialog)f).panelUCClient.Controls[0];
					switch (editor.GetType().Name)
					{
						// Ticking HTML is expected to store "H" for condition 11.
						case "ucCondMsgFormat": ((CheckBox)TestEnv.Field(editor, "chkHTML")).Checked = true; break;
						// A count of 2 is expected to store "=2|N|I".
						case "ucCondFileCount": ((NumericUpDown)TestEnv.Field(editor, "txtValue1")).Value = 2; break;
						case "ucCondFileExists": ((CheckBox)TestEnv.Field(editor, "chkInline")).Checked = true; break;
						case "ucActPriRedirect": ((TextBox)TestEnv.Field(editor, "txtAddress")).Text = "boss@example.com"; break;
						case "ucActAddXHeader":
							((TextBox)TestEnv.Field(editor, "txtName")).Text = "X-Checked";
							// Post-increment: on the first opening headerTries is 0, the value
							// stays empty and "Enter the header's value." is shown; on the second
							// it is 1 and "yes" is typed.
							if (headerTries++ > 0) ((TextBox)TestEnv.Field(editor, "txtValue")).Text = "yes";
							break;
						case "ucActSendBCC":
							((CheckBox)TestEnv.Field(editor, "chkEmail")).Checked = true;
							((TextBox)TestEnv.Field(editor, "txtEmail")).Text = "audit@example.com";
							break;
					}
					return TestEnv.Click(f, "btnOK");
				};
				// New opens the wizard and returns once the posted steps close it.
				TestEnv.Call(list, "btnNew_Click", null, EventArgs.Empty);
				Assert.True(driving);
				Assert.Equal(2, headerTries);
				Assert.True(env.SawDialog("Enter the header's value."));

				Assert.Equal(new[] { "Attachments" }, TestEnv.Rows("PP4_RULES", "NAME"));
				Assert.Equal(new[] { "2" }, TestEnv.Rows("PP4_RULES", "TYPE"));
				Assert.Equal(new[] { "3" }, TestEnv.Rows("PP4_RULES", "PRI_ACT"));
				Assert.Equal(new[] { "boss@example.com" }, TestEnv.Rows("PP4_RULES", "ACT_DATA"));
				// Entries are COND:IS_EXCEPT:COND_DATA, sorted as Zip returns them; actions are
				// ACT:ORDER_ID:ACT_DATA.
				string[] conditions = { "11:0:H", "151:1:I", "55:0:=2|N|I" };
				string[] actions = { "12:27:X-Checked:yes", "27:12:Eaudit@example.com" };
				// Run once after the wizard and again after Properties OK, so the stored rows must
				// be unchanged.
				Action stored = () =>
				{
					Assert.Equal(conditions, Zip(TestEnv.Rows("PP4_RULE_CONDITIONS", "COND"), TestEnv.Rows("PP4_RULE_CONDITIONS", "IS_EXCEPT"), TestEnv.Rows("PP4_RULE_CONDITIONS", "COND_DATA")));
					Assert.Equal(actions, Zip(TestEnv.Rows("PP4_RULE_ACTIONS", "ACT"), TestEnv.Rows("PP4_RULE_ACTIONS", "ORDER_ID"), TestEnv.Rows("PP4_RULE_ACTIONS", "ACT_DATA")));
				};
				stored();

				GridControl grid = (GridControl)TestEnv.Field(list, "gridItems");
				Assert.Single(grid.DataRows);
				Select(grid, 0);
				// Inside Properties the computer's items must already hold the rule's state before
				// OK is clicked.
				env.Answer = f =>
				{
					if (!(f is frmProperties)) return false;
					foreach (int n in new[] { 11, 55 }) Assert.True(rules.Computer.FindCondition(n).CondSelected);
					Assert.True(rules.Computer.FindCondition(51).ExceptSelected);
					// The X-header description joins name and value as "X-Checked: yes".
					Assert.Equal("X-Checked: yes", rules.Computer.FindAction(12).ActionDataDesc);
					Assert.True(rules.Computer.FindAction(27).Selected);
					return TestEnv.Click(f, "btnOK");
				};
				TestEnv.Call(list, "btnProperties_Click", null, EventArgs.Empty);
				Assert.True(env.SawDialog("Properties"));
				stored();
				// OK in Properties must not list the rule a second time.
				Assert.Single(grid.DataRows);
				env.Main.Dispose();
			}
		}

		/// <summary>
		/// Joins the three columns row by row with ':' and sorts, so comparisons do not depend on
		/// table order; for example "11", "0" and "H" give "11:0:H". b and c must hold at least
		/// a.Count items.
		/// </summary>
		private static string[] Zip(System.Collections.Generic.List<string> a, System.Collections.Generic.List<string> b, System.Collections.Generic.List<string> c)
		{
			string[] r = new string[a.Count];
			for (int i = 0; i < a.Count; i++) r[i] = a[i] + ":" + b[i] + ":" + c[i];
			Array.Sort(r);
			return r;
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
				// TYPE 1 is shown as "Content".
				Assert.Equal("Content", g.DataRows[0].Cells["TYPE"].Value);
				Select(g, 0);
				// The handler is called directly to fill the description box for the selected row.
				TestEnv.Call(list, "gridItems_SelectedRowsChanged", g, EventArgs.Empty);
				Assert.Equal("Apply to\r\nall users", ((Control)TestEnv.Field(list, "txtRuleDesc")).Text);
				env.Main.Dispose();
			}
		}

		/// <summary>Disable, rename, duplicate (with its conditions) and move to another folder, each written to PP4_RULES.</summary>
		[Fact]
		public void EnableRenameDuplicateAndMoveChangeStoredRule()
		{
			using (TestEnv env = new TestEnv())
			{
				CodeBase.Code4 cb;
				Control list = List(env, out cb);
				// The pad is a ucBaseTasklist whose Folder is folder 77.
				PP_Folder mine = ((ucBaseTasklist)list).Folder;
				PP_Folder other = NewFolder(env, mine.Component, "Other");
				((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = mine.FolderNode;
				GridControl g = (GridControl)TestEnv.Field(list, "gridItems");
				Select(g, 0);
				// Rule 5 was stored with ENABLE 1; the menu item is expected to store 0.
				TestEnv.Call(list, "contextMenuItemEnable_Click", null, null);
				Assert.Equal("0", DataUtils.GetTableValue(cb, "PP4_RULES", "RULE_ID=5", "ENABLE"));
				// The new text passed in the event args stands for finishing an in-grid edit of
				// the name.
				TestEnv.Call(list, "DataCellName_LeavingEdit", g.DataRows[0].Cells["NAME"], new LeavingEditEventArgs("Renamed"));
				Assert.Equal("Renamed", DataUtils.GetTableValue(cb, "PP4_RULES", "RULE_ID=5", "NAME"));
				Select(g, 0);
				TestEnv.Call(list, "contextMenuItemDuplicate_Click", null, null);
				Assert.Equal(2, g.DataRows.Count);
				// The duplicate gets rule id 7, one past the largest seeded id, and its condition
				// row is copied.
				Assert.Equal(new[] { "5", "7" }, TestEnv.Rows("PP4_RULE_CONDITIONS", "RULE_ID"));
				Select(g, 0);
				env.Answer = f =>
				{
					if (!(f is frmMoveToFolder)) return false;
					SmartTreeView t = (SmartTreeView)TestEnv.Field(f, "treeviewItems");
					foreach (Node n in t.Items) if (((PP_Folder)n.Tag).FolderID == other.FolderID) t.SelectedItem = n;
					return TestEnv.Click(f, "btnOK");
				};
				// The name is read before the move because the row leaves the grid; the stored
				// rule is then found by that name.
				string moved = (string)g.DataRows[0].Cells["NAME"].Value;
				TestEnv.Call(list, "contextMenuItemMove_Click", null, null);
				Assert.Single(g.DataRows);
				Assert.Equal(other.FolderID.ToString(), DataUtils.GetTableValue(cb, "PP4_RULES", "NAME='" + moved + "'", "FOLDER_ID"));
				env.Main.Dispose();
			}
		}

		/// <summary>The taskpad's rule order: moving a rule down swaps the ORDER_ID of the two rules.</summary>
		[Fact]
		public void RuleOrderOfTaskpadRewritesOrderIds()
		{
			using (TestEnv env = new TestEnv())
			{
				CodeBase.Code4 cb;
				Control list = List(env, out cb);
				PP_Component rules = ((ucBaseTasklist)list).Folder.Component;
				((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = rules.ParentFolder.FolderNode;
				env.Answer = f =>
				{
					if (!(f is frmRuleOrder)) return false;
					GridControl g = (GridControl)TestEnv.Field(f, "gridItems");
					foreach (Xceed.Grid.DataRow r in g.DataRows)
						if (r.Tag.ToString() == "5") { g.SelectedRows.Clear(); g.SelectedRows.Add(r); }
					// Rules 5 and 6 had ORDER_ID 5 and 6; moving 5 down swaps them.
					TestEnv.Call(f, "btnDown_Click", null, null);
					return TestEnv.Click(f, "btnOK");
				};
				TestEnv.Call(env.Pad, "btnOrder_Click", null, null);
				Assert.Equal("6", DataUtils.GetTableValue(cb, "PP4_RULES", "RULE_ID=5", "ORDER_ID"));
				Assert.Equal("5", DataUtils.GetTableValue(cb, "PP4_RULES", "RULE_ID=6", "ORDER_ID"));
				env.Main.Dispose();
			}
		}

		/// <summary>A refresh that cannot open the rules table leaves New working.</summary>
		[Fact]
		public void NewOpensTheWizardAfterARefreshThatCouldNotOpenTheTable()
		{
			using (TestEnv env = new TestEnv())
			{
				CodeBase.Code4 cb;
				Control list = List(env, out cb);
				string table = System.IO.Path.Combine(env.DataPath, "PP4_RULES.tbl");
				// Moving the table file aside makes the refresh fail to open it; it is restored
				// before New.
				System.IO.File.Move(table, table + ".away");
				TestEnv.Call(list, "UpdateInformation");
				System.IO.File.Move(table + ".away", table);
				TestEnv.Call(list, "btnNew_Click", null, EventArgs.Empty);
				// env.Seen records each shown form as its type name, a colon, then more text.
				Assert.Contains(env.Seen, s => s.StartsWith("frmWizard:"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void FinishThatFailsWritingTheUsersLeavesNoRule()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component rules = env.Plugin(env.ConnectBehindGate(), "PP4_Rules.DLL");
				// The final wizard step is built by reflection from the assembly holding the Rules
				// descriptor's type.
				BaseUCWizard step = (BaseUCWizard)Activator.CreateInstance(rules.ComponentDescriptor.GetType().Assembly.GetType("QuariTo.PolicyPatrol.Email.Administration.Components.ucStep8"));
				step.Folder = NewFolder(env, rules, "Incoming");
				step.ItemDataList = new PP_ItemDataList();
				step.ItemDataList.UpdateItem("PRI_ACTION", rules.Computer.FindAction(3));
				System.Collections.Hashtable users = new System.Collections.Hashtable();
				// A user key that is not a number makes writing the users fail, so the step must
				// return null, show frmException and leave PP4_RULES empty.
				users.Add("not a number", new string[] { "", "", "", "0", "" });
				step.ItemDataList.UpdateItem("SEL_USERS", users);
				Assert.Null(step.GetNextStep());
				Assert.Contains(env.Seen, s => s.StartsWith("frmException:"));
				Assert.Empty(TestEnv.Rows("PP4_RULES", "NAME"));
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
				Select(g, 0);
				// TestEnv.Yes confirms the delete prompt.
				env.Answer = TestEnv.Yes;
				TestEnv.Call(list, "btnDel_Click", null, EventArgs.Empty);
				Assert.False(DataUtils.RowExistsInTable(cb, "PP4_RULES", "RULE_ID=5"));
				Assert.False(DataUtils.RowExistsInTable(cb, "PP4_RULE_CONDITIONS", "RULE_ID=5"));
				// Rule 6 in the other folder must survive.
				Assert.True(DataUtils.RowExistsInTable(cb, "PP4_RULES", "RULE_ID=6"));
				env.Main.Dispose();
			}
		}
	}
}
