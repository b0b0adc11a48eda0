/*
 * Checks the Licenses dialog reached from the computer taskpad. The serial stored at logon is
 * listed, and both a new serial and a repeat of the stored one are refused. Removing the last
 * serial leads to a reconnect that offers the evaluation again. Answer handlers drive frmLicenses,
 * using a step counter to tell its showings apart.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Xceed.Grid;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>Security > Licenses: stored serials, Add through the validator (which refuses every serial), Remove.</summary>
	public class LicenceTests
	{
		const string Serial = "ABCDEFGHIJKLMNOPQRSTUVWXY";

		/// <summary>
		/// Types the whole serial into the first part box only, then confirms.
		/// </summary>
		private static bool AddSerial(Form f, string serial)
		{
			((TextBox)TestEnv.Field(f, "txtPart1")).Text = serial;
			return TestEnv.Click(f, "btnOK");
		}

		private static string Text(string key) { return QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString(key); }

		[Fact]
		public void ListsStoredSerialRefusesNewOneRemovesAndConnectFindsNoValidLicence()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer c;
				Control pad = env.Connect(out c);
				// the logon stored the offered evaluation serial, and the validator refused it
				Assert.Contains(TestEnv.Rows("PP4_LICENSES", "SERIAL").Single(), c.LicenseList.Cast<string>());
				Assert.False(c.HasValidLicense);
				int step = 0, listed = 0;
				env.Answer = f =>
				{
					if (f is frmAddLicense) return AddSerial(f, Serial);
					// Any other dialog is answered Yes if TestEnv.Yes accepts it; otherwise an
					// evaluation form is closed.
					if (!(f is frmLicenses)) return TestEnv.Yes(f) || f is frmEvalLicense && TestEnv.Click(f, "btnClose");
					GridControl g = (GridControl)TestEnv.Field(f, "gridItems");
					// On the first showing, step goes to 1; the handler records the row count and
					// opens Add. On the second showing, step becomes 2, and the first row is
					// selected and removed. From the third showing on, or on an empty grid, the
					// dialog is left unanswered.
					if (step++ == 0) { listed = g.DataRows.Count; return TestEnv.Click(f, "btnAdd"); }
					if (step > 2 || g.DataRows.Count == 0) return false;
					g.SelectedRows.Add(g.DataRows[0]);
					return TestEnv.Click(f, "btnRemove");
				};
				TestEnv.Call(pad, "taskLicenses_Click", null, null);
				Assert.Equal(1, listed);
				Assert.True(env.SawDialog(Text("FRM_LICENSES_INVALIDLICENSE")));
				Assert.True(env.SawDialog(Text("PP_COMPUTERPAD_TASKPAD_LICENSECHANGE_RECONNECT")));
				// with no serial left, the reconnect offers the evaluation again
				Assert.Equal(2, env.Seen.Count(s => s.StartsWith("frmEvalLicense:")));
				Assert.True(c.IsConnected);
				Assert.False(c.HasValidLicense);
			}
		}

		[Fact]
		public void StoredSerialIsRefusedAgain()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer c;
				Control pad = env.Connect(out c);
				string stored = TestEnv.Rows("PP4_LICENSES", "SERIAL").Single();
				bool added = false;
				// The assignment inside the && lets Add be clicked only on the first frmLicenses
				// showing. Later showings return false.
				env.Answer = f => f is frmAddLicense ? AddSerial(f, stored) : f is frmLicenses && !added && (added = TestEnv.Click(f, "btnAdd"));
				TestEnv.Call(pad, "taskLicenses_Click", null, null);
				Assert.True(env.SawDialog(Text("FRM_LICENSES_LICENSEALREADYEXISTS")));
				Assert.Single(TestEnv.Rows("PP4_LICENSES", "SERIAL"));
			}
		}
	}
}
