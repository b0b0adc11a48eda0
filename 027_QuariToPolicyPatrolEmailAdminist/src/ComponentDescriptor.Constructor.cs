using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ComponentDescriptor
	{
		/// <summary>
		/// The constructor PP_Computer.LoadComponents calls. The component counts as licensed with a
		/// valid licence of the rule family's types (rules, disclaimers, compression), as its parent
		/// PP4_RuleParent.
		/// </summary>
		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			g_filename = "PP4_Rules.DLL";
			g_name = ResourceUtils.GetString("PP4_RULES_TASKPAD_LBLCAPTION");
			g_desc = ResourceUtils.GetString("PP4_RULES_TASKPAD_LBLDESC");
			g_version = "4.0";
			g_copyright = "Copyright © 2000-2017 QuariTo, LLC";
			g_type = "RULES";
			g_createfolder = true;
			g_licenseisvalid = Computer.HasValidLicense && (Computer.LicenseType & (PP_LicenseTypeEnum.Enterprise | PP_LicenseTypeEnum.Disclaimers | PP_LicenseTypeEnum.Zip)) != 0;
		}

		/// <summary>The rule tables, which the rules of every part of the rule family are stored in.</summary>
		public override bool CreateTableStructure(CodeBase.Code4 cb)
		{
			return DataTables.CreateTable(cb, "PP4_RULES", "TAG_PK", "RULE_ID N10", "TYPE N2", "NAME W200", "DESC W400", "RULE_DESC W4000", "ENABLE N1", "GLOBAL N1",
					"HAS_EXLUDE N1", "PROTCOL N1", "INT_SENT N1", "INT_REC N1", "EXT_SENT N1", "EXT_REC N1", "HAS_COND N1", "COND_AND N1", "HAS_EXCEPT N1",
					"EXCEPT_AND N1", "HAS_SCH N1", "SCH_ID N10", "PRI_ACT N10", "ACT_DATA W2000", "HAS_SECACT N1", "PROC_NEXT N1", "ORDER_ID N10",
					"SPLIT_MSG N1", "FOLDER_ID N10", "C_DATE C15", "C_USER W100", "LM_DATE C15", "LM_USER W100")
				&& DataTables.CreateTable(cb, "PP4_RULE_USERS", null, "RULE_ID N10", "USER_ID N10", "USER_TYPE N2", "USER_PATH W400")
				&& DataTables.CreateTable(cb, "PP4_RULE_EXCLUDE", null, "RULE_ID N10", "USER_ID N10", "USER_TYPE N2", "USER_PATH W400")
				&& DataTables.CreateTable(cb, "PP4_RULE_CONDITIONS", null, "RULE_ID N10", "IS_EXCEPT N1", "COND N10", "COND_DATA W2000")
				&& DataTables.CreateTable(cb, "PP4_RULE_ACTIONS", null, "RULE_ID N10", "ORDER_ID N10", "ACT N10", "ACT_DATA W2000");
		}
	}
}
