// Namespaces the part's files import but that hold nothing the part calls.
namespace PP4_RemoteObjects { }
namespace QuariTo.PolicyPatrol.Utility { }
namespace QuariTo.PolicyPatrol.Email.Administration.RemoteObjects { }
namespace QuariTo.PolicyPatrol.Email.Administration.Utils.DataAccess { }
namespace QuariTo.PolicyPatrol.Email.Administration.Structures { }
namespace QuariTo.PolicyPatrol.Email.Administration.Objects { }
namespace QuariTo.PolicyPatrol.Email.Administration.Tools { }
namespace QuariTo.PolicyPatrol.Email.Administration.Controls { }
namespace QuariTo.PolicyPatrol.Email.Administration.Forms { }
