/*
 * Defines a rule action for adding a recipient to a filter and its settings: not primary or
 * default, usable in general, content and file rules, enterprise-licensed, requiring message
 * split, and needing a data string. Its editor control is created lazily on first read of
 * RuleDialog.
 */
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Com;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
	{
	/// <summary>
	/// Rule component for adding recipient to a filter
	/// </summary>
	
	public class ActAddRecipientFilter : BaseAction
		{
		public ActAddRecipientFilter( ) : base( )
			{
			Primary			= false;
			Default			= false;
			RuleType		= PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
			LicenseType		= PP_LicenseTypeEnum.Enterprise;
			MessageSplit	= PP_MessageSplitEnum.Required;
			
			Category		= ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_FILTERS");
			Constant		= "ACT_RCPFLT";
			ConstantNum		= 41;
			Name			= ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDRECIPIENTTOFILTER_NAME");
			Desc			= ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDRECIPIENTTOFILTER_DESC");
			
			UnselectedDataDesc	= ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDRECIPIENTTOFILTER_UNSELECTED_DESC");
			SelectedDataDesc	= ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDRECIPIENTTOFILTER_SELECTED_DESC");
			
			// The data string this requires is built by ucActAddRecipientFilter.GetData as "E" or
			// "D" followed by a filter ID.
			NeedData			= true;
			}
		
		
		public override ucBaseRuleDialog RuleDialog
			{
			set { base.RuleDialog = value; }
				
			get
				{	
				// Created on first read and kept in g_rulepad, so later reads return the same
				// control.
				if( g_rulepad == null )
					{
					g_rulepad = new ucActAddRecipientFilter( this );
					}
				
				return g_rulepad;
				}
			}
		}
	}
