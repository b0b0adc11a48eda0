using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ComponentDescriptor
	{
		/// <summary>The constructor PP_Computer.LoadComponents calls; identity and licence flag are set in ComponentDescriptor.cs.</summary>
		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
		}
	}
}
