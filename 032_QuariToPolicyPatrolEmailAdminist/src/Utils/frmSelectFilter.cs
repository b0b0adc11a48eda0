/*
 * Lets the user pick one filter of a given kind from a folder tree and a grid of filters; the
 * kinds are word, attachment, or e-mail for any other type string. FillList finds the
 * PP4_FILTERS.DLL component and copies the folder nodes under that component's parent folder into
 * the tree. Each tree selection then runs FillItemList, which reads the folder's rights and
 * queries the PP4_FILTERS table for rows of that folder and type. The rights are kept in a field
 * and decide whether New, New Folder and Properties are enabled, while OK follows the grid
 * selection. FillList has to run before any tree selection, because the item query and the New
 * Folder handler both read the Folder field it sets.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Microsoft.Win32;
using Xceed.Grid;
using Xceed.SmartUI.Controls.TreeView;

using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Modal picker whose result is the filter row selected in gridItems when the dialog closes
	/// with OK.
	/// </summary>
	public class frmSelectFilter : System.Windows.Forms.Form
	{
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
        private System.Windows.Forms.Label lblDesc;
        private Xceed.Grid.Column colDesc;
        private System.Windows.Forms.Panel panelFolders;
        private System.Windows.Forms.Panel panelItems;
        private System.Windows.Forms.Label lblItems;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.ImageList imagelistItems;
        private System.Windows.Forms.ImageList imagelistFolder;
        private System.Windows.Forms.Panel panelNew;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Panel panelNewTop;
        private System.Windows.Forms.Panel panelNewBottom;
        private Xceed.Grid.GridControl gridItems;
        private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
        private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnProperties;
        private Xceed.Grid.Column colType;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
        private Xceed.Grid.DataCell celldataRowTemplate1column13;
        private Xceed.SmartUI.Controls.TreeView.SmartTreeView treeviewItems;
        private System.Windows.Forms.Button btnNewFolder;

        /// <summary>
        /// Folder passed to FillList. Its Computer's Codebase is checked for errors after the
        /// filter table is opened, and it is the fallback target for a new subfolder.
        /// </summary>
        private PP_Folder Folder = null;
        /// <summary>
        /// Rights of the folder last loaded by FillItemList. The value stays null until a folder is
        /// loaded, and gridItems_SelectedRowsChanged treats null as no edit right.
        /// </summary>
        private PP_FolderRights Rights = null;
        /// <summary>
        /// Filter kind given to the constructor. "WORD" and "ATTACH" are matched exactly, and every
        /// other value is treated as the e-mail kind in queries, icons and type captions.
        /// </summary>
        private string FilterType = "";
        /// <summary>
        /// Tree node currently showing the selected-folder icon (index 1), so its icon can be set
        /// back to 0 when the selection moves.
        /// </summary>
        private Node LastSelectedItem = null;
        /// <summary>
        /// Created on the first key press in the grid and reused afterwards.
        /// </summary>
        private GridSearch gridSearch = null;

		public frmSelectFilter(string FilterType)
		{
			try
			{
                // The grid licence key is assigned before InitializeComponent creates the Xceed
                // grid objects.
                Xceed.Grid.Licenser.LicenseKey = "XXXXX-XXXXX-XXXXX-XXXX";

				// Required for Windows Form Designer support
				InitializeComponent();

                // Restores the saved form size. Dispose stores it again with SaveControlSize.
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                this.FilterType = FilterType;
                                
                // Every visible caption comes from ResourceUtils, replacing the placeholder texts
                // set in InitializeComponent.
                this.Text = ResourceUtils.GetString("FRM_SELECTFILTER_CAPTION");
                lblTitle.Text = ResourceUtils.GetString("FRM_SELECTFILTER_CAPTION");
                lblDesc.Text = ResourceUtils.GetString("FRM_SELECTFILTER_LBLDESC");
                lblFolder.Text = ResourceUtils.GetString("FRM_SELECTFILTER_LBLFOLDERS");
                lblItems.Text = ResourceUtils.GetString("FRM_SELECTFILTER_LBLITEMS");

                // The IMAGE column holds an int, and this viewer draws it as an icon from
                // imagelistItems. FillItemList stores 0, 1 or 2 there according to the filter
                // kind.
                colImage.CellViewer = new ImageViewer(imagelistItems);

                colName.Title = ResourceUtils.GetString("FRM_SELECTFILTER_COLNAME");
                colType.Title = ResourceUtils.GetString("FRM_SELECTFILTER_COLTYPE");
                colDesc.Title = ResourceUtils.GetString("FRM_SELECTFILTER_COLDESC");

                btnOK.Text = ResourceUtils.GetString("BTN_OK");
                btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
                btnHelp.Text = ResourceUtils.GetString("BTN_HELP");

                btnNew.Text = ResourceUtils.GetString("BTN_NEW");
                btnProperties.Text = ResourceUtils.GetString("BTN_PROPERTIES");
                btnNewFolder.Text = ResourceUtils.GetString("BTN_NEWFOLDER");
            }
            catch (Exception exc)
            {
                // A failure anywhere in setup is shown in frmException and not rethrown, so the
                // form can still open partly initialised.
                frmException fe = new frmException(exc);
                fe.ShowDialog();
            }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            try
            {
                // The form size is saved only on an explicit dispose (disposing true), not when
                // called from a finalizer.
                if( disposing )
                {
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                    if (components != null) 
                    {
                        components.Dispose();
                    }
                }
                base.Dispose( disposing );
            }
            catch (Exception exc)
            {
                frmException fe = new frmException(exc);
                fe.ShowDialog();
            }
		}
				
        /// <summary>
        /// FLT_ID of the selected filter, taken from the row Tag set in FillItemList. Returns 0
        /// when no row is selected; the grid allows one row at most.
        /// </summary>
        public int SelectedID
        {
            get
            {
                if (gridItems.SelectedRows.Count > 0)
                {
                    return Convert.ToInt32(gridItems.SelectedRows[0].Tag);
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// NAME cell text of the selected row, or an empty string when nothing is selected.
        /// </summary>
        public string SelectedName
        {
            get
            {
                if (gridItems.SelectedRows.Count > 0)
                {
                    return ((DataRow)(gridItems.SelectedRows[0] as DataRow)).Cells["NAME"].Value.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Entry point after construction. It stores the folder, then builds the tree from the
        /// parent folder of the PP4_FILTERS.DLL component found on the same computer. If that
        /// component is not found, the tree stays empty and nothing is selected.
        /// </summary>
        public void FillList(PP_Folder Folder, int SelectedID)
        {
            try
            {
                this.Folder = Folder;
                PP_Component FilterComponent = Folder.Component.Computer.FindComponent("PP4_FILTERS.DLL");

                if (FilterComponent != null)
                {
                    FillFolderList(FilterComponent.ParentFolder);
                }

                if (treeviewItems.Items.Count > 0)
                {
                    // Selecting the first node (the root caption node) goes through
                    // treeviewItems_SelectedItemChanged, which runs FillItemList for it.
                    treeviewItems.Items[0].Select();
                }
            }
            catch (Exception exc)
            {
                // Reports the error with the FillList folder's component, which is only available
                // because Folder was assigned first.
                frmException fe = new frmException(exc, this.Folder.Component);
                fe.ShowDialog();
            }
        }
        
        /// <summary>
        /// Clears and rebuilds the whole tree. The first node is a caption node with icon 2, which
        /// FillItemList treats as non-browsable. Updates are suspended so the tree does not redraw
        /// for each added node.
        /// </summary>
        private void FillFolderList(PP_Folder ParentFolder)
        {
            try
            {
                treeviewItems.SuspendUpdate();
                treeviewItems.Items.Clear();

                Node RootNode = new Node();
                RootNode.UseMnemonic = false;
                RootNode.Text = ResourceUtils.GetString("FRM_SELECTFILTER_PREDEFINED_FILTERCAPTION");
                RootNode.Tag = ParentFolder;
                // Icon 2 marks this caption node. FillItemList disables the grid for any node
                // whose icon index is above 1, and the selection handler never gives it the
                // selected icon.
                RootNode.ImageIndex = 2;
                treeviewItems.Items.Add(RootNode);

                // The predefined-filters folder node appears only for Enterprise and AntiSpam
                // licences. It shares the parent folder as its Tag, so selecting it queries that
                // folder's own filters.
                if (((ParentFolder.Component.Computer.LicenseType == PP_LicenseTypeEnum.Enterprise))
                    || ((ParentFolder.Component.Computer.LicenseType == PP_LicenseTypeEnum.AntiSpam)))
                {
                    Node NewNode = new Node();
                    NewNode.UseMnemonic = false;
                    NewNode.Text = ResourceUtils.GetString("FRM_SELECTFILTER_PREDEFINED_FOLDERNAME");
                    NewNode.Tag = ParentFolder;
                    NewNode.ImageIndex = 0;
                    RootNode.Items.Add(NewNode);
                }

                Node TopNode = ParentFolder.FolderNode;

                // AntiSpam licences see only the predefined node, because user folder nodes are
                // copied for every other licence type.
                if (ParentFolder.Component.Computer.LicenseType != PP_LicenseTypeEnum.AntiSpam)
                {
                    foreach (Node LoopNode in TopNode.Items)
                    {
                        CreateChildNodes(LoopNode, RootNode);
                    }
                }

                treeviewItems.ResumeUpdate();
            }
            catch (Exception exc)
            {
                frmException fe = new frmException(exc);
                fe.ShowDialog();
            }
        }

        /// <summary>
        /// Copies CurrentNode into the tree under ParentNode, then recurses into its children,
        /// depth first. A node whose Tag is not a PP_Folder is skipped together with its whole
        /// subtree. A null ParentNode places the copy at the top level.
        /// </summary>
        private void CreateChildNodes(Node CurrentNode, Node ParentNode)
        {
            try
            {
                if (CurrentNode.Tag is PP_Folder)
                {
                    Node NewNode = new Node();
                    NewNode.UseMnemonic = false;
                    NewNode.Text = CurrentNode.Text;
                    NewNode.Tag = CurrentNode.Tag;
                    NewNode.ImageIndex = 0;

                    if (ParentNode == null)
                    {
                        treeviewItems.Items.Add(NewNode);
                    }
                    else
                    {
                        ParentNode.Items.Add(NewNode);
                    }

                    foreach (Node LoopNode in CurrentNode.Items)
                    {
                        CreateChildNodes(LoopNode, NewNode);
                    }
                }
            }
            catch (Exception exc)
            {
                frmException fe = new frmException(exc);
                fe.ShowDialog();
            }
        }

        /// <summary>
        /// Loads the grid for one folder. It first computes the button states from the folder's
        /// rights, then either disables the grid or fills it from the PP4_FILTERS table.
        /// </summary>
        private void FillItemList(PP_Folder SelectedFolder)
        {
            try
            {
                gridItems.DataRows.Clear();

                Rights = SelectedFolder.GetFolderRights();
                // New needs both View and Create rights, and is off for a folder whose ParentID is
                // -1.
                this.btnNew.Enabled = Rights.View && Rights.Create && !(SelectedFolder.ParentID == -1);
                // New Folder needs Owner rights and is off on the predefined-filters node. That
                // node is recognised by comparing its text with the same resource string used to
                // create it.
                this.btnNewFolder.Enabled = Rights.Owner && !treeviewItems.SelectedItem.Text.Equals(ResourceUtils.GetString("FRM_SELECTFILTER_PREDEFINED_FOLDERNAME"));

                // The grid is greyed out and emptied when the user lacks View rights, or when the
                // root caption node (icon 2) is selected.
                if (!Rights.View || treeviewItems.SelectedItem.ImageIndex > 1)
                {
                    gridItems.DataRows.Clear();
                    gridItems.BackColor = Color.FromKnownColor(KnownColor.Control);
                    gridItems.Enabled = false;
                }
                else
                {
                    gridItems.ResetBackColor();
                    gridItems.Enabled = true;

                    CodeBase.Data4 TaskData = new CodeBase.Data4(SelectedFolder.Component.Computer.Codebase, "PP4_FILTERS");

                    // On a data error the error dialog is shown and the method returns before
                    // gridItems.BeginInit, so no grid initialisation is left open.
                    if (Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        frmDataError fde = new frmDataError(Folder.Component.Computer.Codebase);
                        fde.ShowDialog();
                        fde.Dispose();
                        return;
                    }

                    gridItems.BeginInit();
                    CodeBase.Field4 FieldID = new CodeBase.Field4(TaskData, "FLT_ID");
                    CodeBase.Field4 FieldName = new CodeBase.Field4(TaskData, "NAME");
                    CodeBase.Field4 FieldDesc = new CodeBase.Field4(TaskData, "DESC");

                    CodeBase.Relate4set TaskRel = new CodeBase.Relate4set(TaskData);

                    // The query keeps rows of this folder and kind. A folder with ParentID -1 is
                    // queried as folder 0. For example, a "WORD" dialog on folder 7 whose parent
                    // is 3 queries "FOLDER_ID=7.AND.TYPE=1", and a top folder queries
                    // "FOLDER_ID=0.AND.TYPE=1". ATTACH uses TYPE=2 and any other kind uses TYPE=3.
                    if (FilterType.Equals("WORD"))
                    {
                        TaskRel.querySet("FOLDER_ID=" + ((SelectedFolder.ParentID == -1) ? "0" : SelectedFolder.FolderID.ToString()) + ".AND.TYPE=1");
                    }
                    else if (FilterType.Equals("ATTACH"))
                    {
                        TaskRel.querySet("FOLDER_ID=" + ((SelectedFolder.ParentID == -1) ? "0" : SelectedFolder.FolderID.ToString()) + ".AND.TYPE=2");
                    }
                    else
                    {
                        TaskRel.querySet("FOLDER_ID=" + ((SelectedFolder.ParentID == -1) ? "0" : SelectedFolder.FolderID.ToString()) + ".AND.TYPE=3");
                    }

                    TaskRel.top();

                    // Walks the query result from top() until eof() is non-zero, adding one grid
                    // row per record and moving one record each time. The grid sorts rows by NAME
                    // ascending, so table order does not affect what is shown.
                    while (TaskRel.eof() == 0)
                    {
                        DataRow NewRow = (DataRow)(gridItems.DataRows.AddNew());

                        // Icon index follows the filter kind: 0 for WORD, 1 for ATTACH, 2
                        // otherwise.
                        if (FilterType.Equals("WORD"))
                        {
                            NewRow.Cells["IMAGE"].Value = 0;
                        }
                        else if (FilterType.Equals("ATTACH"))
                        {
                            NewRow.Cells["IMAGE"].Value = 1;
                        }
                        else
                        {
                            NewRow.Cells["IMAGE"].Value = 2;
                        }

                        NewRow.Cells["NAME"].Value = FieldName.str();

                        if (FilterType.Equals("WORD"))
                        {
                            NewRow.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_FILTERS_TASKLIST_TYPE_WORD");
                        }
                        else if (FilterType.Equals("ATTACH"))
                        {
                            NewRow.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_FILTERS_TASKLIST_TYPE_FILE");
                        }
                        else
                        {
                            NewRow.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_FILTERS_TASKLIST_TYPE_EMAIL");
                        }

                        NewRow.Cells["DESC"].Value = FieldDesc.str();
                        // FLT_ID is kept in the row Tag. SelectedID and btnProperties_Click read
                        // it back from there.
                        NewRow.Tag = FieldID.getInt();

                        NewRow.EndEdit();
                        TaskRel.skip(1);
                    }

                    // The relation is freed and the table closed before the grid's EndInit.
                    TaskRel.free();
                    TaskData.close();
                    gridItems.EndInit();
                    gridItems.Width += 1;
                }

            }
            catch (Exception exc)
            {
                frmException fe = new frmException(exc);
                fe.ShowDialog();
            }
        }

        /// <summary>
        /// Reloads the grid for the newly selected folder, then moves the selected-folder icon.
        /// FillItemList runs while the new node still has its old icon, so the root node's icon 2
        /// is what turns the grid off.
        /// </summary>
        private void treeviewItems_SelectedItemChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (treeviewItems.SelectedItem != null)
                {
                    if (treeviewItems.SelectedItem.Tag is PP_Folder)
                    {
                        PP_Folder SelectedFolder = (PP_Folder)(treeviewItems.SelectedItem.Tag);
                        FillItemList(SelectedFolder);
                    }

                    if (LastSelectedItem != null)
                    {
                        LastSelectedItem.ImageIndex = 0;
                    }

                    // Only folder nodes (icon 0 or 1) get icon 1 and become LastSelectedItem. The
                    // root caption node keeps icon 2.
                    if (treeviewItems.SelectedItem.ImageIndex < 2)
                    {
                        treeviewItems.SelectedItem.ImageIndex = 1;
                        LastSelectedItem = (Node)treeviewItems.SelectedItem;
                    }
                }
                else
                {
                    // With no node selected, the grid is emptied.
                    gridItems.DataRows.Clear();
                }
            }
            catch (Exception exc)
            {
                frmException fe = new frmException(exc);
                fe.ShowDialog();
            }
        }

        private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
        {
            try
            {
                // OK is usable only with a selected row. Properties also needs the Edit right of
                // the loaded folder, and is off before any folder has been loaded.
                btnOK.Enabled = (gridItems.SelectedRows.Count > 0);

                if (Rights != null)
                {
                    btnProperties.Enabled = ((gridItems.SelectedRows.Count > 0) && Rights.Edit);
                }
                else
                {
                    btnProperties.Enabled = false;
                }
            }
            catch (Exception exc)
            {
                frmException fe = new frmException(exc);
                fe.ShowDialog();
            }
        }

        /// <summary>
        /// Attached to the DoubleClick of all four template cells, so a double-click on any cell of
        /// a row closes the dialog with OK.
        /// </summary>
        private void celldataRowTemplate1column1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (gridItems.SelectedRows.Count > 0)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception exc)
            {
                frmException fe = new frmException(exc);
                fe.ShowDialog();
            }
        }

        private void btnNew_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (treeviewItems.SelectedItem != null)
                {
                    if (treeviewItems.SelectedItem.Tag is PP_Folder)
                    {
                        PP_Folder SelectedFolder = (PP_Folder)(treeviewItems.SelectedItem.Tag);

                        // Starts the folder's wizard for the current filter kind. The grid is
                        // reloaded only when the wizard reports true.
                        if (SelectedFolder.NewItemWizard(FilterType))
                        {
                            FillItemList(SelectedFolder);
                        }

                    }
                }
            }
            catch (Exception exc)
            {
                frmException fe = new frmException(exc, Folder.Component);
                fe.ShowDialog();
            }
        }

        private void btnProperties_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (gridItems.SelectedRows.Count > 0)
                {
                    PP_Folder SelectedFolder = (PP_Folder)(treeviewItems.SelectedItem.Tag);
                    // Property pages are looked up by the current filter kind. A null result
                    // leaves the click without effect.
                    Control[] Cntrls = SelectedFolder.Component.ComponentDescriptor.GetItemPropertyPages(FilterType);

                    if (Cntrls != null)
                    {
                        // Passes the row's FLT_ID (as text) and name to the folder's property
                        // editor. The grid is reloaded when the editor reports true.
                        if (SelectedFolder.ItemProperties(
                                this.FindForm(), Cntrls,
                                gridItems.SelectedRows[0].Tag.ToString(),
                                ((DataRow)(gridItems.SelectedRows[0] as DataRow)).Cells["NAME"].Value.ToString()))
                        {
                            FillItemList(SelectedFolder);
                        }
                    }
                }

            }
            catch (Exception exc)
            {
                frmException fe = new frmException(exc, Folder.Component);
                fe.ShowDialog();
            }
        }

        private void btnNewFolder_Click(object sender, System.EventArgs e)
        {
            // Falls back to the folder passed to FillList when no tree node is selected. After a
            // subfolder is created the tree is rebuilt from the filter component's parent folder.
            PP_Folder SelectedFolder = Folder;

            if (treeviewItems.SelectedItem != null)
            {
                SelectedFolder = (PP_Folder)(treeviewItems.SelectedItem.Tag);
            }

            if (SelectedFolder.CreateSubFolder())
            {
                // The tree is rebuilt from the filter component's parent folder, which clears
                // every node. No node is selected again afterwards, so the grid keeps its previous
                // content until the user picks a folder.
                PP_Component FilterComponent = Folder.Component.Computer.FindComponent("PP4_FILTERS.DLL");

                if (FilterComponent != null)
                {
                    FillFolderList(FilterComponent.ParentFolder);
                }
            }
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the dialog's help topic through HelpUtils.
            HelpUtils.ShowHelp(this, "SelectFilter.htm");
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSelectFilter));
            this.panelClient = new System.Windows.Forms.Panel();
            this.panelItems = new System.Windows.Forms.Panel();
            this.gridItems = new Xceed.Grid.GridControl();
            this.colImage = new Xceed.Grid.Column();
            this.colName = new Xceed.Grid.Column();
            this.colDesc = new Xceed.Grid.Column();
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
            this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
            this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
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
            this.celldataRowTemplate1column1.Initialize("IMAGE");
            this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
            // 
            // celldataRowTemplate1column11
            // 
            this.celldataRowTemplate1column11.Initialize("NAME");
            this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
            // 
            // celldataRowTemplate1column12
            // 
            this.celldataRowTemplate1column12.Initialize("DESC");
            this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
            // 
            // celldataRowTemplate1column13
            // 
            this.celldataRowTemplate1column13.Initialize("TYPE");
            this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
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
            this.treeviewItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.OfficeXP;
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
            this.btnNewFolder.TabIndex = 13;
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
            // frmSelectFilter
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
            this.Name = "frmSelectFilter";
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
		#endregion

        /// <summary>
        /// Each character typed in the grid is handed to a GridSearch over the NAME column. The
        /// search object is created on first use and kept for later keys.
        /// </summary>
        private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (gridSearch == null)
            {
                gridSearch = new GridSearch(gridItems, "NAME");
            }

            gridSearch.DoSearch(e.KeyChar);
        }
	}
}
