using System;
using System.Globalization;
using System.Text;
using System.Xml;
using Microsoft.Win32;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	/// <summary>
	/// Path, registry and .pp attribute helpers of the monitoring cache (as MiscUtils in 003/011/033).
	/// </summary>
	public class MonitoringMiscUtils
	{
		public static string StripTrailingBackspace(string Path)
		{
			if (Path.EndsWith("\\")) Path = Path.Substring(0, Path.Length - 1);
			return Path;
		}

		public static string ReplaceFileExtension(string PathFilename, string Extension)
		{
			int dot = PathFilename.LastIndexOf('.');
			if (dot > PathFilename.LastIndexOfAny(new char[] { '\\', '/' })) PathFilename = PathFilename.Substring(0, dot);
			return PathFilename + "." + Extension;
		}

		public static string GetPPRegValue(string ValueName, string Default)
		{
			try
			{
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\QuariTo\Policy Patrol\4.0"))
				{
					object value = key.GetValue(ValueName);
					if (value != null) return value.ToString();
				}
			}
			catch {}
			return Default;
		}

		public static string MakeFilename(string Path, string File)
		{
			return Path.EndsWith("\\") ? Path + File : Path + "\\" + File;
		}

		// Mono returns '/' separated names from Directory.GetFiles, so both separators count.
		public static string GetFilename(string PathFilename)
		{
			return PathFilename.Substring(PathFilename.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
		}

		/// <summary>
		/// Name of the folder with the given ID anywhere in the folder tree that holds Folder, "" if none.
		/// </summary>
		public static string FindFolderName(PPE_MonitoringCacheFolder Folder, int ID)
		{
			PPE_MonitoringCacheFolders list = Folder.ParentFolderList;
			while (list.ParentFolder != null) list = list.ParentFolder.ParentFolderList;
			PPE_MonitoringCacheFolder fld = list.GetByID(ID, true);
			return fld == null ? "" : fld.Name;
		}

		public static string XmlGetAttributeString(XmlAttributeCollection Attributes, string Name)
		{
			XmlAttribute attr = Attributes[Name];
			return attr == null ? "" : attr.Value;
		}

		public static bool XmlBool(string Value)
		{
			return Value.ToLower() == "true" || Value == "1";
		}

		/// <summary>
		/// "yyyyMMdd", "yyyyMMddHHmm" or "yyyyMMddHHmmss"; anything else gives now (as StrDateToDate).
		/// </summary>
		public static DateTime ConvertDateStringToDate(string Value)
		{
			try
			{
				return DateTime.ParseExact(Value, new string[] { "yyyyMMdd", "yyyyMMddHHmm", "yyyyMMddHHmmss" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
			}
			catch
			{
				return DateTime.Now;
			}
		}

		public static string XmlGetAttributeBase64StringValue(XmlAttributeCollection Attributes, string Name, string Default)
		{
			try
			{
				string value = XmlGetAttributeString(Attributes, Name);
				if (value.Length > 0) return Encoding.UTF8.GetString(Convert.FromBase64String(value));
			}
			catch {}
			return Default;
		}

		public static bool XmlGetAttributeBoolValue(XmlAttributeCollection Attributes, string Name)
		{
			return XmlBool(XmlGetAttributeString(Attributes, Name));
		}
	}
}

namespace QuariTo.PolicyPatrol.Diagnostics.Remoting
{
	public class DebugProperties
	{
		/// <summary>
		/// Period of the monitoring cache folder timers.
		/// </summary>
		public static int MonitoringCacheAutoRefreshSeconds = 60;
	}
}
