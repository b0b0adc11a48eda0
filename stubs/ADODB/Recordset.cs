// Stand-in for ADODB (Microsoft ActiveX Data Objects): a Recordset reads the rows of a query, or of a whole
// table, from its connection's SQLite database as a forward cursor, and AddNew/Update insert a row into that
// table. A Command runs its text with its ? parameters and gives the rows and the count of rows changed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace ADODB
{
	public class Field
	{
		readonly Fields owner;
		readonly string name;

		internal Field(Fields Owner, string Name) { owner = Owner; name = Name; }

		public object Value
		{
			get { return owner.Get(name); }
			set { owner.Values[name] = value; }
		}
	}

	// Values set or appended and not yet saved; what Get reads otherwise is up to the owner.
	public class Fields
	{
		protected internal Dictionary<string, object> Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

		public Field this[string Name] { get { return new Field(this, Name); } }

		public void Append(string Name, DataTypeEnum Type, int DefinedSize, FieldAttributeEnum Attrib, object FieldValue) { Values[Name] = FieldValue; }

		public virtual void Update() { }

		public void Resync(ResyncEnum ResyncValues) { Values.Clear(); }

		protected internal virtual object Get(string Name)
		{
			object v;
			return Values.TryGetValue(Name, out v) ? v : null;
		}
	}

	class RowFields : Fields
	{
		internal _Recordset Rs;

		protected internal override object Get(string Name)
		{
			if (Rs.Adding)
				return base.Get(Name);
			if (Rs.EOF)
				throw new Exception("Either BOF or EOF is True, or the current record has been deleted.");
			return Rs.Reader[Name];
		}
	}

	public class _Recordset
	{
		internal SqliteDataReader Reader;
		internal bool Adding;
		internal int Affected;
		_Connection conn;
		string table;
		bool eof = true;

		public _Recordset() { Fields = new RowFields { Rs = this }; }

		public Fields Fields { get; }

		public bool EOF { get { return eof; } }

		public int State { get { return (int)(Reader != null ? ObjectStateEnum.adStateOpen : ObjectStateEnum.adStateClosed); } }

		public EditModeEnum EditMode { get { return Adding ? EditModeEnum.adEditAdd : EditModeEnum.adEditNone; } }

		// Options adCmdTable (2) or adCmdTableDirect (0x200), or a Source without blanks, name a table.
		public void Open(string Source, _Connection ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType, int Options)
		{
			table = (Options & 0x202) != 0 || !Regex.IsMatch(Source.Trim(), @"\s") ? Source.Trim() : null;
			Run(ActiveConnection, table != null ? "SELECT * FROM [" + table + "]" : Source, null, 30);
		}

		internal void Run(_Connection c, string sql, Parameters p, int timeout)
		{
			Reset();
			conn = c;
			c.Try(() =>
			{
				SqliteCommand cmd = c.Command(sql, timeout);
				if (p != null)
					foreach (Parameter x in p)
						cmd.Parameters.Add(new SqliteParameter { Value = x.Value });
				Reader = cmd.ExecuteReader();
				Affected = Reader.RecordsAffected;
				return eof = !Reader.Read();
			});
		}

		public void MoveNext() { eof = !Reader.Read(); }

		public void AddNew(object FieldList, object Values)
		{
			Fields.Values.Clear();
			Adding = true;
		}

		public void Update(object FieldList, object Values)
		{
			if (!Adding)
				return;
			List<string> cols = Fields.Values.Keys.ToList();
			string sql = "INSERT INTO [" + table + "] ([" + string.Join("], [", cols) + "]) VALUES (" + string.Join(", ", cols.Select(x => "?")) + ")";
			conn.Try(() =>
			{
				SqliteCommand cmd = conn.Command(sql, 30);
				foreach (string x in cols)
					cmd.Parameters.Add(new SqliteParameter { Value = Fields.Values[x] });
				return cmd.ExecuteNonQuery();
			});
			Adding = false;
			Fields.Values.Clear();
		}

		public void CancelUpdate()
		{
			Adding = false;
			Fields.Values.Clear();
		}

		// As in ADO, closing a recordset that is not open, or whose new row is neither saved nor cancelled, fails.
		public void Close()
		{
			if (Reader == null)
				throw new Exception("Operation is not allowed when the object is closed.");
			if (Adding)
				throw new Exception("Operation is not allowed in this context.");
			Reset();
		}

		void Reset()
		{
			if (Reader != null)
				Reader.Close();
			Reader = null;
			eof = true;
			Adding = false;
		}
	}

	public class Recordset : _Recordset { }

	public class Parameter
	{
		internal object Value;
	}

	public class Parameters : List<Parameter>
	{
		public void Append(Parameter Object) { Add(Object); }
	}

	public class _Command
	{
		public _Connection ActiveConnection { get; set; }
		public string CommandText { get; set; }
		public int CommandTimeout { get; set; } = 30;
		public CommandTypeEnum CommandType { get; set; } = CommandTypeEnum.adCmdText;
		public Parameters Parameters { get; } = new Parameters();

		public Parameter CreateParameter(string Name, DataTypeEnum Type, ParameterDirectionEnum Direction, int Size, object Value)
		{
			return new Parameter { Value = Value };
		}

		public _Recordset Execute(out object RecordsAffected, ref object Params, int Options)
		{
			Recordset rs = new Recordset();
			rs.Run(ActiveConnection, CommandType == CommandTypeEnum.adCmdTable ? "SELECT * FROM [" + CommandText + "]" : CommandText, Parameters, CommandTimeout);
			RecordsAffected = rs.Affected;
			return rs;
		}
	}

	public class Command : _Command { }
}
