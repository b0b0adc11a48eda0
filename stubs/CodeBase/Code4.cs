// Stand-in for the CodeBase database library: the session (Code4) resolving table names to files in the
// data folder (env CODEBASE_DATA, default ./data), error codes, and the field/tag lists used to create tables.
using System;
using System.Collections.Generic;
using System.IO;

namespace CodeBase
{
	public class Code4
	{
		public int autoOpen { get; set; }
		public int optimize { get; set; }
		public int compatibility { get; set; }
		public int errOff { get; set; }
		public int errDefaultUnique { get; set; }
		public int accessMode { get; set; }
		public int readOnly { get; set; }
		public int readLock { get; set; }
		public int lockAttempts { get; set; }
		public int lockDelay { get; set; }
		public int lockEnforce { get; set; }
		public int memStartBlock { get; set; }
		public int safety { get; set; }
		public int errorCode { get; set; }
		internal List<Data4> opened = new List<Data4>();

		/// <summary>
		/// Every argument is ignored and only the data folder is made, whereas CodeBase connects to
		/// a database server.
		/// </summary>
		public int connect(string server, string port, string user, string pwd, string protocol)
		{
			try { Directory.CreateDirectory(DataDir()); return 0; }
			catch (Exception) { return errorCode = -60; }
		}

		public int closeAll()
		{
			foreach (Data4 d in opened.ToArray()) d.close();
			return 0;
		}

		public int initUndo() { return 0; }
		public int cod() { return GetHashCode() | 1; }

		static string DataDir()
		{
			string dir = Environment.GetEnvironmentVariable("CODEBASE_DATA");
			return string.IsNullOrEmpty(dir) ? Path.Combine(Directory.GetCurrentDirectory(), "data") : dir;
		}

		// A bare name lives in the data folder, a name with a folder is that path; files are <NAME>.tbl.
		internal static string FileOf(string name)
		{
			name = name.Replace('\\', '/');
			if (Path.DirectorySeparatorChar != '/') name = name.Replace('/', Path.DirectorySeparatorChar);
			string dir = Path.GetDirectoryName(name), file = Path.GetFileName(name).ToUpperInvariant();
			if (file.EndsWith(".DBF")) file = file.Substring(0, file.Length - 4);
			return Path.Combine(string.IsNullOrEmpty(dir) ? DataDir() : dir, file + ".tbl");
		}
	}

	public class Error4
	{
		public Error4() { }
		public int throwError(int errCode, int extra) { return errCode; }
	}

	public class Field4info
	{
		internal List<Fld> list = new List<Fld>();
		public Field4info(ref Code4 cb) { }
		public int add(string name, char type, int len, int dec, int nulls)
		{
			list.Add(new Fld { name = name.ToUpperInvariant(), type = char.ToUpperInvariant(type), len = len, dec = dec });
			return 0;
		}
	}

	public class Tag4info
	{
		internal List<TagDef> list = new List<TagDef>();
		public Tag4info(Code4 cb) { }
		/// <summary>
		/// The filter and descending arguments are dropped, whereas in CodeBase a tag then holds
		/// only records passing the filter and can run in descending order.
		/// </summary>
		public int add(string name, string expr, string filter, int unique, int descending)
		{
			list.Add(new TagDef { name = name.ToUpperInvariant(), expr = expr.Trim().ToUpperInvariant(), unique = unique });
			return 0;
		}
	}

	internal class Fld
	{
		public string name; public char type; public int len, dec;
		public bool num { get { return "NIFB".IndexOf(type) >= 0; } }
	}

	internal class TagDef { public string name, expr; public int unique; }
}
