using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.IO;
using System.Security.Cryptography;
using Microsoft.Win32;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Web.ChallengeResponse
{
	/// <summary>
	/// Challenge page. The first GET shows the held message and issues a captcha. A postback either
	/// reloads the image or checks the entered code and releases the message.
	/// </summary>
	public class WebForm1 : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox txtCaptcha;
		protected System.Web.UI.WebControls.Button btnContinue;
		protected System.Web.UI.WebControls.LinkButton linkReload;
		protected System.Web.UI.WebControls.Label lblIncorrectCaptcha;
		protected System.Web.UI.WebControls.Label lblMessageDetails;
		protected System.Web.UI.WebControls.Table tableMessageDetails;

		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				if (!IsPostBack)
				{
                    LogUtils.LogToFile(Request.ServerVariables["REMOTE_HOST"], "New C/R session");

					// A missing or non-numeric "folder" value comes back as 0, which the next
					// check treats as an invalid request.
					int FolderID = MiscUtils.GetRequestQueryIntValue(Request.QueryString, "folder", 0);
					string MsgID = MiscUtils.GetRequestQueryStringValue(Request.QueryString, "id", "");
					if ((FolderID == 0) || (MsgID.Length == 0))
					{
                        LogUtils.LogToFile(Request.ServerVariables["REMOTE_HOST"], "[ERROR] No folder or message parameters"); 
						// Invalid request
						Response.Redirect("NotFound.htm");
						return;
					}

					// Generate a new captcha
					string CaptchaText = MiscUtils.RandomNumber(6);
					// Stored in session so that the image page renders the same code that the
					// postback is compared against.
					Session["CaptchaText"] = CaptchaText;

                    LogUtils.LogToFile(Request.ServerVariables["REMOTE_HOST"], "Folder ID:" + FolderID.ToString());
                    LogUtils.LogToFile(Request.ServerVariables["REMOTE_HOST"], "Message:" + MsgID);
                    LogUtils.LogToFile(Request.ServerVariables["REMOTE_HOST"], "Generated captcha");
					
					// Locate the message details from the request
					string EmlFilename="", XmlFilename="", Sender="", Recipients="", Subject="";
					DateTime DateSent = System.DateTime.Now;
					string ErrorMessage="";
					if (!DataUtils.GetMessageDetails(FolderID, MsgID, out EmlFilename, out XmlFilename, out Sender, out Recipients, out Subject, out DateSent, out ErrorMessage))
					{
						// Message does not exist
                        LogUtils.LogToFile(Request.ServerVariables["REMOTE_HOST"], "[ERROR] Message not found (Error:" + ErrorMessage + ")"); 
						Response.Redirect("NotFound.htm");
						return;
					}
				
					// The resolved paths are kept server-side, so the release on postback uses the
					// files found here rather than request data.
					Session["EmlFilename"] = EmlFilename;
					Session["XmlFilename"] = XmlFilename;

					// Display the message details
					tableMessageDetails.Rows[0].Cells[1].Text = Server.HtmlEncode(Sender);
					// HtmlEncode turns the "<br>" separators added by GetMessageDetails into
					// "&lt;br&gt;". This restores only those as line breaks while the addresses
					// stay encoded.
					tableMessageDetails.Rows[1].Cells[1].Text = Server.HtmlEncode(Recipients).Replace("&lt;br&gt;", "<br>");
					tableMessageDetails.Rows[2].Cells[1].Text = Server.HtmlEncode(Subject);
					tableMessageDetails.Rows[3].Cells[1].Text = DateSent.ToString();
				}
				else
				{
					// If the session has expired the code is "INVALID", which no entry of digits
					// matches.
					string CaptchaText = MiscUtils.GetSessionStringValue(Session, "CaptchaText", "INVALID");
					// Get the entered captcha
					string UserCaptchaText="";
					try 
					{
						UserCaptchaText = txtCaptcha.Text;
					} 
					catch {} // no captcha entered

					// Page_Load runs before the click handler, so the reload link is recognised
					// from the posted event target and no captcha check is made. linkReload_Click
					// then runs and sets "Refresh" back to true.
					if (Request.Form["__EVENTTARGET"] == linkReload.UniqueID)
					{
						LogUtils.LogToFile(Request.ServerVariables["REMOTE_HOST"], "Refreshing captcha image"); 
						MiscUtils.SetSessionBoolValue(Session, "Refresh", false);
					}
					else if (UserCaptchaText.Length > 0)
					{
						LogUtils.LogToFile(Request.ServerVariables["REMOTE_HOST"], "Checking captcha '" + UserCaptchaText + "'"); 
						if (UserCaptchaText == CaptchaText)
						{
							// Correct answer
							lblIncorrectCaptcha.Visible = false;

							// Move the email back into the ORIGINAL folder for releasing into the system
							string EmailPathFilename = MiscUtils.GetSessionStringValue(Session, "EmlFilename", "");
							string XmlPathFilename = MiscUtils.GetSessionStringValue(Session, "XmlFilename", "");
							string ErrorMessage="";

                            LogUtils.LogToFile(Request.ServerVariables["REMOTE_HOST"], "Releasing message (Filename:" + EmailPathFilename + ")"); 
							if (!DataUtils.ReleaseMessage(EmailPathFilename, XmlPathFilename, Request.ServerVariables["REMOTE_HOST"], out ErrorMessage))
							{
								// Error releasing email
                                LogUtils.LogToFile(Request.ServerVariables["REMOTE_HOST"], "[ERROR] Failed to release message (Error:" + ErrorMessage + ")"); 
								Response.Redirect("NotFound.htm");
								return;
							}

							// Email has been released
                            LogUtils.LogToFile(Request.ServerVariables["REMOTE_HOST"], "Message released"); 
							Response.Redirect("Delivered.htm");
							return;
						}
						else
						{
							// Wrong captcha - display error
                            LogUtils.LogToFile(Request.ServerVariables["REMOTE_HOST"], "[ERROR] Incorrect captcha (User entered:'" + UserCaptchaText + "')"); 
							// A wrong answer replaces the code, so each code gets only one guess.
							// The image must be reloaded to show the new one.
							Session["CaptchaText"] = MiscUtils.RandomNumber(6);
							lblIncorrectCaptcha.Visible = true;
						}
					}
				}
			}
            catch (System.Threading.ThreadAbortException) // NOT AN ERROR! - this is caused by the Response.Redirect()
            {
            }
			catch (Exception ex)
			{
                LogUtils.LogToFile(Request.ServerVariables["REMOTE_HOST"], "[ERROR] Unhandled exception (Error:" + ex.Message + ")"); 
			}
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
			this.linkReload.Click += new System.EventHandler(this.linkReload_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void btnContinue_Click(object sender, System.EventArgs e)
		{

		}

		private void linkReload_Click(object sender, System.EventArgs e)
		{
			MiscUtils.SetSessionBoolValue(Session, "Refresh", true);
		}
	}

	/// <summary>
	/// Image page that draws the current session captcha as a 200x70 JPEG.
	/// </summary>
	public class JpegImage : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
            CaptchaImage ci = new CaptchaImage(Session["CaptchaText"].ToString(), 200, 70, "System", Color.Gray, Color.White, Color.Gray);

			// Change the response headers to output a JPEG image.
			this.Response.Clear();
			this.Response.ContentType = "image/jpeg";
			
			// Write the image to the response stream in JPEG format.
			ci.Image.Save(this.Response.OutputStream, ImageFormat.Jpeg);
			
			// Dispose of the CAPTCHA image object.
			ci.Dispose();
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}

	/// <summary>
	/// File, registry and table helpers for locating and releasing held messages.
	/// </summary>
	public class DataUtils
	{
		public static bool GetMessageDetails(int FolderID, string MessageID, out string EmailFilename, out string XmlFilename, out string Sender, 
					out string Recipients, out string Subject, out System.DateTime DateSent, out string ErrorMessage)
		{
			// Initialise variables
			EmailFilename = "";
			XmlFilename = "";
			Sender = "";
			Recipients = "";
			Subject = "";
			DateSent = System.DateTime.Now;
			ErrorMessage = "";

			try
			{
				// Retrieve the path from the config table
				string FolderPath;
				if (DataUtils.GetFolderPath(FolderID, out FolderPath))
				{
					// Check for the filename within the given folder
					EmailFilename = MiscUtils.MakeFilename(FolderPath, MessageID + ".eml");
					XmlFilename = MiscUtils.MakeFilename(FolderPath, MessageID + ".pp");
					// Rejects IDs that resolve outside the folder. For example, "..\x" gives a
					// parent directory that differs from the folder.
					if (!IsInFolder(FolderPath, EmailFilename) || !IsInFolder(FolderPath, XmlFilename))
					{
						EmailFilename = "";
						XmlFilename = "";
						ErrorMessage = "Invalid message ID";
						return false;
					}
					EmailFilename = System.IO.Path.GetFullPath(EmailFilename);
					XmlFilename = System.IO.Path.GetFullPath(XmlFilename);

					// Read the info out of the XML file
					XmlDocument oXmlDoc = new XmlDocument();
					// With no resolver, nothing the XML references externally is fetched during
					// Load.
					oXmlDoc.XmlResolver = null;
					oXmlDoc.Load(XmlFilename);
					XmlNode oNode = oXmlDoc.SelectSingleNode("MESSAGE/SENDER");
					// A missing SENDER node or email attribute throws. The catch turns that into
					// false with the exception message.
					Sender = oNode.Attributes["email"].Value;
					XmlNodeList oRecipientList = oXmlDoc.SelectNodes("MESSAGE/RECIPIENT");
					foreach (XmlElement oRecipientNode in oRecipientList)
					{
						if (Recipients.Length > 0)
							Recipients = Recipients + "<br>";
						Recipients = Recipients + oRecipientNode.Attributes["email"].Value;
					}
					Subject = oXmlDoc.DocumentElement.Attributes["subject"].Value;
					DateSent = MiscUtils.StrDateToDate(oXmlDoc.DocumentElement.Attributes["date"].Value);
					return true;
				}
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}

		/// <summary>
		/// Flags the XML and saves it into the pending folder, then copies the EML into the pickup
		/// folder. The originals are deleted only after both steps succeed. If the copy throws, the
		/// saved XML stays in pending and the originals remain.
		/// </summary>
		public static bool ReleaseMessage(string EmailPathFilename, string XmlPathFilename, string IPaddress, out string ErrorMessage)
		{
			// Initialise output variables
			ErrorMessage = "";

			try
			{
				// Set Challeng/Response flag in XML
				XmlDocument oXmlDoc = new XmlDocument();
				oXmlDoc.XmlResolver = null;
				oXmlDoc.Load(XmlPathFilename);
				oXmlDoc.DocumentElement.SetAttribute("challengeResponse", "true");
				oXmlDoc.DocumentElement.SetAttribute("challengeResponseIP", IPaddress);

				// Read the PendingPath & PickupPath from the registry
				string MonitorDir = RegistryUtils.GetPPString("PickupPath");
				string PendingDir = RegistryUtils.GetPPString("PendingPath");
		
				// Strip out path to the files
				string xmlfilename = MiscUtils.GetFilename(XmlPathFilename);
				string emlfilename = MiscUtils.GetFilename(EmailPathFilename);
				
				// Create the destination paths
				string xmlPath = MiscUtils.MakeFilename(PendingDir, "_PPXML_" + xmlfilename);
				// Both files get the same prefix so the pair keeps matching names, e.g. "abc.pp" →
				// "_PPXML_abc.pp" and "abc.eml" → "_PPXML_abc.eml".
				string emlPath = MiscUtils.MakeFilename(MonitorDir, "_PPXML_" + emlfilename);

				// Save XML into pending folder, copy EML into pickup folder
				oXmlDoc.Save(xmlPath);
				// File.Copy without overwrite throws if the destination already exists, which
				// returns false.
				File.Copy(EmailPathFilename, emlPath);
				
				// Delete the original files
				File.Delete(XmlPathFilename);
				File.Delete(EmailPathFilename);

				return true;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}

		private static bool IsInFolder(string FolderPath, string PathFilename)
		{
			// MakeFilename with an empty name leaves a trailing separator, which is trimmed so it
			// compares equal to GetDirectoryName's result. The comparison ignores case, as Windows
			// paths do.
			string Folder = System.IO.Path.GetFullPath(MiscUtils.MakeFilename(FolderPath, "")).TrimEnd('\\', '/');
			string Parent = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(PathFilename));
			return Parent != null && string.Equals(Folder, Parent.TrimEnd('\\'), StringComparison.OrdinalIgnoreCase);
		}

		private static bool GetFolderPath(int FolderID, out string FolderPath)
		{
			// Initialise output path
			FolderPath = "";
		
			// Read the DataPath from the registry
			string DataPath = RegistryUtils.GetPPString("DataPath");

			// Open folders table to find the FolderID
			Code4 cb = new Code4();
			cb.autoOpen = 0;    	/* do not open production files automatically */
			cb.safety   = 1;    	/*turn on safety for created datafiles - default disabled */
			cb.optimize = 0;    	/* optimization off */
			cb.compatibility = 30;  /* overall new compatibility */
			cb.errOff = 1;    	/* do not want to deal with errors - there should not be any */
			cb.errDefaultUnique = 20; /*corresponding to error explaination */
			cb.accessMode = 0; 	/* open denyNone */
			cb.readOnly = 0;  	/*ensure that read and read/write access is available as required to dbfs */
			cb.readLock = 0;  	/* 1 set read locks, 0 don't bother - talk about database isolation leve */
			cb.lockAttempts = 100; 	/*number of times to try automatic read/write lock before giving up*/
			cb.lockEnforce = 1;	/*ensure that I don't get confused */
			Data4 data = new Data4(cb, MiscUtils.MakeFilename(DataPath, "PP4_MONITOR_FOLDERS"));
			// Because errOff is set, a failed open is detected through errorCode.
			if (cb.errorCode == 0)
			{
				// Build the fields I want to use later
				CodeBase.Field4 ID = new CodeBase.Field4(data, "MONITOR_ID");
				CodeBase.Field4 Path = new CodeBase.Field4(data, "PATH");

				// Scan the folders table for the correct ID
				data.top();
				// Linear scan; with duplicate MONITOR_IDs the first record wins.
				while (data.eof() == 0)
				{
					if (ID.getInt() == FolderID)
					{
						FolderPath = Path.str();
						data.close();
						cb.initUndo();
						return true;
					}					
					data.skip(1);
				}

				// Close the table
				data.close();
			}
			cb.initUndo(); 
			return false;
		}
	} // DataUtils

	public class LogUtils
	{
		public static void LogToFile(string IPAddress, string Message)
		{
			try
			{
				// Read the LogPath from the registry
                string LogPath = RegistryUtils.GetPPString("LogPath");
				
                // Build the log filename
				string LogFileName = MiscUtils.MakeFilename(LogPath, "PP4_CR" + System.DateTime.Now.ToString("yyyyMMdd") + ".log");  

				// Open or create the logfile
                FileStream fs = new FileStream(LogFileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
				StreamWriter m_streamWriter = new StreamWriter(fs);
				m_streamWriter.WriteLine( System.DateTime.Now.ToString() + ": [" + IPAddress + "] " +  Message );
				m_streamWriter.Close();
				fs.Close();
			}
			catch 
			{
			}
		}
	} // LogUtils

	public class MiscUtils
	{
		private static RandomNumberGenerator random = RandomNumberGenerator.Create();
		/// <summary>
		/// The session and query getters return Default when the value is missing, null or of the
		/// wrong type, since every exception is swallowed.
		/// </summary>
		public static bool GetSessionBoolValue(HttpSessionState session, string ValueName, bool Default)
		{
			bool Result = Default;
			try
			{
				Result = (bool)session[ValueName];
			}
			catch {}
			return Result;
		}

		public static string GetSessionStringValue(HttpSessionState session, string ValueName, string Default)
		{
			string Result = Default;
			try
			{
				Result = session[ValueName].ToString();
			}
			catch {}
			return Result;
		}
	
		public static int GetSessionIntValue(HttpSessionState session, string ValueName, int Default)
		{
			int Result = Default;
			try
			{
				Result = Convert.ToInt32(session[ValueName].ToString());
			}
			catch {}
			return Result;
		}
	
		public static void SetSessionBoolValue(HttpSessionState session, string ValueName, bool Value)
		{
			session[ValueName] = Value;
		}

		public static int GetRequestQueryIntValue(System.Collections.Specialized.NameValueCollection list, string ValueName, int Default)
		{
			int Result = Default;
			try
			{
				Result = Convert.ToInt32(list[ValueName].ToString());
			}
			catch {}
			return Result;
		}

		public static string GetRequestQueryStringValue(System.Collections.Specialized.NameValueCollection list, string ValueName, string Default)
		{
			string Result = Default;
			try
			{
				Result = list[ValueName].ToString();
			}
			catch {}
			return Result;
		}
	
		public static string RandomNumber(int no)
		{
			string res = "";
			byte[] buffer = new byte[1];
			for (int i=0;i<no;i++)
			{
				random.GetBytes(buffer);
				// Each digit is 1–8. For example, byte 200 gives 200 % 8 = 0, which becomes "1".
				// Six digits give 8^6 = 262,144 possible codes.
				res += (buffer[0] % 8 + 1).ToString();
			}
			return res;
		}	

		public static string MakeFilename(string Path, string File)
		{
			// Adds a backslash only if it is missing, e.g. "C:\data" + "x.eml" → "C:\data\x.eml".
			// An empty path yields "\x.eml".
			string sRet = Path;
			if (!sRet.EndsWith("\\"))
				sRet += "\\";
			sRet += File;
			return sRet;
		}

		public static string GetFilename(string PathFilename)
		{
			// Accepts both separator styles; a name with no separator is returned unchanged.
			int lastslash = PathFilename.LastIndexOfAny(new char[] { '\\', '/' });
            if (lastslash == -1)
                return PathFilename;
            else
			    return PathFilename.Substring(lastslash + 1);
		}

		public static System.DateTime StrDateToDate(string strDate)
		{
			// Accepts yyyyMMdd (8 characters) or yyyyMMddHHmmss (14 characters). Any other length
			// gives the current time, and non-digits throw FormatException.
			if (strDate.Length == 8)
				return new System.DateTime(Convert.ToInt32(strDate.Substring(0,4)), Convert.ToInt32(strDate.Substring(4,2)), Convert.ToInt32(strDate.Substring(6,2)) );
			else if (strDate.Length == 14)
				return new System.DateTime(Convert.ToInt32(strDate.Substring(0,4)), Convert.ToInt32(strDate.Substring(4,2)), Convert.ToInt32(strDate.Substring(6,2)),
											Convert.ToInt32(strDate.Substring(8,2)),Convert.ToInt32(strDate.Substring(10,2)),Convert.ToInt32(strDate.Substring(12,2)) );
			else
				return System.DateTime.Now;
		}
	} // MiscUtils

	public class RegistryUtils
	{
		public static string GetPPString(string ValueName)
		{
            RegistryKey oLocal = Registry.LocalMachine;
			RegistryKey oKey = oLocal.OpenSubKey(@"Software\QuariTo\Policy Patrol\4.0");
			try
			{
				// If the key or value is missing, this yields null or throws; either way "" is
				// returned, so callers get an empty path.
				string retVal = (string)oKey.GetValue(ValueName);
				if (retVal != null)
					return retVal;
			}
			catch {}
			finally 
			{
				if (oKey != null)
					oKey.Close();
				
				if (oLocal != null)
					oLocal.Close();
			}
			return "";
		}
	} // RegistryUtils

	public class XmlUtils
	{
	} // XmlUtils
}
