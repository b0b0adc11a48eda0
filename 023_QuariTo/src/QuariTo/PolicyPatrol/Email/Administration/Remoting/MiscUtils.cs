/*
 * Registry, path, date and data-table helpers of the remote manager. GetPPRegValue falls back to
 * the caller's default whenever the key or value is missing or the read throws, and SetPPRegValue
 * drops any failure. GetSystemParameter and the public GetTableValue both go through the private
 * GetTableValue, which opens a table by path, runs a filter query and returns the first matching
 * row's field. On a failed open it resets the shared Code4's errorCode so later calls on the same
 * Code4 start clean. GetLicenseType passes each SERIAL of PP4_LICENSES to the licence validator.
 */
using System;
using Microsoft.Win32;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	/// <summary>
	/// Registry, table, date and licence helpers of the remote manager.
	/// </summary>
	public class MiscUtils
	{
		private const string PPKey = @"Software\QuariTo\Policy Patrol\4.0";

		public static string GetPPRegValue(string ValueName, string Default)
		{
			try
			{
				// OpenSubKey returns null when the key is missing; the exception from key.GetValue
				// is then caught and Default is returned.
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(PPKey))
				{
					object value = key.GetValue(ValueName);
					if (value != null) return value.ToString();
				}
			}
			catch {}
			return Default;
		}

		public static void SetPPRegValue(string ValueName, string Value)
		{
			try
			{
				using (RegistryKey key = Registry.LocalMachine.CreateSubKey(PPKey)) key.SetValue(ValueName, Value);
			}
			catch {}
		}

		public static string StripTrailingBackspace(string Path)
		{
			// Removes one trailing backslash only, so C:\logs\\ becomes C:\logs\.
			return Path.EndsWith(@"\") ? Path.Substring(0, Path.Length - 1) : Path;
		}

		public static string CreatePathFilename(string Path, string Filename)
		{
			return StripTrailingBackspace(Path) + @"\" + Filename;
		}

		// yyyyMMdd
		public static DateTime ConvertDateStringToDate(string Date)
		{
			return DateTime.ParseExact(Date, "yyyyMMdd", null);
		}

		// First matching row's value (trimmed), or "" when the table cannot be opened or nothing matches.
		public static string GetTableValue(Code4 cb, string DataPath, string Table, string Filter, string FieldName)
		{
			return GetTableValue(cb, DataPath, Table, Filter, FieldName, "");
		}

		public static string GetSystemParameter(Code4 cb, string DataPath, string ParamName, string DefaultValue)
		{
			// Quotes are removed from the name so it cannot end the filter's string literal early.
			// The name is upper-cased to match UPPER(NAME), e.g. "sys_backup_enable" gives
			// UPPER(NAME)='SYS_BACKUP_ENABLE'.
			return GetTableValue(cb, DataPath, "PP4_SYSPARAMS", "UPPER(NAME)='" + ParamName.ToUpper().Replace("'", "") + "'", "VALUE", DefaultValue);
		}

		private static string GetTableValue(Code4 cb, string DataPath, string Table, string Filter, string FieldName, string Default)
		{
			string r = Default;
			Data4 d = new Data4(cb, CreatePathFilename(DataPath, Table));
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				return r;
			}
			Field4 field = new Field4(d, FieldName);
			Relate4set set = new Relate4set(d);
			set.querySet(Filter);
			set.top();
			// After top(), eof() is 0 only when the query matched a row; otherwise r keeps the
			// default.
			if (set.eof() == 0) r = field.str().Trim();
			set.free();
			d.close();
			return r;
		}

		// Licence type of the first valid serial in PP4_LICENSES, "" when none is valid.
		public static string GetLicenseType(Code4 cb, string DataPath)
		{
			try
			{
				PP4_LicVerLib.PP4_Licenses licenses = new PP4_LicVerLib.PP4_LicensesClass();
				Data4 d = new Data4(cb, CreatePathFilename(DataPath, "PP4_LICENSES"));
				if (cb.errorCode != 0)
				{
					cb.errorCode = 0;
					return "";
				}
				Field4 serial = new Field4(d, "SERIAL");
				for (d.top(); d.eof() == 0; d.skip(1)) licenses.AddSerial(serial.str());
				d.close();
				bool valid, hosted, junk, other;
				string type;
				int users;
				new PP4_LicVerLib.ValidatorClass().AnyValidLicense(licenses, out valid, out type, out users, out hosted, out junk, out other);
				// A valid result with a null type is treated like no valid licence and logged.
				if (valid && type != null) return type;
				LogUtils.LogToFile("No valid licenses found...");
			}
			catch (Exception ex)
			{
				LogUtils.LogToFile("!!!ERROR!!! Failed to validate licenses. Error:" + ex.Message);
			}
			return "";
		}
	}
}
