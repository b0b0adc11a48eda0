using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>Wizard pages of 009 (PP4_AttachMaps.DLL) and 010 (PP4_AutoReply.DLL), fragments without a
	/// descriptor: run on the folder of plug-in 002.</summary>
	public class AttachMapsAutoReplyTests
	{
		private static PP_Folder Folder(TestEnv env, string tables)
		{
			PP_Folder folder = env.Plugin(env.ConnectBehindGate(), "PP4_AntiVirus.DLL").ParentFolder;
			Code4 cb = folder.Component.Computer.Codebase;
			foreach (string tbl in tables.Split('|'))
			{
				string[] p = tbl.Split(':');
				Field4info f = new Field4info(ref cb);
				foreach (string s in p[1].Split(','))
					f.add(s.Split(' ')[0], s.Split(' ')[1][0], int.Parse(s.Split(' ')[1].Substring(1)), 0, 1);
				Tag4info t = new Tag4info(cb);
				t.add("TAG_PK", p[2], "", 0, 0);
				Data4 d = new Data4();
				d.create(ref cb, p[0], ref f, ref t);
				d.close();
			}
			return folder;
		}

		private static BaseUCWizard Page(string dll, string type)
		{
			return (BaseUCWizard)Activator.CreateInstance(Assembly.LoadFrom(Path.Combine(TestEnv.Bin, dll)).GetType("QuariTo.PolicyPatrol.Email.Administration.Components." + type));
		}

		private static void Text(Control c, string name, string text) { ((TextBox)TestEnv.Field(c, name)).Text = text; }

		private static Xceed.Grid.GridControl Maps(Control c) { return (Xceed.Grid.GridControl)TestEnv.Field(c, "gridMaps"); }

		private const string AttachTables = "PP4_ATTACH_TYPES:ATT_TYP_ID N10,EXT W20,EXT_HASH N12,DESC W200,C_DATE C14,C_USER W100,LM_DATE C14,LM_USER W100:ATT_TYP_ID|PP4_ATTACH_TYPE_MAPS:ATT_MAP_ID N10,ATT_TYP_ID N10,MAP C200:ATT_MAP_ID";

		/// <summary>Extension and signatures: a bad byte is refused, Finish appends the type and its maps.</summary>
		[Fact]
		public void AttachTypeWizardRefusesBadSignatureAndStoresTypeWithMaps()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Folder folder = Folder(env, AttachTables);
				frmWizard w = new frmWizard(Page("PP4_AttachMaps.DLL", "ucStep1"), folder, new Size(450, 400), "", true);
				w.Show();
				Control step = w.panelUCClient.Controls[0];
				Text(step, "txtExt", "PDF");
				Text(step, "txtExtDesc", "Acrobat");
				Xceed.Grid.DataRow r = Maps(step).DataRows.AddNew();
				r.Cells["MAP"].Value = "0x25,80,0x144";
				r.EndEdit();
				TestEnv.Call(w, "btnNext_Click", null, null);
				Assert.True(env.SawDialog("0x25,80,0x144"));
				Assert.Same(step, w.panelUCClient.Controls[0]);
				r.Cells["MAP"].Value = "0x25,80,0x44";
				r = Maps(step).DataRows.AddNew();
				r.Cells["MAP"].Value = "37";
				r.EndEdit();
				TestEnv.Call(w, "btnNext_Click", null, null);
				Assert.Equal(DialogResult.OK, w.DialogResult);
				Assert.Equal(new[] { "pdf" }, TestEnv.Rows("PP4_ATTACH_TYPES", "EXT"));
				Assert.Equal(new[] { "Acrobat" }, TestEnv.Rows("PP4_ATTACH_TYPES", "DESC"));
				Assert.Equal(new[] { "0x25,80,0x44", "37" }, TestEnv.Rows("PP4_ATTACH_TYPE_MAPS", "MAP"));
				Assert.Equal(new[] { "1", "1" }, TestEnv.Rows("PP4_ATTACH_TYPE_MAPS", "ATT_TYP_ID"));

				BaseUCWizard page = Page("PP4_AttachMaps.DLL", "ucStep1");
				page.Folder = folder;
				page.ItemDataList = new PP_ItemDataList();
				page.PropertiesMode = true;
				Assert.True(page.LoadPropertyData("1"));
				string s1, s2; Image img; int i, n; bool b, nx;
				page.Init(out s1, out s2, out img, out i, out n, out b, out nx);
				Assert.Equal(2, Maps(page).DataRows.Count);
				Maps(page).SelectedRows.Add(Maps(page).DataRows[0]);
				TestEnv.Call(page, "gridMaps_KeyDown", null, new KeyEventArgs(Keys.Delete));
				Text(page, "txtExtDesc", "PDF file");
				Assert.True(page.ValidateData(true));
				Assert.True(page.SavePropertyData());
				Assert.Equal(new[] { "PDF file" }, TestEnv.Rows("PP4_ATTACH_TYPES", "DESC"));
				Assert.Equal(new[] { "37" }, TestEnv.Rows("PP4_ATTACH_TYPE_MAPS", "MAP"));
				env.Main.Dispose();
			}
		}

		private const string ReplyTables = "PP4_AUTOREPLY:REPLY_ID N10,NAME W100,DESC W200,ENABLE N1,TYPE N2,FILTER_ID N10,TMPL_ID N10,USE_SCH N1,SCH_ID N10,FOLDER_ID N10,C_DATE C14,C_USER W100,LM_DATE C14,LM_USER W100:REPLY_ID";

		/// <summary>Filter and template chosen on steps 1 and 2, name on step 3: Finish appends PP4_AUTOREPLY;
		/// a second auto-reply by the same name is refused.</summary>
		[Fact]
		public void AutoReplyWizardStoresFilterTemplateAndName()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Folder folder = Folder(env, ReplyTables);
				for (int k = 0; k < 2; k++)
				{
					frmWizard w = new frmWizard(Page("PP4_AutoReply.DLL", "ucStep1"), folder, new Size(450, 400), "", true);
					w.Show();
					TestEnv.Call(w, "btnNext_Click", null, null);
					Assert.True(env.SawDialog("Choose a filter."));
					TextBox t = (TextBox)TestEnv.Field(w.panelUCClient.Controls[0], "txtFilter");
					t.Text = "Holidays"; t.Tag = 7;
					TestEnv.Call(w, "btnNext_Click", null, null);
					t = (TextBox)TestEnv.Field(w.panelUCClient.Controls[0], "txtTemplate");
					t.Text = "Away"; t.Tag = 3;
					TestEnv.Call(w, "btnNext_Click", null, null);
					Text(w.panelUCClient.Controls[0], "txtName", "Out of office");
					TestEnv.Call(w, "btnNext_Click", null, null);
					Assert.Equal(k == 0 ? DialogResult.OK : DialogResult.None, w.DialogResult);
				}
				Assert.True(env.SawDialog("already exists"));
				Assert.Equal(new[] { "Out of office" }, TestEnv.Rows("PP4_AUTOREPLY", "NAME"));
				Assert.Equal(new[] { "7" }, TestEnv.Rows("PP4_AUTOREPLY", "FILTER_ID"));
				Assert.Equal(new[] { "3" }, TestEnv.Rows("PP4_AUTOREPLY", "TMPL_ID"));
				Assert.Equal(new[] { "1" }, TestEnv.Rows("PP4_AUTOREPLY", "ENABLE"));

				BaseUCWizard page = Page("PP4_AutoReply.DLL", "ucStep1");
				page.Folder = folder;
				page.ItemDataList = new PP_ItemDataList();
				page.PropertiesMode = true;
				Assert.True(page.LoadPropertyData("1"));
				string s1, s2; Image img; int i, n; bool b, nx;
				page.Init(out s1, out s2, out img, out i, out n, out b, out nx);
				Assert.Equal(7, ((TextBox)TestEnv.Field(page, "txtFilter")).Tag);
				((TextBox)TestEnv.Field(page, "txtFilter")).Tag = 9;
				Assert.True(page.ValidateData(true));
				Assert.True(page.SavePropertyData());
				Assert.Equal(new[] { "9" }, TestEnv.Rows("PP4_AUTOREPLY", "FILTER_ID"));
				Assert.Equal(new[] { "3" }, TestEnv.Rows("PP4_AUTOREPLY", "TMPL_ID"));
				env.Main.Dispose();
			}
		}
	}
}
