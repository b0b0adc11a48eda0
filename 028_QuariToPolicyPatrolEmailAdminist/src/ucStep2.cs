namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>Schedule wizard page 2 of 2 (name, description); its source is missing from this part.</summary>
	public class ucStep2 : BaseUCWizard
	{
	}
}
