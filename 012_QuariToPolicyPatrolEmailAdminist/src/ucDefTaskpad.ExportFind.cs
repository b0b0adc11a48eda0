/*
 * Handles the archive taskpad's export, find and enable actions. Find reads the backup connection
 * string from a system parameter and opens an ADO connection. It builds a SQL SELECT from the
 * search fields in one of two modes chosen by another system parameter, then streams the recordset
 * into gridItems and stores each row's archive ID in its Tag. Export writes the selected grid rows
 * to a tab-separated text file, reading cells by the same column names that Find fills. While Find
 * fills the grid, Loading is true, and chkEnable_CheckedChanged does not write the enable
 * parameter during that time.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components {
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data.SqlClient;
	using System.Text;
	using Grid = Xceed.Grid;
	using Xceed.Grid.DataCardView;
	using ADODB;
	using System.IO;
	using Microsoft.Win32;
	using QuariTo.PolicyPatrol.Email.Administration.Utils;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;

	public partial class ucDefTaskpad : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad {
		#region Event handlers
		/// <summary>
		/// Writes three header lines that start with a semicolon, then one tab-separated line per
		/// selected row, and clears the selection when done. If the dialog is cancelled, no file is
		/// created. Any exception is shown in frmException.
		/// </summary>
		private void contextMenuItemExport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
			try {
				SaveFileDialog dlg = new SaveFileDialog();
				dlg.CheckPathExists = true;
				dlg.OverwritePrompt = true;
				dlg.FileName = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_EXPORT_DEFFILENAME");
				dlg.Filter = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_EXPORT_FILTER");
				dlg.Title = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_EXPORT_CAPTION");
				if(dlg.ShowDialog(this.FindForm()) == DialogResult.OK) {
					// The progress form is sized to the selected row count and is stepped once for
					// each row written.
					ProgressFormEx progressForm = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_EXPORTING"), this.gridItems.SelectedRows.Count, false);
					FileStream fs = new FileStream(dlg.FileName, FileMode.Create, FileAccess.Write);
					StreamWriter sw = new StreamWriter(fs);
					sw.WriteLine(";Policy Patrol Email - Archive export");
					sw.WriteLine(";");
					sw.WriteLine(";Date\tFrom\tTo\tCC\tSubject\tSize (KB)");
					foreach(Grid.DataRow row in this.gridItems.SelectedRows) { 
						StringBuilder strRow = new StringBuilder();
						// The cast needs DATE_SENT to hold a DateTime. The value is written as the
						// current culture's short date plus long time.
						DateTime d = (DateTime) row.Cells["DATE_SENT"].Value;
						strRow.Append(d.ToShortDateString() + " " + d.ToLongTimeString());
						strRow.Append("\t");
						strRow.Append(row.Cells["FROM"].Value.ToString().Replace("'","''"));
						strRow.Append("\t");
						strRow.Append(row.Cells["TO"].Value.ToString().Replace("'","''"));
						strRow.Append("\t");
						strRow.Append(row.Cells["CC"].Value.ToString().Replace("'","''"));
						strRow.Append("\t");
						strRow.Append(row.Cells["SUBJECT"].Value.ToString().Replace("'","''"));
						strRow.Append("\t");
						// SIZE holds the kilobyte value computed by Find, which is at least 1.
						strRow.Append(row.Cells["SIZE"].Value.ToString());
						sw.WriteLine(strRow.ToString());
						progressForm.StepStatus();
					}
					// Closing the writer flushes its buffered lines to the file before the stream
					// is closed.
					sw.Close();
					fs.Close();
					this.gridItems.SelectedRows.Clear(); //free memory
					progressForm.CloseIt();
				}
				dlg.Dispose();
			}
			catch(Exception ex) {
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// The archiving panel is enabled only when the checkbox is enabled and checked and the
		/// user has Edit rights. SYS_BACKUP_ENABLE is written only outside Loading. If the box is
		/// checked while no server is set, the server dialog opens instead of storing "1".
		/// </summary>
		private void chkEnable_CheckedChanged(object sender, EventArgs e) {
			this.panelArchivingNew1.Enabled = (this.chkEnable.Enabled && this.chkEnable.Checked) && this.Rights.Edit;
			if (this.chkEnable.Enabled && !this.Loading) {
				if (this.chkEnable.Checked && this.txtServer.Text.Length>0) 
					DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, @"SYS_BACKUP_ENABLE", "1");
				else if (this.chkEnable.Checked && this.txtServer.Text.Length == 0)
					btnServer_Click(sender, new EventArgs());
				else 
					DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, @"SYS_BACKUP_ENABLE", "0");
			}
		}

		/// <summary>
		/// Keeps the right restore panel at half the width of the search top panel.
		/// </summary>
		private void panel6_SizeChanged(object sender, EventArgs e) {
			this.panelRestoreRight.Width = this.panelRestoreSearchTop.Width/2;
		}

		/// <summary>
		/// Every button needs at least one selected row. View and Restore also need the Edit right,
		/// and Delete needs the Delete right.
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, EventArgs e) {
			this.btnView.Enabled = this.gridItems.SelectedRows.Count>0 && this.Rights.Edit;
			this.btnRestore.Enabled = this.gridItems.SelectedRows.Count>0 && this.Rights.Edit;
			this.btnDelete.Enabled = this.gridItems.SelectedRows.Count>0 && this.Rights.Delete;
		}

		private void btnFind_Click(object sender, System.EventArgs e) {
			try {
				// The range is checked only when both dates are ticked. A start after the end
				// shows an error and returns before the grid is touched.
				if(this.dateFrom.Checked && this.dateTo.Checked) {
					DateTime dateStart = this.dateFrom.Value;
					if(dateStart.CompareTo(this.dateTo.Value)>0) {
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_FIND_ERR_INVALIDDATERANGE"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
				// The grid is emptied before connecting, so a connection failure leaves it empty.
				this.gridItems.DataRows.Clear();

				object missing = System.Type.Missing;
				ADODB._Connection cnSQLServer = null;
				ADODB._Command cmSQLServer = null;
				ADODB._Recordset rsSQLServer = null;
				// An empty result means no archive database is configured, which the next check
				// reports to the user.
				string dbConnection = DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, @"$SYS_BACKUP_CONNECTION", "");
				ProgressFormEx progForm = null;
				LogUtils.LogToFile(@"MailBackup: Find started");
				if(dbConnection.Length==0) {
					LogUtils.LogToFile(PP_LogTypeEnum.Error, @"MailBackup: No Connection string");
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_ERR_NOARCHIVESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				try {
					// Only the exact lowercase text "connect timeout=30" is raised to 360. Other
					// spellings of the timeout are left unchanged.
					dbConnection = dbConnection.Replace("connect timeout=30","connect timeout=360");
					// The connection string is logged with its password hidden.
					LogUtils.LogToFile(@"MailBackup: Connection string:" + MiscUtils.HideConnectionstringPassword(dbConnection));
					cnSQLServer = new ADODB.Connection();
					cnSQLServer.Open(dbConnection, "", "", 0);
				}
				catch (Exception exc) {
					// Appends the number and description of each entry in the connection's ADO
					// Errors collection. The inner empty catch keeps a failure here from replacing
					// the original message.
					string strErrorMessage = exc.Message;
					try {
						if(cnSQLServer != null && cnSQLServer.Errors != null) {
							strErrorMessage += "\nADO Errors:\n";
							foreach(ADODB.Error adoError in cnSQLServer.Errors)
								strErrorMessage += adoError.Number + " (" + adoError.Description + ")\n";
						}
					}
					catch {}
					LogUtils.LogToFile(PP_LogTypeEnum.Error, @"MailBackup: Connection failed:" + strErrorMessage);
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_SQLSERVER_ERR_CONNECT", strErrorMessage), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				string strSQL = "";
				// Select proper datetime conversion format for search
				bool bUsDateFormat = (DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_BACKUP_USE_US_DATE_CONVERT", 1)==1);
				// Exact mode defaults to off. It joins the recipients table, matches sender and To
				// by equality on SMTP address, and ignores the CC box. DISTINCT collapses the
				// duplicate rows that a message with several recipients would produce.
				if(DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_BACKUP_USE_EXACT_SEARCH", 0)==1) {
					// SELECT queries from/to/subject/attachments/content only (and select header info only)
					strSQL = "SELECT DISTINCT mb.PP4_MAILBACKUP_ID, mb.HAS_attachments, mb.DATE_sent, mb.FROMa, mb.TOa, mb.CC, mb.SUBJECT, mb.RFC822_size ";
					strSQL += "FROM PP4_MAILBACKUP mb, PP4_MAILBACKUP_RECIPIENTS mbr ";
					strSQL += "WHERE mb.P_unique_verify=mbr.P_unique_verify AND mb.RFC822_size>0 ";
					if(this.txtFrom.Text.Length>0)
						strSQL += "AND mb.SENDER_smtp='" + this.txtFrom.Text.Replace("'","''") + "' ";
					if(this.txtTo.Text.Length>0)
						strSQL += "AND mbr.SMTP_address='" + this.txtTo.Text.Replace("'","''") + "' ";
					if(this.txtSubject.Text.Length>0)
						strSQL += "AND mb.SUBJECT LIKE '%" + this.txtSubject.Text.Replace("'","''") + "%' ";
					if(this.txtAttach.Text.Length>0)
						strSQL += "AND mb.ATTACHMENT_names LIKE '%" + this.txtAttach.Text.Replace("'","''") + "%' ";
					if(this.txtContent.Text.Length>0)
						strSQL += "AND mb.CONTENT LIKE '%" + this.txtContent.Text.Replace("'","''") + "%' ";
					// The lower bound is midnight at the start of the From day in both formats.
					if(this.dateFrom.Checked) {
						if(bUsDateFormat)
							strSQL += "AND mb.BACKUP_date >= CONVERT(DATETIME, '" + this.dateFrom.Value.ToString("MM/dd/yyyy") + "', 101) ";
						else
							strSQL += "AND mb.BACKUP_date >= CONVERT(DATETIME, '" + this.dateFrom.Value.ToString("yyyy-MM-dd 00:00:00") + "', 120) ";
					}
					// Both formats include the whole To day. US mode uses "less than" midnight of
					// the next day, and style 120 uses "less than or equal to" 23:59:59 of the To
					// day.
					if(this.dateTo.Checked) {
						if(bUsDateFormat)
							strSQL += "AND mb.BACKUP_date < CONVERT(DATETIME, '" + this.dateTo.Value.AddDays(1).ToString("MM/dd/yyyy") + "', 101) ";
						else
							strSQL += "AND mb.BACKUP_date <= CONVERT(DATETIME , '" + this.dateTo.Value.ToString("yyyy-MM-dd 23:59:59") + "', 120) ";
					}
				}
				else {
					// select all (and select header info only)
					strSQL = "SELECT mb.PP4_MAILBACKUP_ID, mb.HAS_attachments, mb.DATE_sent, mb.FROMa, mb.TOa, mb.CC, mb.SUBJECT, mb.RFC822_size ";
					// Non-exact mode searches the stored header text itself, with substring LIKE
					// matches on FROMa, TOa and CC.
					strSQL += "FROM PP4_MAILBACKUP mb ";
					// Rows with RFC822_size of zero or less are excluded in both modes.
					strSQL += "WHERE mb.RFC822_size>0 ";
					if(this.txtFrom.Text.Length>0)
						strSQL += "AND mb.FROMa LIKE '%" + this.txtFrom.Text.Replace("'","''") + "%' ";
					if(this.txtTo.Text.Length>0)
						strSQL += "AND mb.TOa LIKE '%" + this.txtTo.Text.Replace("'","''") + "%' ";
					if(this.txtCC.Text.Length>0)
						strSQL += "AND mb.CC LIKE '%" + this.txtCC.Text.Replace("'","''") + "%' ";
					if(this.txtSubject.Text.Length>0)
						strSQL += "AND mb.SUBJECT LIKE '%" + this.txtSubject.Text.Replace("'","''") + "%' ";
					if(this.txtAttach.Text.Length>0)
						strSQL += "AND mb.ATTACHMENT_names LIKE '%" + this.txtAttach.Text.Replace("'","''") + "%' ";
					if(this.txtContent.Text.Length>0)
						strSQL += "AND mb.CONTENT LIKE '%" + this.txtContent.Text.Replace("'","''") + "%' ";
					if(this.dateFrom.Checked) {
						if(bUsDateFormat)
							strSQL += "AND mb.BACKUP_date >= CONVERT(DATETIME, '" + this.dateFrom.Value.ToString("MM/dd/yyyy") + "', 101) ";
						else
							strSQL += "AND mb.BACKUP_date >= CONVERT(DATETIME, '" + this.dateFrom.Value.ToString("yyyy-MM-dd 00:00:00") + "', 120) ";
					}
					if(this.dateTo.Checked) {
						if(bUsDateFormat)
							strSQL += "AND mb.BACKUP_date <= CONVERT(DATETIME, '" + this.dateTo.Value.AddDays(1).ToString("MM/dd/yyyy") + "', 101) ";
						else
							strSQL += "AND mb.BACKUP_date <= CONVERT(DATETIME , '" + this.dateTo.Value.AddDays(1).ToString("yyyy-MM-dd 23:59:59") + "', 120) ";
					}					
				}
				// Loading stays true until the finally block, so checkbox events raised while the
				// grid fills do not write parameters.
				this.Loading = true;
				try {
					LogUtils.LogToFile(@"MailBackup: Running query:" + strSQL);
					progForm = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
					cmSQLServer = new ADODB.Command();
					cmSQLServer.ActiveConnection = (ADODB.Connection) cnSQLServer;
					cmSQLServer.CommandType = CommandTypeEnum.adCmdText;
					// The command may run up to 600 seconds, separate from the 360-second connect
					// timeout set above.
					cmSQLServer.CommandTimeout = 600;
					cmSQLServer.CommandText = strSQL;
					// Type.Missing fills ADO's optional records-affected and parameters arguments.
					rsSQLServer = cmSQLServer.Execute(out missing, ref missing, 0);
					// Cancel appears only after the query has returned, so it can stop enumeration
					// but not the query itself.
					progForm.ShowCancel = true;
					if(!rsSQLServer.EOF) {
						LogUtils.LogToFile(@"MailBackup: Record enumeration started");
						this.gridItems.BeginInit();
						// Each pass adds a row, copies the non-null fields, and advances the
						// cursor, then checks Cancel before EOF. Rows read before a cancel stay in
						// the grid.
						while (true) {
							Grid.DataRow newRow = this.gridItems.DataRows.AddNew();
							// The attachment flag is stored as an integer in the IMAGE cell.
							if(rsSQLServer.Fields["HAS_attachments"].Value != null)
								newRow.Cells["IMAGE"].Value = Convert.ToInt32(rsSQLServer.Fields["HAS_attachments"].Value);
							if(rsSQLServer.Fields["DATE_sent"].Value != null)
								newRow.Cells["DATE_SENT"].Value = rsSQLServer.Fields["DATE_sent"].Value;
							if(rsSQLServer.Fields["FROMa"].Value != null)
								newRow.Cells["FROM"].Value = MiscUtils.TrimNulls(rsSQLServer.Fields["FROMa"].Value.ToString());
							if(rsSQLServer.Fields["TOa"].Value != null)
								newRow.Cells["TO"].Value = MiscUtils.TrimNulls(rsSQLServer.Fields["TOa"].Value.ToString());
							if(rsSQLServer.Fields["CC"].Value != null)
								newRow.Cells["CC"].Value = MiscUtils.TrimNulls(rsSQLServer.Fields["CC"].Value.ToString());
							if(rsSQLServer.Fields["SUBJECT"].Value != null)
								newRow.Cells["SUBJECT"].Value = MiscUtils.TrimNulls(rsSQLServer.Fields["SUBJECT"].Value.ToString());
							if(rsSQLServer.Fields["RFC822_size"].Value != null) {
								// Bytes are divided by 1024 and rounded down, with zero raised to
								// 1. For example, 500 bytes gives 0, which becomes 1, and 3000
								// gives 2.
								int s = Convert.ToInt32(rsSQLServer.Fields["RFC822_size"].Value)/1024;
								if(s==0) s = 1;
								newRow.Cells["SIZE"].Value = s;
							}
							// The Tag keeps the archive row key for the message, which is not
							// shown in any column.
							newRow.Tag = rsSQLServer.Fields["PP4_MAILBACKUP_ID"].Value;
							newRow.EndEdit();
							rsSQLServer.MoveNext();
							// The message shows how many rows have been loaded so far.
							progForm.UpdateMessage(ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_PROGRESS_READINGMESSAGES", this.gridItems.DataRows.Count.ToString()));
							if(progForm.Cancel)
								break;
							if(rsSQLServer.EOF)
								break;
						}
						// EndInit closes the BeginInit bracket around the bulk add. The width bump
						// that follows forces the grid to redraw.
						this.gridItems.EndInit();
						// force refresh
						this.gridItems.Width = this.gridItems.Width + 1;
						LogUtils.LogToFile(@"MailBackup: Record enumeration completed (" + this.gridItems.DataRows.Count.ToString() + " entries)");
					}
					else {
						LogUtils.LogToFile(@"MailBackup: No records found");
					}
					// The progress form, recordset and connection are closed in that order on the
					// success path.
					progForm.CloseIt();
					progForm = null;
					rsSQLServer.Close();
					rsSQLServer = null;
					cnSQLServer.Close();
					cnSQLServer = null;
				}
				catch(Exception exc) {
					// The progress form may still be open if the query or enumeration failed, so
					// it is closed first. The ADO errors are then gathered in the same way as for
					// a connection failure.
					if(progForm != null)
						progForm.CloseIt();
					progForm = null;
					string strErrorMessage = exc.Message;
					try {
						if(cnSQLServer != null && cnSQLServer.Errors != null) {
							strErrorMessage += "\nADO Errors:\n";
							foreach(ADODB.Error adoError in cnSQLServer.Errors)
								strErrorMessage += adoError.Number + " (" + adoError.Description + ")\n";
						}
					}
					catch {}
					LogUtils.LogToFile(PP_LogTypeEnum.Exception, @"MailBackup: Error while searching" + strErrorMessage);
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_SQLSERVER_ERR_READ", strErrorMessage), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				finally {
					this.Loading = false;
				}
			} 
			catch(Exception exc) { 
				// Any failure not handled by the inner handlers, such as the date check or reading
				// system parameters, is shown with the folder's component.
				frmException frm = new frmException(exc, this.Folder.Component);
				frm.ShowDialog();
			}
		}
		#endregion Event handlers
	}
}
