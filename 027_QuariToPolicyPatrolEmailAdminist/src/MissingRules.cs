/*
 * Defines two base classes that fill a rule condition or action from a resource key, category,
 * constant and number. Small subclasses each pass fixed values and build their editor on first
 * request. Every one applies to general, content and file rules under an Enterprise licence. An
 * enum of search types closes the file.
 */
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	// Conditions and actions ComponentDescriptor registers whose classes are missing, each with its
	// editor; those that take no data use ucCondSubjectEmpty.
	public class RuleCondition : BaseCondition
	{
		/// <summary>
		/// NeedsData is stored as NeedData; the name, description and both data descriptions are
		/// read from resources here, once per instance.
		/// </summary>
		public RuleCondition(string Key, string Category, string Constant, int Number, bool NeedsData)
		{
			RuleType = PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
			LicenseType = PP_LicenseTypeEnum.Enterprise;
			this.Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_" + Category);
			// Condition and exception get separate constants from one stem: MSGSIZE gives
			// COND_MSGSIZE and EX_MSGSIZE.
			CondConstant = "COND_" + Constant;
			ExceptConstant = "EX_" + Constant;
			CondConstantNum = Number;
			// Exception numbers sit 100 above the condition's, so CondMsgSize's 10 gives 110 and
			// CondMsgTagSpam's 63 gives 163.
			ExceptConstantNum = Number + 100;
			// Key builds all four resource names, such as PP4_RULES_CONDITIONS_MSGISOFSIZE_NAME;
			// Key and Constant may differ.
			Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_" + Key + "_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_" + Key + "_DESC");
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_" + Key + "_UNSELECTED_DESC");
			SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_" + Key + "_SELECTED_DESC");
			NeedData = NeedsData;
		}
	}

	public class RuleAction : BaseAction
	{
		public RuleAction(string Key, string Category, string Constant, int Number, bool NeedsData)
		{
			RuleType = PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
			LicenseType = PP_LicenseTypeEnum.Enterprise;
			// MessageSplit is fixed to No for every action built here.
			MessageSplit = PP_MessageSplitEnum.No;
			this.Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_" + Category);
			this.Constant = "ACT_" + Constant;
			// Action numbers are a separate series from condition numbers: 12 is both CondReadReq
			// and ActAddXHeader.
			ConstantNum = Number;
			Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_" + Key + "_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_" + Key + "_DESC");
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_" + Key + "_UNSELECTED_DESC");
			SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_" + Key + "_SELECTED_DESC");
			NeedData = NeedsData;
		}
	}

	public class CondMsgSize : RuleCondition
	{
		public CondMsgSize() : base("MSGISOFSIZE", "GENERAL", "MSGSIZE", 10, true) {}
		/// <summary>
		/// The editor is created once and kept in g_rulepad; the setter goes straight to the base
		/// property.
		/// </summary>
		public override ucBaseRuleDialog RuleDialog { get { if (g_rulepad == null) g_rulepad = new ucCondMsgSize(this); return g_rulepad; } set { base.RuleDialog = value; } }
	}

	public class CondMsgFormat : RuleCondition
	{
		public CondMsgFormat() : base("MSGFORMAT", "GENERAL", "MSGFORMAT", 11, true) {}
		public override ucBaseRuleDialog RuleDialog { get { if (g_rulepad == null) g_rulepad = new ucCondMsgFormat(this); return g_rulepad; } set { base.RuleDialog = value; } }
	}

	public class CondReadReq : RuleCondition
	{
		public CondReadReq() : base("READREQ", "HEADERS", "READREQ", 12, false) {}
		/// <summary>
		/// Takes no data (NeedsData false), as do CondDelivReq and CondMsgTagSpam.
		/// </summary>
		public override ucBaseRuleDialog RuleDialog { get { if (g_rulepad == null) g_rulepad = new ucCondSubjectEmpty(this); return g_rulepad; } set { base.RuleDialog = value; } }
	}

	public class CondDelivReq : RuleCondition
	{
		public CondDelivReq() : base("DELIVREQ", "HEADERS", "DELIVREQ", 13, false) {}
		public override ucBaseRuleDialog RuleDialog { get { if (g_rulepad == null) g_rulepad = new ucCondSubjectEmpty(this); return g_rulepad; } set { base.RuleDialog = value; } }
	}

	public class CondMsgTagSpam : RuleCondition
	{
		public CondMsgTagSpam() : base("MSGTAGSPAM", "HEADERS", "MSGTAGSPAM", 63, false) {}
		public override ucBaseRuleDialog RuleDialog { get { if (g_rulepad == null) g_rulepad = new ucCondSubjectEmpty(this); return g_rulepad; } set { base.RuleDialog = value; } }
	}

	public class CondFileWordInFilter : RuleCondition
	{
		/// <summary>
		/// Resource keys use FILEWORDPHRASE while the constants are COND_FILEWORD and EX_FILEWORD.
		/// </summary>
		public CondFileWordInFilter() : base("FILEWORDPHRASE", "FILE", "FILEWORD", 54, true) {}
		public override ucBaseRuleDialog RuleDialog { get { if (g_rulepad == null) g_rulepad = new ucCondFileWordInFilter(this); return g_rulepad; } set { base.RuleDialog = value; } }
	}

	public class ActAddXHeader : RuleAction
	{
		/// <summary>
		/// Gives ACT_XHEADER, number 12, with resource keys under PP4_RULES_ACTIONS_ADDXHEADER_.
		/// </summary>
		public ActAddXHeader() : base("ADDXHEADER", "MODIFYMESSAGE", "XHEADER", 12, true) {}
		public override ucBaseRuleDialog RuleDialog { get { if (g_rulepad == null) g_rulepad = new ucActAddXHeader(this); return g_rulepad; } set { base.RuleDialog = value; } }
	}

	public class ActAddvCard : RuleAction
	{
		public ActAddvCard() : base("ADDVCARD", "MODIFYMESSAGE", "VCARD", 16, true) {}
		public override ucBaseRuleDialog RuleDialog { get { if (g_rulepad == null) g_rulepad = new ucActAddvCard(this); return g_rulepad; } set { base.RuleDialog = value; } }
	}

	public class ActAddToBayesian : RuleAction
	{
		/// <summary>
		/// Gives ACT_BAYES, number 44, under category OTHER.
		/// </summary>
		public ActAddToBayesian() : base("ADDTOBAYESIAN", "OTHER", "BAYES", 44, true) {}
		public override ucBaseRuleDialog RuleDialog { get { if (g_rulepad == null) g_rulepad = new ucActAddToBayesian(this); return g_rulepad; } set { base.RuleDialog = value; } }
	}

	/// <summary>
	/// Each value is given explicitly; no member has 4, and DOMAIN is 5.
	/// </summary>
	public enum RED_PPSearchType { USER = 0, GROUP = 1, CONTACT = 2, PUBFOLDER = 3, DOMAIN = 5 }
}
