using System;
using System.IO;
using System.Reflection;
using Xunit;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>Rule actions/conditions of 013 (PP4_Compression), 014 (PP4_Disclaimers) and 026 (PP4_RuleParent) through their editors.</summary>
	public class RuleEditorsTests
	{
		private static object Create(string file, string type)
		{
			return Assembly.LoadFrom(Path.Combine(TestEnv.Bin, file)).GetType("QuariTo.PolicyPatrol.Email.Administration.Components." + type).GetConstructor(Type.EmptyTypes).Invoke(null);
		}

		[Fact]
		public void CompressEditorRewritesEachFileOptions()
		{
			using (new TestEnv())
			{
				BaseAction act = (BaseAction)Create("PP4_Compression.DLL", "ActCompress");
				Assert.True(act.UpdateActionData(null, "Ex.zip|M|D|Ppw"));
				Assert.Equal("E|M|D|Ppw", act.ActionData);
				Assert.True(act.HasData);
			}
		}

		[Fact]
		public void DisclaimerEditorNamesTemplateFromDatabase()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Folder folder = env.Plugin(env.ConnectBehindGate(), "PP4_AntiVirus.DLL").ParentFolder;
				env.Plugin(folder.Component.Computer, "PP4_Templates.DLL");
				Data4 d = new Data4(folder.Component.Computer.Codebase, "PP4_TEMPLATES");
				d.appendStart();
				d.blank();
				new Field4(d, "TMPL_ID").assignInt(7);
				new Field4(d, "NAME").assign("Legal\0");
				d.append();
				d.close();
				BaseAction act = (BaseAction)Create("PP4_Disclaimers.DLL", "ActAddDisclaimer");
				act.UpdateActionData(folder, "D7|P2|F1|Alegal.htm");
				Assert.Equal("D7|P2|F1|Alegal.htm", act.ActionData);
				Assert.Equal("Legal", act.ActionDataDesc.Trim());
			}
		}

		[Fact]
		public void FileExistsExceptionKeepsInlineChoices()
		{
			using (new TestEnv())
			{
				BaseCondition cond = (BaseCondition)Create("PP4_RuleParent.DLL", "CondFileExists");
				cond.UpdateConditionData(null, true, "IN");
				Assert.Equal("NI", cond.ExceptData);
				Assert.Equal("non-inline attachments,inline attachments", cond.ExceptDataDesc);
				cond.UpdateConditionData(null, false, "");
				Assert.True(cond.CondSelected);
				Assert.False(cond.CondHasData);
			}
		}
	}
}
