using System;
using System.Windows.Forms;
using Xunit;
using Xceed.SmartUI.Controls.TreeView;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using UI = QuariTo.PolicyPatrol.UI;

namespace Console.Tests
{
	/// <summary>
	/// The templates plug-in (029) as the console loads it: its node's list by folder, the new-template
	/// wizard, the property pages, and the callers that pick or open templates (027, 007).
	/// </summary>
	public class TemplatesTests
	{
		/// <summary>Makes the folder "Notices" with the node's New folder button and shows its list.</summary>
		private static Control NewFolder(TestEnv env, out PP_Component component)
		{
			component = env.Plugin(env.ConnectBehindGate(), "PP4_Templates.DLL");
			SmartTreeView tree = (SmartTreeView)TestEnv.Field(env.Main, "tvMain");
			tree.SelectedItem = component.ParentFolder.FolderNode;
			env.Answer = f => f is frmNewFolder && Type(f, "txtName", "Notices") && TestEnv.Click(f, "btnOK");
			TestEnv.Call(TestEnv.Field(env.Pad, "list"), "btnNewFolder_Click", null, EventArgs.Empty);
			tree.SelectedItem = component.ParentFolder.FolderNode.Items[0];
			Application.DoEvents();
			return env.Pad;
		}

		private static bool Type(Control parent, string field, string text)
		{
			((Control)TestEnv.Field(parent, field)).Text = text;
			return true;
		}

		private static Control Step(Form f) { return ((frmWizard)f).panelUCClient.Controls[0]; }

		private static Control Page(Form f) { return ((TabControl)TestEnv.Field(f, "tcMain")).TabPages[0].Controls[0]; }

		/// <summary>New in the list: each wizard step filled by Fill (type, content, then the name), then Next.</summary>
		private static void New(TestEnv env, Control list, Action<Control> Fill)
		{
			env.Answer = f => { if (f is frmWizard) Fill(Step(f)); return f is frmWizard && TestEnv.Click(f, "btnNext"); };
			TestEnv.Call(list, "btnNew_Click", null, EventArgs.Empty);
		}

		/// <summary>Properties of the list's item Name: the first page changed by Change, then OK.</summary>
		private static void Properties(TestEnv env, Control list, string Name, Action<Control> Change)
		{
			ListView items = (ListView)TestEnv.Field(list, "listItems");
			items.Items[Name].Selected = true;
			env.Answer = f => { if (f is frmProperties) Change(Page(f)); return f is frmProperties && TestEnv.Click(f, "btnOK"); };
			TestEnv.Call(list, "btnProperties_Click", null, EventArgs.Empty);
		}

		private static string Listed(Control list)
		{
			string s = "";
			foreach (ListViewItem item in ((ListView)TestEnv.Field(list, "listItems")).Items)
				s += item.Text + ":" + item.SubItems[1].Text + ";";
			return s;
		}

		private static string Value(PP_Component component, string filter, string field)
		{
			return DataUtils.GetTableValue(component.Computer.Codebase, "PP4_TEMPLATES", filter, field).Trim();
		}

		[Fact]
		public void TagTemplateMadeInNewFolderIsListedAndItsPropertiesChangeIt()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component;
				Control list = NewFolder(env, out component);
				Assert.Equal("Notices", ((PP_Folder)component.ParentFolder.FolderNode.Items[0].Tag).Name);
				New(env, list, step =>
				{
					if (step is ucStep1) ((RadioButton)TestEnv.Field(step, "optTag")).Checked = true;
					if (step is ucStep2_tag) ((UI.resTagEditor)TestEnv.Field(step, "tagEditor")).TagText = "[SPAM]";
					if (step is ucStep3 && env.SawDialog(ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP3_VALIDATION_EMPTYNAME"))) Type(step, "txtTemplateName", "Spam tag");
				});
				Assert.Equal("Spam tag:" + ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_TYPE_TAG") + ";", Listed(list));
				string id = DataUtils.GetTableValue(component.Computer.Codebase, "PP4_TEMPLATES", "NAME='Spam tag'", "TMPL_ID");
				Properties(env, list, id, page => ((UI.resTagEditor)TestEnv.Field(page, "tagEditor")).TagText = "[SPAM] again");
				Assert.Equal("[SPAM] again", Value(component, "TMPL_ID=" + id, "SUBJECT"));
				Assert.Equal(((PP_Folder)component.ParentFolder.FolderNode.Items[0].Tag).FolderID.ToString(), Value(component, "TMPL_ID=" + id, "FOLDER_ID"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void EmailTemplateMadeWithWizardIsListedAndItsPropertiesChangeIt()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component;
				Control list = NewFolder(env, out component);
				New(env, list, step =>
				{
					if (step is ucStep2_email) ((UI.resTagEditor)TestEnv.Field(step, "tagEditor")).TagText = "Blocked";
					if (step is ucStep2_email) ((UI.MultiEditor)TestEnv.Field(step, "multiEditor")).PlainText = "Your message was blocked.";
					if (step is ucStep3) Type(step, "txtTemplateName", "Blocked notice");
				});
				Assert.Equal("Blocked notice:" + ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_TYPE_NOTIFICATION") + ";", Listed(list));
				string id = DataUtils.GetTableValue(component.Computer.Codebase, "PP4_TEMPLATES", "NAME='Blocked notice'", "TMPL_ID");
				Properties(env, list, id, page => ((UI.MultiEditor)TestEnv.Field(page, "multiEditor")).PlainText = "It was blocked.");
				Assert.Equal("Blocked", Value(component, "TMPL_ID=" + id, "SUBJECT"));
				Assert.Equal("It was blocked.", Value(component, "TMPL_ID=" + id, "PLAIN"));
				Assert.DoesNotContain(env.Seen, s => s.StartsWith("frmException"));
				env.Main.Dispose();
			}
		}
	}
}
