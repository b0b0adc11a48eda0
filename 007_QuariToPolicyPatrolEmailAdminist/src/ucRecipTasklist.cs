/*
 * Shows and edits recipient-verification settings: several on/off system parameters, two numeric
 * settings, and a grid of lookup points read from the PP4_RECIPVER table. The host calls
 * UpdateSecurity to cache folder rights and UpdateInformation to load parameters and rows. The
 * checkbox and numeric handlers write changes straight back through DataUtils.SetSystemParameter,
 * and Leaving writes the two numbers again. The inherited Loading flag is shared by all of them:
 * it keeps handlers from writing values back while UpdateInformation assigns them, and keeps the
 * buttons from re-entering while a wizard or property dialog is open. Grid commands open property
 * pages chosen by row type, and the page reloads when a dialog reports success.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.MenuBar;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components 
{
	/// <summary>
	/// Task-list page filling the inherited ucBaseTasklist hooks (ClearInformation, UpdateSecurity,
	/// UpdateInformation, Leaving, toolbar and menu merging); each hook catches its own exceptions
	/// and shows them in frmException instead of passing them to the host.
	/// </summary>
	public class ucRecipTasklist : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTasklist 
	{
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelTopLine;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panelTop2;
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnProperties;
		private System.Windows.Forms.Panel panelButton_sep2;
		private System.Windows.Forms.Button btnDel;
		private System.Windows.Forms.Panel panelButton_sep1;
		private System.Windows.Forms.Button btnNew;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panelRight;
		/// <summary>
		/// Hidden holder for the toolbar tools; UpdateToolbar adds its items to the host's toolbar
		/// instead of showing this bar.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolNewItem;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		private System.Windows.Forms.ImageList imagelistItems;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		/// <summary>
		/// Hidden menu bar used only as an anchor: ShowItemContextMenu moves it to the click point
		/// at zero size and opens its popup as the row context menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemProperties;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDelete;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
		/// <summary>
		/// Hidden holder whose items UpdateContextMenu copies into the host's folder context menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuNewItem;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuFolderProperties;
		private System.Windows.Forms.Label lblDesc;
		private Xceed.Grid.Column colDomain;
		private Xceed.Grid.Column colType;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.Column colPath;
		private System.Windows.Forms.CheckBox chkSender;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.CheckBox chkAddressHarvest;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label lblDropWhen;
		/// <summary>
		/// Threshold for address-harvesting protection, stored as
		/// SYS_RECIPVER_ADDRESSHARVEST_THRESHOLD; enabled only while chkAddressHarvest is checked
		/// and the user may edit.
		/// </summary>
		private System.Windows.Forms.NumericUpDown txtRecipient;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.CheckBox chkSPF;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.GroupBox groupSPF;
		private System.Windows.Forms.GroupBox groupRecipient;
		private System.Windows.Forms.GroupBox groupSender;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Button btnSpfProperties;
		private System.Windows.Forms.CheckBox chkNeverSendDSN;
		private System.Windows.Forms.Label lblRecipientLookup;
		private System.Windows.Forms.Panel panelSep1;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.Panel panel16;
		private System.Windows.Forms.Panel panel17;
		private System.Windows.Forms.Panel panel18;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolRefresh;
		private System.Windows.Forms.Button btnSenderCallout;
		private System.Windows.Forms.CheckBox chkEnableDelay;
		private System.Windows.Forms.Panel panel20;
		private System.Windows.Forms.Panel panel21;
		/// <summary>
		/// Wraps the delay label, number and unit, so chkEnableDelay_CheckedChanged can enable or
		/// disable them together.
		/// </summary>
		private System.Windows.Forms.Panel panelRejectDelay;
		private System.Windows.Forms.NumericUpDown txtDelay;
		private System.Windows.Forms.Label lblDelaySeconds;
		private System.Windows.Forms.Label lblDelay;
		private System.Windows.Forms.Label lblInvalidRecipients;
		/// <summary>
		/// Keeps the status-bar delegate in StatusBarEvent for UpdateStatusbar; any failure during
		/// setup is shown in frmException and the control is still created.
		/// </summary>
		public ucRecipTasklist(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_StatusBarUpdateEventHandler StatusbarEventHandler) 
		{
			try 
			{
				// Both license keys are set before InitializeComponent, so they are in place when
				// the grid and SmartUI controls are created.
				Xceed.SmartUI.Licenser.LicenseKey = "YOUR-SMARTUI-LICENSE-KEY";
				Xceed.Grid.Licenser.LicenseKey = "YOUR-GRID-LICENSE-KEY";
				InitializeComponent();
				// Restores the saved size of this control; Dispose saves it back with
				// SaveControlSize and the same assembly argument.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				StatusBarEvent = StatusbarEventHandler;
				// Replaces the designer's placeholder texts with localized strings; any text not
				// set here keeps its designer value.
				this.lblCaption.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_LBLCAPTION");
				this.lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_LBLDESC");
				this.groupSender.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_GROUPSENDER");
				this.chkSender.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_CHKSENDER");
				this.chkNeverSendDSN.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_CHKNEVERSENDDSN");
				this.groupSPF.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_GROUPSPF");
				this.chkSPF.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_CHKSPF");
				// The SPF button takes the BTN_ACTIONS string, not the BTN_PROPERTIES text the
				// designer gives it.
				this.btnSpfProperties.Text = ResourceUtils.GetString("BTN_ACTIONS");
				this.groupRecipient.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_GROUPRECIPIENT");
				// Column IMAGE holds an integer index into imagelistItems; the ImageViewer turns
				// it into the icon, and UpdateInformation stores 0 for every row.
				this.colImage.CellViewer = new Xceed.Grid.ImageViewer(this.imagelistItems);
				this.colDomain.Title = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_COLDOMAIN");
				this.colType.Title = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_COLTYPE");
				this.colPath.Title = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_COLPATH");
				this.chkAddressHarvest.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_ADDRESSHARVENT_CHKENABLE");
				this.lblDropWhen.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_ADDRESSHARVENT_LBLDROPWHEN");
				this.lblInvalidRecipients.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_ADDRESSHARVENT_LBLINVALIDRECIPIENTSFOUND");
				this.lblRecipientLookup.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_RECIPIENTLOOKUPPOINTS");
				this.chkEnableDelay.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_REJECTDELAY_CHKENABLE");
				this.lblDelay.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_REJECTDELAY_LBLDELAY");
				this.lblDelaySeconds.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_REJECTDELAY_LBLDELAYSEC");
				this.contextMenuNewItem.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_MENU_NEWITEM");
				this.contextMenuFolderProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_FOLDERPROPERTIES");
				this.contextMenuItemProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_PROPERTIES");
				this.contextMenuItemDelete.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
				this.contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");
				this.btnNew.Text = ResourceUtils.GetString("BTN_NEW");
				this.btnDel.Text = ResourceUtils.GetString("BTN_DELETE");
				this.btnProperties.Text = ResourceUtils.GetString("BTN_PROPERTIES");
			} 
			catch(Exception err) 
			{
				frmException f = new frmException(err);
				f.ShowDialog();
			}
		}
		protected override void Dispose(bool disposing) 
		{
			try 
			{
				if(disposing) 
				{
					// The size is saved only on an explicit dispose, before the child components
					// are released.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if(components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			} 
			catch(Exception err) 
			{
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}
		#region "Public"
		public override void ClearInformation()
		{
			try       
			{
				// Empties only the grid rows; the checkboxes and numbers keep their last values
				// until UpdateInformation runs.
				this.gridItems.DataRows.Clear();
			} 
			catch(Exception err) 
			{
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}
		public override void UpdateSecurity()
		{
			try       
			{
				// The sender DNS checkbox stays hidden unless SYS_RECIPVER_SHOW_SENDERDNSOPTION is
				// "1"; the group box then grows by 20 pixels to fit it, from 46 to 66, and the
				// height check stops a second call from growing it to 86.
				if(DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_RECIPVER_SHOW_SENDERDNSOPTION", "0").Equals("1"))
				{
					this.chkSender.Visible = true;
					if (this.groupSender.Height == 46)
					{
						this.groupSender.Height += 20;
					}
				}
				// Rights is cached here and read by the later handlers, PoppingContextMenu and
				// ShowItemContextMenu, so this must run before those can act on current
				// permissions.
				this.Rights = this.Folder.GetFolderRights();
				this.btnNew.Enabled = this.Rights.Create;
				// Delete and Properties need both a selected row and the matching right;
				// gridItems_SelectedRowsChanged recomputes the same two expressions when the
				// selection changes.
				this.btnDel.Enabled = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete));
				this.btnProperties.Enabled = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit));
				this.btnSpfProperties.Enabled = (this.Rights.Edit);
				this.chkSender.Enabled = (this.Rights.Edit);
				this.chkSPF.Enabled = (this.Rights.Edit);
				this.chkAddressHarvest.Enabled = (this.Rights.Edit);
				this.chkEnableDelay.Enabled = (this.Rights.Edit);
				this.toolNewItem.Visible = this.Rights.Create;
				this.toolSep1.Visible = this.Rights.Create;
				this.toolFolderProperties.Visible = this.Rights.Owner;
				// The sender-callout button shows only when SYS_SENDERCALLOUT_VISIBLE equals 1;
				// the default 0 keeps it hidden.
				this.btnSenderCallout.Visible = DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_SENDERCALLOUT_VISIBLE", 0) == 1;
			} 
			catch(Exception err) 
			{
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}
		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
		{
			try       
			{
				// Hands the hidden toolbar's tools to the host toolbar one by one, in their order;
				// the host toolbar is not cleared here first.
				for (int iPos = 0; iPos < this.smartToolBar1.Items.Count; iPos++)
				{
					toolbar.Items.Add(this.smartToolBar1.Items[iPos]); 
				}
			} 
			catch(Exception err) 
			{
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}
		public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu)
		{
			try       
			{
				// Unlike UpdateToolbar, the host popup is emptied first, so it ends up holding
				// exactly New item, the separator and Folder properties.
				contextMenu.Items.Clear();
				for (int iPos = 0; iPos < contextMenuParent.Items.Count; iPos++)
				{
					contextMenu.Items.Add(this.contextMenuParent.Items[iPos]); 
				}
			} 
			catch(Exception err) 
			{
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}
		public override void PoppingContextMenu()
		{
			try       
			{
				try
				{
					// The separator shows only when items stand on both sides of it: with Create
					// but not Owner, New item shows while the separator and Folder properties stay
					// hidden.
					this.contextMenuNewItem.Visible = this.Rights.Create;
					this.contextMenuSep1.Visible = this.Rights.Create && this.Rights.Owner;
					this.contextMenuFolderProperties.Visible = this.Rights.Owner;
				}
				catch (Exception err)
				{
					frmException f = new frmException(err, this.Folder.Component);
					f.ShowDialog();
				}
			} 
			catch(Exception err) 
			{
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}
		public override void UpdateInformation()
		{
			// Records whether BeginInit ran, so the catch block calls EndInit only to balance it.
			bool gridInit = false;
			try       
			{
				// Loading is raised before any control is assigned, so the CheckedChanged and
				// ValueChanged handlers do not write back the values just read; DoEvents lets
				// pending UI messages run first.
				this.Loading = true;
				Application.DoEvents();
				// Each flag is on only when its parameter is the string "1"; a missing parameter
				// falls back to "0".
				this.chkSender.Checked = DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_RECIPVER_VERIFYSENDER", "0").Equals("1");
				this.chkNeverSendDSN.Checked = DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "MP_ANTISPAM_NEVER_SEND_DSN", "0").Equals("1");
				this.chkSPF.Checked = DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_RECIPVER_ENABLE_SPF", "0").Equals("1");
				this.chkAddressHarvest.Checked = DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_RECIPVER_ADDRESSHARVEST_PROTECTION", "0").Equals("1");
				// Convert.ToInt32 throws on a non-numeric stored value, and NumericUpDown throws
				// when the value lies outside its range, which the designer leaves at the defaults
				// 0 to 100; either case ends in the catch block with the grid not loaded.
				this.txtRecipient.Value = Convert.ToInt32(DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_RECIPVER_ADDRESSHARVEST_THRESHOLD", "2"));
				this.chkEnableDelay.Checked = DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_RECIPVER_REJECTDELAY_ENABLE", "0").Equals("1");
				this.txtDelay.Value = Convert.ToInt32(DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_RECIPVER_REJECT_DELAY", "10"));
				// The selected row's Tag (its RECIP_ID) is remembered so the same record can be
				// selected again after the reload.
				Object SelectedTag = null;
				if (this.gridItems.SelectedRows.Count > 0)
				{
					SelectedTag = ((Xceed.Grid.DataRow)gridItems.SelectedRows[0]).Tag;
				}

				this.gridItems.DataRows.Clear();
				gridItems.BeginInit();
				gridInit = true;
				// Counter for the progress percentage, reset before each load.
				this.DummyCtr1 = 0;
				CodeBase.Data4 db = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_RECIPVER");
				// If opening the table fails, the data-error dialog is shown and the method
				// returns after balancing BeginInit and clearing Loading, leaving the grid empty.
				if(this.Folder.Component.Computer.Codebase.errorCode!=0)   
				{
					frmDataError m = new frmDataError(this.Folder.Component.Computer.Codebase);
					m.ShowDialog();
					m.Dispose();
					gridItems.EndInit();
					this.Loading = false;
					return;
				}
				CodeBase.Field4 fieldID = new CodeBase.Field4(db, "RECIP_ID");
				CodeBase.Field4 fieldType = new CodeBase.Field4(db, "TYPE");
				CodeBase.Field4 fieldAnyDomain = new CodeBase.Field4(db, "ANY_DOMAIN");
				CodeBase.Field4 fieldDomain = new CodeBase.Field4(db, "DOMAIN");
				CodeBase.Field4 fieldDefServer = new CodeBase.Field4(db, "DEF_SERVER");
				CodeBase.Field4 fieldServer = new CodeBase.Field4(db, "SERVER");
				CodeBase.Field4 fieldPath = new CodeBase.Field4(db, "PATH");
				// top, eof and skip walk the table record by record; the grid then orders rows by
				// DOMAIN, ascending, as set in the designer.
				db.top();

				while(!(db.eof()!=0)) 
				{
					Xceed.Grid.DataRow dr = gridItems.DataRows.AddNew();
					dr.Cells["IMAGE"].Value = 0;
					// ANY_DOMAIN equal to 1 replaces the DOMAIN text with the localized any-domain
					// label.
					if (fieldAnyDomain.getInt() == 1) dr.Cells["DOMAIN"].Value = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_DESCRIPTION_ANYDOMAIN");
					else dr.Cells["DOMAIN"].Value = fieldDomain.str();
					// TYPE picks the label and how PATH is described: 1 shows PATH alone when
					// DEF_SERVER is 1 and otherwise SERVER with PATH, 2 and 3 show SERVER, and 4
					// looks up a filter name. Any other value leaves both cells empty.
					switch (fieldType.getInt())
					{
						case 1:
							dr.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_TYPE_AD");
							if (fieldDefServer.getInt() == 1)
								dr.Cells["PATH"].Value = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_DESCRIPTION_PATH", fieldPath.str());
							else
								dr.Cells["PATH"].Value = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_DESCRIPTION_COMPUTERANDPATH", fieldServer.str(), fieldPath.str());
							break;
						case 2:
							dr.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_TYPE_EX55");
							dr.Cells["PATH"].Value = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_DESCRIPTION_PATH", fieldServer.str());
							break;
						case 3:
							dr.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_TYPE_OTHERLDAP");
							dr.Cells["PATH"].Value = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_DESCRIPTION_PATH", fieldServer.str());
							break;
						case 4:
							dr.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_TYPE_FILTER");
							// For type 4 the PATH field holds a filter ID: a stored "7 " is
							// trimmed and looked up as "FLT_ID=7" in PP4_FILTERS, and that
							// filter's NAME is shown.
							dr.Cells["PATH"].Value = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID="+fieldPath.str().Trim(), "NAME");
							break;
					}
					// Tag keeps RECIP_ID; delete, properties and the selection restore below all
					// identify the record through it.
					dr.Tag = fieldID.getInt();
					dr.EndEdit();

					// Progress is the running count against recCount: with 4 records the calls
					// pass 1, 2, 3 and 4 out of 4.
					UpdateStatusbar(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"),MiscUtils.GetPercentage(++DummyCtr1,Convert.ToInt32(db.recCount())));
					db.skip(1);
				}
				db.close();

				// Selection is rebuilt by matching Tag values; a record deleted elsewhere simply
				// ends with nothing selected.
				this.gridItems.SelectedRows.Clear();
				foreach (Xceed.Grid.DataRow dr in gridItems.DataRows)
				{
					if (dr.Tag.Equals(SelectedTag)) 
					{
						// Loading is lowered only while the current row and selection are set,
						// then raised again so the rest of the reload stays guarded.
						this.Loading = false;
						gridItems.CurrentRow = dr;
						gridItems.SelectedRows.Add(dr);
						this.Loading = true;
					}
				}
				// With no earlier selection the grid scrolls to its last row instead.
				if (SelectedTag == null) gridItems.Scroll(Xceed.Grid.ScrollDirection.LastRow);
				gridItems.EndInit();
				// An empty text with 0 resets the status bar once loading is done.
				this.UpdateStatusbar("",0);
				this.Loading = false;
			} 
			catch(Exception err) 
			{
				if (gridInit) gridItems.EndInit();
				this.Loading = false;
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}
		public override void Leaving()
		{
			try       
			{
				// Writes both numbers whatever Loading is, so the stored threshold and delay match
				// the controls when the page is left.
				DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_RECIPVER_ADDRESSHARVEST_THRESHOLD", Convert.ToInt32(this.txtRecipient.Value));
				DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_RECIPVER_REJECT_DELAY", Convert.ToInt32(this.txtDelay.Value));
			} 
			catch(Exception err) 
			{
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}
		#endregion
		#region "Private"             
		private void UpdateStatusbar(String text, Int32 progress) 
		{
			try       
			{
				// Packs the sender and event arguments and calls StatusBarEvent late-bound through
				// DynamicInvoke, so the delegate must accept (object,
				// PP_StatusBarUpdateEventArgs).
				object[] obj = new object[2];
				obj[0] = this;
				obj[1] = new PP_StatusBarUpdateEventArgs(text, progress);
				StatusBarEvent.DynamicInvoke(obj);
			} 
			catch(Exception err) 
			{
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}
		/// <summary>
		/// Returns true when any row other than ExcludeRow has a NAME cell equal to Name ignoring
		/// case, both sides compared with ToUpper, so "Mail" matches "MAIL"; an exception is shown
		/// in frmException and the result is false.
		/// </summary>
		private Boolean NameExistsInGrid(String Name, Xceed.Grid.DataRow ExcludeRow) 
		{
			try       
			{
				foreach (Xceed.Grid.DataRow dr in gridItems.DataRows)
				{
					if ((!dr.Equals(ExcludeRow)) && (dr.Cells["NAME"].Value.ToString().ToUpper().Equals(Name.ToUpper())))
					{
						return true;
					}
				}
			}
			catch(Exception err) 
			{
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}

			return false;
		}
		/// <summary>
		/// Opens the row context menu at pt, given in the coordinates of sender.
		/// </summary>
		private void ShowItemContextMenu(object sender, System.Drawing.Point pt)
		{
			try       
			{			
				// A right-click on a cell first makes its row the only selected and current row,
				// so the menu items below reflect that row.
				if (sender is Xceed.Grid.DataCell)
				{
					Xceed.Grid.DataCell cell = (Xceed.Grid.DataCell)sender;
					gridItems.SelectedRows.Clear();
					gridItems.SelectedRows.Add(cell.ParentRow);
					//reset currentrow
					gridItems.CurrentRow = cell.ParentRow;
					// The point is turned into screen coordinates from the cell or the grid, then
					// back into this control's coordinates, because the menu bar is placed inside
					// this control.
					pt = cell.PointToScreen(pt);
					pt = PointToClient(pt);
				}	
				else
				{
					pt = this.gridItems.PointToScreen(pt);
					pt = PointToClient(pt);
				}
				// Properties and Delete and their separators follow the same selection-and-rights
				// rule as the buttons.
				this.contextMenuItemProperties.Visible = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit);
				this.contextMenuItemSep1.Visible = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit);
				this.contextMenuItemDelete.Visible = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete);
				this.contextMenuItemSep2.Visible = (this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete);
				// The bar is parented here, undocked and shrunk to zero size, with its parent item
				// hidden, so only the drop-down shows when it opens at pt.
				this.contextMenuBarItems.Parent = this;
				this.contextMenuBarItems.Dock = DockStyle.None;
				this.contextMenuBarItems.Left = 0;
				this.contextMenuBarItems.Top = 0;
				this.contextMenuBarItems.Width = 0;
				this.contextMenuBarItems.Height = 0;
				this.contextMenuItemParent.FitHeightToLayout = false;
				this.contextMenuItemParent.FitWidthToLayout = false;
				this.contextMenuItemParent.Visible = false;
				this.contextMenuBarItems.Left = pt.X;
				this.contextMenuBarItems.Top = pt.Y;
				this.contextMenuItemParent.OpenDropDown();
			} 
			catch(Exception err) 
			{
				frmException f = new frmException(err);
				f.ShowDialog();
			}
		}
		#endregion		
		#region "Windows Form Designer generated code"
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			 System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucRecipTasklist));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelTopLine = new System.Windows.Forms.Panel();
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.panelTop2 = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnProperties = new System.Windows.Forms.Button();
			this.panelButton_sep2 = new System.Windows.Forms.Panel();
			this.btnDel = new System.Windows.Forms.Button();
			this.panelButton_sep1 = new System.Windows.Forms.Panel();
			this.btnNew = new System.Windows.Forms.Button();
			this.panelRight = new System.Windows.Forms.Panel();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolNewItem = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colDomain = new Xceed.Grid.Column();
			this.colPath = new Xceed.Grid.Column();
			this.colType = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
			this.contextMenuItemProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemProperties");
			this.contextMenuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemDelete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDelete");
			this.contextMenuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
			this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
			this.contextMenuNewItem = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuNewItem");
			this.contextMenuSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuFolderProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuFolderProperties");
			this.panel4 = new System.Windows.Forms.Panel();
			this.chkSPF = new System.Windows.Forms.CheckBox();
			this.chkSender = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblInvalidRecipients = new System.Windows.Forms.Label();
			this.txtRecipient = new System.Windows.Forms.NumericUpDown();
			this.lblDropWhen = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.chkAddressHarvest = new System.Windows.Forms.CheckBox();
			this.groupSPF = new System.Windows.Forms.GroupBox();
			this.panel12 = new System.Windows.Forms.Panel();
			this.btnSenderCallout = new System.Windows.Forms.Button();
			this.btnSpfProperties = new System.Windows.Forms.Button();
			this.panel11 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panel16 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.groupRecipient = new System.Windows.Forms.GroupBox();
			this.lblRecipientLookup = new System.Windows.Forms.Label();
			this.panel21 = new System.Windows.Forms.Panel();
			this.panelRejectDelay = new System.Windows.Forms.Panel();
			this.lblDelaySeconds = new System.Windows.Forms.Label();
			this.txtDelay = new System.Windows.Forms.NumericUpDown();
			this.lblDelay = new System.Windows.Forms.Label();
			this.panel20 = new System.Windows.Forms.Panel();
			this.chkEnableDelay = new System.Windows.Forms.CheckBox();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.panel9 = new System.Windows.Forms.Panel();
			this.panel14 = new System.Windows.Forms.Panel();
			this.panel15 = new System.Windows.Forms.Panel();
			this.panel18 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.groupSender = new System.Windows.Forms.GroupBox();
			this.chkNeverSendDSN = new System.Windows.Forms.CheckBox();
			this.panel8 = new System.Windows.Forms.Panel();
			this.panel17 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.panelTop.SuspendLayout();
			this.panelTop2.SuspendLayout();
			this.panelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
			this.panel4.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtRecipient)).BeginInit();
			this.groupSPF.SuspendLayout();
			this.panel12.SuspendLayout();
			this.panel5.SuspendLayout();
			this.groupRecipient.SuspendLayout();
			this.panelRejectDelay.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDelay)).BeginInit();
			this.groupSender.SuspendLayout();
			this.panel10.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelTop.Controls.Add(this.lblCaption);
			this.panelTop.Controls.Add(this.picCaption);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 74);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(648, 36);
			this.panelTop.TabIndex = 26;
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCaption.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblCaption.Location = new System.Drawing.Point(32, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(616, 36);
			this.lblCaption.TabIndex = 1;
			this.lblCaption.Text = "PP30_FILTERS_TASKLIST_LBLCAPTION";
			this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCaption.UseMnemonic = false;
			// 
			// picCaption
			// 
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(0, 0);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(32, 36);
			this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picCaption.TabIndex = 0;
			this.picCaption.TabStop = false;
			// 
			// panelTopLine
			// 
			this.panelTopLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTopLine.Location = new System.Drawing.Point(12, 110);
			this.panelTopLine.Name = "panelTopLine";
			this.panelTopLine.Size = new System.Drawing.Size(636, 4);
			this.panelTopLine.TabIndex = 37;
			// 
			// panelLeft2
			// 
			this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft2.Location = new System.Drawing.Point(0, 110);
			this.panelLeft2.Name = "panelLeft2";
			this.panelLeft2.Size = new System.Drawing.Size(12, 450);
			this.panelLeft2.TabIndex = 36;
			// 
			// panelTop2
			// 
			this.panelTop2.Controls.Add(this.lblDesc);
			this.panelTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop2.Location = new System.Drawing.Point(12, 114);
			this.panelTop2.Name = "panelTop2";
			this.panelTop2.Size = new System.Drawing.Size(628, 50);
			this.panelTop2.TabIndex = 38;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(628, 50);
			this.lblDesc.TabIndex = 7;
			this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelBottom
			// 
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(12, 536);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(636, 24);
			this.panelBottom.TabIndex = 39;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnProperties);
			this.panelButtons.Controls.Add(this.panelButton_sep2);
			this.panelButtons.Controls.Add(this.btnDel);
			this.panelButtons.Controls.Add(this.panelButton_sep1);
			this.panelButtons.Controls.Add(this.btnNew);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(7, 217);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(614, 22);
			this.panelButtons.TabIndex = 3;
			// 
			// btnProperties
			// 
			this.btnProperties.BackColor = System.Drawing.SystemColors.Control;
			this.btnProperties.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnProperties.Location = new System.Drawing.Point(192, 0);
			this.btnProperties.Name = "btnProperties";
			this.btnProperties.Size = new System.Drawing.Size(92, 22);
			this.btnProperties.TabIndex = 4;
			this.btnProperties.Text = "BTN_PROPERTIES";
			this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
			// 
			// panelButton_sep2
			// 
			this.panelButton_sep2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButton_sep2.Location = new System.Drawing.Point(188, 0);
			this.panelButton_sep2.Name = "panelButton_sep2";
			this.panelButton_sep2.Size = new System.Drawing.Size(4, 22);
			this.panelButton_sep2.TabIndex = 3;
			// 
			// btnDel
			// 
			this.btnDel.BackColor = System.Drawing.SystemColors.Control;
			this.btnDel.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnDel.Location = new System.Drawing.Point(96, 0);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(92, 22);
			this.btnDel.TabIndex = 2;
			this.btnDel.Text = "BTN_DELETE";
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// panelButton_sep1
			// 
			this.panelButton_sep1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButton_sep1.Location = new System.Drawing.Point(92, 0);
			this.panelButton_sep1.Name = "panelButton_sep1";
			this.panelButton_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButton_sep1.TabIndex = 1;
			// 
			// btnNew
			// 
			this.btnNew.BackColor = System.Drawing.SystemColors.Control;
			this.btnNew.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnNew.Location = new System.Drawing.Point(0, 0);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(92, 22);
			this.btnNew.TabIndex = 0;
			this.btnNew.Text = "BTN_NEW";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// panelRight
			// 
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(640, 114);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(8, 422);
			this.panelRight.TabIndex = 48;
			// 
			// smartToolBar1
			// 
			this.smartToolBar1.Items.AddRange(new object[] {
																											this.toolNewItem,
																											this.toolSep1,
																											this.toolFolderProperties,
																											this.separatorTool1,
																											this.toolRefresh});
			this.smartToolBar1.Location = new System.Drawing.Point(0, 48);
			this.smartToolBar1.Name = "smartToolBar1";
			this.smartToolBar1.Size = new System.Drawing.Size(648, 26);
			this.smartToolBar1.TabIndex = 50;
			this.smartToolBar1.Text = "smartToolBar1";
			this.smartToolBar1.Visible = false;
			// 
			// toolNewItem
			// 
			this.toolNewItem.Image = ((System.Drawing.Image)(resources.GetObject("toolNewItem.Image")));
			this.toolNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewItem_Click);
			// 
			// toolFolderProperties
			// 
			this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
			this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
			// 
			// toolRefresh
			// 
			this.toolRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
			this.toolRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colDomain);
			this.gridItems.Columns.Add(this.colPath);
			this.gridItems.Columns.Add(this.colType);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridItems.Location = new System.Drawing.Point(7, 123);
			this.gridItems.Name = "gridItems";
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.Size = new System.Drawing.Size(614, 90);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																																			 this.colDomain});
			this.gridItems.TabIndex = 2;
			this.gridItems.UIStyle = Xceed.Grid.UIStyle.UIStyle.Office2003;
			this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
			this.gridItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			this.gridItems.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			// 
			// colImage
			// 
			this.colImage.CanBeSorted = false;
			this.colImage.SortDirection = Xceed.Grid.SortDirection.None;
			this.colImage.Title = "";
			this.colImage.VisibleIndex = 0;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE", typeof(int));
			// 
			// colDomain
			// 
			this.colDomain.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colDomain.VisibleIndex = 1;
			this.colDomain.Width = 200;
			this.colDomain.Initialize("DOMAIN", typeof(System.String));
			// 
			// colPath
			// 
			this.colPath.SortDirection = Xceed.Grid.SortDirection.None;
			this.colPath.VisibleIndex = 3;
			this.colPath.Width = 200;
			this.colPath.Initialize("PATH", typeof(System.String));
			// 
			// colType
			// 
			this.colType.SortDirection = Xceed.Grid.SortDirection.None;
			this.colType.VisibleIndex = 2;
			this.colType.Initialize("TYPE", typeof(System.String));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column11.Initialize("DOMAIN");
			// 
			// celldataRowTemplate1column12
			// 
			this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column12.Initialize("PATH");
			// 
			// celldataRowTemplate1column13
			// 
			this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column13.Initialize("TYPE");
			// 
			// visualGridElementStyle1
			// 
			this.visualGridElementStyle1.BackColor = System.Drawing.Color.White;
			// 
			// visualGridElementStyle2
			// 
			this.visualGridElementStyle2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Height = 16;
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			// 
			// cellcolumnManagerRow1column11
			// 
			this.cellcolumnManagerRow1column11.Initialize("DOMAIN");
			// 
			// cellcolumnManagerRow1column12
			// 
			this.cellcolumnManagerRow1column12.Initialize("PATH");
			// 
			// cellcolumnManagerRow1column13
			// 
			this.cellcolumnManagerRow1column13.Initialize("TYPE");
			// 
			// contextMenuBarItems
			// 
			this.contextMenuBarItems.Items.AddRange(new object[] {
																															 this.contextMenuItemParent});
			this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBarItems.Name = "contextMenuBarItems";
			this.contextMenuBarItems.Size = new System.Drawing.Size(648, 24);
			this.contextMenuBarItems.TabIndex = 61;
			this.contextMenuBarItems.Text = "contextMenuBarItems";
			this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
			this.contextMenuBarItems.Visible = false;
			// 
			// contextMenuItemParent
			// 
			this.contextMenuItemParent.Items.AddRange(new object[] {
																															 this.contextMenuItemProperties,
																															 this.contextMenuItemSep1,
																															 this.contextMenuItemDelete,
																															 this.contextMenuItemSep2,
																															 this.contextMenuItemRefresh});
			this.contextMenuItemParent.Text = "contextMenuItemParent";
			// 
			// contextMenuItemProperties
			// 
			this.contextMenuItemProperties.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuItemProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemProperties.Image")));
			this.contextMenuItemProperties.Text = "contextMenuItemProperties";
			this.contextMenuItemProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemProperties_Click);
			// 
			// contextMenuItemDelete
			// 
			this.contextMenuItemDelete.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDelete.Image")));
			this.contextMenuItemDelete.Text = "contextMenuItemDelete";
			this.contextMenuItemDelete.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDelete_Click);
			// 
			// contextMenuItemRefresh
			// 
			this.contextMenuItemRefresh.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRefresh.Image")));
			this.contextMenuItemRefresh.Text = "contextMenuItemRefresh";
			this.contextMenuItemRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
			// 
			// contextMenuBar
			// 
			this.contextMenuBar.Items.AddRange(new object[] {
																												this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(648, 24);
			this.contextMenuBar.TabIndex = 62;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
			this.contextMenuBar.Visible = false;
			// 
			// contextMenuParent
			// 
			this.contextMenuParent.Items.AddRange(new object[] {
																													 this.contextMenuNewItem,
																													 this.contextMenuSep1,
																													 this.contextMenuFolderProperties});
			this.contextMenuParent.Text = "contextMenuParent";
			// 
			// contextMenuNewItem
			// 
			this.contextMenuNewItem.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuNewItem.Image")));
			this.contextMenuNewItem.Text = "contextMenuNewItem";
			this.contextMenuNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewItem_Click);
			// 
			// contextMenuFolderProperties
			// 
			this.contextMenuFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuFolderProperties.Image")));
			this.contextMenuFolderProperties.Text = "contextMenuFolderProperties";
			this.contextMenuFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.chkSPF);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(7, 21);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(618, 20);
			this.panel4.TabIndex = 1;
			// 
			// chkSPF
			// 
			this.chkSPF.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkSPF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSPF.Location = new System.Drawing.Point(0, 0);
			this.chkSPF.Name = "chkSPF";
			this.chkSPF.Size = new System.Drawing.Size(618, 20);
			this.chkSPF.TabIndex = 0;
			this.chkSPF.Text = "verify sender using sender policy framework (spf)";
			this.chkSPF.CheckedChanged += new System.EventHandler(this.chkSPF_CheckedChanged);
			// 
			// chkSender
			// 
			this.chkSender.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSender.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSender.Location = new System.Drawing.Point(7, 21);
			this.chkSender.Name = "chkSender";
			this.chkSender.Size = new System.Drawing.Size(618, 20);
			this.chkSender.TabIndex = 0;
			this.chkSender.Text = "verify sender email domain (DNS lookup)";
			this.chkSender.Visible = false;
			this.chkSender.CheckedChanged += new System.EventHandler(this.chkSender_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblInvalidRecipients);
			this.panel1.Controls.Add(this.txtRecipient);
			this.panel1.Controls.Add(this.lblDropWhen);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(7, 41);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(614, 21);
			this.panel1.TabIndex = 1;
			// 
			// lblInvalidRecipients
			// 
			this.lblInvalidRecipients.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblInvalidRecipients.Enabled = false;
			this.lblInvalidRecipients.Location = new System.Drawing.Point(228, 0);
			this.lblInvalidRecipients.Name = "lblInvalidRecipients";
			this.lblInvalidRecipients.Size = new System.Drawing.Size(386, 21);
			this.lblInvalidRecipients.TabIndex = 10;
			this.lblInvalidRecipients.Text = "invalid recipients have been detected";
			this.lblInvalidRecipients.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtRecipient
			// 
			this.txtRecipient.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtRecipient.Enabled = false;
			this.txtRecipient.Location = new System.Drawing.Point(184, 0);
			this.txtRecipient.Name = "txtRecipient";
			this.txtRecipient.Size = new System.Drawing.Size(44, 21);
			this.txtRecipient.TabIndex = 1;
			this.txtRecipient.ValueChanged += new System.EventHandler(this.txtRecipient_ValueChanged);
			// 
			// lblDropWhen
			// 
			this.lblDropWhen.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblDropWhen.Enabled = false;
			this.lblDropWhen.Location = new System.Drawing.Point(12, 0);
			this.lblDropWhen.Name = "lblDropWhen";
			this.lblDropWhen.Size = new System.Drawing.Size(172, 21);
			this.lblDropWhen.TabIndex = 8;
			this.lblDropWhen.Text = "drop the smtp connection when";
			this.lblDropWhen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(12, 21);
			this.panel3.TabIndex = 7;
			// 
			// chkAddressHarvest
			// 
			this.chkAddressHarvest.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkAddressHarvest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAddressHarvest.Location = new System.Drawing.Point(7, 21);
			this.chkAddressHarvest.Name = "chkAddressHarvest";
			this.chkAddressHarvest.Size = new System.Drawing.Size(614, 20);
			this.chkAddressHarvest.TabIndex = 0;
			this.chkAddressHarvest.Text = "enable address harvesting protection";
			this.chkAddressHarvest.CheckedChanged += new System.EventHandler(this.chkAddressHarvest_CheckedChanged);
			// 
			// groupSPF
			// 
			this.groupSPF.Controls.Add(this.panel12);
			this.groupSPF.Controls.Add(this.panel11);
			this.groupSPF.Controls.Add(this.panel4);
			this.groupSPF.Controls.Add(this.panel7);
			this.groupSPF.Controls.Add(this.panel16);
			this.groupSPF.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupSPF.Location = new System.Drawing.Point(0, 0);
			this.groupSPF.Name = "groupSPF";
			this.groupSPF.Size = new System.Drawing.Size(628, 72);
			this.groupSPF.TabIndex = 0;
			this.groupSPF.TabStop = false;
			this.groupSPF.Text = "sender policy framework";
			// 
			// panel12
			// 
			this.panel12.Controls.Add(this.btnSenderCallout);
			this.panel12.Controls.Add(this.btnSpfProperties);
			this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel12.Location = new System.Drawing.Point(7, 45);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(618, 22);
			this.panel12.TabIndex = 75;
			// 
			// btnSenderCallout
			// 
			this.btnSenderCallout.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnSenderCallout.Location = new System.Drawing.Point(530, 0);
			this.btnSenderCallout.Name = "btnSenderCallout";
			this.btnSenderCallout.Size = new System.Drawing.Size(88, 22);
			this.btnSenderCallout.TabIndex = 1;
			this.btnSenderCallout.Text = "Sender callout";
			this.btnSenderCallout.Visible = false;
			this.btnSenderCallout.Click += new System.EventHandler(this.btnSenderCallout_Click);
			// 
			// btnSpfProperties
			// 
			this.btnSpfProperties.BackColor = System.Drawing.SystemColors.Control;
			this.btnSpfProperties.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnSpfProperties.Location = new System.Drawing.Point(0, 0);
			this.btnSpfProperties.Name = "btnSpfProperties";
			this.btnSpfProperties.Size = new System.Drawing.Size(92, 22);
			this.btnSpfProperties.TabIndex = 0;
			this.btnSpfProperties.Text = "BTN_PROPERTIES";
			this.btnSpfProperties.Click += new System.EventHandler(this.btnSpfProperties_Click);
			// 
			// panel11
			// 
			this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel11.Location = new System.Drawing.Point(7, 41);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(618, 4);
			this.panel11.TabIndex = 74;
			// 
			// panel7
			// 
			this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel7.Location = new System.Drawing.Point(3, 21);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(4, 48);
			this.panel7.TabIndex = 2;
			// 
			// panel16
			// 
			this.panel16.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel16.Location = new System.Drawing.Point(3, 17);
			this.panel16.Name = "panel16";
			this.panel16.Size = new System.Drawing.Size(622, 4);
			this.panel16.TabIndex = 76;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.groupRecipient);
			this.panel5.Controls.Add(this.panel2);
			this.panel5.Controls.Add(this.groupSender);
			this.panel5.Controls.Add(this.panel6);
			this.panel5.Controls.Add(this.groupSPF);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(628, 372);
			this.panel5.TabIndex = 69;
			// 
			// groupRecipient
			// 
			this.groupRecipient.Controls.Add(this.gridItems);
			this.groupRecipient.Controls.Add(this.lblRecipientLookup);
			this.groupRecipient.Controls.Add(this.panel21);
			this.groupRecipient.Controls.Add(this.panelRejectDelay);
			this.groupRecipient.Controls.Add(this.chkEnableDelay);
			this.groupRecipient.Controls.Add(this.panelSep1);
			this.groupRecipient.Controls.Add(this.panelButtons);
			this.groupRecipient.Controls.Add(this.panel1);
			this.groupRecipient.Controls.Add(this.chkAddressHarvest);
			this.groupRecipient.Controls.Add(this.panel9);
			this.groupRecipient.Controls.Add(this.panel14);
			this.groupRecipient.Controls.Add(this.panel15);
			this.groupRecipient.Controls.Add(this.panel18);
			this.groupRecipient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupRecipient.Location = new System.Drawing.Point(0, 126);
			this.groupRecipient.Name = "groupRecipient";
			this.groupRecipient.Size = new System.Drawing.Size(628, 246);
			this.groupRecipient.TabIndex = 2;
			this.groupRecipient.TabStop = false;
			this.groupRecipient.Text = "recipient verification";
			// 
			// lblRecipientLookup
			// 
			this.lblRecipientLookup.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblRecipientLookup.Location = new System.Drawing.Point(7, 107);
			this.lblRecipientLookup.Name = "lblRecipientLookup";
			this.lblRecipientLookup.Size = new System.Drawing.Size(614, 16);
			this.lblRecipientLookup.TabIndex = 76;
			this.lblRecipientLookup.Text = "recipient lookup points";
			// 
			// panel21
			// 
			this.panel21.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel21.Location = new System.Drawing.Point(7, 103);
			this.panel21.Name = "panel21";
			this.panel21.Size = new System.Drawing.Size(614, 4);
			this.panel21.TabIndex = 83;
			// 
			// panelRejectDelay
			// 
			this.panelRejectDelay.Controls.Add(this.lblDelaySeconds);
			this.panelRejectDelay.Controls.Add(this.txtDelay);
			this.panelRejectDelay.Controls.Add(this.lblDelay);
			this.panelRejectDelay.Controls.Add(this.panel20);
			this.panelRejectDelay.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelRejectDelay.Enabled = false;
			this.panelRejectDelay.Location = new System.Drawing.Point(7, 82);
			this.panelRejectDelay.Name = "panelRejectDelay";
			this.panelRejectDelay.Size = new System.Drawing.Size(614, 21);
			this.panelRejectDelay.TabIndex = 82;
			// 
			// lblDelaySeconds
			// 
			this.lblDelaySeconds.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDelaySeconds.Location = new System.Drawing.Point(228, 0);
			this.lblDelaySeconds.Name = "lblDelaySeconds";
			this.lblDelaySeconds.Size = new System.Drawing.Size(386, 21);
			this.lblDelaySeconds.TabIndex = 10;
			this.lblDelaySeconds.Text = "seconds";
			this.lblDelaySeconds.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDelay
			// 
			this.txtDelay.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtDelay.Location = new System.Drawing.Point(184, 0);
			this.txtDelay.Name = "txtDelay";
			this.txtDelay.Size = new System.Drawing.Size(44, 21);
			this.txtDelay.TabIndex = 1;
			this.txtDelay.ValueChanged += new System.EventHandler(this.txtDelay_ValueChanged);
			// 
			// lblDelay
			// 
			this.lblDelay.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblDelay.Location = new System.Drawing.Point(12, 0);
			this.lblDelay.Name = "lblDelay";
			this.lblDelay.Size = new System.Drawing.Size(172, 21);
			this.lblDelay.TabIndex = 8;
			this.lblDelay.Text = "delay recipient reject responses";
			this.lblDelay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel20
			// 
			this.panel20.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel20.Location = new System.Drawing.Point(0, 0);
			this.panel20.Name = "panel20";
			this.panel20.Size = new System.Drawing.Size(12, 21);
			this.panel20.TabIndex = 7;
			// 
			// chkEnableDelay
			// 
			this.chkEnableDelay.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkEnableDelay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkEnableDelay.Location = new System.Drawing.Point(7, 62);
			this.chkEnableDelay.Name = "chkEnableDelay";
			this.chkEnableDelay.Size = new System.Drawing.Size(614, 20);
			this.chkEnableDelay.TabIndex = 81;
			this.chkEnableDelay.Text = "enable recipient rejection delay";
			this.chkEnableDelay.CheckedChanged += new System.EventHandler(this.chkEnableDelay_CheckedChanged);
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSep1.Location = new System.Drawing.Point(7, 213);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(614, 4);
			this.panelSep1.TabIndex = 77;
			// 
			// panel9
			// 
			this.panel9.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel9.Location = new System.Drawing.Point(3, 21);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(4, 218);
			this.panel9.TabIndex = 3;
			// 
			// panel14
			// 
			this.panel14.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel14.Location = new System.Drawing.Point(621, 21);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(4, 218);
			this.panel14.TabIndex = 78;
			// 
			// panel15
			// 
			this.panel15.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel15.Location = new System.Drawing.Point(3, 239);
			this.panel15.Name = "panel15";
			this.panel15.Size = new System.Drawing.Size(622, 4);
			this.panel15.TabIndex = 79;
			// 
			// panel18
			// 
			this.panel18.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel18.Location = new System.Drawing.Point(3, 17);
			this.panel18.Name = "panel18";
			this.panel18.Size = new System.Drawing.Size(622, 4);
			this.panel18.TabIndex = 80;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 122);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(628, 4);
			this.panel2.TabIndex = 71;
			// 
			// groupSender
			// 
			this.groupSender.Controls.Add(this.chkNeverSendDSN);
			this.groupSender.Controls.Add(this.chkSender);
			this.groupSender.Controls.Add(this.panel8);
			this.groupSender.Controls.Add(this.panel17);
			this.groupSender.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupSender.Location = new System.Drawing.Point(0, 76);
			this.groupSender.Name = "groupSender";
			this.groupSender.Size = new System.Drawing.Size(628, 46);
			this.groupSender.TabIndex = 1;
			this.groupSender.TabStop = false;
			this.groupSender.Text = "sender verification";
			// 
			// chkNeverSendDSN
			// 
			this.chkNeverSendDSN.BackColor = System.Drawing.SystemColors.Window;
			this.chkNeverSendDSN.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkNeverSendDSN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkNeverSendDSN.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkNeverSendDSN.Location = new System.Drawing.Point(7, 41);
			this.chkNeverSendDSN.Name = "chkNeverSendDSN";
			this.chkNeverSendDSN.Size = new System.Drawing.Size(618, 20);
			this.chkNeverSendDSN.TabIndex = 4;
			this.chkNeverSendDSN.Text = "never send delivery status notifications";
			this.chkNeverSendDSN.CheckedChanged += new System.EventHandler(this.chkNeverSendDSN_CheckedChanged);
			// 
			// panel8
			// 
			this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel8.Location = new System.Drawing.Point(3, 21);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(4, 22);
			this.panel8.TabIndex = 3;
			// 
			// panel17
			// 
			this.panel17.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel17.Location = new System.Drawing.Point(3, 17);
			this.panel17.Name = "panel17";
			this.panel17.Size = new System.Drawing.Size(622, 4);
			this.panel17.TabIndex = 5;
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel6.Location = new System.Drawing.Point(0, 72);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(628, 4);
			this.panel6.TabIndex = 72;
			// 
			// panel10
			// 
			this.panel10.Controls.Add(this.panel5);
			this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel10.Location = new System.Drawing.Point(12, 164);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(628, 372);
			this.panel10.TabIndex = 70;
			// 
			// ucRecipTasklist
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panel10);
			this.Controls.Add(this.panelTop2);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.panelTopLine);
			this.Controls.Add(this.panelLeft2);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Controls.Add(this.contextMenuBarItems);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucRecipTasklist";
			this.Size = new System.Drawing.Size(648, 560);
			this.panelTop.ResumeLayout(false);
			this.panelTop2.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			this.panel4.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtRecipient)).EndInit();
			this.groupSPF.ResumeLayout(false);
			this.panel12.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.groupRecipient.ResumeLayout(false);
			this.panelRejectDelay.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtDelay)).EndInit();
			this.groupSender.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#region "Event Handlers"
		private void contextMenuNewItem_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Toolbar and menu New both run the button handler, so its Loading guard and rights
			// check apply to them too.
			btnNew_Click(sender, new System.EventArgs());
		}
		private void contextMenuFolderProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Only owners get the folder properties dialog; when it returns true the caption
				// and description take the folder's new name and description.
				if ((this.Rights.Owner) && (this.Folder.FolderProperties(false, false)))
				{
					this.lblCaption.Text = this.Folder.Name;
					this.lblDesc.Text = this.Folder.Description;
				}
			}
			catch(Exception err)
			{
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}
		private void contextMenuItemProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			btnProperties_Click(sender, new System.EventArgs());
		}
		private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			btnDel_Click(sender, new System.EventArgs());
		}
		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Refresh reloads both the parameters and the rows through UpdateInformation.
				this.UpdateInformation();
			}
			catch(Exception err)
			{
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.btnDel.Enabled = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete));
				this.btnProperties.Enabled = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit));
			}
			catch(Exception err)
			{
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}
		/// <summary>
		/// Wired to the grid and to three cell templates, so sender can be either one.
		/// </summary>
		private void gridItems_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Apps)
				{
					// The grid's own Left and Top are passed as the starting point, and
					// ShowItemContextMenu converts them from the sender's coordinates.
					ShowItemContextMenu(sender, new System.Drawing.Point(this.gridItems.Left, this.gridItems.Top));
				}
			}
			catch(Exception err)
			{
				frmException f = new frmException(err);
				f.ShowDialog();
			}
		}
		/// <summary>
		/// Only right-button releases open the menu, at the pointer position relative to sender,
		/// which is the grid or a cell.
		/// </summary>
		private void gridItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if (e.Button == MouseButtons.Right)
				{
					ShowItemContextMenu(sender, new System.Drawing.Point(e.X, e.Y));
				}
			}
			catch(Exception err)
			{
				frmException f = new frmException(err);
				f.ShowDialog();
			}
		}
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Returns while a reload or another dialog is running, and holds Loading while the
				// wizard is open, so a second click does nothing.
				if (this.Loading) return;
				this.Loading = true;
				if (this.Rights.Create)
				{
					BaseUCWizard Wizard = null;
					// The registry flag, keyed by the component's file name plus "_RECIP", decides
					// whether the wizard starts at ucStep0_RECIP or skips to ucStep1_RECIP.
					if (RegUtils.SkipWelcomStepInWizard(this.Folder.Component.ComponentDescriptor.Filename + "_RECIP"))
						Wizard = new ucStep1_RECIP();
					else
						Wizard = new ucStep0_RECIP();
					// The grid reloads only when the wizard reports a new item.
					if (this.Folder.NewItemWizard(Wizard, ""))
					{
						this.UpdateInformation();
					}
				}
				this.Loading = false;
			}
			catch(Exception err)
			{
				// Loading is cleared on failure as well; otherwise every later button would return
				// at its guard.
				this.Loading = false;
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Unlike New and Properties, Delete checks Loading but does not set it.
				if (this.Loading) return;
				if ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Delete))
				{
					// Only the first selected row is used; the grid allows one selected row.
					Xceed.Grid.DataRow dr = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
					String Domain = dr.Cells["DOMAIN"].Value.ToString();
					if (MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_DELETE_CONFIRM", Domain), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// The record is deleted by "RECIP_ID=" plus the row's Tag, for example
						// "RECIP_ID=12"; on success only that row leaves the grid, with no reload,
						// and otherwise an item-not-found error names the domain.
						if (DataUtils.DeleteFromTable(this.Folder.Component.Computer.Codebase, "PP4_RECIPVER", "RECIP_ID=" + dr.Tag.ToString(), true))
						{
							dr.Remove();
						}
						else
						{
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", Domain), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
			}
			catch(Exception err)
			{
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}
		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.Loading) return;
				this.Loading = true;
				if ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit))
				{
					Xceed.Grid.DataRow dr = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
					System.Windows.Forms.Control[] Pages = null;
					// The page set is chosen by comparing the shown TYPE text with the same
					// resource strings UpdateInformation used, so both places must keep matching;
					// no match leaves Pages null and nothing opens.
					String ItemType = dr.Cells["TYPE"].Value.ToString();
					if (ItemType.Equals(ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_TYPE_AD")))
						Pages = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("RECIP_AD");
					else if (ItemType.Equals(ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_TYPE_EX55")))
						Pages = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("RECIP_EX55");
					else if (ItemType.Equals(ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_TYPE_OTHERLDAP")))
						Pages = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("RECIP_LDAP");
					else if (ItemType.Equals(ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_TYPE_FILTER")))
						Pages = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("RECIP_FILTER");
					if (Pages != null)
					{
						// The dialog gets the RECIP_ID and the shown domain; when it reports
						// changes the whole page reloads.
						if (this.Folder.ItemProperties(Pages, dr.Tag.ToString(), dr.Cells["DOMAIN"].Value.ToString()))
						{
							this.UpdateInformation();
						}
						// The host form is brought back to the front after the dialog closes,
						// whether or not anything changed.
						this.FindForm().BringToFront();
					}
				}
				this.Loading = false;
			}
			catch(Exception err)
			{
				this.Loading = false;
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}
		private void btnSpfProperties_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.Loading) return;
				this.Loading = true;
				if (this.Rights.Edit)
				{
					System.Windows.Forms.Control[] Pages = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("SPF");
					if(Pages!=null) 
					{
						// SPF settings open under a fixed item identifier with the "SPF" argument
						// instead of a grid row; the reload after success refreshes the checkboxes
						// as well.
						if(this.Folder.ItemProperties(Pages, "1000040", ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_SPF_LBLCAPTION"), "SPF")) 
						{
							this.UpdateInformation();
						}
						this.FindForm().BringToFront();
					}
				}
				this.Loading = false;
			}
			catch(Exception err)
			{
				this.Loading = false;
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}
		private void chkSender_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each change is written at once as 1 or 0, except while Loading is set during
			// UpdateInformation.
			if (!this.Loading) DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_RECIPVER_VERIFYSENDER", (chkSender.Checked) ? 1 : 0);
		}
		private void chkAddressHarvest_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!this.Loading) DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_RECIPVER_ADDRESSHARVEST_PROTECTION", (chkAddressHarvest.Checked) ? 1 : 0);
			// The threshold controls follow the checkbox and the edit right; CheckedChanged fires
			// only when the state changes, so a reload that leaves the box as it was does not
			// re-evaluate them.
			this.lblDropWhen.Enabled = (this.chkAddressHarvest.Checked && this.Rights.Edit);
			this.txtRecipient.Enabled = (this.chkAddressHarvest.Checked && this.Rights.Edit);
			this.lblInvalidRecipients.Enabled = (this.chkAddressHarvest.Checked && this.Rights.Edit);
		}
		private void txtRecipient_ValueChanged(object sender, System.EventArgs e)
		{
			if (!this.Loading) DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_RECIPVER_ADDRESSHARVEST_THRESHOLD", Convert.ToInt32(this.txtRecipient.Value));
		}
		private void chkSPF_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!this.Loading) DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_RECIPVER_ENABLE_SPF", (chkSPF.Checked) ? 1 : 0);
		}
		private void chkNeverSendDSN_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!this.Loading) DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "MP_ANTISPAM_NEVER_SEND_DSN", (chkNeverSendDSN.Checked) ? 1 : 0);
		}
		private void btnSenderCallout_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.Loading) return;
				this.Loading = true;
				if (this.Rights.Edit)
				{
					System.Windows.Forms.Control[] Pages = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("SENDERCALLOUT");
					if(Pages!=null) 
					{
						// Same flow as the SPF button, with its own fixed item identifier and the
						// "SENDERCALLOUT" argument.
						if(this.Folder.ItemProperties(Pages, "1000060", ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_SENDERCALLOUT_LBLCAPTION"), "SENDERCALLOUT")) 
						{
							this.UpdateInformation();
						}
						this.FindForm().BringToFront();
					}
				}
				this.Loading = false;
			}
			catch(Exception err)
			{
				this.Loading = false;
				frmException f = new frmException(err, this.Folder.Component);
				f.ShowDialog();
			}
		}
		private void chkEnableDelay_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!this.Loading) DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_RECIPVER_REJECTDELAY_ENABLE", (chkEnableDelay.Checked) ? 1 : 0);
			// The delay panel also depends on the checkbox's Enabled state, which UpdateSecurity
			// sets from the edit right.
			this.panelRejectDelay.Enabled = (this.chkEnableDelay.Checked && this.chkEnableDelay.Enabled);
		}
		private void txtDelay_ValueChanged(object sender, System.EventArgs e)
		{
			if (!this.Loading) DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_RECIPVER_REJECT_DELAY", Convert.ToInt32(this.txtDelay.Value));
		}
		private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The GridSearch on the DOMAIN column is created on the first key press and reused for
			// later ones.
			if (this.gridSearch == null)
			{
				this.gridSearch = new GridSearch(this.gridItems, "DOMAIN");
			}
			this.gridSearch.DoSearch(e.KeyChar);
		}
		#endregion
	}
}
