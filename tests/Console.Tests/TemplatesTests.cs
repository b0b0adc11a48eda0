using System.Drawing;
using System.Windows.Forms;
using Xunit;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>
	/// Template pages of 029 (PP4_Templates.DLL has no descriptor of its own): run on the folder of plug-in 002.
	/// </summary>
	public class TemplatesTests
	{
		private static PP_Folder Folder(TestEnv env)
		{
			PP_Folder folder = env.Plugin(env.ConnectBehindGate(), "PP4_AntiVirus.DLL").ParentFolder;
			Code4 cb = folder.Component.Computer.Codebase;
			Field4info f = new Field4info(ref cb);
			Tag4info t = new Tag4info(cb);
			foreach (string s in "TMPL_ID N10,NAME W100,DESC W200,TYPE N2,FORMAT N2,CODEPAGE C20,SUBJECT M10,HTML M10,PLAIN M10,RTF M10,ATTACH M10,FOLDER_ID N10,C_DATE C14,C_USER W100,LM_DATE C14,LM_USER W100".Split(','))
				f.add(s.Split(' ')[0], s.Split(' ')[1][0], int.Parse(s.Split(' ')[1].Substring(1)), 0, 1);
			t.add("TAG_PK", "TMPL_ID", "", 0, 0);
			Data4 d = new Data4();
			d.create(ref cb, "PP4_TEMPLATES", ref f, ref t);
			d.close();
			return folder;
		}

		private static Control Step(frmWizard w) { return w.panelUCClient.Controls[0]; }

		private static string Value(PP_Folder folder, string filter, string field)
		{
			return DataUtils.GetTableValue(folder.Component.Computer.Codebase, "PP4_TEMPLATES", filter, field).Trim();
		}

		/// <summary>Type Tag, tag text, name: Finish appends the row (and a second one by that name is refused).</summary>
		private static frmWizard NewTag(PP_Folder folder, string tag, string name)
		{
			frmWizard w = new frmWizard(new ucStep1(), folder, new Size(520, 420), "", true);
			w.Show();
			((RadioButton)TestEnv.Field(Step(w), "optTag")).Checked = true;
			TestEnv.Call(w, "btnNext_Click", null, null);
			((QuariTo.PolicyPatrol.UI.resTagEditor)TestEnv.Field(Step(w), "tagEditor")).TagText = tag;
			TestEnv.Call(w, "btnNext_Click", null, null);
			((TextBox)TestEnv.Field(Step(w), "txtTemplateName")).Text = name;
			TestEnv.Call(w, "btnNext_Click", null, null);
			return w;
		}

		[Fact]
		public void WizardCreatesTagTemplateAndRefusesSameName()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Folder folder = Folder(env);
				Assert.Equal(DialogResult.OK, NewTag(folder, "Sent by %[]Sender[]%", "Sig").DialogResult);
				Assert.Equal("2", Value(folder, "NAME='Sig'", "TYPE"));
				Assert.Equal("Sent by %[]Sender[]%", Value(folder, "NAME='Sig'", "SUBJECT"));
				Assert.Equal(folder.FolderID.ToString(), Value(folder, "NAME='Sig'", "FOLDER_ID"));
				frmWizard again = NewTag(folder, "x", "sig");
				Assert.IsType<ucStep3>(Step(again));
				Assert.True(env.SawDialog("already exists"));
				Assert.Equal("", Value(folder, "TMPL_ID=2", "NAME"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void EmailTemplatePropertiesLoadAndSaveBodyAndAttachments()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Folder folder = Folder(env);
				Data4 d = new Data4(folder.Component.Computer.Codebase, "PP4_TEMPLATES");
				d.appendStart();
				d.blank();
				new Field4(d, "TMPL_ID").assignInt(5);
				new Field4(d, "TYPE").assignInt(1);
				new Field4(d, "FORMAT").assignInt(2);
				new Field4memo(d, "SUBJECT").assign("Hello");
				new Field4memo(d, "PLAIN").assign("Old body");
				new Field4memo(d, "ATTACH").assign(@"C:\a.txt|C:\b.pdf");
				d.append();
				d.close();
				ucStep2_email page = new ucStep2_email();
				page.Folder = folder;
				page.ItemDataList = new PP_ItemDataList();
				page.PropertiesMode = true;
				Assert.True(page.LoadPropertyData("5"));
				string s1, s2; Image img; int i, n; bool b, nx;
				page.Init(out s1, out s2, out img, out i, out n, out b, out nx);
				Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)TestEnv.Field(page, "gridAttachments");
				Assert.Equal(2, grid.DataRows.Count);
				grid.SelectedRows.Add(grid.DataRows[0]);
				TestEnv.Call(page, "btnAttachmentRemove_Click", null, null);
				QuariTo.PolicyPatrol.UI.MultiEditor editor = (QuariTo.PolicyPatrol.UI.MultiEditor)TestEnv.Field(page, "multiEditor");
				Assert.Equal("Old body", editor.PlainText.Trim());
				editor.PlainText = "New body";
				Assert.True(page.ValidateData(true));
				Assert.True(page.SavePropertyData());
				Assert.Equal("New body", Value(folder, "TMPL_ID=5", "PLAIN"));
				Assert.Equal(@"C:\b.pdf", Value(folder, "TMPL_ID=5", "ATTACH"));
				Assert.Equal("2", Value(folder, "TMPL_ID=5", "FORMAT"));
				env.Main.Dispose();
			}
		}
	}
}
