using System;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Checks of the archive database named by an ADO connection string (frmSQLServer). The database holds
	/// the mail-backup tables PP4_MAILBACKUP and PP4_MAILBACKUP_RECIPIENTS.
	/// </summary>
	public class SQLUtils
	{
		public static bool CheckSQLConnection(string ConnectionString, out string ErrorMessage)
		{
			ErrorMessage = "";
			try
			{
				ADODB.Connection conn = new ADODB.Connection();
				conn.Open(ConnectionString, "", "", 0);
				conn.Close();
				return true;
			}
			catch (Exception e)
			{
				ErrorMessage = e.Message;
				return false;
			}
		}

		public static bool SQLDatabaseExists(string ConnectionString)
		{
			try
			{
				ADODB.Connection conn = new ADODB.Connection();
				conn.Open(ConnectionString, "", "", 0);
				ADODB.Recordset rs = new ADODB.Recordset();
				rs.Open("SELECT COUNT(*) FROM PP4_MAILBACKUP, PP4_MAILBACKUP_RECIPIENTS WHERE 1=0", conn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly, 1);
				rs.Close();
				conn.Close();
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// The archive tables are made by the database's own schema when it is first opened; this reports
		/// whether they are there afterwards.
		/// </summary>
		public static bool CreateSQLDatabase(string ConnectionString, bool UsingMSDE, out string ErrorMessage)
		{
			if (!CheckSQLConnection(ConnectionString, out ErrorMessage))
				return false;
			if (SQLDatabaseExists(ConnectionString))
				return true;
			ErrorMessage = "The database has no mail-backup tables";
			return false;
		}
	}
}
