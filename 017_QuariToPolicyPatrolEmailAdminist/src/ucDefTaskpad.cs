using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>The component's own node: the filter list of its root folder.</summary>
	public class ucDefTaskpad : ucItemListTaskpad
	{
		public ucDefTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler) : base(StatusbarEventHandler, new ucDefTasklist(StatusbarEventHandler)) { }
	}
}
