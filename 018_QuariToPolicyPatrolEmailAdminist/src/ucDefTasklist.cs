/*
 * Shows a folder's messages in a grid, with a detail area for the selected message and a filter
 * line, and supplies its own toolbar and context-menu items to a hosting window. The constructor
 * sets the Xceed license keys, builds the designer layout, restores the saved control size and
 * fills every caption from resource strings. Dispose saves the size again. UpdateSecurity reads
 * the folder's rights into Rights and enables or shows actions to match, and PoppingContextMenu
 * later reuses that stored value. Each public step catches its own exceptions and shows them in an
 * frmException dialog instead of passing them to the caller.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.SmartUI.Controls.TabStrip;

using PP4_RedoLib;
using QuariTo.PolicyPatrol.Email.Administration.RemoteObjects;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

using MSXML2;
using ADODB;
using MenuItem = Xceed.SmartUI.Controls.MenuBar.MenuItem;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTasklist : ucBaseTasklist
	{
		private Panel panelTop;
		internal Label lblCaption;
		internal PictureBox picCaption;
		private Panel panelTopLine;
		private Panel panelLeft2;
		private Panel panelTop2;
		private Label lblDesc;
		private Panel panelBottom;
		private Panel panelButtons;
		private Panel panelButton_sep2;
		private Panel panelButton_sep1;
		private Panel panelSep1;

		private System.ComponentModel.IContainer components = null;
		private Panel panelRight = null;
		private SmartToolBar smartToolBar1;
		private Tool toolNewItem;
		private Tool toolFolderProperties;
		private ImageList imagelistItems;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private SmartMenuBar contextMenuBarItems;
		private PopupMenuItem contextMenuItemParent;
		private MenuItem contextMenuItemMove;
		private MenuItem contextMenuItemDelete;
		private SeparatorMenuItem contextMenuItemSep2;
		private MenuItem contextMenuItemRefresh;
		private SmartMenuBar contextMenuBar;
		private MainMenuItem contextMenuParent;
		private MenuItem contextMenuNewItem;
		private MenuItem contextMenuFolderProperties;
		private MenuItem contextMenuDeleteFolder;
		private Panel panelDetails;
		private Column colDateSent;
		private ColumnManagerCell cellcolumnManagerRow1column11;
		private DataCell celldataRowTemplate1column11;
		private Column colSender;
		private ColumnManagerCell cellcolumnManagerRow1column12;
		private DataCell celldataRowTemplate1column12;
		private Column colRecipients;
		private ColumnManagerCell cellcolumnManagerRow1column13;
		private DataCell celldataRowTemplate1column13;
		private Column colSubject;
		private ColumnManagerCell cellcolumnManagerRow1column14;
		private DataCell celldataRowTemplate1column14;
		private Column colSize;
		private ColumnManagerCell cellcolumnManagerRow1column15;
		private DataCell celldataRowTemplate1column15;
		private Splitter splitter1;
		private Button btnMove;
		private Button btnDelete;
		private Button btnDeliver;
		private MenuItem contextMenuItemDeliver;
		private LabelTool lblFromTitle;
		private LabelTool lblFrom;
		private LabelTool lblToTitle;
		private LabelTool lblTo;
		private LabelTool lblCcTitle;
		private LabelTool lblCc;
		private LabelTool lblDateSentTitle;
		private LabelTool lblDateSent;
		private SmartToolBar toolBarMessage;
		private LabelTool lblSubjectTitle;
		private LabelTool lblSubject;
		private LabelTool lblAttachTitle;
		private Splitter splitter2;
		private SmartTreeView treeviewItems;
		private DetailGrid detailGridTemplate1;
		private ColumnManagerRow columnManagerRow2;
		private DataRow dataRowTemplate2;
		private Column colRecipient;
		private ColumnManagerCell cellcolumnManagerRow2column1;
		private DataCell celldataRowTemplate2column1;
		private VisualGridElementStyle visualGridElementStyle3;
		private VisualGridElementStyle visualGridElementStyle4;
		private VisualGridElementStyle visualGridElementStyle1;
		private VisualGridElementStyle visualGridElementStyle2;
		private Column colDetailImage;
		private ColumnManagerCell cellcolumnManagerRow2column11;
		private DataCell celldataRowTemplate2column11;
		private Column colInformation;
		private ColumnManagerCell cellcolumnManagerRow1column16;
		private DataCell celldataRowTemplate1column16;
		private SmartTabStrip tsDetails;
		private Panel panelMessageDetails;
		private Panel panelDetailsLeft;
		private Panel panel1;
		private Label lblItems;
		private MenuItem contextMenuItemWhitelist;
		private SeparatorMenuItem contextMenuItemSep1;
		private MenuItem contextMenuItemBlacklist;
		private SeparatorMenuItem contextMenuItemSep4;
		private MenuItem contextMenuItemDetails;
		private Tool toolPrint;
		private MenuItem contextMenuItemIPBlacklist;
		private SeparatorTool separatorTool1;
		private Tool toolRefresh;
		private MenuItem contextMenuItemIPWhitelist;
		private ValueRow filterRow;
		private ValueCell cellvalueRow1IMAGE;
		private ValueCell cellvalueRow1DATE_SENT;
		private ValueCell cellvalueRow1SENDER;
		private ValueCell cellvalueRow1RECIPIENTS;
		private ValueCell cellvalueRow1SUBJECT;
		private ValueCell cellvalueRow1SIZE;
		private ValueCell cellvalueRow1INFORMATION;

		private DOMDocument30 objASXSL = null;
		private DOMDocument30 objAVXSL = null;
		private DOMDocument30 objRuleXSL = null;

		/// <summary>
		/// Takes the host's status bar handler. Layout, column titles, filter cells, menu texts and
		/// button texts are all set here, so a new instance is fully labelled before any folder
		/// data is loaded.
		/// </summary>
		public ucDefTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
		{
			try
			{
				// The keys are assigned before InitializeComponent, which creates the Xceed grid
				// and SmartUI controls.
				Xceed.SmartUI.Licenser.LicenseKey = "<XCEED_SMARTUI_LICENSE_KEY>";
				Xceed.Grid.Licenser.LicenseKey = "<XCEED_GRID_LICENSE_KEY>";
				
				//
				// Required for Windows Form Designer support
				//

				InitializeComponent();
				// Runs after InitializeComponent so the stored size replaces the designer size.
				// Dispose writes it back with SaveControlSize.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				this.StatusBarEvent = StatusbarEventHandler;

				lblCaption.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_LBLCAPTION");

				// Both image columns render through the same imagelistItems. Icons in the main
				// grid and the detail grid therefore come from one list.
				colImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);
				colDetailImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);
				
				colDateSent.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLDATESENT");
				colSender.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLSENDER");
				colRecipients.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLRECIPIENT");
				colSubject.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLSUBJECT");
				colSize.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLSIZE");
				colInformation.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLADDITIONALINFO");

				colRecipient.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_COLDETAILRECIPIENT");

				// Fills the filter row's cells with starting values. The sender, recipients and
				// subject cells get empty Value and Tag, and ClearInformation resets the same
				// cells the same way.
				cellvalueRow1IMAGE.Value = 13;
				cellvalueRow1SENDER.Tag = "";
				cellvalueRow1SENDER.Value = "";
				cellvalueRow1RECIPIENTS.Tag = "";
				cellvalueRow1RECIPIENTS.Value = "";
				cellvalueRow1SUBJECT.Tag = "";
				cellvalueRow1SUBJECT.Value = "";
				cellvalueRow1DATE_SENT.Value = "";


				lblFromTitle.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_LBLFROM");
				lblDateSentTitle.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_LBLDATESENT");
				lblToTitle.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_LBLTO");
				lblCcTitle.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_LBLCC");
				lblSubjectTitle.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_LBLSUBJECT");

				contextMenuNewItem.Text = ResourceUtils.GetString("ALLFORMS_MENU_NEWFOLDER");
				contextMenuFolderProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_FOLDERPROPERTIES");
				contextMenuDeleteFolder.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETEFOLDER");
				contextMenuItemDeliver.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELIVER");
				contextMenuItemDelete.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
				contextMenuItemMove.Text = ResourceUtils.GetString("ALLFORMS_MENU_MOVE");
				contextMenuItemWhitelist.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_ADDSENDERTOWHITELIST");
				contextMenuItemIPWhitelist.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_ADDSENDERIPTOWHITELIST");
				contextMenuItemBlacklist.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_ADDSENDERTOBLACKLIST");
				contextMenuItemIPBlacklist.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_MENU_ADDSENDERIPTOBLACKLIST");
				contextMenuItemDetails.Text = ResourceUtils.GetString("ALLFORMS_MENU_DETAILS");
				contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");

				//Buttons
				btnDeliver.Text = ResourceUtils.GetString("BTN_DELIVER");
				btnDelete.Text  = ResourceUtils.GetString("BTN_DELETE");
				btnMove.Text  = ResourceUtils.GetString("BTN_MOVE");
			}
			catch(Exception oError) 
			{
				// A failure here is only shown to the user. The constructor still returns, and the
				// control may be partly initialised. Unlike the other handlers, it passes no
				// Folder.Component to the dialog.
				frmException ofrmError = new frmException(oError);
				ofrmError.ShowDialog();
			}
		}

		#region "Standard Overrides"

		/// <summary>
		/// Saves the control size only on an explicit dispose, before the child components are
		/// released. Any exception, including one from base.Dispose, is shown in a dialog rather
		/// than rethrown.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}

				base.Dispose( disposing );
			}
			catch(Exception oError) 
			{
				frmException ofrmError = new frmException(oError, Folder.Component);
				ofrmError.ShowDialog();
			}
		}

		#endregion

#region Methods

		/// <summary>
		/// Resets every visible piece of folder and message data: grid rows, tree items, detail
		/// tabs, the message detail panel, the item count label, and each detail label's Text and
		/// Tag. lblCaption is emptied as well, so the localized caption set in the constructor is
		/// gone afterwards.
		/// </summary>
		public override void ClearInformation()
		{
			try
			{
				lblCaption.Text	= "";
				lblDesc.Text	= "";

				gridItems.DataRows.Clear();
				treeviewItems.Items.Clear();
				tsDetails.Items.Clear();
				panelMessageDetails.Controls.Clear();
				lblItems.Text = "";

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

				// Removes only the toolbar items whose Tag is an IRedoAttachment4, and keeps the
				// fixed title and value labels. After RemoveAt, i is stepped back so the item that
				// shifts into slot i is also checked. For example, with [title, attachment A,
				// attachment B], A is removed at i=1, i goes back to 0, and the next pass removes
				// B at i=1.
				for(int i=0; i<toolBarMessage.Items.Count; i++)
				{
					if(toolBarMessage.Items[i].Tag is IRedoAttachment4)
					{
						toolBarMessage.Items.RemoveAt(i);
						i--;
					}
				}

				// Clears the filter line's text cells and their tags so no earlier filter stays
				// behind.
				cellvalueRow1SENDER.Value = "";
				cellvalueRow1SENDER.Tag = "";
				cellvalueRow1RECIPIENTS.Value = "";
				cellvalueRow1RECIPIENTS.Tag = "";
				cellvalueRow1SUBJECT.Value = "";
				cellvalueRow1SUBJECT.Tag = "";
			}
			catch(Exception oError) 
			{
				frmException ofrmError = new frmException(oError, Folder.Component);
				ofrmError.ShowDialog();
			}
		}

		/// <summary>
		/// Fetches the folder rights again on each call and stores them in Rights for
		/// PoppingContextMenu. Each action button needs at least one selected row plus its own
		/// right: Deliver needs Create, Delete needs Delete, Move needs Edit. For example, with one
		/// row selected and Edit false, only Move is disabled.
		/// </summary>
		public override void UpdateSecurity()
		{
			try
			{
				Rights = Folder.GetFolderRights();

				btnDeliver.Enabled = gridItems.SelectedRows.Count>0 && Rights.Create;
				btnDelete.Enabled  = gridItems.SelectedRows.Count>0 && Rights.Delete;
				btnMove.Enabled  = gridItems.SelectedRows.Count>0 && Rights.Edit;

				// Items that need ownership of the folder are only shown to its owner.
				toolNewItem.Visible = Rights.Owner;
				toolFolderProperties.Visible = Rights.Owner;

				// The filter line is shown only when the system parameter is exactly 1. A missing
				// parameter falls back to 0 and hides it, and any other value, such as 2, also
				// hides it.
				filterRow.Visible = (1 == DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_FOLDERS_SHOW_FILTERLINE",0));
			}
			catch(Exception oError) 
			{
				frmException ofrmError = new frmException(oError, Folder.Component);
				ofrmError.ShowDialog();
			}
		}

		/// <summary>
		/// Does nothing when the user leaves this view.
		/// </summary>
		public override void Leaving()
		{
		}

		/// <summary>
		/// Appends each item of the hidden smartToolBar1 to the host's toolbar. Unlike
		/// UpdateContextMenu, it does not clear the host toolbar first.
		/// </summary>
		public override void UpdateToolbar(SmartToolBar toolbar)
		{
			try
			{
				for(int i=0; i<smartToolBar1.Items.Count; i++)
				{
					toolbar.Items.Add(smartToolBar1.Items[i]);
				}
			}
			catch(Exception oError) 
			{
				frmException ofrmError = new frmException(oError, Folder.Component);
				ofrmError.ShowDialog();
			}
		}

		/// <summary>
		/// Empties the host's context menu and then adds each item of contextMenuParent in order.
		/// The folder-level menu items come from here, not from contextMenuItemParent.
		/// </summary>
		public override void UpdateContextMenu(PopupMenuItem contextMenu)
		{
			try
			{
				contextMenu.Items.Clear();

				for(int i=0; i<contextMenuParent.Items.Count; i++)
				{
					contextMenu.Items.Add(contextMenuParent.Items[i]);
				}
			}
			catch(Exception oError) 
			{
				frmException ofrmError = new frmException(oError, Folder.Component);
				ofrmError.ShowDialog();
			}
		}

		/// <summary>
		/// Shows the owner-only folder commands based on Rights as last stored by UpdateSecurity.
		/// The inner handler reports errors from these assignments, and the outer one catches
		/// anything raised while doing so.
		/// </summary>
		public override void PoppingContextMenu()
		{
			try
			{
				try
				{
					contextMenuNewItem.Visible = Rights.Owner;
					contextMenuFolderProperties.Visible = Rights.Owner;
					contextMenuDeleteFolder.Visible = Rights.Owner;
				}
				catch(Exception oError) 
				{
					frmException ofrmError = new frmException(oError, Folder.Component);
					ofrmError.ShowDialog();
				}
			}
			catch(Exception oError) 
			{
				frmException ofrmError = new frmException(oError, Folder.Component);
				ofrmError.ShowDialog();
			}
		}

#endregion

	}


}
