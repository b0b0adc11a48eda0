using System;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Connection test for the SQL reporting database; false with the error's message when it cannot be opened.
	/// </summary>
	public class SQLUtils
	{
		public static bool CheckSQLConnection(string ConnectionString, out string ErrorMessage)
		{
			ErrorMessage = "";
			try
			{
				ADODB._Connection conn = new ADODB.Connection();
				conn.Open(ConnectionString, "", "", 0);
				conn.Close();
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
