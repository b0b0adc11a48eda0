/*
 * Checks the system-parameter dialog against the PP4_SYSPARAMS table. The test seeds one plain and
 * one hidden parameter, then answers frmSysParam from env.Answer. The answer records whether the
 * hidden row was visible, types a new row into the insertion row, deletes the selected old row
 * through the grid's Delete key handler, and confirms with OK. The stored names are then read back
 * through a fresh session. Finally the test turns on SYS_SHOW_HIDDEN_SYSPARAMS and checks that a
 * newly built form shows every row.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Xceed.Grid;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>Advanced > System parameters: the raw NAME/VALUE editor of PP4_SYSPARAMS.</summary>
	public class SysParamTests
	{
		[Fact]
		public void TypedRowIsSavedSelectedRowRemovedHiddenNamesShownOnlyWhenAsked()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer c;
				Control pad = env.Connect(out c);
				DataUtils.SetSystemParameter(c.Codebase, "OLD_PARAM", "1");
				DataUtils.SetSystemParameter(c.Codebase, "$HIDDEN", "x");
				bool hidden = true;
				env.Answer = f =>
				{
					if (!(f is frmSysParam)) return false;
					GridControl g = (GridControl)TestEnv.Field(f, "gridItems");
					// $HIDDEN must be loaded into the grid but have its row's Visible set to
					// false.
					hidden = !g.DataRows.First(r => (string)r.Cells["NAME"].Value == "$HIDDEN").Visible;
					InsertionRow ir = (InsertionRow)TestEnv.Field(f, "insertionRow1");
					ir.Cells["NAME"].Value = "NEW_PARAM";
					ir.Cells["VALUE"].Value = "42";
					// EndEdit commits the typed insertion row as a new data row.
					ir.EndEdit();
					g.SelectedRows.Add(g.DataRows.First(r => (string)r.Cells["NAME"].Value == "OLD_PARAM"));
					// The private KeyDown handler is called directly with Delete, acting on the
					// row selected just before.
					TestEnv.Call(f, "gridItems_KeyDown", g, new KeyEventArgs(Keys.Delete));
					return TestEnv.Click(f, "btnOK");
				};
				TestEnv.Call(pad, "taskSysParams_Click", null, null);
				Assert.True(hidden);
				// the plug-ins loaded at logon (007) keep parameters of their own beside these
				string[] names = TestEnv.Rows("PP4_SYSPARAMS", "NAME").ToArray();
				Assert.Contains("$HIDDEN", names);
				Assert.Contains("NEW_PARAM", names);
				Assert.DoesNotContain("OLD_PARAM", names);

				DataUtils.SetSystemParameter(c.Codebase, "SYS_SHOW_HIDDEN_SYSPARAMS", "1");
				// The grid is read straight after construction, without showing the form, so the
				// rows and their visibility must already be set by the constructor.
				GridControl shown = (GridControl)TestEnv.Field(new frmSysParam(c), "gridItems");
				Assert.True(shown.DataRows.All(r => r.Visible));
				Assert.Equal("42", (string)shown.DataRows.First(r => (string)r.Cells["NAME"].Value == "NEW_PARAM").Cells["VALUE"].Value);
			}
		}
	}
}
