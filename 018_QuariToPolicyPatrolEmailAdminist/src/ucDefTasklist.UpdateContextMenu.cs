/*
 * Loads the messages of one monitoring folder into the task-list grid and handles the grid's
 * context-menu commands. UpdateInformation resolves the folder's path, obtains a monitoring object
 * (created in-process for the local computer, through a remoting channel otherwise), enumerates
 * message files and turns each file's XML into a grid row. Files sharing a message ID and sender
 * merge into one row whose Tag holds a Hashtable of their file IDs, which the IP whitelist handler
 * reads back. The Loading flag and m_nUnlistedMessageCount are shared with the menu handlers to
 * block re-entry and to refuse deleting a folder that still holds unlisted messages.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Text;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTasklist : ucBaseTasklist
	{
		/// <summary>
		/// Counted messages that were not read into the grid; reset to 0 on each refresh, set to
		/// the full count once known, then reduced by the number of rows read.
		/// </summary>
		private int m_nUnlistedMessageCount = 0;

		/// <summary>
		/// Every exit path, early or by exception, must clear Loading, call EndInit on the grid if
		/// BeginInit ran, and reset the status bar; each early return repeats that sequence by
		/// hand.
		/// </summary>
		public override void UpdateInformation()
		{
			// Set only for a remote computer; it is closed on the normal path and in the catch
			// block.
			IChannel channel = null;
			// Tells the catch block whether BeginInit is still open so EndInit is called exactly
			// once.
			bool bGridInit = false;
			try
			{
				Loading = true;
				m_nUnlistedMessageCount = 0;

				lblCaption.Text = Folder.Name;
				lblDesc.Text = Folder.Description;
				lblItems.Text = "";

				// Lets pending window messages run so the new caption and cleared item count
				// repaint before the slow load starts.
				Application.DoEvents();

				// remove grid items and any details
				gridItems.DataRows.Clear();
				treeviewItems.Items.Clear();
				tsDetails.Items.Clear();
				panelMessageDetails.Controls.Clear();

				Application.DoEvents();

				gridItems.BeginInit();
				bGridInit = true;

				// update status
				UpdateStatusbar(Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_PROGRESS_READINGLIST"), 0);

				// get the real path
				string strPath = "";
				// A false result skips everything below and shows the failed-path error at the end
				// of the method.
				bool bRet = Folder.GetMonitoringFolderPath(out strPath);

				if (bRet == true)
				{
					// get remote object
					Remoting.Monitoring objRemote = null;
					string strMsg = "";

					// A local folder is read by an in-process Monitoring object with no channel; a
					// remote one needs the computer's IP and port and returns a channel that must
					// be closed.
					if (Folder.Component.Computer.IsLocal == true)
					{
						objRemote = new Remoting.Monitoring();
					}
					else
					{
						bRet = Remoting.RemotingUtils.GetRemoteMonitorObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out objRemote, out channel, out strMsg);
					}

					if (bRet == false)
					{
						MessageBox.Show(this, Resources.ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, strMsg), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						gridItems.EndInit();
						gridItems.Width += 1;
						UpdateStatusbar("", 0);
						Loading = false;
						return;
					}

					objRemote.Path = strPath;

					// Maps the lowercased message ID plus sender address to the grid row already
					// created for it, so repeated copies of one message merge.
					Hashtable htAdded = new Hashtable();
					if (objRemote.EnumerateMessages(false, true, false, out strMsg))
					{
						int nMessageCount = 0;
						// -1 means read every message; any other value caps the loop at that many
						// successfully parsed files.
						int nMessagestoRead = -1;

						if (objRemote.GetMessageCount(out nMessageCount, out strMsg))
						{
							m_nUnlistedMessageCount = nMessageCount;
							// Only folders above the threshold (2000 passed as the default
							// argument) ask how many to read; smaller ones load completely.
							if (nMessageCount > System.Convert.ToInt32(Utils.DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_MONITORING_FOLDER_LARGE_THRESHOLD", 2000)))
							{
								// A saved "don't show again" choice reuses the stored read count
								// without the dialog.
								if (Utils.RegUtils.GetPPCurrentUserString("DontShowLargeFolderWarning").Equals("1"))
								{
									nMessagestoRead = System.Convert.ToInt32(Utils.RegUtils.GetPPCurrentUserString("LargeFolderReadMessages"));
								}
								else
								{
									// show warning
									frmLargeFolder frm = new frmLargeFolder(this.Folder, nMessageCount);
									// Cancelling the dialog leaves the grid empty, and
									// m_nUnlistedMessageCount stays at the full count.
									if (frm.ShowDialog(FindForm()) == DialogResult.Cancel)
									{
										gridItems.EndInit();
										gridItems.Width += 1;
										UpdateStatusbar("", 0);
										Loading = false;
										return;
									}

									Application.DoEvents();

									// get message count, we may be doing less than total
									nMessagestoRead = frm.ReadNoMessages;

									// Both values are stored together so the next large folder can
									// skip the dialog and reuse this count.
									if (frm.DontShowAgain == true)
									{
										Utils.RegUtils.SetPPCurrentUserString("DontShowLargeFolderWarning", "1");
										Utils.RegUtils.SetPPCurrentUserString("LargeFolderReadMessages", nMessagestoRead.ToString());
									}
								}
							}

							string strData = "";
							string strMessageID = "";
							string strIgnored = null;
							int nStep = 0;
							// Reads until the server runs out of messages or, when capped, until
							// nStep reaches the cap; e.g. 5000 messages with a cap of 500 stops
							// after 500 parsed files.
							while (objRemote.GetNextMessage(out strMessageID, out strIgnored, out strData, out strMsg) == true && ((nStep < nMessagestoRead && nMessagestoRead != -1) || nMessagestoRead == -1))
							{
								// try scope for bad xml
								System.Xml.XmlDocument objXML = null;
								// Files whose data is not well-formed XML are skipped without
								// advancing nStep.
								try
								{
									objXML = new XmlDocument();
									objXML.LoadXml(strData);
								}
								catch
								{
									objXML = null;
								}

								if (objXML != null)
								{
									// get details
									try
									{
										// Stays 0 when the file merges into an existing row, so
										// merged files never add child recipient rows.
										int nRecipientCount = 0;

										string strAttributeID = objXML.DocumentElement.Attributes.GetNamedItem("messageId").Value;
										if (strAttributeID.Length == 0)
										{
											strAttributeID = strMessageID;
										}
										strAttributeID = strAttributeID + ((XmlElement)objXML.DocumentElement.SelectSingleNode("SENDER")).Attributes["email"].Value;

										Xceed.Grid.DataRow dr = null;
										Hashtable htFiles = null;
										// Keys are lowercased, so IDs or addresses differing only
										// in case share a row.
										if (htAdded.ContainsKey(strAttributeID.ToLower()) == true)
										{
											// update
											dr = (Xceed.Grid.DataRow)htAdded[strAttributeID.ToLower()];
											htFiles = (Hashtable)dr.Tag;

											// Merging appends this file's recipients, but once the
											// text has been clipped (ends with "...") no more are
											// added.
											string strRecipients = ((Xceed.Grid.CellRow)dr).Cells["RECIPIENTS"].Value.ToString();
											foreach (XmlElement recip in objXML.DocumentElement.SelectNodes("RECIPIENT"))
											{
												if (strRecipients.EndsWith("...") == false)
												{
													if (strRecipients.Length > 0)
													{
														strRecipients += ",";
													}
													strRecipients += recip.Attributes["email"].Value;
												}
											}
											((Xceed.Grid.CellRow)dr).Cells["RECIPIENTS"].Value = Utils.MiscUtils.ClipString(strRecipients, 1000, "...");
										}
										else
										{
											// new
											dr = gridItems.DataRows.AddNew();
											// Holds the IDs of every file merged into this row; it
											// becomes the row's Tag below.
											htFiles = new Hashtable();

											// set image
											if ((Utils.MiscUtils.XmlBool(objXML.DocumentElement.Attributes.GetNamedItem("hasAttachments").Value) == true && Utils.MiscUtils.XmlBool(objXML.DocumentElement.Attributes.GetNamedItem("isRead").Value) == false))
											{
												((Xceed.Grid.CellRow)dr).Cells["IMAGE"].Value = 1;
											}
											else if (Utils.MiscUtils.XmlBool(objXML.DocumentElement.Attributes.GetNamedItem("hasAttachments").Value) == false && Utils.MiscUtils.XmlBool(objXML.DocumentElement.Attributes.GetNamedItem("isRead").Value) == true)
											{
												((Xceed.Grid.CellRow)dr).Cells["IMAGE"].Value = 2;
											}
											else if (Utils.MiscUtils.XmlBool(objXML.DocumentElement.Attributes.GetNamedItem("hasAttachments").Value) == true && Utils.MiscUtils.XmlBool(objXML.DocumentElement.Attributes.GetNamedItem("isRead").Value) == true)
											{
												((Xceed.Grid.CellRow)dr).Cells["IMAGE"].Value = 3;
											}
											else
											{
												((Xceed.Grid.CellRow)dr).Cells["IMAGE"].Value = 0;
											}

											((Xceed.Grid.CellRow)dr).Cells["DATE_SENT"].Value = Utils.MiscUtils.ConvertDateStringToDate(objXML.DocumentElement.Attributes["date"].Value);
											((Xceed.Grid.CellRow)dr).Cells["SENDER"].Value = ((XmlElement)objXML.DocumentElement.SelectSingleNode("SENDER")).Attributes["email"].Value;

											string strRecipients = "";
											foreach (XmlElement recip in objXML.DocumentElement.SelectNodes("RECIPIENT"))
											{
												if (strRecipients.Length > 0)
												{
													strRecipients += ",";
												}
												strRecipients += recip.Attributes["email"].Value;
												nRecipientCount += 1;
											}
											((Xceed.Grid.CellRow)dr).Cells["RECIPIENTS"].Value = Utils.MiscUtils.ClipString(strRecipients, 1000, "...");

											// The base64 subject attribute wins when it decodes to
											// a non-empty string; otherwise the plain subject
											// attribute is used, both clipped to 1000 characters.
											string strSubject = Utils.MiscUtils.XmlGetAttributeBase64StringValue(objXML.DocumentElement.Attributes, "subjectBase64", "");
											if (strSubject.Length > 0)
											{
												((Xceed.Grid.CellRow)dr).Cells["SUBJECT"].Value = Utils.MiscUtils.ClipString(strSubject, 1000, "...");
											}
											else
											{
												((Xceed.Grid.CellRow)dr).Cells["SUBJECT"].Value = Utils.MiscUtils.ClipString(objXML.DocumentElement.Attributes["subject"].Value, 1000, "...");
											}

											((Xceed.Grid.CellRow)dr).Cells["SIZE"].Value = System.Convert.ToInt32(objXML.DocumentElement.Attributes["sizeKB"].Value);


											// A pending challenge-response note takes precedence
											// over the auto-delivery note.
											if (Utils.MiscUtils.XmlGetAttributeBoolValue(objXML.DocumentElement.Attributes, "sentChallengeResponse") == true)
											{
												((Xceed.Grid.CellRow)dr).Cells["INFORMATION"].Value = Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ADDITIONALINFORMATION_CHALLENGERESPONSEPENDING");
											}
											else if (strMessageID.IndexOf("_AD") != -1)
											{
												// auto delivery
												int index = (3 + strMessageID.LastIndexOf("_AD"));
												// Type 0 formats one time, e.g. "..._AD01730" gives
												// 17:30; any other digit formats a range, e.g.
												// "..._AD108301700" gives 08:30 and 17:00.
												int nType = System.Convert.ToInt32(strMessageID.Substring(index, 1));

												if (nType == 0)
												{
													// after time
													((Xceed.Grid.CellRow)dr).Cells["INFORMATION"].Value = Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ADDITIONALINFORMATION_AUTODELIVERYAFTER", strMessageID.Substring(index + 1, 2) + ":" + strMessageID.Substring(index + 3, 2));
												}
												else
												{
													// between times
													((Xceed.Grid.CellRow)dr).Cells["INFORMATION"].Value = Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ADDITIONALINFORMATION_AUTODELIVERYBETWEEN", strMessageID.Substring(index + 1, 2) + ":" + strMessageID.Substring(index + 3, 2), strMessageID.Substring(index + 5, 2) + ":" + strMessageID.Substring(index + 7, 2));
												}
											}
											else
											{
												((Xceed.Grid.CellRow)dr).Cells["INFORMATION"].Value = "";
											}

											// Registered only after all cells are filled, so a
											// file that throws part-way does not become the merge
											// target for later copies.
											htAdded.Add(strAttributeID.ToLower(), dr);
										}

										// add file
										htFiles.Add(strMessageID, null);
										dr.Tag = htFiles;

										((Xceed.Grid.CellRow)dr).EndEdit();

										// add child recipients
										if (dr.DetailGrids.Count > 0 && nRecipientCount > 1)
										{
											// add children
											foreach (XmlElement r in objXML.DocumentElement.SelectNodes("RECIPIENT"))
											{
												Xceed.Grid.DataRow detRow = dr.DetailGrids[0].DataRows.AddNew();
												((Xceed.Grid.CellRow)detRow).Cells["IMAGE"].Value = 4;
												((Xceed.Grid.CellRow)detRow).Cells["RECIPIENT"].Value = r.Attributes["email"].Value;
												((Xceed.Grid.CellRow)detRow).EndEdit();

												// Each child row keeps the file ID it came from.
												detRow.Tag = new Utils.RecipientXmlDocument(strMessageID);
											}
										}
										else
										{
											// hide any plus/minus
											dr.ShowPlusMinus = Xceed.Grid.ShowPlusMinus.Never;
										}

										// nStep is incremented inside this call, after the status
										// text shows the old value, so only files that made it
										// through the whole try block count toward the cap and the
										// percentage.
										UpdateStatusbar(Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_PROGRESS_READINGMESSAGES", nStep.ToString(), (nMessagestoRead == -1 ? nMessageCount : nMessagestoRead).ToString()), Utils.MiscUtils.GetPercentage(nStep += 1, nMessageCount));
									}
									catch {}

									objXML = null;
								}

								// loop for next
								if (this.LeftControl == true)
								{
									gridItems.EndInit();
									gridItems.Width += 1;
									UpdateStatusbar("", 0);
									Loading = false;
									return;
								}
							}
							// E.g. 5000 counted and 500 read leaves 4500 unlisted, which later
							// blocks folder deletion.
							m_nUnlistedMessageCount = nMessageCount - nStep;
						}
						else
						{
							MessageBox.Show(this, Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOGETMESSAGECOUNT", strMsg), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							gridItems.EndInit();
							gridItems.Width += 1;
							UpdateStatusbar("", 0);
							Loading = false;
							return;
						}
					}
					else
					{
						MessageBox.Show(this, Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOENUMERATEMESSAGES", strMsg), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						gridItems.EndInit();
						gridItems.Width += 1;
						UpdateStatusbar("", 0);
						Loading = false;
						return;
					}

					// close remote channel
					if (channel != null)
					{
						Remoting.RemotingUtils.CloseMonitoringObject(channel, out strMsg);
						channel = null;
					}
				}
				else
				{
					MessageBox.Show(this, Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOGETPATH"), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					gridItems.EndInit();
					gridItems.Width += 1;
					UpdateStatusbar("", 0);
					Loading = false;
					return;
				}

				gridItems.EndInit();
				// Cleared before the width change so an exception from here on does not call
				// EndInit a second time.
				bGridInit = false;
				gridItems.Width += 1;

				gridItems.SelectedRows.Clear();
				// Counts grid rows, which are merged messages, not message files.
				lblItems.Text = Resources.ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", gridItems.DataRows.Count.ToString());
				UpdateStatusbar("", 0);
				Loading = false;
			}
			catch (Exception error)
			{
				Loading = false;
				if (bGridInit == true)
				{
					gridItems.EndInit();
					gridItems.Width += 1;
				}
				if (channel != null)
				{
					string strCloseMsg = "";
					Remoting.RemotingUtils.CloseMonitoringObject(channel, out strCloseMsg);
				}
				UpdateStatusbar("", 0);
				// Any unexpected failure ends here after the grid, channel and status bar have
				// been restored.
				Utils.frmException err = new Utils.frmException(error, this.Folder.Component);
				err.ShowDialog();
			}
		}

		#region Context Menu Events

		/// <summary>
		/// Acts only for an owner who also has create rights; Loading blocks a second click while
		/// the wizard runs.
		/// </summary>
		private void contextMenuNewFolder_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (Rights.Owner == true)
				{
					if (Loading == true)
					{
						return;
					}

					Loading = true;
					if (Rights.Create == true)
					{
						if (Folder.NewItemWizard("") == true)
						{
							// After a successful wizard the last child item of this folder's node
							// is selected.
							Folder.FolderNode.ParentSmartControl.SelectedItem = Folder.FolderNode.Items[Folder.FolderNode.Items.Count - 1];
						}
					}
					Loading = false;
				}
			}
			catch (Exception error)
			{
				Utils.frmException err = new Utils.frmException(error, this.Folder.Component);
				err.ShowDialog();
			}
		}

		/// <summary>
		/// Refreshes the list only when the property pages report a change; UpdateInformation sets
		/// and clears Loading itself, and the final assignment below clears it again.
		/// </summary>
		private void contextMenuFolderProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (Loading == true)
				{
					return;
				}

				Loading = true;
				if (Rights.Owner == true)
				{
					// A null page set means there is nothing to show, so no dialog opens.
					Control[] ctlPages = Folder.Component.ComponentDescriptor.GetItemPropertyPages("");
					if (ctlPages != null)
					{
						if (Folder.ItemProperties(ctlPages, "", Folder.Name, "FOLDERPROPERTIES") == true)
						{
							UpdateInformation();
						}
					}
				}
				Loading = false;
			}
			catch (Exception error)
			{
				Utils.frmException err = new Utils.frmException(error, this.Folder.Component);
				err.ShowDialog();
			}
		}

		/// <summary>
		/// Owner-only; the emptiness check uses the grid and unlisted count from the last
		/// UpdateInformation, so a stale refresh affects the outcome.
		/// </summary>
		private void contextMenuDeleteFolder_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (Rights.Owner == true)
				{
					string[] sPPE = new string[1];
					sPPE[0] = lblCaption.Text;
					if (MessageBox.Show(this, Resources.ResourceUtils.GetString("TREEVIEWUTILS_DELETE_FOLDER_QUESTION", sPPE), Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// A folder is deleted only when its grid shows no messages, no counted
						// message was left unlisted, and it has no subfolders. A partially read
						// large folder still counts as not empty.
						if (gridItems.DataRows.Count > 0 || m_nUnlistedMessageCount > 0 || Folder.FolderNode.Items.Count > 0)
						{
							MessageBox.Show(this, Resources.ResourceUtils.GetString("TREEVIEWUTILS_DELETE_FOLDER_ERROR_FOLDERNOTEMPTY"), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}

						// The folder's row in PP4_MONITOR_FOLDERS is removed first, keyed by its
						// folder ID, then the folder itself is deleted.
						Utils.DataUtils.DeleteFromTable(this.Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID=" + Folder.FolderID.ToString(), true);

						Folder.DeleteFolder();
					}
				}
			}
			catch (Exception error)
			{
				Utils.frmException err = new Utils.frmException(error, this.Folder.Component);
				err.ShowDialog();
			}
		}

		/// <summary>
		/// The deliver, move and delete menu items reuse the toolbar button handlers with empty
		/// event arguments.
		/// </summary>
		private void contextMenuItemDeliver_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			btnDeliver_Click(sender, new EventArgs());
		}

		private void contextMenuItemMove_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			btnMove_Click(sender, new EventArgs());
		}

		private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			btnDel_Click(sender, new EventArgs());
		}

		/// <summary>
		/// UpdateInformation already reports its own errors; this catch covers anything escaping
		/// it.
		/// </summary>
		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{			
				UpdateInformation();
			}
			catch (Exception error)
			{
				Utils.frmException err = new Utils.frmException(error, this.Folder.Component);
				err.ShowDialog();
			}
		}

		/// <summary>
		/// Adds the sender of every selected row to PP4_FILTER_ELEMS under list code 1000003, with
		/// edit rights required; the blacklist handler below differs only in its code.
		/// </summary>
		private void contextMenuItemWhitelist_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if (Rights.Edit == true)
			{
				Utils.ProgressFormEx frm = new Utils.ProgressFormEx(this.FindForm(), Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_ADDINGADDRESSTOFILTER"), gridItems.SelectedRows.Count, true);
				string strFailedList = "";

				// One table handle serves the whole loop and is closed after it, including when
				// the user cancels.
				CodeBase.Data4 filterTable = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS");

				foreach (Xceed.Grid.DataRow dr in gridItems.SelectedRows)
				{
					System.Threading.Thread.Sleep(100);

					bool bExists = false;
					// Rows that already exist are not re-added; they are collected so one summary
					// message lists them all.
					AddEmailToFilter(filterTable, dr.Cells["SENDER"].Value.ToString(), 1000003, out bExists);
					if (bExists == true)
					{
						if (strFailedList.Length > 0)
						{
							strFailedList += "\r\n";
						}

						strFailedList += Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_EXISTS", dr.Cells["SENDER"].Value.ToString());
					}

					frm.StepStatus();
					// Cancelling stops after the current row; rows already added stay added.
					if (frm.Cancel == true)
					{
						break;
					}
				}

				filterTable.close();
				frm.CloseIt();

				if (strFailedList.Length > 0)
				{
					MessageBox.Show(this, Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_RESULT", strFailedList), Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}


		/// <summary>
		/// Adds the source IP of each selected message to PP4_IP_RANGES under code 100001, reading
		/// the IP from the message XML rather than from the grid.
		/// </summary>
		private void contextMenuItemIPWhitelist_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if (Rights.Edit == true)
			{
				Utils.ProgressFormEx frm = new Utils.ProgressFormEx(this.FindForm(), Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_ADDINGADDRESSTOFILTER"), gridItems.SelectedRows.Count, true);
				string strFailedList = "";

				CodeBase.Data4 filterTable = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_IP_RANGES");
				XmlDocument objXML = null;
				
				foreach (Xceed.Grid.DataRow dr in gridItems.SelectedRows)
				{
					System.Threading.Thread.Sleep(100);

					try
					{
						objXML = null;
						// A row's Tag is either a loaded XmlDocument or the Hashtable of file IDs
						// built by UpdateInformation; for the latter, the first file that loads
						// supplies the XML.
						if (dr.Tag is XmlDocument)
						{
							objXML = dr.Tag as XmlDocument;
						}
						else if (dr.Tag is Hashtable)
						{
							foreach (DictionaryEntry d in ((Hashtable)dr.Tag))
							{
								string strFilePath = d.Key.ToString();
								
								string strError;
								if (MyReadXmlDocumentEx(strFilePath, out objXML, out strError) == true)
								{
									break;
								}
							}
						}

						// Rows whose XML could not be loaded are skipped with no entry in the
						// summary.
						if (objXML != null)
						{
							// Only messages that arrived on a port carry a usable IP; the others
							// are reported as not added.
							if (Utils.MiscUtils.XmlGetAttributeBoolValue(objXML.DocumentElement.Attributes, "arrivedOnPort") == true)
							{
								string strIPAddress = objXML.DocumentElement.Attributes["ip"].Value;

								// if not internal add else not added
								if (Utils.MiscUtils.IsInternalIP(strIPAddress) == false)
								{
									bool bExists = false;

									AddIPToFilter(filterTable, strIPAddress, 100001, out bExists);
									if (bExists == true)
									{
										if (strFailedList.Length > 0)
										{
											strFailedList += "\r\n";
										}
										strFailedList += Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_EXISTS", strIPAddress);
									}
								}
								else
								{
									// is internal ip
									if (strFailedList.Length > 0)
									{
										strFailedList += "\r\n";
									}
									strFailedList += Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_INTERNAL", strIPAddress);
								}							
							}
							else
							{
								// did not arrive on a port, so no external ip to add
								if (strFailedList.Length > 0)
								{
									strFailedList += "\r\n";
								}
								strFailedList += Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_NOTFROMPORT");
							}

							objXML = null;
						}
					}
					catch {}

					frm.StepStatus();
					if (frm.Cancel == true)
					{
						break;
					}
				}

				filterTable.close();
				frm.CloseIt();

				if (strFailedList.Length > 0)
				{
					MessageBox.Show(this, Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_RESULT", strFailedList), Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		/// <summary>
		/// Same flow as the sender whitelist, but entries are added under code 1000001.
		/// </summary>
		private void contextMenuItemBlacklist_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{			
			if (Rights.Edit == true)
			{
				Utils.ProgressFormEx frm = new Utils.ProgressFormEx(this.FindForm(), Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_ADDINGADDRESSTOFILTER"), gridItems.SelectedRows.Count, true);
				string strFailedList = "";

				CodeBase.Data4 filterTable = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS");

				foreach (Xceed.Grid.DataRow dr in gridItems.SelectedRows)
				{
					System.Threading.Thread.Sleep(100);

					bool bExists = false;
					// The grid's SENDER cell is the merged row's sender, so a row covering several
					// files adds one address.
					AddEmailToFilter(filterTable, dr.Cells["SENDER"].Value.ToString(), 1000001, out bExists);
					if (bExists == true)
					{
						if (strFailedList.Length > 0)
						{
							strFailedList += "\r\n";
						}

						strFailedList += Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_EXISTS", dr.Cells["SENDER"].Value.ToString());
					}

					frm.StepStatus();
					if (frm.Cancel == true)
					{
						break;
					}
				}

				// Closed after the loop whether it finished or was cancelled, before the summary
				// is shown.
				filterTable.close();
				frm.CloseIt();

				if (strFailedList.Length > 0)
				{
					MessageBox.Show(this, Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_RESULT", strFailedList), Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		#endregion

	}
}
