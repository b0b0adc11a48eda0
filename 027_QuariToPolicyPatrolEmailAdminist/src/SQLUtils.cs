/*
 * Uses ADODB to test database settings. CheckSQLConnection only opens and closes a connection.
 * SQLQueryTest also opens a forward-only, read-only recordset for the query and closes it without
 * reading any rows. Both return false and place the exception message in ErrorMessage on failure.
 * Their finally blocks close whatever is still open and ignore errors from Close.
 */
using System;

using QuariTo.PolicyPatrol.Communication;
using QuariTo.PolicyPatrol.Constants;
using QuariTo.PolicyPatrol.Utils;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class SQLUtils
	{
		public static bool CheckSQLConnection(string ConnectionString, out string ErrorMessage)
		{
			ErrorMessage = "";

			ADODB._Connection conn = null;

			try
			{
				conn = new ADODB.Connection();
				// The user id and password are passed as empty strings, so any credentials must be
				// in the connection string itself.
				conn.Open(ConnectionString, "" , "", 0);

				conn.Close();
				// After a normal close the reference is cleared, so the finally block does not
				// close the connection a second time.
				conn = null;
			}
			catch (System.Exception Ex)
			{
				ErrorMessage = Ex.Message;
				// Returning here still runs the finally block, which closes a connection that
				// opened before the failure.
				return false;
			}
			finally
			{
				if (conn != null)
				{
					try
					{
						conn.Close();
					}
					catch
					{
					}
				}
				conn = null;
			}

			return true;
		}

		public static bool SQLQueryTest(string ConnectionString, string Query, out string ErrorMessage)
		{
			ErrorMessage = "";

			bool retval = false;

			ADODB._Connection conn = null;
			ADODB._Recordset rs = null;

			try
			{
				conn = new ADODB.Connection();
				conn.Open(ConnectionString, "" , "", 0);

				rs = new ADODB.Recordset();
				// Opening the recordset is enough to make the provider run the query; a syntax or
				// object error surfaces here as an exception.
				rs.Open(Query, conn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly, 0);
				rs.Close();
				rs = null;

				conn.Close();
				conn = null;

				retval = true;
			}
			catch (System.Exception Ex)
			{
				ErrorMessage = Ex.Message;
				return false;
			}
			finally
			{
				if (rs  != null)
				{
					try
					{
						rs.Close();
					}
					catch
					{
					}
				}

				rs  = null;

				if (conn != null)
				{
					try
					{
						conn.Close();
					}
					catch
					{
					}
				}

				conn = null;
			}
			// retval becomes true only after both the recordset and the connection have closed
			// without error.
			return retval;
		}
	}
}
