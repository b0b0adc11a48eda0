/*
 * Shows a folder's message history in a grid and loads its rows from one of two sources: the
 * PP4_MSGHISTORY table through the CodeBase classes, or a Monitoring object that reads an Access
 * database. The user can filter the rows, view per-message reports, and add senders or sender IPs
 * to filter tables. UpdateSecurity resets rights, filters and auto-update state, and
 * UpdateInformation then fills the grid. Afterwards, refreshTimer_Tick appends new table records
 * by comparing the SORT_ID of record 1 with the value kept in gridItems.Tag. Each row's Tag holds
 * a record number, an XML string or another object, and every handler that needs the message XML
 * resolves it by that type. The inherited Loading flag is a shared busy marker that keeps loading,
 * filtering, selection handling, timer ticks and the IP actions from running over each other.
 */
using System;
using System.Drawing;
using System.Text;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.Text.RegularExpressions;
using System.Runtime.Remoting.Channels;
using System.Runtime.Serialization.Formatters;
using MSXML2;
using CodeBase;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.TabStrip;
using Xceed.Grid;
using Xceed.Grid.Editors;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using onlyconnect;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Task pad driven by the host through the ucBaseTaskpad overrides. Within this class, Rights
	/// is assigned only in UpdateSecurity and is read by the menu and filter handlers, so that call
	/// has to come before any of them run.
	/// </summary>
	public class ucDefTaskpad : ucBaseTaskpad
	{
		#region	Private member variables

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelTopLine;
		/// <summary>
		/// Hidden toolbar that only holds the tools; UpdateToolbar hands its items to the host's
		/// toolbar.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		/// <summary>
		/// Hidden menu bar whose parent item supplies the entries that UpdateContextMenu copies
		/// into the host's context menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuComponentProperties;
		/// <summary>
		/// Main history grid. Besides its rows, its Tag carries the SORT_ID value read from record
		/// 1 at the last table load or timer update, which refreshTimer_Tick compares to detect new
		/// records.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.Column colDateSent;
		private Xceed.Grid.Column colSender;
		private Xceed.Grid.Column colRecipients;
		private Xceed.Grid.Column colSubject;
		private Xceed.Grid.Column colSize;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column15;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		/// <summary>
		/// Template for each row's recipient detail grid. It is collapsed and read-only by default
		/// and is filled on expand by DetailGrid_CollapsedChanged.
		/// </summary>
		private Xceed.Grid.DetailGrid detailGridTemplate1;
		private Xceed.Grid.Column colRecipient;
		private Xceed.Grid.Column colDetailImage;
		private Xceed.Grid.DataRow dataRowTemplate2;
		private Xceed.Grid.DataCell celldataRowTemplate2column1;
		private Xceed.Grid.DataCell celldataRowTemplate2column11;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle3;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle4;
		private Xceed.Grid.ColumnManagerRow columnManagerRow2;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column11;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
		/// <summary>
		/// Icons for the IMAGE columns and the details tabs; every integer written to an IMAGE cell
		/// or to Tab.ImageIndex is an index into this list.
		/// </summary>
		private System.Windows.Forms.ImageList imagelistItems;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private System.Windows.Forms.Panel panelMessages;
		private System.Windows.Forms.Label lblMessages;
		/// <summary>
		/// Fixed filter line above the column headers. Each editable value cell keeps the last
		/// applied value in its Tag, and FilterRow reads the cell values to hide rows.
		/// </summary>
		private Xceed.Grid.ValueRow filterRow;
		private Xceed.Grid.ValueCell cellvalueRow1DATE_SENT;
		private Xceed.Grid.ValueCell cellvalueRow1SENDER;
		private Xceed.Grid.ValueCell cellvalueRow1RECIPIENTS;
		private Xceed.Grid.ValueCell cellvalueRow1SUBJECT;
		private Xceed.Grid.ValueCell cellvalueRow1SIZE;
		private Xceed.Grid.ValueCell cellvalueRow1IMAGE;
		/// <summary>
		/// Action filter cell. Its GridComboBox editor lists the distinct action texts collected by
		/// dataRowTemplate1_EditEnded.
		/// </summary>
		private Xceed.Grid.ValueCell cellvalueRow1ACTION;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle7;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle8;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panelRight;
		private System.Windows.Forms.Panel panelWelcome;
		private System.Windows.Forms.Label lblDesc;
		/// <summary>
		/// Number of newest messages to load. Validating rejects non-integers, and the text is read
		/// with Convert.ToInt32 by both loaders and by the timer's trimming step.
		/// </summary>
		private System.Windows.Forms.ComboBox comboShowLast;
		private System.Windows.Forms.Label lblShowLast;
		private System.Windows.Forms.Label lblShowLastMessages;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolBarMessage;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblDetailsCaption;
		private System.Windows.Forms.Splitter splitter2;
		/// <summary>
		/// HTML view that shows the report of the selected details tab.
		/// </summary>
		private onlyconnect.HtmlEditor txtHTML;
		private Xceed.Grid.Column colAction;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column16;
		private Xceed.Grid.DataCell celldataRowTemplate1column16;
		/// <summary>
		/// Hidden menu bar that ShowItemContextMenu shrinks to zero size and moves to the click
		/// point, so its popup opens there.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemWhitelist;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemBlacklist;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolPrint;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDetails;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column12;
		private Xceed.Grid.DataCell celldataRowTemplate2column12;
		private Xceed.Grid.Column colRecipientAction;
		/// <summary>
		/// Holds one tab per report for the selected message; each tab's Tag holds the transformed
		/// HTML.
		/// </summary>
		private Xceed.SmartUI.Controls.TabStrip.SmartTabStrip tsDetails;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemIPBlacklist;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolRefresh;
		/// <summary>
		/// Polls for new history records every 10000 ms. It is enabled only at the end of a
		/// successful UpdateInformation or by the pause tool.
		/// </summary>
		private System.Windows.Forms.Timer refreshTimer;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemIPWhitelist;
		/// <summary>
		/// Checked means auto-update is paused. UpdateSecurity hides the tool and forces it checked
		/// when SYS_HISTORY_AUTOUPDATE is not 1, which keeps the timer off.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.CheckTool chkPasueAutoUpdate;
		#endregion
		#region	Public ucDefTaskpad

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="StatusbarEventHandler">PP_StatusBarUpdateEventHandler: Event to handle when the status bar status is to changed.</param>
		public ucDefTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
		{
			// Any failure here, including a missing resource string, is reported in an exception
			// dialog and leaves the control partly set up instead of throwing to the creator.
			try
			{
				InitializeComponent();

				// Restores the saved control size; Dispose saves it again with SaveControlSize.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				//Set up our event to handle the event for the specific task
				StatusBarEvent = StatusbarEventHandler;

				//Set the text for the captions
				lblCaption.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKPAD_LBLCAPTION");
				lblDesc.Text = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_LBLDESC");
				lblMessages.Text = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MESSAGES");
				lblShowLast.Text = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_LBLSHOWLAST");
				lblShowLastMessages.Text = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_LBLSHOWLASTMESSAGES");

				//Setup the column viewers
				colImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);
				// Both image columns show their integer cell value as an icon taken from
				// imagelistItems.
				colDetailImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);

				//Set the text for the column titles
				colDateSent.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLDATESENT");
				colSender.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLSENDER");
				colRecipients.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLRECIPIENT");
				colSubject.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLSUBJECT");
				colSize.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLSIZE");
				colRecipient.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLDETAILRECIPIENT");

				// The filter line's image cell shows icon 20 from the list; clicking it clears all
				// filters through cellvalueRow1IMAGE_Click.
				cellvalueRow1IMAGE.Value = 20;

				// Tags and values start as empty strings. This way
				// cellvalueRow1SENDER_ValueChanged can call ToString on both without hitting a
				// null, and FilterRow sees no active filter.
				cellvalueRow1SENDER.Tag = "";
				cellvalueRow1SENDER.Value = "";
				cellvalueRow1RECIPIENTS.Tag = "";
				cellvalueRow1RECIPIENTS.Value = "";
				cellvalueRow1SUBJECT.Tag = "";
				cellvalueRow1SUBJECT.Value = "";
				cellvalueRow1DATE_SENT.Value = "";

				// The action filter uses a drop-down. Its first entry is the localized show-all
				// text, and dataRowTemplate1_EditEnded appends each distinct action text as rows
				// are loaded.
				GridComboBox tmpCombo = new GridComboBox();
				tmpCombo.Items.Add(ResourceUtils.GetString("PP4_HISTORY_TASKLIST_FILTER_COMBOACTION_SHOWALL"));
				tmpCombo.Items.Add("Show folder actions");
				// Selection changes in the drop-down are routed to the same handler as the text
				// filter cells.
				tmpCombo.SelectedIndexChanged += new EventHandler(cellvalueRow1SENDER_ValueChanged);
				cellvalueRow1ACTION.CellEditor = tmpCombo;
				cellvalueRow1ACTION.Tag = "";

				//Details
				lblDetailsCaption.Text = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_LBLDETAILS");
				colAction.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLACTION");
				colRecipientAction.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLACTION");

				contextMenuComponentProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");
				contextMenuItemWhitelist.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_ADDSENDERTOWHITELIST");
				contextMenuItemIPWhitelist.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_ADDSENDERIPTOWHITELIST");
				contextMenuItemBlacklist.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_ADDSENDERTOBLACKLIST");
				contextMenuItemIPBlacklist.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_ADDSENDERIPTOBLACKLIST");
				contextMenuItemDetails.Text = ResourceUtils.GetString("ALLFORMS_MENU_DETAILS");
				contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");

                // Restores the per-user row limit, defaulting to 100 when nothing is stored.
                this.comboShowLast.Text = RegUtils.GetPPCurrentUserInt("ShowLastMessages", 100).ToString();
			}
			catch (Exception ex)
			{
				frmException tmpMessage = new frmException(ex);
				tmpMessage.ShowDialog();
			}
		}

		/// <summary>
		/// This method overriden to clean up code
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if (disposing)
				{
					// Saves the layout before base disposal, on the disposing path only, pairing
					// with LoadControlSize in the constructor.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if(components != null)
						components.Dispose();
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException tmpMessage = new frmException(ex, Folder.Component);
				tmpMessage.ShowDialog();
			}
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Prepares a fresh view before a load. It clears the rows, sets the auto-update tool from
		/// a system parameter, empties the filter cells and their Tags, and rebuilds the action
		/// drop-down.
		/// </summary>
		public override void UpdateSecurity()
		{
			try
			{
				// Rights is read later by PoppingContextMenu, ShowItemContextMenu and every filter
				// action, so it must be set before any of those run.
				Rights = Folder.GetFolderRights();
				toolFolderProperties.Visible = Rights.Owner;

				gridItems.DataRows.Clear();

				// A value of 1, which is also the default when the parameter is unset, shows the
				// pause tool unchecked so UpdateInformation will start the timer. Any other value
				// hides the tool and marks it paused.
				if (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_HISTORY_AUTOUPDATE", 1) == 1)
				{
					this.chkPasueAutoUpdate.Checked = false;
					this.chkPasueAutoUpdate.Visible = true;
				}
				else
				{
					this.chkPasueAutoUpdate.Checked = true;
					this.chkPasueAutoUpdate.Visible = false;
				}
				
				cellvalueRow1SENDER.Value = "";
				cellvalueRow1SENDER.Tag = "";
				cellvalueRow1RECIPIENTS.Value = "";
				cellvalueRow1RECIPIENTS.Tag = "";
				cellvalueRow1SUBJECT.Value = "";
				cellvalueRow1SUBJECT.Tag = "";

				cellvalueRow1ACTION.Tag = "";
				// Nulling the combo's Tag drops the set of known actions, so
				// dataRowTemplate1_EditEnded starts a new set. The item list is then cut back to
				// the single show-all entry, and that entry is selected.
				cellvalueRow1ACTION.Value = "";
			
				((Xceed.Grid.Editors.GridComboBox)(cellvalueRow1ACTION.CellEditor)).Tag = null;

				((Xceed.Grid.Editors.GridComboBox)(cellvalueRow1ACTION.CellEditor)).Items.Clear();
				((Xceed.Grid.Editors.GridComboBox)(cellvalueRow1ACTION.CellEditor)).Items.Add(ResourceUtils.GetString("PP4_HISTORY_TASKLIST_FILTER_COMBOACTION_SHOWALL"));
				((Xceed.Grid.Editors.GridComboBox)(cellvalueRow1ACTION.CellEditor)).SelectedIndex = 0;

				// The filter line is shown only when SYS_FOLDERS_SHOW_FILTERLINE equals 1; when
				// the parameter is unset it stays hidden.
				filterRow.Visible = (1 == DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_FOLDERS_SHOW_FILTERLINE", 0));
			}
			catch (Exception ex)
			{
				frmException tmpMessage = new frmException(ex, Folder.Component);
				tmpMessage.ShowDialog();
			}
		}

		/// <summary>
		/// Adds each tool of the hidden smartToolBar1 to the host's toolbar. The host toolbar is
		/// not cleared first.
		/// </summary>
		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
		{
			try
			{
				//Update the toolbar
				for(int i=0; i<this.smartToolBar1.Items.Count; i++)
				{
					toolbar.Items.Add(this.smartToolBar1.Items[i]);
				}
			}
			catch (Exception ex)
			{
				frmException tmpMessage = new frmException(ex, Folder.Component);
				tmpMessage.ShowDialog();
			}
		}

		/// <summary>
		/// Replaces the host's context menu entries with the items under contextMenuParent.
		/// </summary>
		public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu)
		{
			try
			{
				//Update the context menu
				contextMenu.Items.Clear();

				for(int i=0; i<this.contextMenuParent.Items.Count; i++)
				{
					contextMenu.Items.Add(this.contextMenuParent.Items[i]);
				}
			}
			catch (Exception ex)
			{
				frmException tmpMessage = new frmException(ex, Folder.Component);
				tmpMessage.ShowDialog();
			}
		}

		/// <summary>
		/// Called before the host menu opens; only owners see the component properties entry.
		/// </summary>
		public override void PoppingContextMenu()
		{
			try
			{
				//Check user permissions
				contextMenuComponentProperties.Visible = Rights.Owner;
			}
			catch (Exception ex)
			{
				frmException tmpMessage = new frmException(ex, Folder.Component);
				tmpMessage.ShowDialog();
			}
		}

		/// <summary>
		/// Stops auto-refresh when the pad is left. UpdateInformation or the pause tool re-enable
		/// it.
		/// </summary>
		public override void Leaving()
		{
			try
			{
				refreshTimer.Enabled = false;
			}
			catch (Exception ex)
			{
				frmException tmpMessage = new frmException(ex, Folder.Component);
				tmpMessage.ShowDialog();
			}
		}

		/// <summary>
		/// Reloads the grid from scratch from the source chosen by SYS_HISTORY_USE_ADO, shows
		/// progress in the status bar, and on success arms the refresh timer. Every early exit ends
		/// the grid's BeginInit, clears Loading and returns.
		/// </summary>
		public override void UpdateInformation()
		{
			// Tracks whether BeginInit has run without a matching EndInit, so the catch block ends
			// the init exactly when it is still open.
			bool gridInitStarted = false;
			try
			{
				//Stop the container redrawing
				this.Loading = true;

				//Update the caption
				lblCaption.Text = Folder.Name;

				// Rows are cleared before BeginInit so the display empties at once.
				gridItems.DataRows.Clear();

				//Stop the grids from painting

				gridItems.BeginInit();
				gridInitStarted = true;

				//Load the items
				UpdateStatusbar(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_PROGRESS_READINGLIST"), 0);

				// Any value other than "1" (the default is "0") takes the CodeBase table path; "1"
				// takes the Monitoring/ADO path.
				if (!DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_HISTORY_USE_ADO", "0").Equals("1"))
				{
					Data4 tmpHistoryTable = new Data4(Folder.Component.Computer.Codebase,"PP4_MSGHISTORY");
					// A non-zero errorCode after opening means the table cannot be used. The data
					// error dialog is shown and the load stops with the grid empty.
					if (Folder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError tmpMessage = new frmDataError(Folder.Component.Computer.Codebase);
						tmpMessage.ShowDialog();
						tmpMessage.Dispose();
						gridItems.EndInit();
						this.Loading = false;
						return;
					}

					Field4 fldSORT_ID = new Field4(tmpHistoryTable,"SORT_ID");
					Field4 fldDATEYEAR = new Field4(tmpHistoryTable,"DATEYEAR");
					Field4 fldDATEMONTH = new Field4(tmpHistoryTable,"DATEMONTH");
					Field4 fldDATEDAY = new Field4(tmpHistoryTable,"DATEDAY");
					Field4 fldDATEHOUR = new Field4(tmpHistoryTable,"DATEHOUR");
					Field4 fldDATEMIN = new Field4(tmpHistoryTable,"DATEMIN");
					Field4 fldDATESEC = new Field4(tmpHistoryTable,"DATESEC");
					Field4 fldSENDER = new Field4(tmpHistoryTable,"SENDER");
					Field4 fldRECIPIENTS = new Field4(tmpHistoryTable,"RECIPIENTS");
					Field4 fldSUBJECT = new Field4(tmpHistoryTable,"SUBJECT");
					Field4 fldMSGSIZE = new Field4(tmpHistoryTable,"MSGSIZE");
					Field4 fldFROMACTION = new Field4(tmpHistoryTable,"FROMACTION");
					Field4 fldFROMACTDA1 = new Field4(tmpHistoryTable,"FROMACTDA1");
					Field4 fldFROMACTDA2 = new Field4(tmpHistoryTable,"FROMACTDA2");
					Field4 fldTOACTION = new Field4(tmpHistoryTable,"TOACTION");
					Field4 fldTOACTDA1 = new Field4(tmpHistoryTable,"TOACTDA1");
					Field4 fldTOACTDA2 = new Field4(tmpHistoryTable,"TOACTDA2");

					// Record 1's SORT_ID serves as a change marker. refreshTimer_Tick compares it
					// later and walks the records from the stored value to the new one.
					tmpHistoryTable.go(1);

					//Check if there is a change in the data
					this.gridItems.Tag = fldSORT_ID.getInt();

					//Create a recordset for this folder
					Relate4set tmpSet = new Relate4set(tmpHistoryTable);
					// Only records with DATE greater than 0 are included, ordered by DATE, so
					// bottom is the newest record and each skip of -1 steps to an older one.
					tmpSet.querySet("DATE>0");
					tmpSet.sortSet("DATE");

					// bottom returns 0 when it lands on a record. Any other result means the set
					// is empty, and no rows are added.
					if (tmpSet.bottom() == 0)
					{
						int msgTotal = tmpSet.count();

						// With a limit of 100 and 350 matching records, the loop reads the 100
						// newest. With only 40 records it stops after 40, when skip reports the
						// top.
						int msgToRead = Convert.ToInt32(this.comboShowLast.Text);
						int msgCount = 0;
						do
						{
							// LeftControl can become true during Application.DoEvents below. The
							// load then frees the set, closes the table and stops, keeping
							// whatever rows were already added.
							if (LeftControl)
							{
								tmpSet.free();
								tmpHistoryTable.close();
								gridItems.EndInit();
								// Widening the grid by one pixel forces it to redraw after
								// EndInit.
								gridItems.Width = gridItems.Width + 1;	//To refresh the grid
								UpdateStatusbar("",0);
								this.Loading = false;
								return;
							}

							// A failure while filling one row, such as an invalid date built from
							// the six date fields, is ignored so the remaining records still load.
							// The row added before the failure stays in the grid with the cells
							// set so far.
							try
							{
								DataRow tmpRow = gridItems.DataRows.AddNew();
								tmpRow.Cells["DATE_SENT"].Value = new DateTime(fldDATEYEAR.getInt(), fldDATEMONTH.getInt(), fldDATEDAY.getInt(), fldDATEHOUR.getInt(), fldDATEMIN.getInt(), fldDATESEC.getInt());
								tmpRow.Cells["SENDER"].Value = fldSENDER.str();
								tmpRow.Cells["RECIPIENTS"].Value = fldRECIPIENTS.str();

								string strSubject = "";
								// Subjects prefixed with "{B64" hold Base64 text after the first
								// four characters, decoded as UTF-16. If decoding fails or
								// produces an empty string, the raw field is shown instead.
								if (fldSUBJECT.str().StartsWith("{B64"))
								{
									try
									{
										strSubject = System.Text.Encoding.Unicode.GetString(Convert.FromBase64String(fldSUBJECT.str().Substring(4)));
									}
									catch
									{
									}
								}

								if (strSubject.Length > 0)
								{
									tmpRow.Cells["SUBJECT"].Value = strSubject;
								}
								else
								{
									tmpRow.Cells["SUBJECT"].Value = fldSUBJECT.str();
								}

								tmpRow.Cells["SIZE"].Value = fldMSGSIZE.getInt();

								// FROMACTION and TOACTION select the localized action text and the
								// icon index; codes not listed leave ACTION and IMAGE unset. For
								// example, FROMACTION 1 with TOACTION 0 gives the
								// accepted-from-folder text with icon 14, and FROMACTION 0 with
								// TOACTION 2 gives the redirect text built from TOACTDA1 with icon
								// 12.
								switch (fldFROMACTION.getInt())
								{
									case 1:
										//Folder
										switch (fldTOACTION.getInt())
										{
											case 0:
												tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_ACCEPTEDFROMFOLDER", fldFROMACTDA1.str());
												tmpRow.Cells["IMAGE"].Value = 14;
												break;
											case 1:
												tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MOVEDFROMFOLDER", fldFROMACTDA1.str(), fldTOACTDA1.str());
												tmpRow.Cells["IMAGE"].Value = 15;
												break;
											case 3:
												tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_DELETEDFROMFOLDER", fldFROMACTDA1.str());
												tmpRow.Cells["IMAGE"].Value = 16;
												break;
										}
										break;
									case 2:
										//CR
										tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_DELIVEREDFROMCR");
										tmpRow.Cells["IMAGE"].Value = 14;
										break;
									default:
										switch (fldTOACTION.getInt())
										{
											case 0:
												tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MESSAGEDELIVERED");
												tmpRow.Cells["IMAGE"].Value = 10;
												break;
											case 1:
												tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MOVEDTOFOLDER", fldTOACTDA1.str());
												tmpRow.Cells["IMAGE"].Value = 11;
												break;
											case 2:
												tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_REDIRECTEDTOEMAIL", fldTOACTDA1.str());
												tmpRow.Cells["IMAGE"].Value = 12;
												break;
											case 3:
												tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MESSAGEDELETED");
												tmpRow.Cells["IMAGE"].Value = 13;
												break;
											case 4:
												tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_DELIVEREDTOJUNKFOLDER");
												tmpRow.Cells["IMAGE"].Value = 10;
												break;
										}
										break;
								}

								//Keep the history record number
								tmpRow.Tag = tmpHistoryTable.recNo();

								// EndEdit commits the new row before its detail grid is touched.
								tmpRow.EndEdit();
								// A comma in the recipient list means several recipients. A hidden
								// placeholder row is added so the expander appears, and the real
								// recipient rows are built on first expansion by
								// DetailGrid_CollapsedChanged. Rows without a comma get no
								// expander.
								if (fldRECIPIENTS.str().IndexOf(",") != -1 && tmpRow.DetailGrids.Count > 0)
								{
									tmpRow.ShowPlusMinus = Xceed.Grid.ShowPlusMinus.Always;

									DataRow tmpSubRow = tmpRow.DetailGrids[0].DataRows.AddNew();
									tmpSubRow.Visible = false;
									tmpSubRow.EndEdit();

									// The handler is attached to this row's own detail grid
									// instance.
									tmpRow.DetailGrids[0].CollapsedChanged += new EventHandler(DetailGrid_CollapsedChanged);
								}
								else
								{
									tmpRow.ShowPlusMinus = Xceed.Grid.ShowPlusMinus.Never;
								}
							}
							catch
							{
							}

							//Update the progress indicator
							msgCount++;
							// The percentage is computed against the requested limit, not the size
							// of the set; 25 rows read against a limit of 100 shows 25 percent.
							UpdateStatusbar(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_PROGRESS_READINGMESSAGES", msgCount.ToString(), msgToRead.ToString()),MiscUtils.GetPercentage(msgCount, msgToRead));
							// DoEvents keeps the UI painting and lets LeftControl change, which
							// the next iteration checks.
							Application.DoEvents();
						} while (msgToRead > msgCount && 4 != tmpSet.skip(-1));	//4: top of the set reached
					}
					// The set and table are released here on normal completion; the LeftControl
					// exit releases them on its own.
					tmpSet.free();
					tmpHistoryTable.close();
				}
				else
				{
					//Use the ADO method
					
					//Get the path
					string tmpPath = "";
					QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring tmpMonitoringObj = null;
					System.Runtime.Remoting.Channels.IChannel tmpMonitoringObjChannel = null;
					string ErrorMessage = "";

					// The history folder path comes from the local registry for a local computer,
					// or from the remote computer's registry otherwise.
					if (Folder.Component.Computer.IsLocal)
					{
						tmpPath = RegUtils.GetPPString("HistoryPath");
					}
					else
					{
						tmpPath = RegUtils.GetPPStringEx(Folder.Component.Computer, "HistoryPath");
					}

					//Make the object, locally or on the remote computer
					if (tmpPath.Length > 0)
					{
						// A local computer gets an in-process Monitoring object; a remote one goes
						// through remoting. The channel opened for a remote object is closed at
						// the end of this branch.
						if (Folder.Component.Computer.IsLocal)
						{
							tmpMonitoringObj = new Monitoring();
						}
						else
						{
							if (!RemotingUtils.GetRemoteMonitorObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out tmpMonitoringObj, out tmpMonitoringObjChannel, out ErrorMessage))
							{
								System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, ErrorMessage), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
								gridItems.EndInit();
								gridItems.Width = gridItems.Width + 1;	//To refresh the grid
								UpdateStatusbar("",0);
								this.Loading = false;
								return;
							}
						}
						
						tmpMonitoringObj.Path = tmpPath;
					}
					else
					{
						System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOGETPATH"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						gridItems.EndInit();
						gridItems.Width = gridItems.Width + 1;	//To refresh the grid
						UpdateStatusbar("",0);
						this.Loading = false;
						return;
					}
				
					// SYS_HISTORY_CONNECTION overrides the connection string. By default it is a
					// Jet 4.0 connection to PP4_History.mdb in the history path.
					string tmpConnectionString = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_HISTORY_CONNECTION", "Provider=Microsoft.JET.OLEDB.4.0;Data Source=" + MiscUtils.MskePathFilename(tmpPath, "PP4_History.mdb"));

					// Enumeration must succeed before counting and reading. Each failure shows the
					// returned ErrorMessage and stops the load.
					if (tmpMonitoringObj.EnumerateItemsAccess(tmpConnectionString, out ErrorMessage))
					{
						int msgTotal = 0;
						// The progress label shows msgCount before it is incremented, while the
						// percentage uses the incremented value, so the first row reads "0 of N"
						// in the label at 1/N percent.
						int msgCount = 0;

						if (tmpMonitoringObj.GetItemCountAccess("HISTORY", out msgTotal, out ErrorMessage))
						{
							// The count is capped at the row limit: 730 messages with a limit of
							// 500 gives msgTotal 500, while 120 messages stays 120.
							msgTotal = msgTotal > Convert.ToInt32(this.comboShowLast.Text) ? Convert.ToInt32(this.comboShowLast.Text) : msgTotal;

							string DateSent = "";
							DateTime SystemDateTime = DateTime.Now;
							string Sender = "";
							string Recipients = "";
							string Subject = "";
							int MessageSize = 0;
							int MsgInAction = 0;
							string MsgInActDa1 = "";
							string MsgInActDa2 = "";
							int MsgOutAction = 0;
							string MsgOutActDa1 = "";
							string MsgOutActDa2 = "";
							string MessageXml = "";
							// Passed as true on the first fetch only and false on every later one.
							bool bIgnore = true;

							// The fetch runs before the msgCount test in this condition. Reading
							// continues until the source has no more messages or msgTotal rows
							// have been added.
							while (tmpMonitoringObj.GetNextHistoryMessageAccess(bIgnore, out DateSent, out SystemDateTime, out Sender, out Recipients, out Subject, out MessageSize, out MsgInAction, out MsgInActDa1, out MsgInActDa2, out MsgOutAction, out MsgOutActDa1, out MsgOutActDa2, out MessageXml, out ErrorMessage) && msgCount < msgTotal)
							{
								bIgnore = false;

								try
								{
									DataRow tmpRow = gridItems.DataRows.AddNew();
									// DateSent arrives as a string and is converted by
									// MiscUtils.ConvertDateStringToDate.
									tmpRow.Cells["DATE_SENT"].Value = MiscUtils.ConvertDateStringToDate(DateSent);
									
									tmpRow.Cells["SENDER"].Value = Sender;
									// Recipients and subject are clipped to 1000 characters with a
									// "..." suffix.
									tmpRow.Cells["RECIPIENTS"].Value = MiscUtils.ClipString(Recipients, 1000, "...");
									tmpRow.Cells["SUBJECT"].Value = MiscUtils.ClipString(Subject, 1000, "...");
									tmpRow.Cells["SIZE"].Value = MessageSize;

									switch (MsgInAction)
									{
										case 1:
											//Folder
											switch (MsgOutAction)
											{
												case 0:
													tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_ACCEPTEDFROMFOLDER", MsgInActDa1);
													tmpRow.Cells["IMAGE"].Value = 14;
													break;
												case 1:
													tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MOVEDFROMFOLDER", MsgInActDa1, MsgOutActDa1);
													tmpRow.Cells["IMAGE"].Value = 15;
													break;
												case 3:
													tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_DELETEDFROMFOLDER", MsgInActDa1);
													tmpRow.Cells["IMAGE"].Value = 16;
													break;
											}
											break;
										case 2:
											//CR
											tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_DELIVEREDFROMCR");
											tmpRow.Cells["IMAGE"].Value = 14;
											break;
										default:
											//Normal Message passes through PPE
											switch (MsgOutAction)
											{
												case 0:
													tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MESSAGEDELIVERED");
													tmpRow.Cells["IMAGE"].Value = 10;
													break;
												case 1:
													tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MOVEDTOFOLDER", MsgOutActDa1);
													tmpRow.Cells["IMAGE"].Value = 11;
													break;
												case 2:
													tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_REDIRECTEDTOEMAIL", MsgOutActDa1);
													tmpRow.Cells["IMAGE"].Value = 12;
													break;
												case 3:
													tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MESSAGEDELETED");
													tmpRow.Cells["IMAGE"].Value = 13;
													break;
												case 4:
													tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_DELIVEREDTOJUNKFOLDER");
													tmpRow.Cells["IMAGE"].Value = 10;
													break;
											}
											break;
									}

									//Keep the XML document
									tmpRow.Tag = MessageXml;

									// Same expander rule as the table path. Here the row Tag holds
									// the message XML string instead of a record number, and later
									// handlers tell the two apart by type.
									tmpRow.EndEdit();
									if (Recipients.IndexOf(",") != -1 && tmpRow.DetailGrids.Count > 0)
									{
										tmpRow.ShowPlusMinus = Xceed.Grid.ShowPlusMinus.Always;

										DataRow tmpSubRow = tmpRow.DetailGrids[0].DataRows.AddNew();
										tmpSubRow.Visible = false;
										tmpSubRow.EndEdit();

										tmpRow.DetailGrids[0].CollapsedChanged += new EventHandler(DetailGrid_CollapsedChanged);
									}
									else
									{
										tmpRow.ShowPlusMinus = Xceed.Grid.ShowPlusMinus.Never;
									}
								}
								catch
								{
								}

								//Update the progress indicator
								UpdateStatusbar(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_PROGRESS_READINGMESSAGES", msgCount.ToString(), msgTotal.ToString()),MiscUtils.GetPercentage(++msgCount, msgTotal));
								// Keeps the UI responsive; unlike the table path, this loop does
								// not check LeftControl.
								Application.DoEvents();
							}
						}
						else
						{
							System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOGETMESSAGECOUNT", ErrorMessage), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							gridItems.EndInit();
							gridItems.Width = gridItems.Width + 1;	//To refresh the grid
							UpdateStatusbar("",0);
							this.Loading = false;
							return;
						}
					}
					else
					{
						System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOENUMERATEMESSAGES", ErrorMessage), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						gridItems.EndInit();
						gridItems.Width = gridItems.Width + 1;	//To refresh the grid
						UpdateStatusbar("",0);
						this.Loading = false;
						return;
					}
					// Only the remote case opened a channel, so only then is one closed.
					if (tmpMonitoringObjChannel != null)
					{
						RemotingUtils.CloseMonitoringObject(tmpMonitoringObjChannel,out ErrorMessage);
					}
				}

				//Signal we want to update the grid
				gridItems.EndInit();
				// Cleared before the remaining steps so an exception after this point does not
				// call EndInit a second time.
				gridInitStarted = false;
				gridItems.Width = gridItems.Width + 1;	//To refresh the grid

				// The new list starts with no selected rows. Any SelectedRowsChanged raised here
				// is ignored by its handler because Loading is still true.
				gridItems.SelectedRows.Clear();

				UpdateStatusbar("",0);

				this.Loading = false;

				// The timer runs only while the pause tool is visible and unchecked, the same rule
				// chkPasueAutoUpdate_Click applies.
				refreshTimer.Enabled = ! this.chkPasueAutoUpdate.Checked && this.chkPasueAutoUpdate.Visible;
			}
			catch (Exception ex)
			{
				// Ends the grid init only if the try left it open, then clears Loading so later
				// handlers are not blocked.
				if (gridInitStarted)
				{
					gridItems.EndInit();
				}
				this.Loading = false;
				frmException tmpMessage = new frmException(ex, Folder.Component);
				tmpMessage.ShowDialog();
			}
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Invokes the host's status bar delegate with this control as sender. An empty text with 0
		/// clears it; progress values come from MiscUtils.GetPercentage.
		/// </summary>
		private void UpdateStatusbar(string text, int progress)
		{
			try
			{
				this.StatusBarEvent.DynamicInvoke(new object[] {this, new PP_StatusBarUpdateEventArgs(text, progress)});
			}
			catch (Exception ex)
			{
				frmException tmpMessage = new frmException(ex, Folder.Component);
				tmpMessage.ShowDialog();
			}
		}
		#endregion

		#region Context Menu Click Events

		/// <summary>
		/// Also wired to toolFolderProperties. It acts for owners only, and when the properties
		/// dialog reports a change, the caption is refreshed from Folder.Name.
		/// </summary>
		private void contextMenuComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				//Check for user permission
				if (Rights.Owner)
				{
					//Show the component properties
					if (Folder.Component.ComponentProperties())
					{
						lblCaption.Text = Folder.Name;
					}
				}
			}
			catch (Exception ex)
			{
				frmException tmpMessage = new frmException(ex, Folder.Component);
				tmpMessage.ShowDialog();
			}
		}

		/// <summary>
		/// Shared by the context menu entry and toolRefresh; runs a full reload.
		/// </summary>
		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				UpdateInformation();
			}
			catch (Exception ex)
			{
				frmException tmpMessage = new frmException(ex, Folder.Component);
				tmpMessage.ShowDialog();
			}
		}

		/// <summary>
		/// Requires Edit rights. Adds the sender of every selected row to filter 1000003 in
		/// PP4_FILTER_ELEMS, skipping any that ExistsInFilter already finds, and afterwards lists
		/// the skipped senders in one message.
		/// </summary>
		private void contextMenuItemWhitelist_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if (Rights.Edit)
			{
				// The progress form counts one step per selected row and can be cancelled.
				ProgressFormEx PF = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_ADDINGADDRESSTOFILTER"), gridItems.SelectedRows.Count, true);

				string EmailsNotAdded = "";

				Data4 tmpFilterElemTable = new Data4(Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS");
						
				foreach(DataRow selectedRow in gridItems.SelectedRows) 
				{
					// Each row waits 100 ms, so 50 selected rows take at least 5 seconds.
					System.Threading.Thread.Sleep(100);

					bool AlreadyExists = false;
					//Whitelist filter
					AddEmailToFilter(tmpFilterElemTable, ((CellRow)selectedRow).Cells["SENDER"].Value.ToString(), 1000003, out AlreadyExists);

					// Skipped senders are joined with CRLF into a single list.
					if (AlreadyExists)
					{
						if (EmailsNotAdded.Length > 0)
						{
							EmailsNotAdded = EmailsNotAdded + "\r\n";
						}
						EmailsNotAdded = EmailsNotAdded + ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_EXISTS", ((CellRow)selectedRow).Cells["SENDER"].Value.ToString());
					}

					PF.StepStatus();
					if (PF.Cancel)
					{
						break;
					}
				}

				// The table is closed once after the loop, including after a cancel.
				tmpFilterElemTable.close();

				PF.CloseIt();

				if (EmailsNotAdded.Length > 0)
				{
					System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_RESULT", EmailsNotAdded), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		/// <summary>
		/// For each selected row, resolves the message XML by the type of the row Tag. If the
		/// message arrived on a port, the root "ip" attribute is added with action ID 100001 to
		/// PP4_IP_RANGES as a single-address entry. Internal addresses, existing entries and
		/// non-port messages are collected into one report.
		/// </summary>
		private void contextMenuItemIPWhitelist_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if (Rights.Edit)
			{
				ProgressFormEx PF = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_ADDINGADDRESSTOFILTER"), gridItems.SelectedRows.Count, true);

				// Waits with DoEvents until any running load, filter or timer tick clears Loading,
				// then holds Loading itself so those handlers stay out until the loop ends.
				while (this.Loading)
				{
					Application.DoEvents();
				}
				this.Loading = true;

				string IPsNotAdded = "";

				// Opened once for all rows; only rows whose Tag is an int record number read from
				// it.
				Data4 tmpHistoryTable = new Data4(Folder.Component.Computer.Codebase, "PP4_MSGHISTORY");
				Field4memo fldHistoryXML = new Field4memo(tmpHistoryTable,"XML");

				Data4 tmpIPRangeTable = new Data4(Folder.Component.Computer.Codebase, "PP4_IP_RANGES");
						
				foreach(DataRow selectedRow in gridItems.SelectedRows) 
				{
					System.Threading.Thread.Sleep(100);

					// Any exception for one row, such as a missing ip attribute or malformed XML,
					// skips that row silently, and progress still steps.
					try
					{
						XmlDocument MyXmlDoc = null;

						// The Tag types mirror the loaders. An XmlDocument is used as is, and a
						// string is parsed as XML. An int is a PP4_MSGHISTORY record whose XML
						// memo is parsed. Anything else is cast to RecipientXmlDocument, and its
						// file is read through MyReadXmlDocumentEx.
						if (selectedRow.Tag is XmlDocument)
						{
							MyXmlDoc = (XmlDocument)selectedRow.Tag;
						}
						else if (selectedRow.Tag.GetType() == typeof(string))
						{
							MyXmlDoc = new XmlDocument();
							MyXmlDoc.LoadXml(selectedRow.Tag.ToString());
						}
						else if (selectedRow.Tag.GetType() == typeof(System.Int32))
						{
							//Do a history lookup for the record
							tmpHistoryTable.go(Convert.ToInt32(selectedRow.Tag));

							// If positioning reports an error, the row is skipped with MyXmlDoc
							// left null.
							if (Folder.Component.Computer.Codebase.errorCode == 0)
							{
								MyXmlDoc = new XmlDocument();
								MyXmlDoc.LoadXml(fldHistoryXML.str());
							}
						}
						else
						{
							//Assume a RecipientXmlDocument
							string ErrorMessage = "";
							MyReadXmlDocumentEx(((RecipientXmlDocument)selectedRow.Tag).xmlFilename, out MyXmlDoc, out ErrorMessage);
						}
						

						if (MyXmlDoc != null)
						{
							// Only messages whose root arrivedOnPort attribute is true carry a
							// usable IP; any other message adds the not-from-port line.
							if (MiscUtils.XmlGetAttributeBoolValue(MyXmlDoc.DocumentElement.Attributes, "arrivedOnPort"))
							{
								string strIPAddress = MyXmlDoc.DocumentElement.Attributes["ip"].Value;

								bool AlreadyExists = false;
								// Addresses that MiscUtils.IsInternalIP accepts are never added;
								// they are reported by address instead.
								if (!MiscUtils.IsInternalIP(strIPAddress))
								{
									//Whitelist IP action
									AddIPToFilter(tmpIPRangeTable, strIPAddress, 100001, out AlreadyExists);

									if (AlreadyExists)
									{
										if (IPsNotAdded.Length > 0)
										{
											IPsNotAdded = IPsNotAdded + "\r\n";
										}
										IPsNotAdded = IPsNotAdded + ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_EXISTS", strIPAddress);
									}
								}
								else
								{
									if (IPsNotAdded.Length > 0)
									{
										IPsNotAdded = IPsNotAdded + "\r\n";
									}
									IPsNotAdded = IPsNotAdded + ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_INTERNAL", strIPAddress);
								}
							}
							else
							{
								if (IPsNotAdded.Length > 0)
								{
									IPsNotAdded = IPsNotAdded + "\r\n";
								}
								IPsNotAdded = IPsNotAdded + ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_NOTFROMPORT");
							}

							MyXmlDoc = null;
						}

					}
					catch
					{
					}

					PF.StepStatus();
					if (PF.Cancel)
					{
						break;
					}
				}

				tmpIPRangeTable.close();
				tmpHistoryTable.close();

				PF.CloseIt();

				// Loading is released only after both tables are closed and the progress form is
				// gone.
				this.Loading = false;

				if (IPsNotAdded.Length > 0)
				{
					System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_RESULT", IPsNotAdded), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		/// <summary>
		/// Same flow as contextMenuItemWhitelist_Click, differing only in the filter ID 1000001
		/// passed to AddEmailToFilter.
		/// </summary>
		private void contextMenuItemBlacklist_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if (Rights.Edit)
			{
				ProgressFormEx PF = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_ADDINGADDRESSTOFILTER"), gridItems.SelectedRows.Count, true);

				string EmailsNotAdded = "";

				Data4 tmpFilterElemTable = new Data4(Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS");
						
				foreach(DataRow selectedRow in gridItems.SelectedRows) 
				{
					System.Threading.Thread.Sleep(100);

					bool AlreadyExists = false;
					//Blacklist filter
					AddEmailToFilter(tmpFilterElemTable, ((CellRow)selectedRow).Cells["SENDER"].Value.ToString(), 1000001, out AlreadyExists);

					if (AlreadyExists)
					{
						if (EmailsNotAdded.Length > 0)
						{
							EmailsNotAdded = EmailsNotAdded + "\r\n";
						}
						EmailsNotAdded = EmailsNotAdded + ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_EXISTS", ((CellRow)selectedRow).Cells["SENDER"].Value.ToString());
					}

					PF.StepStatus();
					if (PF.Cancel)
					{
						break;
					}
				}

				tmpFilterElemTable.close();

				PF.CloseIt();

				if (EmailsNotAdded.Length > 0)
				{
					System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_RESULT", EmailsNotAdded), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		/// <summary>
		/// Same flow as contextMenuItemIPWhitelist_Click, with action ID 1000003 passed to
		/// AddIPToFilter; the two tables are closed in the opposite order.
		/// </summary>
		private void contextMenuItemIPBlacklist_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if (Rights.Edit)
			{
				ProgressFormEx PF = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_ADDINGADDRESSTOFILTER"), gridItems.SelectedRows.Count, true);

				while (this.Loading)
				{
					Application.DoEvents();
				}
				this.Loading = true;

				string IPsNotAdded = "";

				Data4 tmpHistoryTable = new Data4(Folder.Component.Computer.Codebase, "PP4_MSGHISTORY");
				Field4memo fldHistoryXML = new Field4memo(tmpHistoryTable,"XML");

				Data4 tmpIPRangeTable = new Data4(Folder.Component.Computer.Codebase, "PP4_IP_RANGES");
						
				foreach(DataRow selectedRow in gridItems.SelectedRows) 
				{
					System.Threading.Thread.Sleep(100);

					try
					{
						XmlDocument MyXmlDoc = null;

						if (selectedRow.Tag is XmlDocument)
						{
							MyXmlDoc = (XmlDocument)selectedRow.Tag;
						}
						else if (selectedRow.Tag.GetType() == typeof(string))
						{
							MyXmlDoc = new XmlDocument();
							MyXmlDoc.LoadXml(selectedRow.Tag.ToString());
						}
						else if (selectedRow.Tag.GetType() == typeof(System.Int32))
						{
							//Do a history lookup for the record
							tmpHistoryTable.go(Convert.ToInt32(selectedRow.Tag));

							if (Folder.Component.Computer.Codebase.errorCode == 0)
							{
								MyXmlDoc = new XmlDocument();
								MyXmlDoc.LoadXml(fldHistoryXML.str());
							}
						}
						else
						{
							//Assume a RecipientXmlDocument
							string ErrorMessage = "";
							MyReadXmlDocumentEx(((RecipientXmlDocument)selectedRow.Tag).xmlFilename, out MyXmlDoc, out ErrorMessage);
						}

						if (MyXmlDoc != null)
						{
							if (MiscUtils.XmlGetAttributeBoolValue(MyXmlDoc.DocumentElement.Attributes, "arrivedOnPort"))
							{
								string strIPAddress = MyXmlDoc.DocumentElement.Attributes["ip"].Value;

								bool AlreadyExists = false;
								if (!MiscUtils.IsInternalIP(strIPAddress))
								{
									//Blacklist IP action
									AddIPToFilter(tmpIPRangeTable, strIPAddress, 1000003, out AlreadyExists);

									if (AlreadyExists)
									{
										if (IPsNotAdded.Length > 0)
										{
											IPsNotAdded = IPsNotAdded + "\r\n";
										}
										IPsNotAdded = IPsNotAdded + ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_EXISTS", strIPAddress);
									}
								}
								else
								{
									if (IPsNotAdded.Length > 0)
									{
										IPsNotAdded = IPsNotAdded + "\r\n";
									}
									IPsNotAdded = IPsNotAdded + ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_INTERNAL", strIPAddress);
								}
							}
							else
							{
								if (IPsNotAdded.Length > 0)
								{
									IPsNotAdded = IPsNotAdded + "\r\n";
								}
								IPsNotAdded = IPsNotAdded + ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_NOTFROMPORT");
							}

							MyXmlDoc = null;
						}

					}
					catch
					{
					}

					PF.StepStatus();
					if (PF.Cancel)
					{
						break;
					}
				}

				tmpHistoryTable.close();
				tmpIPRangeTable.close();

				PF.CloseIt();

				this.Loading = false;

				if (IPsNotAdded.Length > 0)
				{
					System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_RESULT", IPsNotAdded), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		/// <summary>
		/// Opens the details form for exactly one selected row, resolving its XML from the Tag like
		/// the other handlers. Any other selection count does nothing.
		/// </summary>
		private void contextMenuDetails_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if (gridItems.SelectedRows.Count == 1)
			{
				string strXML= "";
				if (gridItems.SelectedRows[0].Tag is XmlDocument)
				{
					strXML = ((XmlDocument)gridItems.SelectedRows[0].Tag).OuterXml;
				}
				else if (gridItems.SelectedRows[0].Tag.GetType() == typeof(string))
				{
					strXML = (gridItems.SelectedRows[0].Tag).ToString();
				}
				else if (gridItems.SelectedRows[0].Tag.GetType() == typeof(System.Int32))
				{
					//Do a history lookup for the record
					Data4 tmpHistoryTable = new Data4(Folder.Component.Computer.Codebase, "PP4_MSGHISTORY");
					// A non-zero errorCode after opening shows the data error dialog and stops.
					if (Folder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError tmpMessage = new frmDataError(Folder.Component.Computer.Codebase);
						tmpMessage.ShowDialog();
						tmpMessage.Dispose();
						return;
					}

					Field4memo fldHistoryXML = new Field4memo(tmpHistoryTable,"XML");
					
					tmpHistoryTable.go(Convert.ToInt32(gridItems.SelectedRows[0].Tag));
					
					strXML = fldHistoryXML.str();

					tmpHistoryTable.close();
				}
				
				// An empty XML string opens nothing. This includes a Tag type not handled above,
				// since strXML then stays empty.
				if (strXML.Length > 0)
				{
					ProgressFormEx PF = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

					// frmDetails takes an array of documents, and a single entry is passed. A
					// progress form is shown while the XML is parsed and the form built, and it is
					// closed before the modal dialog opens.
					XmlDocument[] tmpXml = new XmlDocument[1];
					tmpXml[0] = new XmlDocument();
					tmpXml[0].LoadXml(strXML);

					frmDetails tmpForm = new frmDetails(tmpXml);
					PF.CloseIt();
					tmpForm.ShowDialog(this.FindForm()); 
					tmpForm.Dispose(); 
				}
			}
		}
		#endregion

		#region Show last messages events

		/// <summary>
		/// Runs only after Validating has accepted the text. It saves the limit per user and
		/// reloads, unless a load or filter is in progress.
		/// </summary>
		private void comboShowLast_Validated(object sender, System.EventArgs e)
		{
			if (!this.Loading)
			{
				RegUtils.SetPPCurrentUserString("ShowLastMessages", this.comboShowLast.Text);
				UpdateInformation();
			}
		}

		/// <summary>
		/// Cancelling keeps focus in the combo until the text converts to an int, so values like
		/// "abc" or an empty text never reach the loaders.
		/// </summary>
		private void comboShowLast_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				Convert.ToInt32(this.comboShowLast.Text);
			}
			catch
			{
				e.Cancel = true;
			}
		}
		#endregion

		#region Address filtering methods

		/// <summary>
		/// Appends one record to PP4_FILTER_ELEMS for the address under FilterID, unless
		/// ExistsInFilter already finds it; Exists reports which case happened. The caller opens
		/// and closes the table.
		/// </summary>
		private void AddEmailToFilter(Data4 table_elems, string EmailAddress, int FilterID, out bool Exists)
		{
			Exists = false;

			// A match on the whole address, or on the domain text GetEmailDomain returns for it,
			// under the same filter counts as existing, so an address is skipped when its domain
			// is already listed.
			if (!ExistsInFilter(table_elems, EmailAddress, FilterID))
			{
				Field4 fldFILTER = new Field4(table_elems,"FLT_ID");
				Field4 fldDATA = new Field4(table_elems,"DATA");
				Field4 fldDATA2 = new Field4(table_elems,"DATA2");
				Field4 fldDATA_REGEX = new Field4(table_elems,"DATA_REGEX");
				Field4 fldDATA_HASH = new Field4(table_elems,"DATA_HASH");
				Field4 fldDATA_HASH2 = new Field4(table_elems,"DATA_HASH2");
				Field4 fldALT_HASH = new Field4(table_elems,"ALT_HASH");
				Field4 fldALT_HASH2 = new Field4(table_elems,"ALT_HASH2");
				Field4 fldCASE_SENS = new Field4(table_elems,"CASE_SENS");
				Field4 fldMULTI_CNT = new Field4(table_elems,"MULTI_CNT");
				Field4 fldIS_REGEX = new Field4(table_elems,"IS_REGEX");
				Field4 fldHAS_WLDCRD = new Field4(table_elems,"HAS_WLDCRD");
				Field4 fldSCORE = new Field4(table_elems,"SCORE");

				// Locking all records, then calling appendStart and blank, gives an empty record
				// buffer that the assignments below fill before append writes it.
				table_elems.lockAll();
				table_elems.appendStart();
				table_elems.blank();

				fldFILTER.assignInt(FilterID);
				// DATA holds the lowercased address as Unicode and DATA2 holds it as plain text.
				// DATA2 is the value ExistsInFilter seeks through TAG_DATA2 with the lowercased
				// address.
				fldDATA.assignUnicode(EmailAddress.ToLower());
				fldDATA2.assign(EmailAddress.ToLower());
				// The two hash fields take string.GetHashCode of the address as typed and of its
				// lowercase form. The ALT hashes use MiscUtils.GetAltHashCode the same way and are
				// stored with a trailing NUL.
				fldDATA_HASH.assignInt(EmailAddress.GetHashCode());
				fldDATA_HASH2.assignInt(EmailAddress.ToLower().GetHashCode());
				fldALT_HASH.assign(MiscUtils.GetAltHashCode(EmailAddress) + "\0");
				fldALT_HASH2.assign(MiscUtils.GetAltHashCode(EmailAddress.ToLower()) + "\0");
				fldCASE_SENS.assignInt(0);
				fldMULTI_CNT.assignInt(0);
				fldIS_REGEX.assignInt(0);
				fldSCORE.assignInt(0);

				// An address containing a wildcard also gets a regex mask from
				// MiscUtils.CreateAttachEmailRegexMask; any other address stores an empty
				// DATA_REGEX.
				bool HasWldCard = MiscUtils.StringHasWildcard(EmailAddress);
				fldHAS_WLDCRD.assignInt(HasWldCard ? 1 : 0);

				if (HasWldCard)
				{
					string regexData = MiscUtils.CreateAttachEmailRegexMask(EmailAddress);
					fldDATA_REGEX.assignUnicode(regexData);
				}
				else
				{
					fldDATA_REGEX.assignUnicode("");
				}

				table_elems.append();
				table_elems.unlock();
			}
			else
			{
				Exists = true;
			}
		}

		/// <summary>
		/// Seeks the lowercased address, then its domain, through the TAG_DATA2 tag. Returns true
		/// at the first non-deleted entry whose FLT_ID equals FilterID; entries of other filters
		/// that share the key are stepped over by seekNext.
		/// </summary>
		private bool ExistsInFilter(Data4 table_elems, string EmailAddress, int FilterID)
		{
			Field4 fldFILTER = new Field4(table_elems,"FLT_ID");
			Tag4 tagDATA2 = new Tag4(table_elems, "TAG_DATA2");
			table_elems.select(tagDATA2);

			//Match address	
			while (table_elems.seekNext(EmailAddress.ToLower()) == 0)
			{
				// deleted returning 0 means the record is live; deleted entries never count as
				// existing.
				if (fldFILTER.getInt() == FilterID && table_elems.deleted() == 0)
				{
					return true;
				}
			}

			//Match domain
			while (table_elems.seekNext(MiscUtils.GetEmailDomain(EmailAddress.ToLower())) == 0)
			{
				if (fldFILTER.getInt() == FilterID && table_elems.deleted() == 0)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Stores one address as a range whose start and end helper fields hold the same formatted
		/// value, so ExistsInIPFilter later finds it through the range test. END holds only a NUL
		/// and IS_RANGE is 0.
		/// </summary>
		private void AddIPToFilter(Data4 table_elems, string IPAddress, int FilterID, out bool Exists)
		{
			Exists = false;

			if (!ExistsInIPFilter(table_elems, IPAddress, FilterID))
			{
				Field4 fldIPACT_ID = new Field4(table_elems,"IPACT_ID");
				Field4 fldSTART = new Field4(table_elems,"START");
				Field4 fldSTART_HELP = new Field4(table_elems,"START_HELP");
				Field4 fldEND = new Field4(table_elems,"END");
				Field4 fldEND_HELP = new Field4(table_elems,"END_HELP");
				Field4 fldIS_RANGE = new Field4(table_elems,"IS_RANGE");
	
				table_elems.lockAll();
				table_elems.appendStart();
				table_elems.blank();

				fldIPACT_ID.assignInt(FilterID);
				// START keeps the address as given. The _HELP fields hold MiscUtils.FormatDBIP's
				// form, which is what the range query compares.
				fldSTART.assign(IPAddress + "\0");
				fldSTART_HELP.assign(MiscUtils.FormatDBIP(IPAddress) + "\0");
				fldEND.assign("\0");
				fldEND_HELP.assign(MiscUtils.FormatDBIP(IPAddress) + "\0");
				fldIS_RANGE.assignInt(0);

				table_elems.append();
				table_elems.unlock();
			}
			else
			{
				Exists = true;
			}
		}

		/// <summary>
		/// Returns true if any entry under FilterID has a START_HELP..END_HELP range containing the
		/// address, so an address inside an existing range also counts as present.
		/// </summary>
		private bool ExistsInIPFilter(Data4 table_elems, string IPAddress, int FilterID)
		{
			bool ExistsAlready = false;

			Relate4set tmpSet = new Relate4set(table_elems);
			// With FilterID 100001 the expression reads
			// IPACT_ID=100001.AND.START_HELP<=F.AND.END_HELP>=F, where F is FormatDBIP's output
			// for the address.
			tmpSet.querySet("IPACT_ID=" + FilterID.ToString() + ".AND.START_HELP<=" + MiscUtils.FormatDBIP(IPAddress) + ".AND.END_HELP>=" + MiscUtils.FormatDBIP(IPAddress));
			tmpSet.top();
			// top positions on the first match; eof returning 0 means at least one matching record
			// exists.
			if (tmpSet.eof() == 0)
			{
				ExistsAlready = true;
			}
			// The set is freed before returning in both cases.
			tmpSet.free();

			return (ExistsAlready);
		}
		#endregion

		private void gridItems_Sorted(object sender, System.EventArgs e)
		{
			//we need to force a grid redraw, otherwise it looks all screwed up. Just make the grid 1 pixel wider and it will do it for us......
			gridItems.Width = gridItems.Width + 1;
		}

		/// <summary>
		/// Stretches the caption tool to fill the toolbar beside the print tool, never narrower
		/// than 150. With a toolbar 740 wide and a print tool 24 wide, the caption gets 740 - 34 =
		/// 706; a toolbar 180 wide gives 146, which is raised to 150.
		/// </summary>
		private void toolBarMessage_Resize(object sender, System.EventArgs e)
		{
			int tmpWidth = this.toolBarMessage.Width;

			int idealWidth = 0;
			Rectangle rect = this.toolPrint.Bounds;

			idealWidth = tmpWidth - (rect.Width + 10);

			if (idealWidth > 150)
			{
				this.lblDetailsCaption.Width = idealWidth;
			}
			else
			{
				this.lblDetailsCaption.Width = 150;
			}
		}

		/// <summary>
		/// Prints the HTML of the current tab. The tool is enabled only while a tab with content is
		/// selected.
		/// </summary>
		private void toolPrint_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.txtHTML.print(false);
		}

		/// <summary>
		/// Loads the selected tab's HTML into the viewer. If no tab is selected or the tab has no
		/// Tag, the viewer is blanked and printing stays disabled.
		/// </summary>
		private void tsDetails_SelectedItemChanged(object sender, System.EventArgs e)
		{
			this.toolPrint.Enabled = false;
			if (this.tsDetails.SelectedItem != null)
			{
				if (this.tsDetails.SelectedItem.Tag != null)
				{
					this.txtHTML.LoadDocument(this.tsDetails.SelectedItem.Tag.ToString());
					this.toolPrint.Enabled = true;
				}
				else
				{
					this.txtHTML.LoadDocument("");
				}
			}
			else
			{
				this.txtHTML.LoadDocument("");
			}
		}

		/// <summary>
		/// Fills a row's recipient detail grid each time it is expanded. The hidden placeholder and
		/// any earlier rows are cleared, and one row is added per RECIPIENT element of the message
		/// XML. Collapsing does nothing.
		/// </summary>
		private void DetailGrid_CollapsedChanged(object sender, EventArgs e)
		{
			DetailGrid detailGrid = (DetailGrid)(sender);


			if (!detailGrid.Collapsed)
			{
				detailGrid.DataRows.Clear();

				try
				{
					XmlDocument MyXmlDoc = null;
	
					// Only XmlDocument, string and int Tags are resolved here; any other Tag
					// leaves MyXmlDoc null and the grid empty. Exceptions are swallowed, so the
					// rows added so far remain.
					if (detailGrid.ParentDataRow.Tag is XmlDocument)
					{
						MyXmlDoc = (XmlDocument)detailGrid.ParentDataRow.Tag;
					}
					else if (detailGrid.ParentDataRow.Tag.GetType() == typeof(string))
					{
						MyXmlDoc = new XmlDocument();
						MyXmlDoc.LoadXml(detailGrid.ParentDataRow.Tag.ToString());
					}
					else if (detailGrid.ParentDataRow.Tag.GetType() == typeof(System.Int32))
					{
						//Do a history lookup for the record
						Data4 tmpHistoryTable = new Data4(Folder.Component.Computer.Codebase, "PP4_MSGHISTORY");
						if (Folder.Component.Computer.Codebase.errorCode != 0)
						{
							frmDataError tmpMessage = new frmDataError(Folder.Component.Computer.Codebase);
							tmpMessage.ShowDialog();
							tmpMessage.Dispose();
							return;
						}

						Field4memo fldHistoryXML = new Field4memo(tmpHistoryTable,"XML");
						tmpHistoryTable.go(Convert.ToInt32(detailGrid.ParentDataRow.Tag));

						MyXmlDoc = new XmlDocument();
						MyXmlDoc.LoadXml(fldHistoryXML.str());

						tmpHistoryTable.close();
					}

					if (MyXmlDoc != null)
					{
						// The sender's isLicensed flag applies to every recipient: a recipient is
						// treated as licensed if either it or the sender is.
						bool licensed = MiscUtils.XmlGetAttributeBoolValue(MyXmlDoc.DocumentElement.SelectSingleNode("SENDER").Attributes, "isLicensed");

						foreach (XmlNode tmpRecipient in MyXmlDoc.DocumentElement.SelectNodes("RECIPIENT"))
						{
							DataRow tmpRow = detailGrid.DataRows.AddNew();
							tmpRow.Cells["RECIPIENT"].Value = tmpRecipient.Attributes["email"].Value;

							bool recipientLicensed = MiscUtils.XmlGetAttributeBoolValue(tmpRecipient.Attributes, "isLicensed");
							
							if (licensed || recipientLicensed)
							{
								XmlNode tmpRuleNode = tmpRecipient.SelectSingleNode("RULES");
								if (tmpRuleNode != null)
								{
									// For a RULES node marked checked, priActId picks the text. 0
									// means delivered, 2 means moved to the folder named in
									// PP4_MONITOR_FOLDERS, and 3 means redirected to the address
									// in priActData. Any other id, an unchecked RULES node, or no
									// RULES node copies the parent row's action and icon.
									if (MiscUtils.XmlGetAttributeBoolValue(tmpRuleNode.Attributes, "checked"))
									{
										int tmpFolderId = 0;
										string tmpFolderName = "";

										switch (MiscUtils.XmlGetAttributeIntValue(tmpRuleNode.Attributes, "priActId", 0))
										{
											case 0: 
												tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MESSAGEDELIVERED");
												tmpRow.Cells["IMAGE"].Value = 10;
												break;
											case 2:
												// The folder ID is value 0 of the multi-value
												// priActData string, taken with
												// MiscUtils.GetMVString, and its NAME is looked up
												// by MONITOR_ID.
												tmpFolderId = Convert.ToInt32(MiscUtils.GetMVString(tmpRuleNode.Attributes["priActData"].Value, 0));
												tmpFolderName = DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID=" + tmpFolderId.ToString(), "NAME");
												tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MOVEDTOFOLDER", tmpFolderName);
												tmpRow.Cells["IMAGE"].Value = 11;
												break;
											case 3:
												tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_REDIRECTEDTOEMAIL", tmpRuleNode.Attributes["priActData"].Value);
												tmpRow.Cells["IMAGE"].Value = 12;
												break;
											default:
												tmpRow.Cells["IMAGE"].Value = detailGrid.ParentDataRow.Cells["IMAGE"].Value;
												tmpRow.Cells["ACTION"].Value = detailGrid.ParentDataRow.Cells["ACTION"].Value;
												break;
										}
									}
									else
									{
										tmpRow.Cells["IMAGE"].Value = detailGrid.ParentDataRow.Cells["IMAGE"].Value;
										tmpRow.Cells["ACTION"].Value = detailGrid.ParentDataRow.Cells["ACTION"].Value;
									}
								}
								else
								{			
									tmpRow.Cells["IMAGE"].Value = detailGrid.ParentDataRow.Cells["IMAGE"].Value;
									tmpRow.Cells["ACTION"].Value = detailGrid.ParentDataRow.Cells["ACTION"].Value;
								}
							}
							else
							{
								// When neither sender nor recipient is licensed, the recipient is
								// shown as delivered with icon 10.
								tmpRow.Cells["IMAGE"].Value = 10;
								tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MESSAGEDELIVERED");
							}

							tmpRow.EndEdit();
							// The Tag is set after EndEdit and holds the recipient element's XML.
							tmpRow.Tag = tmpRecipient.OuterXml;
						}
					}
				}
				catch
				{
				}
			}
		}

		private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
		}

		private void menuHelp_Click(object sender, System.EventArgs e)
		{
		}

		#region Component Designer generated code

		/// <summary>
		/// Builds the control tree and wires its handlers. Settings the code above relies on
		/// include the DATE_SENT descending sort, the 10000 ms refresh interval, and the hidden
		/// smartToolBar1 and menu bars. The row template cells also share gridItems_MouseUp and
		/// gridItems_KeyUp, so clicks and keys on a cell reach ShowItemContextMenu with the cell as
		/// sender.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTaskpad));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelTopLine = new System.Windows.Forms.Panel();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.chkPasueAutoUpdate = new Xceed.SmartUI.Controls.ToolBar.CheckTool();
			this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
			this.contextMenuComponentProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuComponentProperties");
			this.gridItems = new Xceed.Grid.GridControl();
			this.colDateSent = new Xceed.Grid.Column();
			this.colSender = new Xceed.Grid.Column();
			this.colRecipients = new Xceed.Grid.Column();
			this.colSubject = new Xceed.Grid.Column();
			this.colSize = new Xceed.Grid.Column();
			this.colImage = new Xceed.Grid.Column();
			this.colAction = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column15 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column16 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.detailGridTemplate1 = new Xceed.Grid.DetailGrid();
			this.colRecipient = new Xceed.Grid.Column();
			this.colDetailImage = new Xceed.Grid.Column();
			this.colRecipientAction = new Xceed.Grid.Column();
			this.dataRowTemplate2 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate2column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate2column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate2column12 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle3 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle4 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow2 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow2column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column12 = new Xceed.Grid.ColumnManagerCell();
			this.filterRow = new Xceed.Grid.ValueRow();
			this.cellvalueRow1DATE_SENT = new Xceed.Grid.ValueCell();
			this.cellvalueRow1SENDER = new Xceed.Grid.ValueCell();
			this.cellvalueRow1RECIPIENTS = new Xceed.Grid.ValueCell();
			this.cellvalueRow1SUBJECT = new Xceed.Grid.ValueCell();
			this.cellvalueRow1SIZE = new Xceed.Grid.ValueCell();
			this.cellvalueRow1IMAGE = new Xceed.Grid.ValueCell();
			this.cellvalueRow1ACTION = new Xceed.Grid.ValueCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column16 = new Xceed.Grid.ColumnManagerCell();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.panelMessages = new System.Windows.Forms.Panel();
			this.lblShowLast = new System.Windows.Forms.Label();
			this.comboShowLast = new System.Windows.Forms.ComboBox();
			this.lblShowLastMessages = new System.Windows.Forms.Label();
			this.lblMessages = new System.Windows.Forms.Label();
			this.visualGridElementStyle7 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle8 = new Xceed.Grid.VisualGridElementStyle();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.panelWelcome = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.txtHTML = new onlyconnect.HtmlEditor();
			this.tsDetails = new Xceed.SmartUI.Controls.TabStrip.SmartTabStrip(this.components);
			this.toolBarMessage = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.lblDetailsCaption = new Xceed.SmartUI.Controls.ToolBar.LabelTool("details:");
			this.toolPrint = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
			this.contextMenuItemWhitelist = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemWhitelist");
			this.contextMenuItemIPWhitelist = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemIPWhitelist");
			this.contextMenuItemBlacklist = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemBlacklist");
			this.contextMenuItemIPBlacklist = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemIPBlacklist");
			this.contextMenuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemDetails = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDetails");
			this.contextMenuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
			this.refreshTimer = new System.Windows.Forms.Timer(this.components);
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.detailGridTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.filterRow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panelMessages.SuspendLayout();
			this.panelWelcome.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelTop.Controls.Add(this.lblCaption);
			this.panelTop.Controls.Add(this.picCaption);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 75);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(764, 36);
			this.panelTop.TabIndex = 12;
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCaption.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblCaption.Location = new System.Drawing.Point(32, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(732, 36);
			this.lblCaption.TabIndex = 1;
			this.lblCaption.Text = "PP30_FILTERS_TASKPAD_LBLCAPTION";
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
			this.panelTopLine.Location = new System.Drawing.Point(0, 111);
			this.panelTopLine.Name = "panelTopLine";
			this.panelTopLine.Size = new System.Drawing.Size(764, 4);
			this.panelTopLine.TabIndex = 26;
			// 
			// smartToolBar1
			// 
			this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				this.toolFolderProperties,
																				this.separatorTool1,
																				this.toolRefresh,
																				this.chkPasueAutoUpdate});
			this.smartToolBar1.Location = new System.Drawing.Point(0, 48);
			this.smartToolBar1.Name = "smartToolBar1";
			this.smartToolBar1.Size = new System.Drawing.Size(764, 27);
			this.smartToolBar1.TabIndex = 28;
			this.smartToolBar1.Text = "smartToolBar1";
			this.smartToolBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
			this.smartToolBar1.Visible = false;
			// 
			// toolFolderProperties
			// 
			this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
			this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
			// 
			// toolRefresh
			// 
			this.toolRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
			this.toolRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
			// 
			// chkPasueAutoUpdate
			// 
			this.chkPasueAutoUpdate.Image = ((System.Drawing.Image)(resources.GetObject("chkPasueAutoUpdate.Image")));
			this.chkPasueAutoUpdate.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.chkPasueAutoUpdate_Click);
			// 
			// contextMenuBar
			// 
			this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				 this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(764, 24);
			this.contextMenuBar.TabIndex = 30;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2002;
			this.contextMenuBar.Visible = false;
			// 
			// contextMenuParent
			// 
			this.contextMenuParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				   this.contextMenuComponentProperties});
			this.contextMenuParent.Text = "contextMenuParent";
			// 
			// contextMenuComponentProperties
			// 
			this.contextMenuComponentProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuComponentProperties.Image")));
			this.contextMenuComponentProperties.Text = "contextMenuComponentProperties";
			this.contextMenuComponentProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.Columns.Add(this.colDateSent);
			this.gridItems.Columns.Add(this.colSender);
			this.gridItems.Columns.Add(this.colRecipients);
			this.gridItems.Columns.Add(this.colSubject);
			this.gridItems.Columns.Add(this.colSize);
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colAction);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
			this.gridItems.DetailGridTemplates.Add(this.detailGridTemplate1);
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.filterRow);
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridItems.Location = new System.Drawing.Point(12, 188);
			this.gridItems.Name = "gridItems";
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.SingleClickEdit = true;
			this.gridItems.Size = new System.Drawing.Size(744, 168);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colDateSent});
			this.gridItems.TabIndex = 58;
			this.gridItems.UIStyle = Xceed.Grid.UIStyle.UIStyle.Office;
			this.gridItems.AddingDataRow += new Xceed.Grid.AddingDataRowEventHandler(this.gridItems_AddingDataRow);
			this.gridItems.Sorted += new System.EventHandler(this.gridItems_Sorted);
			this.gridItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			this.gridItems.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			// 
			// colDateSent
			// 
			this.colDateSent.FormatSpecifier = "g";
			this.colDateSent.SortDirection = Xceed.Grid.SortDirection.Descending;
			this.colDateSent.VisibleIndex = 1;
			this.colDateSent.Width = 120;
			this.colDateSent.Initialize("DATE_SENT", typeof(System.DateTime));
			// 
			// colSender
			// 
			this.colSender.SortDirection = Xceed.Grid.SortDirection.None;
			this.colSender.VisibleIndex = 2;
			this.colSender.Initialize("SENDER", typeof(string));
			// 
			// colRecipients
			// 
			this.colRecipients.SortDirection = Xceed.Grid.SortDirection.None;
			this.colRecipients.VisibleIndex = 3;
			this.colRecipients.Initialize("RECIPIENTS", typeof(string));
			// 
			// colSubject
			// 
			this.colSubject.SortDirection = Xceed.Grid.SortDirection.None;
			this.colSubject.VisibleIndex = 4;
			this.colSubject.Initialize("SUBJECT", typeof(string));
			// 
			// colSize
			// 
			this.colSize.FormatSpecifier = "0 KB";
			this.colSize.SortDirection = Xceed.Grid.SortDirection.None;
			this.colSize.VisibleIndex = 5;
			this.colSize.Width = 60;
			this.colSize.Initialize("SIZE", typeof(int));
			// 
			// colImage
			// 
			this.colImage.SortDirection = Xceed.Grid.SortDirection.None;
			this.colImage.Title = "";
			this.colImage.VisibleIndex = 0;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE", typeof(int));
			// 
			// colAction
			// 
			this.colAction.SortDirection = Xceed.Grid.SortDirection.None;
			this.colAction.VisibleIndex = 6;
			this.colAction.Width = 200;
			this.colAction.Initialize("ACTION", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column15);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column16);
			this.dataRowTemplate1.EditEnded += new System.EventHandler(this.dataRowTemplate1_EditEnded);
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.Initialize("DATE_SENT");
			this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			// 
			// celldataRowTemplate1column12
			// 
			this.celldataRowTemplate1column12.Initialize("SENDER");
			this.celldataRowTemplate1column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			// 
			// celldataRowTemplate1column13
			// 
			this.celldataRowTemplate1column13.Initialize("RECIPIENTS");
			this.celldataRowTemplate1column13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			// 
			// celldataRowTemplate1column14
			// 
			this.celldataRowTemplate1column14.Initialize("SUBJECT");
			this.celldataRowTemplate1column14.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column14.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			// 
			// celldataRowTemplate1column15
			// 
			this.celldataRowTemplate1column15.Initialize("SIZE");
			this.celldataRowTemplate1column15.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column15.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			// 
			// celldataRowTemplate1column16
			// 
			this.celldataRowTemplate1column16.Initialize("ACTION");
			this.celldataRowTemplate1column16.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column16.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			// 
			// visualGridElementStyle1
			// 
			this.visualGridElementStyle1.BackColor = System.Drawing.Color.White;
			// 
			// visualGridElementStyle2
			// 
			this.visualGridElementStyle2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			// 
			// detailGridTemplate1
			// 
			this.detailGridTemplate1.AllowCellNavigation = false;
			this.detailGridTemplate1.Collapsed = true;
			this.detailGridTemplate1.Columns.Add(this.colRecipient);
			this.detailGridTemplate1.Columns.Add(this.colDetailImage);
			this.detailGridTemplate1.Columns.Add(this.colRecipientAction);
			this.detailGridTemplate1.DataRowTemplate = this.dataRowTemplate2;
			this.detailGridTemplate1.DataRowTemplateStyles.Add(this.visualGridElementStyle3);
			this.detailGridTemplate1.DataRowTemplateStyles.Add(this.visualGridElementStyle4);
			this.detailGridTemplate1.HeaderRows.Add(this.columnManagerRow2);
			this.detailGridTemplate1.ReadOnly = true;
			this.detailGridTemplate1.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																						this.colRecipient});
			// 
			// colRecipient
			// 
			this.colRecipient.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colRecipient.VisibleIndex = 1;
			this.colRecipient.Width = 200;
			this.colRecipient.Initialize("RECIPIENT", typeof(string));
			// 
			// colDetailImage
			// 
			this.colDetailImage.CanBeSorted = false;
			this.colDetailImage.Title = "";
			this.colDetailImage.VisibleIndex = 0;
			this.colDetailImage.Width = 18;
			this.colDetailImage.Initialize("IMAGE", typeof(int));
			// 
			// colRecipientAction
			// 
			this.colRecipientAction.VisibleIndex = 2;
			this.colRecipientAction.Width = 200;
			this.colRecipientAction.Initialize("ACTION", typeof(string));
			// 
			// dataRowTemplate2
			// 
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column1);
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column11);
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column12);
			// 
			// celldataRowTemplate2column1
			// 
			this.celldataRowTemplate2column1.Initialize("RECIPIENT");
			// 
			// celldataRowTemplate2column11
			// 
			this.celldataRowTemplate2column11.Initialize("IMAGE");
			// 
			// celldataRowTemplate2column12
			// 
			this.celldataRowTemplate2column12.Initialize("ACTION");
			// 
			// visualGridElementStyle3
			// 
			this.visualGridElementStyle3.BackColor = System.Drawing.Color.White;
			// 
			// visualGridElementStyle4
			// 
			this.visualGridElementStyle4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			// 
			// columnManagerRow2
			// 
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column1);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column11);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column12);
			this.columnManagerRow2.Height = 16;
			// 
			// cellcolumnManagerRow2column1
			// 
			this.cellcolumnManagerRow2column1.Initialize("RECIPIENT");
			// 
			// cellcolumnManagerRow2column11
			// 
			this.cellcolumnManagerRow2column11.Initialize("IMAGE");
			// 
			// cellcolumnManagerRow2column12
			// 
			this.cellcolumnManagerRow2column12.Initialize("ACTION");
			// 
			// filterRow
			// 
			this.filterRow.AllowCellNavigation = true;
			this.filterRow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(239)), ((System.Byte)(222)));
			this.filterRow.Cells.Add(this.cellvalueRow1DATE_SENT);
			this.filterRow.Cells.Add(this.cellvalueRow1SENDER);
			this.filterRow.Cells.Add(this.cellvalueRow1RECIPIENTS);
			this.filterRow.Cells.Add(this.cellvalueRow1SUBJECT);
			this.filterRow.Cells.Add(this.cellvalueRow1SIZE);
			this.filterRow.Cells.Add(this.cellvalueRow1IMAGE);
			this.filterRow.Cells.Add(this.cellvalueRow1ACTION);
			// 
			// cellvalueRow1DATE_SENT
			// 
			this.cellvalueRow1DATE_SENT.CanBeCurrent = false;
			this.cellvalueRow1DATE_SENT.Initialize("DATE_SENT");
			this.cellvalueRow1DATE_SENT.ReadOnly = true;
			// 
			// cellvalueRow1SENDER
			// 
			this.cellvalueRow1SENDER.BackColor = System.Drawing.SystemColors.Window;
			this.cellvalueRow1SENDER.CanBeCurrent = true;
			this.cellvalueRow1SENDER.Initialize("SENDER");
			this.cellvalueRow1SENDER.ReadOnly = false;
			this.cellvalueRow1SENDER.ValueChanged += new System.EventHandler(this.cellvalueRow1SENDER_ValueChanged);
			// 
			// cellvalueRow1RECIPIENTS
			// 
			this.cellvalueRow1RECIPIENTS.BackColor = System.Drawing.SystemColors.Window;
			this.cellvalueRow1RECIPIENTS.CanBeCurrent = true;
			this.cellvalueRow1RECIPIENTS.Initialize("RECIPIENTS");
			this.cellvalueRow1RECIPIENTS.ReadOnly = false;
			this.cellvalueRow1RECIPIENTS.ValueChanged += new System.EventHandler(this.cellvalueRow1SENDER_ValueChanged);
			// 
			// cellvalueRow1SUBJECT
			// 
			this.cellvalueRow1SUBJECT.BackColor = System.Drawing.SystemColors.Window;
			this.cellvalueRow1SUBJECT.CanBeCurrent = true;
			this.cellvalueRow1SUBJECT.Initialize("SUBJECT");
			this.cellvalueRow1SUBJECT.ReadOnly = false;
			this.cellvalueRow1SUBJECT.ValueChanged += new System.EventHandler(this.cellvalueRow1SENDER_ValueChanged);
			// 
			// cellvalueRow1SIZE
			// 
			this.cellvalueRow1SIZE.CanBeCurrent = false;
			this.cellvalueRow1SIZE.Initialize("SIZE");
			this.cellvalueRow1SIZE.ReadOnly = true;
			// 
			// cellvalueRow1IMAGE
			// 
			this.cellvalueRow1IMAGE.CanBeCurrent = false;
			this.cellvalueRow1IMAGE.Initialize("IMAGE");
			this.cellvalueRow1IMAGE.ReadOnly = true;
			this.cellvalueRow1IMAGE.Click += new System.EventHandler(this.cellvalueRow1IMAGE_Click);
			// 
			// cellvalueRow1ACTION
			// 
			this.cellvalueRow1ACTION.BackColor = System.Drawing.SystemColors.Window;
			this.cellvalueRow1ACTION.CanBeCurrent = true;
			this.cellvalueRow1ACTION.Initialize("ACTION");
			this.cellvalueRow1ACTION.ReadOnly = false;
			this.cellvalueRow1ACTION.ValueChanged += new System.EventHandler(this.cellvalueRow1SENDER_ValueChanged);
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column15);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column16);
			this.columnManagerRow1.Height = 16;
			// 
			// cellcolumnManagerRow1column11
			// 
			this.cellcolumnManagerRow1column11.Initialize("DATE_SENT");
			// 
			// cellcolumnManagerRow1column12
			// 
			this.cellcolumnManagerRow1column12.Initialize("SENDER");
			// 
			// cellcolumnManagerRow1column13
			// 
			this.cellcolumnManagerRow1column13.Initialize("RECIPIENTS");
			// 
			// cellcolumnManagerRow1column14
			// 
			this.cellcolumnManagerRow1column14.Initialize("SUBJECT");
			// 
			// cellcolumnManagerRow1column15
			// 
			this.cellcolumnManagerRow1column15.Initialize("SIZE");
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			// 
			// cellcolumnManagerRow1column16
			// 
			this.cellcolumnManagerRow1column16.Initialize("ACTION");
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// panelMessages
			// 
			this.panelMessages.Controls.Add(this.lblShowLast);
			this.panelMessages.Controls.Add(this.comboShowLast);
			this.panelMessages.Controls.Add(this.lblShowLastMessages);
			this.panelMessages.Controls.Add(this.lblMessages);
			this.panelMessages.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMessages.Location = new System.Drawing.Point(12, 165);
			this.panelMessages.Name = "panelMessages";
			this.panelMessages.Size = new System.Drawing.Size(744, 21);
			this.panelMessages.TabIndex = 60;
			// 
			// lblShowLast
			// 
			this.lblShowLast.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblShowLast.Location = new System.Drawing.Point(524, 0);
			this.lblShowLast.Name = "lblShowLast";
			this.lblShowLast.Size = new System.Drawing.Size(100, 21);
			this.lblShowLast.TabIndex = 62;
			this.lblShowLast.Text = "show the last";
			this.lblShowLast.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboShowLast
			// 
			this.comboShowLast.Dock = System.Windows.Forms.DockStyle.Right;
			this.comboShowLast.Items.AddRange(new object[] {
															   "50",
															   "100",
															   "250",
															   "500",
															   "1000"});
			this.comboShowLast.Location = new System.Drawing.Point(624, 0);
			this.comboShowLast.Name = "comboShowLast";
			this.comboShowLast.Size = new System.Drawing.Size(64, 21);
			this.comboShowLast.TabIndex = 61;
			this.comboShowLast.Text = "100";
			this.comboShowLast.Validating += new System.ComponentModel.CancelEventHandler(this.comboShowLast_Validating);
			this.comboShowLast.Validated += new System.EventHandler(this.comboShowLast_Validated);
			// 
			// lblShowLastMessages
			// 
			this.lblShowLastMessages.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblShowLastMessages.Location = new System.Drawing.Point(688, 0);
			this.lblShowLastMessages.Name = "lblShowLastMessages";
			this.lblShowLastMessages.Size = new System.Drawing.Size(56, 21);
			this.lblShowLastMessages.TabIndex = 63;
			this.lblShowLastMessages.Text = "messages";
			this.lblShowLastMessages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMessages
			// 
			this.lblMessages.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblMessages.Location = new System.Drawing.Point(0, 0);
			this.lblMessages.Name = "lblMessages";
			this.lblMessages.Size = new System.Drawing.Size(168, 21);
			this.lblMessages.TabIndex = 60;
			this.lblMessages.Text = "messages:";
			this.lblMessages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// visualGridElementStyle7
			// 
			this.visualGridElementStyle7.BackColor = System.Drawing.Color.White;
			// 
			// visualGridElementStyle8
			// 
			this.visualGridElementStyle8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(12, 508);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(744, 4);
			this.splitter1.TabIndex = 62;
			this.splitter1.TabStop = false;
			// 
			// panelLeft2
			// 
			this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft2.Location = new System.Drawing.Point(0, 115);
			this.panelLeft2.Name = "panelLeft2";
			this.panelLeft2.Size = new System.Drawing.Size(12, 397);
			this.panelLeft2.TabIndex = 63;
			// 
			// panelRight
			// 
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(756, 115);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(8, 397);
			this.panelRight.TabIndex = 64;
			// 
			// panelWelcome
			// 
			this.panelWelcome.Controls.Add(this.lblDesc);
			this.panelWelcome.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelWelcome.Location = new System.Drawing.Point(12, 115);
			this.panelWelcome.Name = "panelWelcome";
			this.panelWelcome.Size = new System.Drawing.Size(744, 50);
			this.panelWelcome.TabIndex = 65;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(744, 50);
			this.lblDesc.TabIndex = 0;
			this.lblDesc.Text = "PP30_FILTERS_TASKPAD_LBLDESC";
			this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDesc.UseMnemonic = false;
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(12, 186);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(744, 2);
			this.panel1.TabIndex = 66;
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.txtHTML);
			this.panel2.Controls.Add(this.tsDetails);
			this.panel2.Controls.Add(this.toolBarMessage);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(12, 360);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(744, 148);
			this.panel2.TabIndex = 70;
			// 
			// txtHTML
			// 
			this.txtHTML.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtHTML.DocumentEncoding = onlyconnect.EncodingType.Unicode;
			this.txtHTML.IsActivationEnabled = true;
			this.txtHTML.isActiveContentEnabled = true;
			this.txtHTML.IsAnsiStreamAlwaysUsed = false;
			this.txtHTML.IsContextMenuEnabled = false;
			this.txtHTML.IsDesignMode = false;
			this.txtHTML.Location = new System.Drawing.Point(0, 26);
			this.txtHTML.Name = "txtHTML";
			this.txtHTML.Size = new System.Drawing.Size(740, 97);
			this.txtHTML.TabIndex = 6;
			this.txtHTML.TabStop = false;
			this.txtHTML.Text = "htmlEditor1";
			this.txtHTML.ReadyStateChanged += new onlyconnect.ReadyStateChangedHandler(this.txtHTML_ReadyStateChanged);
			// 
			// tsDetails
			// 
			this.tsDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tsDetails.ItemsImageList = this.imagelistItems;
			this.tsDetails.Location = new System.Drawing.Point(0, 123);
			this.tsDetails.Name = "tsDetails";
			this.tsDetails.Size = new System.Drawing.Size(740, 21);
			this.tsDetails.TabIndex = 7;
			this.tsDetails.Text = "tsDetails";
			this.tsDetails.SelectedItemChanged += new System.EventHandler(this.tsDetails_SelectedItemChanged);
			// 
			// toolBarMessage
			// 
			this.toolBarMessage.Cursor = System.Windows.Forms.Cursors.Default;
			this.toolBarMessage.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				 this.lblDetailsCaption,
																				 this.toolPrint});
			this.toolBarMessage.Location = new System.Drawing.Point(0, 0);
			this.toolBarMessage.Name = "toolBarMessage";
			this.toolBarMessage.Size = new System.Drawing.Size(740, 26);
			this.toolBarMessage.TabIndex = 5;
			this.toolBarMessage.Text = "toolBarMessage";
			this.toolBarMessage.Resize += new System.EventHandler(this.toolBarMessage_Resize);
			// 
			// lblDetailsCaption
			// 
			this.lblDetailsCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDetailsCaption.Text = "details:";
			this.lblDetailsCaption.Width = 150;
			// 
			// toolPrint
			// 
			this.toolPrint.Enabled = false;
			this.toolPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolPrint.Image")));
			this.toolPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolPrint_Click);
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter2.Location = new System.Drawing.Point(12, 356);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(744, 4);
			this.splitter2.TabIndex = 71;
			this.splitter2.TabStop = false;
			// 
			// contextMenuBarItems
			// 
			this.contextMenuBarItems.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																					  this.contextMenuItemParent});
			this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBarItems.Name = "contextMenuBarItems";
			this.contextMenuBarItems.Size = new System.Drawing.Size(764, 24);
			this.contextMenuBarItems.TabIndex = 72;
			this.contextMenuBarItems.Text = "contextMenuBarItems";
			this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2002;
			this.contextMenuBarItems.Visible = false;
			// 
			// contextMenuItemParent
			// 
			this.contextMenuItemParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																						this.contextMenuItemWhitelist,
																						this.contextMenuItemIPWhitelist,
																						this.contextMenuItemBlacklist,
																						this.contextMenuItemIPBlacklist,
																						this.contextMenuItemSep1,
																						this.contextMenuItemDetails,
																						this.contextMenuItemSep2,
																						this.contextMenuItemRefresh});
			this.contextMenuItemParent.Text = "contextMenuItemParent";
			// 
			// contextMenuItemWhitelist
			// 
			this.contextMenuItemWhitelist.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemWhitelist.Image")));
			this.contextMenuItemWhitelist.Text = "contextMenuItemWhitelist";
			this.contextMenuItemWhitelist.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemWhitelist_Click);
			// 
			// contextMenuItemIPWhitelist
			// 
			this.contextMenuItemIPWhitelist.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemIPWhitelist.Image")));
			this.contextMenuItemIPWhitelist.Text = "contextMenuItemIPWhitelist";
			this.contextMenuItemIPWhitelist.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemIPWhitelist_Click);
			// 
			// contextMenuItemBlacklist
			// 
			this.contextMenuItemBlacklist.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemBlacklist.Image")));
			this.contextMenuItemBlacklist.Text = "contextMenuItemBlacklist";
			this.contextMenuItemBlacklist.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemBlacklist_Click);
			// 
			// contextMenuItemIPBlacklist
			// 
			this.contextMenuItemIPBlacklist.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemIPBlacklist.Image")));
			this.contextMenuItemIPBlacklist.Text = "contextMenuItemIPBlacklist";
			this.contextMenuItemIPBlacklist.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemIPBlacklist_Click);
			// 
			// contextMenuItemDetails
			// 
			this.contextMenuItemDetails.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDetails.Image")));
			this.contextMenuItemDetails.Text = "contextMenuItemDetails";
			this.contextMenuItemDetails.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuDetails_Click);
			// 
			// contextMenuItemRefresh
			// 
			this.contextMenuItemRefresh.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRefresh.Image")));
			this.contextMenuItemRefresh.Text = "contextMenuItemRefresh";
			this.contextMenuItemRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
			// 
			// refreshTimer
			// 
			this.refreshTimer.Interval = 10000;
			this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
			// 
			// ucDefTaskpad
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.gridItems);
			this.Controls.Add(this.splitter2);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelMessages);
			this.Controls.Add(this.panelWelcome);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.panelLeft2);
			this.Controls.Add(this.panelTopLine);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Controls.Add(this.contextMenuBarItems);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucDefTaskpad";
			this.Size = new System.Drawing.Size(764, 512);
			this.panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.detailGridTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.filterRow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panelMessages.ResumeLayout(false);
			this.panelWelcome.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Other controls events

		/// <summary>
		/// Clicking the image filter cell clears every filter and shows all rows.
		/// </summary>
		private void cellvalueRow1IMAGE_Click(object sender, System.EventArgs e)
		{
			FilterRows(true);
		}
		/// <summary>
		/// Shared ValueChanged handler for the sender, recipients, subject and action filter cells.
		/// The cell's Tag holds the last applied value, so filtering runs only when the text has
		/// actually changed. Errors, such as a null Value or Tag, are swallowed.
		/// </summary>
		private void cellvalueRow1SENDER_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (((ValueCell)sender).Value.ToString() != ((ValueCell)sender).Tag.ToString())
				{
					((ValueCell)sender).Tag = ((ValueCell)sender).Value;
					FilterRows(false);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Reapplies the filter line to every row, optionally clearing the filters first. It
		/// returns at once while Loading is set, so it cannot run during a load or the IP actions,
		/// and it holds Loading itself while it runs.
		/// </summary>
		private void FilterRows(bool ClearAllFiltering)
		{
			if (this.Loading)
				return;
			
			this.Loading = true;
			this.Cursor = Cursors.WaitCursor;
			// Lets the wait cursor paint before the loop starts.
			Application.DoEvents();

			try
			{
				if (ClearAllFiltering)
				{
					this.cellvalueRow1SENDER.Tag = "";
					this.cellvalueRow1SENDER.Value = "";
					this.cellvalueRow1RECIPIENTS.Tag = "";
					this.cellvalueRow1RECIPIENTS.Value = "";
					this.cellvalueRow1SUBJECT.Tag = "";
					this.cellvalueRow1SUBJECT.Value = "";
					this.cellvalueRow1ACTION.Tag = "";

					// Resetting the drop-down to its first entry restores the show-all choice. The
					// cell Value is set to that text, which FilterRow ignores if it begins with
					// "[".
					if (((GridComboBox)cellvalueRow1ACTION.CellEditor).Items.Count > 0)
					{
						((GridComboBox)cellvalueRow1ACTION.CellEditor).SelectedIndex = 0;
						this.cellvalueRow1ACTION.Value = ((GridComboBox)cellvalueRow1ACTION.CellEditor).Items[0].ToString();
					}
				}

				// Each row is tested on its own; rows are only hidden or shown, never removed.
				foreach (DataRow tmpRow in gridItems.DataRows)
				{
					FilterRow(tmpRow);
				}
			}
			catch
			{
			}

			// If an exception stops the loop partway, Loading and the cursor are still restored
			// here.
			this.Loading = false;
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Hides a row that fails any non-empty filter and shows it otherwise. match is true when
		/// the row is excluded, and each test runs only while the row is still included. Sender,
		/// recipients and subject are compared by case-insensitive prefix; action is compared
		/// exactly.
		/// </summary>
		private void FilterRow(DataRow tmpRow)
		{
			try
			{
				bool match = false;

				string senderFilter = MiscUtils.GetNonNullCellValueString(this.cellvalueRow1SENDER.Value).ToLower();
				string recipientsFilter = MiscUtils.GetNonNullCellValueString(this.cellvalueRow1RECIPIENTS.Value).ToLower();
				string subjectFilter = MiscUtils.GetNonNullCellValueString(this.cellvalueRow1SUBJECT.Value).ToLower();
				string actionFilter = MiscUtils.GetNonNullCellValueString(this.cellvalueRow1ACTION.Value);

				if (senderFilter.Length > 0)
				{
					if (!match)
					{
						string actCurrUsrSendr = tmpRow.Cells["SENDER"].Value.ToString().ToLower().Trim();

						// A sender passes if the address or its domain starts with the filter.
						// With the filter "bo", the sender " Bob@x " is lowercased and trimmed to
						// "bob@x", which passes.
						if (
							!actCurrUsrSendr.StartsWith(senderFilter) 
							&& !MiscUtils.GetEmailDomain(actCurrUsrSendr).StartsWith(senderFilter)
							)
						{
							match = true;
						}
					}
				}

				if (recipientsFilter.Length > 0)
				{
					if (!match)
					{
						bool foundMatch = false;
						// The recipients cell is split on commas, and the row passes if any one
						// trimmed address, or its domain, starts with the filter.
						string[] Recipients = tmpRow.Cells["RECIPIENTS"].Value.ToString().ToLower().Trim().Split(",".ToCharArray());

						foreach(string tmpRecipient in Recipients)
						{
							if (tmpRecipient.Trim().StartsWith(recipientsFilter) || MiscUtils.GetEmailDomain(tmpRecipient.Trim()).StartsWith(recipientsFilter))
							{
								foundMatch = true;
								break;
							}
						}

						if (foundMatch == false)
						{
							match = true;
						}
					}
				}

				if (subjectFilter.Length > 0)
				{
					if (!match)
					{
						if (!tmpRow.Cells["SUBJECT"].Value.ToString().ToLower().Trim().StartsWith(subjectFilter))
						{
							match = true;
						}
					}
				}

				// An empty action filter, or one beginning with "[", is treated as no filter.
				// Otherwise the ACTION text must equal it exactly, in its original case.
				if (actionFilter.Length > 0 && !actionFilter.StartsWith("["))
				{
					if (!match)
					{
						if (!tmpRow.Cells["ACTION"].Value.ToString().Equals(actionFilter))
						{
							match = true;
						}
					}
				}

				// Any exception leaves the row's visibility as it was.
				tmpRow.Visible = !match;
			}
			catch
			{
			}
		}

		#endregion

		#region Window Event Handlers

		private void gridItems_AddingDataRow(object sender, Xceed.Grid.AddingDataRowEventArgs e)
		{
		}

		#endregion

		/// <summary>
		/// Runs as a row edit ends. Adds the row's ACTION text to the action drop-down if it has
		/// not been seen yet, using a Hashtable kept in the combo's Tag as the set of seen texts.
		/// UpdateSecurity nulls that Tag, so a new set starts after each reset.
		/// </summary>
		private void dataRowTemplate1_EditEnded(object sender, System.EventArgs e)
		{
			Xceed.Grid.Editors.GridComboBox comb = (Xceed.Grid.Editors.GridComboBox)cellvalueRow1ACTION.CellEditor;
			Xceed.Grid.DataRow dr = (Xceed.Grid.DataRow)sender;

			if ((comb != null) && (dr.Cells["ACTION"].Value != null))
			{
				System.Collections.Hashtable hash = (System.Collections.Hashtable)comb.Tag;
				if (hash == null)
					hash = new System.Collections.Hashtable();

				string action = dr.Cells["ACTION"].Value.ToString();
				
				if (!hash.ContainsKey(action))  
				{
					comb.Items.Add(action);
					hash.Add(action, null);
				}

				comb.Tag = hash;
				

				// If the action filter is still empty, it is set to the first drop-down entry so
				// the cell shows a choice.
				if (MiscUtils.GetNonNullCellValueString(this.cellvalueRow1ACTION.Value).Length == 0)
				{
					if (comb.Items.Count > 0)
					{
						this.cellvalueRow1ACTION.Value = comb.Items[0].ToString();
					}
				}

			}
		}

		#region Helper Methods

		/// <summary>
		/// Reads an XML file through a Monitoring object created for this computer, local or
		/// remote, and parses it. Returns false with ErrorMessage set when the remote connection,
		/// the file read or the parse fails, leaving xmlDoc null.
		/// </summary>
		private bool MyReadXmlDocumentEx(string XmlFilename, out XmlDocument xmlDoc, out string ErrorMessage)
		{
			xmlDoc = null;
			ErrorMessage = "";

			try
			{
				Monitoring tmpMonitoringObj = null;
				System.Runtime.Remoting.Channels.IChannel tmpMonitoringObjChannel = null;

				if (Folder.Component.Computer.IsLocal)
				{
					tmpMonitoringObj = new Monitoring();
				}
				else
				{
					if (!RemotingUtils.GetRemoteMonitorObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out tmpMonitoringObj, out tmpMonitoringObjChannel, out ErrorMessage))
					{
						return(false);
					}
				}			
				
				System.IO.MemoryStream tmpMemoryStream = null;

				if (!tmpMonitoringObj.GetFileStream(XmlFilename, out tmpMemoryStream, out ErrorMessage))
				{
					return(false);
				}

				// The stream is read to the end as text by a StreamReader before parsing.
				System.IO.StreamReader tmpStreamReader = new StreamReader(tmpMemoryStream);
				xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(tmpStreamReader.ReadToEnd());

				tmpStreamReader.Close();
				tmpMemoryStream.Close();
			
				// A remote channel opened above is closed once the document has loaded.
				if (tmpMonitoringObjChannel != null)
				{
					RemotingUtils.CloseMonitoringObject(tmpMonitoringObjChannel,out ErrorMessage);
				}
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same read and parse, but using a Monitoring object owned by the caller, so no object is
		/// created and no channel is closed here.
		/// </summary>
		private bool MyReadXmlDocumentEx(QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring monitoringObj, string XmlFilename, out XmlDocument xmlDoc, out string ErrorMessage)
		{
			xmlDoc = null;
			ErrorMessage = "";

			try
			{
			
				System.IO.MemoryStream tmpMemoryStream = null;

				if (!monitoringObj.GetFileStream(XmlFilename, out tmpMemoryStream, out ErrorMessage))
				{
					return(false);
				}

				System.IO.StreamReader tmpStreamReader = new StreamReader(tmpMemoryStream);
				xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(tmpStreamReader.ReadToEnd());

				tmpStreamReader.Close();
				tmpMemoryStream.Close();
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
				return false;
			}
			return true;
		}

		#endregion

		#region XSLT Helper Methods

		#region Methods
		/// <summary>
		/// Returns the HTML with each src=" attribute prefixed by the path MskePathFilename builds
		/// from the XsltPath registry value and an empty file name.
		/// </summary>
		private string FixImagePathInHtml(string rawHtml)
		{
			// Do a replace and look for the src= tags. This is easier
			// than loading it into an xml file and finding the objects..
			// Prefix the image file names with the XSLT location.
			string fullPath = MiscUtils.MskePathFilename(RegUtils.GetPPString("XsltPath"),"");
			
			// For src="a.gif" and a prefix P the result is src="Pa.gif". Every occurrence of the
			// text is replaced, not only those in image tags.
			rawHtml = rawHtml.Replace("src=\"", "src=\"" + fullPath);

			return rawHtml;

		}

		#endregion

		#endregion


		/// <summary>
		/// Each time the HTML view changes ready state, focus is handed back to the grid.
		/// </summary>
		private void txtHTML_ReadyStateChanged(object sender, onlyconnect.ReadyStateChangedEventArgs e)
		{
			this.gridItems.Focus();
		}

		/// <summary>
		/// Stylesheets are loaded from the XsltPath folder on first use and reused for every later
		/// selection. Edits to those files are not picked up while this control exists.
		/// </summary>
		private DOMDocument30 objASXSL = null;
		private DOMDocument30 objAVXSL = null;
		private DOMDocument30 objRuleXSL = null;
		private DOMDocument30 objFldXSL = null;

		/// <summary>
		/// Resuming (tool unchecked and visible) first reloads the whole list, then the timer state
		/// follows the tool.
		/// </summary>
		private void chkPasueAutoUpdate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if (! this.chkPasueAutoUpdate.Checked && this.chkPasueAutoUpdate.Visible) 
			{
				UpdateInformation();
			}
			refreshTimer.Enabled = ! this.chkPasueAutoUpdate.Checked && this.chkPasueAutoUpdate.Visible;
		}

		/// <summary>
		/// Appends records added to PP4_MSGHISTORY since the last load and applies the current
		/// filter to them. It then trims old rows back to the limit and updates gridItems.Tag. It
		/// runs only in table mode and only after a load has stored a marker in gridItems.Tag.
		/// </summary>
		private void refreshTimer_Tick(object sender, System.EventArgs e)
		{
			// Skips this tick while anything else holds Loading; the next tick tries again.
			if (this.Loading)
				return;

			if (gridItems.Tag == null)
				return;

			try
			{
				// Loading is held for the whole tick and released in finally, including on the
				// early returns below.
				this.Loading = true;

				//Check to see wether the history data has changed
				
				if (DateTime.Now.Hour == 0)
				{
					// During hour 0 of the local clock the tick does nothing.
					return;
				}
				// ADO mode is not polled; only a manual refresh updates it.
				if (DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_HISTORY_USE_ADO", "0").Equals("1"))
				{
					return;
				}

				Data4 tmpHistoryTable = new Data4(Folder.Component.Computer.Codebase,"PP4_MSGHISTORY");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError tmpMessage = new frmDataError(Folder.Component.Computer.Codebase);
					tmpMessage.ShowDialog();
					tmpMessage.Dispose();
					return;
				}

				Field4 fldSORT_ID = new Field4(tmpHistoryTable,"SORT_ID");
				Field4 fldDATEYEAR = new Field4(tmpHistoryTable,"DATEYEAR");
				Field4 fldDATEMONTH = new Field4(tmpHistoryTable,"DATEMONTH");
				Field4 fldDATEDAY = new Field4(tmpHistoryTable,"DATEDAY");
				Field4 fldDATEHOUR = new Field4(tmpHistoryTable,"DATEHOUR");
				Field4 fldDATEMIN = new Field4(tmpHistoryTable,"DATEMIN");
				Field4 fldDATESEC = new Field4(tmpHistoryTable,"DATESEC");
				Field4 fldSENDER = new Field4(tmpHistoryTable,"SENDER");
				Field4 fldRECIPIENTS = new Field4(tmpHistoryTable,"RECIPIENTS");
				Field4 fldSUBJECT = new Field4(tmpHistoryTable,"SUBJECT");
				Field4 fldMSGSIZE = new Field4(tmpHistoryTable,"MSGSIZE");
				Field4 fldFROMACTION = new Field4(tmpHistoryTable,"FROMACTION");
				Field4 fldFROMACTDA1 = new Field4(tmpHistoryTable,"FROMACTDA1");
				Field4 fldFROMACTDA2 = new Field4(tmpHistoryTable,"FROMACTDA2");
				Field4 fldTOACTION = new Field4(tmpHistoryTable,"TOACTION");
				Field4 fldTOACTDA1 = new Field4(tmpHistoryTable,"TOACTDA1");
				Field4 fldTOACTDA2 = new Field4(tmpHistoryTable,"TOACTDA2");

				tmpHistoryTable.go(1);

				//Check if there is a change in the data
				int OldMessageCount = Convert.ToInt32(gridItems.Tag);
				// Equal markers mean nothing new, and only the table is closed.
				int NewMessageCount = fldSORT_ID.getInt();

				if (OldMessageCount != NewMessageCount)
				{
					// Snapshot of the sorted rows taken before anything is added. It is used both
					// to decide scrolling and to choose which rows to remove afterwards.
					Xceed.Grid.Collections.ReadOnlyDataRowList sortedRows = this.gridItems.GetSortedDataRows(true);

					bool keepFocus = false;
					
					// keepFocus is set when rows exist, a current row is set, and the first sorted
					// row is also the first visible row. The check below also sets it when there
					// is no current row.
					if (this.gridItems.DataRows.Count > 0 && this.gridItems.CurrentRow != null && sortedRows.Count > 0 && sortedRows[0].Index == ((DataRow)this.gridItems.FirstVisibleRow).Index)
					{
						keepFocus = true;
					}

					if (this.gridItems.CurrentRow == null)
					{
						keepFocus = true;
					}

					do
					{
						// Each pass positions on the record named by OldMessageCount, starting at
						// the old marker.
						tmpHistoryTable.go(OldMessageCount);

						try
						{
							DataRow tmpRow = gridItems.DataRows.AddNew();
						
							tmpRow.Cells["DATE_SENT"].Value = new DateTime(fldDATEYEAR.getInt(), fldDATEMONTH.getInt(), fldDATEDAY.getInt(), fldDATEHOUR.getInt(), fldDATEMIN.getInt(), fldDATESEC.getInt());
							tmpRow.Cells["SENDER"].Value = fldSENDER.str();
							tmpRow.Cells["RECIPIENTS"].Value = fldRECIPIENTS.str();

							string strSubject = "";
							if (fldSUBJECT.str().StartsWith("{B64"))
							{
								try
								{
									strSubject = System.Text.Encoding.Unicode.GetString(Convert.FromBase64String(fldSUBJECT.str().Substring(4)));
								}
								catch
								{
								}
							}

							if (strSubject.Length > 0)
							{
								tmpRow.Cells["SUBJECT"].Value = strSubject;
							}
							else
							{
								tmpRow.Cells["SUBJECT"].Value = fldSUBJECT.str();
							}

							tmpRow.Cells["SIZE"].Value = fldMSGSIZE.getInt();

							switch (fldFROMACTION.getInt())
							{
								case 1:
									//Folder
									switch (fldTOACTION.getInt())
									{
										case 0:
											tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_ACCEPTEDFROMFOLDER", fldFROMACTDA1.str());
											tmpRow.Cells["IMAGE"].Value = 14;
											break;
										case 1:
											tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MOVEDFROMFOLDER", fldFROMACTDA1.str(), fldTOACTDA1.str());
											tmpRow.Cells["IMAGE"].Value = 15;
											break;
										case 3:
											tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_DELETEDFROMFOLDER", fldFROMACTDA1.str());
											tmpRow.Cells["IMAGE"].Value = 16;
											break;
									}
									break;
								case 2:
									//CR
									tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_DELIVEREDFROMCR");
									tmpRow.Cells["IMAGE"].Value = 14;
									break;
								default:
									switch (fldTOACTION.getInt())
									{
										case 0:
											tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MESSAGEDELIVERED");
											tmpRow.Cells["IMAGE"].Value = 10;
											break;
										case 1:
											tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MOVEDTOFOLDER", fldTOACTDA1.str());
											tmpRow.Cells["IMAGE"].Value = 11;
											break;
										case 2:
											tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_REDIRECTEDTOEMAIL", fldTOACTDA1.str());
											tmpRow.Cells["IMAGE"].Value = 12;
											break;
										case 3:
											tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MESSAGEDELETED");
											tmpRow.Cells["IMAGE"].Value = 13;
											break;
										case 4:
											tmpRow.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_HISTORY_TASKLIST_DELIVEREDTOJUNKFOLDER");
											tmpRow.Cells["IMAGE"].Value = 10;
											break;
									}
									break;
							}

							//Keep the history record number
							tmpRow.Tag = tmpHistoryTable.recNo();

							tmpRow.EndEdit();
							if (fldRECIPIENTS.str().IndexOf(",") != -1 && tmpRow.DetailGrids.Count > 0)
							{
								tmpRow.ShowPlusMinus = Xceed.Grid.ShowPlusMinus.Always;

								DataRow tmpSubRow = tmpRow.DetailGrids[0].DataRows.AddNew();
								tmpSubRow.Visible = false;
								tmpSubRow.EndEdit();

								tmpRow.DetailGrids[0].CollapsedChanged += new EventHandler(DetailGrid_CollapsedChanged);
							}
							else
							{
								tmpRow.ShowPlusMinus = Xceed.Grid.ShowPlusMinus.Never;
							}

							// New rows get the current filter line applied so they match the rows
							// already shown.
							FilterRow(tmpRow);
						}
						catch
						{
						}

						// Reaching recCount wraps to record 2, never to record 1, which holds the
						// marker. With recCount 10, old marker 9 and new marker 3, records 9, 10
						// and 2 are added and the loop stops at 3.
						if (OldMessageCount >= tmpHistoryTable.recCount())
						{
							OldMessageCount = 2;
						}
						else
						{
							OldMessageCount = OldMessageCount + 1;
						}
					} while (OldMessageCount != NewMessageCount);

					// Rows are removed from the end of the pre-insert snapshot, one per pass,
					// until the grid holds at most the limit or the snapshot runs out; the body
					// runs at least once. With a limit of 100, 100 old rows and 3 new ones, the
					// last three snapshot rows are removed.
					if (sortedRows.Count > 0)
					{
						int msgThreshold = Convert.ToInt32(this.comboShowLast.Text);
						int removeIndex = sortedRows.Count - 1;

						do
						{
							this.gridItems.DataRows.Remove((DataRow)sortedRows[removeIndex]);
							removeIndex--;
						}
						while (this.gridItems.DataRows.Count > msgThreshold && removeIndex >= 0);
							
					}	

					// Scrolls with ScrollDirection.Last when keepFocus was set; otherwise the view
					// stays where it was.
					if (keepFocus)
					{
						this.gridItems.Scroll(ScrollDirection.Last);
					}

					// Stores the new marker so the next tick compares against it.
					gridItems.Tag = NewMessageCount;

				}
				tmpHistoryTable.close();
			}
			catch
			{
			}
			finally
			{
				// Always runs, so an exception or early return never leaves Loading set.
				this.Loading = false;
			}
		}

		/// <summary>
		/// Rebuilds the details tabs for a single selected row. It resolves the row's XML, runs
		/// each applicable XSL report and adds one tab per report, then selects the first tab,
		/// which loads its HTML through tsDetails_SelectedItemChanged. Zero or several selected
		/// rows clear the viewer.
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			// Ignored while Loading is set, so selection changes raised during a load, filter or
			// timer update do nothing.
			if (this.Loading)
				return;
			
			this.Loading = true;
			try
			{
				// Old tabs and HTML are cleared first, so a message without reports shows nothing.
				this.tsDetails.Items.Clear();
				this.txtHTML.LoadDocument("");

				if (gridItems.SelectedRows.Count == 1)
				{
					XmlDocument MyXmlDoc = null;

					if (gridItems.SelectedRows[0].Tag is XmlDocument)
					{
						MyXmlDoc = (XmlDocument)gridItems.SelectedRows[0].Tag;
					}
					else if (gridItems.SelectedRows[0].Tag.GetType() == typeof(string))
					{
						MyXmlDoc = new XmlDocument();
						MyXmlDoc.LoadXml(gridItems.SelectedRows[0].Tag.ToString());
					}
					else if (gridItems.SelectedRows[0].Tag.GetType() == typeof(System.Int32))
					{
						//Do a history lookup for the record
						Data4 tmpHistoryTable = new Data4(Folder.Component.Computer.Codebase, "PP4_MSGHISTORY");
						if (Folder.Component.Computer.Codebase.errorCode != 0)
						{
							frmDataError tmpMessage = new frmDataError(Folder.Component.Computer.Codebase);
							tmpMessage.ShowDialog();
							tmpMessage.Dispose();
							this.Loading = false;
							return;
						}

						Field4memo fldHistoryXML = new Field4memo(tmpHistoryTable,"XML");
						// The record's XML is read and the table closed before parsing, so a parse
						// error does not leave the table open.
						tmpHistoryTable.go(Convert.ToInt32(gridItems.SelectedRows[0].Tag));

						string strHistoryXml = fldHistoryXML.str();

						tmpHistoryTable.close();

						MyXmlDoc = new XmlDocument();
						MyXmlDoc.LoadXml(strHistoryXml);
					}
					else if (Tag is RecipientXmlDocument)
					{
						//Assume a RecipientXmlDocument
						string ErrorMessage = "";
						MyReadXmlDocumentEx(((RecipientXmlDocument)gridItems.SelectedRows[0].Tag).xmlFilename, out MyXmlDoc, out ErrorMessage);
					}
					
					if (MyXmlDoc != null)
					{
						// MESSAGE/ANTISPAM with a true checked attribute adds the spam report tab,
						// with icon 17.
						XmlNode asNode = MyXmlDoc.SelectSingleNode("MESSAGE/ANTISPAM");
						if (asNode != null && MiscUtils.XmlGetAttributeBoolValue(asNode.Attributes, "checked"))
						{
							if (objASXSL == null)
							{
								string XSLFile = MiscUtils.MskePathFilename(RegUtils.GetPPString("XsltPath"),"PP4_History.xsl");
								objASXSL = new DOMDocument30Class();
								objASXSL.validateOnParse = true;
								objASXSL.load(XSLFile);
							}

							// Each transform loads the message's InnerXml into a new MSXML
							// document and applies the cached stylesheet; the resulting HTML
							// string becomes the tab's Tag.
							DOMDocument30 objXML = new DOMDocument30Class();
							objXML.validateOnParse = true;
							objXML.loadXML(MyXmlDoc.InnerXml);

							string strSpamReport = objXML.transformNode(objASXSL);
							
							Xceed.SmartUI.Controls.TabStrip.Tab tab1 = new Xceed.SmartUI.Controls.TabStrip.Tab();
							tab1.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_ASREPORT");
							tab1.ImageIndex = 17;
							tab1.Tag = strSpamReport;
							this.tsDetails.Items.Add(tab1);
						}

						// A true rulesProcessed attribute on the root adds the rules tab, with
						// icon 18.
						if (MyXmlDoc.DocumentElement != null && MiscUtils.XmlGetAttributeBoolValue(MyXmlDoc.DocumentElement.Attributes, "rulesProcessed"))
						{
							if (objRuleXSL == null)
							{
								string XSLFile = MiscUtils.MskePathFilename(RegUtils.GetPPString("XsltPath"),"PP4_RuleHistory.xsl");
								objRuleXSL = new DOMDocument30Class();
								objRuleXSL.validateOnParse = true;
								objRuleXSL.load(XSLFile);
							}

							DOMDocument30 objXML = new DOMDocument30Class();
							objXML.validateOnParse = true;
							objXML.loadXML(MyXmlDoc.InnerXml);

							string strRulReport = objXML.transformNode(objRuleXSL);
							
							Xceed.SmartUI.Controls.TabStrip.Tab tab1 = new Xceed.SmartUI.Controls.TabStrip.Tab();
							tab1.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_RULES");
							tab1.ImageIndex = 18;
							tab1.Tag = strRulReport;
							this.tsDetails.Items.Add(tab1);
						}

						// fromFolder messages get a folder report only when PP4_FromFolder.xsl
						// exists; the other stylesheets are loaded without such a check.
						if (MiscUtils.XmlGetAttributeBoolValue(MyXmlDoc.DocumentElement.Attributes, "fromFolder"))
						{
							string xlsLocation = MiscUtils.MskePathFilename(RegUtils.GetPPString("XsltPath"),"PP4_FromFolder.xsl");
							if (System.IO.File.Exists(xlsLocation))
							{
								if (objFldXSL == null)
								{
									objFldXSL = new DOMDocument30Class();
									objFldXSL.validateOnParse = true;
									objFldXSL.load(xlsLocation);
								}

								DOMDocument30 objXML = new DOMDocument30Class();
								objXML.validateOnParse = true;
								objXML.loadXML(MyXmlDoc.InnerXml);

								string strFldReport = objXML.transformNode(objFldXSL);
								
								Xceed.SmartUI.Controls.TabStrip.Tab tab1 = new Xceed.SmartUI.Controls.TabStrip.Tab();
								tab1.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_FLDREPORT");
								tab1.ImageIndex = 11;
								tab1.Tag = strFldReport;
								this.tsDetails.Items.Add(tab1);
							}
						}

						// MESSAGE/ANTIVIRUS with a true checked attribute adds the antivirus tab,
						// with icon 19. Tabs therefore appear in the order spam, rules, folder,
						// antivirus.
						XmlNode avNode = MyXmlDoc.SelectSingleNode("MESSAGE/ANTIVIRUS");
						if (avNode != null && MiscUtils.XmlGetAttributeBoolValue(avNode.Attributes, "checked"))
						{
							if (objAVXSL == null)
							{
								string XSLFile = MiscUtils.MskePathFilename(RegUtils.GetPPString("XsltPath"),"PP4_AVHistory.xsl");
								objAVXSL = new DOMDocument30Class();
								objAVXSL.validateOnParse = true;
								objAVXSL.load(XSLFile);
							}

							DOMDocument30 objXML = new DOMDocument30Class();
							objXML.validateOnParse = true;
							objXML.loadXML(MyXmlDoc.InnerXml);

							string strAVReport = objXML.transformNode(objAVXSL);
							
							Xceed.SmartUI.Controls.TabStrip.Tab tab1 = new Xceed.SmartUI.Controls.TabStrip.Tab();
							tab1.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_AVREPORT");
							tab1.ImageIndex = 19;
							tab1.Tag = strAVReport;
							this.tsDetails.Items.Add(tab1);
						}
					}
					// Selecting the first tab triggers tsDetails_SelectedItemChanged, which loads
					// its HTML and enables printing.
					if (this.tsDetails.Items.Count > 0)
					{
						this.tsDetails.SelectedItem = this.tsDetails.Items[0];
					}
				}
				else
				{
					this.txtHTML.LoadDocument("");
					this.toolPrint.Enabled = false;
				}
			}
			catch
			{
			}

			//Stop text box from grabbing focus
			this.gridItems.Focus();

			// Exceptions above are swallowed, but focus and Loading are still restored.
			this.Loading = false;
		}

		/// <summary>
		/// Ctrl+A selects every data row, including rows hidden by the filter. The Apps key opens
		/// the item menu at the grid's top-left corner. This handler is wired both to the grid and
		/// to the row template cells.
		/// </summary>
		private void gridItems_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				//Special case for ctrl+A (Add to selection rows)
				if (e.KeyCode == System.Windows.Forms.Keys.A && e.Modifiers == System.Windows.Forms.Keys.Control)
				{
					// The selection is rebuilt inside BeginInit/EndInit so the grid does not
					// repaint for each added row.
					this.gridItems.BeginInit();
					this.gridItems.SelectedRows.Clear();

					foreach(DataRow tmpRow in this.gridItems.DataRows)
					{
						this.gridItems.SelectedRows.Add(tmpRow);
					}
					this.gridItems.EndInit();
					return;
				}

				//Let's see if the pop up Context key has been pressed (Find out using system.windows.forms.keys enum)
				if (e.KeyCode == System.Windows.Forms.Keys.Apps)
				{
					ShowItemContextMenu(sender, new Point(this.gridItems.Left, this.gridItems.Top));
				}
			}
			catch (Exception ex)
			{
				frmException tmpMessage = new frmException(ex);
				tmpMessage.ShowDialog();
			}
		}

		/// <summary>
		/// Only right-button releases open the menu, at the mouse position relative to the sender.
		/// </summary>
		private void gridItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				//Check for right mouse button (using system.windows.forms.mousebuttons)
				if (e.Button != System.Windows.Forms.MouseButtons.Right)
				{
					return;
				}
			
				ShowItemContextMenu(sender, new Point(e.X, e.Y));
			}
			catch (Exception ex)
			{
				frmException tmpMessage = new frmException(ex);
				tmpMessage.ShowDialog();
			}
		}

		/// <summary>
		/// Opens the item context menu at a point given in the sender's coordinates. When the
		/// sender is a data cell, its row first becomes the only selected row and the current row.
		/// </summary>
		private void ShowItemContextMenu(object sender, Point pt)
		{
			try
			{
				if (sender.GetType() == typeof(Xceed.Grid.DataCell))
				{
					//Grab the row associated with the cell and make it the current row
					Xceed.Grid.DataCell tmpCell = (Xceed.Grid.DataCell)sender;
					this.gridItems.SelectedRows.Clear();
					this.gridItems.SelectedRows.Add(tmpCell.ParentRow);
					this.gridItems.CurrentRow = tmpCell.ParentRow;

					// The point is converted from the cell's coordinates to screen coordinates and
					// then to this control's client area, where the menu bar is placed.
					pt = tmpCell.PointToScreen(pt);
					pt = this.PointToClient(pt);
				}
				else
				{
					pt = this.gridItems.PointToScreen(pt);
					pt = this.PointToClient(pt);
				}

				//Check if an item is selected
				this.contextMenuItemDetails.Visible = (this.gridItems.SelectedRows.Count > 0 && Rights.Edit);
				// The four filter actions, Details and both separators appear only with at least
				// one selected row and Edit rights; Refresh always appears.
				this.contextMenuItemSep1.Visible = (this.gridItems.SelectedRows.Count > 0 && Rights.Edit);
				this.contextMenuItemWhitelist.Visible = (this.gridItems.SelectedRows.Count > 0 && Rights.Edit);
				this.contextMenuItemIPWhitelist.Visible = (this.gridItems.SelectedRows.Count > 0 && Rights.Edit);
				this.contextMenuItemBlacklist.Visible = (this.gridItems.SelectedRows.Count > 0 && Rights.Edit);
				this.contextMenuItemIPBlacklist.Visible = (this.gridItems.SelectedRows.Count > 0 && Rights.Edit);
				this.contextMenuItemSep2.Visible = (this.gridItems.SelectedRows.Count > 0 && Rights.Edit);

				// The menu bar is undocked, shrunk to zero size and moved to the point, and its
				// parent item is hidden, so only the drop-down appears there.
				this.contextMenuBarItems.Parent = this;
				this.contextMenuBarItems.Dock = System.Windows.Forms.DockStyle.None;
				this.contextMenuBarItems.Left = 0;
				this.contextMenuBarItems.Top = 0;
				this.contextMenuBarItems.Width = 0;
				this.contextMenuBarItems.Height = 0;
				this.contextMenuItemParent.FitHeightToLayout = false;
				this.contextMenuItemParent.FitWidthToLayout = false;
				this.contextMenuItemParent.Visible = false;
				this.contextMenuBarItems.Left = pt.X;
				this.contextMenuBarItems.Top = pt.Y;

				// Opens the drop-down anchored at the bar's new position.
				this.contextMenuItemParent.OpenDropDown();
			}
			catch (Exception ex)
			{
				frmException tmpMessage = new frmException(ex);
				tmpMessage.ShowDialog();
			}
		}
	}
}
