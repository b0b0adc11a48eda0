/*
 * Drives the archive-destination plug-in's taskpad through its New, Properties and Delete handlers
 * and checks both the listed items and the rows stored in PP4_ARCHIVES. Each test builds a TestEnv
 * and calls Pad to connect past the licence gate and show the plug-in's list. It then sets
 * env.Answer so that each modal form a handler opens is filled by Fill and moved on, and reads the
 * stored columns back through Value. Every test disposes the main form before the environment
 * itself is disposed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using Xceed.SmartUI.Controls.TreeView;
using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>Archive destinations (008, PP4_ARCHIVE.DLL) from behind the licence gate: list, wizard, properties, delete.</summary>
	public class ArchiveTests
	{
		/// <summary>Sets controls by name (text, radio, combo index) on the open wizard step or property pages, then Next / OK.</summary>
		private static bool Fill(Form f, params string[] pairs)
		{
			// Arguments come as name/value pairs, so i steps by two. Find searches nested children
			// too, so controls on inner panels are reached. A radio button ignores its value and
			// is simply checked, which is why callers pass "" after a radio name. A combo value is
			// parsed as an index, so "2" selects the third entry.
			for (int i = 0; i < pairs.Length; i += 2)
				foreach (Control c in f.Controls.Find(pairs[i], true))
					if (c is RadioButton) ((RadioButton)c).Checked = true;
					else if (c is ComboBox) ((ComboBox)c).SelectedIndex = int.Parse(pairs[i + 1]);
					else c.Text = pairs[i + 1];
			// A wizard step moves on with btnNext and property pages commit with btnOK. The
			// click's result is what the env.Answer lambda returns.
			return TestEnv.Click(f, f is frmWizard ? "btnNext" : "btnOK");
		}

		/// <summary>Selects the archive node in the console's tree and returns the list its taskpad shows.</summary>
		private static ucBaseTasklist Pad(TestEnv env, out PP_Computer computer)
		{
			computer = env.ConnectBehindGate();
			PP_Component component = env.Plugin(computer, "PP4_ARCHIVE.DLL");
			((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = component.ParentFolder.FolderNode;
			// Selecting the folder node is what brings up the plug-in's taskpad. DoEvents lets
			// that selection be handled before the pad's list field is read.
			Application.DoEvents();
			return (ucBaseTasklist)TestEnv.Field(env.Pad, "list");
		}

		private static ListView List(ucBaseTasklist pad)
		{
			return (ListView)TestEnv.Field(pad, "listItems");
		}

		private static void New(TestEnv env, ucBaseTasklist pad, params string[] pairs)
		{
			// Only wizard forms are handled, and every step gets the same pairs. Controls that are
			// not on the current step are not found and are skipped, so one pair list serves all
			// steps.
			env.Answer = f => f is frmWizard && Fill(f, pairs);
			TestEnv.Call(pad, "btnNew_Click", null, null);
		}

		private static string Value(PP_Computer c, string name, string field)
		{
			// The inner lookup finds ARCHIVE_ID by NAME, and the outer one reads the requested
			// field by that ID. Names passed here must therefore match exactly one stored archive.
			return DataUtils.GetTableValue(c.Codebase, "PP4_ARCHIVES", "ARCHIVE_ID=" + DataUtils.GetTableValue(c.Codebase, "PP4_ARCHIVES", "NAME='" + name + "'", "ARCHIVE_ID"), field);
		}

		[Fact]
		public void NewCsvArchiveIsStoredAndListed()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer c;
				ucBaseTasklist pad = Pad(env, out c);
				// The CSV radio is checked and comboInterval is set to index 2. The assertions
				// expect TYPE "2" for CSV; other tests expect "1" for SQL and "3" for XML.
				New(env, pad, "radioCSV", "", "txtPath", env.DataPath, "comboInterval", "2", "txtFilterName", "Mail", "txtFilterDesc", "All mail");
				Assert.Equal("Mail", List(pad).Items[0].Text);
				Assert.Equal("2", Value(c, "Mail", "TYPE"));
				Assert.Equal(env.DataPath, Value(c, "Mail", "PATH"));
				Assert.Equal("2", Value(c, "Mail", "INTERVAL"));
				Assert.Equal("All mail", Value(c, "Mail", "DESC"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void NewSqlArchiveStoresServerAndLogon()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer c;
				ucBaseTasklist pad = Pad(env, out c);
				New(env, pad, "radioSQL", "", "txtComputer", "db1", "txtUser", "sa", "txtPassword", "pw", "txtFilterName", "Sql");
				Assert.Single(List(pad).Items);
				Assert.Equal("1", Value(c, "Sql", "TYPE"));
				Assert.Equal("db1", Value(c, "Sql", "DB"));
				Assert.Equal("sa", Value(c, "Sql", "USER"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void PropertiesSaveNewFolderAndDescription()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer c;
				ucBaseTasklist pad = Pad(env, out c);
				New(env, pad, "radioXML", "", "txtPath", env.DataPath, "txtFilterName", "Xml");
				string dir = Path.Combine(env.DataPath, "x");
				Directory.CreateDirectory(dir);
				List(pad).Items[0].Selected = true;
				env.Answer = f => f is frmProperties && Fill(f, "txtPath", dir, "txtFilterDesc", "changed");
				TestEnv.Call(pad, "btnProperties_Click", null, null);
				Assert.Equal(dir, Value(c, "Xml", "PATH"));
				Assert.Equal("changed", Value(c, "Xml", "DESC"));
				Assert.Equal("3", Value(c, "Xml", "TYPE"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void DeleteRemovesTheConfirmedArchiveOnly()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer c;
				ucBaseTasklist pad = Pad(env, out c);
				New(env, pad, "radioCSV", "", "txtPath", env.DataPath, "txtFilterName", "A");
				New(env, pad, "radioCSV", "", "txtPath", env.DataPath, "txtFilterName", "B");
				List(pad).Items[0].Selected = true;
				// env.Answer still handles only wizard forms here, so the delete confirmation is
				// not confirmed and both archives remain.
				TestEnv.Call(pad, "btnDel_Click", null, null);
				Assert.Equal(2, List(pad).Items.Count);
				// Any form is now answered Yes and closed, so the second delete goes ahead and
				// removes only the selected first item, A.
				env.Answer = f => { f.DialogResult = DialogResult.Yes; f.Close(); return true; };
				TestEnv.Call(pad, "btnDel_Click", null, null);
				Assert.Equal("B", List(pad).Items[0].Text);
				Assert.Single(List(pad).Items);
				Assert.False(DataUtils.RowExistsInTable(c.Codebase, "PP4_ARCHIVES", "NAME='A'"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void WizardRefusesDuplicateNameAndCreatesMissingFolder()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer c;
				ucBaseTasklist pad = Pad(env, out c);
				string dir = Path.Combine(env.DataPath, "new");
				New(env, pad, "radioCSV", "", "txtPath", dir, "txtFilterName", "Mail");
				// The first run's non-wizard forms got no Yes answer, and the missing folder is
				// not created.
				Assert.False(Directory.Exists(dir));
				int boxes = 0;
				env.Answer = f =>
				{
					// Every non-wizard form is answered Yes and counted. Until two have been seen,
					// the wizard keeps offering MAIL, which differs from the stored Mail only in
					// case. After that it switches to Mail2 so the wizard can finish.
					if (f is frmWizard) return Fill(f, "radioCSV", "", "txtPath", dir, "txtFilterName", boxes < 2 ? "MAIL" : "Mail2");
					boxes++;
					f.DialogResult = DialogResult.Yes;
					f.Close();
					return true;
				};
				TestEnv.Call(pad, "btnNew_Click", null, null);
				Assert.True(Directory.Exists(dir));
				Assert.True(env.SawDialog("'MAIL' already exists"));
				// Mail and Mail2 are listed: the case-only duplicate was refused and the folder
				// now exists.
				Assert.Equal(2, List(pad).Items.Count);
				env.Main.Dispose();
			}
		}
	}
}
