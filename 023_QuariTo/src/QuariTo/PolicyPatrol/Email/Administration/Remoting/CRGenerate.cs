using System;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	/// <summary>
	/// Scheduled report output. No report renderer exists on this machine, so no report is made.
	/// </summary>
	public class CRGenerate
	{
		// On success Message is the output file, else the error.
		public static bool GenerateReport(string ReportName, string ReportFile, string ConnectionString, DateTime StartDate, DateTime EndDate, out string Message)
		{
			Message = "Report '" + ReportName + "' not generated: no report renderer available";
			LogUtils.LogToFile(Message);
			return false;
		}
	}
}
