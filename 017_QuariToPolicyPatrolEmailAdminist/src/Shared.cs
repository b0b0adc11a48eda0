// ucStep1 imports this namespace but uses nothing from it.
namespace QuariTo.PolicyPatrol.Email.Administration.Shared { }
