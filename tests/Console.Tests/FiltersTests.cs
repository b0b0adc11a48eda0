/*
 * Tests the filters plug-in as the console loads it, working through the private controls of its
 * list, wizard and property pages. List selects a folder node and returns its list. New drives the
 * wizard through env.Answer, filling each step and pressing Next. Properties opens an item's page
 * and presses OK. AddFilter and Elems write and read PP4_FILTERS and PP4_FILTER_ELEMS directly.
 * Each test connects past the licence check, loads PP4_Filters.DLL or another plug-in, acts
 * through the UI and then checks the stored rows; the extern alias keeps the filters assembly's
 * types apart under F.
 */
extern alias Filters;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;
using CodeBase;
using Xceed.Grid;
using Xceed.SmartUI.Controls.TreeView;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using F = Filters::QuariTo.PolicyPatrol.Email.Administration.Components;

namespace Console.Tests
{
	/// <summary>
	/// The filters plug-in (017) as the console loads it: its node's list by folder, the new-filter wizard,
	/// the list pages with their import, export, pack and regular expressions, and the callers that open
	/// the fixed lists (007), add to them (018, 033) or pick filters (027, frmSelectFilter).
	/// </summary>
	public class FiltersTests
	{
		private static PP_Component Component(TestEnv env)
		{
			return env.Plugin(env.ConnectBehindGate(), "PP4_Filters.DLL");
		}

