/*
 * Looks up Active Directory data over LDAP. GetNamingContextEx reads the default naming context
 * from a rootDSE and builds an LDAP path from it. FindEmailAddress uses that path as the root of a
 * subtree search for users by mailNickname, escaping the nickname with EscapeLdapFilterValue.
 * Errors are swallowed: the path comes back empty and the lookup returns false.
 */
using System.Text;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using System.DirectoryServices;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ADUtils
	{

		public static string GetNamingContextEx(string szComputer)
		{
			string rootDSElocpath = "";
			System.DirectoryServices.DirectoryEntry rootDSE = new System.DirectoryServices.DirectoryEntry();

			try 
			{
				if( szComputer == "")
				{
					rootDSE.Path = "LDAP://rootDSE";
					rootDSElocpath = "LDAP://" + rootDSE.Properties["defaultNamingContext"][0].ToString();
				}
				else
				{
					rootDSE.Path = "LDAP://" + szComputer + "/rootDSE";
					rootDSElocpath = "LDAP://" + szComputer + "/" + rootDSE.Properties["defaultNamingContext"][0].ToString();
				}
			}
			catch{return "";}
			finally
			{
				if( rootDSE != null)
				{
					rootDSE.Close();
					rootDSE.Dispose();
				}
			}
			return( rootDSElocpath );
		}

		public static bool FindEmailAddress(string MailboxName, out string EmailAddress)
		{
			EmailAddress = "";
			try {
				using (DirectorySearcher sr = new DirectorySearcher())
				using (DirectoryEntry rootDSE = new DirectoryEntry())
				{
				rootDSE.Path = GetNamingContextEx("");

				sr.SearchRoot = rootDSE;
				sr.SearchScope = SearchScope.Subtree;

				sr.Filter = "(&(objectClass=user)(mailNickname=" + EscapeLdapFilterValue(MailboxName) + "))";
				sr.PropertiesToLoad.Add("mail");

				using (SearchResultCollection results = sr.FindAll())
				{
				// If the first match has no mail value, indexing throws, the catch runs, and false
				// is returned.
				if (results.Count > 0) // first only
				{
					EmailAddress = results[0].Properties["mail"][0].ToString();
				}
				}
				rootDSE.Close();
				sr.Dispose();
				rootDSE.Dispose();
				}
				
			}
			catch{}
			return EmailAddress.Length > 0;
		}

		private static string EscapeLdapFilterValue(string value)
		{
			if (value == null)
				return "";
			// Filter metacharacters become a backslash and two hex digits, e.g. "a*b" becomes
			// "a\2ab".
			StringBuilder sb = new StringBuilder();
			foreach (char ch in value)
			{
				switch (ch)
				{
					case '\\': sb.Append("\\5c"); break;
					case '*': sb.Append("\\2a"); break;
					case '(': sb.Append("\\28"); break;
					case ')': sb.Append("\\29"); break;
					case '\0': sb.Append("\\00"); break;
					default: sb.Append(ch); break;
				}
			}
			return sb.ToString();
		}
		
	}
}
