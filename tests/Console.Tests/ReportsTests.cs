/*
 * Tests the reports plug-in's taskpad: which reports each licence type lists, the checks a Run
 * goes through, the reporting switch after a failed refresh, and the auto-generate dialog. Pad
 * loads the plug-in, sets the computer's licence type, and writes one PP4_REPORTS row per LICTYPE
 * value. It then selects the folder node and refreshes, so the grid reads those rows. Select picks
 * the first grid row, which the Run, Edit and AutoGen handlers act on. Database writes a report
 * script, points the report connection parameter at a named database, and moves ReportPath to the
 * data folder.
 */
using System;
using System.Collections;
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
	/// The reports plug-in (025) from behind the licence gate.
	/// </summary>
	public class ReportsTests
	{
		/// <summary>Stores one report per LICTYPE given (ids 1..n, file top.rpt, top 10/25, day and start-date tools), then shows the refreshed taskpad.</summary>
		private static Control Pad(TestEnv env, PP_LicenseTypeEnum licence, params int[] lictypes)
		{
			PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_Reports.DLL");
			component.Computer.LicenseType = licence;
			CodeBase.Data4 d = new CodeBase.Data4(component.Computer.Codebase, "PP4_REPORTS");
			for (int i = 0; i < lictypes.Length; i++)
			{
				d.appendStart(0); d.blank();
				new CodeBase.Field4(d, "REPORT_ID").assignInt(i + 1); new CodeBase.Field4(d, "LICTYPE").assignInt(lictypes[i]);
				// Every row gets CAN_AG 3, and the other five flags get 1.
				foreach (string f in "CAN_AG S_TOP10 S_TOP25 S_DAY CAN_FLT F_DATFR".Split(' ')) new CodeBase.Field4(d, f).assignInt(f == "CAN_AG" ? 3 : 1);
				new CodeBase.Field4(d, "NAME").assign("Report " + (i + 1)); new CodeBase.Field4(d, "FILENAME").assign("top.rpt");
				d.append();
			}
			d.close();
			((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = component.ParentFolder.FolderNode;
			TestEnv.Call(env.Pad, "contextMenuItemRefresh_Click", null, null);
			return env.Pad;
		}

		/// <summary>
		/// Selecting assumes the grid has at least one data row.
		/// </summary>
		private static GridControl Select(Control pad)
		{
			GridControl g = (GridControl)TestEnv.Field(pad, "gridItems");
			g.SelectedRows.Add(g.DataRows[0]);
			return g;
		}

		private static void Database(TestEnv env, Control pad, string name)
		{
			File.WriteAllText(Path.Combine(env.DataPath, "PPReports.sql"), "CREATE TABLE T (ID INT);");
			DataUtils.SetSystemParameter(((ucBaseTaskpad)pad).Folder.Component.Computer.Codebase, "$SYS_REPORT_CONNECTION", "Provider=sqloledb;server=127.0.0.1;database=" + name + ";connect timeout=30");
			RegistryKey k = Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey);
			((IDictionary)TestEnv.Field(env, "g_saved"))["ReportPath"] = k.GetValue("ReportPath");
			k.SetValue("ReportPath", env.DataPath);
		}

		/// <summary>The value the report's parameter holds, read through the viewer of frmReport.</summary>
		private static object Param(Form f, string name)
		{
			// Walks, by reflection through property getters, from the viewer to its report source,
			// its parameter fields and the named parameter. It then returns the value of the first
			// current value.
			object report = TestEnv.Call(TestEnv.Field(f, "crystalReportViewer"), "get_ReportSource");
			object p = TestEnv.Call(TestEnv.Call(TestEnv.Call(report, "get_DataDefinition"), "get_ParameterFields"), "get_Item", name);
			return TestEnv.Call(((IList)TestEnv.Call(p, "get_CurrentValues"))[0], "get_Value");
		}

		[Fact]
		public void ListShowsOnlyTrialReportsUnderTrialAndAllUnderEnterprise()
		{
			using (TestEnv env = new TestEnv())
			{
				// Rows get LICTYPE 0 and 1 with ids 1 and 2. Under Trial only one is listed, and
				// its Tag is 2, so the listed row is the LICTYPE 1 row.
				Control pad = Pad(env, PP_LicenseTypeEnum.Trial, 0, 1);
				GridControl g = (GridControl)TestEnv.Field(pad, "gridItems");
				Assert.Equal(1, g.DataRows.Count);
				Assert.Equal(2, g.DataRows[0].Tag);
				((ucBaseTaskpad)pad).Folder.Component.Computer.LicenseType = PP_LicenseTypeEnum.Enterprise;
				TestEnv.Call(pad, "contextMenuItemRefresh_Click", null, null);
				Assert.Equal(2, g.DataRows.Count);
				// Under Enterprise both rows show. The first row's AUTOGEN reads No because Pad
				// never sets AUTOGEN.
				Assert.Equal("No", g.DataRows[0].Cells["AUTOGEN"].Value);
				env.Main.Dispose();
			}
		}

		/// <summary>A run checks the database setting, the connection, the report file and the printer in turn;
		/// with a printer the viewer opens with the report's Top and Start Date parameters.</summary>
		[Fact]
		public void RunChecksDatabaseFileAndPrinterThenShowsReportWithParameters()
		{
			using (TestEnv env = new TestEnv())
			{
				Control pad = Pad(env, PP_LicenseTypeEnum.Enterprise, 0);
				object top = null, start = null;
				env.Answer = f =>
				{
					if (f.GetType().Name != "frmReport") return false;
					top = Param(f, "Top"); start = Param(f, "Start Date");
					return false;
				};
				// Select(pad) is passed as the sender because it also selects the first row, and
				// the later runs keep that selection.
				TestEnv.Call(pad, "btnRun_Click", Select(pad), EventArgs.Empty);
				Assert.True(env.SawDialog("No report database is set"));
				// Each call removes the previous refusal in turn: first the unset connection, then
				// a database that cannot be opened, then the PPReports database without the report
				// file.
				Database(env, pad, "Missing");
				TestEnv.Call(pad, "btnRun_Click", null, EventArgs.Empty);
				Assert.True(env.SawDialog("Cannot open database \"Missing\""));
				Database(env, pad, "PPReports");
				TestEnv.Call(pad, "btnRun_Click", null, EventArgs.Empty);
				Assert.True(env.SawDialog("top.rpt not found"));
				File.WriteAllText(Path.Combine(env.DataPath, "top.rpt"), "");
				TestEnv.Call(pad, "btnRun_Click", null, EventArgs.Empty);
				// Whether a default printer exists depends on the machine. So either the printer
				// refusal passes, or the viewer passes with Top 10 and Start Date set to today.
				Assert.True(env.SawDialog("No default printer found") || (Equals(top, 10) && Equals(start, DateTime.Today)));
				env.Main.Dispose();
			}
		}

		/// <summary>A refresh that cannot open the report table leaves the reporting switch working.</summary>
		[Fact]
		public void ReportingSwitchIsStoredAfterARefreshThatCouldNotOpenTheTable()
		{
			using (TestEnv env = new TestEnv())
			{
				Control pad = Pad(env, PP_LicenseTypeEnum.Enterprise, 0);
				string table = Path.Combine(env.DataPath, "PP4_REPORTS.tbl");
				// The table file is moved aside only for the refresh and then moved back, so the
				// refresh fails but the later switch change can still write.
				File.Move(table, table + ".away");
				TestEnv.Call(pad, "contextMenuItemRefresh_Click", null, null);
				File.Move(table + ".away", table);
				((TextBox)TestEnv.Field(pad, "txtServer")).Text = "sqlhost";
				((CheckBox)TestEnv.Field(pad, "chkEnable")).Checked = true;
				Assert.Equal("1", DataUtils.GetSystemParameter(((ucBaseTaskpad)pad).Folder.Component.Computer.Codebase, "SYS_REPORTING_ENABLE", "0"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void AutoGenerateNeedsRecipientThenStoresWeeklySchedule()
		{
			using (TestEnv env = new TestEnv())
			{
				Control pad = Pad(env, PP_LicenseTypeEnum.Enterprise, 0);
				env.Answer = f =>
				{
					if (f.GetType().Name != "frmAutoGen") return false;
					((CheckBox)TestEnv.Field(f, "chkAutoGen")).Checked = true;
					// The first OK, with auto-generate ticked and no recipient, is refused. On the
					// next pass the handler sees that message, picks interval index 1 and a quoted
					// recipient, and the row then reads Weekly.
					if (env.SawDialog("Enter at least one recipient"))
					{
						((ComboBox)TestEnv.Field(f, "comboInterval")).SelectedIndex = 1;
						((TextBox)TestEnv.Field(f, "txtTo")).Text = "\"Ann\" <ann@example.org>";
					}
					return TestEnv.Click(f, "btnOK");
				};
				GridControl g = Select(pad);
				TestEnv.Call(pad, "btnAutoGen_Click", null, EventArgs.Empty);
				Assert.True(env.SawDialog("Enter at least one recipient"));
				Assert.Equal("Weekly", g.DataRows[0].Cells["AUTOGEN"].Value);
				Assert.Equal("\"Ann\" <ann@example.org>", DataUtils.GetTableValue(((ucBaseTaskpad)pad).Folder.Component.Computer.Codebase, "PP4_REPORTS", "REPORT_ID=1", "AG_TO"));
				env.Main.Dispose();
			}
		}

		/// <summary>Editing a weekly auto-generated report down to daily only turns its auto-generation off.</summary>
		[Fact]
		public void EditLoweringIntervalsBelowTheSavedOneTurnsAutoGenerateOff()
		{
			using (TestEnv env = new TestEnv())
			{
				Control pad = Pad(env, PP_LicenseTypeEnum.Enterprise, 0);
				CodeBase.Code4 cb = ((ucBaseTaskpad)pad).Folder.Component.Computer.Codebase;
				CodeBase.Data4 d = new CodeBase.Data4(cb, "PP4_REPORTS");
				// The first row is changed in place to AUTOGEN 1 and AG_IVAL 1, giving it a saved
				// schedule before the edit.
				d.top(); new CodeBase.Field4(d, "AUTOGEN").assignInt(1); new CodeBase.Field4(d, "AG_IVAL").assignInt(1); d.close();
				env.Answer = f =>
				{
					if (f.GetType().Name != "frmAddReport") return false;
					((ComboBox)TestEnv.Field(f, "comboCanAG")).SelectedIndex = 1;
					f.BeginInvoke((MethodInvoker)delegate { ((Button)f.AcceptButton).PerformClick(); });
					return true;
				};
				TestEnv.Call(pad, "btnEditReport_Click", Select(pad), EventArgs.Empty);
				Assert.Equal("No", ((GridControl)TestEnv.Field(pad, "gridItems")).DataRows[0].Cells["AUTOGEN"].Value);
				bool? autoGen = null;
				// Only the checkbox state is read. Returning false leaves the dialog unanswered.
				env.Answer = f => { if (f.GetType().Name == "frmAutoGen") autoGen = ((CheckBox)TestEnv.Field(f, "chkAutoGen")).Checked; return false; };
				TestEnv.Call(pad, "btnAutoGen_Click", Select(pad), EventArgs.Empty);
				Assert.False(autoGen);
				env.Main.Dispose();
			}
		}
	}
}
