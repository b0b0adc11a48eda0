/*
 * Shows and edits the mail backup settings kept as system parameters (enable flag, SQL server and
 * connection, maintenance period and unit, conditions), together with a search form and a result
 * grid for stored messages. The host drives the control through the overridden members:
 * UpdateInformation loads the parameters into the controls, UpdateSecurity resets the search form
 * and applies the folder's rights, UpdateToolbar and UpdateContextMenu copy this control's tools
 * and menu items into the host's, and Leaving writes settings back. PoppingContextMenu reuses the
 * Rights value fetched by UpdateSecurity. Grid key and mouse events open the item context menu,
 * whose entries forward to the button handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.TaskPane;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.StatusBar;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad : ucBaseTaskpad
	{
		#region Windows Form Designer generated code
		private IContainer components;
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelTopLine;
		private System.Windows.Forms.Panel panelWelcome;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Panel panelTopLeft;
		/// <summary>
		/// Holds the tools that UpdateToolbar copies into the host toolbar, one item at a time.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		/// <summary>
		/// Holds the component menu items that UpdateContextMenu copies into the host's context
		/// menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuComponentProperties;
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panelFrom;
		private System.Windows.Forms.Button btnServer;
		/// <summary>
		/// Text holds the SQL server name and Tag holds the connection string. Both are loaded in
		/// UpdateInformation and replaced by btnServer_Click when the dialog returns OK.
		/// </summary>
		private System.Windows.Forms.TextBox txtServer;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.CheckBox chkEnable;
		private System.Windows.Forms.Panel panelRestore;
		private System.Windows.Forms.GroupBox groupSearch;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.TextBox txtFrom;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.Panel panel21;
		private System.Windows.Forms.Panel panel24;
		private System.Windows.Forms.Panel panel17;
		private System.Windows.Forms.Panel panel18;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.Panel panel19;
		private System.Windows.Forms.Panel panel20;
		private System.Windows.Forms.Panel panel16;
		private System.Windows.Forms.Panel panel26;
		private System.Windows.Forms.Button btnFind;
		private System.Windows.Forms.Panel panel28;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.Column colDateSent;
		private Xceed.Grid.Column colSubject;
		private Xceed.Grid.Column colSize;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column15;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle3;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle4;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.Column colFrom;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column17;
		private Xceed.Grid.DataCell celldataRowTemplate1column17;
		private Xceed.Grid.Column colTo;
		private Xceed.Grid.Column colCC;
		/// <summary>
		/// Supplies the images drawn in colImage through the ImageViewer set in the constructor.
		/// </summary>
		private System.Windows.Forms.ImageList imagelistItems;
		private System.Windows.Forms.Panel panel29;
		private System.Windows.Forms.Button btnRestore;
		private System.Windows.Forms.Panel panel30;
		private System.Windows.Forms.Panel panel31;
		private System.Windows.Forms.Panel panel32;
		private System.Windows.Forms.Panel panel33;
		private System.Windows.Forms.Panel panel22;
		private System.Windows.Forms.Panel panel23;
		private System.Windows.Forms.Panel panel34;
		private System.Windows.Forms.TextBox txtContent;
		private System.Windows.Forms.Label lblContent;
		private System.Windows.Forms.TextBox txtTo;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.TextBox txtAttach;
		private System.Windows.Forms.Label lblAttach;
		private System.Windows.Forms.DateTimePicker dateTo;
		private System.Windows.Forms.Label lblDateTo;
		private System.Windows.Forms.DateTimePicker dateFrom;
		private System.Windows.Forms.Label lblDateFrom;
		private System.Windows.Forms.TextBox txtCC;
		private System.Windows.Forms.Label lblCC;
		private System.Windows.Forms.TextBox txtSubject;
		private System.Windows.Forms.Label lblSubject;
		private System.Windows.Forms.Panel panelRestoreLeft;
		private System.Windows.Forms.Panel panelRestoreSearchTop;
		private System.Windows.Forms.Panel panelRestoreRight;
		private System.Windows.Forms.Button btnView;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Button btnDelete;
		/// <summary>
		/// Holds the menu for rows in the result grid. Its View, Restore and Delete entries forward
		/// to the matching button handlers.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemView;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSeparator1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRestore;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDelete;
		private System.Windows.Forms.Panel panel25;
		private System.Windows.Forms.Panel panel27;
		private System.Windows.Forms.GroupBox groupArchive;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblServer;
		private System.Windows.Forms.Panel panelMaint;
		private System.Windows.Forms.CheckBox chkMaintenance;
		/// <summary>
		/// Maintenance period as a number. Its unit is the index chosen in comboMaintenance.
		/// </summary>
		private System.Windows.Forms.NumericUpDown txtMaintence;
		private System.Windows.Forms.Label lblFromArchive;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSeparator2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemExport;
		/// <summary>
		/// Unit for the maintenance period, stored by index. The constructor fills positions 0, 1
		/// and 2 with the days, months and years texts, so a stored SYS_BACKUP_MAINTUNIT of 1 means
		/// months.
		/// </summary>
		private System.Windows.Forms.ComboBox comboMaintenance;
		private System.Windows.Forms.Panel panelArchivingLeft2;
		private System.Windows.Forms.Panel panelSep2;
		private System.Windows.Forms.Panel panel35;
		private System.Windows.Forms.Panel panel36;
		private System.Windows.Forms.Panel panelConditionsTop;
		private System.Windows.Forms.Panel panel37;
		private System.Windows.Forms.Panel panelConditions;
		private System.Windows.Forms.CheckBox chkConditions;
		private System.Windows.Forms.Button btnCondEdit;
		private System.Windows.Forms.Panel panelArchivingNew1;
		private System.Windows.Forms.Panel panel3;

		/// <summary>
		/// The status bar handler is stored in StatusBarEvent for later use by UpdateStatusbar. A
		/// failure here is reported without a component argument.
		/// </summary>
		public ucDefTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
		{
			try
			{
				//This call is required by the Windows.Forms Designer.
				InitializeComponent();

				//Disable Bit-Alignment
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);

				StatusBarEvent=StatusbarEventHandler;

				lblCaption.Text=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_LBLCAPTION");
				groupArchive.Text=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_GROUPOPTIONS");
				chkEnable.Text=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_CHKENABLE");
				lblServer.Text=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_LBLSQLSERVER");
				btnServer.Text=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_BTNCHANGE");
				chkMaintenance.Text=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_CHKMAINTENACE");
				lblFromArchive.Text=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_LBLFROMARCHIVE");
				// These assignments replace the text of three existing items rather than adding
				// new ones. Index positions therefore keep their meaning for the stored unit.
				comboMaintenance.Items[0]=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_COMBOMAINTINTERVAL_DAYS");
				comboMaintenance.Items[1]=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_COMBOMAINTINTERVAL_MONTHS");
				comboMaintenance.Items[2]=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_COMBOMAINTINTERVAL_YEARS");
				contextMenuComponentProperties.Text=ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");

				groupSearch.Text=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_GROUPRESTORE");
				lblFrom.Text=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_FROM");
				lblTo.Text=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_TO");
				lblCC.Text=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_CC");
				lblSubject.Text=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_SUBJECT");
				lblAttach.Text=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_ATTACH");
				lblDateFrom.Text=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_DATEFROM");
				lblDateTo.Text=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_DATETO");
				lblContent.Text=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_CONTENT");
				btnFind.Text=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_BTNSEARCH");

				// colImage cells show an image from imagelistItems instead of a raw value.
				colImage.CellViewer=new ImageViewer(imagelistItems);

				colDateSent.Title=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_COLDATE");
				colFrom.Title=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_COLFROM");
				colTo.Title=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_COLTO");
				colCC.Title=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_COLCC");
				colSubject.Title=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_COLSUBJECT");
				colSize.Title=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_COLSIZE");

				contextMenuItemView.Text=ResourceUtils.GetString("ALLFORMS_MENU_VIEWMESSAGE");
				contextMenuItemRestore.Text=ResourceUtils.GetString("ALLFORMS_MENU_RESTOREMESSAGE");
				contextMenuItemDelete.Text=ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
				contextMenuItemExport.Text=ResourceUtils.GetString("ALLFORMS_MENU_EXPORTSELITEMS");

				chkConditions.Text=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_CHKCONDITIONS");
				btnCondEdit.Text=ResourceUtils.GetString("BTN_EDIT");

				btnView.Text=ResourceUtils.GetString("BTN_VIEW");
				btnRestore.Text=ResourceUtils.GetString("BTN_RESTORE");
				btnDelete.Text=ResourceUtils.GetString("BTN_DELETE");
			}
			catch(Exception e)
			{
				frmException ex=new frmException(e);
				ex.ShowDialog();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					//Disable Bit-Alignment
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);

					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception e)
			{
				frmException ex=new frmException(e,Folder.Component);
				ex.ShowDialog();
			}
		}
		#endregion

		/// <summary>
		/// Runs when the user leaves this taskpad. If backup is enabled without a server, it warns
		/// and forces SYS_BACKUP_ENABLE to "0". It then always stores the maintenance period and
		/// unit.
		/// </summary>
		public override void Leaving()
		{
			try
			{
				// Moving focus onto chkEnable lets an edit in progress, such as text typed into
				// txtMaintence, be committed before its Value is read below.
				chkEnable.Focus();
				if (chkEnable.Checked && txtServer.Text.Length==0)
				{
					// The warning is suppressed while the computer is disconnecting, but the
					// enable flag is still reset.
					if (!Folder.Component.Computer.Disconnecting)
						MessageBox.Show(this,ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_VALIDATION_ERR_NOSQLSERVER"),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Stop);
					DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_BACKUP_ENABLE","0");
				}

				// Value is a decimal, so it is converted to an int before it is stored. For
				// example, 90 is stored as 90.
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_BACKUP_MAINTPERIOD",Convert.ToInt32(txtMaintence.Value));
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_BACKUP_MAINTUNIT",comboMaintenance.SelectedIndex);
			}
			catch(Exception e)
			{
				frmException ex=new frmException(e,Folder.Component);
				ex.ShowDialog();
			}
		}

		/// <summary>
		/// Fetches the folder rights into Rights and resets the search form to empty fields,
		/// unchecked date bounds and an empty grid. It then enables each control according to the
		/// matching right.
		/// </summary>
		public override void UpdateSecurity()
		{
			try
			{
				Rights=Folder.GetFolderRights();

				// Only the folder owner sees the properties tool.
				toolFolderProperties.Visible=Rights.Owner;

				this.panelRestore.Visible=true;

				txtFrom.Text="";
				txtTo.Text="";
				txtCC.Text="";
				txtSubject.Text="";
				txtContent.Text="";
				txtAttach.Text="";

				// The true-then-false sequence makes Checked change state whatever its prior value
				// was. The picker ends showing today's date with its box unchecked.
				dateFrom.Value=DateTime.Now;
				dateFrom.Checked=true;
				dateFrom.Checked=false;
				dateFrom.Refresh();

				dateTo.Value=DateTime.Now;
				dateTo.Checked=true;
				dateTo.Checked=false;
				dateTo.Refresh();

				gridItems.DataRows.Clear();

				btnServer.Enabled=Rights.Edit;
				chkEnable.Enabled=Rights.Edit;
				chkMaintenance.Enabled=Rights.Edit;

				// Viewing needs Edit, restoring needs Create and deleting needs Delete, each
				// together with at least one selected row.
				btnView.Enabled=Rights.Edit && gridItems.SelectedRows.Count>0;
				btnRestore.Enabled=Rights.Create && gridItems.SelectedRows.Count>0;
				btnDelete.Enabled=Rights.Delete && gridItems.SelectedRows.Count>0;

				//Labels
				if (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_BACKUP_USE_EXACT_SEARCH", 0) == 1)
				{
					lblFrom.Text=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_SENDER");
					lblTo.Text=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_RECIPIENT");
					lblCC.Enabled=false;
					txtCC.Enabled=false;
				}
				else
				{
					lblFrom.Text=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_FROM");
					lblTo.Text=ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_TO");
					lblCC.Enabled=true;
					txtCC.Enabled=true;
				}

				chkConditions.Enabled=Rights.Edit;
				// The edit button is usable only with Edit rights and while conditions are
				// switched on.
				btnCondEdit.Enabled=Rights.Edit && chkConditions.Checked;

				// The conditions panels are shown only when SYS_BACKUP_SHOW_COND is 1. Otherwise
				// they are hidden, whatever the user's rights.
				if (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_BACKUP_SHOW_COND", 0) == 1)
				{
					panelConditions.Visible=true;
					panelConditionsTop.Visible=true;
				}
				else
				{
					panelConditions.Visible=false;
					panelConditionsTop.Visible=false;
				}
			}
			catch (Exception e)
			{
				frmException ex=new frmException(e,Folder.Component);
				ex.ShowDialog();
			}
		}

		/// <summary>
		/// The host toolbar is not cleared here, so its existing items are kept and this control's
		/// tools are added after them.
		/// </summary>
		public override void UpdateToolbar(SmartToolBar toolbar)
		{
			try
			{
				for (int i=0;i<smartToolBar1.Items.Count;i++)
						toolbar.Items.Add(smartToolBar1.Items[i]);
			}
			catch (Exception e)
			{
				frmException ex=new frmException(e,Folder.Component);
				ex.ShowDialog();
			}
		}

		public override void UpdateContextMenu(PopupMenuItem contextMenu)
		{
			try
			{
				// The host menu is cleared first, so repeated calls do not pile up copies of the
				// same items.
				contextMenu.Items.Clear();
				for (int i=0;i<contextMenuParent.Items.Count;i++)
					contextMenu.Items.Add(contextMenuParent.Items[i]);
			}
			catch (Exception e)
			{
				frmException ex=new frmException(e,Folder.Component);
				ex.ShowDialog();
			}
		}

		public override void PoppingContextMenu()
		{
			try
			{
				// Uses Rights as last set by UpdateSecurity, so only an owner sees the component
				// properties entry.
				contextMenuComponentProperties.Visible=Rights.Owner;
			}
			catch (Exception e)
			{
				frmException ex=new frmException(e,Folder.Component);
				ex.ShowDialog();
			}
		}

		/// <summary>
		/// Shows the folder name and description, then pushes the stored parameters into the
		/// controls while Loading is true. Missing parameters fall back to disabled, a period of 90
		/// and unit index 0 (days).
		/// </summary>
		public override void UpdateInformation()
		{
			try
			{
				lblCaption.Text=Folder.Name;
				lblDesc.Text=Folder.Description;

				// Lets pending messages run before Loading is set, so they are processed while
				// Loading is still false.
				Application.DoEvents();
				Loading=true;

				chkEnable.Checked=DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"SYS_BACKUP_ENABLE","0").Equals("1");
				// The server name goes to Text and the connection string to Tag. btnServer_Click
				// later hands Tag to the SQL server dialog.
				txtServer.Text=DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_BACKUP_SERVER","");
				txtServer.Tag=DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_BACKUP_CONNECTION","");

				chkMaintenance.Checked=DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"SYS_BACKUP_MAINTENANCE","0").Equals("1");
				// A stored value outside the control's allowed range makes the assignment throw,
				// and the exception goes to the catch block below.
				txtMaintence.Value=DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase,"SYS_BACKUP_MAINTPERIOD",90);
				comboMaintenance.SelectedIndex=DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase,"SYS_BACKUP_MAINTUNIT",0);

				chkConditions.Checked=DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase,"SYS_BACKUP_USE_COND",0)==1;

				Application.DoEvents();
				Loading=false;
			}
			catch(Exception e)
			{
				frmException ex=new frmException(e,Folder.Component);
				ex.ShowDialog();
			}
		}

		/// <summary>
		/// Raises the stored status bar delegate with this control as sender and a
		/// PP_StatusBarUpdateEventArgs carrying the text and progress value.
		/// </summary>
		private void UpdateStatusbar(String text, int progress)
		{
			try
			{
				object[] args=new object[2];
				args[0]=this;
				args[1]=new PP_StatusBarUpdateEventArgs(text, progress);
				// DynamicInvoke passes the two array entries as the delegate's two parameters, in
				// order.
				StatusBarEvent.DynamicInvoke(args);
			}
			catch(Exception e)
			{
				frmException ex=new frmException(e,Folder.Component);
				ex.ShowDialog();
			}
		}

		/// <summary>
		/// Opens the SQL server dialog on the current connection string. Only an OK result replaces
		/// the shown server name and the connection string in Tag, and the dialog is disposed in
		/// either case.
		/// </summary>
		private void btnServer_Click(object sender, System.EventArgs e)
		{
			frmSQLServer frmSQL=new frmSQLServer(Folder);
			frmSQL.ConnectionString=txtServer.Tag.ToString();
			if (frmSQL.ShowDialog(FindForm())==DialogResult.OK)
			{
				txtServer.Text=frmSQL.SQLServer;
				txtServer.Tag=frmSQL.ConnectionString;
			}
			frmSQL.Dispose();
		}

		private void gridItems_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Ctrl+A with no other modifier selects every row. Rows that are already selected
				// are skipped, so SelectedRows gets no duplicate entries.
				if (e.KeyCode==(Keys)'A' && e.Modifiers==Keys.Control)
				{
					// BeginInit and EndInit bracket the loop so the selection changes are applied
					// as one batch.
					gridItems.BeginInit();
					foreach(DataRow row in gridItems.DataRows)
					{
						if (!row.IsSelected)
							gridItems.SelectedRows.Add(row);
					}
					gridItems.EndInit();
				}
				else if (e.KeyCode==Keys.Apps)
				{
					// The Apps key opens the item menu at the grid's Left and Top, which give the
					// grid's position within its parent.
					ShowItemContextMenu(sender, new Point(gridItems.Left,gridItems.Top));
				}
			}
			catch(Exception exception)
			{
				frmException ex=new frmException(exception);
				ex.ShowDialog();
			}
		}

		private void gridItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Only the right button opens the menu, placed at the mouse position inside the
				// grid.
				if (e.Button==MouseButtons.Right)
					ShowItemContextMenu(sender, new Point(e.X,e.Y));
			}
			catch(Exception exception)
			{
				frmException ex=new frmException(exception);
				ex.ShowDialog();
			}
		}

		/// <summary>
		/// Menu clicks reuse the button handlers with empty event arguments.
		/// </summary>
		private void contextMenuItemView_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			btnView_Click(sender, new System.EventArgs());
		}

		private void contextMenuItemRestore_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			btnRestore_Click(sender, new System.EventArgs());
		}

		private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			btnDelete_Click(sender, new System.EventArgs());
		}
	}
}
