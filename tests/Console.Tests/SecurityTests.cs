/*
 * Works the console's Security > Users dialog as a user would: AddManually scripts the
 * manual-entry dialog, and ClickAdmin presses the Is admin cell of the grid's inner DataGridView.
 * Saving writes one encrypted DESCRIPTOR row per user into PP4_ADMIN_USERS. The tests then check
 * the logon gate against that list, the refusal to save a list with no admin, and closing the
 * dialog with a row selected.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Xceed.Grid;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>Security > Users: who may log on to the console and who is admin (PP4_ADMIN_USERS).</summary>
	public class SecurityTests
	{
		/// <summary>
		/// Column headers are localised resource strings, so lookups go through the same keys the
		/// dialog uses.
		/// </summary>
		private static string Text(string key) { return QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString(key); }

		/// <summary>Adds a user through the dialog's manual entry.</summary>
		private static void AddManually(TestEnv env, Form security, string user)
		{
			// The answer handles only frmAddOtherUser: it types the account into txtUser and
			// confirms with OK.
			env.Answer = f =>
			{
				if (!(f is frmAddOtherUser)) return false;
				((TextBox)TestEnv.Field(f, "txtUser")).Text = user;
				return TestEnv.Click(f, "btnOK");
			};
			TestEnv.Call(security, "menuAddManual_Click", null, System.EventArgs.Empty);
		}

		/// <summary>Clicks a user's "Is admin" box as a user does: a mouse press on that cell of the grid's view.</summary>
		private static void ClickAdmin(GridControl g, string user)
		{
			DataGridView view = (DataGridView)TestEnv.Field(g, "view");
			// Scrolling to the top before measuring keeps the row on screen, so
			// GetCellDisplayRectangle returns a real cell area to click.
			g.Scroll(ScrollDirection.Top);
			int name = view.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == Text("FRM_SECURITY_COLNAME")).Index;
			int admin = view.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == Text("FRM_SECURITY_COLISADMIN")).Index;
			// Single fails the test if the user is listed twice or not at all.
			int row = view.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[name].Value == user).Index;
			System.Drawing.Rectangle b = view.GetCellDisplayRectangle(admin, row, false);
			// The press lands in the centre of the cell. OnMouseDown and OnMouseUp are protected,
			// so they are called by reflection as a paired click.
			MouseEventArgs press = new MouseEventArgs(MouseButtons.Left, 1, b.X + b.Width / 2, b.Y + b.Height / 2, 0);
			TestEnv.Call(view, "OnMouseDown", press);
			TestEnv.Call(view, "OnMouseUp", press);
		}

		[Fact]
		public void ListedAdminIsSavedEncryptedAndOnlyListedUsersLogOn()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer c;
				Control pad = env.Connect(out c);
				frmSecurity security = new frmSecurity(c);
				security.Show();
				AddManually(env, security, @"TESTDOM\alice");
				AddManually(env, security, @"TESTDOM\bob");
				GridControl g = (GridControl)TestEnv.Field(security, "gridItems");
				ClickAdmin(g, @"TESTDOM\alice");
				TestEnv.Call(security, "btnOK_Click", null, System.EventArgs.Empty);

				// reopened, the dialog shows alice ticked; bob is removed
				int step = 0;
				object ticked = null;
				env.Answer = f =>
				{
					// Confirmations are answered yes, and forms other than frmSecurity are
					// accepted too.
					if (TestEnv.Yes(f) || !(f is frmSecurity)) return true;
					GridControl grid = (GridControl)TestEnv.Field(f, "gridItems");
					// Only the first showing that lists both users acts; step stops later calls
					// from repeating it.
					if (step++ > 0 || grid.DataRows.Count != 2) return false;
					ticked = grid.DataRows.Single(r => (string)r.Cells["NAME"].Value == @"TESTDOM\alice").Cells["ADMIN"].Value;
					// The first row whose ADMIN is false is bob. BeginInvoke defers the removal
					// and the OK until the dialog's message loop is running.
					grid.SelectedRows.Add(grid.DataRows.First(r => !(bool)r.Cells["ADMIN"].Value));
					f.BeginInvoke((MethodInvoker)delegate { TestEnv.Call(f, "btnRemoveUser_Click", null, System.EventArgs.Empty); TestEnv.Click(f, "btnOK"); });
					return true;
				};
				TestEnv.Call(pad, "taskSecurity_Click", null, null);
				Assert.Equal(true, ticked);
				// The stored value decrypts to the name padded to 100 characters followed by
				// %ADMIN%, while the raw stored text does not contain the name.
				string row = Security.DecryptString(TestEnv.Rows("PP4_ADMIN_USERS", "DESCRIPTOR").Single());
				Assert.Equal(@"TESTDOM\alice".PadRight(100) + "%ADMIN%", row.TrimEnd());
				Assert.DoesNotContain("alice", TestEnv.Rows("PP4_ADMIN_USERS", "DESCRIPTOR").Single());

				c.Disconnect();
				env.Answer = f => f is frmLogin && TestEnv.Click(f, "btnOK");
				// Logging on through frmLogin's OK is refused with the allowed-list message,
				// because that login's user is not among the listed ones.
				TestEnv.Call(pad, "contextMenuConnect_Click", null, null);
				Assert.False(c.IsConnected);
				Assert.True(env.SawDialog("not found in allowed user list"));
				// A differently cased alice still connects and is admin, so the match ignores
				// case.
				Assert.True(c.Connect(@"testdom\ALICE", false, false, true, false, false));
				Assert.True(c.User.IsAdmin);
			}
		}

		[Fact]
		public void ListWithoutAdminIsNotSaved()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer c;
				env.Connect(out c);
				frmSecurity security = new frmSecurity(c);
				security.Show();
				AddManually(env, security, @"TESTDOM\bob");
				TestEnv.Call(security, "btnOK_Click", null, System.EventArgs.Empty);
				// With no admin ticked, saving shows the validation message and writes nothing.
				Assert.True(env.SawDialog(Text("FRM_SECURITY_VALIDATION_NOADMINUSER")));
				Assert.Empty(TestEnv.Rows("PP4_ADMIN_USERS", "DESCRIPTOR"));
			}
		}

		/// <summary>Closing the dialog with a user selected in its grid shows no error.</summary>
		[Fact]
		public void DialogWithSelectedGridRowClosesWithoutError()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer c;
				Control pad = env.Connect(out c);
				env.Answer = f =>
				{
					if (!(f is frmSecurity)) return false;
					frmSecurity security = (frmSecurity)f;
					// BeginInvoke defers the scripted steps until the modal dialog is running.
					// Answer is switched to false before Cancel, so any later form is left
					// unanswered.
					f.BeginInvoke((MethodInvoker)delegate
					{
						AddManually(env, security, @"TESTDOM\bob");
						GridControl g = (GridControl)TestEnv.Field(f, "gridItems");
						g.SelectedRows.Add(g.DataRows[0]);
						env.Answer = d => false;
						TestEnv.Click(f, "btnCancel");
					});
					return true;
				};
				TestEnv.Call(pad, "taskSecurity_Click", null, null);
				Assert.True(env.SawDialog("frmAddOtherUser"));
				// No frmException appeared when the dialog closed.
				Assert.DoesNotContain(env.Seen, s => s.StartsWith("frmException"));
			}
		}
	}
}
