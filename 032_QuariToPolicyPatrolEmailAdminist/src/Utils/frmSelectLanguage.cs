/*
 * Shows a modal dialog that lists language records from the PP4_LANGUAGES table of the computer
 * owning the caller's folder, and lets the user pick one or more of them. Records whose LANG_ID is
 * a key in the caller's exclude table are left out. The caller must call FillList before showing
 * the form; it stores the languages folder and the exclude table, which FillItemList, New and
 * Properties reuse to reload the grid. After OK, SelectedItems returns each chosen row as an id,
 * name and description triple. The folder's rights decide whether the grid and buttons are usable.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using Xceed.Grid;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Dialog for selecting languages.
	/// </summary>
	public class frmSelectLanguage : System.Windows.Forms.Form
	{
		#region Privates
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.ComponentModel.IContainer components;
		private Panel panelCaption;
		private Panel panelCaption_Sep1;
		private Panel panelCaption_Sep2;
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
		private Panel panelItems;
		private Splitter splitter1;
		private ImageList imagelistItems;
		private Panel panelNew;
		private Button btnNew;
		private Panel panelNewTop;
		private Panel panelNewBottom;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private Panel panel1;
		private Button btnProperties;

		#endregion

		/// <summary>
		/// Set by FillList to the parent folder of the languages component, not to the folder
		/// passed in. New and Properties can only be enabled after FillItemList has run on it.
		/// </summary>
		private PP_Folder Folder = null;
		/// <summary>
		/// Rights from the last FillItemList call; stays null until then, which keeps Properties
		/// disabled.
		/// </summary>
		private PP_FolderRights Rights = null;
		/// <summary>
		/// Keys are compared with the boxed int LANG_ID, so a key of 3 hides the record whose
		/// LANG_ID is 3.
		/// </summary>
		private Hashtable excludeList = null;
		/// <summary>
		/// Created on the first key press and reused afterwards.
		/// </summary>
		private GridSearch gridSearch = null;
		public frmSelectLanguage()
		{
			try
			{
				Xceed.Grid.Licenser.LicenseKey = "<XCEED_GRID_LICENSE_KEY>";
				
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				// Restores the saved form size; the matching SaveControlSize call is in Dispose.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				//
				// Translate the form
				//
				this.Text = ResourceUtils.GetString("FRM_SELECTLANGUAGE_CAPTION");
				lblTitle.Text = ResourceUtils.GetString("FRM_SELECTLANGUAGE_CAPTION");
				lblDesc.Text = ResourceUtils.GetString("FRM_SELECTLANGUAGE_LBLDESC");
				// IMAGE cells hold an index into imagelistItems. FillItemList stores 0 in every
				// row, so each row shows the first image.
				colImage.CellViewer = new ImageViewer(imagelistItems);
				colName.Title =  ResourceUtils.GetString("FRM_SELECTLANGUAGE_COLNAME");
				colDesc.Title =  ResourceUtils.GetString( "FRM_SELECTLANGUAGE_COLDESC");
				btnOK.Text =  ResourceUtils.GetString( "BTN_OK");
				btnCancel.Text =  ResourceUtils.GetString( "BTN_CANCEL");
				btnHelp.Text =  ResourceUtils.GetString("BTN_HELP");
				btnNew.Text =  ResourceUtils.GetString("BTN_NEW");
				btnProperties.Text =  ResourceUtils.GetString("BTN_PROPERTIES");

			}
			catch(Exception exp)
			{
				// Errors are shown and then swallowed, so the form can still open partly
				// initialised.
				frmException eForm = new frmException(exp);
				eForm.ShowDialog();
			}
		}
		
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Saves the size only on an explicit dispose, before base.Dispose destroys the
					// controls.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception exp)
			{
				frmException eForm = new frmException(exp);
				eForm.ShowDialog();
			}
		}		

		/// <summary>
		/// Gets the selected items
		/// </summary>
		/// <returns>the selected items</returns>
		public ArrayList SelectedItems
		{
			get
			{
				// Builds a new list on each read: one string[3] of Tag, NAME and DESC per selected
				// row. For example, a selected row with Tag 2 gives {"2", name, desc}. With no
				// selection the list is empty.
				ArrayList itemList = new ArrayList();
				string[] values;
				foreach(DataRow row in gridItems.SelectedRows)
				{
					values = new string[3];
					values[0] = row.Tag.ToString();
					values[1] = row.Cells["NAME"].Value.ToString();
					values[2] = row.Cells["DESC"].Value.ToString();
					itemList.Add(values);
				}

				return itemList;
			}
		}

		public void FillList(PP_Folder Folder, Hashtable excludeList)
		{
			try
			{
				// If the component is not found, nothing is loaded: the grid stays empty and the
				// fields stay null.
				PP_Component component = Folder.Component.Computer.FindComponent("PP4_LANGUAGES.DLL");
				if(component != null)
				{
					this.excludeList = excludeList;
					this.Folder = component.ParentFolder;
					FillItemList(this.Folder, excludeList);
				}
			}
			catch(Exception exp)
			{
				// this.Folder is set only once the component is found, so the component context is
				// passed to the error form only in that case.
				frmException eForm = this.Folder != null ? new frmException(exp, this.Folder.Component) : new frmException(exp);
				eForm.ShowDialog();
			}
		}

		private void FillItemList(PP_Folder SelectedFolder, Hashtable excludeList)
		{
			try
			{
				// Clearing first lets the reload after New or Properties run without duplicating
				// rows.
				gridItems.DataRows.Clear();

				Rights = SelectedFolder.GetFolderRights();
				btnNew.Enabled = Rights.View && Rights.Create;
				// Without View rights, the grid is greyed, disabled and left empty.
				if(!Rights.View)
				{
					gridItems.BackColor = Color.FromKnownColor(KnownColor.Control);
					gridItems.Enabled = false;
					return;
				}
				else
				{
					gridItems.ResetBackColor();
					gridItems.Enabled = true;
				}
				

				// A failed open is reported through the codebase's errorCode; the error dialog is
				// shown and the grid stays empty.
				CodeBase.Data4 data = new CodeBase.Data4(SelectedFolder.Component.Computer.Codebase, "PP4_LANGUAGES");
				if(Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError aForm = new frmDataError(Folder.Component.Computer.Codebase);
					aForm.ShowDialog();
					aForm.Dispose();
					return;
				}

				gridItems.BeginInit();
				CodeBase.Field4 FN_LANG_ID = new CodeBase.Field4(data, "LANG_ID");
				CodeBase.Field4 FN_NAME = new CodeBase.Field4(data, "NAME");
				CodeBase.Field4 FN_DESC = new CodeBase.Field4(data, "DESC");

				// Walks every record from top to end of file. The grid then orders the rows by
				// NAME ascending.
				data.top();
				while(data.eof() == 0)
				{
					if(!excludeList.ContainsKey(FN_LANG_ID.getInt()))
					{
						DataRow row = gridItems.DataRows.AddNew();

						row.Cells["IMAGE"].Value = 0;
						row.Cells["NAME"].Value = FN_NAME.str();
						row.Cells["DESC"].Value = FN_DESC.str();
						// The LANG_ID stored in Tag is what SelectedItems and Properties read back
						// through ToString.
						row.Tag = FN_LANG_ID.getInt();
						row.EndEdit();
					}

					data.skip(1);
				
				}
				data.close();
				gridItems.EndInit();
				gridItems.Width+=1;
			}
			catch(Exception exp)
			{
				frmException eForm = new frmException(exp);
				eForm.ShowDialog();
			}
		}

		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				// OK needs any selection. Properties needs exactly one selected row plus Edit
				// rights.
				btnOK.Enabled = gridItems.SelectedRows.Count > 0;
				if(Rights != null)
					btnProperties.Enabled = gridItems.SelectedRows.Count == 1 && Rights.Edit;
				else
					btnProperties.Enabled = false;
			}
			catch(Exception exp)
			{
				frmException eForm = new frmException( exp);
				eForm.ShowDialog();
			}
		}

		/// <summary>
		/// Shared by all three template cells, so a double-click on any cell accepts the dialog
		/// when a row is selected.
		/// </summary>
		private void celldataRowTemplate1column1_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if(gridItems.SelectedRows.Count > 0)
				{
					this.DialogResult = System.Windows.Forms.DialogResult.OK;
					this.Close();
				}
			}
			catch(Exception exp)
			{
				frmException eForm = new frmException( exp);
				eForm.ShowDialog();
			}
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A true result means an item was created; the list is reloaded with the same
				// exclude table.
				if(Folder.NewItemWizard(""))
				{
					FillItemList(Folder, excludeList);
				}
			}
			catch(Exception exp)
			{
				frmException eForm = new frmException(exp, Folder.Component);
				eForm.ShowDialog();
			}
		}

		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(gridItems.SelectedRows.Count > 0)
				{
					Control[] controls = Folder.Component.ComponentDescriptor.GetItemPropertyPages("");
					// Only the first selected row's id and name are passed. A true result triggers
					// a reload.
					if(controls != null && Folder.ItemProperties(this.FindForm(), controls,  ((DataRow)gridItems.SelectedRows[0]).Tag.ToString(),  ((DataRow)gridItems.SelectedRows[0]).Cells["NAME"].Value.ToString()))
					{
						FillItemList(Folder, excludeList);
					}
				}
			}
			catch(Exception exp)
			{
				frmException eForm = new frmException(exp, Folder.Component);
				eForm.ShowDialog();
			}
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the dialog's help topic.
			HelpUtils.ShowHelp(this, "SelectLanguage.htm");
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSelectLanguage));
            this.panelClient = new System.Windows.Forms.Panel();
            this.panelItems = new System.Windows.Forms.Panel();
            this.gridItems = new Xceed.Grid.GridControl();
            this.colImage = new Xceed.Grid.Column();
            this.colName = new Xceed.Grid.Column();
            this.colDesc = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
            this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
            this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelNew = new System.Windows.Forms.Panel();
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
            this.panelClient.Size = new System.Drawing.Size(484, 246);
            this.panelClient.TabIndex = 3;
            // 
            // panelItems
            // 
            this.panelItems.Controls.Add(this.gridItems);
            this.panelItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelItems.Location = new System.Drawing.Point(14, 42);
            this.panelItems.Name = "panelItems";
            this.panelItems.Size = new System.Drawing.Size(460, 140);
            this.panelItems.TabIndex = 1;
            // 
            // gridItems
            // 
            this.gridItems.AllowCellNavigation = false;
            this.gridItems.Columns.Add(this.colImage);
            this.gridItems.Columns.Add(this.colName);
            this.gridItems.Columns.Add(this.colDesc);
            this.gridItems.DataRowTemplate = this.dataRowTemplate1;
            this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
            this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
            this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
            this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
            this.gridItems.Location = new System.Drawing.Point(0, 0);
            this.gridItems.Name = "gridItems";
            this.gridItems.ReadOnly = true;
            this.gridItems.RowSelectorPane.Visible = false;
            this.gridItems.Size = new System.Drawing.Size(460, 140);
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
            this.colDesc.VisibleIndex = 2;
            this.colDesc.Width = 200;
            this.colDesc.Initialize("DESC", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
            this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
            this.celldataRowTemplate1column1.Initialize("IMAGE");
            this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
            this.celldataRowTemplate1column11.Initialize("NAME");
            this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
            this.celldataRowTemplate1column12.Initialize("DESC");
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
            this.columnManagerRow1.Height = 16;
            this.cellcolumnManagerRow1column1.Initialize("IMAGE");
            this.cellcolumnManagerRow1column11.Initialize("NAME");
            this.cellcolumnManagerRow1column12.Initialize("DESC");
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(10, 42);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 140);
            this.splitter1.TabIndex = 13;
            this.splitter1.TabStop = false;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDesc.Location = new System.Drawing.Point(10, 10);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(464, 32);
            this.lblDesc.TabIndex = 10;
            this.lblDesc.Text = "PP30_UTILS_FRMSELECTFILE_LBLDESC";
            // 
            // panelNew
            // 
            this.panelNew.Controls.Add(this.btnNew);
            this.panelNew.Controls.Add(this.panel1);
            this.panelNew.Controls.Add(this.btnProperties);
            this.panelNew.Controls.Add(this.panelNewTop);
            this.panelNew.Controls.Add(this.panelNewBottom);
            this.panelNew.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNew.Location = new System.Drawing.Point(10, 182);
            this.panelNew.Name = "panelNew";
            this.panelNew.Size = new System.Drawing.Size(464, 30);
            this.panelNew.TabIndex = 2;
            // 
            // btnNew
            // 
            this.btnNew.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnNew.Enabled = false;
            this.btnNew.Location = new System.Drawing.Point(276, 4);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(92, 22);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "new";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(368, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(4, 22);
            this.panel1.TabIndex = 11;
            // 
            // btnProperties
            // 
            this.btnProperties.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnProperties.Enabled = false;
            this.btnProperties.Location = new System.Drawing.Point(372, 4);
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
            this.panelNewTop.Size = new System.Drawing.Size(464, 4);
            this.panelNewTop.TabIndex = 0;
            // 
            // panelNewBottom
            // 
            this.panelNewBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNewBottom.Location = new System.Drawing.Point(0, 26);
            this.panelNewBottom.Name = "panelNewBottom";
            this.panelNewBottom.Size = new System.Drawing.Size(464, 4);
            this.panelNewBottom.TabIndex = 2;
            // 
            // panelSep1
            // 
            this.panelSep1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSep1.Location = new System.Drawing.Point(10, 212);
            this.panelSep1.Name = "panelSep1";
            this.panelSep1.Size = new System.Drawing.Size(464, 6);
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
            this.panelButtons.Location = new System.Drawing.Point(10, 218);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(464, 28);
            this.panelButtons.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(276, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 22);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "BTN_ADD";
            // 
            // panelButton_sep1
            // 
            this.panelButton_sep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButton_sep1.Location = new System.Drawing.Point(368, 6);
            this.panelButton_sep1.Name = "panelButton_sep1";
            this.panelButton_sep1.Size = new System.Drawing.Size(4, 22);
            this.panelButton_sep1.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(372, 6);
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
            this.panelBottom_Sep1.Size = new System.Drawing.Size(464, 6);
            this.panelBottom_Sep1.TabIndex = 4;
            // 
            // panelBottom_Sep3
            // 
            this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
            this.panelBottom_Sep3.Name = "panelBottom_Sep3";
            this.panelBottom_Sep3.Size = new System.Drawing.Size(464, 1);
            this.panelBottom_Sep3.TabIndex = 1;
            // 
            // panelBottom_Sep2
            // 
            this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
            this.panelBottom_Sep2.Name = "panelBottom_Sep2";
            this.panelBottom_Sep2.Size = new System.Drawing.Size(464, 1);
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
            this.panelCaption.Size = new System.Drawing.Size(484, 36);
            this.panelCaption.TabIndex = 4;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Location = new System.Drawing.Point(32, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(452, 34);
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
            this.panelCaption_Sep1.Size = new System.Drawing.Size(484, 1);
            this.panelCaption_Sep1.TabIndex = 2;
            // 
            // panelCaption_Sep2
            // 
            this.panelCaption_Sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 35);
            this.panelCaption_Sep2.Name = "panelCaption_Sep2";
            this.panelCaption_Sep2.Size = new System.Drawing.Size(484, 1);
            this.panelCaption_Sep2.TabIndex = 3;
            // 
            // frmSelectLanguage
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 297);
            this.ControlBox = false;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.panelCaption);
            this.DockPadding.Bottom = 15;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(320, 200);
            this.Name = "frmSelectLanguage";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PP30_COMPUTERPAD_FRM_ADDUSER_CAPTION";
            this.panelClient.ResumeLayout(false);
            this.panelItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.panelNew.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.panelBottom_Sep1.ResumeLayout(false);
            this.panelCaption.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if(gridSearch == null)
            {
                // Bound to the NAME column, so each keystroke searches by language name.
                gridSearch = new GridSearch(gridItems, "NAME");
            }
            gridSearch.DoSearch(e.KeyChar);
        }

	}
}
