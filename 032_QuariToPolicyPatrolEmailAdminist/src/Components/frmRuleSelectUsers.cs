/*
 * Shows a modal dialog that lists the user records of the PP4_USERS table in the folder's
 * component database, in a read-only, multi-select grid, and returns the chosen rows as a
 * Hashtable keyed by user id. The caller builds it with a folder, calls FillList with the ids to
 * leave out, shows it, and reads SelectedUsers once it closes with OK. Each grid row keeps its
 * user id in Tag, and FillList and SelectedUsers both address the cells by the column names NAME,
 * TYPE, EMAIL, IMAGE and PATH. OK starts disabled and is enabled only while at least one row is
 * selected. Key presses in the grid drive an incremental search on the NAME column.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.Grid;

using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Dialog zur Auswahl von Benutzern.
	/// </summary>
	public class frmRuleSelectUsers : Form
	{
		#region Controls

		private Panel panelClient;
		public Panel panelUCClient;
		private Panel panelButtons;
		private Button btnHelp;
		private Panel panelBottom_Sep1;
		private Panel panelBottom_Sep3;
		private Panel panelBottom_Sep2;
		private System.ComponentModel.IContainer components;
		private Panel panelDesc;
		public Label lblTitle;
		public PictureBox picCaption;
		private Panel panelCaption_sep2;
		private Panel panelCaption_sep1;
		private Button btnOK;
		private Panel panelButtons_sep1;
		private Button btnCancel;
		private GridControl gridItems;
		private Column colName;
		private Column colEmail;
		private Column colImage;
		private DataRow dataRowTemplate1;
		private DataCell celldataRowTemplate1column1;
		private DataCell celldataRowTemplate1column11;
		private DataCell celldataRowTemplate1column13;
		private ColumnManagerRow columnManagerRow1;
		private ColumnManagerCell cellcolumnManagerRow1column1;
		private ColumnManagerCell cellcolumnManagerRow1column11;
		private ColumnManagerCell cellcolumnManagerRow1column13;
		private ImageList imagelistItems;
		private Panel panel1;
		private Button btnSelAll;
		private ColumnManagerCell cellcolumnManagerRow1column12;
		private DataCell celldataRowTemplate1column12;
		private VisualGridElementStyle visualGridElementStyle1;
		private VisualGridElementStyle visualGridElementStyle2;
		private Column colType;
		private Column colPath;
		private ColumnManagerCell cellcolumnManagerRow1column14;
		private DataCell celldataRowTemplate1column14;
		#endregion

		#region Class-Members

		/// <summary>
		/// Supplies Component, whose Computer.Codebase is the database FillList reads. The same
		/// Component is handed to every exception dialog in this form.
		/// </summary>
		private Utils.PP_Folder Folder			= null;
		/// <summary>
		/// Created on the first key press in the grid and reused for every later key press.
		/// </summary>
		private Utils.GridSearch gridSearch		= null;

		#endregion

		#region Constructor & Destructor

		/// <summary>
		/// Dialog des Regelassistenten zur Auswahl von Benutzern.
		/// </summary>
		/// <param name="Folder">Zugehöriger Ordner</param>
		public frmRuleSelectUsers(Utils.PP_Folder Folder)
		{
			try
			{
				InitializeComponent();

				this.Folder = Folder;

				// Inhalt lokalisieren
				Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				this.Text	= Resources.ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_FRMSELECTUSERDIALOG_CAPTION");
				lblTitle.Text		= Resources.ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_FRMSELECTUSERDIALOG_CAPTION");

				colName.Title = Resources.ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_FRMSELECTUSERDIALOG_COLNAME");
				colType.Title = Resources.ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_FRMSELECTUSERDIALOG_COLTYPE");
				colEmail.Title = Resources.ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_FRMSELECTUSERDIALOG_COLEMAIL");

			    // The IMAGE cell holds the raw numeric contact type set in FillList, and this
			    // viewer turns that number into an icon from imagelistItems in the 18-pixel
			    // column.
			    colImage.CellViewer = new ImageViewer(imagelistItems);

				btnOK.Text			= Resources.ResourceUtils.GetString("BTN_OK");
				btnCancel.Text		= Resources.ResourceUtils.GetString("BTN_CANCEL");
				btnSelAll.Text		= Resources.ResourceUtils.GetString("BTN_SELECTALL");
				btnHelp.Text		= Resources.ResourceUtils.GetString("BTN_HELP");
			}
			catch (Exception ex)
			{
				// A failure during setup is shown in the exception dialog instead of being
				// rethrown, so the caller still gets a form back.
				Utils.frmException frm = new Utils.frmException(ex, this.Folder.Component);
				frm.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				// Größen sichern
				if(disposing)
				{
					// Pairs with LoadControlSize in the constructor; the size is stored under the
					// executing assembly and only on the disposing path.
					Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if (components != null)
					{
						components.Dispose();
					}
				}

				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				Utils.frmException frm = new Utils.frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Struktur zur Übergabe von ausgewählten Nutzern
		/// 
		/// Schlüssel	=Datensatz-Id des Nutzers
		/// 
		/// Wert		=string[]:
		///  0			=Name des Objektes
		///  1			=Type des Objektes
		///  2			=Email-Adresse des Objektes
		///  3			=Image des Objektes
		///  4			=Path des Objektes
		/// 
		/// </summary>
		public Hashtable SelectedUsers
		{
			get
			{
				Hashtable usrestable = new	Hashtable(gridItems.SelectedRows.Count);

				foreach (DataRow r in gridItems.SelectedRows)
				{
					// Rows sharing the same Tag would make Hashtable.Add throw, so only the first
					// such row is kept. Example: selecting the row tagged 7 with type 2 yields key
					// 7 mapped to name, localized type label, email, "2" (the numeric type from
					// IMAGE) and path.
					if (!usrestable.ContainsKey(r.Tag))
						usrestable.Add(r.Tag, new	string[]{r.Cells["NAME"].Value.ToString(), r.Cells["TYPE"].Value.ToString(), r.Cells["EMAIL"].Value.ToString(),r.Cells["IMAGE"].Value.ToString(),r.Cells["PATH"].Value.ToString()});
				}

				return usrestable;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Füllt die Liste mit allen Benutzern, die nicht ausgeschlossen sind
		/// </summary>
		/// <param name="ExludeUsers">Auszuschließende Benutzer-Ids</param>
		public void FillList(Hashtable ExludeUsers)
		{
			// Clears the grid and reloads it between BeginInit and EndInit, so rows are added
			// without redrawing after each one.
			try
			{
				gridItems.BeginInit();
				gridItems.DataRows.Clear();

				Data4 users = new Data4(Folder.Component.Computer.Codebase, "PP4_USERS");

				// A nonzero errorCode after opening the table means it could not be used; the data
				// error dialog is shown and the grid is left empty.
				if (Folder.Component.Computer.Codebase.errorCode != 0)	
				{
					Utils.frmDataError frm = new Utils.frmDataError(Folder.Component.Computer.Codebase);
					frm.ShowDialog(); frm.Dispose();
					return;
				}

				Field4 f_USER_ID = new Field4(users, "USER_ID");
				Field4 f_NAME = new Field4(users, "NAME");
				Field4 f_TYPE = new Field4(users, "TYPE");
				Field4 f_EMAIL = new Field4(users, "EMAIL");
				Field4 f_FOLDERPATH = new Field4(users, "PATH");

				// Walks from the first record until eof() reports nonzero. skip(1) runs for every
				// record, excluded or not, so the loop always advances.
				users.top();

				while (users.eof() == 0)
				{
					// ExludeUsers must not be null. Its keys are compared with the boxed int from
					// getInt, so a string key "5" would not exclude user 5.
					if (!ExludeUsers.ContainsKey(f_USER_ID.getInt()))
					{
						DataRow row = gridItems.DataRows.AddNew();

						row.Cells["NAME"].Value = f_NAME.str();
						row.Cells["EMAIL"].Value = f_EMAIL.str();
						// IMAGE gets the raw type number for the icon, while TYPE below gets a
						// localized label for the same value.
						row.Cells["IMAGE"].Value = f_TYPE.getInt();
						row.Cells["PATH"].Value = f_FOLDERPATH.str();

						switch(f_TYPE.getInt())
						{
							// USER and PST share the user label. Any type not listed here falls
							// through to the "other" label.
							case (int)PP_ContactType.USER:
							case (int)PP_ContactType.PST:
                                row.Cells["TYPE"].Value = Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_USER");
								break;
							case (int)PP_ContactType.GROUP:
                                row.Cells["TYPE"].Value = Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_GROUP");
								break;
							case (int)PP_ContactType.CONTACT:
                                row.Cells["TYPE"].Value = Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_CONTACT");
								break;
							case (int)PP_ContactType.PUBLICFOLDER:
                                row.Cells["TYPE"].Value = Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_PUBFOLDER");
								break;
							case (int)PP_ContactType.DOMAIN:
                                row.Cells["TYPE"].Value = Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_DOMAIN");
								break;
							default:
                                row.Cells["TYPE"].Value = Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_OTHER");
								break;
						}

						// This id is the key SelectedUsers returns for the row.
						row.Tag = f_USER_ID.getInt();
						row.EndEdit();
					}
					users.skip(1);
				}
				
				users.close();
				// The refilled list starts with no row selected.
				gridItems.SelectedRows.Clear();
				gridItems.Scroll(ScrollDirection.End);
				gridItems.EndInit();
			}
			catch (Exception ex)
			{
				Utils.frmException frm = new Utils.frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		#endregion

		#region Components Designer generated code
		#region EventHandler
		/// <summary>
		/// Alle Einträge selektieren
		/// </summary>
		private void btnSelAll_Click (object sender, System.EventArgs e)
		{
			try
			{
				// All rows are added to the selection in one batch. The Contains check keeps rows
				// that are already selected from being added twice.
				gridItems.BeginInit();
				
				foreach (DataRow row in gridItems.DataRows)
				{
					if (!gridItems.SelectedRows.Contains(row))
					{
						gridItems.SelectedRows.Add(row);
					}
				}

				gridItems.EndInit();
			}
			catch (Exception ex)
			{
				Utils.frmException frm = new Utils.frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Eventhandler bei Änderung der Selektion
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Keeps OK usable only when SelectedUsers would return at least one entry.
				btnOK.Enabled = (gridItems.SelectedRows.Count > 0);
			}
			catch (Exception ex)
			{
				Utils.frmException frm = new Utils.frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Wired to the NAME, EMAIL, IMAGE and TYPE cells of the row template. A double-click
		/// confirms through the same path as the OK button, but only when something is selected.
		/// </summary>
		private void celldataRowTemplate1column13_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (gridItems.SelectedRows.Count > 0)
					btnOK_Click(sender, e);
			}
			catch (Exception ex)
			{
				Utils.frmException frm = new Utils.frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Setting DialogResult before Close lets the caller tell OK apart from Cancel,
				// which closes through CancelButton with DialogResult.Cancel.
				DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception ex)
			{
				Utils.frmException frm = new Utils.frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}
		#endregion

		#region Designer Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRuleSelectUsers));
            this.panelClient = new System.Windows.Forms.Panel();
            this.panelUCClient = new System.Windows.Forms.Panel();
            this.gridItems = new Xceed.Grid.GridControl();
            this.colName = new Xceed.Grid.Column();
            this.colEmail = new Xceed.Grid.Column();
            this.colImage = new Xceed.Grid.Column();
            this.colType = new Xceed.Grid.Column();
            this.colPath = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
            this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
            this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnSelAll = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelButtons_sep1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
            this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
            this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
            this.panelDesc = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption_sep2 = new System.Windows.Forms.Panel();
            this.panelCaption_sep1 = new System.Windows.Forms.Panel();
            this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
            this.panelClient.SuspendLayout();
            this.panelUCClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.panelBottom_Sep1.SuspendLayout();
            this.panelDesc.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.panelUCClient);
            this.panelClient.Controls.Add(this.panelButtons);
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.DockPadding.Left = 10;
            this.panelClient.DockPadding.Right = 10;
            this.panelClient.DockPadding.Top = 10;
            this.panelClient.Location = new System.Drawing.Point(0, 36);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(592, 272);
            this.panelClient.TabIndex = 5;
            // 
            // panelUCClient
            // 
            this.panelUCClient.Controls.Add(this.gridItems);
            this.panelUCClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUCClient.Location = new System.Drawing.Point(10, 10);
            this.panelUCClient.Name = "panelUCClient";
            this.panelUCClient.Size = new System.Drawing.Size(572, 234);
            this.panelUCClient.TabIndex = 0;
            // 
            // gridItems
            // 
            this.gridItems.AllowCellNavigation = false;
            this.gridItems.Columns.Add(this.colName);
            this.gridItems.Columns.Add(this.colEmail);
            this.gridItems.Columns.Add(this.colImage);
            this.gridItems.Columns.Add(this.colType);
            this.gridItems.Columns.Add(this.colPath);
            this.gridItems.DataRowTemplate = this.dataRowTemplate1;
            this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
            this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
            this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
            this.gridItems.Location = new System.Drawing.Point(0, 0);
            this.gridItems.Name = "gridItems";
            this.gridItems.ReadOnly = true;
            this.gridItems.RowSelectorPane.Visible = false;
            this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.gridItems.Size = new System.Drawing.Size(572, 234);
            this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
            this.colName});
            this.gridItems.TabIndex = 54;
            this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
            this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
            // 
            // colName
            // 
            this.colName.CanBeGrouped = false;
            this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
            this.colName.Title = "NAME";
            this.colName.VisibleIndex = 1;
            this.colName.Width = 150;
            this.colName.Initialize("NAME", typeof(string));
            // 
            // colEmail
            // 
            this.colEmail.FormatSpecifier = "";
            this.colEmail.SortDirection = Xceed.Grid.SortDirection.None;
            this.colEmail.Title = "EMAIL";
            this.colEmail.VisibleIndex = 3;
            this.colEmail.Width = 200;
            this.colEmail.Initialize("EMAIL", typeof(string));
            // 
            // colImage
            // 
            this.colImage.CanBeSorted = false;
            this.colImage.MaxWidth = 18;
            this.colImage.MinWidth = 18;
            this.colImage.Title = "";
            this.colImage.VisibleIndex = 0;
            this.colImage.Width = 18;
            this.colImage.Initialize("IMAGE", typeof(int));
            // 
            // colType
            // 
            this.colType.VisibleIndex = 2;
            this.colType.Width = 100;
            this.colType.Initialize("TYPE", typeof(string));
            // 
            // colPath
            // 
            this.colPath.Visible = false;
            this.colPath.VisibleIndex = 4;
            this.colPath.Initialize("PATH", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
            this.dataRowTemplate1.ShowTreeLine = true;
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column13_DoubleClick);
            this.celldataRowTemplate1column1.Initialize("NAME");
            // 
            // celldataRowTemplate1column11
            // 
            this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column13_DoubleClick);
            this.celldataRowTemplate1column11.Initialize("EMAIL");
            // 
            // celldataRowTemplate1column13
            // 
            this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column13_DoubleClick);
            this.celldataRowTemplate1column13.Initialize("IMAGE");
            // 
            // celldataRowTemplate1column12
            // 
            this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column13_DoubleClick);
            this.celldataRowTemplate1column12.Initialize("TYPE");
            // 
            // celldataRowTemplate1column14
            // 
            this.celldataRowTemplate1column14.Initialize("PATH");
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
            this.columnManagerRow1.AutoHeightMode = Xceed.Grid.AutoHeightMode.None;
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
            this.columnManagerRow1.Height = 16;
            // 
            // cellcolumnManagerRow1column1
            // 
            this.cellcolumnManagerRow1column1.Initialize("NAME");
            // 
            // cellcolumnManagerRow1column11
            // 
            this.cellcolumnManagerRow1column11.Initialize("EMAIL");
            // 
            // cellcolumnManagerRow1column13
            // 
            this.cellcolumnManagerRow1column13.Initialize("IMAGE");
            // 
            // cellcolumnManagerRow1column12
            // 
            this.cellcolumnManagerRow1column12.Initialize("TYPE");
            // 
            // cellcolumnManagerRow1column14
            // 
            this.cellcolumnManagerRow1column14.Initialize("PATH");
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnSelAll);
            this.panelButtons.Controls.Add(this.panel1);
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.Controls.Add(this.panelButtons_sep1);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.btnHelp);
            this.panelButtons.Controls.Add(this.panelBottom_Sep1);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(10, 244);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(572, 28);
            this.panelButtons.TabIndex = 1;
            // 
            // btnSelAll
            // 
            this.btnSelAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSelAll.Location = new System.Drawing.Point(96, 6);
            this.btnSelAll.Name = "btnSelAll";
            this.btnSelAll.Size = new System.Drawing.Size(92, 22);
            this.btnSelAll.TabIndex = 12;
            this.btnSelAll.Text = "BTN_SELALL";
            this.btnSelAll.Click += new System.EventHandler(this.btnSelAll_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(92, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(4, 22);
            this.panel1.TabIndex = 11;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(384, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 22);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "BTN_OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelButtons_sep1
            // 
            this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtons_sep1.Location = new System.Drawing.Point(476, 6);
            this.panelButtons_sep1.Name = "panelButtons_sep1";
            this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
            this.panelButtons_sep1.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(480, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 22);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "BTN_CANCEL";
            // 
            // btnHelp
            // 
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnHelp.Location = new System.Drawing.Point(0, 6);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(92, 22);
            this.btnHelp.TabIndex = 3;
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
            this.panelBottom_Sep1.Size = new System.Drawing.Size(572, 6);
            this.panelBottom_Sep1.TabIndex = 4;
            // 
            // panelBottom_Sep3
            // 
            this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
            this.panelBottom_Sep3.Name = "panelBottom_Sep3";
            this.panelBottom_Sep3.Size = new System.Drawing.Size(572, 1);
            this.panelBottom_Sep3.TabIndex = 1;
            // 
            // panelBottom_Sep2
            // 
            this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
            this.panelBottom_Sep2.Name = "panelBottom_Sep2";
            this.panelBottom_Sep2.Size = new System.Drawing.Size(572, 1);
            this.panelBottom_Sep2.TabIndex = 0;
            // 
            // panelDesc
            // 
            this.panelDesc.BackColor = System.Drawing.Color.White;
            this.panelDesc.Controls.Add(this.lblTitle);
            this.panelDesc.Controls.Add(this.picCaption);
            this.panelDesc.Controls.Add(this.panelCaption_sep2);
            this.panelDesc.Controls.Add(this.panelCaption_sep1);
            this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDesc.Location = new System.Drawing.Point(0, 0);
            this.panelDesc.Name = "panelDesc";
            this.panelDesc.Size = new System.Drawing.Size(592, 36);
            this.panelDesc.TabIndex = 6;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Location = new System.Drawing.Point(32, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(560, 34);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "[PROPERTIES CAPTION]";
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
            // panelCaption_sep2
            // 
            this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_sep2.Location = new System.Drawing.Point(0, 34);
            this.panelCaption_sep2.Name = "panelCaption_sep2";
            this.panelCaption_sep2.Size = new System.Drawing.Size(592, 1);
            this.panelCaption_sep2.TabIndex = 2;
            // 
            // panelCaption_sep1
            // 
            this.panelCaption_sep1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_sep1.Location = new System.Drawing.Point(0, 35);
            this.panelCaption_sep1.Name = "panelCaption_sep1";
            this.panelCaption_sep1.Size = new System.Drawing.Size(592, 1);
            this.panelCaption_sep1.TabIndex = 3;
            // 
            // imagelistItems
            // 
            this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
            this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // frmRuleSelectUsers
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(592, 323);
            this.ControlBox = false;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.panelDesc);
            this.DockPadding.Bottom = 15;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 200);
            this.Name = "frmRuleSelectUsers";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RuleDescriptionForm";
            this.panelClient.ResumeLayout(false);
            this.panelUCClient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panelBottom_Sep1.ResumeLayout(false);
            this.panelDesc.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region Help-Events

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help topic for this dialog, with this form as the owner.
			Utils.HelpUtils.ShowHelp(this, "SelectUsers.htm");
		}

		#endregion Help-Events

		#region Gridsearch
		/// <summary>
		/// Navigation durch Grid ermöglichen
		/// </summary>
		private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The search is bound to the NAME column, the same column the grid is sorted on in
			// ascending order.
			if (gridSearch == null)
			{
				gridSearch = new Utils.GridSearch(gridItems,"NAME");
			}
			gridSearch.DoSearch(e.KeyChar);
		}
		#endregion
	}
}
