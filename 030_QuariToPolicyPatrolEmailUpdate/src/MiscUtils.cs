/*
 * Shared helpers for the update service: registry access under the product's 4.0 key, reads from
 * the PP4_SYSPARAMS table through CodeBase, path and date-string handling, and license lookup.
 * Registry and license failures fall back to defaults or an empty result, so callers keep running
 * on bad configuration.
 */
using System;
using System.IO;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Update
{
	public class MiscUtils
	{
		/// <summary>
		/// Reads from HKLM\Software\QuariTo\Policy Patrol\4.0. A missing key along the path, or a
		/// value that is not a string, throws inside the try and leaves the default in place.
		/// </summary>
		public static string GetPPRegValue(string ValueName, string Default)
		{
			string r = Default;

			try
			{	
				//look in registry
				Microsoft.Win32.RegistryKey myRegistry = Microsoft.Win32.Registry.LocalMachine;
				Microsoft.Win32.RegistryKey mySoftware = myRegistry.OpenSubKey("Software");
				Microsoft.Win32.RegistryKey myPelneBexkey = mySoftware.OpenSubKey("QuariTo");
				Microsoft.Win32.RegistryKey PP4key = myPelneBexkey.OpenSubKey("Policy Patrol");
				Microsoft.Win32.RegistryKey CurrentVersionkey = PP4key.OpenSubKey("4.0");
				r = (string)CurrentVersionkey.GetValue(ValueName);
				if (r == null)
				{
					r = Default;
				}				
				PP4key.Close();
				myPelneBexkey.Close();
				mySoftware.Close();
				myRegistry.Close();
			}			
			catch
			{
			}

			return r;
		}

		/// <summary>
		/// The 4.0 key is opened writable. Any failure, such as a missing key or lacking write
		/// rights, is silently ignored.
		/// </summary>
		public static void SetPPRegValue(string ValueName, string Value)
		{
			try
			{	
				//look in registry
				Microsoft.Win32.RegistryKey myRegistry = Microsoft.Win32.Registry.LocalMachine;
				Microsoft.Win32.RegistryKey mySoftware = myRegistry.OpenSubKey("Software");
				Microsoft.Win32.RegistryKey myPelneBexkey = mySoftware.OpenSubKey("QuariTo");
				Microsoft.Win32.RegistryKey PP4key = myPelneBexkey.OpenSubKey("Policy Patrol");
				Microsoft.Win32.RegistryKey CurrentVersionkey = PP4key.OpenSubKey("4.0", true);
				CurrentVersionkey.SetValue(ValueName, Value);
				PP4key.Close();
				myPelneBexkey.Close();
				mySoftware.Close();
				myRegistry.Close();
			}			
			catch
			{
			}
		}

		/// <summary>
		/// Removes at most one trailing backslash: "C:\Data\" becomes "C:\Data", and "c:\" becomes
		/// "c:".
		/// </summary>
		public static string StripTrailingBackspace(string Path)
		{
			if (Path.EndsWith(@"\"))
			{
				Path = Path.Substring(0,(Path.Length -1));
			}

			return Path;
		}

		public static int GetSystemParameterInt(Code4 cb, string DataPath, string ParamName, int DefaultValue)
		{		
			// A stored value that is not numeric makes Convert.ToInt32 throw, and the exception
			// reaches the caller.
			return Convert.ToInt32(GetSystemParameter(cb, DataPath, ParamName, DefaultValue.ToString()));
		}

		/// <summary>
		/// If the table fails to open, the error code is reset so later CodeBase calls are not
		/// affected, and the default is returned. Quotes are removed from the name before it goes
		/// into the filter expression. If several rows match, the last one wins. The value is
		/// returned untrimmed.
		/// </summary>
		public static string GetSystemParameter(Code4 cb, string DataPath, string ParamName, string DefaultValue)
		{
			string r = DefaultValue;
			Data4 d = new Data4(cb, DataPath + @"\PP4_SYSPARAMS");
			if (cb.errorCode != 0) 
			{ 
				cb.errorCode=0; 
				return r; 
			}
			
			Field4 NAME = new Field4(d, "NAME");
			Field4 VALUE = new Field4(d, "VALUE");

			Relate4set querySets = new Relate4set(d);

			querySets.querySet("UPPER(NAME)='" + ParamName.ToUpper().Replace("'", "") + "'");      

			// Iterate with Skip
			for (querySets.top() ; querySets.eof()==0 ; querySets.skip(1))
			{
				if (NAME.str().Trim() == ParamName.ToUpper())
				{
					r = VALUE.str();
				}
			}	

			querySets.free();

			d.close();

			return r;
		}
     	
		/// <summary>
		/// Accepts 8 (yyyyMMdd), 12 (yyyyMMddHHmm, seconds 0) or 14 (yyyyMMddHHmmss) digits. Any
		/// other length returns the current time, and non-digits or out-of-range parts throw.
		/// </summary>
		public static DateTime StrDateToDate(string strDate)
		{
			if (strDate.Length == 8)
			{
				return new DateTime( Convert.ToInt32(strDate.Substring(0,4)), 
                    Convert.ToInt32(strDate.Substring(4,2)), 
                    Convert.ToInt32(strDate.Substring(6,2)));
			}
			else if (strDate.Length == 12)
			{
				return new DateTime( Convert.ToInt32(strDate.Substring(0,4)), 
                    Convert.ToInt32(strDate.Substring(4,2)), 
                    Convert.ToInt32(strDate.Substring(6,2)),
					Convert.ToInt32(strDate.Substring(8,2)),
					Convert.ToInt32(strDate.Substring(10,2)),
					0);
			}
			else if (strDate.Length == 14)
			{
				return new DateTime( Convert.ToInt32(strDate.Substring(0,4)), 
                    Convert.ToInt32(strDate.Substring(4,2)), 
                    Convert.ToInt32(strDate.Substring(6,2)),
					Convert.ToInt32(strDate.Substring(8,2)),
					Convert.ToInt32(strDate.Substring(10,2)),
					Convert.ToInt32(strDate.Substring(12,2)));
			}

			return System.DateTime.Now;
		}

		/// <summary>
		/// Example: "C:\Data" with "X" gives "C:\Data\X", as does "C:\Data\" with "X".
		/// </summary>
		public static string CreatePathFilename(string Path, string Filename)
		{
			//if the path has a trailing \ then append the file name, otherwise append \ then file name

			if (Path.EndsWith(@"\"))
			{
				return Path + Filename;
			}
			else
			{
				return Path + @"\" + Filename;
			}
		}
		
		/// <summary>
		/// Collects every SERIAL in PP4_LICENSES and has the validator check the set. It returns
		/// the license type when one is valid, and an empty string when none is valid, the table
		/// cannot be opened or an error occurs.
		/// </summary>
		public static string GetLicenseType(Code4 cb, string DataPath)
		{
			string r = "";
			
			try
			{
				//get a listing of all licenses in the db, the validate it.			
				PP4_LicVerLib.PP4_Licenses PP4_Licenses = new PP4_LicVerLib.PP4_LicensesClass();
				PP4_LicVerLib.Validator PP4_Validator = new PP4_LicVerLib.ValidatorClass();

				Data4 d = new Data4(cb, DataPath + @"\PP4_LICENSES");
				if (cb.errorCode != 0) 
				{ 
					cb.errorCode=0; 
					return r; 
				}
				Field4 SERIAL = new Field4(d, "SERIAL");
			
				//add serials
				d.top();
				while (d.eof() == 0)
				{
					PP4_Licenses.AddSerial(SERIAL.str());
					d.skip(1);
				}			
				d.close();
	
				//validate
				bool bValid = false;
				string strLicenseType = "";
				int iMaxUsers = 0;
				bool HasHosted = false;
				bool HasJunk = false;
				bool HasOther = false;
				
				PP4_Validator.AnyValidLicense(PP4_Licenses, out bValid, out strLicenseType, out iMaxUsers, 
					out HasHosted, out HasJunk, out HasOther);
				if (bValid)
				{
					if (strLicenseType != null)
					{
						r = strLicenseType;
					}
					else
					{
						r = "";
					}
				}

				if (r == "")
				{
					LogUtils.LogToFile("No valid licenses found...");
				}

				PP4_Licenses = null;
				PP4_Validator = null;
			}
			catch (System.Exception ex)
			{
				LogUtils.LogToFile("!!!ERROR!!! Failed to validate licenses. Error:" + ex.Message);
			}
			
			return r;
		}
	}
}
