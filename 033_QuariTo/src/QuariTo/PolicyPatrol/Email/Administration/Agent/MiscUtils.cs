using System;
using Microsoft.Win32;
using System.Text;

namespace QuariTo.PolicyPatrol.Email.Administration.Agent
{
	public class MiscUtils
	{
		/// <summary>
		/// Removes the trailing backspace from a path
		/// </summary>
		/// <param name="Path"></param>
		/// <returns></returns>
		public static String StripTrailingBackspace(String Path)
		{
			// Only one trailing backslash is removed; "c:\\dir\\\\" keeps one.
			if (Path.EndsWith("\\"))
			{
				Path = Path.Substring(0, Path.Length - 1);
			}
			return Path;
		}


		/// <summary>
		/// Gets the value for the given key name from the registry. Returns Default if not found.
		/// </summary>
		/// <param name="ValueName"></param>
		/// <param name="Default"></param>
		/// <returns></returns>
		public static String GetPPRegValue(String ValueName, String Default)
		{
			String ValueData = Default;
			try
			{
				RegistryKey LM = Registry.LocalMachine;
				RegistryKey R1 = LM.OpenSubKey("Software");
				RegistryKey R2 = R1.OpenSubKey("QuariTo");
				RegistryKey R3 = R2.OpenSubKey("Policy Patrol");
				RegistryKey R4 = R3.OpenSubKey("4.0");
				// Any missing key on the path throws and is swallowed, so Default is returned; a
				// non-string value also ends here.
				ValueData = (String) R4.GetValue(ValueName);
				if (ValueData == null) ValueData = Default;
				R4.Close();
				R3.Close();
				R2.Close();
				R1.Close();
				LM.Close();
			}
			catch
			{
				// This method can be called before the registry has been populated, so it must not throw.
				// A default value '1' for the debug flag is preferable to the service failing on first run.
			}
			return ValueData;
		}


		/// <summary>
		/// Adds a backslash if the send doesn't end in one. For creating paths and filenames.
		/// </summary>
		public static String CreatePathFilename(String Path, String Filename)
		{
			// Path must not be null, since EndsWith is called on it.
			if (Path.EndsWith("\\"))
				return Path + Filename;
			else
				return Path + "\\" + Filename;
		}

		
		/// <summary>
		/// Removes all linebreaks, replacing them with the supplied string.
		/// </summary>
		/// <param name="InputString"></param>
		/// <param name="ReplaceWith"></param>
		/// <returns></returns>
		public static String StripLineBreaks(String InputString, String ReplaceWith)
		{
			String Output = InputString;
			// CRLF is folded first so that one break becomes one ReplaceWith rather than two.
			Output = Output.Replace("\r\n", "\n");
			Output = Output.Replace("\r", "\n");
			Output = Output.Replace("\n", ReplaceWith);
			return Output;
		}


		/// <summary>
		/// Returns the domain part of an email address.
		/// </summary>
		/// <param name="EmailAddress"></param>
		/// <returns></returns>
		public static String GetEmailDomain(String EmailAddress)
		{
			// Splits at the first '@'; input without one comes back unchanged.
			int index = EmailAddress.IndexOf("@");
			if (index != -1)
			{
				return EmailAddress.Substring(index+1);	
			}
			return EmailAddress;
		}


		/// <summary>
		/// Returns the email addresses in the string
		/// </summary>
		public static String GetEmailAddress(String Address)
		{
			// Without angle brackets the whole string is returned as is, which may include a
			// display name.
			if (Address.IndexOf("<") == -1) return Address;

			StringBuilder addrBuilder = new StringBuilder();
			bool foundAddress = false;
			for (int x=0; x<Address.Length; x++)
			{
				if (Address[x] == '<')
				{
					// Each bracketed address is joined by commas, e.g. "A <a@x>, B <b@y>" gives
					// "a@x,b@y", the form AddEmailToFilter splits.
					if (addrBuilder.Length > 0) addrBuilder.Append(",");
					foundAddress = true;
				}
				else if (Address[x] == '>')
				{
					foundAddress = false;
				}
				else if (foundAddress)
				{
					addrBuilder.Append(Address[x]);
				}
			}
			return addrBuilder.ToString();
		}
	}
}
