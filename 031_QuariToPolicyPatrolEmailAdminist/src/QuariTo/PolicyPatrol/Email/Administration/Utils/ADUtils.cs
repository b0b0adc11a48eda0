/*
 * Static helpers that read Active Directory over LDAP through System.DirectoryServices. Most
 * methods build an LDAP path from an optional server name and a distinguished name, bind a
 * DirectoryEntry, load only the attributes they need with RefreshCache, and copy the values into
 * return or out parameters. Every public method catches its own exceptions and reports failure as
 * an empty string, false, or an unchanged Hashtable. GetNamingContextEx supplies the domain root
 * used by GetDomainNameEx, GetObjectGroups and both Find methods. Those Find methods pass caller
 * values through EscapeLdapFilterValue before building their search filters.
 */
using System;
using System.DirectoryServices;
using System.Collections;
using System.Text;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public class ADUtils
	{
		public static string GetNamingContextEx(string szComputer)
		{
			string szPath = "";

            DirectoryEntry rootDSE = new DirectoryEntry();
			try
			{
				if (szComputer == "")
				{
					rootDSE.Path = "LDAP://rootDSE";
					szPath = "LDAP://" + rootDSE.Properties["defaultNamingContext"][0].ToString();
				}
				else
				{
					rootDSE.Path = "LDAP://" + szComputer + "/rootDSE";
					szPath = "LDAP://" + szComputer + "/" + rootDSE.Properties["defaultNamingContext"][0].ToString();
				}
			}
			catch
			{
				// Returning from the catch still runs the finally block, so the rootDSE entry is
				// closed on both paths.
				return "";
			}
			finally
			{
                if (rootDSE != null)
                {
                    rootDSE.Close();
                    rootDSE.Dispose();
                }
			}

			return szPath;
		}

		/// <summary>
		/// Binds the given path and returns its name attribute upper-cased, so "corp" becomes
		/// "CORP". Returns "" if the bind fails or the attribute is missing.
		/// </summary>
		public static string GetDomainName(string PathToDomainObject)
		{
			try
			{
				DirectoryEntry domain = new DirectoryEntry(PathToDomainObject);
				string name = (string)domain.Properties["name"][0];
				domain.Close();
                domain.Dispose();

				return name.ToUpper();
			}
			catch {}

			return "";
		}

		public static string GetDomainNameEx(string ComputerName)
		{
			try
			{
				// Any failure, either in the naming-context lookup or in reading the name, ends in
				// the catch below and returns "".
				string szNamingContext = GetNamingContextEx(ComputerName);
				DirectoryEntry domain = new DirectoryEntry(szNamingContext);
				string name = (string)domain.Properties["name"][0];
				domain.Close();
                domain.Dispose();

				return name.ToUpper();
			}
			catch {}

			return "";
		}

		/// <summary>
		/// Returns true only when the user has a manager and the manager entry holds both
		/// displayName and mail. Otherwise both out values stay "".
		/// </summary>
		public static bool GetManagerNameAndEmail(string ComputerName, string PathToUserObject, out string ManagerName, out string ManagerEmail)
		{
			bool bRetVal = false;

			ManagerName = "";
			ManagerEmail = "";

			try
			{
				DirectoryEntry basePathProps = new DirectoryEntry(PathToUserObject);
				basePathProps.RefreshCache(new string[] {"manager"});

				if (basePathProps.Properties.Contains("manager"))
				{
					DirectoryEntry managerPathProps = new DirectoryEntry("LDAP://" + (ComputerName.Length > 0 ? ComputerName + "/" : "") + basePathProps.Properties["manager"][0].ToString());
					managerPathProps.RefreshCache(new string[] {"mail", "displayName"});
					if (managerPathProps.Properties.Contains("displayName") && managerPathProps.Properties.Contains("mail"))
					{
						ManagerName = managerPathProps.Properties["displayName"][0].ToString();
						ManagerEmail = managerPathProps.Properties["mail"][0].ToString();
						bRetVal = true;
					}
					managerPathProps.Close();
                    managerPathProps.Dispose();
				}
				basePathProps.Close();
                basePathProps.Dispose();
			}
			catch {}

			return bRetVal;
		}

		/// <summary>
		/// Starts at the home database object and climbs through parent entries until it reaches
		/// one whose type is msExchExchangeServer. From that entry it takes the first
		/// networkAddress that starts with ncacn_ip_tcp:, compared case-insensitively. For example,
		/// "ncacn_ip_tcp:mbx1.corp.local" yields "mbx1.corp.local".
		/// </summary>
		public static bool GetMbxServerName(string ComputerName, string PathToHomeDB, out string MbxServerName)
		{
			bool bRetVal = false;

			MbxServerName = "";

			try
			{
				DirectoryEntry dbPathProps = new DirectoryEntry("LDAP://" + (ComputerName.Length > 0 ? ComputerName + "/" : "") + PathToHomeDB);

				do
				{
                    // The last objectClass value is taken as the object's most specific type.
                    string stype = dbPathProps.Properties["objectClass"][dbPathProps.Properties["objectClass"].Count - 1].ToString();
                    
                    if (stype.Equals("msExchExchangeServer"))
					{
						dbPathProps.RefreshCache(new string[] {"networkAddress"});

						if (dbPathProps.Properties.Contains("networkAddress"))
						{
							foreach (string networkAddress in dbPathProps.Properties["networkAddress"])
							{
								if (networkAddress.ToLower().StartsWith("ncacn_ip_tcp:"))
								{
									MbxServerName = networkAddress.Substring("ncacn_ip_tcp:".Length);
									bRetVal = true;
									break;
								}
							}
						}

						dbPathProps.Close();
                        dbPathProps.Dispose();
						
                        // The loop stops at the first server entry even when no TCP address
                        // matched, and in that case the method returns false.
                        break;
					}

                    // If no ancestor matches, the climb ends either when Parent is null or when a
                    // failed read lands in the catch. Both cases return false.
                    dbPathProps = dbPathProps.Parent;
				}
                while (dbPathProps != null);
			}
            catch {
            }
            return bRetVal;
		}

		/// <summary>
		/// Adds to groupList each memberOf group that has no mail, has objectClass and
		/// distinguishedName, and has a displayName or cn. The key is the lower-cased display name.
		/// A group is skipped when that key is already in groupList or excludeList, so across
		/// repeated calls the first entry wins. Each value is a string[6]: the last objectClass,
		/// the display name, "", DOMAIN\samAccountName (left null when either part is missing),
		/// Type, and the group's path.
		/// </summary>
		public static void GetObjectGroups(string ComputerName, string PathToUserObject, Hashtable groupList, Hashtable excludeList, string Type)
		{
			try
			{
				// The domain name is looked up once here and reused for every group's
				// DOMAIN\account entry.
				string szDomainName = GetDomainNameEx(ComputerName);
				DirectoryEntry basePathProps = new DirectoryEntry(PathToUserObject);
				basePathProps.RefreshCache(new string [] {"memberOf"});
				if (basePathProps.Properties.Contains("memberOf"))
				{
					for (int i = 0; i < basePathProps.Properties["memberOf"].Count; i++)
					{
						// This inner try means one unreadable group is skipped without stopping
						// the loop over the remaining memberOf values.
						try
						{
						string szPath = "LDAP://" + (ComputerName.Length > 0 ? ComputerName + "/" : "") + basePathProps.Properties["memberOf"][i].ToString();
						DirectoryEntry groupPathProps = new DirectoryEntry(szPath);
						groupPathProps.RefreshCache(new string [] {"objectClass","displayName","distinguishedName", "cn", "mail", "samAccountName"});

						if (groupPathProps.Properties.Contains("mail") == false && 
							groupPathProps.Properties.Contains("objectClass") &&
							groupPathProps.Properties.Contains("distinguishedName"))
						{
							if (groupPathProps.Properties.Contains("displayName") ||
								groupPathProps.Properties.Contains("cn"))
							{
								string szDisplayName = "";

								if (groupPathProps.Properties.Contains("displayName"))
								{
									szDisplayName = groupPathProps.Properties["displayName"][0].ToString();
								}
								else
								{
									szDisplayName = groupPathProps.Properties["cn"][0].ToString();
								}

								if (groupList.ContainsKey(szDisplayName.ToLower()) == false && 
									excludeList.ContainsKey(szDisplayName.ToLower()) == false)
								{
									string [] GroupInfo = new string [6];
									GroupInfo[0] = groupPathProps.Properties["objectClass"][groupPathProps.Properties["objectClass"].Count - 1].ToString();
									GroupInfo[1] = szDisplayName;
									GroupInfo[2] = "";
									if (groupPathProps.Properties.Contains("samAccountName") && szDomainName.Length > 0)
									{
										GroupInfo[3] = szDomainName + "\\" + groupPathProps.Properties["samAccountName"][0].ToString();
									}
									GroupInfo[4] = Type;
									GroupInfo[5] = groupPathProps.Path;

									groupList.Add(szDisplayName.ToLower(), GroupInfo);
								}
							}
						}
						groupPathProps.Close();
                        groupPathProps.Dispose();
						}
						catch {}
					}
				}
				basePathProps.Close();
                basePathProps.Dispose();
			}
			catch {}

			return;
		}

		/// <summary>
		/// True when the entry binds and the text of its objectClass value is non-empty. A bind or
		/// read failure gives false.
		/// </summary>
		public static bool ADObjectExists(string PathToUserObject)
		{
			try
			{
				DirectoryEntry dEntry = new DirectoryEntry(PathToUserObject);

				if (dEntry.Properties["objectClass"].Value.ToString().Length > 0) return true;
			}
			catch {}

			return false;
		}

		/// <summary>
		/// Searches the whole domain subtree for a user, publicFolder, contact or group whose mail
		/// equals EmailAddress exactly. Returns the path of the first result. Escaping makes
		/// wildcards literal, so "a*b" is sent as "a\2ab".
		/// </summary>
		public static bool FindNewADObjectPath(string ComputerName, string EmailAddress, out string NewPath)
		{
			NewPath = "";

			try
			{
				DirectorySearcher dSearch = new DirectorySearcher();
				DirectoryEntry dRoot = new DirectoryEntry();
				dRoot.Path = GetNamingContextEx(ComputerName);

				dSearch.SearchRoot = dRoot;
				dSearch.SearchScope = SearchScope.Subtree;

				dSearch.Filter = ("(&(|(objectClass=user)(objectClass=publicFolder)(objectClass=contact)(objectClass=group))(mail=" + EscapeLdapFilterValue(EmailAddress) + "))");

				SearchResultCollection src = dSearch.FindAll();

				if (src.Count > 0)
				{
					NewPath = src[0].Path;
				}
				dRoot.Close();
                dSearch.Dispose();
                dRoot.Dispose();
			}
			catch {}

			return (NewPath.Length > 0);
		}

		/// <summary>
		/// Finds groups whose cn begins with szName, using the * added after escaping. Picks the
		/// first such group that has no mail and whose distinguishedName starts with szDnPrefix,
		/// compared case-insensitively.
		/// </summary>
		public static bool FindNewNonEmailADGroupPath(string ComputerName, string szDnPrefix, string szName, out string NewPath)
		{
			NewPath = "";

			try
			{
				DirectorySearcher dSearch = new DirectorySearcher();
				DirectoryEntry dRoot = new DirectoryEntry();
				dRoot.Path = GetNamingContextEx(ComputerName);

				dSearch.SearchRoot = dRoot;
				dSearch.SearchScope = SearchScope.Subtree;

				dSearch.Filter = ("(&(objectClass=group)(cn=" + EscapeLdapFilterValue(szName) + "*))");

				string szMail;
				SearchResultCollection src = dSearch.FindAll();

				foreach (SearchResult sr in src)
				{
					szMail = "";
					if (sr.Properties.Contains("mail"))
					{
						szMail = sr.Properties["mail"][0].ToString();
					}
					// Groups that carry mail are passed over, matching the mail-less groups that
					// GetObjectGroups collects.
					if (szMail.Length == 0)
					{
						if (sr.Properties.Contains("distinguishedName") && 
							sr.Properties["distinguishedName"][0].ToString().ToLower().StartsWith(szDnPrefix.ToLower()) == true)
						{
							NewPath = sr.Path;
							break;
						}
					}
				}
				dRoot.Close();
                dSearch.Dispose();
                dRoot.Dispose();
			}
			catch {}

			return (NewPath.Length > 0);
		}

		/// <summary>
		/// Replaces the characters that are special in LDAP filters with a backslash and two hex
		/// digits, and turns null into "". For example, "R&amp;D (UK)" becomes "R&amp;D \28UK\29".
		/// </summary>
		private static string EscapeLdapFilterValue(string value)
		{
			if (value == null)
			{
				return "";
			}

			StringBuilder sb = new StringBuilder();
			foreach (char c in value)
			{
				switch (c)
				{
					case '\\':
						sb.Append("\\5c");
						break;
					case '*':
						sb.Append("\\2a");
						break;
					case '(':
						sb.Append("\\28");
						break;
					case ')':
						sb.Append("\\29");
						break;
					case '\0':
						sb.Append("\\00");
						break;
					default:
						sb.Append(c);
						break;
				}
			}
			return sb.ToString();
		}
	}
}
