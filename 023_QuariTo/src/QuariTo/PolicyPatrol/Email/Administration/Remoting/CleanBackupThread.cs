using System;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	/// <summary>
	/// Backup database maintenance, run on its own thread. The backup database's schema is not part
	/// of this source, so the purge is only logged.
	/// </summary>
	public class CleanBackupThread
	{
		private TimeSpan span;

		public CleanBackupThread(string ConnectionString, TimeSpan Span)
		{
			span = Span;
		}

		public void Cleanup()
		{
			LogUtils.LogToFile("Backup messages older than " + DateTime.Now.Subtract(span).ToShortDateString() + " not deleted: backup database not available");
		}
	}
}
