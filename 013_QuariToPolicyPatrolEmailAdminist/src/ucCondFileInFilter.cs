// Missing editor of CondFileInFilter (HelpUtils names it); only the constructor its caller uses.
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucCondFileInFilter : ucBaseRuleDialog
	{
		public ucCondFileInFilter(CondFileInFilter Condition)
		{
			Name = "ucCondFileInFilter";
		}
	}
}
