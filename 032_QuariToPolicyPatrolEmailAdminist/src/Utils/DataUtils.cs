using System;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Table helpers over the computer's CodeBase session: keys, system parameters, lookups and
	/// the logon list.
	/// </summary>
	public class DataUtils
	{
		/// <summary>
		/// Takes the next number for the key named KeyField from PP4_KEYS (one row per key).
		/// </summary>
		public static int GetNextPKFromKeyTable(Code4 cb, string KeyField)
		{
			int value = 1;
			Data4 keys = new Data4(cb, "PP4_KEYS");
			Field4 name = new Field4(keys, "KEY_NAME");
			Field4 next = new Field4(keys, "KEY_VALUE");
			keys.lockAll();
			Relate4set set = new Relate4set(keys);
			set.querySet("KEY_NAME='" + KeyField.ToUpper() + "'");
			set.top();
			if (set.eof() == 0)
			{
				value = next.getInt() + 1;
				next.assignInt(value);
			}
			else
			{
				keys.appendStart(0);
				keys.blank();
				name.assign(KeyField.ToUpper() + "\0");
				next.assignInt(value);
				keys.append();
			}
			set.free();
			keys.unlock();
			keys.close();
			return value;
		}

		public static string GetSystemParameter(Code4 cb, string ParamName, string DefaultValue)
		{
			string value = GetTableValue(cb, "PP4_SYSPARAMS", "UPPER(NAME)='" + ParamName.ToUpper() + "'", "VALUE", null);
			return value == null ? DefaultValue : value;
		}

		public static int GetSystemParameterInt(Code4 cb, string ParamName, int DefaultValue)
		{
			try { return Convert.ToInt32(GetSystemParameter(cb, ParamName, DefaultValue.ToString())); }
			catch { return DefaultValue; }
		}

		/// <summary>
		/// Writes the value into the parameter's row, adding the row when it is missing.
		/// </summary>
		public static void SetSystemParameter(Code4 cb, string ParamName, string Value)
		{
			Data4 d = new Data4(cb, "PP4_SYSPARAMS");
			Field4 name = new Field4(d, "NAME");
			Field4 val = new Field4(d, "VALUE");
			Relate4set set = new Relate4set(d);
			set.querySet("UPPER(NAME)='" + ParamName.ToUpper() + "'");
			d.lockAll();
			set.top();
			if (set.eof() == 0)
				val.assign(Value + "\0");
			else
			{
				d.appendStart(0);
				d.blank();
				name.assign(ParamName + "\0");
				val.assign(Value + "\0");
				d.append();
			}
			d.unlock();
			set.free();
			d.close();
		}

		public static void SetSystemParameter(Code4 cb, string ParamName, int Value)
		{
			SetSystemParameter(cb, ParamName, Value.ToString());
		}

		public static void SystemParameterIncrease(Code4 cb, string ParamName)
		{
			SetSystemParameter(cb, ParamName, GetSystemParameterInt(cb, ParamName, 0) + 1);
		}

		public static void DelSystemParameter(Code4 cb, string ParamName)
		{
			Data4 d = new Data4(cb, "PP4_SYSPARAMS");
			Relate4set set = new Relate4set(d);
			set.querySet("UPPER(NAME)='" + ParamName.ToUpper() + "'");
			d.lockAll();
			for (set.top(); set.eof() == 0; set.skip(1))
				d.deleteRec();
			d.pack();
			d.unlock();
			set.free();
			d.close();
		}

		public static bool RowExistsInTable(Code4 cb, string Table, string Filter)
		{
			Data4 d = new Data4(cb, Table);
			if (cb.errorCode != 0) { cb.errorCode = 0; return false; }
			Relate4set set = new Relate4set(d);
			set.querySet(Filter);
			set.top();
			bool found = set.eof() == 0;
			set.free();
			d.close();
			return found;
		}

		public static bool RowExistsInTable(Code4 cb, string Table, string Field, string Value, bool IgnoreCase)
		{
			Data4 d = new Data4(cb, Table);
			if (cb.errorCode != 0) { cb.errorCode = 0; return false; }
			Field4 f = new Field4(d, Field);
			bool found = false;
			for (d.top(); d.eof() == 0 && !found; d.skip(1))
				found = string.Compare(f.str().Trim(), Value.Trim(), IgnoreCase) == 0;
			d.close();
			return found;
		}

		public static int GetNextPKEx(Code4 cb, string Table, string Field)
		{
			Data4 d = new Data4(cb, Table);
			int id = GetNextPKEx(d, Field);
			d.close();
			return id;
		}

		/// <summary>
		/// Appends a copy of each record that matches the filter, with the given field/value pairs
		/// replaced. False when nothing matched or an append failed.
		/// </summary>
		public static bool DuplicateRecord(Code4 cb, string Table, string Filter, params string[] FieldValues)
		{
			Data4 d = new Data4(cb, Table);
			if (cb.errorCode != 0) { cb.errorCode = 0; return false; }
			System.Collections.Generic.List<int> recs = new System.Collections.Generic.List<int>();
			Relate4set set = new Relate4set(d);
			set.querySet(Filter);
			for (set.top(); set.eof() == 0; set.skip(1))
				recs.Add(d.recNo());
			set.free();
			bool ok = recs.Count > 0;
			d.lockAll();
			foreach (int rec in recs)
			{
				d.go(rec);
				d.appendStart(0);
				for (int i = 0; i + 1 < FieldValues.Length; i += 2)
					new Field4(d, FieldValues[i]).assign(FieldValues[i + 1] + "\0");
				ok &= d.append() == 0;
			}
			d.unlock();
			d.close();
			return ok;
		}

		public static string GetTableValue(Code4 cb, string Table, string Filter, string Field)
		{
			return GetTableValue(cb, Table, Filter, Field, "");
		}

		private static string GetTableValue(Code4 cb, string Table, string Filter, string Field, string DefaultValue)
		{
			string value = DefaultValue;
			Data4 d = new Data4(cb, Table);
			if (cb.errorCode != 0) { cb.errorCode = 0; return value; }
			Field4 f = new Field4(d, Field);
			Relate4set set = new Relate4set(d);
			set.querySet(Filter);
			set.top();
			if (set.eof() == 0)
				value = f.str().Trim();
			set.free();
			d.close();
			return value;
		}

		public static string CreateDBDate(DateTime Date)
		{
			return Date.ToString("yyyyMMddHHmmss");
		}

		public static string ConvertCBDateToLocalDateStr(string CBDate)
		{
			if (CBDate.Trim().Length == 0) return "";
			return MiscUtils.StrDateToDate(CBDate).ToString();
		}

		/// <summary>
		/// Looks the user up in PP4_ADMIN_USERS. An empty list lets in Windows administrators only
		/// (BadUser set); otherwise the user must be listed, and the %ADMIN% mark gives admin rights.
		/// </summary>
		public static bool UserCanLogon(PP_Computer Computer, string Username, out int Privileges, out bool BadUser, out bool BeAdmin)
		{
			Privileges = 0;
			BadUser = true;
			BeAdmin = false;
			bool listed = false;
			Data4 d = new Data4(Computer.Codebase, "PP4_ADMIN_USERS");
			if (Computer.Codebase.errorCode != 0) { Computer.Codebase.errorCode = 0; return true; }
			Field4 id = new Field4(d, "AD_USR_ID");
			Field4 descriptor = new Field4(d, "DESCRIPTOR");
			for (d.top(); d.eof() == 0; d.skip(1))
			{
				if (id.getInt() <= 0) continue;
				listed = true;
				string s = Security.DecryptString(descriptor.str().Trim());
				if (s.Length >= 100 && string.Compare(s.Substring(0, 100).Trim(), Username, true) == 0)
				{
					Privileges = id.getInt();
					BadUser = false;
					BeAdmin = s.IndexOf("%ADMIN%") != -1;
					break;
				}
			}
			d.close();
			return !listed || !BadUser;
		}

		/// <summary>Next key for Field in an open table: highest value + 1.</summary>
		public static int GetNextPKEx(Data4 d, string Field)
		{
			Field4 f = new Field4(d, Field);
			int max = 0;
			for (d.top(); d.eof() == 0; d.skip(1))
				max = Math.Max(max, f.getInt());
			return max + 1;
		}

		/// <summary>True when Table has a row whose Field equals Value (IgnoreCase: any case) and Field2 equals Value2.</summary>
		public static bool RowExistsInTable(Code4 cb, string Table, string Field, string Value, bool IgnoreCase, string Field2, int Value2)
		{
			Data4 d = new Data4(cb, Table);
			if (cb.errorCode != 0) { cb.errorCode = 0; return false; }
			Field4 f = new Field4(d, Field), f2 = new Field4(d, Field2);
			bool found = false;
			for (d.top(); !found && d.eof() == 0; d.skip(1))
				found = string.Compare(f.str().Trim(), Value.Trim(), IgnoreCase) == 0 && f2.getInt() == Value2;
			d.close();
			return found;
		}

		/// <summary>
		/// Field names offered for %[]field[]% placeholders: user, message, date/time, counter and other fields.
		/// </summary>
		public static void GetFieldLists(Code4 cb, out string[] UserFields, out string[] MessageFields, out string[] DateTimeFields, out string[] CounterFields, out string[] OtherFields)
		{
			UserFields = new string[] { "User name", "User email" };
			MessageFields = new string[] { "Sender", "Recipients", "Subject", "Message date" };
			DateTimeFields = new string[] { "Date", "Time" };
			CounterFields = new string[0];
			OtherFields = new string[] { "Server name" };
		}

		/// <summary>
		/// The same fields by category (the tag editor's menu captions) for the MultiEditor field menu.
		/// </summary>
		public static void GetFieldListsEx(Code4 cb, out QuariTo.PolicyPatrol.UI.PP4FieldNamesList FieldNames)
		{
			string[][] lists = new string[5][];
			GetFieldLists(cb, out lists[0], out lists[1], out lists[2], out lists[3], out lists[4]);
			string[] keys = { "USER", "MESSAGE", "DATETIME", "COUNTERS", "OTHER" };
			FieldNames = new QuariTo.PolicyPatrol.UI.PP4FieldNamesList();
			for (int i = 0; i < keys.Length; i++)
			{
				if (lists[i].Length == 0) continue;
				System.Collections.SortedList fields = new System.Collections.SortedList();
				foreach (string field in lists[i]) fields[field] = field;
				FieldNames.FieldCategories[Resources.ResourceUtils.GetString("PP_UICOMPONENTS_EDITOR_FIELD_MENU_" + keys[i])] = fields;
			}
		}

		/// <summary>
		/// Deletes the rows matching Filter; Pack removes them from the file at once. False when the table cannot be opened.
		/// </summary>
		public static bool DeleteFromTable(Code4 cb, string Table, string Filter, bool Pack)
		{
			Data4 d = new Data4(cb, Table);
			if (cb.errorCode != 0) { cb.errorCode = 0; return false; }
			Relate4set set = new Relate4set(d);
			set.querySet(Filter);
			d.lockAll();
			for (set.top(); set.eof() == 0; set.skip(1))
				d.deleteRec();
			if (Pack) d.pack();
			d.unlock();
			set.free();
			d.close();
			return true;
		}

		/// <summary>Deletes the rows of an open table that match Filter; Pack removes them from the file at once.</summary>
		public static void DeleteFromTable(Data4 d, string Filter, bool Pack)
		{
			Relate4set set = new Relate4set(d);
			set.querySet(Filter);
			for (set.top(); set.eof() == 0; set.skip(1))
				d.deleteRec();
			set.free();
			if (Pack) d.pack();
		}

		/// <summary>Users stored in an open PP4_USERS table (deleted rows not counted).</summary>
		public static int GetLicensedUsersCount(Data4 d)
		{
			int count = 0;
			for (d.top(); d.eof() == 0; d.skip(1))
				if (d.deleted() == 0) count++;
			return count;
		}

		/// <summary>First of Count new USER_IDs for PP4_USERS (highest stored + 1; callers hold the table's lock).</summary>
		public static int GetNextUserPK(Code4 cb, int Count)
		{
			return GetNextPKEx(cb, "PP4_USERS", "USER_ID");
		}

		/// <summary>True when the e-mail address belongs to a user in PP4_USERS.</summary>
		public static bool UserIsLicensed(Code4 cb, string EmailAddress)
		{
			return RowExistsInTable(cb, "PP4_USERS", "EMAIL", EmailAddress, true);
		}
	}
}
