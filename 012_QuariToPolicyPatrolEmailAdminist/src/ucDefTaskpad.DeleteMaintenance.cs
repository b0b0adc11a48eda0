/*
 * Event handlers for a taskpad over mail backup records. The delete handler reads a connection
 * string from the system parameters, opens an ADO connection and deletes each selected grid row's
 * record by ID, with a progress dialog. The maintenance and condition controls write their state
 * back as system parameters, but not while Loading is set. The condition editor clears every
 * condition and action on the computer before opening the condition property pages. A context-menu
 * helper selects the clicked row and shows only the items the user's rights allow.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.DirectoryServices;
using ADODB;

using Xceed.SmartUI.Controls;
using Xceed.SmartUI;
using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Utils.Math;
using redutils = QuariTo.PolicyPatrol.Email.Administration.Utils;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad
	{
		#region Event Handling

		/// <summary>
		/// Deletes the selected backups one at a time, each by its row Tag used as the record ID,
		/// and removes each row from the grid as it goes.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Nothing happens while the control is loading, with no selection, or without
				// delete rights.
				if (Loading ||
					gridItems.SelectedRows.Count == 0 ||
					!Rights.Delete) 
					return;
				// Only Yes proceeds; No and Cancel both abort.
				if (MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_DELETE_CONFIRM"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes)
					return;
				LogUtils.LogToFile(PP_LogTypeEnum.Information, "MailBackup: Delete started");
				// connect to the database
				object	Missing		= System.Type.Missing;
				Connection oConn	= null;
				// The empty default makes a missing parameter show up as a zero-length string,
				// which stops the delete.
				string connStr		= redutils.DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_BACKUP_CONNECTION", "");
				if(connStr.Length == 0)
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Information, "MailBackup: No connection string");
					MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_ERR_NOARCHIVESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				oConn = new Connection();
				try
				{
					oConn.Open(connStr, "", "", 0);
				}
				catch(Exception ex)
				{
					string errText = ex.Message;
					// Reading the ADO Errors collection may itself throw, so that is swallowed and
					// the original message is still logged and shown.
					try
					{
						if(oConn != null && oConn.Errors != null)
						{
							errText += "\nADO Errors:\n";
							foreach(ADODB.Error err in oConn.Errors)
								errText += err.Number + " (" + err.Description + ")\n";
						}
					}
					catch{}
					LogUtils.LogToFile(PP_LogTypeEnum.Information, "MailBackup: Connection failed:" + errText);
					MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_SQLSERVER_ERR_CONNECT", errText), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				// The step total equals the selection count, and each loop pass calls StepStatus
				// once.
				ProgressFormEx dlg = new ProgressFormEx(FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_DELETING"), gridItems.SelectedRows.Count, true);
				gridItems.BeginInit();
				while(gridItems.SelectedRows.Count > 0)
				{
					try
					{
						object		Count	= null;
						// SelectedRows[0] is always the next row, because the row handled on the
						// previous pass has been removed.
						string		rowId	= gridItems.SelectedRows[0].Tag.ToString();
						Command		oCmd	= new Command();
						oCmd.ActiveConnection = oConn;
						oCmd.CommandText = "DELETE FROM PP4_MAILBACKUP WHERE PP4_MAILBACKUP_ID=?";
						// The parameter size is at least 1, so an empty ID still gets a valid
						// size: "abc" gives 3, "" gives 1.
						oCmd.Parameters.Append(oCmd.CreateParameter("ID", DataTypeEnum.adVarWChar, ParameterDirectionEnum.adParamInput, Math.Max(1, rowId.Length), rowId));
						oCmd.Execute(out Count, ref Missing, 0);
						// Count holds the rows affected; anything other than exactly one is
						// reported as a failure for that row, and the loop then goes on.
						if(Convert.ToInt32(Count) != 1)
							throw new Exception("Record not found");
					}
					catch(Exception ex)
					{
						string errText = ex.Message;
						try
						{
							if(oConn != null && oConn.Errors != null)
							{
								errText += "\nADO Errors:\n";
								foreach(ADODB.Error err in oConn.Errors)
									errText += err.Number + " (" + err.Description + ")\n";
							}
						}
						catch{}
						LogUtils.LogToFile(PP_LogTypeEnum.Information, "MailBackup: Delete failed:" + errText);
						// The progress dialog is hidden while the error box is up and shown again
						// afterwards.
						dlg.Hide();
						MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_DELETE_ERR_DELMSG", errText), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						dlg.Show();
					}
					// The row is removed even when its delete failed; without this the same row
					// would stay first in the selection and the loop would never end.
					gridItems.SelectedRows[0].Remove();
					dlg.StepStatus();
					// Cancelling stops after the current row, leaving the remaining rows selected.
					if(dlg.Cancel)
						break;
				}
				gridItems.EndInit();
				gridItems.Width++;
				oConn.Close();
				dlg.CloseIt();
			}
			catch(Exception ex)
			{
				// Any other exception in the handler is shown in the exception form.
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}
		private void chkMaintenance_CheckedChanged(object sender, System.EventArgs e)
		{
			// The period and unit controls are usable only when maintenance is checked, the
			// checkbox is enabled and the user has edit rights.
			txtMaintence.Enabled = chkMaintenance.Checked && chkMaintenance.Enabled && Rights.Edit;
			comboMaintenance.Enabled = chkMaintenance.Checked && chkMaintenance.Enabled && Rights.Edit;
			// The Loading check keeps the values applied during load from being written back; the
			// stored value is "1" or "0".
			if(!Loading && chkMaintenance.Enabled)
				redutils.DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_BACKUP_MAINTENANCE", chkMaintenance.Checked?"1":"0");
		}

		private void txtMaintence_ValueChanged(object sender, System.EventArgs e)
		{
			if(!Loading && chkMaintenance.Checked && chkMaintenance.Enabled && Rights.Edit)
				redutils.DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_BACKUP_MAINTPERIOD", Convert.ToInt32(txtMaintence.Value));
		}

		private void comboMaintenance_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The unit is stored as the selected index, so the order of the combo's items decides
			// what the saved value means.
			if(!Loading && chkMaintenance.Checked && chkMaintenance.Enabled && Rights.Edit)
				redutils.DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_BACKUP_MAINTUNIT", comboMaintenance.SelectedIndex);
		}
		private void chkConditions_CheckedChanged(object sender, System.EventArgs e)
		{
			// The edit button follows the checkbox, but the setting is saved on any change made
			// outside loading.
			btnCondEdit.Enabled = chkConditions.Enabled && chkConditions.Checked;
			if(!Loading)
				redutils.DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_BACKUP_USE_COND", chkConditions.Checked?"1":"0");
		}
		private void btnCondEdit_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Every condition and action is reset so the property pages open with nothing
				// selected; each action's OrderID goes back to its ConstantNum.
				foreach(BaseCondition oCondition in Folder.Component.Computer.Conditions)
				{
					oCondition.CondHasData = false;
					oCondition.ConditionData = "";
					oCondition.ConditionDataDesc = "";
					oCondition.CondSelected = false;
					oCondition.ExceptData = "";
					oCondition.ExceptDataDesc = "";
					oCondition.ExceptHasData = false;
					oCondition.ExceptSelected = false;
				}
				foreach(BaseAction oAction in Folder.Component.Computer.Actions)
				{
					oAction.ActionData = "";
					oAction.ActionDataDesc = "";
					oAction.HasData = false;
					oAction.Selected = false;
					oAction.OrderID = oAction.ConstantNum;
				}
				// When no "COND" pages are returned, nothing is opened.
				Control[] pages = Folder.Component.ComponentDescriptor.GetItemPropertyPages("COND");
				if(pages != null)
				{
					Folder.ItemProperties(pages, "", ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_ARCHIVE_CONDITIONS_TITLE"));
					FindForm().BringToFront();
				}
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}
		#region Context menu handling
		private void contextMenuComponentProperties_Click(object sender, SmartItemClickEventArgs e)
		{
			try
			{
				// Only owners can edit, and the caption and description are refreshed only when
				// ComponentProperties returns true.
				if(Rights.Owner && Folder.Component.ComponentProperties())
				{
					lblCaption.Text = Folder.Name;
					lblDesc.Text = Folder.Description;
				}
			}
			catch(Exception ex)
			{
				redutils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}
		private void ShowItemContextMenu(object sender, Point pt)
		{
			// Make sure the right record is selected
			try
			{
				if (sender is DataCell)
				{
					DataCell cell = (DataCell) sender;
					// The selection is replaced only when the clicked row is not already selected,
					// so a right-click inside a multi-row selection keeps it.
					if( !gridItems.SelectedRows.Contains(cell.ParentRow) )
					{
						gridItems.SelectedRows.Clear();
						gridItems.SelectedRows.Add(cell.ParentRow);
					}
					// The click point is converted from cell coordinates to screen and then to
					// this control's coordinates, because the menu bar is parented here.
					gridItems.CurrentRow = cell.ParentRow;
					pt = cell.PointToScreen( pt );
					pt = PointToClient( pt );
										
				}
				else
				{
					// other element (column header, fill, etc.)
					pt = gridItems.PointToScreen(pt);
					pt = PointToClient(pt);
				}
				// Each item needs a selection plus its own right: edit for view, create for
				// restore and export, delete for delete.
				contextMenuItemView.Visible = gridItems.SelectedRows.Count > 0 && Rights.Edit;
				contextMenuItemSeparator1.Visible = gridItems.SelectedRows.Count > 0 && Rights.Edit;
				contextMenuItemRestore.Visible = gridItems.SelectedRows.Count > 0 && Rights.Create;
				contextMenuItemDelete.Visible = gridItems.SelectedRows.Count > 0 && Rights.Delete;
				contextMenuItemSeparator2.Visible = gridItems.SelectedRows.Count > 0 && Rights.Create;
				contextMenuItemExport.Visible = gridItems.SelectedRows.Count > 0 && Rights.Create;
				// The bar is undocked at zero size and its parent item hidden, so only the
				// drop-down appears at the click point.
				contextMenuBarItems.Parent = this;
				contextMenuBarItems.Dock = DockStyle.None;
				contextMenuBarItems.Left = 0;
				contextMenuBarItems.Top = 0;
				contextMenuBarItems.Width = 0;
				contextMenuBarItems.Height = 0;
				contextMenuItemParent.FitHeightToLayout = false;
				contextMenuItemParent.FitWidthToLayout = false;
				contextMenuItemParent.Visible = false;
				contextMenuBarItems.Left = pt.X;
				contextMenuBarItems.Top = pt.Y;
				// The drop-down opens only if one of the four command items is visible; separators
				// alone never open it.
				if(contextMenuItemView.Visible ||
					contextMenuItemRestore.Visible ||
					contextMenuItemDelete.Visible ||
					contextMenuItemExport.Visible)
					contextMenuItemParent.OpenDropDown();
			}
			catch(Exception ex)
			{
				redutils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				frm.ShowDialog();
			}
		}
		#endregion
		#region Helper functions

		/// <summary>
		/// Text containing "@" is used as the address as it stands; anything else is looked up
		/// through ADUtils. For example, "user@host" is returned unchanged, while "user" depends on
		/// the lookup. Returns true when an address was found. ErrorMessage is always left empty.
		/// </summary>
		bool GetEmailAddress(string szAddress, out string EmailAddress, out string ErrorMessage)
		{
			EmailAddress = "";
			ErrorMessage = "";
			if(szAddress.IndexOf("@") != -1)
				EmailAddress = szAddress;
			else
				ADUtils.FindEmailAddress(szAddress, out EmailAddress);
			return EmailAddress.Length > 0;
		}
		#endregion
		#endregion
	}
}
