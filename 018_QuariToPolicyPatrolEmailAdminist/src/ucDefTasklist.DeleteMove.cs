/*
 * Deletes or moves the task list's selected messages, fits the message header labels to the
 * toolbar width, and opens or saves a clicked attachment. Delete and move take the same path: an
 * optional confirmation whose text comes from the folder's row in PP4_MONITOR_FOLDERS, then a
 * Monitoring object (built locally or fetched over remoting), then a loop that calls the server
 * once for each key in each selected row's Hashtable tag and removes that row. The Loading flag
 * blocks a second run and marks that gridItems is between BeginInit and EndInit. Header labels
 * keep their full text in Tag and show a clipped copy, and they are blanked once nothing stays
 * selected.
 */
#region Using directives

using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Collections;
using System.Security;
using System.Runtime.Remoting.Channels;
using Microsoft.Win32;
using PP4_RedoLib;
using PP4_RemoteObjects;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ButtonBar;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.TabStrip;
using Xceed.SmartUI.Controls.Stack;
using Xceed.SmartUI.Controls.Splitter;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.SmartUI.Converters.FileSize;

#endregion

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTasklist : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTasklist
	{
		/// <summary>
		/// Deletes every selected message, together with every key in each row's tag, through a
		/// Monitoring object, then clears or refreshes the detail view.
		/// </summary>
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			ProgressFormEx form = null;
			IChannel remoteInstance = null;
			try
			{
				// Loading is true while a batch is running, so a click that comes in during
				// Application.DoEvents is ignored.
				if (Loading)
				{
					return;
				}
				if (gridItems.SelectedRows.Count > 0)
				{
					// The prompt appears only when DEL_CONF in the folder's PP4_MONITOR_FOLDERS
					// row is "1", and its text is that row's DEL_MSG. A "No" leaves before any
					// connection is made.
					if (DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID=" + Folder.FolderID.ToString(), "DEL_CONF").Equals("1"))
					{
						if (MessageBox.Show(
							this.FindForm(), 
							DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID=" + Folder.FolderID.ToString(), "DEL_MSG"),
							ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Exclamation) == DialogResult.No)
						{
							return;
						}
					}

					// showActionDialog turns true after the first message, so the rule check and
					// the options dialog run once for the whole batch. Whatever sendNotifications
					// and comment hold at that point is used for every message. If no delete rule
					// is found, sendNotifications keeps its default of true and comment stays
					// empty.
					bool showActionDialog = false;
					bool sendNotifications = true;
					string comment = "";
					Monitoring remObj = null;
					string err = "";
					// A local computer gets a new Monitoring object in this process. A remote one
					// gets a proxy plus a channel in remoteInstance, and the channel is closed
					// after the loop or in the catch block.
					if (Folder.Component.Computer.IsLocal)
					{
						remObj = new Monitoring();
					}
					else if (!RemotingUtils.GetRemoteMonitorObject(
						Folder.Component.Computer.IP, 
						Folder.Component.Computer.RemotePort, 
						out remObj, 
						out remoteInstance, 
						out err))
					{
						MessageBox.Show(
							this,
							ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, err),
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);

						gridItems.EndInit();
						gridItems.Width++;
						UpdateStatusbar("", 0);
						Loading = false;
						return;
					}

					// The progress form appears only for more than 10 selected rows. With 11 rows
					// its maximum is 11, and StepStatus is called once per removed row.
					if (gridItems.SelectedRows.Count > 10)
					{
						form = new ProgressFormEx(
							this.FindForm(), 
							ResourceUtils.GetString("PROGRESSFORM_DEFAULT_PROCESSINGMESSAGES"), 
							gridItems.SelectedRows.Count,
							true);
					}

					Loading = true;
					gridItems.BeginInit();
					// The loop ends only because each row removed leaves the selection, so
					// SelectedRows[0] is a new row each time. A failed removal, or Cancel on the
					// progress form, ends it early.
					while (gridItems.SelectedRows.Count > 0)
					{
						Xceed.Grid.DataRow row = (Xceed.Grid.DataRow) gridItems.SelectedRows[0];
						// A row with no detail grids is treated as a detail row, and its parent
						// data row, which holds the Hashtable tag, is processed in its place.
						if (row.DetailGrids.Count == 0)
						{
							row = row.ParentGrid.ParentDataRow;
						}
						Hashtable tag = (Hashtable) row.Tag;
						foreach (DictionaryEntry entry in tag)
						{
							if (!showActionDialog)
							{
								bool hasRuleEmail = false;
								bool hasRuleSmtp = false;
								bool hasRuleDoNotify = false;
								bool hasRuleDelete = false;
								// The delete-rule flag is the second out argument. Only that flag
								// decides whether options are needed. The other flags and err are
								// not read here.
								remObj.GetHasNotifications(
									entry.Key.ToString(),
									out hasRuleEmail,
									out hasRuleDelete,
									out hasRuleDoNotify,
									out hasRuleSmtp, 
									out err);
								
								if (hasRuleDelete)
								{
									// When the user has chosen not to see the dialog again, the
									// values saved in the registry are used without asking.
									if (RegUtils.GetPPCurrentUserString("DontShowDeleteActionOptions").Equals("1"))
									{
										sendNotifications = hasRuleDelete && RegUtils.GetPPCurrentUserString("DeleteActionSendNotification").Equals("1");
										comment = RegUtils.GetPPCurrentUserString("DeleteActionComment");

									}
									else
									{
										// The progress form is hidden while the modal options
										// dialog is open and shown again after it closes.
										if (form != null)
										{
											form.Hide();
											Application.DoEvents();
										}
										
										frmActionOptions optionsform = new frmActionOptions(Folder,
											ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMACTIONOPTIONS_DELETE_CAPTION"),
											hasRuleDelete,
											false);
										// The dialog opens with the values saved last time, and
										// whatever it returns is written back so it becomes the
										// next default.
										optionsform.SendNotifications = hasRuleDelete && RegUtils.GetPPCurrentUserString("DeleteActionSendNotification").Equals("1");
										optionsform.Comment = RegUtils.GetPPCurrentUserString("DeleteActionComment");
										
										// Cancel stops the whole batch. Messages already handled
										// stay deleted, and their rows stay removed.
										if (optionsform.ShowDialog(this.FindForm()) == DialogResult.Cancel)
										{
											gridItems.EndInit();
											gridItems.Width++;
											Loading = false;
											if (form != null)
											{
												form.CloseIt();
											}
											return;
										}
										else
										{
											RegUtils.SetPPCurrentUserString("DeleteActionSendNotification", optionsform.SendNotifications ? "1" : "0");
											RegUtils.SetPPCurrentUserString("DeleteActionComment", optionsform.Comment);
											if (optionsform.DontShowAgain)
											{
												RegUtils.SetPPCurrentUserString("DontShowDeleteActionOptions", "1");
											}
											if (form != null)
											{
												form.Show();
												Application.DoEvents();
											}
										}
									}
								}
								showActionDialog = true;
							}

							// Each tag key is passed as the message key, together with the
							// batch-wide notification choice and comment. The flag/value pairs are
							// passed as false/empty. err is not checked, so a failed delete still
							// removes the row.
							remObj.DeleteMessage(
								Folder.FolderID,
								Folder.Name,
								entry.Key.ToString(),
								sendNotifications,
								comment,
								false, "",
								false, 0,
								false, 0,
								false, 0,
								false, 0,
								false, 0,
								false, 0,
								"",
								out err);
						}

						// A failure to remove the row from the grid ends the batch, since the row
						// would otherwise stay selected and be handled again.
						try
						{
							row.Remove();
						}
						catch
						{
							break;
						}

						if (form != null)
						{
							form.StepStatus();
							if (form.Cancel)
							{
								break;
							}
						}	
					}

					// The remote channel is closed once the loop ends, whether it ran to the end,
					// was cancelled, or ended after a failed removal. Setting remoteInstance to
					// null keeps the catch block from closing it a second time.
					if (remoteInstance != null)
					{
						RemotingUtils.CloseMonitoringObject(remoteInstance, out err);
						remoteInstance = null;
					}
				
					
					// With nothing left selected, the header labels, their Tag texts, the
					// attachment buttons, the tree, the tabs and the detail panel are all emptied.
					if (gridItems.SelectedRows.Count == 0)
					{
						lblFrom.Text		= "";
						lblFrom.Tag			= null;
						lblDateSent.Text	= "";
						lblDateSent.Tag		= null;
						lblTo.Text			= "";
						lblTo.Tag			= null;
						lblCc.Text			= "";
						lblCc.Tag			= null;
						lblSubject.Text		= "";
						lblSubject.Tag		= null;
						for(int i=0; i < toolBarMessage.Items.Count; i++)
						{
							// i is stepped back after each removal so the item that moves into
							// slot i is checked too. For example, with [print, att1, att2],
							// removing att1 at i=1 resets i to 0, and the loop then checks att2 at
							// i=1.
							if(toolBarMessage.Items[i].Tag is IRedoAttachment4)
							{
								toolBarMessage.Items.RemoveAt(i);
								i--;
							}
						}
						treeviewItems.Items.Clear();
						tsDetails.Items.Clear();
						panelMessageDetails.Controls.Clear();
					}

					if (form != null)
					{
						form.CloseIt();
						form = null;
					}
					gridItems.EndInit();
					gridItems.Width++;
					// The selection handler is called by hand so the detail view shows whatever
					// rows are still selected, for example after a cancel.
					gridItems_SelectedRowsChanged(gridItems, new EventArgs());
					Loading = false;
				}
				// The item count is refreshed on every click that gets past the Loading check,
				// even when no row was selected.
				lblItems.Text = ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", gridItems.DataRows.Count.ToString());
			}
			catch (System.Exception ex)
			{
				// Cleanup runs only when Loading is true, because only then can the grid be in
				// BeginInit, a progress form exist, or a channel be open. Otherwise the exception
				// dialog is shown on its own.
				if (Loading)
				{
					if (form != null)
					{
						form.CloseIt();
					}
					if (remoteInstance != null)
					{
						string closeErr = "";
						RemotingUtils.CloseMonitoringObject(remoteInstance, out closeErr);
					}
					gridItems.EndInit();
					gridItems.Width++;
					Loading = false;
				}
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Works like btnDel_Click, but first asks for a destination folder and calls MoveMessage
		/// for each tag key.
		/// </summary>
		private void btnMove_Click(object sender, System.EventArgs e)
		{
			ProgressFormEx form = null;
			IChannel remoteInstance = null;
			try
			{
				if (Loading)
				{
					return;
				}
				if (gridItems.SelectedRows.Count > 0)
				{
					// MOVE_CONF and MOVE_MSG in the folder's PP4_MONITOR_FOLDERS row control the
					// confirmation prompt here.
					if (DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID=" + Folder.FolderID.ToString(), "MOVE_CONF").Equals("1"))
					{
						if (MessageBox.Show(
							this.FindForm(), 
							DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID=" + Folder.FolderID.ToString(), "MOVE_MSG"),
							ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Exclamation) == DialogResult.No)
						{
							return;
						}
					}

					// Nothing is done unless the folder dialog returns OK. Its DestinationFolder
					// is then the target for every message in the batch.
					frmMoveToFolder frm = new frmMoveToFolder(Folder, true);
					if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
					{
						bool showActionDialog = false;
						// Unlike delete, notifications default to off, so a batch with no move
						// rule on its first message sends none.
						bool sendNotifications = false;
						string comment = "";
						Application.DoEvents();
						Monitoring remObj = null;
						remoteInstance = null;
						string err = "";
						if (Folder.Component.Computer.IsLocal)
						{
							remObj = new Monitoring();
						}
						else if (!RemotingUtils.GetRemoteMonitorObject(
							Folder.Component.Computer.IP, 
							Folder.Component.Computer.RemotePort, 
							out remObj, 
							out remoteInstance, 
							out err))
						{
							MessageBox.Show(
								this,
								ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, err),
								ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);

							gridItems.EndInit();
							gridItems.Width++;
							UpdateStatusbar("", 0);
							Loading = false;
							return;
						}
						
						form = null;
						if (gridItems.SelectedRows.Count > 10)
						{
							form = new ProgressFormEx(
								this.FindForm(), 
								ResourceUtils.GetString("PROGRESSFORM_DEFAULT_PROCESSINGMESSAGES"), 
								gridItems.SelectedRows.Count,
								true);
						}

						Loading = true;
						gridItems.BeginInit();
						while (gridItems.SelectedRows.Count > 0)
						{
							Xceed.Grid.DataRow row = (Xceed.Grid.DataRow) gridItems.SelectedRows[0];
							if (row.DetailGrids.Count == 0)
							{
								row = row.ParentGrid.ParentDataRow;
							}
							Hashtable tag = (Hashtable) row.Tag;
							foreach (DictionaryEntry entry in tag)
							{
								if (!showActionDialog)
								{
									bool hasRuleEmail = false;
									bool hasRuleSmtp = false;
									bool hasRuleDoNotify = false;
									bool hasRuleMove = false;
									// The move-rule flag is the third out argument here, and it
									// alone decides whether the move options apply.
									remObj.GetHasNotifications(
										entry.Key.ToString(),
										out hasRuleEmail,
										out hasRuleSmtp,
										out hasRuleMove,
										out hasRuleDoNotify, 
										out err);

									if (hasRuleMove)
									{
										// The registry keys here are separate from the delete
										// ones, so each action keeps its own notification setting,
										// comment and dialog setting.
										if (RegUtils.GetPPCurrentUserString("DontShowMoveActionOptions").Equals("1"))
										{
											sendNotifications = hasRuleMove && RegUtils.GetPPCurrentUserString("MoveActionSendNotification").Equals("1");
											comment = RegUtils.GetPPCurrentUserString("MoveActionComment");
										}
										else
										{
											if (form != null)
											{
												form.Hide();
												Application.DoEvents();
											}
										
											frmActionOptions optionsform = new frmActionOptions(Folder,
												ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMACTIONOPTIONS_MOVE_CAPTION"),
												hasRuleMove,
												false);
											optionsform.SendNotifications = hasRuleMove && RegUtils.GetPPCurrentUserString("MoveActionSendNotification").Equals("1");
											optionsform.Comment = RegUtils.GetPPCurrentUserString("MoveActionComment");
										
											if (optionsform.ShowDialog(this.FindForm()) == DialogResult.Cancel)
											{
												gridItems.EndInit();
												gridItems.Width++;
												Loading = false;
												if (form != null)
												{
													form.CloseIt();
												}
												return;
											}
											else
											{
												RegUtils.SetPPCurrentUserString("MoveActionSendNotification", optionsform.SendNotifications ? "1" : "0");
												RegUtils.SetPPCurrentUserString("MoveActionComment", optionsform.Comment);
												if (optionsform.DontShowAgain)
												{
													RegUtils.SetPPCurrentUserString("DontShowMoveActionOptions", "1");
												}
												if (form != null)
												{
													form.Show();
													Application.DoEvents();
												}
											}										
										}
									}
									showActionDialog = true;
								}

								// Same argument layout as DeleteMessage, with the destination
								// folder's ID and name added after the message key.
								remObj.MoveMessage(
									Folder.FolderID,
									Folder.Name,
									entry.Key.ToString(),
									frm.DestinationFolder.FolderID, frm.DestinationFolder.Name,
									sendNotifications,
									comment,
									false, "",
									false, 0,
									false, 0,
									false, 0,
									false, 0,
									false, 0,
									false, 0,
									"",
									out err);
							}

							// A failed removal ends the batch, as in delete.
							try
							{
								row.Remove();
							}
							catch
							{
								break;
							}

							if (form != null)
							{
								form.StepStatus();
								if (form.Cancel)
								{
									break;
								}
							}	
						}

						// The channel is closed before the detail view is cleared, as in delete.
						if (remoteInstance != null)
						{
							RemotingUtils.CloseMonitoringObject(remoteInstance, out err);
							remoteInstance = null;
						}

						// Emptied the same way as after a delete, including the attachment buttons
						// found by their IRedoAttachment4 tag.
						if (gridItems.SelectedRows.Count == 0)
						{
							lblFrom.Text		= "";
							lblFrom.Tag			= null;
							lblDateSent.Text	= "";
							lblDateSent.Tag		= null;
							lblTo.Text			= "";
							lblTo.Tag			= null;
							lblCc.Text			= "";
							lblCc.Tag			= null;
							lblSubject.Text		= "";
							lblSubject.Tag		= null;
							for(int i=0; i < toolBarMessage.Items.Count; i++)
							{
								if(toolBarMessage.Items[i].Tag is IRedoAttachment4)
								{
									toolBarMessage.Items.RemoveAt(i);
									i--;
								}
							}
							treeviewItems.Items.Clear();
							tsDetails.Items.Clear();
							panelMessageDetails.Controls.Clear();
						}
						
						if (form != null)
						{
							form.CloseIt();
							form = null;
						}
						gridItems.EndInit();
						gridItems.Width++;
						gridItems_SelectedRowsChanged(gridItems, new EventArgs());
						Loading = false;
					}
				}
				lblItems.Text = ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", gridItems.DataRows.Count.ToString());
			}
			catch (System.Exception ex)
			{
				// Cleans up only when Loading is true, the same way as in delete.
				if (Loading)
				{
					if (form != null)
					{
						form.CloseIt();
					}
					if (remoteInstance != null)
					{
						string closeErr = "";
						RemotingUtils.CloseMonitoringObject(remoteInstance, out closeErr);
					}
					gridItems.EndInit();
					gridItems.Width++;
					Loading = false;
				}
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
		}

		private void menuHelp_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemHelp_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Lays out the three header rows from the toolbar width, then re-clips each label's stored
		/// full text to its new width.
		/// </summary>
		private void smartToolBar2_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// From takes what is left after the titles, the date, the print button and a
				// 10-pixel margin.
				lblFrom.Width = toolBarMessage.Width
					- (lblFromTitle.Width
					+lblDateSentTitle.Width
					+lblDateSent.Width
					+toolPrint.Bounds.Width
					+10);
				lblFrom.TextWidth = lblFrom.Width;

				// To and Cc share the remaining width equally. With a toolbar 600 wide, titles 40
				// and 30 wide, and a 10-pixel margin, each gets (600 - 80) / 2 = 260.
				lblTo.Width = (toolBarMessage.Width - (lblToTitle.Width + lblCcTitle.Width + 10)) / 2;
				lblTo.TextWidth = lblTo.Width;
				lblCc.Width = lblTo.Width;
				lblCc.TextWidth = lblCc.Width;

				lblSubject.Width = toolBarMessage.Width - (lblSubjectTitle.Width + 10);
				lblSubject.TextWidth = lblSubject.Width;

				// Tag holds the full, unclipped text. A null Tag means the label was cleared, so
				// its text is left as is.
				if (lblFrom.Tag != null)
				{
					// ClipString fits the Tag text into the label width with the given font, using
					// "..." as the marker for clipped text.
					lblFrom.Text = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ClipString(toolBarMessage, lblFrom.Font, lblFrom.Width, lblFrom.Tag.ToString(), "...");
				}
				if (lblDateSent.Tag != null)
				{
					lblDateSent.Text = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ClipString(toolBarMessage, lblDateSent.Font, lblDateSent.Width, lblDateSent.Tag.ToString(), "...");
				}
				if (lblTo.Tag != null)
				{
					lblTo.Text = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ClipString(toolBarMessage, lblTo.Font, lblTo.Width, lblTo.Tag.ToString(), "...");
				}
				if (lblCc.Tag != null)
				{
					lblCc.Text = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ClipString(toolBarMessage, lblCc.Font, lblCc.Width, lblCc.Tag.ToString(), "...");
				}
				if (lblSubject.Tag != null)
				{
					lblSubject.Text = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ClipString(toolBarMessage, lblSubject.Font, lblSubject.Width, lblSubject.Tag.ToString(), "...");
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Handles a click on an attachment button, whose Tag holds the IRedoAttachment4 it shows.
		/// The user then chooses to open or save it.
		/// </summary>
		private void toolbarAttachment_Clicked(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				IRedoAttachment4 att = (IRedoAttachment4) e.Item.Tag;
				frmOpenAttachment frm = new frmOpenAttachment(att);
				if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					if (frm.Action == PP_OpenAttachmentEnum.Open)
					{
						// create a unique path to save it
						string newPath = MiscUtils.CreateRandomFilename(RegUtils.GetPPString("TempPath"), att.Extension);
				
						// save it to the file
						if (SaveAttachmentToFile(att, newPath))
						{
							// open it in the default app
							OpenAttachmentThread t = new OpenAttachmentThread(newPath);
							// Waiting for the opened program runs on its own thread, so the click
							// handler returns at once.
							Thread ts = new Thread(new ThreadStart(t.WaitForProgramCompletion));
							ts.Start();
						}
					}
					else
					{
						// ask where to save it
						SaveFileDialog save = new SaveFileDialog();
						// The save dialog starts with the attachment's display name and asks
						// before overwriting an existing file. This branch does not check the
						// result of SaveAttachmentToFile.
						save.FileName		= att.DisplayName;
						save.OverwritePrompt = true;
						save.Filter			= ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_SAVE_ATTACHMENTFILTER");
						if (save.ShowDialog(this.FindForm()) == DialogResult.OK)
						{
							SaveAttachmentToFile(att, save.FileName);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				// An error from the cast, the dialogs, the temp path or the save is shown in a
				// message box together with the exception's message.
				MessageBox.Show(
					this.FindForm(), 
					ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOOPENATTACHMENT", ex.Message), 
					ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
					MessageBoxButtons.OK, 
					MessageBoxIcon.Error);
			}
		}
	}
}
