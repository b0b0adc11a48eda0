using System;
using System.Text;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Path, string and format helpers shared by the console and its components.
	/// </summary>
	public class MiscUtils
	{
		private static Random g_random = new Random();

		public static string StripBackslash(string Path)
		{
			if (Path == null) return "";
			return Path.TrimEnd('\\', '/');
		}

		public static string CreatePathFilename(string Path, string Filename)
		{
			return System.IO.Path.Combine(Path, Filename);
		}

		public static string MskePathFilename(string Path, string Filename)
		{
			return CreatePathFilename(Path, Filename);
		}

		public static string ExtractFilename(string PathFilename)
		{
			return ExtractFilename(PathFilename, false);
		}

		/// <summary>
		/// Returns the part after the last backslash; without its extension when StripExtension is set.
		/// </summary>
		public static string ExtractFilename(string PathFilename, bool StripExtension)
		{
			string name = PathFilename.Substring(PathFilename.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
			if (StripExtension && name.LastIndexOf('.') > 0)
				name = name.Substring(0, name.LastIndexOf('.'));
			return name;
		}

		public static string CreateRandomFilename(string Path, string Extension)
		{
			return CreatePathFilename(Path, GenerateRanomStr(16) + Extension);
		}

		public static string GenerateRanomStr(int Length)
		{
			const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
			StringBuilder sb = new StringBuilder();
			lock (g_random)
				for (int i = 0; i < Length; i++)
					sb.Append(chars[g_random.Next(chars.Length)]);
			return sb.ToString();
		}

		/// <summary>
		/// Shows a 25 character serial in five groups of five, separated by dashes.
		/// </summary>
		public static string FormatSerialNumber(string Serial)
		{
			string s = Serial.Trim().Replace("-", "");
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i += 5)
			{
				if (i > 0) sb.Append('-');
				sb.Append(s.Substring(i, Math.Min(5, s.Length - i)));
			}
			return sb.ToString();
		}

		/// <summary>
		/// Pads each part of an IPv4 address to three digits, so that addresses compare as numbers.
		/// </summary>
		public static string FormatDBIP(string IP)
		{
			StringBuilder sb = new StringBuilder();
			foreach (string part in IP.Trim().Split('.'))
				sb.Append(Convert.ToInt32(part).ToString("000"));
			return sb.ToString();
		}

		public static string ReverseString(string Text)
		{
			char[] chars = Text.ToCharArray();
			Array.Reverse(chars);
			return new string(chars);
		}

		/// <summary>
		/// A hash that is the same on every platform: the SHA-1 digest of the UTF-8 text in 40 hex digits.
		/// </summary>
		public static string GetAltHashCode(string Text)
		{
			using (System.Security.Cryptography.SHA1 sha = System.Security.Cryptography.SHA1.Create())
				return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(Text))).Replace("-", "");
		}

		public static int GetPercentage(int Current, int Total)
		{
			return Total > 0 ? (int)((long)Current * 100 / Total) : 0;
		}

		/// <summary>
		/// "yyyyMMdd", "yyyyMMddHHmm" or "yyyyMMddHHmmss"; throws FormatException on anything else.
		/// </summary>
		public static DateTime ConvertDateStringToDate(string Value)
		{
			return DateTime.ParseExact(Value.Trim(), new string[] { "yyyyMMdd", "yyyyMMddHHmm", "yyyyMMddHHmmss" }, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None);
		}

		public static DateTime StrDateToDate(string strDate)
		{
			strDate = strDate.Trim();
			if (strDate.Length == 8)
				return new DateTime(Convert.ToInt32(strDate.Substring(0, 4)), Convert.ToInt32(strDate.Substring(4, 2)), Convert.ToInt32(strDate.Substring(6, 2)));
			else if (strDate.Length == 14)
				return new DateTime(Convert.ToInt32(strDate.Substring(0, 4)), Convert.ToInt32(strDate.Substring(4, 2)), Convert.ToInt32(strDate.Substring(6, 2)),
					Convert.ToInt32(strDate.Substring(8, 2)), Convert.ToInt32(strDate.Substring(10, 2)), Convert.ToInt32(strDate.Substring(12, 2)));
			else
				return DateTime.Now;
		}

		/// <summary>
		/// Replaces every line break (CRLF, CR or LF) with ReplaceWith.
		/// </summary>
		public static string StripLineBreaks(string InputString, string ReplaceWith)
		{
			return InputString.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", ReplaceWith);
		}
	}
}
