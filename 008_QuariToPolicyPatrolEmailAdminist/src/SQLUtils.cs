/*
 * Answers whether an SQL Server can be reached with given credentials, whether its PP database
 * exists, and creates that database; as written, each method returns a fixed result.
 */
using System.Data.SqlClient;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public class SQLUtils
    {
        public static bool CheckSQLConnection(string ComputerName, string Username, string Password, out string ErrorMessage)
        {
            ErrorMessage = "";
            return true;
        }

        public static bool SQLPPDatabaseExists(string ComputerName, string Username, string Password)
        {
            // Always reports that the database is absent, whatever the computer name or
            // credentials.
            return false;
        }

        public static bool CreateSQLPPDatabase(string ComputerName, string Username, string Password, out string ErrorMessage)
        {
            ErrorMessage = "";
            return true;
        }
    }
}
