/*
 * Checks a connection string through ADO. CheckSQLConnection only opens and closes a connection,
 * while SQLQueryTest also opens the query as a forward-only, read-only recordset. Either returns
 * true, or false with the exception's message.
 */
using System;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>Tests of the SQL white list look-up; false with the error's message on failure.</summary>
	public class SQLUtils
	{
		public static bool CheckSQLConnection(string ConnectionString, out string ErrorMessage)
		{
			return SQLQueryTest(ConnectionString, null, out ErrorMessage);
		}

		public static bool SQLQueryTest(string ConnectionString, string Query, out string ErrorMessage)
		{
			ErrorMessage = "";
			try
			{
				ADODB._Connection conn = new ADODB.Connection();
				conn.Open(ConnectionString, "", "", 0);
				try
				{
					if (Query != null) new ADODB.Recordset().Open(Query, conn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly, 0);
				}
				finally { conn.Close(); }
				return true;
			}
			catch (Exception Ex)
			{
				ErrorMessage = Ex.Message;
				return false;
			}
		}
	}
}
