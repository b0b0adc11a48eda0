/*
 * Tests the folder agents taskpad by calling its private handlers by name through TestEnv, then
 * checking the PP4_AGENTS rows, the grid and the dialogs seen. Pad stores one agent straight into
 * the table and then selects the component's folder node, so each test starts with the taskpad
 * showing that agent. Dialogs are answered by env.Answer, a callback that gets each shown form and
 * returns false for forms it leaves alone. Wizard answers read the current step from
 * panelUCClient, fill it, and click Next. Store must run before any wizard step that reaches the
 * Exchange store, and each test disposes the main form inside its using block.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Xceed.Grid;
using Xceed.SmartUI.Controls.TreeView;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>
	/// The folder agents plug-in (006, table PP4_AGENTS that the folder agent service reads) from behind the
	/// licence gate, on the Exchange store stand-in (folders under the registry value ExchangePath).
	/// </summary>
	public class AgentsTests
	{
		/// <summary>Stores agent 5 "Junk" as another console would, then shows the component's taskpad.</summary>
		private static Control Pad(TestEnv env, out PP_Component component)
		{
			// The row is written with CodeBase calls rather than through the pad, so the pad has
			// to read it back from the table.
			component = env.Plugin(env.ConnectBehindGate(), "PP4_Agents.DLL");
			CodeBase.Data4 d = new CodeBase.Data4(component.Computer.Codebase, "PP4_AGENTS");
			// appendStart and blank begin an empty record, the Field4 assignments fill it, and
			// append stores it before the table is closed.
			d.appendStart(0); d.blank();
			new CodeBase.Field4(d, "AGENT_ID").assignInt(5); new CodeBase.Field4(d, "NAME").assign("Junk");
			new CodeBase.Field4(d, "TYPE").assignInt(4); new CodeBase.Field4(d, "PATH").assign("http://mail/exchange/bob/Junk");
			new CodeBase.Field4(d, "DISP_PATH").assign("bob/Junk");
			// BAYESIAN 2 is checked again, unchanged, in PropertiesSaveDescriptionAndActions;
			// FOLDER_ID ties the row to the component's parent folder.
			new CodeBase.Field4(d, "BAYESIAN").assignInt(2); new CodeBase.Field4(d, "FOLDER_ID").assignInt(component.ParentFolder.FolderID);
			d.append(); d.close();
			((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = component.ParentFolder.FolderNode;
			// env.Pad is read only after the folder node has been selected in tvMain.
			return env.Pad;
		}

		private static GridControl Grid(Control pad, bool select = false)
		{
			GridControl g = (GridControl)TestEnv.Field(pad, "gridItems");
			// Adds the first data row, the agent "Junk" stored by Pad, to the selection that the
			// Properties and Delete handlers act on.
			if (select) g.SelectedRows.Add(g.DataRows[0]);
			return g;
		}

		[Fact]
		public void ListShowsStoredAgents()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component c;
				Control pad = Pad(env, out c);
				// The handler is called with null sender and arguments; it fills the grid from the
				// table, so row 0 carries the PATH written by Pad and the label counts one row.
				TestEnv.Call(pad, "contextMenuItemRefresh_Click", null, null);
				Assert.Equal("http://mail/exchange/bob/Junk", Grid(pad).DataRows[0].Cells["PATH"].Value);
				Assert.Equal("1 item(s)", ((Label)TestEnv.Field(pad, "lblItems")).Text);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void NewOpensTheWizardAfterARefreshThatFailedToReadTheTable()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component c;
				Control pad = Pad(env, out c);
				// With the table file gone, the refresh cannot read it and shows frmDataError; the
				// test then checks that New still reaches the wizard.
				File.Delete(Path.Combine(env.DataPath, "PP4_AGENTS.tbl"));
				TestEnv.Call(pad, "contextMenuItemRefresh_Click", null, null);
				Assert.True(env.SawDialog("frmDataError"));
				TestEnv.Call(pad, "btnNew_Click", null, EventArgs.Empty);
				Assert.True(env.SawDialog("frmWizard"));
				env.Main.Dispose();
			}
		}

		/// <summary>The Exchange store stand-in in the test's data folder, with the public folder "Spam reports".</summary>
		private static string Store(TestEnv env)
		{
			// Creates exchange/public/Spam reports and exchange/mbx under the test's data folder.
			string root = Path.Combine(env.DataPath, "exchange");
			Directory.CreateDirectory(Path.Combine(root, "public", "Spam reports"));
			Directory.CreateDirectory(Path.Combine(root, "mbx"));
			// ExchangePath under the product key in HKLM points at that root.
			Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey).SetValue("ExchangePath", root);
			return root;
		}

		[Fact]
		public void WizardMakesAgentOnBrowsedPublicFolderAndRegistersItsSink()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component c;
				Control pad = Pad(env, out c);
				string store = Store(env);
				bool browsed = false;
				// Handles the login form, the public folder browser and the wizard steps. The
				// first Next on step 1 with an empty path raises "Select a public folder."; once
				// that message has been seen, the browse button is pressed exactly once, and every
				// later step 1 with a path just clicks Next.
				env.Answer = f =>
				{
					if (f.GetType().Name == "frmMailBoxLogin")
					{
						((TextBox)TestEnv.Field(f, "txtUser")).Text = "CORP\\bob";
						((TextBox)TestEnv.Field(f, "txtPwd")).Text = "secret";
						// Credentials are typed into the login form before OK is clicked.
						return TestEnv.Click(f, "btnOK");
					}
					if (f.GetType().Name == "frmBrowseForPublicFolderWebDav")
					{
						TreeView tree = (TreeView)TestEnv.Field(f, "treeFolders");
						// Picks the first child of the first root node; the path asserted below
						// shows it to be the Spam reports folder.
						tree.SelectedNode = tree.Nodes[0].Nodes[0];
						return TestEnv.Click(f, "btnOK");
					}
					if (!(f is frmWizard)) return false;
					Control step = ((Panel)TestEnv.Field(f, "panelUCClient")).Controls[0];
					// Next without a folder first: the step refuses it
					if (step.GetType().Name == "ucStep1" && ((TextBox)TestEnv.Field(step, "txtPath")).Text.Length == 0 && env.SawDialog("Select a public folder."))
					{
						// browsed limits the browse to one try, so an empty path after it stops
						// the answers instead of looping.
						if (browsed) return false;
						// BeginInvoke queues the browse click on the wizard's thread rather than
						// running it inside this callback.
						f.BeginInvoke((MethodInvoker)delegate { TestEnv.Call(step, "btnPath_Click", null, EventArgs.Empty); });
						return browsed = true;
					}
					if (step.GetType().Name == "ucStep2") ((CheckBox)TestEnv.Field(step, "chkBayesian")).Checked = true;
					if (step.GetType().Name == "ucStep3") ((TextBox)TestEnv.Field(step, "txtFilterName")).Text = "Spam reports";
					return TestEnv.Click(f, "btnNext");
				};
				TestEnv.Call(pad, "btnNew_Click", null, EventArgs.Empty);
				Assert.True(env.SawDialog("Select a public folder."));
				// Rows gives a column's values in record order: index 0 is "Junk" from Pad, index
				// 1 the agent made here.
				string path = TestEnv.Rows("PP4_AGENTS", "PATH")[1];
				Assert.Matches("^http://[^/]+/public/Spam%20reports/$", path);
				Assert.Equal(new[] { "Junk", "Spam reports" }, TestEnv.Rows("PP4_AGENTS", "NAME"));
				Assert.Equal("3", TestEnv.Rows("PP4_AGENTS", "TYPE")[1]);
				// sinks.txt holds one line, the new agent's GUID, a tab, and its folder URL.
				Assert.Equal(TestEnv.Rows("PP4_AGENTS", "GUID")[1] + "\t" + path, File.ReadAllText(Path.Combine(store, "sinks.txt")).Trim());
				// The grid now lists both agents, so the wizard's save also reloads the pad.
				Assert.Equal(2, Grid(pad).DataRows.Count);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void WizardStopsWhenTheStoreHasNoSuchFolder()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component c;
				Control pad = Pad(env, out c);
				Store(env);
				DataUtils.SetSystemParameter(c.Computer.Codebase, "SYS_AGENT_REGISTER_USE_WEBDAV", 0);
				DataUtils.SetSystemParameter(c.Computer.Codebase, "SYS_AGENT_REG_OVERRIDE_EMAILDOMAIN", "Example.com");
				env.Answer = f =>
				{
					if (!(f is frmWizard)) return false;
					// After the registration failure, the wizard is no longer answered, so it is
					// not pushed past the error.
					if (env.SawDialog("Failed to register")) return false;
					Control step = ((Panel)TestEnv.Field(f, "panelUCClient")).Controls[0];
					if (step.GetType().Name == "ucStep1") { ((RadioButton)TestEnv.Field(step, "radioMailbox")).Checked = true; ((TextBox)TestEnv.Field(step, "txtMailbox")).Text = "bob/Spam"; }
					if (step.GetType().Name == "ucStep2") ((CheckBox)TestEnv.Field(step, "chkBayesian")).Checked = true;
					// "junk" differs from the stored "Junk" only in case and is still refused as
					// existing; the second pass at step 3 then uses "Spam".
					if (step.GetType().Name == "ucStep3") ((TextBox)TestEnv.Field(step, "txtFilterName")).Text = env.SawDialog("already exists") ? "Spam" : "junk";
					return TestEnv.Click(f, "btnNext");
				};
				TestEnv.Call(pad, "btnNew_Click", null, EventArgs.Empty);
				Assert.True(env.SawDialog("A folder agent named 'junk' already exists."));
				// The store holds only an empty mbx folder, so bob/Spam is not found and
				// registration fails.
				Assert.True(env.SawDialog("Failed to register the agent on file://./backofficestorage/admin/example.com/mbx/bob/Spam/: The Exchange store has no folder file://./backofficestorage/admin/example.com/mbx/bob/Spam/"));
				// No row is added when registration fails.
				Assert.Equal(new[] { "Junk" }, TestEnv.Rows("PP4_AGENTS", "NAME"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void WizardSavesNoAgentWhenTheLoginForARetryIsCancelled()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component c;
				Control pad = Pad(env, out c);
				Store(env);
				env.Answer = f =>
				{
					// the sink is refused: Retry, then the login dialog is closed without OK
					if (f.GetType().Name == "MessageBoxForm" && !env.SawDialog("frmMailBoxLogin"))
					{
						// The sink refusal is answered with Retry only while no login form has
						// been seen.
						f.DialogResult = DialogResult.Retry;
						f.Close();
						return true;
					}
					// Once the login form has been seen, nothing is answered any more, so the
					// login is not confirmed and the wizard is not continued.
					if (!(f is frmWizard) || env.SawDialog("frmMailBoxLogin")) return false;
					Control step = ((Panel)TestEnv.Field(f, "panelUCClient")).Controls[0];
					// Sets both the shown name and the Tag URL; the URL names a folder the store
					// does not have, and the failure message quotes it.
					if (step.GetType().Name == "ucStep1") { TextBox path = (TextBox)TestEnv.Field(step, "txtPath"); path.Text = "Gone"; path.Tag = "http://127.0.0.1/public/Gone/"; }
					if (step.GetType().Name == "ucStep2") ((CheckBox)TestEnv.Field(step, "chkBayesian")).Checked = true;
					if (step.GetType().Name == "ucStep3") ((TextBox)TestEnv.Field(step, "txtFilterName")).Text = "Gone";
					return TestEnv.Click(f, "btnNext");
				};
				TestEnv.Call(pad, "btnNew_Click", null, EventArgs.Empty);
				// Registration fails on that URL, and after the cancelled login no agent is saved.
				Assert.True(env.SawDialog("Failed to register the agent on http://127.0.0.1/public/Gone/"));
				Assert.Equal(new[] { "Junk" }, TestEnv.Rows("PP4_AGENTS", "NAME"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void PropertiesSaveDescriptionAndActions()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component c;
				Control pad = Pad(env, out c);
				// The Properties handler works on the selected row, so the row is selected first.
				Grid(pad, true);
				env.Answer = f =>
				{
					if (!(f is frmProperties)) return false;
					// Tab 0 holds the description field and tab 2 the delete check box, each on
					// the first control of its page.
					TabControl tabs = (TabControl)TestEnv.Field(f, "tcMain");
					((TextBox)TestEnv.Field(tabs.TabPages[0].Controls[0], "txtFilterDesc")).Text = "Spam reports";
					((CheckBox)TestEnv.Field(tabs.TabPages[2].Controls[0], "chkDel")).Checked = true;
					return TestEnv.Click(f, "btnOK");
				};
				TestEnv.Call(pad, "btnProperties_Click", null, EventArgs.Empty);
				Assert.Equal(new[] { "Spam reports" }, TestEnv.Rows("PP4_AGENTS", "DESC"));
				// AUTO_DEL becomes 1 from the ticked check box, and BAYESIAN keeps the 2 stored by
				// Pad.
				Assert.Equal(new[] { "1", "2" }, new[] { TestEnv.Rows("PP4_AGENTS", "AUTO_DEL")[0], TestEnv.Rows("PP4_AGENTS", "BAYESIAN")[0] });
				Assert.Equal("Spam reports", Grid(pad).DataRows[0].Cells["DESC"].Value);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void RenameStoresNewName()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component c;
				Control pad = Pad(env, out c);
				LeavingEditEventArgs e = new LeavingEditEventArgs("Spam");
				// The NAME cell of row 0 is passed as sender, with "Spam" as the value being left;
				// an uncancelled event means the name was accepted and stored.
				TestEnv.Call(pad, "DataCellName_LeavingEdit", Grid(pad).DataRows[0].Cells["NAME"], e);
				Assert.False(e.Cancel);
				Assert.Equal(new[] { "Spam" }, TestEnv.Rows("PP4_AGENTS", "NAME"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void DeleteAsksThenRemovesAgent()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component c;
				Control pad = Pad(env, out c);
				Grid(pad, true);
				// TestEnv.Yes confirms the delete prompt, whose text quotes the agent's name.
				env.Answer = TestEnv.Yes;
				TestEnv.Call(pad, "btnDel_Click", null, EventArgs.Empty);
				Assert.True(env.SawDialog("Delete the folder agent 'Junk'?"));
				Assert.Empty(TestEnv.Rows("PP4_AGENTS", "NAME"));
				// Both the table and the grid end up empty, so the single row is gone from each.
				Assert.Empty(Grid(pad).DataRows);
				env.Main.Dispose();
			}
		}
	}
}
