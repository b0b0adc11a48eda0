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

		public static string PadSpace(int Count)
		{
			return new string(' ', Count);
		}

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

		/// <summary>True for a dotted IPv4 address of four parts 0-255.</summary>
		public static bool IsValidIPAddress(string IP)
		{
			string[] parts = IP.Trim().Split('.');
			int n;
			return parts.Length == 4 && Array.TrueForAll(parts, x => x.Length > 0 && x.Length <= 3 && int.TryParse(x, out n) && n <= 255 && x[0] != '-' && x[0] != '+');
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

		/// <summary>Word mask: * any letters, ? one letter, within one word.</summary>
		public static string CreateRegexMask(string Text)
		{
			return System.Text.RegularExpressions.Regex.Escape(Text).Replace("\\*", "\\w*").Replace("\\?", "\\w");
		}

		public static int CountOccurances(string Text, char Character)
		{
			return Text.Split(Character).Length - 1;
		}

		/// <summary>
		/// A mailbox WebDAV URL (http(s)://server.domain/exchange/mailbox/...) in its admin form
		/// (.../exadmin/admin/domain/mbx/mailbox/...); other paths are returned as given.
		/// </summary>
		public static string MakeWebDavAdminPath(string Path)
		{
			int i = Path.IndexOf("/exchange/", StringComparison.OrdinalIgnoreCase);
			if (i < 0 || Path.IndexOf("://") < 0) return Path;
			string host = Path.Substring(Path.IndexOf("://") + 3, i - Path.IndexOf("://") - 3);
			return Path.Substring(0, i) + "/exadmin/admin/" + host.Substring(host.IndexOf('.') + 1) + "/mbx/" + Path.Substring(i + 10);
		}

		/// <summary>The address of a proxy entry without its type prefix ("smtp:a@x" or "smtp$a@x" gives "a@x").</summary>
		public static string FormatProxyAddressString(string Address)
		{
			return Address.Substring(Address.IndexOfAny(new char[] { ':', '$' }) + 1);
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

		/// <summary>
		/// Cuts Text to MaxLength characters and appends Suffix when it was longer.
		/// </summary>
		public static string ClipString(string Text, int MaxLength, string Suffix)
		{
			return Text.Length > MaxLength ? Text.Substring(0, MaxLength) + Suffix : Text;
		}

		public static bool XmlGetAttributeBoolValue(System.Xml.XmlAttributeCollection Attributes, string Name)
		{
			System.Xml.XmlAttribute attr = Attributes[Name];
			return attr != null && (attr.Value.ToLower() == "true" || attr.Value == "1");
		}

		public static int XmlGetAttributeIntValue(System.Xml.XmlAttributeCollection Attributes, string Name, int Default)
		{
			int value;
			System.Xml.XmlAttribute attr = Attributes[Name];
			return attr != null && int.TryParse(attr.Value, out value) ? value : Default;
		}

		/// <summary>
		/// True for loopback and private IPv4 addresses (127/8, 10/8, 172.16/12, 192.168/16).
		/// </summary>
		public static bool IsInternalIP(string IP)
		{
			string[] p = IP.Trim().Split('.');
			if (p.Length != 4) return false;
			int a = Convert.ToInt32(p[0]), b = Convert.ToInt32(p[1]);
			return a == 127 || a == 10 || (a == 172 && b >= 16 && b <= 31) || (a == 192 && b == 168);
		}

		public static bool StringHasWildcard(string Text)
		{
			return Text.IndexOfAny(new char[] { '*', '?' }) != -1;
		}

		/// <summary>
		/// Turns a wildcard mask (* and ?) into an anchored, case-insensitive regular expression.
		/// </summary>
		public static string CreateAttachEmailRegexMask(string Mask)
		{
			return "(?i)^" + System.Text.RegularExpressions.Regex.Escape(Mask).Replace("\\*", ".*").Replace("\\?", ".") + "$";
		}

		/// <summary>
		/// The part after the first '@'; text without one comes back unchanged.
		/// </summary>
		public static string GetEmailDomain(string EmailAddress)
		{
			return EmailAddress.Substring(EmailAddress.IndexOf('@') + 1);
		}

		/// <summary>
		/// Element Index of a '|' separated multi-value string; "" when there are fewer elements.
		/// </summary>
		public static string GetMVString(string Value, int Index)
		{
			string[] parts = Value.Split('|');
			return Index < parts.Length ? parts[Index] : "";
		}

		public static string GetNonNullCellValueString(object Value)
		{
			return Value == null ? "" : Value.ToString();
		}

		public static string TrimNulls(string Text)
		{
			return Text.TrimEnd('\0');
		}

		/// <summary>The connection string with the value of pwd= / password= shown as ***.</summary>
		public static string HideConnectionstringPassword(string ConnectionString)
		{
			return System.Text.RegularExpressions.Regex.Replace(ConnectionString, @"(\b(pwd|password)\s*=)[^;]*", "$1***", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
		}

		/// <summary>Inflates a deflate-compressed buffer in place; false with the error when it is not one.</summary>
		public static bool ZipDecompressBuffer(ref byte[] Buffer, out string ErrorMessage)
		{
			ErrorMessage = "";
			try
			{
				using (System.IO.MemoryStream output = new System.IO.MemoryStream())
				{
					using (System.IO.Compression.DeflateStream z = new System.IO.Compression.DeflateStream(new System.IO.MemoryStream(Buffer), System.IO.Compression.CompressionMode.Decompress))
						z.CopyTo(output);
					Buffer = output.ToArray();
				}
				return true;
			}
			catch (Exception e)
			{
				ErrorMessage = e.Message;
				return false;
			}
		}

		/// <summary>
		/// Cuts Text with Suffix until it fits Width pixels in Font on Control.
		/// </summary>
		public static string ClipString(System.Windows.Forms.Control Control, System.Drawing.Font Font, int Width, string Text, string Suffix)
		{
			string clipped = Text;
			while (clipped.Length > 0 && System.Windows.Forms.TextRenderer.MeasureText(clipped == Text ? Text : clipped + Suffix, Font).Width > Width)
				clipped = clipped.Substring(0, clipped.Length - 1);
			return clipped == Text ? Text : clipped + Suffix;
		}

		public static bool XmlBool(string Value)
		{
			return Value.ToLower() == "true" || Value == "1";
		}

		/// <summary>
		/// The attribute's base64 UTF-8 text, or Default when it is missing or not base64.
		/// </summary>
		public static string XmlGetAttributeBase64StringValue(System.Xml.XmlAttributeCollection Attributes, string Name, string Default)
		{
			try
			{
				System.Xml.XmlAttribute attr = Attributes[Name];
				if (attr != null && attr.Value.Length > 0) return Encoding.UTF8.GetString(Convert.FromBase64String(attr.Value));
			}
			catch {}
			return Default;
		}
	}
}
