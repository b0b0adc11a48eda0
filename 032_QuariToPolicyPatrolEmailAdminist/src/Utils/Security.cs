using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Utility functions for dealing with security issues like authentication
	/// </summary>
	public class Security
	{

		/// <summary>
		/// EncryptString and DecryptString share these, so text round-trips only while both use the
		/// same key and iv.
		/// </summary>
		static byte[] key = new byte[32]; 
		static byte[] iv = new byte[16];

		#region Authentication Based on Windows 2003 & XP
		// New error codes added for 2003 Server
		private static uint NERR_PasswordCantChange = 2243;
		private static uint NERR_PasswordHistConflict = 2244;
		private static uint NERR_PasswordTooShort = 2245;
		private static uint NERR_PasswordTooRecent = 2246;

		[DllImport("netapi32.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention=CallingConvention.StdCall)]
		static extern uint NetUserChangePassword(
			[MarshalAs(UnmanagedType.LPWStr)]
			string domainname, 
			[MarshalAs(UnmanagedType.LPWStr)]
			string username, 
			[MarshalAs(UnmanagedType.LPWStr)]
			string oldpassword,
			[MarshalAs(UnmanagedType.LPWStr)]
			string newpassword);

		[DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword,
			int dwLogonType, int dwLogonProvider, out IntPtr phToken);

		[DllImport("kernel32.dll", SetLastError = true)]
		static extern bool CloseHandle(IntPtr hObject);

		/// <summary>
		/// Authenticates the user given the credentials.
		/// </summary>
		/// <param name="UserName"></param>
		/// <param name="Password"></param>
		/// <param name="IsAdmin"></param>
		/// <returns></returns>
		public static bool Authenticate(string UserName,string Password, out bool IsAdmin)
		{
			IsAdmin=false;
			if(!AuthUser(UserName,Password))
			{
				return false;
			}
			// User is in admin group?
			string sDomain = UserName.Substring(0, UserName.IndexOf("\\"));
			string sUser = UserName.Substring(UserName.IndexOf("\\") + 1);
			IntPtr token;
			// Logon type 3 is a network logon with the default provider. If it fails, the user
			// stays authenticated but is not reported as an administrator.
			if(!LogonUser(sUser, sDomain, Password, 3, 0, out token))
			{
				return true;
			}
			try
			{
				WindowsIdentity id = new WindowsIdentity(token);
				WindowsPrincipal lWinPrincipal = new WindowsPrincipal(id);
				IsAdmin = lWinPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
			}
			finally
			{
				CloseHandle(token);
			}
			return true;
		}

		private static bool AuthUser(string strUserName, string strUserPwd)
		{
			try
			{
				string sDomain = strUserName.Substring(0, strUserName.IndexOf("\\"));
				string sUser = strUserName.Substring(strUserName.IndexOf("\\") + 1);
				uint nRet = NetUserChangePassword(sDomain, sUser, strUserPwd, strUserPwd);
				// These codes mean the old password was accepted and only the new one was refused
				// by policy, so they count as valid credentials.
				return (nRet == 0 || nRet == NERR_PasswordCantChange || nRet == NERR_PasswordHistConflict 
					|| nRet == NERR_PasswordTooShort || nRet == NERR_PasswordTooRecent);
			}
			catch
			{
				return false;
			}
		}
		#endregion
		
		#region Encryption
		/// <summary>
		/// Decrypts an encrypted string with the built in key, returns empty if there is a security exception in the process.
		/// </summary>
		/// <param name="src">Base64 string encrypted with Rijndael, using the built in password & iv and a known string encoding.</param>
		/// <returns>A string that has been decrypted from the base64 encrypted version provided, assuming that the salt and password are the same as what was used in encrypting it</returns>
		public static string DecryptString(string src)
		{
			try
			{
				byte[] encodedText = Convert.FromBase64String(src);
				// Sized to the ciphertext, which padding makes at least as long as the plaintext.
				// The unused tail stays zero and is dropped below.
				byte[] dstData = new byte[encodedText.Length];
				RijndaelManaged des = new RijndaelManaged();
				MemoryStream memStream=new MemoryStream(encodedText);
				CryptoStream encStream=new CryptoStream(memStream, des.CreateDecryptor(key, iv), CryptoStreamMode.Read);
				try
				{
					encStream.Read(dstData,0,dstData.Length);
					encStream.FlushFinalBlock();
				}
				catch
				{
				}
				finally
				{
					memStream.Close();
					encStream.Close();
				}
				StringBuilder strb = new StringBuilder();

				for(int i=0; i < dstData.Length;i++)
				{
					// Zero bytes are skipped, so NUL characters in the plaintext do not survive.
					// Each remaining byte maps straight to a char, matching the ASCII encoding
					// used by EncryptString.
					if(dstData[i]!= 0)
					{
						strb.Append((char) dstData[i]);
					}
				}
				return (strb.ToString());
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Encrypts a string an ASCII encoded string into a base 64 encoded encrypted string
		/// </summary>
		/// <param name="src">src string to encrypt</param>
		/// <returns>src encrypted into a base 64 string</returns>
		public static string EncryptString(string src)
		{
			// ASCII encoding replaces non-ASCII characters with '?', so they do not round-trip.
			byte[] srcData = System.Text.Encoding.ASCII.GetBytes(src.ToCharArray());
			byte[] encodedText = new byte[0];
			MemoryStream memStream=new MemoryStream();
			RijndaelManaged des = new RijndaelManaged();
			CryptoStream encStream=new CryptoStream(memStream, des.CreateEncryptor(key, iv), CryptoStreamMode.Write);
			try
			{
				encStream.Write(srcData,0,srcData.Length);
				// Writes the padded last block. Reading memStream before this step would miss it.
				encStream.FlushFinalBlock();
				encodedText= memStream.ToArray();
			}
			finally
			{
				memStream.Close();
				encStream.Close();
			}
			return (Convert.ToBase64String(encodedText));
		}
		#endregion
	}
}
