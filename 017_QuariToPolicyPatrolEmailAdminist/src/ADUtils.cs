using System;
using System.Collections;
using System.DirectoryServices;
using System.Security.Principal;

namespace QuariTo.PolicyPatrol.Email.Administration.Components {
	/// <summary>
	/// This class provides helpful function which are required when accessing
	/// the Active Directory.
	/// </summary>
	public class ADUtils {
		
		// Mark all printing strings as Not for localization

		#region Public Methods

		/// <summary>
		/// This function returns the Naming Context of the 
		/// local or a remote server as LDAP string
		/// </summary>
		/// <param name="szComputer">Computer account. Set this to "" whether querying the DC running on the local machine</param>
		/// <returns>String</returns>
		public static string GetNamingContextEx(string szComputer)
		{
			// Code differs between local and remote server
			string szNC = "";
			DirectoryEntry de = new DirectoryEntry();
			try
			{
				
                if (szComputer == "")
				{
					// local machine
					de.Path = "LDAP://rootDSE";	// Mark as Not for localization
					// DirectoryEntry binds lazily, so reading Properties here is what actually
					// contacts the server; any bind or lookup failure lands in the catch below and
					// yields "".
					szNC = "LDAP://" + de.Properties["defaultNamingContext"][0].ToString(); // Mark as Not for localization
				}
				else
				{
					// remote machine
                    de.Path = "LDAP://" + szComputer + "/rootDSE";	// Mark as Not for localization
					// The server name is kept in the returned path so later binds go to the same
					// server instead of the local domain controller.
					szNC = "LDAP://" + szComputer + "/" + de.Properties["defaultNamingContext"][0].ToString(); // Mark as Not for localization
				}
			}
			catch
			{
				// An empty string signals failure; callers cannot tell it apart from a lookup that
				// was never attempted.
				return "";
			}
			finally
			{
				// The finally still runs after the early return in the catch, so the entry is
				// closed on both paths.
				if (de != null)
				{
					de.Close();
					de.Dispose();
				}
			}
			return szNC;	// Mark as Not for localization
		}

		/// <summary>
		/// This method returns all contact objects and their email addresses starting from a given naming context
		/// </summary>
		/// <param name="Root">The root from which to query</param>
		/// <param name="EmailAddresses">Hashtable containing the contact email address in the table's key and the corresponding LDAP path in the tables value</param>
		public static bool GetAllContactEmails(string Root, out Hashtable EmailAddresses)
		{
			EmailAddresses = new Hashtable();
			DirectorySearcher ldapDirectory;
			DirectoryEntry searchBase;
			SearchResultCollection collection;

			try
			{
				// Crawl the directory
				using (ldapDirectory = new DirectorySearcher())
				using (searchBase = new DirectoryEntry())
				{
				if (Root.Length > 0)
				{
					if(!Root.StartsWith("LDAP://"))
					{
						searchBase.Path = "LDAP://";
					}
					searchBase.Path += Root;
				}
				else
				{
					// With an empty root the search starts at the default naming context; if that
					// lookup fails the path is "", which is the default binding of DirectoryEntry.
					searchBase.Path = GetNamingContextEx("");
				}
				ldapDirectory.SearchRoot = searchBase;
				ldapDirectory.SearchScope = SearchScope.Subtree;
				// Only contact objects with at least one mail value are returned; users and groups
				// are not included.
				ldapDirectory.Filter = "(&(objectClass=contact)(mail=*))";
                ldapDirectory.PropertiesToLoad.Add("mail");	// Mark as Not for localization
				using (collection = ldapDirectory.FindAll())
				{
				foreach(SearchResult result in collection)
				{
					if (result.Properties.Contains("mail"))	// Mark as Not for localization
					{
						foreach (String property in result.Properties["mail"])	// Mark as Not for localization
						{
							// An address shared by several contacts keeps only the first path
							// found, because Hashtable.Add throws on a duplicate key.
							if (!EmailAddresses.ContainsKey(property))
							{
								EmailAddresses.Add(property, result.Path);
							}
						}
					}
				}
				}
				// Clean up
				searchBase.Close();
				ldapDirectory.Dispose();
				searchBase.Dispose();
				}
			}
			catch
			{
				// Any failure returns false, and EmailAddresses then holds whatever entries were
				// added before the error.
				return false;
			}
			return true;
		}

		#endregion
	}
}
