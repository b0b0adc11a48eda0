/*
 * Defines a rule action whose constructor fixes its flags, rule and license types, constants and
 * localized texts, while its dialog is built on first request and then reused.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActCompress : BaseAction 
	{
		/// <summary>
		/// Creates a new instance of the Compress class and initializes its properties
		/// with some default values.
		/// </summary>
		public ActCompress()
		{
			Primary					= false;
			Default					= false;
			// The two rule types are OR-ed together, so the action carries both flags at once.
			RuleType				= Utils.PP_RuleTypeExEnum.CompressionRule | Utils.PP_RuleTypeExEnum.FileRule;
			LicenseType				= Utils.PP_LicenseTypeEnum.Zip | Utils.PP_LicenseTypeEnum.Enterprise;
			MessageSplit			= Utils.PP_MessageSplitEnum.No;
			Category				= Resources.ResourceUtils.GetString( "PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE" );
			Constant				= "ACT_ZIP";
			ConstantNum				= 19;
			Name					= Resources.ResourceUtils.GetString( "PP4_RULES_ACTIONS_COMPRESSFILES_NAME" );
			Desc					= Resources.ResourceUtils.GetString( "PP4_RULES_ACTIONS_COMPRESSFILES_DESC" );
			UnselectedDataDesc		= Resources.ResourceUtils.GetString( "PP4_RULES_ACTIONS_COMPRESSFILES_UNSELECTED_DESC" );
			SelectedDataDesc		= Resources.ResourceUtils.GetString( "PP4_RULES_ACTIONS_COMPRESSFILES_SELECTED_DESC" );
			NeedData				= true;
		}

		public override ucBaseRuleDialog RuleDialog 
		{
			get 
			{
				// Creates the editor bound to this action only once; later reads return the same
				// cached instance.
				if ( g_rulepad == null )
					g_rulepad = new Administration.Components.ucActCompress( this );
				return g_rulepad;
			}
			set 
			{
				// Assignment is handed to the base property rather than writing g_rulepad here.
				base.RuleDialog = value;
			}
		}

	}
}