		/// <summary>Shows the list of the folder (its node in the console's tree); the root's list is in the taskpad.</summary>
		private static Control List(TestEnv env, PP_Folder folder)
		{
			((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = folder.FolderNode;
			Application.DoEvents();
			// A ParentID of -1 marks the root, whose taskpad holds the list in its list field; a
			// subfolder's taskpad is the list itself.
			return folder.ParentID == -1 ? (Control)TestEnv.Field(env.Pad, "list") : env.Pad;
		}

		private static PP_Folder SubFolder(PP_Component component, string name)
		{
			// The id returned by CreateSubFolderEx is looked up with GetFolder to get the
			// PP_Folder.
			return component.GetFolder(component.ParentFolder.CreateSubFolderEx(name, ""));
		}

		/// <summary>
		/// The wizard shows the current step as the only control in panelUCClient.
		/// </summary>
		private static Control Step(Form f) { return ((frmWizard)f).panelUCClient.Controls[0]; }

		/// <summary>
		/// Property dialogs show the item's page as the first control of the first tab.
		/// </summary>
		private static Control Page(Form f) { return ((TabControl)TestEnv.Field(f, "tcMain")).TabPages[0].Controls[0]; }

		/// <summary>New in the list: each wizard step filled by Fill, then Next.</summary>
		private static void New(TestEnv env, Control list, Action<Control> Fill)
		{
			// The same handler runs for every step and every repeat of a step, so Fill has to tell
			// steps apart by type and leave one it already filled alone, as the callers do by
			// checking for rows.
			env.Answer = f => { if (f is frmWizard) Fill(Step(f)); return f is frmWizard && TestEnv.Click(f, "btnNext"); };
			TestEnv.Call(list, "btnNew_Click", null, EventArgs.Empty);
		}

		/// <summary>Properties of the list's item with this id: the list page changed by Change, then OK.</summary>
		private static void Properties(TestEnv env, Control list, string id, Action<Control> Change)
		{
			((ListView)TestEnv.Field(list, "listItems")).Items[id].Selected = true;
			// listItems is keyed by filter id, which is what Items[id] looks up before the handler
			// runs.
			env.Answer = f => { if (f is frmProperties) Change(Page(f)); return f is frmProperties && TestEnv.Click(f, "btnOK"); };
			TestEnv.Call(list, "btnProperties_Click", null, EventArgs.Empty);
		}

		private static string Listed(Control list)
		{
			// Builds "name:type;" for each item, with the type text from the second column.
			string s = "";
			foreach (ListViewItem item in ((ListView)TestEnv.Field(list, "listItems")).Items)
				s += item.Text + ":" + item.SubItems[1].Text + ";";
			return s;
		}

		private static string Id(PP_Component component, string name)
		{
			// Matches the exact name; the delete test expects an empty string once the row is
			// gone.
			return DataUtils.GetTableValue(component.Computer.Codebase, "PP4_FILTERS", "NAME='" + name + "'", "FLT_ID");
		}

		/// <summary>Live entries of a filter, as "DATA|Field".</summary>
		private static List<string> Elems(PP_Component component, string id, string field = "FLT_ID")
		{
			List<string> list = new List<string>();
			Data4 d = new Data4(component.Computer.Codebase, "PP4_FILTER_ELEMS");
			// Rows marked deleted are skipped because they stay in the file until packed, and
			// fields are trimmed because CodeBase character fields come back space-padded.
			for (d.top(); d.eof() == 0; d.skip(1))
				if (d.deleted() == 0 && new Field4(d, "FLT_ID").str().Trim() == id)
					list.Add(new Field4(d, "DATA").str().Trim() + "|" + new Field4(d, field).str().Trim());
			d.close();
			return list;
		}

		/// <summary>A filter of the given type with entries, stored as the wizard stores it; returns its id.</summary>
		private static string AddFilter(PP_Component component, int folder, int type, string name, params string[] entries)
		{
			Data4 d = new Data4(component.Computer.Codebase, "PP4_FILTERS");
			int id = DataUtils.GetNextPKEx(d, "FLT_ID");
			d.appendStart(); d.blank();
			new Field4(d, "FLT_ID").assignInt(id); new Field4(d, "NAME").assignUnicode(name); new Field4(d, "TYPE").assignInt(type); new Field4(d, "FOLDER_ID").assignInt(folder);
			d.append(); d.close();
			d = new Data4(component.Computer.Codebase, "PP4_FILTER_ELEMS");
			// Each entry goes into both DATA and DATA2 unchanged, with no regex or wildcard field
			// set.
			foreach (string e in entries) { d.appendStart(); d.blank(); new Field4(d, "FLT_ID").assignInt(id); new Field4(d, "DATA").assign(e); new Field4(d, "DATA2").assign(e); d.append(); }
			d.close();
			return id.ToString();
		}

		/// <summary>Types the value into the insertion row's cell of the page's grid and commits it.</summary>
		private static void Type(Control page, string field, string value)
		{
			InsertionRow row = (InsertionRow)TestEnv.Field(page, "insertionRow1");
			// BeginEdit is called by name through TestEnv.Call; EndEdit then commits the value as
			// a new grid row.
			TestEnv.Call(row, "BeginEdit");
			row.Cells[field].Value = value;
			row.EndEdit();
		}

		private static GridControl Grid(Control page) { return (GridControl)TestEnv.Field(page, "gridItems"); }

		/// <summary>
		/// Builds a wizard page without a dialog: a page for a new item runs Init with its outputs
		/// discarded, while a properties page is left for LoadPropertyData.
		/// </summary>
		private static T Page<T>(PP_Component component, bool properties) where T : BaseUCWizard, new()
		{
			T page = new T();
			page.Folder = component.ParentFolder;
			page.ItemDataList = new PP_ItemDataList();
			page.PropertiesMode = properties;
			string s1, s2; Image img; int i, n; bool b, nx;
			if (!properties) page.Init(out s1, out s2, out img, out i, out n, out b, out nx);
			return page;
		}

		[Fact]
		public void NodeListsFixedListsAndWizardStoresWordFilterAfterRefusingEmptyName()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = Component(env);
				Control list = List(env, component.ParentFolder);
				// The root list starts with the built-in lists, five items, one of them the e-mail
				// white list.
				Assert.Contains(ResourceUtils.GetString("PP4_FILTERS_COMPONENT_DATABASE_EMAILWHITELISTNAME") + ":" + ResourceUtils.GetString("PP4_FILTERS_TASKLIST_TYPE_EMAIL") + ";", Listed(list));
				Assert.Equal(5, ((ListView)TestEnv.Field(list, "listItems")).Items.Count);
				string empty = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP3_VALIDATION_EMPTYNAME");
				New(env, list, step =>
				{
					if (step is F.ucStep1) ((RadioButton)TestEnv.Field(step, "radioWord")).Checked = true;
					// Rows are typed only while the grid is empty, since the handler runs again
					// for this step.
					if (step is F.ucStep2_word && Grid(step).DataRows.Count == 0) { Type(step, "WORD", "free*"); Type(step, "WORD", "lottery"); }
					// On the first visit the name stays empty, so Next brings up the empty-name
					// message; only after that message is the name filled.
					if (step is F.ucStep3 && env.SawDialog(empty)) ((TextBox)TestEnv.Field(step, "txtName")).Text = "Spam words";
				});
				Assert.True(env.SawDialog(empty));
				Assert.EndsWith("Spam words:" + ResourceUtils.GetString("PP4_FILTERS_TASKLIST_TYPE_WORD") + ";", Listed(list));
				string id = Id(component, "Spam words");
				// A filter made at the root has FOLDER_ID 0.
				Assert.Equal("0", DataUtils.GetTableValue(component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + id, "FOLDER_ID"));
				// A word with * gets a regular expression where * becomes \w*, so free* gives
				// free\w*; a plain word gets an empty DATA_REGEX.
				Assert.Equal(new[] { @"free*|free\w*", "lottery|" }, Elems(component, id, "DATA_REGEX"));
				// Adding casino through the properties keeps both wizard entries: three in all.
				Properties(env, list, id, page => Type(page, "WORD", "casino"));
				Assert.Equal(3, Elems(component, id).Count);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void EmailFilterMadeInNewFolderIsListedThereAndItsPropertiesChangeIt()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = Component(env);
				// The new folder dialog is given the name Senders and confirmed.
				env.Answer = f => { if (f is frmNewFolder) ((TextBox)TestEnv.Field(f, "txtName")).Text = "Senders"; return f is frmNewFolder && TestEnv.Click(f, "btnOK"); };
				TestEnv.Call(List(env, component.ParentFolder), "btnNewFolder_Click", null, EventArgs.Empty);
				// The new folder is the first child of the component's folder node.
				Control list = List(env, (PP_Folder)component.ParentFolder.FolderNode.Items[0].Tag);
				Assert.Equal("Senders", ((PP_Folder)component.ParentFolder.FolderNode.Items[0].Tag).Name);
				New(env, list, step =>
				{
					if (step is F.ucStep1) ((RadioButton)TestEnv.Field(step, "radioEmail")).Checked = true;
					if (step is F.ucStep2_email && Grid(step).DataRows.Count == 0) Type(step, "EMAIL", "Boss@Example.com");
					if (step is F.ucStep3) ((TextBox)TestEnv.Field(step, "txtName")).Text = "Partners";
				});
				Assert.Equal("Partners:" + ResourceUtils.GetString("PP4_FILTERS_TASKLIST_TYPE_EMAIL") + ";", Listed(list));
				string id = Id(component, "Partners");
				Properties(env, list, id, page => Type(page, "EMAIL", "*@partner.com"));
				// E-mail entries are stored lower-case, and HAS_WLDCRD is 1 only for the entry
				// with *.
				Assert.Equal(new[] { "boss@example.com|0", @"*@partner.com|1" }, Elems(component, id, "HAS_WLDCRD"));
				Assert.Equal(((PP_Folder)component.ParentFolder.FolderNode.Items[0].Tag).FolderID.ToString(), DataUtils.GetTableValue(component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + id, "FOLDER_ID"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void AttachmentFilterMadeFromTheFilterPickerIsListedAndItsPropertiesChangeIt()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = Component(env);
				PP_Folder folder = SubFolder(component, "Files");
				// The picker is opened for ATTACH; preset records that the wizard started from it
				// has the file type already chosen.
				frmSelectFilter picker = new frmSelectFilter("ATTACH");
				picker.FillList(component.ParentFolder, 0);
				picker.Show();
				SmartTreeView folders = (SmartTreeView)TestEnv.Field(picker, "treeviewItems");
				// The folder selected in the picker's tree is where the new filter goes; the test
				// later finds it in Files.
				folders.SelectedItem = folders.Items[0].Items[1];
				bool preset = false;
				env.Answer = f =>
				{
					if (!(f is frmWizard)) return false;
					if (Step(f) is F.ucStep1) preset = ((RadioButton)TestEnv.Field(Step(f), "radioFile")).Checked;
					if (Step(f) is F.ucStep2_file && Grid(Step(f)).DataRows.Count == 0) Type(Step(f), "FILE", "*.EXE");
					if (Step(f) is F.ucStep3) ((TextBox)TestEnv.Field(Step(f), "txtName")).Text = "Programs";
					return TestEnv.Click(f, "btnNext");
				};
				TestEnv.Call(picker, "btnNew_Click", null, EventArgs.Empty);
				Assert.True(preset);
				// The picker's grid lists the new filter at once; NAME is trimmed because the
				// field is padded.
				Assert.Equal("Programs", ((GridControl)TestEnv.Field(picker, "gridItems")).DataRows[0].Cells["NAME"].Value.ToString().Trim());
				picker.Dispose();
				Control list = List(env, folder);
				Assert.Equal("Programs:" + ResourceUtils.GetString("PP4_FILTERS_TASKLIST_TYPE_FILE") + ";", Listed(list));
				string id = Id(component, "Programs");
				Properties(env, list, id, page => Type(page, "FILE", "*.bat"));
				// File entries added through the wizard and properties keep their case, unlike
				// e-mail entries.
				Assert.Equal(new[] { "*.EXE", "*.bat" }, Elems(component, id).ConvertAll(e => e.Split('|')[0]));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void DeleteRemovesFilterAndItsEntries()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = Component(env);
				PP_Folder folder = SubFolder(component, "Old");
				// Stored straight into the subfolder, so its list shows one item keyed by this id.
				string id = AddFilter(component, folder.FolderID, 1, "Gone", "a", "b");
				Control list = List(env, folder);
				((ListView)TestEnv.Field(list, "listItems")).Items[id].Selected = true;
				// The delete confirmation is answered yes.
				env.Answer = TestEnv.Yes;
				TestEnv.Call(list, "btnDel_Click", null, EventArgs.Empty);
				Assert.Equal("", Listed(list));
				Assert.Equal("", Id(component, "Gone"));
				// The filter's entries are removed with it.
				Assert.Empty(Elems(component, id));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void WhiteListPropertiesAddAddressesThatFoldersAndFolderAgentFind()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component antispam = env.Plugin(env.ConnectBehindGate(), "PP4_AntiSpam.DLL");
				// Selects the anti-spam folder whose Type is BWLIST, whose taskpad has the
				// properties button called next.
				foreach (Node node in antispam.ParentFolder.FolderNode.Items)
					if (((PP_Folder)node.Tag).Type == "BWLIST") ((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = node;
				env.Answer = f =>
				{
					if (!(f is frmProperties)) return false;
					Type(Page(f), "EMAIL", "Friend@Example.com");
					Type(Page(f), "EMAIL", "pal@example.org");
					return TestEnv.Click(f, "btnOK");
				};
				TestEnv.Call(env.Pad, "btnWEProperties_Click", null, EventArgs.Empty);
				// Both addresses land lower-cased under filter 1000003, the id this test expects
				// for the white list.
				Assert.Equal(new[] { "friend@example.com|1000003", "pal@example.org|1000003" }, Elems(antispam, "1000003"));

				// a message from one of them, added to the white list from a monitoring folder (018)
				PP_Component folders = antispam.Computer.FindComponent("PP4_Folders.DLL");
				// The folders plug-in's tasklist is built directly and given the folder and its
				// rights before use.
				ucBaseTasklist messages = folders.ComponentDescriptor.GetDefaultTasklist(null, folders.ParentFolder);
				messages.Folder = folders.ParentFolder;
				messages.Rights = folders.ParentFolder.GetFolderRights();
				GridControl grid = Grid(messages);
				// A row with only SENDER set is all the whitelist handler needs.
				DataRow row = grid.DataRows.AddNew();
				row.Cells["SENDER"].Value = "friend@example.com";
				row.EndEdit();
				grid.SelectedRows.Add(row);
				// Every dialog is left as it is; the test only checks which message appeared.
				env.Answer = f => false;
				TestEnv.Call(messages, "contextMenuItemWhitelist_Click", null, null);
				// The sender is already listed, so the handler reports that instead of adding it.
				Assert.True(env.SawDialog(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_EXISTS", "friend@example.com")));

				// the folder agent (033) adding the other sender to the white list
				QuariTo.PolicyPatrol.Email.Administration.Agent.FilterUtils.AddEmailToFilter(new Code4(), env.DataPath, "Pal@Example.org", 1000003);
				Assert.Equal(2, Elems(antispam, "1000003").Count);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void RuleConditionPicksWordFilterOfAFolder()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = Component(env);
				PP_Folder folder = SubFolder(component, "Words");
				string id = AddFilter(component, folder.FolderID, 1, "Spam words", "lottery");
				BaseCondition condition = null;
				// The condition is found by its class name among the computer's conditions.
				foreach (BaseCondition c in component.Computer.Conditions) if (c.GetType().Name == "CondFileWordInFilter") condition = c;
				ucBaseRuleDialog dialog = condition.RuleDialog;
				dialog.SetData(component.ParentFolder, "");
				SmartTreeView tree = (SmartTreeView)TestEnv.Field(dialog, "treeviewItems");
				tree.SelectedItem = tree.Items[0].Items[0];
				GridControl available = (GridControl)TestEnv.Field(dialog, "gridAvailable");
				// The filter in the chosen folder is selected and moved to the chosen side.
				available.SelectedRows.Add(available.DataRows[0]);
				TestEnv.Call(dialog, "btnAddOne_Click", null, EventArgs.Empty);
				string data, description;
				dialog.GetData(out data, out description);
				// data holds the filter id with | and Z characters around it, which are removed
				// before the comparison.
				Assert.Equal(id, data.Replace("Z", "").Trim('|'));
				Assert.Contains("Spam words", description);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void EmailListPropertiesDeleteAddPackAndSave()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = Component(env);
				string id = AddFilter(component, 0, 3, "List", "a@x.com", "b@y.com");
				// The EMAIL page comes from the descriptor and is set up as a properties page
				// before the filter is loaded.
				F.ucStep2_email page = (F.ucStep2_email)component.ComponentDescriptor.GetItemPropertyPage("EMAIL");
				page.Folder = component.ParentFolder;
				page.ItemDataList = new PP_ItemDataList();
				page.PropertiesMode = true;
				Assert.True(page.LoadPropertyData(id));
				Grid(page).SelectedRows.Add(Grid(page).DataRows[0]);
				TestEnv.Call(page, "gridItems_KeyDown", null, new KeyEventArgs(Keys.Delete));
				Type(page, "EMAIL", "C@z.com");
				Type(page, "EMAIL", "c@Z.com");
				TestEnv.Call(page, "toolPack_Click", null, null);
				Assert.Equal(3, Grid(page).DataRows.Count);
				Assert.True(page.ValidateData(true));
				Assert.True(page.SavePropertyData());
				Assert.Equal(new[] { "b@y.com|" + id, "c@z.com|" + id }, Elems(component, id));
				TestEnv.Call(page, "toolImportAD_Click", null, null);
				// The Active Directory import is expected to fail here and show its failure
				// message.
				Assert.True(env.SawDialog(ResourceUtils.GetString("PP4_FILTERS_IMPORTEXPORT_ADFAILED")));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void FileListImportsWithoutDuplicatesAndExports()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = Component(env);
				string list = Path.Combine(env.DataPath, "in.txt"), saved = Path.Combine(env.DataPath, "out.txt");
				// Four lines, but the blank one and *.exe, which repeats *.EXE in other case, are
				// dropped: 2 imported, exported as *.exe and report.pdf.
				File.WriteAllLines(list, new[] { "*.EXE", "report.pdf", "", "*.exe" });
				F.ucStep2_file page = Page<F.ucStep2_file>(component, false);
				string file = list;
				// One handler serves both file dialogs; file is switched between the calls, so
				// import reads in.txt and export writes out.txt.
				env.Answer = f => f.GetType().Name == "DialogForm" && TestEnv.ChooseFile(f, file);
				TestEnv.Call(page, "toolImport_Click", null, null);
				Assert.True(env.SawDialog(ResourceUtils.GetString("PP4_FILTERS_IMPORTEXPORT_IMPORTED", "2")));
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
				PP_Component component = Component(env);
				F.ucStep2_word page = Page<F.ucStep2_word>(component, false);
				((Xceed.SmartUI.Controls.ToolBar.CheckTool)TestEnv.Field(page, "toolAdvOptions")).Checked = true;
				// The check tool is set before its click handler runs, and the handler stores the
				// setting as SYS_FILTERS_SHOW_ADV = 1.
				TestEnv.Call(page, "toolAdvOptions_Click", null, null);
				Type(page, "WORD", "(a");
				// With REGEX on, "(a" has an unclosed group, so validation fails and the message
				// quotes the pattern.
				Grid(page).DataRows[0].Cells["REGEX"].Value = true;
				Assert.False(page.ValidateData(true));
				Assert.True(env.SawDialog("'(a'"));
				Assert.Equal(1, DataUtils.GetSystemParameterInt(component.Computer.Codebase, "SYS_FILTERS_SHOW_ADV", 0));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void WizardRefusesNameTakenInTheFolder()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = Component(env);
				string taken = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP3_VALIDATION_ITEMEXISTS", "spam");
				// Spam already exists at the root, and the wizard tries spam in lower case.
				AddFilter(component, 0, 1, "Spam");
				env.Answer = f =>
				{
					// Once the name message has appeared, the handler stops pressing Next.
					if (!(f is frmWizard) || env.SawDialog(taken)) return false;
					if (Step(f) is F.ucStep1) ((RadioButton)TestEnv.Field(Step(f), "radioWord")).Checked = true;
					if (Step(f) is F.ucStep3) ((TextBox)TestEnv.Field(Step(f), "txtName")).Text = "spam";
					return TestEnv.Click(f, "btnNext");
				};
				TestEnv.Call(List(env, component.ParentFolder), "btnNew_Click", null, EventArgs.Empty);
				Assert.True(env.SawDialog(taken));
				// Only the Spam row stored beforehand exists afterwards.
				Assert.Single(TestEnv.Rows("PP4_FILTERS", "NAME").FindAll(n => n.ToLower() == "spam"));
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
				// Pattern b. over "Ba bc" matches only "bc" at index 3, since B is upper case, so
				// those two characters are green and "Ba" is not.
				TestEnv.Call(frm, "btnRun_Click", null, null);
				RichTextBox result = (RichTextBox)TestEnv.Field(frm, "txtResult");
				Assert.Equal("Ba bc", result.Text);
				result.Select(3, 2);
				Assert.Equal(Color.Green, result.SelectionColor);
				result.Select(0, 2);
				Assert.NotEqual(Color.Green, result.SelectionColor);
				((TextBox)TestEnv.Field(frm, "txtMask")).Text = "[";
				TestEnv.Call(frm, "btnRun_Click", null, null);
				// "[" opens a set that is never closed, and the error message quotes it.
				Assert.True(env.SawDialog("'['"));
				frm.Dispose();
			}
		}
	}
}
