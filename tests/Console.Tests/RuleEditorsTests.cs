using System;
using System.Windows.Forms;
using Xunit;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>
	/// The rule family's descriptors (026 PP4_RuleParent, 013 PP4_Compression, 014 PP4_Disclaimers) as the console loads them
	/// behind the licence gate, and the editors of their conditions and actions and of 027's items written anew, each reached
	/// through the computer's own lists as a rule's properties reach them.
	/// </summary>
	public class RuleEditorsTests
	{
		private static PP_Folder Rules(TestEnv env, PP_LicenseTypeEnum type = PP_LicenseTypeEnum.Enterprise)
		{
			return env.Plugin(env.ConnectBehindGate(type), "PP4_Rules.DLL").ParentFolder;
		}

		/// <summary>Rows of the given fields' ("NAME Type") values appended to a table.</summary>
		private static void Rows(Code4 cb, string name, string[] fields, params object[][] rows)
		{
			Data4 d = new Data4(cb, name);
			foreach (object[] row in rows)
			{
				d.appendStart(0); d.blank();
				for (int i = 0; i < fields.Length; i++)
				{
					Field4 f = new Field4(d, fields[i].Split(' ')[0]);
					if (row[i] is int) f.assignInt((int)row[i]); else f.assignUnicode((string)row[i]);
				}
				d.append();
			}
			d.close();
		}

		/// <summary>Which parts load and which items the wizard may offer, by licence type; Rules sits under PP4_RuleParent.</summary>
		[Fact]
		public void RuleFamilyLoadsByLicenceTypeAndRegistersItsItems()
		{
			foreach (PP_LicenseTypeEnum type in new[] { PP_LicenseTypeEnum.Enterprise, PP_LicenseTypeEnum.Disclaimers, PP_LicenseTypeEnum.Zip, PP_LicenseTypeEnum.AntiSpam })
				using (TestEnv env = new TestEnv())
				{
					PP_Computer c = env.ConnectBehindGate(type);
					bool rules = type != PP_LicenseTypeEnum.AntiSpam;
					Assert.Equal(rules, c.FindComponent("PP4_RuleParent.DLL") != null);
					Assert.Equal(rules, c.FindComponent("PP4_Rules.DLL") != null);
					Assert.Equal(type == PP_LicenseTypeEnum.Enterprise || type == PP_LicenseTypeEnum.Zip, c.FindComponent("PP4_Compression.DLL") != null);
					Assert.Equal(type == PP_LicenseTypeEnum.Enterprise || type == PP_LicenseTypeEnum.Disclaimers, c.FindComponent("PP4_Disclaimers.DLL") != null);
					Assert.Equal(rules, c.FindCondition("COND_SENDERFLT") != null);
					Assert.Equal(c.FindComponent("PP4_Compression.DLL") != null, c.FindAction("ACT_ZIP") != null && c.FindCondition("COND_FILEFLT") != null);
					Assert.Equal(c.FindComponent("PP4_Disclaimers.DLL") != null, c.FindAction("ACT_DISC") != null && c.FindAction("ACT_BCC") != null);
					if (type == PP_LicenseTypeEnum.Enterprise)
					{
						PP_Component parent = env.Plugin(c, "PP4_RuleParent.DLL");
						Assert.Same(parent, env.Plugin(c, "PP4_Rules.DLL").ParentComponent);
						Assert.Null(c.FindComponent("PP4_Compression.DLL").ParentFolder);
						Assert.Null(c.FindComponent("PP4_Disclaimers.DLL").ParentFolder);
						foreach (string a in new[] { "ACT_ZIP", "ACT_DISC", "ACT_BCC" })
							Assert.True((c.FindAction(a).LicenseType & type) != 0 && (c.FindAction(a).RuleType & PP_RuleTypeExEnum.FileRule) != 0);
					}
					env.Main.Dispose();
				}
		}

		[Fact]
		public void CompressEditorRewritesEachFileOptions()
		{
			using (TestEnv env = new TestEnv())
			{
				BaseAction act = Rules(env).Component.Computer.FindAction("ACT_ZIP");
				Assert.True(act.UpdateActionData(null, "Ex.zip|M|D|Ppw"));
				Assert.Equal("E|M|D|Ppw", act.ActionData);
				// a password holding the separator is kept whole
				Assert.True(act.UpdateActionData(null, "Oa.zip|N|Pp|Mw"));
				Assert.Equal("Oa.zip|N|Pp|Mw", act.ActionData);
				Assert.True(act.HasData);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void DisclaimerEditorNamesTemplateFromDatabase()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Folder folder = Rules(env);
				env.Plugin(folder.Component.Computer, "PP4_Templates.DLL");
				Data4 d = new Data4(folder.Component.Computer.Codebase, "PP4_TEMPLATES");
				d.appendStart();
				d.blank();
				new Field4(d, "TMPL_ID").assignInt(7);
				new Field4(d, "NAME").assign("Legal\0");
				d.append();
				d.close();
				BaseAction act = folder.Component.Computer.FindAction("ACT_DISC");
				act.UpdateActionData(folder, "D7|P2|F1|Alegal.htm");
				Assert.Equal("D7|P2|F1|Alegal.htm", act.ActionData);
				Assert.Equal("Legal", act.ActionDataDesc.Trim());
				env.Main.Dispose();
			}
		}

		[Fact]
		public void FileExistsExceptionKeepsInlineChoices()
		{
			using (TestEnv env = new TestEnv())
			{
				BaseCondition cond = Rules(env).Component.Computer.FindCondition("COND_FILEEXIST");
				cond.UpdateConditionData(null, true, "IN");
				Assert.Equal("NI", cond.ExceptData);
				Assert.Equal("non-inline attachments,inline attachments", cond.ExceptDataDesc);
				cond.UpdateConditionData(null, false, "");
				Assert.True(cond.CondSelected);
				Assert.False(cond.CondHasData);
				env.Main.Dispose();
			}
		}

		/// <summary>Sender, recipient (026) and attachment (013) in filter keep the filter ids and show their names; none is refused.</summary>
		[Fact]
		public void InFilterEditorsKeepFilterIdsAndNames()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Folder folder = Rules(env);
				env.Plugin(folder.Component.Computer, "PP4_Filters.DLL");
				Rows(folder.Component.Computer.Codebase, "PP4_FILTERS", new[] { "FLT_ID N10", "NAME W100" }, new object[] { 4, "Sales" }, new object[] { 9, "Staff" });
				foreach (string constant in new[] { "COND_SENDERFLT", "COND_RCPTFLT", "COND_FILEFLT" })
				{
					BaseCondition cond = folder.Component.Computer.FindCondition(constant);
					Assert.True(cond.UpdateConditionData(folder, false, "4|9"));
					Assert.Equal("4|9", cond.ConditionData);
					Assert.Equal("Sales,Staff", cond.ConditionDataDesc);
					cond.UpdateConditionData(folder, true, "");
					Assert.True(cond.ExceptSelected);
					Assert.False(cond.ExceptHasData);
				}
				env.Main.Dispose();
			}
		}

		/// <summary>Message format, vCard and the no-data conditions written anew in 027 keep their data on reopening; an empty
		/// vCard is refused.</summary>
		[Fact]
		public void ItemsWrittenAnewKeepTheirData()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Folder folder = Rules(env);
				BaseCondition format = folder.Component.Computer.FindCondition("COND_MSGFORMAT");
				Assert.True(format.UpdateConditionData(folder, false, "HR"));
				Assert.Equal("HR", format.ConditionData);
				Assert.Equal("HTML,rich text", format.ConditionDataDesc);
				foreach (string constant in new[] { "COND_READREQ", "COND_DELIVREQ" })
					Assert.True(folder.Component.Computer.FindCondition(constant).UpdateConditionData(folder, false, ""));
				BaseAction vcard = folder.Component.Computer.FindAction("ACT_VCARD");
				vcard.UpdateActionData(folder, "/srv/cards/office.vcf");
				Assert.Equal("/srv/cards/office.vcf", vcard.ActionData);
				Assert.Equal("office.vcf", vcard.ActionDataDesc);
				vcard.UpdateActionData(folder, "");
				Assert.True(vcard.Selected);
				Assert.False(vcard.HasData);
				env.Main.Dispose();
			}
		}

		/// <summary>The custom delivery report lists the status codes of the string table and keeps a chosen code's template.</summary>
		[Fact]
		public void CustomDsnEditorListsStatusCodesAndKeepsChoice()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Folder folder = Rules(env);
				BaseAction dsn = folder.Component.Computer.FindAction("ACT_DSN");
				Assert.Equal(6, Codes(dsn.RuleDialog));
				dsn.UpdateActionData(folder, "HTML|5.1.1,3");
				Assert.Equal("HTML|5.1.1,3", dsn.ActionData);
				env.Main.Dispose();
			}
		}

		/// <summary>The Message size editor, one control re-added to each new options dialog, keeps its size over five
		/// openings in one session and gives the value typed the fifth time.</summary>
		[Fact]
		public void MessageSizeEditorKeepsItsSizeWhenReopened()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Folder folder = Rules(env);
				BaseCondition size = folder.Component.Computer.FindCondition("COND_MSGSIZE");
				System.Collections.Generic.List<int> widths = new System.Collections.Generic.List<int>();
				for (int i = 1; i <= 5; i++)
				{
					env.Answer = f =>
					{
						if (!(f is frmRuleOptionsDialog)) return false;
						widths.Add(((Control)TestEnv.Field(size.RuleDialog, "lblFileSize")).Width);
						((NumericUpDown)TestEnv.Field(size.RuleDialog, "txtSize1")).Value = i;
						return TestEnv.Click(f, "btnOK");
					};
					frmRuleOptionsDialog frm = new frmRuleOptionsDialog(folder, size, size.ConditionData);
					Assert.Equal(DialogResult.OK, frm.ShowDialog());
					size.ConditionData = frm.Data;
				}
				Assert.All(widths, w => Assert.Equal(widths[0], w));
				Assert.EndsWith("5", size.ConditionData);
				env.Main.Dispose();
			}
		}

		private static int Codes(Control c)
		{
			int n = c is CheckBox && c.Tag is string ? 1 : 0;
			foreach (Control child in c.Controls) n += Codes(child);
			return n;
		}
	}
}
