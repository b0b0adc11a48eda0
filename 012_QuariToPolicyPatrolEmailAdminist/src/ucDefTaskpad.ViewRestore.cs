/*
 * Two grid-button handlers work on archived messages selected in the taskpad grid, each row's Tag
 * being the message id in the backup database reached through ADO. View loads each message's
 * stored RFC822 bytes, expands them when the compression flag is 1, and shows them in either a
 * separate viewer thread or a frmArchiveMessage window, as a system parameter decides. Restore
 * asks frmRestore for a target, groups the selected ids by lower-cased target address in a
 * two-level Hashtable, and gets a Monitoring object, local or over remoting. It then reloads each
 * message and sends it through the IS (ADO or not) or pickup-folder path while a progress form
 * counts. Both handlers read the same connection parameter and append the connection's ADO Errors
 * to the error text when opening fails.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Xceed.Grid;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad
	{
		#region Event Handlers
        /// <summary>
        /// Shows every selected archived message in turn; per-message failures are logged and
        /// reported in a message box without stopping the loop, while any other exception ends in
        /// the modal frmException dialog.
        /// </summary>
        private void btnView_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Does nothing while the control is still loading, when no grid row is selected,
				// or when the current rights lack Edit.
				if(this.Loading || this.gridItems.SelectedRows.Count == 0 || !Rights.Edit)
					return;

				QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile("MailBackup: View started");
				
				// Setting the wait cursor and then pumping messages with DoEvents lets the cursor
				// change paint before the blocking database work begins.
				this.Cursor = Cursors.WaitCursor;
				System.Windows.Forms.Application.DoEvents();
                
				object missing = System.Type.Missing;

				ADODB._Connection dbConn = null;
				ADODB._Recordset rsMessages = null;
				string sMsg;
				// The connection string comes from the system parameters of the component's
				// codebase with an empty default, so an empty result means no backup archive is
				// configured and the handler stops with an error box.
				string sConnection = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameter(base.Folder.Component.Computer.Codebase, "$SYS_BACKUP_CONNECTION", "");
				if(sConnection.Length == 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LogTypeEnum.Error, "MailBackup: No Connection string");
					System.Windows.Forms.MessageBox.Show(base.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_ERR_NOARCHIVESPECIFIED"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				//make the connection
				dbConn = new ADODB.Connection();
				try
				{
					//And try to open it
					QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile("MailBackup: Connection string:" + QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.HideConnectionstringPassword(sConnection));
					// User and password are passed empty, so any login has to be part of the
					// connection string itself.
					dbConn.Open(sConnection,"",	"", 0);
				}
				catch(Exception err)
				{
					// The error text starts with the exception message and then gets one "number
					// (description)" line for each entry in the connection's ADO Errors
					// collection; the inner empty catch keeps a failure while reading that
					// collection from hiding the original message.
					sMsg = err.Message;
                    
					//Add any ADO errors if present
					try
					{
						if((dbConn != null) && (dbConn.Errors != null))
						{
							sMsg += "\nADO Errors:\n";
							foreach(ADODB.Error adoError in dbConn.Errors)
								sMsg += adoError.Number.ToString() + " (" + adoError.Description + ")\n";
						}
					}
					catch{}

					QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LogTypeEnum.Error, "MailBackup: Connection failed:" + sMsg);
					System.Windows.Forms.MessageBox.Show(base.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_SQLSERVER_ERR_CONNECT", sMsg), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// A single Recordset serves all selected rows: it is opened per row and closed at
				// the end of each pass, and that Close is required before the next Open on the
				// same object.
				rsMessages = new ADODB.Recordset();
				//loop the selected messages
				foreach(DataRow dr in this.gridItems.SelectedRows)
				{
					// dr.Tag holds the PP4_MAILBACKUP_ID of the archived row, so the query returns
					// at most that one message with its compression flag.
					sMsg = "SELECT RFC822_msg, ZIPCOMPRESSION FROM PP4_MAILBACKUP WHERE PP4_MAILBACKUP_ID=" + dr.Tag.ToString();
					rsMessages.Open(sMsg, dbConn, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockOptimistic, 0);
					// EOF straight after Open means no row has that id, which is reported as
					// message not found.
					if(!rsMessages.EOF)
					{
						if(rsMessages.Fields["RFC822_msg"].Value != null)
						{
							//Display in Outlook or in built viewer ?
							try
							{
								//get the byte array
								byte [] bResult = (byte [])rsMessages.Fields["RFC822_msg"].Value;

								//expand buffer is compressed
								if(System.Convert.ToInt32(rsMessages.Fields["ZIPCOMPRESSION"].Value) == 1)
								{
									// The progress form is closed on both outcomes;
									// ZipDecompressBuffer replaces bResult through its ref
									// parameter, and on failure the whole handler returns, so
									// selected messages after this one are not shown.
									QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile("MailBackup: Decompressing message");
									QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx frmProgress = new QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx(FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_UNZIPPING"), false);
									string sError = "";
									if(!QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ZipDecompressBuffer(ref bResult, out sError))
									{
										QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LogTypeEnum.Error, "MailBackup: Decompression failed (Error:" + sError + ")");
										frmProgress.CloseIt();
										System.Windows.Forms.MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_ERR_FAILEDTOUNZIP", sError), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
										return;
									}
                                    frmProgress.CloseIt();
								}

								#region Outlook viewer
								// Only a parameter value of 1 picks the viewer thread; any other
								// value, including the default 0, uses the built-in
								// frmArchiveMessage window.
								if(QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameterInt(base.Folder.Component.Computer.Codebase, "SYS_EMAILRESTORE_VIEW_OUTLOOK", 0) == 1)
								{
									QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile("MailBackup: Viewing message using Outlook");
									// The decompressed bytes go straight to the new
									// DisplayArchiveMessageThread object, which is not kept in any
									// variable here.
									new QuariTo.PolicyPatrol.Email.Administration.Utils.DisplayArchiveMessageThread(bResult);
								}
								#endregion

								#region Internal viewer
								else
								{                                
									QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile("MailBackup: Viewing message using internal viewer");
									
									// The window gets the taskpad's Folder and is filled in three
									// steps: LoadRedoMessage parses the bytes into redoMessage,
									// DisplayMessageDetails fills the fields, and
									// CreateBodypartTree lists the body parts starting at the CDO
									// root body part.
									QuariTo.PolicyPatrol.Email.Administration.Components.frmArchiveMessage frmMsg = new QuariTo.PolicyPatrol.Email.Administration.Components.frmArchiveMessage(base.Folder);
									//get the stream and assign it to the stream object
									PP4_RedoLib.IRedoMessage4 redoMessage = null;
									// If loading or filling the details returns false, the window
									// is never shown and no error box appears from this code.
									if(frmMsg.LoadRedoMessage(bResult, out redoMessage))
									{
										//Populate all details
										if(frmMsg.DisplayMessageDetails(redoMessage))
										{
											//Get the message root bodypart and list all the other bodyparts.
											frmMsg.CreateBodypartTree(null, redoMessage, (redoMessage.CdoMessage as CDO.IMessage).BodyPart);

											// Show is modeless, so selecting several messages
											// opens one window for each, and BringToFront puts the
											// newest on top.
											frmMsg.Show();
											frmMsg.BringToFront();
										}
									}
								}
								#endregion
							}
							catch(System.Exception err)
							{
								// This catch covers one message only, so a broken message is
								// reported and the loop moves on to the next selected row.
								QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LogTypeEnum.Error, "MailBackup: Failed to view message (Error:" + err.Message + ")");
								System.Windows.Forms.MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_ERR_CANNOTVIEW", err.Message), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
						else
						{							
							QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LogTypeEnum.Error, "MailBackup: No message content found");
							System.Windows.Forms.MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_ERR_NOMSGCONTENT"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					else
					{
						QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LogTypeEnum.Error, "MailBackup: Message not found");
						System.Windows.Forms.MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_ERR_MSGNOTFOUND"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);						
					}
					// Closing here runs for found and not-found rows alike, so the shared
					// recordset is free for the next row's query.
					rsMessages.Close();
				}
				// Reached only when the loop finishes; the early returns above leave through the
				// finally block without reaching this Close.
				dbConn.Close();
			}
			catch(Exception exp)
			{
				// Catches anything not handled inside, such as a failed query, and shows it
				// modally with the component for context.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exp, base.Folder.Component);
				frm.ShowDialog();
			}
			finally
			{
				// The finally block runs on every exit, including the early returns, so the wait
				// cursor never stays set.
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}
        
		/// <summary>
		/// Restores the selected archived messages either to one chosen mailbox or back to each
		/// message's sender and recipients. Messages are grouped by mailbox first and then
		/// delivered one by one, with a progress form that can be cancelled between messages.
		/// </summary>
		private void btnRestore_Click(object sender, System.EventArgs e)
		{
			QuariTo.PolicyPatrol.Email.Administration.Components.frmRestore frm;
			string sMsg = "", sEmail;
			string sRestoreEmail;
			QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx frmProgress;
			ADODB._Connection		dbConn;
			ADODB._Recordset		rsMessages;
			string sConnection;
			//level1 key = mailbox, value = level2
			//level2 key = message id, value = DataRow
			Hashtable hashRestore;

			try
			{
				// Needs the Create right instead of Edit, and also returns while loading or with
				// nothing selected.
				if(this.Loading || this.gridItems.SelectedRows.Count == 0 || !Rights.Create)
					return;

				frm = new QuariTo.PolicyPatrol.Email.Administration.Components.frmRestore(base.Folder);
				// The dialog is shown again after a failed address lookup so the user can correct
				// the target; leaving the dialog with anything but OK ends the handler before any
				// database work.
				while(true)
				{        
					if(frm.ShowDialog(this) != DialogResult.OK)
						return;

					QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile("MailBackup: Restore started");

					sEmail = "";
					sRestoreEmail = frm.RestoreToMailboxName;
					// The name is resolved to an address only for a specific mailbox without IS;
					// with IS the dialog's mailbox name is used unresolved as the grouping key.
					if(frm.RestoreToSpecificMailbox && !frm.RestoreUsingIS)
					{
						// GetEmailAddress overwrites sRestoreEmail through its first out
						// parameter, and that value becomes the grouping key below; sEmail is then
						// only reused as scratch text.
						if(!this.GetEmailAddress(sRestoreEmail, out sRestoreEmail, out sEmail))
						{
							QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LogTypeEnum.Error, "MailBackup: Failed to find email address:" + sRestoreEmail);
							System.Windows.Forms.MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_ERR_EMAILADDRESSNOTFOUND", sRestoreEmail), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							continue;
						}    
					}       
					break;
				}

				// The progress form exists from here on, so every early return below closes it
				// first.
				frmProgress = new QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx(FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_PROGRESS"), true);
				object missing = System.Type.Missing;

				dbConn = null;
				rsMessages = null;
				sConnection = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameter(base.Folder.Component.Computer.Codebase, "$SYS_BACKUP_CONNECTION", "");
				if(sConnection.Length == 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LogTypeEnum.Error, "MailBackup: No Connection string");
					frmProgress.CloseIt();
					System.Windows.Forms.MessageBox.Show(base.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_ERR_NOARCHIVESPECIFIED"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				//make the connection
				dbConn = new ADODB.Connection();
				try
				{
					//And try to open it
					dbConn.Open(sConnection,"","", 0);
					// The recordset is created only after the connection has opened, and it serves
					// every query that follows.
					rsMessages = new ADODB.Recordset();
				}
				catch(Exception err)
				{
					frmProgress.CloseIt();
					// sEmail is reused here to collect the connection error text, in the same form
					// as in the view handler.
					sEmail = err.Message;
	               
					//Add any ADO errors if present
					try
					{
						if((dbConn != null) && (dbConn.Errors != null))
						{
							sEmail += "\nADO Errors:\n";
							foreach(ADODB.Error adoError in dbConn.Errors)
								sEmail += adoError.Number.ToString() + " (" + adoError.Description + ")\n";
						}
					}
					catch{}

					QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LogTypeEnum.Error, "MailBackup: Connection failed:" + sEmail);
					System.Windows.Forms.MessageBox.Show(base.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_SQLSERVER_ERR_CONNECT", sEmail), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				//Lets create a list of mailboxes we need to restore to
				hashRestore = new Hashtable();
				// Each selected row adds its id to one or more mailbox groups; a failure on one
				// row is reported and skipped, so that row is simply absent from the restore.
				foreach(DataRow dr in this.gridItems.SelectedRows)
				{
					//Get info on archived message if not already restoring everything to a specific mailbox
					try
					{
						// With a specific mailbox every row goes under the same single key and no
						// database lookup is needed; for example three selected rows give one key
						// holding three ids.
						if(frm.RestoreToSpecificMailbox)
						{
							sRestoreEmail = sRestoreEmail.ToLower();
	                        
							// The ContainsKey checks keep the second level free of duplicates and
							// create the inner table the first time a mailbox key appears.
							if(hashRestore.ContainsKey(sRestoreEmail))
							{
								if(!(hashRestore[sRestoreEmail] as Hashtable).ContainsKey(dr.Tag))
									(hashRestore[sRestoreEmail] as Hashtable).Add(dr.Tag, dr);
							}
							else
							{
								Hashtable hashLevel2 = new Hashtable();
								hashLevel2.Add(dr.Tag, dr);
								hashRestore.Add(sRestoreEmail, hashLevel2);
							}
						}
						else
						{
							//Lookup level1 recipient
							rsMessages.Open("SELECT SENDER_smtp, P_unique_verify FROM PP4_MAILBACKUP WHERE PP4_MAILBACKUP_ID=" + dr.Tag.ToString(),
								dbConn, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockOptimistic, 0);
							if(!rsMessages.EOF)
							{
								//TO: Sender
								if(rsMessages.Fields["SENDER_smtp"].Value != null)
								{
									//trim nulls
									sEmail = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.TrimNulls(rsMessages.Fields["SENDER_smtp"].Value.ToString()).ToLower().Trim();
									if(sEmail.Length > 0)
									{
										if(hashRestore.ContainsKey(sEmail))
										{
											if(!(hashRestore[sEmail] as Hashtable).ContainsKey(dr.Tag))
												(hashRestore[sEmail] as Hashtable).Add(dr.Tag, dr);
										}
										else
										{
											Hashtable hashLevel2 = new Hashtable();
											hashLevel2.Add(dr.Tag, dr);
											hashRestore.Add(sEmail, hashLevel2);
										}
									}
								}
	                            
								//Lookup level2 recipient
								string sUniqueVerify = rsMessages.Fields["P_unique_verify"].Value.ToString().Trim();
								rsMessages.Close();
								// Single quotes are doubled so the value can sit inside the SQL
								// string literal.
								rsMessages.Open("SELECT SMTP_address FROM PP4_MAILBACKUP_RECIPIENTS WHERE P_unique_verify='" + sUniqueVerify.Replace("'", "''") + "'",
									dbConn, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockOptimistic, 0);
								//will source recipients
								if(!rsMessages.EOF)
								{
									// A do/while is fine here because EOF was checked just before,
									// so at least one row exists.
									do
									{
										if(rsMessages.Fields["SMTP_address"].Value != null)
										{
											//trim nulls
											sEmail = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.TrimNulls(rsMessages.Fields["SMTP_address"].Value.ToString()).ToLower().Trim();

											if(sEmail.Length > 0)
											{
												if(hashRestore.ContainsKey(sEmail))
												{
													if(!(hashRestore[sEmail] as Hashtable).ContainsKey(dr.Tag))
														(hashRestore[sEmail] as Hashtable).Add(dr.Tag, dr);
												}
												else
												{
													Hashtable hashLevel2 = new Hashtable();
													hashLevel2.Add(dr.Tag, dr);
													hashRestore.Add(sEmail, hashLevel2);
												}
											}
										}
										rsMessages.MoveNext();
									}while(!rsMessages.EOF);
								}
								rsMessages.Close();
							}
							else
							{
								// Closed before throwing so the shared recordset can be opened
								// again for the next row once the catch below has reported the
								// error.
								rsMessages.Close();
								throw new Exception("Message not found in database");
							}
						}
					}
					catch(Exception exp)
					{
						// The progress form is hidden so the error box is not covered, then shown
						// again before the next row.
						frmProgress.Hide();
						System.Windows.Forms.MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_MAILBACKUP_RESTORE_ERR_READMSG", exp.Message), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						frmProgress.Show();
					}
				}                                        
				
				//Connect to the machine where we want to restore messages to
				QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring monitorLocal = null;
				QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring monitorMonitor = null;
				System.Runtime.Remoting.Channels.IChannel chRemoting = null;

				//Local monitoring object used for local IS restores
				monitorLocal = new QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring();

				// monitorMonitor works either in-process or as a remoting proxy to the component's
				// computer; chRemoting is set only in the remote case and is used to close the
				// channel at the end.
				if(base.Folder.Component.Computer.IsLocal)
				{
					//Local monitoring object
					monitorMonitor = new QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring();
				}
				else
				{
					if(!QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.GetRemoteMonitorObject(base.Folder.Component.Computer.IP, base.Folder.Component.Computer.RemotePort, out monitorMonitor, out chRemoting, out sMsg))
					{
						frmProgress.CloseIt();
						System.Windows.Forms.MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", base.Folder.Component.Computer.IP, sMsg), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}				
				}
				
				// Defaults are 1 for stripping the message id on pickup, 1 for local IS, 1 for the
				// ADO IS path, a fixed folder name for IS restores, and an empty override domain.
				bool bPickupStripMessageID = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameterInt(base.Folder.Component.Computer.Codebase, "SYS_EMAILBACKUP_STRIP_MSGID_PICKUP", 1) == 1;
				bool bLocalISRestore = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameterInt(base.Folder.Component.Computer.Codebase, "SYS_EMAILBACKUP_USE_LOCAL_IS", 1) == 1;
				bool bUseADO = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameterInt(base.Folder.Component.Computer.Codebase, "SYS_EMAILRESTORE_USEADO_IS", 1) == 1;
				string sIngoreViewsFolder = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameter(base.Folder.Component.Computer.Codebase, "SYS_EMAILRESTORE_FOLDERNAME_IS", "Policy Patrol restored emails");
				string sOverrideDomain = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameter(base.Folder.Component.Computer.Codebase, "SYS_EMAILRESTORE_OVERRIDE_DOMAIN_IS", "");

				//remembered credentials, reused for other mailboxes
				string sSavedUserName = "";
				string sSavedPassword = "";
				//credentials used for the current mailbox
				string sUserName, sPassword;

				//Count the messages to restore
				int nTotalMessages = 0;
				// The total counts deliveries, not distinct messages: message 42 under three
				// addresses counts three times.
				foreach(DictionaryEntry deCount in hashRestore)
					nTotalMessages += (hashRestore[deCount.Key] as Hashtable).Count;
				frmProgress.ShowStatus(nTotalMessages);

				QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile("MailBackup: Email restoring started (Total mailboxes to restore to:" + hashRestore.Count.ToString() + ")");

				//Loop restoring to the various mailboxes
				foreach(DictionaryEntry de in hashRestore)
				{
					sUserName = sPassword = "";
					// A mailbox is restored to if it exists in AD or the address is licensed in
					// the codebase; otherwise its whole group is logged and skipped.
					if(!(monitorMonitor.MailboxExistsAD(de.Key.ToString()) || QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.UserIsLicensed(base.Folder.Component.Computer.Codebase, de.Key.ToString())))
					{
						QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile("MailBackup: mailbox/email '" + de.Key.ToString() + "' is not licensed or no mailbox found, skipping...");
						sUserName = sPassword = "";
						continue;
					}

					QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile("MailBackup: Restoring to mailbox '" + de.Key.ToString() + "' (" + (hashRestore[de.Key] as Hashtable).Count.ToString() + " messages)...");

					//Restore the selected messages to the current mailbox iteration
					foreach(DictionaryEntry de2 in (Hashtable)hashRestore[de.Key])
					{
						// de2.Key is the grid Tag, the archive id, so the message bytes are
						// fetched again for each mailbox they go to.
						rsMessages.Open("SELECT RFC822_msg, ZIPCOMPRESSION FROM PP4_MAILBACKUP WHERE PP4_MAILBACKUP_ID=" + de2.Key.ToString(),
							dbConn, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockOptimistic, 0);
						if(!rsMessages.EOF)
						{
							// Both null and DBNull are treated as no content, and such rows are
							// skipped without an error box.
							if(rsMessages.Fields["RFC822_msg"].Value != null && !(rsMessages.Fields["RFC822_msg"].Value is DBNull))
							{
								//get the byte array
								byte [] bResult = (byte [])rsMessages.Fields["RFC822_msg"].Value;

								//expand buffer is compressed
								if(System.Convert.ToInt32(rsMessages.Fields["ZIPCOMPRESSION"].Value) == 1)
								{
									QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile("MailBackup: Decompressing message");
									// A decompression failure closes the progress form and ends
									// the whole restore, including the mailboxes not yet done.
									if(!QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ZipDecompressBuffer(ref bResult, out sMsg))
									{
										QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LogTypeEnum.Error, "MailBackup: Decompression failed (Error:" + sMsg + ")");
										frmProgress.CloseIt();
										System.Windows.Forms.MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_ERR_FAILEDTOUNZIP", sMsg), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
										return;
									}
								}

								// bSuccess stays false when no alias is found or the login dialog
								// is cancelled, and that leads to the failure box below.
								bool bSuccess = false;
								//Restore using IS
								if(frm.RestoreUsingIS)
								{
									if(bUseADO)
									{
										//backup to self
										string sRestore = de.Key.ToString();
										// Keys containing "@" are turned into an alias by
										// GetEmailAlias through its out parameter; keys without
										// one are passed on unchanged.
										if(sRestore.IndexOf("@") != -1)
											monitorMonitor.GetEmailAlias(sRestore, out sRestore);//may not be data but funciton handles this anyway
										if(sRestore.Length > 0)
										{
											//restore using administrator credentials
											bool bRequestCredentials = false;

											// The restore is retried for as long as
											// RestoreEmailISADO asks for credentials; for example
											// the first call with empty credentials asks, the user
											// enters a login, and the second call uses it and
											// stores it for later mailboxes. Cancelling the dialog
											// leaves the loop with the last result.
											while(true)
											{
												QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile("MailBackup: Restoring message using IS");
												bSuccess = monitorMonitor.RestoreEmailISADO(sRestore, sIngoreViewsFolder, sOverrideDomain, sUserName, sPassword, bResult, out bRequestCredentials, out sMsg);

												//No login credentials required ?
												if(!bRequestCredentials)
													break;

												//Prompt for credentials
												QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile("MailBackup: Prompting for credentials...");
												// The progress form is hidden during the modal login
												// and shown again afterwards, and DoEvents lets it
												// repaint before the retry.
												frmProgress.Hide();
												QuariTo.PolicyPatrol.Email.Administration.Utils.MailBoxLogin frmLogin = new QuariTo.PolicyPatrol.Email.Administration.Utils.MailBoxLogin();
												frmLogin.OverrideDescription = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_CREDENTIALSDESC", sRestore);
	                                            frmLogin.UserName = sSavedUserName;
												frmLogin.Password = sSavedPassword;
												if(frmLogin.ShowDialog(base.FindForm()) != DialogResult.OK)
												{
													QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile("MailBackup: Credentials dialog cancelled...");
													break;
												}
												else
												{
													QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile("MailBackup: Re-attempting restore...");
													//do the login again if lleft with old credentials
												}
												sUserName = frmLogin.UserName;
												sPassword = frmLogin.Password;
	                                            
	                                            //remember credentials if used again in other restores
	                                            sSavedUserName = sUserName;
												sSavedPassword = sPassword;

												frmProgress.Show();
												System.Windows.Forms.Application.DoEvents();
											}
										}
									}
									else
									{
										// Without ADO, the local IS parameter picks the in-process
										// object or the one on the component's computer.
										if(bLocalISRestore)
											bSuccess = monitorLocal.RestoreEmailISEx(de.Key.ToString(), bResult, out sMsg);
										else
											bSuccess = monitorMonitor.RestoreEmailISEx(de.Key.ToString(), bResult, out sMsg);
									}
								}
								//Restore using pickup folder
								else
								{
									QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile("MailBackup: Restoring message using pickup folder");
									// The pickup path sends the full message bytes to the key's
									// address, with message-id stripping controlled by the system
									// parameter.
									bSuccess = monitorMonitor.RestoreEmailPickupEx(de.Key.ToString(), bResult, bPickupStripMessageID, out sMsg);
								}
								
								// A failed delivery is reported, and the loop goes on with the
								// next message.
								if(!bSuccess)
								{
									QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LogTypeEnum.Error, "MailBackup: Failed to restore message to mailbox '" + de.Key.ToString() + "' (Error:" + sMsg + ")");
									frmProgress.Hide();
									System.Windows.Forms.MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_ERR_CANNOTRESTORE", de.Key.ToString(), sMsg), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
									frmProgress.Show();
								}
							}
						}
						// The recordset was opened before the EOF test, so it is closed on every
						// pass, whether or not content was found.
						rsMessages.Close();
						// Each pass advances the progress by one, even when the message was
						// missing or had no content, so the count matches the total from the
						// deliveries.
						frmProgress.StepStatus();

						// This breaks the loop for the current mailbox; the check after the
						// loop stops the remaining mailboxes as well.
						if(frmProgress.Cancel)
							break;
					}
					if(frmProgress.Cancel)
						break;
					// Clears the credentials again, so the next mailbox also starts with an
					// attempt without a login.
					sUserName = sPassword = "";				
				}

				//Done restoring, close connections
				dbConn.Close();
				// Only a remote connection has a channel to close; the local objects need no
				// cleanup here.
				if(chRemoting != null)
					QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.CloseMonitoringObject(chRemoting, out sMsg);
				// Clearing the selection means a second click does nothing until rows are selected
				// again.
				this.gridItems.SelectedRows.Clear();
				frmProgress.CloseIt();			
			}
			catch(Exception exp)
			{
				// Any exception not handled inside, such as a failed query during delivery, ends
				// the restore and is shown modally.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frmError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exp, base.Folder.Component);
				frmError.ShowDialog();
			}
		}
		#endregion

	}
}
