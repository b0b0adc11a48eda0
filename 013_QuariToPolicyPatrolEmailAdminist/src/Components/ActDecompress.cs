/*
 * Defines the decompress-files rule action. The constructor fills in the fixed metadata the base
 * action exposes: it is neither primary nor default, it belongs to compression and file rules, it
 * needs the message split and extra data, and its texts come from resources. Its rule dialog is
 * built on first request and then reused.
 */
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActDecompress : BaseAction
	{
		public ActDecompress()
		{
			Primary=false;
			Default=false;

			RuleType=PP_RuleTypeExEnum.CompressionRule|PP_RuleTypeExEnum.FileRule;

			this.LicenseType=PP_LicenseTypeEnum.Zip|PP_LicenseTypeEnum.Enterprise;
			MessageSplit=PP_MessageSplitEnum.Required;
			Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");//"MODIFY MESSAGE";

			Constant="ACT_UNZIP";
			ConstantNum = 20;
			Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_DECOMPRESSFILES_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_DECOMPRESSFILES_DESC");
			UnselectedDataDesc=ResourceUtils.GetString("PP4_RULES_ACTIONS_DECOMPRESSFILES_UNSELECTED_DESC");
			SelectedDataDesc=ResourceUtils.GetString("PP4_RULES_ACTIONS_DECOMPRESSFILES_SELECTED_DESC");

			NeedData=true;
		}


		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				if (g_rulepad==null)
				{
					// Builds the ucActDecompress editor on the first read and returns that same
					// instance on later reads.
					g_rulepad = new ucActDecompress(this);
				}
				return g_rulepad;
			}
			set
			{
				base.RuleDialog=value;
			}
		}
	}
}
