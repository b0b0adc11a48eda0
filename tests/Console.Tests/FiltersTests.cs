extern alias Filters;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;
using CodeBase;
using Xceed.Grid;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using F = Filters::QuariTo.PolicyPatrol.Email.Administration.Components;

namespace Console.Tests
{
	/// <summary>
	/// Filter pages of 017 (PP4_Filters.DLL has no descriptor of its own): run on the folder of plug-in 002.
	/// </summary>
	public class FiltersTests
	{
		private static PP_Folder Folder(TestEnv env)
		{
			PP_Folder folder = env.Plugin(env.ConnectBehindGate(), "PP4_AntiVirus.DLL").ParentFolder;
			Code4 cb = folder.Component.Computer.Codebase;
			Table(cb, "PP4_FILTERS", "FLT_ID N10,NAME W100,DESC W200,TYPE N2,FOLDER_ID N10,WHOLE_WORD N1,USE_SCORE N1,THRESHOLD N10,C_DATE C14,C_USER W100,LM_DATE C14,LM_USER W100");
			Table(cb, "PP4_FILTER_ELEMS", "FLT_ID N10,DATA W255,DATA2 C255,DATA_HASH N11,DATA_HASH2 N11,ALT_HASH C40,ALT_HASH2 C40,DATA_REGEX W255,IS_REGEX N1,HAS_WLDCRD N1,CASE_SENS N1,MULTI_CNT N1,SCORE N10");
			return folder;
		}

		private static void Table(Code4 cb, string name, string fields)
		{
			Field4info f = new Field4info(ref cb);
			foreach (string s in fields.Split(','))
				f.add(s.Split(' ')[0], s.Split(' ')[1][0], int.Parse(s.Split(' ')[1].Substring(1)), 0, 1);
			Tag4info t = new Tag4info(cb);
			t.add("TAG_FLT", "FLT_ID", "", 0, 0);
			Data4 d = new Data4();
			d.create(ref cb, name, ref f, ref t);
			d.close();
		}

