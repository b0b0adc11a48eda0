/*
 * Covers the templates plug-in from behind the licence gate. Each test connects through
 * ConnectBehindGate, gets the plug-in by its DLL name, and then runs the list pad's private
 * handlers directly while env.Answer fills each modal form as it opens. NewFolder, New and
 * Properties wrap the three user paths: making a folder, running the wizard, and editing the first
 * property page. Listed and Value read results back from the list and from the PP4_TEMPLATES
 * table. Template writes a row directly, for tests that need an existing template without going
 * through the wizard.
 */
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
			// Plugin throws a test failure if the DLL was not loaded or has no node under the
			// computer.
			component = env.Plugin(env.ConnectBehindGate(), "PP4_Templates.DLL");
			SmartTreeView tree = (SmartTreeView)TestEnv.Field(env.Main, "tvMain");
			tree.SelectedItem = component.ParentFolder.FolderNode;
			// Type always returns true, so the answer types the name and clicks OK only when the
			// form is frmNewFolder, and declines any other form.
			env.Answer = f => f is frmNewFolder && Type(f, "txtName", "Notices") && TestEnv.Click(f, "btnOK");
			TestEnv.Call(TestEnv.Field(env.Pad, "list"), "btnNewFolder_Click", null, EventArgs.Empty);
			// The new folder is the first child of the plug-in's node. Selecting it and pumping
			// messages makes env.Pad show that folder, and callers use the returned pad as the
			// template list.
			tree.SelectedItem = component.ParentFolder.FolderNode.Items[0];
			Application.DoEvents();
			return env.Pad;
		}

		/// <summary>
		/// Returns true so it can sit inside &amp;&amp; chains in an Answer delegate.
		/// </summary>
		private static bool Type(Control parent, string field, string text)
		{
			((Control)TestEnv.Field(parent, field)).Text = text;
			return true;
		}

		/// <summary>
		/// The wizard shows its current step as the first control of panelUCClient.
		/// </summary>
		private static Control Step(Form f) { return ((frmWizard)f).panelUCClient.Controls[0]; }

		/// <summary>
		/// The first property page is the first control on the first tab of tcMain.
		/// </summary>
		private static Control Page(Form f) { return ((TabControl)TestEnv.Field(f, "tcMain")).TabPages[0].Controls[0]; }

		/// <summary>New in the list: each wizard step filled by Fill (type, content, then the name), then Next.</summary>
		private static void New(TestEnv env, Control list, Action<Control> Fill)
		{
			// The answer runs for every form shown. Each wizard step goes through Fill and then
			// Next, so Fill must test the step's type itself and leave steps it does not know at
			// their defaults.
			env.Answer = f => { if (f is frmWizard) Fill(Step(f)); return f is frmWizard && TestEnv.Click(f, "btnNext"); };
			TestEnv.Call(list, "btnNew_Click", null, EventArgs.Empty);
		}

		/// <summary>Properties of the list's item Name: the first page changed by Change, then OK.</summary>
		private static void Properties(TestEnv env, Control list, string Name, Action<Control> Change)
		{
			ListView items = (ListView)TestEnv.Field(list, "listItems");
			// ListView items are indexed by their Name key, and callers pass the TMPL_ID, so the
			// list keys its items by template id.
			items.Items[Name].Selected = true;
			env.Answer = f => { if (f is frmProperties) Change(Page(f)); return f is frmProperties && TestEnv.Click(f, "btnOK"); };
			TestEnv.Call(list, "btnProperties_Click", null, EventArgs.Empty);
		}

		/// <summary>
		/// Flattens the list to "text:type;" per item, for example "Spam tag:&lt;localized tag
		/// type&gt;;" for one tag template.
		/// </summary>
		private static string Listed(Control list)
		{
			string s = "";
			foreach (ListViewItem item in ((ListView)TestEnv.Field(list, "listItems")).Items)
				s += item.Text + ":" + item.SubItems[1].Text + ";";
			return s;
		}

		private static string Value(PP_Component component, string filter, string field)
		{
			// The value is trimmed, as TestEnv.Rows also does, before it is compared with typed
			// text.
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
					// Step 1 picks the tag type and step 2 sets the tag text.
					if (step is ucStep1) ((RadioButton)TestEnv.Field(step, "optTag")).Checked = true;
					if (step is ucStep2_tag) ((UI.resTagEditor)TestEnv.Field(step, "tagEditor")).TagText = "[SPAM]";
					// On step 3 the name is typed only after the empty-name message has been seen.
					// The first Next on step 3 therefore goes out with an empty name, and the step
					// is expected to refuse it and stay open for a second pass.
					if (step is ucStep3 && env.SawDialog(ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP3_VALIDATION_EMPTYNAME"))) Type(step, "txtTemplateName", "Spam tag");
				});
				Assert.Equal("Spam tag:" + ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_TYPE_TAG") + ";", Listed(list));
				// The id is looked up by name so that Properties can select the list item keyed by
				// it.
				string id = DataUtils.GetTableValue(component.Computer.Codebase, "PP4_TEMPLATES", "NAME='Spam tag'", "TMPL_ID");
				Properties(env, list, id, page => ((UI.resTagEditor)TestEnv.Field(page, "tagEditor")).TagText = "[SPAM] again");
				Assert.Equal("[SPAM] again", Value(component, "TMPL_ID=" + id, "SUBJECT"));
				// The template must be stored in the new "Notices" folder, compared through its
				// FolderID as text.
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
					// Step 1 is left untouched, so its default choice must be the e-mail type for
					// ucStep2_email to appear.
					if (step is ucStep2_email) ((UI.resTagEditor)TestEnv.Field(step, "tagEditor")).TagText = "Blocked";
					if (step is ucStep2_email) ((UI.MultiEditor)TestEnv.Field(step, "multiEditor")).PlainText = "Your message was blocked.";
					if (step is ucStep3) Type(step, "txtTemplateName", "Blocked notice");
				});
				Assert.Equal("Blocked notice:" + ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_TYPE_NOTIFICATION") + ";", Listed(list));
				string id = DataUtils.GetTableValue(component.Computer.Codebase, "PP4_TEMPLATES", "NAME='Blocked notice'", "TMPL_ID");
				Properties(env, list, id, page => ((UI.MultiEditor)TestEnv.Field(page, "multiEditor")).PlainText = "It was blocked.");
				Assert.Equal("Blocked", Value(component, "TMPL_ID=" + id, "SUBJECT"));
				Assert.Equal("It was blocked.", Value(component, "TMPL_ID=" + id, "PLAIN"));
				// env.Seen lists each form type that was shown, and no exception form may be among
				// them.
				Assert.DoesNotContain(env.Seen, s => s.StartsWith("frmException"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void TextTypedInTheWizardsPlainTextBoxIsStoredWithoutNul()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component;
				Control list = NewFolder(env, out component);
				New(env, list, step =>
				{
					// Text is inserted into the editor's inner RichTextBox at the caret, as typing
					// would, instead of going through the PlainText setter.
					RichTextBox box = step is ucStep2_email ? (RichTextBox)TestEnv.Field(TestEnv.Field(step, "multiEditor"), "txtRtf") : null;
					// The caret is moved to the end first, so the text is appended after whatever
					// the box already holds.
					if (box != null) { box.SelectionStart = box.TextLength; box.SelectedText = "We will answer soon."; }
					if (step is ucStep3) Type(step, "txtTemplateName", "Reply");
				});
				// Exact equality, so any extra character stored after the typed text fails the
				// test.
				Assert.Equal("We will answer soon.", Value(component, "NAME='Reply'", "PLAIN"));
				env.Main.Dispose();
			}
		}

		/// <summary>An e-mail template in a new folder "Notices", stored as the wizard stores it; returns its id.</summary>
		private static int Template(PP_Component component, string name)
		{
			// CreateSubFolderEx returns the new folder's id, which the row stores in FOLDER_ID.
			int folder = component.ParentFolder.CreateSubFolderEx("Notices", "");
			CodeBase.Data4 d = new CodeBase.Data4(component.Computer.Codebase, "PP4_TEMPLATES");
			// GetNextPKEx gives the next TMPL_ID to use, so the row does not reuse an existing id.
			int id = DataUtils.GetNextPKEx(d, "TMPL_ID");
			// appendStart and blank prepare an empty record, the fields are assigned, and append
			// writes it. Closing the table leaves it free for the console to open.
			d.appendStart(0); d.blank();
			new CodeBase.Field4(d, "TMPL_ID").assignInt(id); new CodeBase.Field4(d, "NAME").assignUnicode(name);
			new CodeBase.Field4(d, "TYPE").assignInt(1); new CodeBase.Field4(d, "FOLDER_ID").assignInt(folder);
			d.append(); d.close();
			return id;
		}

		[Fact]
		public void NotificationActionPicksTemplateOfAFolder()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_Templates.DLL");
				int id = Template(component, "Blocked notice");
				BaseAction action = null;
				// The action is found by its type name, and if several match, the last one wins.
				foreach (BaseAction a in component.Computer.Actions) if (a.GetType().Name == "ActEmailNotification") action = a;
				ucBaseRuleDialog dialog = action.RuleDialog;
				dialog.SetData(component.ParentFolder, "");
				env.Answer = f =>
				{
					if (!(f is frmSelectTemplate)) return false;
					SmartTreeView folders = (SmartTreeView)TestEnv.Field(f, "treeviewItems");
					// The first child of the first tree root is the "Notices" folder made by
					// Template, and selecting it fills the grid with that folder's templates.
					folders.SelectedItem = folders.Items[0].Items[0];
					Xceed.Grid.GridControl items = (Xceed.Grid.GridControl)TestEnv.Field(f, "gridItems");
					items.SelectedRows.Add(items.DataRows[0]);
					return TestEnv.Click(f, "btnOK");
				};
				TestEnv.Call(dialog, "btnAcceptSender_Click", null, EventArgs.Empty);
				Assert.Equal("Blocked notice", ((TextBox)TestEnv.Field(dialog, "txtAcceptSender")).Text.Trim());
				// The chosen template's id is kept in the text box's Tag, and it is compared with
				// the id that Template returned.
				Assert.Equal(id, ((TextBox)TestEnv.Field(dialog, "txtAcceptSender")).Tag);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void ChallengeResponseOpensAndSavesItsTemplate()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component antispam = env.Plugin(env.ConnectBehindGate(), "PP4_AntiSpam.DLL");
				// Connecting the anti-spam plug-in must already have stored template 1000001 under
				// its localized name.
				Assert.Equal(ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_CHALLENGERESPONSE_DATABASE_TEMPLATENAME"),
					DataUtils.GetTableValue(antispam.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=1000001", "NAME"));
				// the challenge/response folder (shown where the page is installed)
				Node node = new Node();
				// The folder id is read from the PP4_FOLDERS row with TYPE 'CR'. The node is added
				// under the anti-spam node and selected so the pad shows that folder.
				node.Tag = new PP_Folder(antispam, Convert.ToInt32(DataUtils.GetTableValue(antispam.Computer.Codebase, "PP4_FOLDERS", "TYPE='CR'", "FOLDER_ID")), antispam.ParentFolder.FolderID, "CR", "CR", "", node);
				antispam.ParentFolder.FolderNode.Items.Add(node);
				((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = node;
				env.Answer = f => { if (f is frmProperties) ((UI.resTagEditor)TestEnv.Field(Page(f), "tagEditor")).TagText = "Please confirm"; return f is frmProperties && TestEnv.Click(f, "btnOK"); };
				// Properties is run from the folder's pad, and the new tag text must end up as the
				// template's SUBJECT.
				TestEnv.Call(env.Pad, "btnProperties_Click", null, EventArgs.Empty);
				Assert.Equal("Please confirm", DataUtils.GetTableValue(antispam.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=1000001", "SUBJECT"));
				Assert.DoesNotContain(env.Seen, s => s.StartsWith("frmException"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void WizardRefusesNameTakenInTheFolder()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_Templates.DLL");
				Template(component, "Blocked notice");
				((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = component.ParentFolder.FolderNode.Items[0];
				// The expected message is formatted with the name exactly as typed, differing only
				// in case from the stored "Blocked notice".
				string taken = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP3_VALIDATION_ITEMEXISTS", "blocked NOTICE");
				env.Answer = f =>
				{
					// Once the name-taken message has been seen, the answer declines every form
					// and stops driving the wizard.
					if (!(f is frmWizard) || env.SawDialog(taken)) return false;
					if (Step(f) is ucStep3) Type(Step(f), "txtTemplateName", "blocked NOTICE");
					return TestEnv.Click(f, "btnNext");
				};
				TestEnv.Call(env.Pad, "btnNew_Click", null, EventArgs.Empty);
				Assert.True(env.SawDialog(taken));
				// Exactly one case-insensitive match shows that the refused name was not stored.
				Assert.Equal(1, TestEnv.Rows("PP4_TEMPLATES", "NAME").FindAll(n => n.ToLower() == "blocked notice").Count);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void EmailPageKeepsFormatAndSavesBodyAndRemainingAttachments()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_Templates.DLL");
				CodeBase.Data4 d = new CodeBase.Data4(component.Computer.Codebase, "PP4_TEMPLATES");
				d.appendStart(0); d.blank();
				// A template with id 5, FORMAT 2 and two attachments separated by '|'.
				new CodeBase.Field4(d, "TMPL_ID").assignInt(5); new CodeBase.Field4(d, "TYPE").assignInt(1); new CodeBase.Field4(d, "FORMAT").assignInt(2);
				new CodeBase.Field4memo(d, "SUBJECT").assign("Hello"); new CodeBase.Field4memo(d, "PLAIN").assign("Old body");
				new CodeBase.Field4memo(d, "ATTACH").assign(@"C:\a.txt|C:\b.pdf");
				d.append(); d.close();
				env.Answer = f =>
				{
					if (!(f is frmProperties)) return false;
					Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)TestEnv.Field(Page(f), "gridAttachments");
					Assert.Equal(2, grid.DataRows.Count);
					grid.SelectedRows.Add(grid.DataRows[0]);
					// Removes the selected first attachment from the page's grid.
					TestEnv.Call(Page(f), "btnAttachmentRemove_Click", null, EventArgs.Empty);
					UI.MultiEditor editor = (UI.MultiEditor)TestEnv.Field(Page(f), "multiEditor");
					Assert.Equal("Old body", editor.PlainText.Trim());
					editor.PlainText = "New body";
					return TestEnv.Click(f, "btnOK");
				};
				// Opens the e-mail property pages for id "5" directly, without the list. It
				// returns true when the dialog ends with OK.
				Assert.True(component.ParentFolder.ItemProperties(component.ComponentDescriptor.GetItemPropertyPages("EMAIL"), "5", "Hello"));
				Assert.Equal("New body", Value(component, "TMPL_ID=5", "PLAIN"));
				// Removing the first entry from "C:\a.txt|C:\b.pdf" must leave only "C:\b.pdf".
				Assert.Equal(@"C:\b.pdf", Value(component, "TMPL_ID=5", "ATTACH"));
				// Saving the body must keep the stored FORMAT at 2.
				Assert.Equal("2", Value(component, "TMPL_ID=5", "FORMAT"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void TagPropertiesThatCannotOpenTheTableLeaveNoProgressWindow()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_Templates.DLL");
				// Deleting the table file makes opening PP4_TEMPLATES fail, so ItemProperties must
				// return false.
				System.IO.File.Delete(System.IO.Path.Combine(env.DataPath, "PP4_TEMPLATES.tbl"));
				Assert.False(component.ParentFolder.ItemProperties(component.ComponentDescriptor.GetItemPropertyPages("TAG"), "5", "Spam tag"));
				// No progress window may remain among the open forms after the failure.
				foreach (Form f in Application.OpenForms) Assert.False(f is ProgressFormEx);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void TemplatesMadeInTheWizardOpenInPropertiesWithTheirFormat()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component;
				Control list = NewFolder(env, out component);
				// Each format makes its own template, named by the format's enum name, and is then
				// opened in Properties.
				foreach (UI.PP4EditorFormat format in new UI.PP4EditorFormat[] { UI.PP4EditorFormat.PP4EditorFormatHtml, UI.PP4EditorFormat.PP4EditorFormatPlain, UI.PP4EditorFormat.PP4EditorFormatHtmlPlain })
				{
					New(env, list, step =>
					{
						if (step is ucStep2_email) ((UI.MultiEditor)TestEnv.Field(step, "multiEditor")).EditorFormat = format;
						if (step is ucStep3) Type(step, "txtTemplateName", format.ToString());
					});
					// The filter is built from the enum name, matching the name that step 3 typed.
					string id = DataUtils.GetTableValue(component.Computer.Codebase, "PP4_TEMPLATES", "NAME='" + format + "'", "TMPL_ID");
					object opened = null;
					// The page's editor format is captured inside the answer, while the dialog is
					// still open.
					Properties(env, list, id, page => opened = ((UI.MultiEditor)TestEnv.Field(page, "multiEditor")).EditorFormat);
					Assert.Equal(format, opened);
				}
				Assert.DoesNotContain(env.Seen, s => s.StartsWith("frmException"));
				env.Main.Dispose();
			}
		}
	}
}
