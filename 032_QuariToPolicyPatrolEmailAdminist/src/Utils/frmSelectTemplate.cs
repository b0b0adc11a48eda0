/*
 * Implements a dialog for picking one template of a given kind from a folder tree, and exposes the
 * chosen template's id and name. FillList builds the tree from the folder that owns the
 * "PP4_TEMPLATES.DLL" component and selects its first node. That selection raises
 * SelectedItemChanged, which calls FillItemList to read the folder's rights and load matching
 * PP4_TEMPLATES records into the grid. Each grid row's Tag holds the template id, which
 * SelectedID, the Properties button and the callers all rely on. The New, Properties and New
 * Folder buttons call into the selected folder and reload the list or tree when that call returns
 * true. Most handlers catch exceptions and show them in frmException instead of letting them
 * escape.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using System.ComponentModel;

using Xceed.SmartUI.UIStyle;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.TabbedSplitter;
using Xceed.SmartUI.Controls.TabbedMDI;
using Xceed.SmartUI.Controls.FileExplorer;
using Xceed.SmartUI.Controls.UpDown;
using Xceed.SmartUI.Controls.IconBar;
using Xceed.SmartUI.Controls.ItemBar;
using Xceed.SmartUI.Controls.ExpandablePanel;
using Xceed.SmartUI.Controls.TreeView;

using Xceed.Grid;
using Xceed.Utils.Collections;

using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils {
	public class frmSelectTemplate : Form {
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_Sep2;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelSep1;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panelButton_sep1;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Label lblTitle;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.Column colName;
		private Label lblDesc;
		private Xceed.Grid.Column colDesc;
		
		private Panel panelFolders;
		private Panel panelItems;
		private Label lblItems;
		private Splitter splitter1;
		private Label lblFolder;
		private Xceed.Grid.GridControl gridItems;
		private ImageList imagelistItems;
		private ImageList imagelistFolder;
		private Panel panelNew;
		private Button btnNew;
		private Panel panelNewTop;
		private Panel panelNewBottom;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private Panel panel1;
		private Button btnProperties;
		private Column colType;
		private ColumnManagerCell cellcolumnManagerRow1column13;
		private DataCell celldataRowTemplate1column13;
		private Xceed.SmartUI.Controls.TreeView.SmartTreeView treeviewItems;
		private Button btnNewFolder;

		/// <summary>
		/// Folder passed to FillList; its Component is handed to the exception dialog and it is the
		/// New Folder fallback when the tree has no selection.
		/// </summary>
		private PP_Folder Folder = null;
		/// <summary>
		/// Folder the tree was built from, kept so FillFolderList can rebuild the same tree after a
		/// subfolder is created.
		/// </summary>
		private PP_Folder ParentFolder = null;
		/// <summary>
		/// Rights of the folder last loaded by FillItemList; null until a folder has been loaded,
		/// which keeps Properties disabled.
		/// </summary>
		private PP_FolderRights Rights = null;
		/// <summary>
		/// Compared against "EMAIL" and "TAG"; any other value, including empty, is handled by the
		/// third branch (TYPE=3, image 2, disclaimer label).
		/// </summary>
		private string TemplateType = "";
		private GridSearch gridSearch = null;
		/// <summary>
		/// Tree node currently showing the selected-folder image (index 1), so it can be reset to 0
		/// when another node is picked.
		/// </summary>
		private Node LastSelectedItem = null;

		public frmSelectTemplate(string TemplateType)
		{
			try 
			{
				// Assigned before InitializeComponent, which constructs the GridControl.
				Xceed.Grid.Licenser.LicenseKey = "YOUR-XCEED-GRID-LICENSE-KEY"; 

				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				// Restores the saved form size; Dispose saves it again with SaveControlSize.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(),this);

				this.TemplateType = TemplateType;

				this.Text= ResourceUtils.GetString("FRM_SELECTTEMPLATE_CAPTION");
				this.lblTitle.Text = ResourceUtils.GetString("FRM_SELECTTEMPLATE_CAPTION");
				this.lblDesc.Text = ResourceUtils.GetString("FRM_SELECTTEMPLATE_LBLDESC");

				this.lblFolder.Text = ResourceUtils.GetString("FRM_SELECTTEMPLATE_LBLFOLDERS");
				this.lblItems.Text = ResourceUtils.GetString("FRM_SELECTTEMPLATE_LBLITEMS");

				// The IMAGE cell value is used as an index into imagelistItems, so FillItemList's
				// 0, 1 and 2 select the three item icons.
				this.colImage.CellViewer = new Xceed.Grid.ImageViewer(this.imagelistItems);
				this.colName.Title= ResourceUtils.GetString("FRM_SELECTTEMPLATE_COLNAME");
				this.colType.Title= ResourceUtils.GetString("FRM_SELECTTEMPLATE_COLTYPE");
				this.colDesc.Title= ResourceUtils.GetString("FRM_SELECTTEMPLATE_COLDESC");

				this.btnOK.Text = ResourceUtils.GetString("BTN_OK");
				this.btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				this.btnHelp.Text = ResourceUtils.GetString("BTN_HELP");

				this.btnNew.Text = ResourceUtils.GetString("BTN_NEW");
				this.btnProperties.Text = ResourceUtils.GetString("BTN_PROPERTIES");

				this.btnNewFolder.Text = ResourceUtils.GetString("BTN_NEWFOLDER");
			}
			catch  (Exception ex) {
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try 
			{
				if( disposing )
				{
					// Saves the size only on an explicit dispose, and before the components are
					// released.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(),this);
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch  (Exception ex) {
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Template id from the first selected row's Tag (set from TMPL_ID in FillItemList), or 0
		/// when nothing is selected; SelectionMode.One allows at most one row.
		/// </summary>
		public int SelectedID
		{
			get 
			{
				if (this.gridItems.SelectedRows.Count > 0) {
					return System.Convert.ToInt32(this.gridItems.SelectedRows[0].Tag);
				}
				return 0;
			}
		}

		/// <summary>
		/// Text of the NAME cell of the selected row, or an empty string when no row is selected.
		/// </summary>
		public string SelectedName
		{
			get 
			{
				if (this.gridItems.SelectedRows.Count > 0) {
					return ((DataRow) this.gridItems.SelectedRows[0]).Cells["NAME"].Value.ToString();
				}
				return "";
			}
		}

		/// <summary>
		/// The template tree is found through the computer that owns Folder's component, not
		/// through Folder itself. If that component is missing, the tree stays empty and nothing is
		/// selected. Selecting node 0 (the root) fires treeviewItems_SelectedItemChanged, which is
		/// what loads the grid.
		/// </summary>
		public void FillList(PP_Folder Folder,int SelectedID)
		{
			try 
			{
				this.Folder = Folder;

				PP_Component Comp = Folder.Component.Computer.FindComponent("PP4_TEMPLATES.DLL");
				if (Comp != null) {
					FillFolderList(Comp.ParentFolder);
				}

				if (this.treeviewItems.Items.Count > 0) {
					this.treeviewItems.Items[0].Select();
				}
			}
			catch  (Exception ex) {
				frmException frm = new frmException(ex,this.Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Rebuilds the whole tree. The root node is tagged with ParentFolder and given image 2,
		/// and the folder nodes below ParentFolder.FolderNode become its children.
		/// SuspendUpdate/ResumeUpdate keep the control from redrawing on every add.
		/// </summary>
		private void FillFolderList(PP_Folder ParentFolder) 
		{
			try {
				this.ParentFolder = ParentFolder;

				this.treeviewItems.SuspendUpdate();
				this.treeviewItems.Items.Clear();

				Node TempNode = new Xceed.SmartUI.Controls.TreeView.Node();
				TempNode.UseMnemonic = false;
				TempNode.Text = ResourceUtils.GetString("FRM_SELECTTEMPLATE_PREDEFINED_TEMPLATECAPTION");
				TempNode.Tag = ParentFolder;
				// Image 2 marks the root; FillItemList treats any node with an image index above 1
				// as having no listable items and disables the grid.
				TempNode.ImageIndex = 2;
				this.treeviewItems.Items.Add(TempNode);

				Node FolderNode = ParentFolder.FolderNode;
				foreach (Node CurrentNode in FolderNode.Items) {
					CreateChildNodes(CurrentNode,TempNode);
				}

				this.treeviewItems.ResumeUpdate();
			}
			catch  (Exception ex) {
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Copies CurrentNode and, recursively, its descendants under ParentNode, but only when its
		/// Tag is a PP_Folder. A non-folder node is dropped together with its whole subtree. A null
		/// ParentNode adds the copy at the top level.
		/// </summary>
		private void CreateChildNodes(Node CurrentNode,Node ParentNode)
		{
			try {
				if (CurrentNode.Tag is PP_Folder) {

					Node TempNode = new Xceed.SmartUI.Controls.TreeView.Node();
					TempNode.UseMnemonic = false;
					TempNode.Text = CurrentNode.Text;
					// The copy shares the original node's PP_Folder tag, so selecting it operates
					// on the same folder object.
					TempNode.Tag = CurrentNode.Tag;
					TempNode.ImageIndex = 0;
					if (ParentNode == null) {
						this.treeviewItems.Items.Add(TempNode);
					}
					else {
						ParentNode.Items.Add(TempNode);
					}

					foreach (Node ChildNode in CurrentNode.Items) {
						CreateChildNodes(ChildNode,TempNode);
					}
				}
			}
			catch  (Exception ex) {
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Clears the grid, then sets the New, New Folder and grid states from the folder's rights.
		/// Rows are loaded only when the folder is viewable and the selected node is not the root.
		/// </summary>
		private void FillItemList(PP_Folder SelectedFolder)
		{
			try 
			{
				this.gridItems.DataRows.Clear();

				this.Rights = SelectedFolder.GetFolderRights();
				// New needs both View and Create rights, and is off for a folder whose ParentID is
				// -1.
				this.btnNew.Enabled = ((this.Rights.View) && (this.Rights.Create) && (!(SelectedFolder.ParentID == -1)));
				this.btnNewFolder.Enabled = (this.Rights.Owner);

				// At this point the handler has not yet changed the node's image, so a folder node
				// is still 0 or 1 and only the root (2) exceeds 1.
				if ((this.Rights.View == false) || (this.treeviewItems.SelectedItem.ImageIndex > 1)) {
					this.gridItems.DataRows.Clear();
					this.gridItems.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
					this.gridItems.Enabled = false;
				}
				else {

					this.gridItems.ResetBackColor();
					this.gridItems.Enabled = true;

					CodeBase.Data4 data4 = new CodeBase.Data4(SelectedFolder.Component.Computer.Codebase,"PP4_TEMPLATES");
					// A nonzero errorCode after opening the table shows the data error dialog and
					// returns before BeginInit, leaving the grid empty.
					if (this.Folder.Component.Computer.Codebase.errorCode != 0) {
						frmDataError frm = new frmDataError(this.Folder.Component.Computer.Codebase);
						frm.ShowDialog();
						frm.Dispose();
						return;
					}

					this.gridItems.BeginInit();
					CodeBase.Field4 TMPL_ID = new CodeBase.Field4(data4,"TMPL_ID");
					CodeBase.Field4 NAME = new CodeBase.Field4(data4,"NAME");
					CodeBase.Field4 DESC = new CodeBase.Field4(data4,"DESC");

					// For example, folder 7 with TemplateType "TAG" gives the query
					// "FOLDER_ID=7.AND.TYPE=2". EMAIL maps to 1 and any other type to 3.
					CodeBase.Relate4set relset = new CodeBase.Relate4set(data4);
					if (this.TemplateType.Equals("EMAIL")) {
						relset.querySet("FOLDER_ID=" + SelectedFolder.FolderID.ToString() + ".AND.TYPE=1");
					}
					else if (this.TemplateType.Equals("TAG")) {
						relset.querySet("FOLDER_ID=" + SelectedFolder.FolderID.ToString() + ".AND.TYPE=2");
					}
					else {
						relset.querySet("FOLDER_ID=" + SelectedFolder.FolderID.ToString() + ".AND.TYPE=3");
					}

					// Walks the query result from top() until eof() turns nonzero, adding one grid
					// row per record and advancing with skip(1).
					relset.top();
					while (relset.eof() == 0) 
					{
						DataRow dataRow = this.gridItems.DataRows.AddNew();
						
						if (this.TemplateType.Equals("EMAIL")) {
							dataRow.Cells["IMAGE"].Value = 0;
						}
						else if (this.TemplateType.Equals("TAG")) {
							dataRow.Cells["IMAGE"].Value = 1;
						}
						else {
							dataRow.Cells["IMAGE"].Value = 2;
						}

						dataRow.Cells["NAME"].Value = NAME.str();

						if (this.TemplateType.Equals("EMAIL")) {
							dataRow.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_TYPE_NOTIFICATION");
						}
						else if (this.TemplateType.Equals("TAG")) {
							dataRow.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_TYPE_TAG");
						}
						else {
							dataRow.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_TYPE_DISCLAIMER");
						}

						dataRow.Cells["DESC"].Value = DESC.str();
						// The id is stored in the Tag rather than a column, so it is never
						// displayed but is read by SelectedID and btnProperties_Click.
						dataRow.Tag = TMPL_ID.getInt();
						dataRow.EndEdit();

						relset.skip(1);
					}

					relset.free();
					data4.close();

					this.gridItems.EndInit();

					// Changing Width raises a resize of the grid after the batch of rows has been
					// added.
					this.gridItems.Width = this.gridItems.Width + 1;	
				}
			}
			catch  (Exception ex) {
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Loads the items of the newly selected folder first, then moves the "selected" image from
		/// the previous node to this one. The root keeps image 2 and is not recorded in
		/// LastSelectedItem. With no selection, the grid is just cleared.
		/// </summary>
		private void treeviewItems_SelectedItemChanged(object sender, EventArgs e)
		{
			try {
				if (this.treeviewItems.SelectedItem != null) {
					if (this.treeviewItems.SelectedItem.Tag is PP_Folder) {
						PP_Folder CurrentFolder = (PP_Folder) this.treeviewItems.SelectedItem.Tag;
						this.FillItemList(CurrentFolder);
					}

					if (this.LastSelectedItem != null) {
						this.LastSelectedItem.ImageIndex = 0;
					}
					
					if (this.treeviewItems.SelectedItem.ImageIndex < 2) {
						this.treeviewItems.SelectedItem.ImageIndex = 1;
						this.LastSelectedItem = (Node) this.treeviewItems.SelectedItem;
					}
				}
				else {
					this.gridItems.DataRows.Clear();
				}
			}
			catch  (Exception ex) {
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// OK needs a selected row. Properties additionally needs Edit on the loaded folder, and
		/// stays off while Rights is null.
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, EventArgs e)
		{
			try
			{
				this.btnOK.Enabled = (this.gridItems.SelectedRows.Count > 0);
				if (this.Rights != null) {
					this.btnProperties.Enabled = ((this.gridItems.SelectedRows.Count > 0) && (this.Rights.Edit));
				}
				else {
					this.btnProperties.Enabled = false;
				}
			}
			catch  (Exception ex) {
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Wired to the DoubleClick of all four template cells, so double-clicking any cell of a
		/// selected row accepts the dialog like OK.
		/// </summary>
		private void celldataRowTemplate1column1_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				if (this.gridItems.SelectedRows.Count > 0) {
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}
			catch  (Exception ex) {
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Runs the folder's new-item wizard for the current template type and reloads the list
		/// only when the wizard reports success.
		/// </summary>
		private void btnNew_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.treeviewItems.SelectedItem != null) {
					if (this.treeviewItems.SelectedItem.Tag is PP_Folder) {
						PP_Folder CurrentFolder = (PP_Folder) this.treeviewItems.SelectedItem.Tag;
						if (CurrentFolder.NewItemWizard(TemplateType)) {
							this.FillItemList(CurrentFolder);
						}
					}
				}
			}
			catch  (Exception ex) {
				frmException frm = new frmException(ex,this.Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Opens the property pages supplied for TemplateType on the selected template, passing its
		/// id (from the row Tag) and name. The list is reloaded only when ItemProperties returns
		/// true; null pages do nothing.
		/// </summary>
		private void btnProperties_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.gridItems.SelectedRows.Count > 0) {
					PP_Folder CurrentFolder = (PP_Folder) this.treeviewItems.SelectedItem.Tag;

					Control[] ControlArray;
					ControlArray = CurrentFolder.Component.ComponentDescriptor.GetItemPropertyPages(this.TemplateType);
					if (ControlArray != null) {
						if (CurrentFolder.ItemProperties(this.FindForm(),ControlArray,this.gridItems.SelectedRows[0].Tag.ToString(),((DataRow) this.gridItems.SelectedRows[0]).Cells["NAME"].Value.ToString())) {
							this.FillItemList(CurrentFolder);
						}
					}
				}
			}
			catch  (Exception ex) {
				frmException frm = new frmException(ex,this.Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Creates a subfolder under the selected tree node's folder, or under Folder when nothing
		/// is selected. On success the whole tree is rebuilt from ParentFolder.
		/// </summary>
		private void btnNewFolder_Click(object sender, EventArgs e)
		{
			PP_Folder CurrentFolder = this.Folder;
			if (this.treeviewItems.SelectedItem != null) {
				CurrentFolder = (PP_Folder) this.treeviewItems.SelectedItem.Tag;
			}

			if (CurrentFolder.CreateSubFolder()) {
				this.FillFolderList(ParentFolder);
			}
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			HelpUtils.ShowHelp(this,"SelectTemplate.htm");
		}

		/// <summary>
		/// Builds the layout: the folder tree on the left and the template grid on the right,
		/// separated by a splitter. The grid has IMAGE, NAME, TYPE and DESC columns, is sorted by
		/// NAME, allows one selected row and is read-only. AcceptButton and CancelButton map to OK
		/// and Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSelectTemplate));
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelItems = new System.Windows.Forms.Panel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colName = new Xceed.Grid.Column();
			this.colDesc = new Xceed.Grid.Column();
			this.colType = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new ColumnManagerCell();
			this.lblItems = new System.Windows.Forms.Label();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelFolders = new System.Windows.Forms.Panel();
			this.treeviewItems = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
			this.imagelistFolder = new System.Windows.Forms.ImageList(this.components);
			this.lblFolder = new System.Windows.Forms.Label();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelNew = new System.Windows.Forms.Panel();
			this.btnNewFolder = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnProperties = new System.Windows.Forms.Button();
			this.panelNewTop = new System.Windows.Forms.Panel();
			this.panelNewBottom = new System.Windows.Forms.Panel();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.panelButton_sep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panelClient.SuspendLayout();
			this.panelItems.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panelFolders.SuspendLayout();
			this.panelNew.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			this.panelCaption.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.panelItems);
			this.panelClient.Controls.Add(this.splitter1);
			this.panelClient.Controls.Add(this.panelFolders);
			this.panelClient.Controls.Add(this.lblDesc);
			this.panelClient.Controls.Add(this.panelNew);
			this.panelClient.Controls.Add(this.panelSep1);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 36);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(628, 350);
			this.panelClient.TabIndex = 3;
			// 
			// panelItems
			// 
			this.panelItems.Controls.Add(this.gridItems);
			this.panelItems.Controls.Add(this.lblItems);
			this.panelItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelItems.Location = new System.Drawing.Point(220, 42);
			this.panelItems.Name = "panelItems";
			this.panelItems.Size = new System.Drawing.Size(398, 244);
			this.panelItems.TabIndex = 1;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colDesc);
			this.gridItems.Columns.Add(this.colType);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridItems.Location = new System.Drawing.Point(0, 16);
			this.gridItems.Name = "gridItems";
			this.gridItems.ReadOnly = true;
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.Size = new System.Drawing.Size(398, 228);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
            this.colName});
			this.gridItems.SynchronizeDetailGrids = false;
			this.gridItems.TabIndex = 9;
			this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			// 
			// colImage
			// 
			this.colImage.CanBeSorted = false;
			this.colImage.Title = "";
			this.colImage.VisibleIndex = 0;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE", typeof(int));
			// 
			// colName
			// 
			this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colName.VisibleIndex = 1;
			this.colName.Width = 200;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// colDesc
			// 
			this.colDesc.VisibleIndex = 3;
			this.colDesc.Width = 200;
			this.colDesc.Initialize("DESC", typeof(string));
			// 
			// colType
			// 
			this.colType.VisibleIndex = 2;
			this.colType.Initialize("TYPE", typeof(string));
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
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
			this.celldataRowTemplate1column11.Initialize("NAME");
			// 
			// celldataRowTemplate1column12
			// 
			this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
			this.celldataRowTemplate1column12.Initialize("DESC");
			// 
			// celldataRowTemplate1column13
			// 
			this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
			this.celldataRowTemplate1column13.Initialize("TYPE");
			// 
			// visualGridElementStyle1
			// 
			this.visualGridElementStyle1.BackColor = System.Drawing.Color.White;
			// 
			// visualGridElementStyle2
			// 
			this.visualGridElementStyle2.BackColor = System.Drawing.Color.FromArgb(((byte)(224)), ((byte)(224)), ((byte)(224)));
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
			this.cellcolumnManagerRow1column11.Initialize("NAME");
			// 
			// cellcolumnManagerRow1column12
			// 
			this.cellcolumnManagerRow1column12.Initialize("DESC");
			// 
			// cellcolumnManagerRow1column13
			// 
			this.cellcolumnManagerRow1column13.Initialize("TYPE");
			// 
			// lblItems
			// 
			this.lblItems.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblItems.Location = new System.Drawing.Point(0, 0);
			this.lblItems.Name = "lblItems";
			this.lblItems.Size = new System.Drawing.Size(398, 16);
			this.lblItems.TabIndex = 10;
			this.lblItems.Text = "items:";
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(216, 42);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(4, 244);
			this.splitter1.TabIndex = 13;
			this.splitter1.TabStop = false;
			// 
			// panelFolders
			// 
			this.panelFolders.Controls.Add(this.treeviewItems);
			this.panelFolders.Controls.Add(this.lblFolder);
			this.panelFolders.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelFolders.Location = new System.Drawing.Point(10, 42);
			this.panelFolders.Name = "panelFolders";
			this.panelFolders.Size = new System.Drawing.Size(206, 244);
			this.panelFolders.TabIndex = 0;
			// 
			// treeviewItems
			// 
			this.treeviewItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeviewItems.ItemsImageList = this.imagelistFolder;
			this.treeviewItems.Location = new System.Drawing.Point(0, 16);
			this.treeviewItems.Name = "treeviewItems";
			this.treeviewItems.Size = new System.Drawing.Size(206, 228);
			this.treeviewItems.TabIndex = 13;
			this.treeviewItems.Text = "treeviewItems";
			this.treeviewItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Standard;
			this.treeviewItems.SelectedItemChanged += new System.EventHandler(this.treeviewItems_SelectedItemChanged);
			// 
			// imagelistFolder
			// 
			this.imagelistFolder.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistFolder.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistFolder.ImageStream")));
			this.imagelistFolder.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// lblFolder
			// 
			this.lblFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFolder.Location = new System.Drawing.Point(0, 0);
			this.lblFolder.Name = "lblFolder";
			this.lblFolder.Size = new System.Drawing.Size(206, 16);
			this.lblFolder.TabIndex = 11;
			this.lblFolder.Text = "folders:";
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDesc.Location = new System.Drawing.Point(10, 10);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(608, 32);
			this.lblDesc.TabIndex = 10;
			this.lblDesc.Text = "PP30_UTILS_FRMSELECTFILE_LBLDESC";
			// 
			// panelNew
			// 
			this.panelNew.Controls.Add(this.btnNewFolder);
			this.panelNew.Controls.Add(this.btnNew);
			this.panelNew.Controls.Add(this.panel1);
			this.panelNew.Controls.Add(this.btnProperties);
			this.panelNew.Controls.Add(this.panelNewTop);
			this.panelNew.Controls.Add(this.panelNewBottom);
			this.panelNew.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelNew.Location = new System.Drawing.Point(10, 286);
			this.panelNew.Name = "panelNew";
			this.panelNew.Size = new System.Drawing.Size(608, 30);
			this.panelNew.TabIndex = 2;
			// 
			// btnNewFolder
			// 
			this.btnNewFolder.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnNewFolder.Enabled = false;
			this.btnNewFolder.Location = new System.Drawing.Point(0, 4);
			this.btnNewFolder.Name = "btnNewFolder";
			this.btnNewFolder.Size = new System.Drawing.Size(92, 22);
			this.btnNewFolder.TabIndex = 14;
			this.btnNewFolder.Text = "new folder";
			this.btnNewFolder.Click += new System.EventHandler(this.btnNewFolder_Click);
			// 
			// btnNew
			// 
			this.btnNew.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnNew.Enabled = false;
			this.btnNew.Location = new System.Drawing.Point(420, 4);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(92, 22);
			this.btnNew.TabIndex = 1;
			this.btnNew.Text = "new";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(512, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(4, 22);
			this.panel1.TabIndex = 11;
			// 
			// btnProperties
			// 
			this.btnProperties.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnProperties.Enabled = false;
			this.btnProperties.Location = new System.Drawing.Point(516, 4);
			this.btnProperties.Name = "btnProperties";
			this.btnProperties.Size = new System.Drawing.Size(92, 22);
			this.btnProperties.TabIndex = 12;
			this.btnProperties.Text = "properties";
			this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
			// 
			// panelNewTop
			// 
			this.panelNewTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelNewTop.Location = new System.Drawing.Point(0, 0);
			this.panelNewTop.Name = "panelNewTop";
			this.panelNewTop.Size = new System.Drawing.Size(608, 4);
			this.panelNewTop.TabIndex = 0;
			// 
			// panelNewBottom
			// 
			this.panelNewBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelNewBottom.Location = new System.Drawing.Point(0, 26);
			this.panelNewBottom.Name = "panelNewBottom";
			this.panelNewBottom.Size = new System.Drawing.Size(608, 4);
			this.panelNewBottom.TabIndex = 2;
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSep1.Location = new System.Drawing.Point(10, 316);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(608, 6);
			this.panelSep1.TabIndex = 8;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButton_sep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelBottom_Sep1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 322);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(608, 28);
			this.panelButtons.TabIndex = 3;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(420, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_ADD";
			// 
			// panelButton_sep1
			// 
			this.panelButton_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButton_sep1.Location = new System.Drawing.Point(512, 6);
			this.panelButton_sep1.Name = "panelButton_sep1";
			this.panelButton_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButton_sep1.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(516, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 22);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// 
			// btnHelp
			// 
			this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(0, 6);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 22);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// panelBottom_Sep1
			// 
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep3);
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep2);
			this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep1.Name = "panelBottom_Sep1";
			this.panelBottom_Sep1.Size = new System.Drawing.Size(608, 6);
			this.panelBottom_Sep1.TabIndex = 4;
			// 
			// panelBottom_Sep3
			// 
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
			this.panelBottom_Sep3.Name = "panelBottom_Sep3";
			this.panelBottom_Sep3.Size = new System.Drawing.Size(608, 1);
			this.panelBottom_Sep3.TabIndex = 1;
			// 
			// panelBottom_Sep2
			// 
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep2.Name = "panelBottom_Sep2";
			this.panelBottom_Sep2.Size = new System.Drawing.Size(608, 1);
			this.panelBottom_Sep2.TabIndex = 0;
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// panelCaption
			// 
			this.panelCaption.BackColor = System.Drawing.Color.White;
			this.panelCaption.Controls.Add(this.lblTitle);
			this.panelCaption.Controls.Add(this.picCaption);
			this.panelCaption.Controls.Add(this.panelCaption_Sep1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep2);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(628, 36);
			this.panelCaption.TabIndex = 4;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(596, 34);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "PP30_COMPUTERPAD_FRM_ADDUSER_CAPTION";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picCaption
			// 
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(0, 0);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(32, 34);
			this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picCaption.TabIndex = 0;
			this.picCaption.TabStop = false;
			// 
			// panelCaption_Sep1
			// 
			this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 34);
			this.panelCaption_Sep1.Name = "panelCaption_Sep1";
			this.panelCaption_Sep1.Size = new System.Drawing.Size(628, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_Sep2
			// 
			this.panelCaption_Sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 35);
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(628, 1);
			this.panelCaption_Sep2.TabIndex = 3;
			// 
			// frmSelectTemplate
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(628, 401);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelCaption);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(320, 200);
			this.Name = "frmSelectTemplate";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PP30_COMPUTERPAD_FRM_ADDUSER_CAPTION";
			this.panelClient.ResumeLayout(false);
			this.panelItems.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panelFolders.ResumeLayout(false);
			this.panelNew.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.panelCaption.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The GridSearch over the NAME column is created on the first key press and reused for
		/// later ones; each typed character is passed to DoSearch.
		/// </summary>
		private void gridItems_KeyPress(object sender,KeyPressEventArgs e)
		{
			if (this.gridSearch == null) {
				this.gridSearch = new GridSearch(this.gridItems,"NAME");
			}

			this.gridSearch.DoSearch(e.KeyChar);
		}
	}
}
