/*
 * Handles the task-list grid of a monitored folder: adding the sender IPs of selected messages to
 * an IP filter table, opening a details dialog, printing the active detail tab, filling the
 * preview when the selection changes, select-all and context-menu keys, and delivering the
 * selected messages. A row's Tag is an XmlDocument, a Hashtable whose keys are message file names,
 * or a RecipientXmlDocument. Preview and delivery each get a Monitoring object, created locally or
 * through RemotingUtils for a remote computer, and close any remoting channel they opened. The
 * shared Loading flag makes the preview and delivery handlers return at once while either of them
 * is running.
 */
using Xceed.SmartUI;
using Xceed.Utils.Collections;
using Xceed.Grid;
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Runtime.Remoting.Channels;
using Microsoft.Win32;
using CDO;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    // ------------------------------------------------------------------------
    public partial class ucDefTasklist : ucBaseTasklist
    {
        #region --- Event Handlers ---
        /// <summary>
        /// For each selected row, takes the row's XmlDocument, or the first file in its Hashtable
        /// that reads successfully. If the document is marked arrivedOnPort, it passes the
        /// non-internal ip attribute to AddIPToFilter. Every skipped or already-present address
        /// adds a line to one message, which is shown after the loop.
        /// </summary>
        private void contextMenuItemIPBlacklist_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
	        // check access rights
	        if (Rights.Edit == false)
                return;

            // create a progress form
            ProgressFormEx frm = new ProgressFormEx(FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_ADDINGADDRESSTOFILTER"), gridItems.SelectedRows.Count, true);

            // process each row
            string errors = "";
            // One table handle serves every AddIPToFilter call in the batch and is closed once,
            // after the loop.
            CodeBase.Data4 d4 = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_IP_RANGES");
            foreach( DataRow row in gridItems.SelectedRows )
	        {
                // process this row
                System.Threading.Thread.Sleep(100);
                try
                {
                    XmlDocument xml = null;

		            if( row.Tag is XmlDocument )
		            {
			            xml = row.Tag as XmlDocument;
		            }
		            else if( row.Tag is Hashtable )
		            {
                        // Keys are file names. The loop stops at the first file that
                        // MyReadXmlDocumentEx reads. Hashtable order is not defined, so when
                        // several files read, which one is used is not fixed.
                        foreach (DictionaryEntry de in (Hashtable)row.Tag)
			            {
				            string filename = de.Key.ToString();
                            string errMsg;
                            if (MyReadXmlDocumentEx(filename, out xml, out errMsg))
					            break;
			            }
		            }

		            if( xml != null )
		            {
                        // are they from the mailserver?
                        if (MiscUtils.XmlGetAttributeBoolValue(xml.DocumentElement.Attributes, "arrivedOnPort"))
                        {
                            // A document without an ip attribute throws here. The catch below then
                            // drops that row without adding a message.
                            string ip = xml.DocumentElement.Attributes["ip"].Value;

                            // do a last little sanity chech - make sure the ip isn't an our own ip
                            if (MiscUtils.IsInternalIP(ip) == false)
                            {
                                bool ipExisted = false;

                                // The constant 1000003 is passed unchanged for every address.
                                // ipExisted reports that the address was already in the table.
                                AddIPToFilter(d4, ip, 1000003, out ipExisted);

                                if(ipExisted)
                                {
                                    // Lines are joined with CRLF only between entries, so two
                                    // skipped rows give "A\r\nB" with no leading break.
                                    if (errors.Length > 0)
                                        errors += "\r\n";
                                
                                    errors += ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_EXISTS",ip);
                                }
                            }
                            else
                            {
                                if (errors.Length > 0)
                                    errors += "\r\n";

                                errors += ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_INTERNAL", ip);
                            }
                        }
                        else
                        {
                            if (errors.Length > 0)
                                errors += "\r\n";

                            errors += ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_NOTFROMPORT");
                        }
		            }
	            }
	            catch
	            {
	            }

                // The progress bar advances for every row, including rows that threw or were
                // skipped.
                frm.StepStatus();

   	            // Cancel is checked only after the current row is finished, so a row is never half
   	            // processed.
   	            if( frm.Cancel )
		            break;
	        }

            d4.close();  

            // close the progress form
            frm.CloseIt();

            // give the user the errors
            if (errors.Length > 0)
                MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_RESULT", errors), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Works only with exactly one selected row. An XmlDocument tag becomes a one-element
        /// array. A Hashtable tag is read file by file into an array of the same length, and each
        /// array slot keeps whatever MyReadXmlDocumentEx returns for its file. The loading form is
        /// closed before the modal dialog opens.
        /// </summary>
        private void contextMenuDetails_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (gridItems.SelectedRows.Count == 1)
	        {
	            if( gridItems.SelectedRows[0].Tag is XmlDocument )
		        {
                    ProgressFormEx frm = new ProgressFormEx(FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

                    XmlDocument xml = ((XmlDocument)gridItems.SelectedRows[0].Tag);

                    XmlDocument[] xmlDocs = { xml };

                    frmDetails frm2 = new frmDetails(xmlDocs); 

                    frm.CloseIt();

                    frm2.ShowDialog(FindForm()); 
		        }
		        else if( gridItems.SelectedRows[0].Tag is Hashtable )
		        {
                    ProgressFormEx frm = new ProgressFormEx(FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

                    Hashtable ht = (Hashtable)gridItems.SelectedRows[0].Tag;

                    XmlDocument[] xmlDocs = new XmlDocument[ht.Count];

                    int i = 0;
                    // i advances once per entry, so four keys fill slots 0 to 3 of a four-element
                    // array.
                    foreach (DictionaryEntry de in ht)
			        {
				        string filename = de.Key.ToString();
                        string errMsg;
                        MyReadXmlDocumentEx(filename, out xmlDocs[i++], out errMsg);
			        }

                    frmDetails frm2 = new frmDetails(xmlDocs); 

                    frm.CloseIt();

                    frm2.ShowDialog(FindForm()); 
		        }
	        }
        }

        /// <summary>
        /// The selected tab's Tag holds the detail control that is shown. Only the HTML, RTF and
        /// text variants are printed; any other tag does nothing.
        /// </summary>
        private void toolPrint_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (tsDetails.SelectedItem == null || tsDetails.SelectedItem.Tag == null)
                return;

            if (tsDetails.SelectedItem.Tag is ucMessageDetailsHTML)
            {
                (tsDetails.SelectedItem.Tag as ucMessageDetailsHTML).Print();
            }
            else if (tsDetails.SelectedItem.Tag is ucMessageDetailsRTF)
            {
                (tsDetails.SelectedItem.Tag as ucMessageDetailsRTF).Print();
            }
            else if (tsDetails.SelectedItem.Tag is ucMessageDetailsText)
            {
                (tsDetails.SelectedItem.Tag as ucMessageDetailsText).Print();
            }
        }

        /// <summary>
        /// Sets Loading and the wait cursor, updates the button states, and clears the previous
        /// preview. With exactly one row selected, it reads the message XML and its .eml stream,
        /// shows the parsed message, builds the body-part tree and marks the message read. The
        /// finally block always restores the cursor and Loading.
        /// </summary>
        private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
        {
	        if ( Loading == true )
                return;

	        try
	        {
                this.Loading = true;

		        this.Cursor = Cursors.WaitCursor;

		        // Each button needs both a selection and the matching right; for example, with two
		        // rows selected and no Create right, Deliver stays disabled.
		        btnDeliver.Enabled = gridItems.SelectedRows.Count > 0 && Rights.Create;
		        btnDelete.Enabled = gridItems.SelectedRows.Count > 0 && Rights.Delete;
		        btnMove.Enabled = gridItems.SelectedRows.Count > 0 && Rights.Edit;
		
		        lblFrom.Text = "";
                lblFrom.Tag = null;
                lblDateSent.Text = "";
                lblDateSent.Tag = null;
                lblTo.Text = "";
                lblTo.Tag = null;
                lblCc.Text = "";
                lblCc.Tag = null;
                lblSubject.Text = "";
                lblSubject.Tag = null;

                // RemoveAt shifts later items down, so i is stepped back to recheck the same
                // index. For example, with [A, att1, att2], att1 is removed at index 1 and att2,
                // now at index 1, is checked next.
                for (int i = 0; i < toolBarMessage.Items.Count; i++)
		        {
                    if (toolBarMessage.Items[i].Tag is PP4_RedoLib.IRedoAttachment4)
			        {
                        toolBarMessage.Items.RemoveAt(i);
				        i--;
			        }
		        }
		        treeviewItems.Items.Clear();
		        tsDetails.Items.Clear();
                panelMessageDetails.Controls.Clear();

                if (gridItems.SelectedRows.Count == 1)
		        {
			        try
			        {
				        Monitoring monitoring = null;
				        IChannel channelSender = null;
				        string serverError = "";

				        // A local computer gets a Monitoring instance directly. A remote one gets
				        // a proxy and a channel, which is closed after the preview is built.
				        if( Folder.Component.Computer.IsLocal )
				        {
					        monitoring = new Monitoring();
				        }
				        else if( !RemotingUtils.GetRemoteMonitorObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out monitoring, out channelSender, out serverError) )
				        {
					        MessageBox.Show(this, ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, serverError), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

					        // On a failed connection, the grid init is ended, the grid is nudged
					        // to repaint and the status bar is cleared before returning. The
					        // finally block still resets Loading.
					        gridItems.EndInit();
                            gridItems.Width += 1;	// HACK: needed to refresh grid
        		            UpdateStatusbar("", 0);

					        return;
				        }

                        DataRow row = (DataRow)gridItems.SelectedRows[0];

                        bool isTopLevelItem = false;
                        Hashtable ht = null;
                        XmlDocument xml = null;
                        string filename = "";

                        // Rows with detail grids carry a Hashtable and use the first file that
                        // reads. Rows without them carry a RecipientXmlDocument and are flagged
                        // isTopLevelItem, which later leaves their IMAGE cell unchanged.
                        if (((DataRow)(gridItems.SelectedRows[0])).DetailGrids.Count > 0)
                        {
                            ht = (Hashtable)row.Tag;

                            foreach (DictionaryEntry de in ht)
                            {
                                filename = de.Key.ToString();
                                if (MyReadXmlDocumentEx(monitoring, filename, out xml, out serverError))
                                    break;
                            }
                        }
                        else
                        {
                            isTopLevelItem = true;
                            filename = ((gridItems.SelectedRows[0].Tag as RecipientXmlDocument).xmlFilename);
                            MyReadXmlDocumentEx(monitoring, filename, out xml, out serverError);
                        }

				        if( xml != null )
				        {
					        MemoryStream stream = null;
                            // The stream name swaps every ".pp" in the file name for ".eml", so
                            // "msg.pp" requests "msg.eml".
                            if (monitoring.GetMessageStream(filename.Replace(".pp",".eml"), out stream, out serverError))
					        {
                                PP4_RedoLib.IRedoMessage4 redoMessage = null;
						        // Each step runs only if the previous one returned true. The tree
						        // is built only when report nodes were created, and tree updates
						        // are suspended while it is built.
						        if( LoadRedoMessage(stream, out redoMessage) )
						        {
							        if( DisplayMessageDetails(redoMessage) )
							        {
								        if( CheckAndCreateReportNodes(xml) )
								        {
									        treeviewItems.SuspendUpdate();
                                            // The tree starts from a null parent and the root body
                                            // part of the message's CDO object.
                                            CreateBodypartTree(null, redoMessage, (redoMessage.CdoMessage as CDO.IMessage).BodyPart);
									        treeviewItems.ResumeUpdate();
								        }
							        }
						        }
					        }
					        else
					        {
						        MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOGETMESSAGESTREAM",serverError), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                                // When the message stream cannot be fetched, the row is removed
                                // and the selection is cleared, so the failed item is no longer
                                // shown.
                                gridItems.SelectedRows[0].Remove();
                                gridItems.SelectedRows.Clear();

						        gridItems.EndInit();
                                gridItems.Width += 1;	// HACK: needed to refresh grid
        		                UpdateStatusbar("", 0);

						        return;
					        }

                            // mark it as read if it's not marked as that
                            if ((Convert.ToInt32(row.Cells["IMAGE"].Value) == 0 ||
                                  Convert.ToInt32(row.Cells["IMAGE"].Value) == 1))
                            {
                                // Only after the server accepts the read flag, and only for rows
                                // that are not isTopLevelItem, IMAGE 0 becomes 2 and IMAGE 1
                                // becomes 3. In effect, 2 is added to the cell value.
                                if (monitoring.ChangeIsRead(filename, true, out serverError))
                                {
                                    if (!isTopLevelItem)
                                    {
                                        row.BeginEdit();
                                        if (Convert.ToInt32(row.Cells["IMAGE"].Value) == 0)
                                        {
                                            row.Cells["IMAGE"].Value = 2;
                                        }
                                        else if (Convert.ToInt32(row.Cells["IMAGE"].Value) == 1)
                                        {
                                            row.Cells["IMAGE"].Value = 3;
                                        }
                                        row.EndEdit();
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOSETMESSAGEISREAD", serverError), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }

				        }

				        if( channelSender != null )
					        RemotingUtils.CloseMonitoringObject(channelSender, out serverError);
			        }
			        catch
			        {
			        }
		        }
	        }
	        catch(Exception ex)
	        {
		        // Errors in the single-row block are caught by the inner catch. This outer handler
		        // covers the button, label and list updates.
		        frmException frm = new frmException(ex, Folder.Component);
		        frm.ShowDialog();
	        }
	        finally
	        {
		        this.Cursor = Cursors.Default;
		        this.Loading = false;
            }
        }
        #endregion

        #region --- Private Methods ---
        /// <summary>
        /// Prefixes every src=" in the HTML with the path built from the XsltPath setting, whatever
        /// value follows. For example, src="a.gif" becomes src=" followed by that path and then
        /// a.gif.
        /// </summary>
        private string FixImagePathInHtml(string rawHtml)
        {
            string path = MiscUtils.MskePathFilename(RegUtils.GetPPString("XsltPath"), "");

            // make the path global
            rawHtml = rawHtml.Replace("src=\"", "src=\"" + path);

            return rawHtml;
        }

        /// <summary>
        /// Moves focus back to the grid when the HTML view changes state, so the keyboard stays on
        /// the list.
        /// </summary>
        private void txtHTML_ReadyStateChanged(object sender, onlyconnect.ReadyStateChangedEventArgs e)
        {
            gridItems.Focus();
        }

        /// <summary>
        /// Ctrl+A adds every unselected data row to the selection inside BeginInit/EndInit. The
        /// Apps key opens the item context menu at the grid's Left/Top point.
        /// </summary>
        private void gridItems_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Modifiers must equal Control exactly, so Ctrl+Shift+A does not select all.
                if(e.KeyCode == Keys.A && (e.Modifiers == Keys.Control))
                {
                    gridItems.BeginInit();
                    foreach (DataRow row in gridItems.DataRows)
                    {
                        if (row.IsSelected == false)
                            gridItems.SelectedRows.Add(row);
                    }
                    gridItems.EndInit();
                }
                else if (e.KeyCode == Keys.Apps)
                {
                    ShowItemContextMenu(sender, new Point(gridItems.Left, gridItems.Top));
                }
            }
            catch(Exception ex)
            {
				// show exception form
				frmException dlg = new frmException(ex);
                dlg.ShowDialog();
            }
      	}

        /// <summary>
        /// Releasing the right button opens the item context menu at the mouse position.
        /// </summary>
        private void gridItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    ShowItemContextMenu(sender, new Point(e.X, e.Y));
                }
            }
            catch(Exception ex)
            {
				// show exception form
				frmException dlg = new frmException(ex);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Delivers every selected message through Monitoring.DeliverMessage, one row at a time,
        /// removing each row once all of its files are delivered. The delivery options are chosen
        /// once, at the first message, and reused for the whole batch. A delivery failure, a failed
        /// row removal or a cancel on the progress form ends the batch.
        /// </summary>
        private void btnDeliver_Click(object sender, System.EventArgs e)
        {
	        ProgressFormEx frm = null;
	        IChannel channelSender = null;
	        try
	        {
		        if( Loading == true )
			        return;

		        // When the folder's DELIV_CONF value in PP4_MONITOR_FOLDERS is "1", the DELIV_MSG
		        // text from the same row is shown as a Yes/No prompt, and No stops before anything
		        // is sent.
		        if( gridItems.SelectedRows.Count > 0 )
		        {
			        // check if user can send a delivery confirmation
			        if( DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID=" + Folder.FolderID.ToString(), "DELIV_CONF").Equals("1") )
			        {
				        // ok, ask the user if he really wants to send a message
				        if( MessageBox.Show(FindForm(), DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID=" + Folder.FolderID.ToString(), "DELIV_MSG"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No )
					        return;
			        }

			        // Uses the same local-or-remote Monitoring lookup as the preview. The channel
			        // is kept so it can be closed after the loop or in the catch block.
			        Monitoring monitoring = null;
			        string serverError = "";

			        if (Folder.Component.Computer.IsLocal)
			        {
				        monitoring = new Monitoring();
			        }
			        else if( !RemotingUtils.GetRemoteMonitorObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out monitoring, out channelSender, out serverError) )
			        {
                        MessageBox.Show(this, ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, serverError), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

				        gridItems.EndInit();
                        gridItems.Width += 1;	// HACK: needed to refresh grid
				        UpdateStatusbar("", 0);

				        Loading = false;

				        return;
			        }

			        // These options are shared by all rows. Once dontShowOptions is set after the
			        // first message, later files and rows reuse the same processRules,
			        // sendNotificatons and comment.
			        bool dontShowOptions = false;
			        bool processRules = true;
			        bool sendNotificatons = false;
			        string comment = "";

			        Loading = true;

                    // The progress form exists only for more than 10 rows: 10 rows get none and 11
                    // rows get one. Every later use therefore checks frm for null.
                    if (gridItems.SelectedRows.Count > 10)
				        frm = new ProgressFormEx(FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_PROCESSINGMESSAGES"), gridItems.SelectedRows.Count,true);

			        gridItems.BeginInit();

                    // Each pass removes a row, which drops it from SelectedRows, so index 0 always
                    // names the next pending row. If the row removal fails, the batch ends.
                    while (gridItems.SelectedRows.Count > 0)
			        {
                        // A selected row without detail grids is replaced by its parent data row,
                        // so the parent's whole Hashtable of files is delivered and the parent row
                        // is removed.
                        DataRow row = (DataRow)gridItems.SelectedRows[0];
                        if (row.DetailGrids.Count == 0)
                            row = row.ParentGrid.ParentDataRow;

                        Hashtable ht = (Hashtable)row.Tag;
                        bool delivered = true;

                        foreach (DictionaryEntry de in ht)
				        {
					        if( dontShowOptions == false )
					        {
						        bool hasSendRespose = false;
						        bool hasCreateReport = false;
						        bool hasSendFollowUpMessage = false;
						        bool hasArchiveSourceMessage = false;

						        // Of the four flags returned for the file, only the send-response
						        // and archive flags are used here.
						        monitoring.GetHasNotifications(de.Key.ToString(), out hasSendRespose, out hasCreateReport, out hasSendFollowUpMessage, out hasArchiveSourceMessage, out serverError);

						        // When the dialog was suppressed earlier, the stored choices are
						        // used directly. A notification is sent only if the message has a
						        // response action and the stored value is "1".
						        if( RegUtils.GetPPCurrentUserString("DontShowDeliverActionOptions").Equals("1") )
						        {
                                    sendNotificatons = hasSendRespose && RegUtils.GetPPCurrentUserString("DeliverActionSendNotification").Equals("1");
							        processRules = RegUtils.GetPPCurrentUserString("DeliverActionProcessFollowingRules").Equals("1");
							        comment = RegUtils.GetPPCurrentUserString("DeliverActionComment");
						        }
						        else
						        {
							        // The options dialog appears only when the message has a
							        // response or archive action. Otherwise the defaults stay:
							        // rules processed, no notification, empty comment. The
							        // progress form is hidden while the dialog is open, and
							        // DoEvents lets the hide repaint first.
							        if( hasSendRespose || hasArchiveSourceMessage )
							        {
								        // hide progressbar
								        if( frm != null )
								        {
									        frm.Hide();
									        Application.DoEvents();
								        }

                                        // show options form
						                frmActionOptions frmActions = new frmActionOptions(Folder,ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMACTIONOPTIONS_DELIVER_CAPTION"), hasSendRespose, hasArchiveSourceMessage);

                                        frmActions.SendNotifications = (hasSendRespose && RegUtils.GetPPCurrentUserString("DeliverActionSendNotification").Equals("1"));
						                // processRules is still true at this point, so the
						                // checkbox starts from the stored registry value.
						                frmActions.ProcessFollowingRules = (processRules && RegUtils.GetPPCurrentUserString("DeliverActionProcessFollowingRules").Equals("1"));
						                frmActions.Comment = RegUtils.GetPPCurrentUserString("DeliverActionComment");

						                // The dialog only appears before the first delivery, so
						                // Cancel ends the batch with nothing delivered and no row
						                // removed.
						                if( frmActions.ShowDialog(FindForm()) == DialogResult.Cancel )
						                {
							                gridItems.EndInit();
                                            gridItems.Width += 1;	// HACK: needed to refresh grid

							                Loading = false;

							                if( frm != null )
								                frm.CloseIt();

							                return;
						                }

                                        sendNotificatons = frmActions.SendNotifications;
						                processRules = frmActions.ProcessFollowingRules;
						                comment = frmActions.Comment;

						                // The choices are stored per user as "1"/"0" and become
						                // the dialog's defaults next time.
						                RegUtils.SetPPCurrentUserString("DeliverActionSendNotification", frmActions.SendNotifications == true ? "1" : "0"); 
						                RegUtils.SetPPCurrentUserString("DeliverActionProcessFollowingRules", frmActions.ProcessFollowingRules == true ? "1" : "0"); 
						                RegUtils.SetPPCurrentUserString("DeliverActionComment", frmActions.Comment);

						                if( frmActions.DontShowAgain )
							                RegUtils.SetPPCurrentUserString("DontShowDeliverActionOptions", "1"); 
							        }

							        // show progress bar
							        if( frm != null )
							        {
								        frm.Show();
								        Application.DoEvents();
							        }
						        }

						        dontShowOptions = true;
					        }

                            // A failed delivery is reported and keeps the row in the grid.
                            if (!monitoring.DeliverMessage(Folder.FolderID, Folder.Name, de.Key.ToString(), processRules, sendNotificatons, comment, false, "", false, 0, false, 0, false, 0, false, 0, false, 0, false, 0, "", out serverError))
                            {
                                // A failed file skips the row's remaining files, and the check
                                // below ends the batch. Files of that row delivered earlier stay
                                // delivered, but the row stays in the grid.
                                delivered = false;
                                MessageBox.Show(this, serverError, ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            }
				        }

                        if (!delivered)
                            break;

				        // A failure to remove the row ends the batch, since the row would
				        // otherwise stay selected and be delivered again.
				        try
				        {
                            row.Remove();
				        }
				        catch
				        {
					        break;
				        }

				        // update progress bar
				        if( frm != null )
				        {
					        // The progress bar advances once per row, not once per file.
					        frm.StepStatus();

					        if( frm.Cancel )
						        break;
				        }
			        }

			        // close IPC channel
			        if( channelSender != null )
				        RemotingUtils.CloseMonitoringObject(channelSender, out serverError);
			        // Clearing channelSender stops the catch block from closing the channel a
			        // second time.
			        channelSender = null;

			        // clear selection?
			        if (gridItems.SelectedRows.Count == 0)
			        {
			            // Once every selected row has been delivered and removed, the preview is
			            // cleared in the same way as on a selection change.
			            lblFrom.Text = "";
                        lblFrom.Tag = null;
                        lblDateSent.Text = "";
                        lblDateSent.Tag = null;
                        lblTo.Text = "";
                        lblTo.Tag = null;
                        lblCc.Text = "";
                        lblCc.Tag = null;
                        lblSubject.Text = "";
                        lblSubject.Tag = null;

                        for (int i = 0; i < toolBarMessage.Items.Count; i++)
				        {
                            if (toolBarMessage.Items[i].Tag is PP4_RedoLib.IRedoAttachment4)
					        {
                                toolBarMessage.Items.RemoveAt(i);
						        i--;
					        }
				        }

						treeviewItems.Items.Clear();
				        tsDetails.Items.Clear();
                        panelMessageDetails.Controls.Clear();
			        }

			        // finish update grid
			        if( frm != null )
				        frm.CloseIt();
			        // frm is cleared for the same reason, so the catch block does not close it
			        // again.
			        frm = null;

			        gridItems.EndInit();
			        gridItems.Width += 1;	// HACK: needed to refresh grid

			        gridItems_SelectedRowsChanged(gridItems, new System.EventArgs());
			        Loading = false;
		        }

                // The item count label is refreshed from the remaining data rows, even when
                // nothing was selected.
                lblItems.Text = ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", gridItems.DataRows.Count.ToString());
	        }
	        catch(Exception ex)
	        {
		        // Loading is true here only if the batch had started, so the progress form,
		        // channel and grid init opened by the batch are ended before the error form is
		        // shown.
		        if( Loading == true )
		        {
			        if( frm != null )
				        frm.CloseIt();
			        if( channelSender != null )
			        {
				        string closeError = "";
				        RemotingUtils.CloseMonitoringObject(channelSender, out closeError);
			        }
			        gridItems.EndInit();
			        gridItems.Width += 1;	// HACK: needed to refresh grid
			        Loading = false;
		        }
		        frmException frmEx = new frmException(ex, Folder.Component);
		        frmEx.ShowDialog();
	        }
        }
        #endregion

    }
    // ------------------------------------------------------------------------
} // namespace
