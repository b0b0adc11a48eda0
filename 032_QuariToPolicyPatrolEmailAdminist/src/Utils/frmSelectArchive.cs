/*
 * A dialog that lists the archive definitions stored in the PP4_ARCHIVES table and lets the user
 * pick one or more of them. The caller runs FillList, which finds the archive component's folder,
 * stores it with the exclusion table, and has FillItemList read the table into the grid, skipping
 * excluded IDs. The folder rights read there decide whether New, Properties and the grid itself
 * are usable. After OK, SelectedItems turns the chosen rows back into ID, name and description
 * strings.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using System.IO;
using System.Text;

using QuariTo.PolicyPatrol.Email.Administration.Resources;

using Xceed.Grid;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Summary description for frmSelectArchive.
	/// </summary>
	public class frmSelectArchive : System.Windows.Forms.Form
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
		private DataRow dataRowTemplate1;
		private DataCell celldataRowTemplate1column1;
		private DataCell celldataRowTemplate1column11;
		private DataCell celldataRowTemplate1column12;
		private ColumnManagerRow columnManagerRow1;
		private ColumnManagerCell cellcolumnManagerRow1column1;
		private ColumnManagerCell cellcolumnManagerRow1column11;
		private ColumnManagerCell cellcolumnManagerRow1column12;
		private Column colImage;
		private Column colName;
		private System.Windows.Forms.Label lblDesc;
		private Column colDesc;
		private System.Windows.Forms.Panel panelItems;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panelNew;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Panel panelNewTop;
		private System.Windows.Forms.Panel panelNewBottom;
		private GridControl gridItems;
		private VisualGridElementStyle visualGridElementStyle1;
		private VisualGridElementStyle visualGridElementStyle2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnProperties;
		private System.Windows.Forms.ImageList imagelistItems;
        private DataCell celldataRowTemplate1column13; 
        private Column colType;
        private ColumnManagerCell cellcolumnManagerRow1column13;
        

		/// <summary>
		/// Folder and excludeList are set only by FillList and reused by every refill after New or
		/// Properties; they stay null if no archive component was found.
		/// </summary>
		private PP_Folder Folder = null;
		/// <summary>
		/// Null until FillItemList runs, so the selection handler treats null as no right to edit.
		/// </summary>
		private PP_FolderRights Rights = null;
		private Hashtable excludeList = null;

		public frmSelectArchive()
		{
			try
			{
				Licenser.LicenseKey="XXXXX-XXXXX-XXXXX-XXXX";
				InitializeComponent();

				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				this.Text = ResourceUtils.GetString("FRM_SELECTARCHIVE_CAPTION");

				lblTitle.Text = ResourceUtils.GetString("FRM_SELECTARCHIVE_CAPTION");

				lblDesc.Text = ResourceUtils.GetString("FRM_SELECTARCHIVE_LBLDESC");

				// The IMAGE cell holds an index into imagelistItems, which the viewer draws as an
				// icon.
				colImage.CellViewer = new Xceed.Grid.ImageViewer(this.imagelistItems);

				colName.Title = ResourceUtils.GetString("FRM_SELECTARCHIVE_COLNAME");

				colType.Title = ResourceUtils.GetString("FRM_SELECTARCHIVE_COLTYPE");

				colDesc.Title = ResourceUtils.GetString("FRM_SELECTARCHIVE_COLDESC");

				btnOK.Text = ResourceUtils.GetString("BTN_OK");

				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");

				btnHelp.Text = ResourceUtils.GetString("BTN_HELP");

				btnNew.Text = ResourceUtils.GetString("BTN_NEW");

				btnProperties.Text = ResourceUtils.GetString("BTN_PROPERTIES");
			}
			catch(Exception exc)
			{
				frmException dlgexc = new frmException(exc);
				dlgexc.ShowDialog();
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
					// Stores the current size of the form, which the constructor reads back on the
					// next open.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception exc)
			{
				frmException dlgexc = new frmException(exc);
				dlgexc.ShowDialog();
			}
		}

		/// <summary>
		/// Builds one string[3] per selected row as {ID, name, description}; the ID is the row Tag
		/// that FillItemList set from ARCHIVE_ID. With no selection it returns an empty list.
		/// </summary>
		public ArrayList SelectedItems
		{
			get
			{
				ArrayList Items = new ArrayList();
				foreach(DataRow dr in this.gridItems.SelectedRows)
				{
					string[] item = new string[3];
					item[0] = dr.Tag.ToString(); //ID
					item[1] = dr.Cells["NAME"].Value.ToString(); // Name
					item[2] = dr.Cells["DESC"].Value.ToString(); // Desc

					Items.Add(item);

				}
				return Items;
			}
		}

		/// <summary>
		/// The passed folder is used only to reach its computer. The list comes from the parent
		/// folder of the component named PP4_ARCHIVE.DLL, and if that component is missing nothing
		/// is stored or filled.
		/// </summary>
		public void FillList(PP_Folder Folder, Hashtable excludeList)
		{
			try
			{
				PP_Component archive = Folder.Component.Computer.FindComponent("PP4_ARCHIVE.DLL");
				if(archive != null)
				{
					this.excludeList = excludeList;
					this.Folder = archive.ParentFolder;

					FillItemList(this.Folder, excludeList);
				}
			}
			catch(Exception exc)
			{
				frmException dlgexc = new frmException(exc, this.Folder.Component);
				dlgexc.ShowDialog();
			}
		}

		/// <summary>
		/// Rebuilds the grid from scratch on each call, so it can be rerun after an item is created
		/// or edited.
		/// </summary>
		private void FillItemList (PP_Folder SelectedFolder, Hashtable excludeList)
		{
			try
			{
				gridItems.DataRows.Clear();

				Rights = SelectedFolder.GetFolderRights();

				// New needs both rights; without View the grid is greyed and disabled and no
				// records are read.
				btnNew.Enabled = Rights.View && Rights.Create;

				if(!Rights.View)
				{
					gridItems.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.Control);
					gridItems.Enabled = false;
				}
				else
				{
					gridItems.ResetBackColor();
					gridItems.Enabled = true;
			
					CodeBase.Data4 data = new CodeBase.Data4(SelectedFolder.Component.Computer.Codebase, "PP4_ARCHIVES");

					// On a database error the dialog is shown and the method returns before
					// BeginInit, leaving the already cleared grid empty.
					if(Folder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError dlgErr = new frmDataError(Folder.Component.Computer.Codebase);
						dlgErr.ShowDialog();
						dlgErr.Dispose();
						return;
					}

			
					gridItems.BeginInit();

					CodeBase.Field4 FldId = new CodeBase.Field4(data, "ARCHIVE_ID");
					CodeBase.Field4 FldName = new CodeBase.Field4(data, "NAME");
					CodeBase.Field4 FldType = new CodeBase.Field4(data, "TYPE");
					CodeBase.Field4 FldDesc = new CodeBase.Field4(data, "DESC");
					// Walks the table from the first record; eof() returns 0 while a record is
					// current, and skip(1) advances.
					data.top();
					while(data.eof()==0)
					{
						// The exclusion keys are compared with a boxed int, so only int keys
						// match. For example, a key of 5 hides the record whose ARCHIVE_ID is 5.
						if(!excludeList.ContainsKey(FldId.getInt()))
						{
							DataRow xroDataRow = gridItems.DataRows.AddNew();

							xroDataRow.Cells["NAME"].Value = FldName.str();

							// Type 1, 2 and 3 map to SQL, CSV and XML with icons 0, 1 and 2; any
							// other value leaves IMAGE and TYPE unset.
							switch(FldType.getInt())
							{
								case 1:
									xroDataRow.Cells["IMAGE"].Value = 0;
									xroDataRow.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_ARCHIVE_TASKPAD_TYPE_SQL");
									break;

								case 2:
									xroDataRow.Cells["IMAGE"].Value = 1;
									xroDataRow.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_ARCHIVE_TASKPAD_TYPE_CSV");
									break;

								case 3:
									xroDataRow.Cells["IMAGE"].Value = 2;
									xroDataRow.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_ARCHIVE_TASKPAD_TYPE_XML");
									break;
							}

			
							xroDataRow.Cells["DESC"].Value = FldDesc.str();

							// The ID is kept only in the Tag, not in a visible column, and
							// SelectedItems and the Properties handler read it from there.
							xroDataRow.Tag = FldId.getInt();

							xroDataRow.EndEdit();
						}

						data.skip(1);
					}

					// The table is closed before EndInit, and only on the normal path through the
					// loop.
					data.close();

					gridItems.EndInit();

					// Widens the grid by one pixel after every fill, so repeated refills keep
					// widening it.
					gridItems.Width += 1;
				}
			}
			catch(Exception exc)
			{
				frmException dlgexc = new frmException (exc);
				dlgexc.ShowDialog();
			}
		}
		#region Events

		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				// OK closes the dialog with DialogResult.OK, so it is enabled only while at least
				// one row is selected.
				btnOK.Enabled = this.gridItems.SelectedRows.Count > 0;

				if(Rights != null)
				{
					// Properties works on a single item, so it needs exactly one selected row and
					// the Edit right.
					btnProperties.Enabled = this.gridItems.SelectedRows.Count == 1 && Rights.Edit;
				}
				else
				{
					btnProperties.Enabled = false;
				}
			}
			catch(Exception exc)
			{
				frmException dlgexc = new frmException (exc);
				dlgexc.ShowDialog();
			}
		}

		/// <summary>
		/// Every cell of the row template is wired here, so double-clicking any column accepts the
		/// selection like OK.
		/// </summary>
		private void celldataRowTemplate1column1_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (gridItems.SelectedRows.Count > 0)
				{
					this.DialogResult = DialogResult.OK;
					Close();
				}
			}
			catch(Exception exc)
			{
				frmException dlgexc = new frmException (exc);
				dlgexc.ShowDialog();
			}
		}
		#endregion

		#region UI Events

		/// <summary>
		/// New stays disabled until FillItemList has set Folder and found the Create right, so
		/// Folder is set whenever this runs.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				string Path = "";

				// The list is reread only when the wizard reports that it made an item.
				if(Folder.NewItemWizard(Path))
				{
					FillItemList(Folder, excludeList);
				}
			}
			catch(Exception exc)
			{
				frmException dlgexc = new frmException(exc, Folder.Component);
				dlgexc.ShowDialog();
			}
		}

		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			try
			{
		
				if (this.gridItems.SelectedRows.Count > 0)
				{
					DataRow item = (DataRow)this.gridItems.SelectedRows[0];

					System.Windows.Forms.Control[] PropertyPages = null;

					// The page set is chosen by comparing the localized TYPE text. Rows showing
					// the SQL text get the SQL pages, and all others, including rows with an
					// unknown type, get the CSVXML pages.
					string type = item.Cells["TYPE"].Value.ToString();

					if(type.Equals(ResourceUtils.GetString("PP4_ARCHIVE_TASKPAD_TYPE_SQL")))
					{
						PropertyPages = Folder.Component.ComponentDescriptor.GetItemPropertyPages("SQL");

					} 
					else
					{
						PropertyPages = Folder.Component.ComponentDescriptor.GetItemPropertyPages("CSVXML");
					}



					// Passes the first selected row's ID and name to the property dialog and
					// refills the list only when that dialog returns true.
					if(PropertyPages != null && Folder.ItemProperties(this.FindForm(), PropertyPages, ((DataRow)this.gridItems.SelectedRows[0]).Tag.ToString(),
						((DataRow)(this.gridItems.SelectedRows[0] as DataRow)).Cells["NAME"].Value.ToString()))
					{
						FillItemList(this.Folder, this.excludeList);
					}
				}
			}
			catch(Exception exc)
			{
				frmException dlgexc = new frmException(exc, Folder.Component);
				dlgexc.ShowDialog();
			}
		}
		#endregion

		private void btnHelp_Click(object sender, System.EventArgs e)
		{

		}

		#region Designer

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSelectArchive));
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
            this.panelCaption = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
            this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
            this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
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
            this.gridItems.Columns.Add(this.colType);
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
            this.btnOK.Text = "BTN_OK";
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
            // imagelistItems
            // 
            this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
            this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // frmSelectArchive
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
            this.Name = "frmSelectArchive";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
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
	}
}