		/// <summary>Live entries of filter 5 (or Field of them), as "DATA|Field".</summary>
		private static List<string> Elems(PP_Folder folder, string field)
		{
			List<string> list = new List<string>();
			Data4 d = new Data4(folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS");
			for (d.top(); d.eof() == 0; d.skip(1))
				if (d.deleted() == 0) list.Add(new Field4(d, "DATA").str().Trim() + "|" + new Field4(d, field).str().Trim());
			d.close();
			return list;
		}

		private static void AddFilter(PP_Folder folder, int type, params string[] entries)
		{
			Data4 d = new Data4(folder.Component.Computer.Codebase, "PP4_FILTERS");
			d.appendStart(); d.blank();
			new Field4(d, "FLT_ID").assignInt(5); new Field4(d, "NAME").assign("List"); new Field4(d, "TYPE").assignInt(type);
			d.append(); d.close();
			d = new Data4(folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS");
			foreach (string e in entries) { d.appendStart(); d.blank(); new Field4(d, "FLT_ID").assignInt(5); new Field4(d, "DATA").assign(e); d.append(); }
			d.close();
		}

		/// <summary>Types Value into the insertion row's first cell (and Extra cells) and commits it.</summary>
		private static void Type(Control page, string field, string value)
		{
			InsertionRow row = (InsertionRow)TestEnv.Field(page, "insertionRow1");
			TestEnv.Call(row, "BeginEdit");
			row.Cells[field].Value = value;
			row.EndEdit();
		}

		private static GridControl Grid(Control page) { return (GridControl)TestEnv.Field(page, "gridItems"); }

		private static T Page<T>(PP_Folder folder, bool properties) where T : BaseUCWizard, new()
		{
			T page = new T();
			page.Folder = folder;
			page.ItemDataList = new PP_ItemDataList();
			page.PropertiesMode = properties;
			string s1, s2; Image img; int i, n; bool b, nx;
			if (!properties) page.Init(out s1, out s2, out img, out i, out n, out b, out nx);
			return page;
		}

		private static Control Step(frmWizard w) { return w.panelUCClient.Controls[0]; }

		private static frmWizard NewWordFilter(PP_Folder folder, string name, params string[] words)
		{
			frmWizard w = new frmWizard(new F.ucStep1(), folder, new Size(720, 480), "", true);
			w.Show();
			((RadioButton)TestEnv.Field(Step(w), "radioWord")).Checked = true;
			TestEnv.Call(w, "btnNext_Click", null, null);
			foreach (string word in words) Type(Step(w), "WORD", word);
			TestEnv.Call(w, "btnNext_Click", null, null);
			((TextBox)TestEnv.Field(Step(w), "txtName")).Text = name;
			TestEnv.Call(w, "btnNext_Click", null, null);
			return w;
		}

		[Fact]
		public void WizardCreatesWordFilterWithWordsAndRefusesSameName()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Folder folder = Folder(env);
				Assert.Equal(DialogResult.OK, NewWordFilter(folder, "Spam", "free*", "lottery").DialogResult);
				Code4 cb = folder.Component.Computer.Codebase;
				Assert.Equal("1", DataUtils.GetTableValue(cb, "PP4_FILTERS", "NAME='Spam'", "TYPE"));
				Assert.Equal("0", DataUtils.GetTableValue(cb, "PP4_FILTERS", "NAME='Spam'", "FOLDER_ID"));
				Assert.Equal(new[] { @"free*|free\w*", "lottery|" }, Elems(folder, "DATA_REGEX"));
				Assert.IsType<F.ucStep3>(Step(NewWordFilter(folder, "spam", "x")));
				Assert.True(env.SawDialog("already exists"));
				Assert.Equal(2, Elems(folder, "FLT_ID").Count);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void EmailListPropertiesDeleteAddPackAndSave()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Folder folder = Folder(env);
				AddFilter(folder, 3, "a@x.com", "b@y.com");
				F.ucStep2_email page = Page<F.ucStep2_email>(folder, true);
				Assert.True(page.LoadPropertyData("5"));
				Grid(page).SelectedRows.Add(Grid(page).DataRows[0]);
				TestEnv.Call(page, "gridItems_KeyDown", null, new KeyEventArgs(Keys.Delete));
				Type(page, "EMAIL", "C@z.com");
				Type(page, "EMAIL", "c@Z.com");
				TestEnv.Call(page, "toolPack_Click", null, null);
				Assert.Equal(3, Grid(page).DataRows.Count);
				Assert.True(page.ValidateData(true));
				Assert.True(page.SavePropertyData());
				Assert.Equal(new[] { "b@y.com|5", "c@z.com|5" }, Elems(folder, "FLT_ID"));
				TestEnv.Call(page, "toolImportAD_Click", null, null);
				Assert.True(env.SawDialog("could not be read"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void FileListImportsWithoutDuplicatesAndExports()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Folder folder = Folder(env);
				string list = Path.Combine(env.DataPath, "in.txt"), saved = Path.Combine(env.DataPath, "out.txt");
				File.WriteAllLines(list, new[] { "*.EXE", "report.pdf", "", "*.exe" });
				F.ucStep2_file page = Page<F.ucStep2_file>(folder, false);
				string file = list;
				env.Answer = f => f.GetType().Name == "DialogForm" && TestEnv.ChooseFile(f, file);
				TestEnv.Call(page, "toolImport_Click", null, null);
				Assert.True(env.SawDialog("2 entries were added"));
				file = saved;
				TestEnv.Call(page, "toolExport_Click", null, null);
				Assert.Equal(new[] { "*.exe", "report.pdf" }, File.ReadAllLines(saved));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void WordListRefusesInvalidRegexAndKeepsAdvancedSetting()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Folder folder = Folder(env);
				F.ucStep2_word page = Page<F.ucStep2_word>(folder, false);
				((Xceed.SmartUI.Controls.ToolBar.CheckTool)TestEnv.Field(page, "toolAdvOptions")).Checked = true;
				TestEnv.Call(page, "toolAdvOptions_Click", null, null);
				Type(page, "WORD", "(a");
				Grid(page).DataRows[0].Cells["REGEX"].Value = true;
				Assert.False(page.ValidateData(true));
				Assert.True(env.SawDialog("'(a' is not valid"));
				Assert.Equal(1, DataUtils.GetSystemParameterInt(folder.Component.Computer.Codebase, "SYS_FILTERS_SHOW_ADV", 0));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void RegexTesterColoursMatchesAndRefusesBadPattern()
		{
			using (TestEnv env = new TestEnv())
			{
				F.frmRegexAuthor frm = new F.frmRegexAuthor();
				frm.Show();
				((TextBox)TestEnv.Field(frm, "txtMask")).Text = "b.";
				((RichTextBox)TestEnv.Field(frm, "txtText")).Text = "Ba bc";
				TestEnv.Call(frm, "btnRun_Click", null, null);
				RichTextBox result = (RichTextBox)TestEnv.Field(frm, "txtResult");
				Assert.Equal("Ba bc", result.Text);
				result.Select(3, 2);
				Assert.Equal(Color.Green, result.SelectionColor);
				result.Select(0, 2);
				Assert.NotEqual(Color.Green, result.SelectionColor);
				((TextBox)TestEnv.Field(frm, "txtMask")).Text = "[";
				TestEnv.Call(frm, "btnRun_Click", null, null);
				Assert.True(env.SawDialog("'[' is not valid"));
				frm.Dispose();
			}
		}
	}
}
