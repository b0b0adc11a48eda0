using System;
using System.Windows.Forms;
using Xunit;
using Xceed.SmartUI.Controls.TreeView;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>Attachment types (009, PP4_AttachMaps.DLL) and auto-replies (010, PP4_AutoReply.DLL) from behind the
	/// licence gate: their taskpads' New (wizard), Properties and Delete.</summary>
	public class AttachMapsAutoReplyTests
	{
		/// <summary>Selects the plug-in's node in the console's tree and returns the list its taskpad shows.</summary>
		private static ucBaseTasklist Pad(TestEnv env, string dll)
		{
			PP_Component component = env.Plugin(env.ConnectBehindGate(), dll);
			((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = component.ParentFolder.FolderNode;
			Application.DoEvents();
			return (ucBaseTasklist)TestEnv.Field(env.Pad, "list");
		}

		private static ListView List(ucBaseTasklist pad) { return (ListView)TestEnv.Field(pad, "listItems"); }

		/// <summary>Sets controls by name on the open wizard step or property pages ("MAP": the signature rows of
		/// gridMaps; "name|id": a picked filter or template; a combo's index), then Next / OK.</summary>
		private static bool Fill(Form f, params string[] pairs)
		{
			bool maps = false;
			for (int i = 0; i < pairs.Length; i += 2)
			{
				Xceed.Grid.GridControl grid = pairs[i] == "MAP" && f.Controls.Find("gridMaps", true).Length > 0 ? (Xceed.Grid.GridControl)f.Controls.Find("gridMaps", true)[0] : null;
				if (grid != null)
				{
					if (!maps) while (grid.DataRows.Count > 0) grid.DataRows[0].Remove();
					maps = true;
					Xceed.Grid.DataRow r = grid.DataRows.AddNew();
					r.Cells["MAP"].Value = pairs[i + 1];
					r.EndEdit();
				}
				foreach (Control c in f.Controls.Find(pairs[i], true))
					if (c is CheckBox) ((CheckBox)c).Checked = pairs[i + 1] == "1";
					else if (c is RadioButton) ((RadioButton)c).Checked = pairs[i + 1] == "1";
					else if (c is ComboBox) ((ComboBox)c).SelectedIndex = int.Parse(pairs[i + 1]);
					else if (pairs[i + 1].Contains("|")) { c.Text = pairs[i + 1].Split('|')[0]; c.Tag = int.Parse(pairs[i + 1].Split('|')[1]); }
					else c.Text = pairs[i + 1];
			}
			return TestEnv.Click(f, f is frmWizard ? "btnNext" : "btnOK");
		}

		private static void Select(ucBaseTasklist pad, string text)
		{
			foreach (ListViewItem item in List(pad).Items) item.Selected = item.Text == text;
		}

		private static void NewType(TestEnv env, ucBaseTasklist pad, string ext, params string[] maps)
		{
			string[] pairs = new string[2 + 2 * maps.Length];
			pairs[0] = "txtExt"; pairs[1] = ext;
			for (int i = 0; i < maps.Length; i++) { pairs[2 + 2 * i] = "MAP"; pairs[3 + 2 * i] = maps[i]; }
			env.Answer = f => f is frmWizard && Fill(f, pairs);
			TestEnv.Call(pad, "btnNew_Click", null, null);
		}

		/// <summary>The wizard refuses an empty extension, then a byte above 255; Finish stores the type (lower case)
		/// with its signatures and the list shows it beside a second one.</summary>
		[Fact]
		public void AttachTypeWizardRefusesEmptyExtensionAndBadSignatureThenStoresTypeWithMaps()
		{
			using (TestEnv env = new TestEnv())
			{
				ucBaseTasklist pad = Pad(env, "PP4_AttachMaps.DLL");
				env.Answer = f => f is frmWizard && Fill(f, "txtExt", env.SawDialog("Enter an extension") ? "PDF" : "", "txtExtDesc", "Acrobat",
					"MAP", env.SawDialog("'0x25,80,0x144' is not valid") ? "0x25,80,0x44" : "0x25,80,0x144", "MAP", "37");
				TestEnv.Call(pad, "btnNew_Click", null, null);
				NewType(env, pad, "exe", "77,90");
				Assert.Equal(new[] { "pdf", "exe" }, TestEnv.Rows("PP4_ATTACH_TYPES", "EXT"));
				Assert.Equal("Acrobat", TestEnv.Rows("PP4_ATTACH_TYPES", "DESC")[0]);
				Assert.Equal(new[] { "0x25,80,0x44", "37", "77,90" }, TestEnv.Rows("PP4_ATTACH_TYPE_MAPS", "MAP"));
				Assert.Equal(new[] { "1", "1", "2" }, TestEnv.Rows("PP4_ATTACH_TYPE_MAPS", "ATT_TYP_ID"));
				Assert.Equal(2, List(pad).Items.Count);
				Assert.Equal("Acrobat", List(pad).Items[0].SubItems[1].Text);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void AttachTypePropertiesReplaceDescriptionAndMaps()
		{
			using (TestEnv env = new TestEnv())
			{
				ucBaseTasklist pad = Pad(env, "PP4_AttachMaps.DLL");
				NewType(env, pad, "pdf", "37", "0x25,80");
				Select(pad, "pdf");
				env.Answer = f => f is frmProperties && Fill(f, "txtExtDesc", "PDF file", "MAP", "1,2");
				TestEnv.Call(pad, "btnProperties_Click", null, null);
				Assert.Equal(new[] { "PDF file" }, TestEnv.Rows("PP4_ATTACH_TYPES", "DESC"));
				Assert.Equal(new[] { "1,2" }, TestEnv.Rows("PP4_ATTACH_TYPE_MAPS", "MAP"));
				Assert.Equal("PDF file", List(pad).Items[0].SubItems[1].Text);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void DeleteRemovesTheConfirmedTypeWithItsMaps()
		{
			using (TestEnv env = new TestEnv())
			{
				ucBaseTasklist pad = Pad(env, "PP4_AttachMaps.DLL");
				NewType(env, pad, "pdf", "37");
				NewType(env, pad, "exe", "77,90");
				Select(pad, "pdf");
				TestEnv.Call(pad, "btnDel_Click", null, null);
				Assert.Equal(2, List(pad).Items.Count);
				env.Answer = TestEnv.Yes;
				TestEnv.Call(pad, "btnDel_Click", null, null);
				Assert.Equal(new[] { "exe" }, TestEnv.Rows("PP4_ATTACH_TYPES", "EXT"));
				Assert.Equal(new[] { "77,90" }, TestEnv.Rows("PP4_ATTACH_TYPE_MAPS", "MAP"));
				Assert.Equal("exe", List(pad).Items[0].Text);
				env.Main.Dispose();
			}
		}

		/// <summary>Filter and template as the pickers set them (PP4_Filters.DLL has no descriptor yet, so its
		/// picker does not open), name, description and enable on the last step.</summary>
		private static void NewReply(TestEnv env, ucBaseTasklist pad, string name)
		{
			env.Answer = f => f is frmWizard && Fill(f, "txtFilter", env.SawDialog("Choose a filter.") ? "Holidays|7" : "", "txtTemplate", "Away|3", "txtName", name, "txtDesc", "While away");
			TestEnv.Call(pad, "btnNew_Click", null, null);
		}

		/// <summary>Welcome, filter (refused while none is chosen), template, name: Finish stores the auto-reply in the
		/// folder and the list shows it; a second one by the same name is refused.</summary>
		[Fact]
		public void AutoReplyWizardStoresFilterTemplateAndNameAndRefusesDuplicate()
		{
			using (TestEnv env = new TestEnv())
			{
				ucBaseTasklist pad = Pad(env, "PP4_AutoReply.DLL");
				NewReply(env, pad, "Out of office");
				NewReply(env, pad, "Sales");
				Assert.Equal(new[] { "Out of office", "Sales" }, TestEnv.Rows("PP4_AUTOREPLY", "NAME"));
				Assert.Equal(new[] { "7", "7" }, TestEnv.Rows("PP4_AUTOREPLY", "FILTER_ID"));
				Assert.Equal(new[] { "3", "3" }, TestEnv.Rows("PP4_AUTOREPLY", "TMPL_ID"));
				Assert.Equal(new[] { "1", "1" }, TestEnv.Rows("PP4_AUTOREPLY", "ENABLE"));
				Assert.Equal(pad.Folder.FolderID.ToString(), TestEnv.Rows("PP4_AUTOREPLY", "FOLDER_ID")[0]);
				Assert.Equal(2, List(pad).Items.Count);
				env.Answer = f => !(f is frmWizard) ? TestEnv.Yes(f) : env.SawDialog("already exists") ? TestEnv.Click(f, "btnCancel")
					: Fill(f, "txtFilter", "Holidays|7", "txtTemplate", "Away|3", "txtName", "SALES");
				TestEnv.Call(pad, "btnNew_Click", null, null);
				Assert.True(env.SawDialog("An auto-reply named 'SALES' already exists"));
				Assert.Equal(2, TestEnv.Rows("PP4_AUTOREPLY", "NAME").Count);
				env.Main.Dispose();
			}
		}

		/// <summary>Properties keep the name and save the description, enable and the filter.</summary>
		[Fact]
		public void AutoReplyPropertiesSaveDescriptionEnableAndFilter()
		{
			using (TestEnv env = new TestEnv())
			{
				ucBaseTasklist pad = Pad(env, "PP4_AutoReply.DLL");
				NewReply(env, pad, "Out of office");
				Select(pad, "Out of office");
				env.Answer = f => f is frmProperties && Fill(f, "txtDesc", "Changed", "chkEnable", "0", "txtFilter", "Other|9");
				TestEnv.Call(pad, "btnProperties_Click", null, null);
				Assert.Equal(new[] { "Out of office" }, TestEnv.Rows("PP4_AUTOREPLY", "NAME"));
				Assert.Equal(new[] { "Changed" }, TestEnv.Rows("PP4_AUTOREPLY", "DESC"));
				Assert.Equal(new[] { "0" }, TestEnv.Rows("PP4_AUTOREPLY", "ENABLE"));
				Assert.Equal(new[] { "9" }, TestEnv.Rows("PP4_AUTOREPLY", "FILTER_ID"));
				Assert.Equal(new[] { "3" }, TestEnv.Rows("PP4_AUTOREPLY", "TMPL_ID"));
				env.Main.Dispose();
			}
		}

		/// <summary>An auto-reply limited to a schedule (made by 028's wizard) on step 3 of 4 stores USE_SCH 1 and the
		/// schedule's SCH_ID; Properties show the schedule and keep it.</summary>
		[Fact]
		public void AutoReplyWizardStoresTheChosenScheduleThatPropertiesShow()
		{
			using (TestEnv env = new TestEnv())
			{
				ucBaseTasklist pad = Pad(env, "PP4_AutoReply.DLL");
				env.Answer = f => f is frmWizard && Fill(f, "chkDate", "1", "comboDateIs", "3", "txtName", "Weekend");
				pad.Folder.Component.Computer.GetComponent("PP4_SCHEDULES.DLL").ParentFolder.NewItemWizard("");
				env.Answer = f => f is frmWizard && Fill(f, "txtFilter", "Holidays|7", "txtTemplate", "Away|3", "radioSchedule", "1", "comboSchedule", "0", "txtName", "Away");
				TestEnv.Call(pad, "btnNew_Click", null, null);
				Assert.Equal(new[] { "1" }, TestEnv.Rows("PP4_AUTOREPLY", "USE_SCH"));
				Assert.Equal(TestEnv.Rows("PP4_SCHEDULES", "SCH_ID"), TestEnv.Rows("PP4_AUTOREPLY", "SCH_ID"));
				Select(pad, "Away");
				string shown = null;
				env.Answer = f => f is frmProperties && (shown = f.Controls.Find("comboSchedule", true)[0].Text) != null && Fill(f);
				TestEnv.Call(pad, "btnProperties_Click", null, null);
				Assert.StartsWith("Weekend", shown);
				Assert.Equal(new[] { "1" }, TestEnv.Rows("PP4_AUTOREPLY", "USE_SCH"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void AutoReplyDeleteRemovesTheConfirmedOneOnly()
		{
			using (TestEnv env = new TestEnv())
			{
				ucBaseTasklist pad = Pad(env, "PP4_AutoReply.DLL");
				NewReply(env, pad, "A");
				NewReply(env, pad, "B");
				Select(pad, "A");
				env.Answer = TestEnv.Yes;
				TestEnv.Call(pad, "btnDel_Click", null, null);
				Assert.Equal(new[] { "B" }, TestEnv.Rows("PP4_AUTOREPLY", "NAME"));
				Assert.Equal("B", List(pad).Items[0].Text);
				env.Main.Dispose();
			}
		}
	}
}
