using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	/// <summary>
	/// Zusammenfassung für ReportUtils.
	/// </summary>
	public class ReportUtils
	{
		/// <summary>
		/// The class has no members; this constructor does nothing.
		/// </summary>
		public ReportUtils()
		{
		}
	}
}
