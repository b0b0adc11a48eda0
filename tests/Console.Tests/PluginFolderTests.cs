/*
 * Runs the console's folder jobs on the anti-virus plug-in's node: component and folder
 * properties, new sub-folders, rename, move, delete, and a wizard whose step throws. Apart from
 * the first test, each gets the component through ConnectBehindGate and Plugin and drives the
 * dialogs with env.Answer handlers. It then reads PP4_FOLDERS and PP4_ADMIN_USER_RIGHTS back
 * through Value and Rights. Rights takes five characters of the decrypted rights for user id 0,
 * one per permission, so an unticked right shows as a 0 in its place. Folders lists the PP_Folder
 * tags under the component's node.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace Console.Tests
{
	/// <summary>
	/// Console jobs on a plug-in's folder tree (002, the anti-virus node), from behind the licence gate.
	/// </summary>
	public class PluginFolderTests
	{
		private const string Dll = "PP4_AntiVirus.DLL";

		private static string Value(PP_Computer c, string table, string filter, string field)
		{
			return DataUtils.GetTableValue(c.Codebase, table, filter, field);
		}

		private static string Rights(PP_Folder folder)
		{
			// Returns characters 10 to 14 of the decrypted RIGHTS text. Unticking DELETE gives
			// 11101 and unticking CREATE gives 10111, so DELETE sits fourth and CREATE second.
			return Security.DecryptString(Value(folder.Component.Computer, "PP4_ADMIN_USER_RIGHTS", "FOLDER_ID=" + folder.FolderID + ".AND.AD_USR_ID=0", "RIGHTS")).Substring(10, 5);
		}

		/// <summary>The folders under the plug-in's node (the Kaspersky engine's node sits there too).</summary>
		private static System.Collections.Generic.List<PP_Folder> Folders(PP_Component component)
		{
			System.Collections.Generic.List<PP_Folder> l = new System.Collections.Generic.List<PP_Folder>();
			// Only children tagged with a PP_Folder are kept, so other nodes under the same parent
			// are skipped.
			foreach (Xceed.SmartUI.SmartItem n in component.ParentFolder.FolderNode.Items)
				if (n.Tag is PP_Folder) l.Add((PP_Folder)n.Tag);
			return l;
		}

		/// <summary>Selects the Everyone row and clears one right as a user would.</summary>
		private static void Untick(Form f, string right)
		{
			((TabControl)TestEnv.Field(f, "tcMain")).SelectedTab = (TabPage)TestEnv.Field(f, "tabSecurity");
			((ListView)TestEnv.Field(f, "listviewUsers")).Items[0].Selected = true;
			// Each checkbox carries its right's name in Tag, and only the matching one is cleared.
			foreach (CheckBox chk in ((Control)TestEnv.Field(f, "resPermissionControl1")).Controls)
				if ((string)chk.Tag == right) chk.Checked = false;
		}

		[Fact]
		public void ConnectSkipsAntiVirusWhileLicenceIsInvalid()
		{
			using (TestEnv env = new TestEnv())
			{
				// The DLL is present in the bin folder, so its absence from the tree comes from
				// the connect, not from the file system.
				Assert.True(File.Exists(Path.Combine(TestEnv.Bin, Dll)));
				PP_Computer computer = env.Connect();
				Assert.True(computer.IsConnected);
				Assert.Null(computer.FindComponent(Dll));
				// 007's descriptor reports its licence valid itself, so only 002 is checked
				foreach (Xceed.SmartUI.SmartItem n in computer.ComputerNode.Items)
					Assert.False(n.Tag is PP_Component && ((PP_Component)n.Tag).ComponentDescriptor.Filename == Dll);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void ComponentPropertiesShowComponentAndSaveEveryoneRights()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), Dll);
				string name = null, user = null;
				env.Answer = f =>
				{
					if (!(f is frmComponentProperties)) return false;
					name = ((TextBox)TestEnv.Field(f, "txtName")).Text;
					user = ((ListView)TestEnv.Field(f, "listviewUsers")).Items[0].Text;
					Untick(f, "DELETE");
					return TestEnv.Click(f, "btnOK");
				};
				// ComponentProperties returns true once OK is clicked.
				Assert.True(component.ComponentProperties());
				Assert.Equal(ResourceUtils.GetString("PP4_ANTIVIRUS_TASKPAD_LBLCAPTION"), name);
				Assert.Equal(ResourceUtils.GetString("ALLFORMS_TABSECURITY_LBLEVERYONE"), user);
				// Unticking DELETE leaves 11101 on the component's parent folder.
				Assert.Equal("11101", Rights(component.ParentFolder));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void NewSubFolderIsStoredWithParentRightsAndDuplicateIsRefused()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), Dll);
				int shown = 0;
				env.Answer = f =>
				{
					// Only the first frmNewFolder showing is filled. From the second on, the
					// handler returns false and leaves the dialog unanswered.
					if (!(f is frmNewFolder) || ++shown > 1) return false;
					((TextBox)TestEnv.Field(f, "txtName")).Text = "Quarantine";
					((TextBox)TestEnv.Field(f, "txtFolderDesc")).Text = "Held mail";
					return TestEnv.Click(f, "btnOK");
				};
				Assert.True(component.ParentFolder.CreateSubFolder());
				// The new folder is the first PP_Folder under the node.
				PP_Folder sub = Folders(component)[0];
				PP_Computer c = component.Computer;
				Assert.Equal("Held mail", Value(c, "PP4_FOLDERS", "FOLDER_ID=" + sub.FolderID + ".AND.PARENT_ID=" + component.ParentFolder.FolderID, "DESC"));
				// The parent's rights were not changed here, so a new folder inheriting them reads
				// 11111.
				Assert.Equal("11111", Rights(sub));

				// On the second attempt, the same name is refused with FOLDEREXISTS and the dialog
				// shows again, so shown reaches 2. The handler then declines it, CreateSubFolder
				// returns false, and still only one folder exists.
				shown = 0;
				Assert.False(component.ParentFolder.CreateSubFolder());
				Assert.Equal(2, shown);
				Assert.True(env.SawDialog(ResourceUtils.GetString("FRM_NEWFOLDER_FOLDEREXISTS", "Quarantine")));
				Assert.Single(Folders(component));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void FolderPropertiesSaveDescriptionAndRights()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), Dll);
				// CreateSubFolderEx adds the folder without a dialog. GetFolder turns its result
				// into the PP_Folder.
				PP_Folder sub = component.GetFolder(component.ParentFolder.CreateSubFolderEx("Quarantine", ""));
				env.Answer = f =>
				{
					if (!(f is frmFolderProperties)) return false;
					((TextBox)TestEnv.Field(f, "txtFolderDesc")).Text = "Held mail";
					Untick(f, "CREATE");
					return TestEnv.Click(f, "btnOK");
				};
				Assert.True(sub.FolderProperties());
				Assert.Equal("Held mail", Value(component.Computer, "PP4_FOLDERS", "FOLDER_ID=" + sub.FolderID, "DESC"));
				Assert.Equal("10111", Rights(sub));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void RenameRefusesSiblingNameThenStoresNewName()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), Dll);
				component.ParentFolder.CreateSubFolderEx("Infected", "");
				PP_Folder sub = component.GetFolder(component.ParentFolder.CreateSubFolderEx("Quarantine", ""));
				// The first pass renames Quarantine to 'infected', which is refused against the
				// sibling 'Infected' regardless of case. The handler then runs again with
				// 'infected' still in the box, so the ternary picks Held.
				env.Answer = f =>
				{
					if (!(f is frmFolderProperties)) return false;
					TextBox name = (TextBox)TestEnv.Field(f, "txtName");
					name.Text = name.Text == "Quarantine" ? "infected" : "Held";
					return TestEnv.Click(f, "btnOK");
				};
				Assert.True(sub.FolderProperties());
				Assert.True(env.SawDialog(ResourceUtils.GetString("FRM_NEWFOLDER_FOLDEREXISTS", "infected")));
				Assert.Equal("Held", Value(component.Computer, "PP4_FOLDERS", "FOLDER_ID=" + sub.FolderID, "NAME"));
				Assert.Equal("Held", sub.FolderNode.Text);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void MoveToFolderRefusesSourceAndReturnsOtherFolder()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), Dll);
				PP_Folder source = component.GetFolder(component.ParentFolder.CreateSubFolderEx("Quarantine", ""));
				PP_Folder other = component.GetFolder(component.ParentFolder.CreateSubFolderEx("Infected", ""));
				// The form is built directly on the source folder. Its tree holds two items and
				// starts on the source.
				frmMoveToFolder frm = new frmMoveToFolder(source, true);
				var tree = (Xceed.SmartUI.Controls.TreeView.SmartTreeView)TestEnv.Field(frm, "treeviewItems");
				int shown = 0;
				env.Answer = f =>
				{
					if (f != frm) return false;
					// On the first showing, shown is 0, so OK is clicked with the source still
					// selected and is refused. On the second showing, item 1 is picked before OK.
					if (shown++ > 0) tree.SelectedItem = tree.Items[1];
					return TestEnv.Click(f, "btnOK");
				};
				Assert.Equal(2, tree.Items.Count);
				Assert.Same(source, tree.SelectedItem.Tag);
				Assert.Equal(DialogResult.OK, frm.ShowDialog());
				Assert.True(env.SawDialog(ResourceUtils.GetString("FRM_MOVETOFOLDER_VALIDATION_SOURCEANDDESTINATIONSAME")));
				Assert.Same(other, frm.DestinationFolder);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void DeleteFolderRemovesRowAndNode()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), Dll);
				PP_Folder sub = component.GetFolder(component.ParentFolder.CreateSubFolderEx("Quarantine", ""));
				// Only the sub-folder's row goes; the parent's row stays.
				Assert.True(sub.DeleteFolder());
				Assert.False(DataUtils.RowExistsInTable(component.Computer.Codebase, "PP4_FOLDERS", "FOLDER_ID=" + sub.FolderID));
				Assert.Empty(Folders(component));
				Assert.True(DataUtils.RowExistsInTable(component.Computer.Codebase, "PP4_FOLDERS", "FOLDER_ID=" + component.ParentFolder.FolderID));
				env.Main.Dispose();
			}
		}

		/// <summary>A wizard step whose check fails with an error.</summary>
		private class FailingStep : BaseUCWizard
		{
			/// <summary>
			/// Keeps the base outputs but forces Next on, so the test can click it and reach the
			/// throwing ValidateData.
			/// </summary>
			public override void Init(out string FormCaption, out string WizardCaption, out System.Drawing.Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
			{
				base.Init(out FormCaption, out WizardCaption, out CaptionImage, out StepIndex, out StepCount, out EnableBack, out EnableNext);
				EnableNext = true;
			}

			public override bool ValidateData(bool ShowMessages)
			{
				throw new InvalidOperationException("step check failed");
			}
		}

		[Fact]
		public void WizardKeepsNextAndCancelUsableAfterStepError()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), Dll);
				int shown = 0;
				bool next = false, cancel = false;
				env.Answer = f =>
				{
					if (!(f is frmWizard)) return false;
					// The first showing clicks Next into the failing check. The handler then runs
					// again, records whether Next and Cancel are enabled, and leaves the wizard
					// unanswered, so NewItemWizard returns false.
					if (++shown == 1) return TestEnv.Click(f, "btnNext");
					next = ((Button)TestEnv.Field(f, "btnNext")).Enabled;
					cancel = ((Button)TestEnv.Field(f, "btnCancel")).Enabled;
					return false;
				};
				Assert.False(component.ParentFolder.NewItemWizard(new FailingStep(), ""));
				Assert.True(env.SawDialog("step check failed"));
				Assert.True(next);
				Assert.True(cancel);
				env.Main.Dispose();
			}
		}
	}
}
