// Namespaces the part's files import but that hold nothing the part calls.
namespace QuariTo.PolicyPatrol.Utils { }
namespace QuariTo.PolicyPatrol.Communication { }
namespace QuariTo.PolicyPatrol.Constants { }
namespace QuariTo.PolicyPatrol.Remoting { }
namespace QuariTo.PolicyPatrol.EmailProcessing { }
namespace QuariTo.PolicyPatrol.Email.Administration.Com { }
namespace QuariTo.PolicyPatrol.Email.Administration.RemoteObjects { }
namespace QuariTo.PolicyPatrol.Email.Administration.Utils.RemoteObjects { }
namespace QuariTo.PolicyPatrol.Email.Administration.UIComponents { }
namespace QuariTo.PolicyPatrol.Email.Administration.Enterprise.RemoteAdmin { }
namespace QuariTo.PolicyPatrol.Email.Administration.Database { }
namespace QuariTo.PolicyPatrol.Email.Administration.Resources.ProductImages { }
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	// Marks a condition/action class of the rules plug-in (ucCondRecipientInDB).
	[System.AttributeUsage(System.AttributeTargets.Class)]
	public class RuleClassAttribute : System.Attribute { }
}
