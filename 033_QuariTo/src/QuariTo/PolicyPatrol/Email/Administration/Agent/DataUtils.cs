/*
 * Reads and increments named values in the PP4_SYSPARAMS table through a Code4 connection. Both
 * methods open the table, narrow it with a query on the upper-cased name, then scan for a trimmed,
 * case-insensitive name match. They then free the query set and close the table.
 */
using System;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Agent
{
	public class DataUtils
	{
		public static int GetSystemParameterInt(Code4 cb, String DataPath, String ParamName, int DefaultValue)
		{
			// The default travels as text, so a missing table returns it unchanged; a stored value
			// that is not an integer makes Convert.ToInt32 throw.
			return Convert.ToInt32(GetSystemParameter(cb, DataPath, ParamName, DefaultValue.ToString()));
		}

		public static String GetSystemParameter(Code4 cb, String DataPath, String ParamName, String DefaultValue)
		{
			String returnValue = DefaultValue;
			Data4 table_params = new Data4(cb, MiscUtils.CreatePathFilename(DataPath, "PP4_SYSPARAMS"));
			if (cb.errorCode != 0)
			{
				// Clearing the error keeps the shared Code4 usable for later calls.
				cb.errorCode = 0;
				return returnValue;
			}
			Field4 f_Name = new Field4(table_params, "NAME");
			Field4 f_Value = new Field4(table_params, "VALUE");
			Relate4set s = new Relate4set(table_params);
			// A name containing an apostrophe gets no query, so every record is scanned and still
			// matched by name.
			if (ParamName.IndexOf("'") == -1) s.querySet("UPPER(NAME)='" + ParamName.ToUpper() + "'");
			s.top();
			while (s.eof() == 0)
			{
				if (f_Name.str().ToUpper().Trim() == ParamName.ToUpper())
				{
					// The scan goes on after a match, so with duplicate names the last record
					// wins.
					returnValue = f_Value.str();
				}
				s.skip(1);
			}
			s.free();
			table_params.close();
			return returnValue;
		}

		public static void SystemParameterIncrease(Code4 cb, String DataPath, String ParamName)
		{
			Data4 table_params = new Data4(cb, MiscUtils.CreatePathFilename(DataPath, "PP4_SYSPARAMS"));
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				return;
			}
			Field4 f_Name = new Field4(table_params, "NAME");
			Field4 f_Value = new Field4(table_params, "VALUE");
			Relate4set s = new Relate4set(table_params);
			if (ParamName.IndexOf("'") == -1) s.querySet("UPPER(NAME)='" + ParamName.ToUpper() + "'");
			s.top();
			while (s.eof() == 0)
			{
				if (f_Name.str().ToUpper().Trim() == ParamName.ToUpper())
				{
					table_params.lockAll();
					// Example: a stored "41" becomes 42 and is written back as "42" with a
					// terminating null.
					int returnValue = Convert.ToInt32(f_Value.str()) + 1;
					f_Value.assign(returnValue.ToString() + "\0");
					table_params.unlock();
					break;
				}
				s.skip(1);
			}
			s.free();
			table_params.close();
		}
	}
}
