using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Folder lists of DNSBL, SURBL, IP rule and SPF folders. Their list code is not in the tree; only
	/// the constructor ComponentDescriptor.GetDefaultTasklist calls is here.
	/// </summary>
	public class ucDNSBLTasklist : ucBaseTasklist
	{
		public ucDNSBLTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler) { StatusBarEvent = StatusbarEventHandler; }
	}

	public class ucSURBLTasklist : ucBaseTasklist
	{
		public ucSURBLTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler) { StatusBarEvent = StatusbarEventHandler; }
	}

	public class ucIPTasklist : ucBaseTasklist
	{
		public ucIPTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler) { StatusBarEvent = StatusbarEventHandler; }
	}

	public class ucSPFTasklist : ucBaseTasklist
	{
		public ucSPFTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler) { StatusBarEvent = StatusbarEventHandler; }
	}
}
