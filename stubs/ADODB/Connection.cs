// Stand-in for ADODB (Microsoft ActiveX Data Objects): a Connection opens the database that its connection
// string names (Initial Catalog / Database, else the Data Source file name) as the SQLite file <name>.sqlite
// in the folder $ADODB_DATA (default data/ under the current folder), made from <name>.sql there when missing.
// SQL Server forms that SQLite lacks (CONVERT(type, ..), GETDATE(), TOP n, N'..') are rewritten or registered.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace ADODB
{
	public class Error
	{
		public int Number { get; internal set; }
		public string Description { get; internal set; }
	}

	public class _Connection
	{
		internal SqliteConnection Conn;
		public List<Error> Errors { get; } = new List<Error>();

		static _Connection()
		{
			SqliteFunction.RegisterFunction(typeof(GetDate));
			SqliteFunction.RegisterFunction(typeof(SqlConvert));
		}

		public void Open(string ConnectionString, string UserID, string Password, int Options)
		{
			Try(() =>
			{
				DbConnectionStringBuilder b = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
				object name;
				if (!b.TryGetValue("Initial Catalog", out name) && !b.TryGetValue("Database", out name) && !b.TryGetValue("Data Source", out name))
					throw new Exception("The connection string names no database");
				string db = Path.GetFileNameWithoutExtension(name.ToString().Replace('\\', '/'));
				string dir = Environment.GetEnvironmentVariable("ADODB_DATA") ?? "data";
				string file = Path.Combine(dir, db + ".sqlite"), schema = Path.Combine(dir, db + ".sql");
				bool create = !File.Exists(file);
				if (create && !File.Exists(schema))
					throw new Exception("Cannot open database \"" + db + "\" (no " + file + ")");
				Conn = new SqliteConnection("Data Source=" + file + ";Default Timeout=30");
				Conn.Open();
				if (create)
					using (SqliteCommand c = new SqliteCommand(File.ReadAllText(schema), Conn))
						c.ExecuteNonQuery();
				return 0;
			});
		}

		public int State { get { return (int)(Conn != null ? ObjectStateEnum.adStateOpen : ObjectStateEnum.adStateClosed); } }

		// As in ADO, closing a connection that is not open fails.
		public void Close()
		{
			if (Conn == null)
				throw new Exception("Operation is not allowed when the object is closed.");
			Conn.Close();
			Conn = null;
		}

		internal T Try<T>(Func<T> f)
		{
			Errors.Clear();
			try { return f(); }
			catch (Exception e)
			{
				Errors.Add(new Error { Number = e.HResult, Description = e.Message });
				throw;
			}
		}

		internal SqliteCommand Command(string sql, int timeout)
		{
			if (Conn == null)
				throw new Exception("The connection is closed");
			sql = Regex.Replace(sql, @"\bCONVERT\s*\(\s*(\w+)\s*,", "CONVERT('$1',", RegexOptions.IgnoreCase);
			sql = Regex.Replace(sql, @"(?<![\w'])N'", "'");
			Match m = Regex.Match(sql, @"(?<=\bSELECT\s+(DISTINCT\s+)?)TOP\s+\(?(\d+)\)?\s+", RegexOptions.IgnoreCase);
			if (m.Success)
				sql = sql.Remove(m.Index, m.Length).TrimEnd(' ', ';', '\r', '\n') + " LIMIT " + m.Groups[2].Value;
			return new SqliteCommand(sql, Conn) { CommandTimeout = timeout };
		}
	}

	public class Connection : _Connection { }

	[SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
	class GetDate : SqliteFunction
	{
		public override object Invoke(object[] args) { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); }
	}

	// CONVERT('DATETIME', text, style): dates become yyyy-MM-dd HH:mm:ss text, as dates are stored; other types pass.
	[SqliteFunction(Name = "CONVERT", Arguments = -1, FuncType = FunctionType.Scalar)]
	class SqlConvert : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			if (!args[0].ToString().StartsWith("DATE", StringComparison.OrdinalIgnoreCase) || args[1] is DBNull)
				return args[1];
			return DateTime.Parse(args[1].ToString(), CultureInfo.InvariantCulture).ToString("yyyy-MM-dd HH:mm:ss");
		}
	}
}
