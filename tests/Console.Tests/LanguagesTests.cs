/*
 * Exercises the languages plug-in's taskpad: listing, the new-language wizard, the properties
 * dialog and deletion. Each step is checked against the PP4_LANGUAGES and PP4_LANGUAGE_ELEMS
 * tables and against the grid. Pad writes one language with id 7, plus its character sets,
 * straight into those tables before selecting the folder node, so the taskpad loads them as stored
 * data. Grid reads the taskpad's gridItems and can select its first row, which the properties and
 * delete handlers act on. AddRow types a character set into a dialog's grid.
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
	/// The languages plug-in (021, character-set lists under Options) from behind the licence gate.
	/// </summary>
	public class LanguagesTests
	{
		/// <summary>Stores a language as another console would, then shows the component's taskpad.</summary>
		private static Control Pad(TestEnv env, string name, params string[] charsets)
		{
			PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_Languages.DLL");
			CodeBase.Code4 cb = component.Computer.Codebase;
			CodeBase.Data4 d = new CodeBase.Data4(cb, "PP4_LANGUAGES");
			// Each record is built by appendStart, then blank, then the field assignments, then
			// append. Blanking after appendStart makes unassigned fields start empty.
			d.appendStart(0); d.blank();
			new CodeBase.Field4(d, "LANG_ID").assignInt(7); new CodeBase.Field4(d, "NAME").assign(name);
			d.append(); d.close();
			d = new CodeBase.Data4(cb, "PP4_LANGUAGE_ELEMS");
			// Writes one element row per character set, each tied to LANG_ID 7. With no charsets
			// given, only the language row exists.
			foreach (string c in charsets) { d.appendStart(0); d.blank(); new CodeBase.Field4(d, "LANG_ID").assignInt(7); new CodeBase.Field4(d, "DATA").assign(c); d.append(); }
			d.close();
			((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = component.ParentFolder.FolderNode;
			return env.Pad;
		}

		private static GridControl Grid(Control c, bool select)
		{
			GridControl g = (GridControl)TestEnv.Field(c, "gridItems");
			// Selecting assumes the grid has at least one data row.
			if (select) g.SelectedRows.Add(g.DataRows[0]);
			return g;
		}

		private static void AddRow(Control step, string charset)
		{
			Xceed.Grid.DataRow r = Grid(step, false).DataRows.AddNew();
			r.Cells["CHARSET"].Value = charset;
			// EndEdit commits the new row, so the dialog's save sees it.
			r.EndEdit();
		}

		[Fact]
		public void ListShowsStoredLanguagesAndCount()
		{
			using (TestEnv env = new TestEnv())
			{
				Control pad = Pad(env, "Greek", "iso-8859-7");
				TestEnv.Call(pad, "contextMenuItemRefresh_Click", null, null);
				Assert.Equal("Greek", Grid(pad, false).DataRows[0].Cells["NAME"].Value);
				// The row's Tag carries the LANG_ID, which is 7 as written by Pad.
				Assert.Equal(7, Grid(pad, false).DataRows[0].Tag);
				Assert.Equal("1 item(s)", ((Label)TestEnv.Field(pad, "lblItems")).Text);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void WizardRefusesEmptyListAndDuplicateNameThenStoresLanguage()
		{
			using (TestEnv env = new TestEnv())
			{
				Control pad = Pad(env, "Greek");
				string name = "greek";
				// The handler runs on every wizard showing. The first Next on step 1 is refused
				// because the list is empty, so the next pass adds KOI8-R. On step 2, the name
				// 'greek' is refused against the stored 'Greek', so the check ignores case. After
				// that message the name becomes Russian.
				env.Answer = f =>
				{
					if (!(f is frmWizard)) return false;
					Control step = ((Panel)TestEnv.Field(f, "panelUCClient")).Controls[0];
					if (step.GetType().Name == "ucStep1" && env.SawDialog("at least one")) AddRow(step, "KOI8-R");
					if (step.GetType().Name == "ucStep2")
					{
						if (env.SawDialog("already exists")) name = "Russian";
						((TextBox)TestEnv.Field(step, "txtScheduleName")).Text = name;
					}
					return TestEnv.Click(f, "btnNext");
				};
				TestEnv.Call(pad, "btnNew_Click", null, EventArgs.Empty);
				Assert.True(env.SawDialog("Enter at least one character set"));
				Assert.True(env.SawDialog("A language named 'greek' already exists"));
				// The new language gets id 8, after the stored 7, and TYPE 0.
				Assert.Equal(new[] { "Greek", "Russian" }, TestEnv.Rows("PP4_LANGUAGES", "NAME"));
				Assert.Equal(new[] { "8", "0" }, new[] { TestEnv.Rows("PP4_LANGUAGES", "LANG_ID")[1], TestEnv.Rows("PP4_LANGUAGES", "TYPE")[1] });
				Assert.Equal(new[] { "KOI8-R" }, TestEnv.Rows("PP4_LANGUAGE_ELEMS", "DATA"));
				// DATA keeps the typed case, while DATA_AHASH holds the alt hash of the lowercased
				// text.
				Assert.Equal(new[] { MiscUtils.GetAltHashCode("koi8-r") }, TestEnv.Rows("PP4_LANGUAGE_ELEMS", "DATA_AHASH"));
				Assert.Equal(2, Grid(pad, false).DataRows.Count);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void PropertiesSaveDescriptionAndReplaceCharsets()
		{
			using (TestEnv env = new TestEnv())
			{
				Control pad = Pad(env, "Greek", "iso-8859-7");
				Grid(pad, true);
				// The first tab holds the character-set grid and the second holds the description.
				// Adding windows-1253 keeps the stored iso-8859-7 row, as the next asserts show.
				env.Answer = f =>
				{
					if (!(f is frmProperties)) return false;
					TabControl tabs = (TabControl)TestEnv.Field(f, "tcMain");
					AddRow(tabs.TabPages[0].Controls[0], "windows-1253");
					((TextBox)TestEnv.Field(tabs.TabPages[1].Controls[0], "txtScheduleDesc")).Text = "Greek mail";
					return TestEnv.Click(f, "btnOK");
				};
				TestEnv.Call(pad, "btnProperties_Click", null, EventArgs.Empty);
				Assert.Equal(new[] { "Greek mail" }, TestEnv.Rows("PP4_LANGUAGES", "DESC"));
				Assert.Equal(new[] { "iso-8859-7", "windows-1253" }, TestEnv.Rows("PP4_LANGUAGE_ELEMS", "DATA"));
				// Both element rows stay tied to the original id 7.
				Assert.Equal(new[] { "7", "7" }, TestEnv.Rows("PP4_LANGUAGE_ELEMS", "LANG_ID"));
				Assert.Equal("Greek mail", Grid(pad, false).DataRows[0].Cells["DESC"].Value);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void DeleteAsksThenRemovesLanguage()
		{
			using (TestEnv env = new TestEnv())
			{
				Control pad = Pad(env, "Greek");
				Grid(pad, true);
				// Before any answer is set, the confirmation does not go through and the row
				// stays. With TestEnv.Yes, the second click removes both the table row and the
				// grid row.
				TestEnv.Call(pad, "btnDel_Click", null, EventArgs.Empty);
				Assert.Single(TestEnv.Rows("PP4_LANGUAGES", "NAME"));
				env.Answer = TestEnv.Yes;
				TestEnv.Call(pad, "btnDel_Click", null, EventArgs.Empty);
				Assert.True(env.SawDialog("Delete the language 'Greek'?"));
				Assert.Empty(TestEnv.Rows("PP4_LANGUAGES", "NAME"));
				Assert.Empty(Grid(pad, false).DataRows);
				env.Main.Dispose();
			}
		}
	}
}
