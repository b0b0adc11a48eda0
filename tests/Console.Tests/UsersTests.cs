/*
 * Tests the users plug-in from behind the licence gate. Pad writes one user row straight into
 * PP4_USERS, selects the plug-in's node and refreshes, so every test starts with one listed user.
 * The tests then run the pad's private New, Properties, Delete and Refresh handlers while
 * env.Answer drives each wizard, property dialog or message box. Results are checked both in the
 * pad's grid and through TestEnv.Rows, which reads the table in a new session.
 */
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
	/// The users plug-in (031, under Options) from behind the licence gate.
	/// </summary>
	public class UsersTests
	{
		/// <summary>Stores a user as an earlier import would, then shows the component's taskpad.</summary>
		private static Control Pad(TestEnv env)
		{
			// Plugin throws a test failure if PP4_Users.DLL was not loaded or has no tree node.
			PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_Users.DLL");
			CodeBase.Data4 d = new CodeBase.Data4(component.Computer.Codebase, "PP4_USERS");
			// The row has USER_ID 5 and TYPE 0, which the list is expected to show as "User".
			d.appendStart(0); d.blank();
			new CodeBase.Field4(d, "USER_ID").assignInt(5); new CodeBase.Field4(d, "NAME").assign("Ann Lee");
			new CodeBase.Field4(d, "EMAIL").assign("ann@example.com"); new CodeBase.Field4(d, "TYPE").assignInt(0);
			d.append(); d.close();
			((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = component.ParentFolder.FolderNode;
			// The refresh reloads the grid so that the row written just before is listed.
			TestEnv.Call(env.Pad, "contextMenuItemRefresh_Click", null, null);
			return env.Pad;
		}

		private static GridControl Grid(Control c)
		{
			return (GridControl)TestEnv.Field(c, "gridItems");
		}

		[Fact]
		public void ListShowsStoredUsers()
		{
			using (TestEnv env = new TestEnv())
			{
				Control pad = Pad(env);
				Xceed.Grid.DataRow row = Grid(pad).DataRows[0];
				// The row's Tag holds the USER_ID and the TYPE cell holds the displayed text.
				Assert.Equal(new object[] { "Ann Lee", "ann@example.com", "User", 5 }, new[] { row.Cells["NAME"].Value, row.Cells["EMAIL"].Value, row.Cells["TYPE"].Value, row.Tag });
				Assert.Equal("1 item(s)", ((Label)TestEnv.Field(pad, "lblItems")).Text);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void ManualImportAddsUsersUpToTheLicensedCount()
		{
			using (TestEnv env = new TestEnv())
			{
				Control pad = Pad(env);
				PP_Computer computer = ((ucBaseTaskpad)pad).Folder.Component.Computer;
				// With one user stored and a licence for one, adding one more must be refused.
				computer.LicenseUserCountEx = 1;
				env.Answer = f =>
				{
					// Once the refusal has been seen, the answer declines every form and stops
					// driving the wizard.
					if (!(f is frmWizard) || env.SawDialog("does not allow adding 1 users")) return false;
					Control step = ((Panel)TestEnv.Field(f, "panelUCClient")).Controls[0];
					// Steps are told apart by type name, and on the first step the manual import
					// option is chosen.
					if (step.GetType().Name == "ucImportStep1") ((RadioButton)step.Controls["radioMANUAL"]).Checked = true;
					// The new user is typed in only while the step's grid is empty, so a step
					// shown again does not add a second copy.
					if (step.GetType().Name == "ucImportStep2_Manual" && ((GridControl)TestEnv.Field(step, "gridItems")).DataRows.Count == 0)
					{
						InsertionRow r = (InsertionRow)TestEnv.Field(step, "insertionRow1");
						// BeginEdit is called through reflection before the cells are set, and
						// EndEdit then commits the row.
						TestEnv.Call(r, "BeginEdit");
						r.Cells["NAME"].Value = "Bob Ray";
						r.Cells["EMAIL"].Value = "bob@example.com";
						r.EndEdit();
					}
					return TestEnv.Click(f, "btnNext");
				};
				TestEnv.Call(pad, "btnNew_Click", null, EventArgs.Empty);
				Assert.True(env.SawDialog("does not allow adding 1 users"));
				// The refused import leaves only the seeded user in the table.
				Assert.Equal(new[] { "Ann Lee" }, TestEnv.Rows("PP4_USERS", "NAME"));
				computer.LicenseUserCountEx = 1000;
				// Clearing Seen resets SawDialog, so the answer drives the wizard again on the
				// second New.
				env.Seen.Clear();
				TestEnv.Call(pad, "btnNew_Click", null, EventArgs.Empty);
				Assert.Equal(new[] { "Ann Lee", "Bob Ray" }, TestEnv.Rows("PP4_USERS", "NAME"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void ImportWizardOpensAgainAtItsSizeWithItsWelcomePage()
		{
			using (TestEnv env = new TestEnv())
			{
				Control pad = Pad(env);
				System.Collections.Generic.List<string> sizes = new System.Collections.Generic.List<string>();
				env.Answer = f =>
				{
					if (!(f is frmWizard)) return false;
					Control step = ((Panel)TestEnv.Field(f, "panelUCClient")).Controls[0];
					// Records the step type, the wizard's width and the width of the step's
					// panelLeft, which must be the same on each of the three openings.
					sizes.Add(step.GetType().Name + " " + f.Width + " " + ((Panel)TestEnv.Field(step, "panelLeft")).Width);
					return false;
				};
				for (int i = 0; i < 3; i++) TestEnv.Call(pad, "btnNew_Click", null, EventArgs.Empty);
				Assert.Equal(3, sizes.Count);
				Assert.StartsWith("ucImportStep0 ", sizes[0]);
				Assert.All(sizes, size => Assert.Equal(sizes[0], size));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void PropertiesRenameUser()
		{
			using (TestEnv env = new TestEnv())
			{
				Control pad = Pad(env);
				Grid(pad).SelectedRows.Add(Grid(pad).DataRows[0]);
				env.Answer = f =>
				{
					if (!(f is frmProperties)) return false;
					Control page = ((TabControl)TestEnv.Field(f, "tcMain")).TabPages[0].Controls[0];
					// The property page has its own gridItems, and the first row is the selected
					// user.
					Grid(page).DataRows[0].Cells["NAME"].Value = "Ann Smith";
					return TestEnv.Click(f, "btnOK");
				};
				TestEnv.Call(pad, "btnProperties_Click", null, EventArgs.Empty);
				Assert.Equal(new[] { "Ann Smith" }, TestEnv.Rows("PP4_USERS", "NAME"));
				// The pad's grid must show the new name as well as the table.
				Assert.Equal("Ann Smith", Grid(pad).DataRows[0].Cells["NAME"].Value);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void NewStillOpensTheWizardAfterAReloadThatCouldNotOpenTheOptionsTable()
		{
			using (TestEnv env = new TestEnv())
			{
				Control pad = Pad(env);
				// Setting SYS_SHOW_V5_OPTIONS and deleting PP4_USER_OPTIONS.tbl makes the
				// following refresh unable to open the options table.
				DataUtils.SetSystemParameter(((ucBaseTaskpad)pad).Folder.Component.Computer.Codebase, "SYS_SHOW_V5_OPTIONS", 1);
				System.IO.File.Delete(System.IO.Path.Combine(env.DataPath, "PP4_USER_OPTIONS.tbl"));
				TestEnv.Call(pad, "contextMenuItemRefresh_Click", null, null);
				bool wizard = false;
				// wizard records whether any frmWizard appeared, and every form is declined.
				env.Answer = f => { wizard |= f is frmWizard; return false; };
				TestEnv.Call(pad, "btnNew_Click", null, EventArgs.Empty);
				Assert.True(wizard);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void DeleteAsksThenRemovesUser()
		{
			using (TestEnv env = new TestEnv())
			{
				Control pad = Pad(env);
				Grid(pad).SelectedRows.Add(Grid(pad).DataRows[0]);
				// Yes closes the confirmation message box with Yes, so the deletion goes ahead.
				env.Answer = TestEnv.Yes;
				TestEnv.Call(pad, "btnDel_Click", null, EventArgs.Empty);
				Assert.True(env.SawDialog("Delete the selected users?"));
				Assert.Empty(TestEnv.Rows("PP4_USERS", "NAME"));
				Assert.Empty(Grid(pad).DataRows);
				env.Main.Dispose();
			}
		}
	}
}
