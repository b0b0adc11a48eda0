/*
 * Shows a modal dialog that lists the users stored in the PP4_USERS table of a folder's CodeBase
 * database and returns the rows the user picks. The caller constructs it for single or multiple
 * selection, fills it through one of the two FillList overloads, shows it, and then reads
 * SelectedUsers or SelectedEmailAddresses. Each grid row keeps the USER_ID in its Tag and the
 * type, name, email and domain in cells keyed IMAGE, NAME, EMAIL and DOMAIN, and both readers
 * depend on that layout. Most methods catch exceptions and show them in an frmException dialog
 * instead of rethrowing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.Grid;
using Xceed.Grid.Collections;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public class frmSelectUserEx : Form
	{
		private Button btnOK;
		private Button btnCancel;
		private Button btnHelp;
		private System.ComponentModel.IContainer components;
		private ImageList imagelistUsers;
		private Panel panelCaption;
        private Panel panelCaption_Sep1;
        private Panel panelCaption_Sep2;
		private Panel panelBottom_Sep1;
		private Panel panelBottom_Sep3;
        private Panel panelBottom_Sep2;
		private Panel panelClient;
		private Panel panelSep1;
		private Panel panelButtons;
		private Panel panelButton_sep1;
		private PictureBox picCaption;
		private Label lblTitle;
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
		private Column colEmail;
		private Label lblDesc;
		private VisualGridElementStyle visualGridElementStyle1;
		private VisualGridElementStyle visualGridElementStyle2;
		private Column colDomain;
		private ColumnManagerCell cellcolumnManagerRow1column13;
		private DataCell celldataRowTemplate1column13;
		private GridControl gridItems;
		/// <summary>
		/// Type-ahead helper for the NAME column, created on the first key press in the grid.
		/// </summary>
		private GridSearch	gridSearch = null;

		/// <summary>
		/// Set by both FillList overloads to the folder whose user table was read.
		/// </summary>
		PP_Folder			Folder = null;


		/// <summary>
		/// MultiSelect picks SelectionMode.MultiExtended when true and SelectionMode.One when
		/// false.
		/// </summary>
		public frmSelectUserEx(bool MultiSelect)
		{
			try
			{
				// Set before InitializeComponent, because that call creates the grid control.
				Xceed.Grid.Licenser.LicenseKey = "YOUR-XCEED-GRID-LICENSE-KEY";

				InitializeComponent();

				// Runs after InitializeComponent, so a stored size replaces the designer size.
				// Dispose saves the size back.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				Text				= ResourceUtils.GetString("FRM_SELECTUSER_CAPTION");
				lblTitle.Text		= ResourceUtils.GetString("FRM_SELECTUSER_CAPTION");
				lblDesc.Text		= ResourceUtils.GetString("FRM_SELECTUSER_LBLDESC");

				// Draws the integer user TYPE held in the IMAGE cell with images from
				// imagelistUsers.
				colImage.CellViewer = new ImageViewer(imagelistUsers);
				colName.Title		= ResourceUtils.GetString("FRM_SELECTUSER_COLNAME");
				colEmail.Title		= ResourceUtils.GetString("FRM_SELECTUSER_COLEMAIL");
				colDomain.Title		= ResourceUtils.GetString("FRM_SELECTUSER_COLDOMAINUSER");

				btnOK.Text			= ResourceUtils.GetString("BTN_OK");
				btnCancel.Text		= ResourceUtils.GetString("BTN_CANCEL");
				btnHelp.Text		= ResourceUtils.GetString("BTN_HELP");

				gridItems.SelectionMode = MultiSelect ? SelectionMode.MultiExtended : SelectionMode.One;
			}
			catch (Exception exc)
			{
				frmException	frm = new frmException(exc);
				frm.ShowDialog();
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if (disposing)
				{
					// Saves the size only on an explicit Dispose, not when called from a
					// finalizer.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null) components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch (Exception exc)
			{
				frmException	frm = new frmException(exc);
				frm.ShowDialog();
			}
		}


		/// <summary>
		/// Builds one string[5] per selected row in this order: USER_ID from Tag, name, email,
		/// type, domain. A row with Tag 7 and type 2 gives {"7", name, email, "2", domain}. Returns
		/// an empty list when nothing is selected and null after an exception.
		/// </summary>
		public System.Collections.ArrayList	SelectedUsers
		{
			get
			{
				try
				{
					System.Collections.ArrayList	SelectedUsers = new System.Collections.ArrayList();

					foreach (DataRow row in gridItems.SelectedRows)
					{
						string[]				User = new string[5] {	row.Tag.ToString(), row.Cells["NAME"].Value.ToString(), 
																		row.Cells["EMAIL"].Value.ToString(), 
																		row.Cells["IMAGE"].Value.ToString(), 
																		row.Cells["DOMAIN"].Value.ToString() };

						SelectedUsers.Add(User);
					}

					return SelectedUsers;
				}
				catch (Exception exc)
				{
					frmException	frm = new frmException(exc);
					frm.ShowDialog();
				}
				return null;
			}
		}


		public string	SelectedEmailAddresses
		{
			get
			{
				try
				{
					string	SelectedUsers = "";

					foreach (DataRow row in gridItems.SelectedRows)
					{
						if (SelectedUsers.Length > 0) SelectedUsers += ",";
						SelectedUsers += row.Cells["EMAIL"].Value.ToString();
					}

					return SelectedUsers;
				}
				catch (Exception exc)
				{
					frmException	frm = new frmException(exc);
					frm.ShowDialog();
				}
				return null;
			}
		}


		/// <summary>
		/// Loads every user, or with ShowUsersWithEmailOnly only users with a usable address. Call
		/// this before showing the dialog.
		/// </summary>
		public void	FillList(PP_Folder Folder, bool ShowUsersWithEmailOnly)
		{
			try
			{
				this.Folder = Folder;
				PP_FolderRights	FolderRights = Folder.GetFolderRights();
				// Without the View right the grid is greyed out and disabled, and its existing
				// rows are left as they are.
				if (FolderRights.View == false)
				{
					gridItems.BackColor = Color.FromKnownColor(KnownColor.Control);
					gridItems.Enabled = false;
					return;
				}

				gridItems.DataRows.Clear();

				CodeBase.Data4		codeDb = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS");
				// Opening the table reports failure through the shared Codebase errorCode. The
				// method returns before BeginInit, so the grid is empty but not stuck in init
				// mode.
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frmDataError = new frmDataError(Folder.Component.Computer.Codebase);
					frmDataError.ShowDialog();
					frmDataError.Dispose();
					return;
				}

				// Batches the row additions until EndInit below.
				gridItems.BeginInit();
				CodeBase.Field4		fieldUserModID = new CodeBase.Field4(codeDb, "USER_ID");
				CodeBase.Field4		fieldUserType = new CodeBase.Field4(codeDb, "TYPE");
				CodeBase.Field4		fieldUserName = new CodeBase.Field4(codeDb, "NAME");
				CodeBase.Field4		fieldUserEmail = new CodeBase.Field4(codeDb, "EMAIL");
				CodeBase.Field4		fieldDomName = new CodeBase.Field4(codeDb, "DOM_NAME");

				codeDb.top();
				while (codeDb.eof() == 0)
				{
					// When filtering, an address must contain "@" and must not start with "<LDAP:"
					// in any case. So "user@host" is kept, while "" and "<ldap:...>" are skipped.
					if (ShowUsersWithEmailOnly == false || 
						(ShowUsersWithEmailOnly && fieldUserEmail.str().IndexOf("@") != -1 && 
													fieldUserEmail.str().ToUpper().StartsWith("<LDAP:") == false))
					{
						DataRow	row = gridItems.DataRows.AddNew();
						row.Cells["IMAGE"].Value = fieldUserType.getInt();
						row.Cells["NAME"].Value = fieldUserName.str().Trim();
						row.Cells["EMAIL"].Value = fieldUserEmail.str().Trim();
						row.Cells["DOMAIN"].Value = fieldDomName.str().Trim();

						// The USER_ID kept here is what SelectedUsers returns first and what the
						// other overload uses as its exclusion key.
						row.Tag = fieldUserModID.getInt();
						row.EndEdit();
					}
					codeDb.skip(1);
				}
				codeDb.close();

				// Clears any selection made while adding rows, so the dialog opens with no row
				// selected.
				gridItems.SelectedRows.Clear();
				gridItems.Scroll(ScrollDirection.Top);
				gridItems.EndInit();
			}
			catch (Exception exc)
			{
				frmException	frm = new frmException(exc);
				frm.ShowDialog();
			}
		}


		/// <summary>
		/// Loads every user except those whose USER_ID matches the Tag of a row in ExcludedUsers.
		/// </summary>
		public void	FillList(PP_Folder Folder, DataRowList ExcludedUsers)
		{
			try
			{
				this.Folder = Folder;
				PP_FolderRights	FolderRights = Folder.GetFolderRights();
				if (FolderRights.View == false)
				{
					gridItems.BackColor = Color.FromKnownColor(KnownColor.Control);
					gridItems.Enabled = false;
					return;
				}

				System.Collections.Hashtable		htExcludedUsers = new System.Collections.Hashtable(ExcludedUsers.Count);
				foreach (DataRow row in ExcludedUsers)
				{
					// Duplicate tags are added only once, because Hashtable.Add throws on a
					// repeated key.
					if (htExcludedUsers.ContainsKey(row.Tag) == false) htExcludedUsers.Add(row.Tag, null);
				}

				gridItems.DataRows.Clear();

				CodeBase.Data4		codeDb = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frmDataError = new frmDataError(Folder.Component.Computer.Codebase);
					frmDataError.ShowDialog();
					frmDataError.Dispose();
					return;
				}

				gridItems.BeginInit();
				CodeBase.Field4		fieldUserModID = new CodeBase.Field4(codeDb, "USER_ID");
				CodeBase.Field4		fieldUserType = new CodeBase.Field4(codeDb, "TYPE");
				CodeBase.Field4		fieldUserName = new CodeBase.Field4(codeDb, "NAME");
				CodeBase.Field4		fieldUserEmail = new CodeBase.Field4(codeDb, "EMAIL");
				CodeBase.Field4		fieldDomName = new CodeBase.Field4(codeDb, "DOM_NAME");

				codeDb.top();
				while (codeDb.eof() == 0)
				{
					// The boxed int from getInt matches a key only if that excluded row's Tag
					// holds an equal int, as the rows built by this form do.
					if (htExcludedUsers.ContainsKey(fieldUserModID.getInt()) == false)
					{
						DataRow	row = gridItems.DataRows.AddNew();
						row.Cells["IMAGE"].Value = fieldUserType.getInt();
						row.Cells["NAME"].Value = fieldUserName.str().Trim();
						row.Cells["EMAIL"].Value = fieldUserEmail.str().Trim();
						row.Cells["DOMAIN"].Value = fieldDomName.str().Trim();

						row.Tag = fieldUserModID.getInt();
						row.EndEdit();
					}
					codeDb.skip(1);
				}
				codeDb.close();

				gridItems.SelectedRows.Clear();
				gridItems.Scroll(ScrollDirection.Top);
				gridItems.EndInit();
			}
			catch (Exception exc)
			{
				frmException	frm = new frmException(exc);
				frm.ShowDialog();
			}
		}


		/// <summary>
		/// Keeps OK usable only while at least one row is selected. The designer starts it
		/// disabled.
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, EventArgs e)
		{
			try
			{
				btnOK.Enabled = (gridItems.SelectedRows.Count > 0);
			}
			catch (Exception exc)
			{
				frmException	frm = new frmException(exc);
				frm.ShowDialog();
			}
		}


		/// <summary>
		/// Wired to the IMAGE, NAME and EMAIL cells but not to DOMAIN. It accepts the dialog only
		/// when something is selected.
		/// </summary>
		private void celldataRowTemplate1column1_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				if (gridItems.SelectedRows.Count > 0)
				{
					DialogResult = DialogResult.OK;
					Close();
				}
			}
			catch (Exception exc)
			{
				frmException	frm = new frmException(exc);
				frm.ShowDialog();
			}
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			HelpUtils.ShowHelp(this, "SelectUsers.htm");
		}


		#region Vom Designer generierter Code

		/// <summary>
		/// The grid is read-only, sorted ascending by NAME, and alternates white and grey row
		/// styles. Its KeyPress and SelectedRowsChanged events drive type-ahead search and the OK
		/// state.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSelectUserEx));
			this.panelClient = new System.Windows.Forms.Panel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colName = new Xceed.Grid.Column();
			this.colEmail = new Xceed.Grid.Column();
			this.colDomain = new Xceed.Grid.Column();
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
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.panelButton_sep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.imagelistUsers = new System.Windows.Forms.ImageList(this.components);
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panelClient.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			this.panelCaption.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelClient
			// 
			this.panelClient.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.gridItems,
																					  this.lblDesc,
																					  this.panelSep1,
																					  this.panelButtons});
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 36);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(384, 314);
			this.panelClient.TabIndex = 3;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.Columns.AddRange(new Xceed.Grid.Column[] {
																		this.colImage,
																		this.colName,
																		this.colEmail,
																		this.colDomain});
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.DataRowTemplateStyles.AddRange(new Xceed.Grid.VisualGridElementStyle[] {
																									  this.visualGridElementStyle1,
																									  this.visualGridElementStyle2});
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.AddRange(new Xceed.Grid.Row[] {
																			 this.columnManagerRow1});
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridItems.Location = new System.Drawing.Point(10, 42);
			this.gridItems.Name = "gridItems";
			this.gridItems.ReadOnly = true;
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.Size = new System.Drawing.Size(364, 238);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colName});
			this.gridItems.SynchronizeDetailGrids = false;
			this.gridItems.TabIndex = 0;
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
			this.colName.Width = 150;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// colEmail
			// 
			this.colEmail.VisibleIndex = 2;
			this.colEmail.Width = 150;
			this.colEmail.Initialize("EMAIL", typeof(string));
			// 
			// colDomain
			// 
			this.colDomain.VisibleIndex = 3;
			this.colDomain.Width = 150;
			this.colDomain.Initialize("DOMAIN", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.AddRange(new Xceed.Grid.Cell[] {
																		   this.celldataRowTemplate1column1,
																		   this.celldataRowTemplate1column11,
																		   this.celldataRowTemplate1column12,
																		   this.celldataRowTemplate1column13});
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
			this.celldataRowTemplate1column11.Initialize("NAME");
			this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
			this.celldataRowTemplate1column12.Initialize("EMAIL");
			this.celldataRowTemplate1column13.Initialize("DOMAIN");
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
			this.columnManagerRow1.Cells.AddRange(new Xceed.Grid.Cell[] {
																			this.cellcolumnManagerRow1column1,
																			this.cellcolumnManagerRow1column11,
																			this.cellcolumnManagerRow1column12,
																			this.cellcolumnManagerRow1column13});
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			this.cellcolumnManagerRow1column11.Initialize("NAME");
			this.cellcolumnManagerRow1column12.Initialize("EMAIL");
			this.cellcolumnManagerRow1column13.Initialize("DOMAIN");
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDesc.Location = new System.Drawing.Point(10, 10);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(364, 32);
			this.lblDesc.TabIndex = 10;
			this.lblDesc.Text = "PP30_UTILS_FRMSELECTFILE_LBLDESC";
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSep1.Location = new System.Drawing.Point(10, 280);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(364, 6);
			this.panelSep1.TabIndex = 8;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.btnOK,
																					   this.panelButton_sep1,
																					   this.btnCancel,
																					   this.btnHelp,
																					   this.panelBottom_Sep1});
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 286);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(364, 28);
			this.panelButtons.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(176, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_ADD";
			// 
			// panelButton_sep1
			// 
			this.panelButton_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButton_sep1.Location = new System.Drawing.Point(268, 6);
			this.panelButton_sep1.Name = "panelButton_sep1";
			this.panelButton_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButton_sep1.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(272, 6);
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
			this.panelBottom_Sep1.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.panelBottom_Sep3,
																						   this.panelBottom_Sep2});
			this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep1.Name = "panelBottom_Sep1";
			this.panelBottom_Sep1.Size = new System.Drawing.Size(364, 6);
			this.panelBottom_Sep1.TabIndex = 4;
			// 
			// panelBottom_Sep3
			// 
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
			this.panelBottom_Sep3.Name = "panelBottom_Sep3";
			this.panelBottom_Sep3.Size = new System.Drawing.Size(364, 1);
			this.panelBottom_Sep3.TabIndex = 1;
			// 
			// panelBottom_Sep2
			// 
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep2.Name = "panelBottom_Sep2";
			this.panelBottom_Sep2.Size = new System.Drawing.Size(364, 1);
			this.panelBottom_Sep2.TabIndex = 0;
			// 
			// imagelistUsers
			// 
			this.imagelistUsers.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistUsers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistUsers.ImageStream")));
			this.imagelistUsers.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// panelCaption
			// 
			this.panelCaption.BackColor = System.Drawing.Color.White;
			this.panelCaption.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.lblTitle,
																					   this.picCaption,
																					   this.panelCaption_Sep1,
																					   this.panelCaption_Sep2});
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(384, 36);
			this.panelCaption.TabIndex = 4;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(352, 34);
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
			this.panelCaption_Sep1.Size = new System.Drawing.Size(384, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_Sep2
			// 
			this.panelCaption_Sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 35);
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(384, 1);
			this.panelCaption_Sep2.TabIndex = 3;
			// 
			// frmSelectUserEx
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(384, 365);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelClient,
																		  this.panelCaption});
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(320, 200);
			this.Name = "frmSelectUserEx";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PP30_COMPUTERPAD_FRM_ADDUSER_CAPTION";
			this.panelClient.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.panelCaption.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Forwards each typed character to the NAME search. The search is built once and reused
		/// for later key presses.
		/// </summary>
		private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (gridSearch == null) gridSearch = new GridSearch(gridItems, "NAME");
			gridSearch.DoSearch(e.KeyChar);
		}
	}
}
