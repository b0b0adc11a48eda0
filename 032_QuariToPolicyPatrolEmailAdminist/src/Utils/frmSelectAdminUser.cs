/*
 * A Windows Forms dialog that lists user accounts in a read-only, sorted grid so one or more can
 * be picked. The caller fills the grid by calling one of three loaders: local and domain accounts
 * from WMI, user objects from Active Directory, or rows of the PP4_ADMIN_USERS table. Each loader
 * clears the grid first, skips names found case-insensitively in an exclude list, and gives every
 * row an icon index and a "DOMAIN\name" string. The OK button stays enabled only while a row is
 * selected, and typing in the grid starts an incremental search on the USER column.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Management;
using System.DirectoryServices;
using System.Data;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public partial class frmSelectAdminUser : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imagelistUsers;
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
		private Xceed.Grid.GridControl gridItems;
		/// <summary>
		/// Starts null and is created on the first key press in the grid, so later key presses
		/// reuse the same search object.
		/// </summary>
		private GridSearch gridSearch = null;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column colUser;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		public string[] SelectedUsers = null;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		
		public frmSelectAdminUser(bool MultiSelect)
		{
			try
			{
				InitializeComponent();
				// Restores the saved form size; Dispose writes the size back with SaveControlSize.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
		
				this.Text = ResourceUtils.GetString("FRM_ADDUSER_CAPTION");
				lblTitle.Text = ResourceUtils.GetString("FRM_ADDUSER_CAPTION");
				colImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistUsers);
				colUser.Title = ResourceUtils.GetString("FRM_ADDUSER_COLNAME");
				btnOK.Text = ResourceUtils.GetString("BTN_OK");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				btnHelp.Text = ResourceUtils.GetString("BTN_HELP");
				// When MultiSelect is false, only one row can be selected at a time.
				this.gridItems.SelectionMode = MultiSelect ? SelectionMode.MultiExtended : SelectionMode.One;
			
			}
			catch (Exception err)
			{
				frmException frm = new frmException(err);
				frm.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if (disposing)
				{
					// Saves the size before the components are disposed, so the next dialog opens
					// at the size the user left.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception err)
			{
				frmException frm = new frmException(err);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Returns true only when the rootDSE lookup gives a non-empty naming context. Any
		/// exception while looking it up also gives false.
		/// </summary>
		public bool HasAD()
		{
			bool hasad = false;
			try
			{
				string nctest = GetNamingContextEx("");
				if (nctest.Length > 0) return true;
			}
			catch
			{
			}
			return hasad;
		}

		public void FillList(ArrayList excludelist, ProgressFormEx progressform)
		{
			try
			{
				this.gridItems.BeginInit();
				this.gridItems.DataRows.Clear();

				// SIDType, Domain, Status and Name are the only properties read in the loop below.
				string query = "SELECT SIDType,Domain,Status,Name FROM Win32_Account";
				ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
				ManagementObjectCollection queryCollection = searcher.Get();
				foreach(ManagementObject m in queryCollection)
				{
					string status = (string)m.GetPropertyValue("Status");
					// For example, Domain "SALES" and Name "jsmith" give "SALES\jsmith".
					string user = (string)m.GetPropertyValue("Domain") + "\\" + (string)m.GetPropertyValue("Name");
					byte sidtype = (byte)m.GetPropertyValue("SIDType");
					// In WMI, SIDType 1 marks a user account, so groups and other SID types are
					// left out. Accounts whose Status is not "OK" in any letter case are skipped
					// too.
					if (sidtype == 1 && status.ToLower().Equals("ok"))
					{
						if (!ExistsInExcludeList(user,excludelist))
						{
							Xceed.Grid.DataRow Item = this.gridItems.DataRows.AddNew();
							Item.Cells["IMAGE"].Value = 0;
							Item.Cells["USER"].Value = user;
							Item.EndEdit();

							progressform.UpdateDetailMessage(ResourceUtils.GetString("FRM_ADDUSER_ADDUSER_PROGRESS_FOUNDUSERS", this.gridItems.DataRows.Count.ToString()));
						}
					}
					// Cancel is checked after every WMI object, including ones that were skipped
					// or excluded.
					if (progressform.Cancel) break;
				}
				gridItems.Scroll(Xceed.Grid.ScrollDirection.Down);
				this.gridItems.EndInit();
			}
			catch (Exception err)
			{
				frmException frm = new frmException(err);
				frm.ShowDialog();
			}
		}

		public void FillListAD(ArrayList excludelist, ProgressFormEx progressform)
		{
			try
			{
				this.gridItems.BeginInit();
				this.gridItems.DataRows.Clear();
				DirectorySearcher s = null;
				DirectoryEntry nc = null;
				SearchResultCollection r = null;
				// Uses the short domain name rather than the LDAP path, so rows read like
				// "SALES\jsmith". If it cannot be found, it is an empty string and rows start with
				// "\".
				string sDomain = GetDomainNameEx("");
				nc = new DirectoryEntry();
				nc.Path = GetNamingContextEx("");
				s = new DirectorySearcher();
				s.SearchRoot = nc;
				// Matches every object of class user that has any sAMAccountName. The search
				// covers the whole subtree under the default naming context.
				s.Filter = "(&(objectClass=user)(sAMAccountName=*))";
				s.PageSize = 100000;
				s.SearchScope = SearchScope.Subtree;
				s.PropertiesToLoad.Add("sAMAccountName");
				r = s.FindAll();
				foreach (SearchResult result in r)
				{
					if (result.Properties.Contains("sAMAccountName"))
					{
						string user = sDomain + "\\" + result.Properties["sAMAccountName"][0].ToString();
						if (!ExistsInExcludeList(user,excludelist))
						{
							Xceed.Grid.DataRow Item = this.gridItems.DataRows.AddNew();
							Item.Cells["IMAGE"].Value = 0;
							Item.Cells["USER"].Value = user;
							Item.EndEdit();

							progressform.UpdateDetailMessage(ResourceUtils.GetString("FRM_ADDUSER_ADDUSER_PROGRESS_FOUNDUSERS", this.gridItems.DataRows.Count.ToString()));
							// Here Cancel is checked only after a row is added, so a run of
							// excluded or nameless results is not interrupted.
							if (progressform.Cancel) break;
						}
					}
				}
				gridItems.Scroll(Xceed.Grid.ScrollDirection.Down);
				this.gridItems.EndInit();
			}
			catch (Exception err)
			{
				frmException frm = new frmException(err);
				frm.ShowDialog();
			}
		}

		public void FillSecurityList(CodeBase.Code4 Codebase, ArrayList excludelist)
		{
			frmDataError frm;
			try
			{
				this.gridItems.DataRows.Clear();
			
                CodeBase.Data4 tblAdmin = new CodeBase.Data4(Codebase, "PP4_ADMIN_USERS");
				// If the table cannot be opened, the error is shown and the method returns. The
				// grid is left empty because it was cleared above.
				if (Codebase.errorCode != 0)
				{
					frm = new frmDataError(Codebase);
					frm.ShowDialog();
					frm.Dispose();
					return;
				}
				
                this.gridItems.BeginInit();
				CodeBase.Field4 fld_userid = new CodeBase.Field4(tblAdmin, "AD_USR_ID");
				CodeBase.Field4 fld_descriptor = new CodeBase.Field4(tblAdmin, "DESCRIPTOR");

				
				tblAdmin.top();
				while (tblAdmin.eof() == 0)
				{
					// Records whose AD_USR_ID is 0 are skipped.
					if (fld_userid.getInt() != 0)
					{
						string descriptor = fld_descriptor.str();

                        descriptor = QuariTo.PolicyPatrol.Email.Administration.Utils.Security.DecryptString(descriptor);
						// The user name is the first 100 characters of the decrypted descriptor
						// with padding trimmed. A descriptor shorter than 100 characters throws
						// and ends the loop in the catch below.
						string user = descriptor.Substring(0, 100).Trim();
						
						if (!ExistsInExcludeList(user,excludelist))
						{
							Xceed.Grid.DataRow Item = this.gridItems.DataRows.AddNew();
							// Picks icon 1 when the descriptor contains "%ADMIN%" and icon 0
							// otherwise. Both are indexes into imagelistUsers through the column's
							// ImageViewer.
							Item.Cells["IMAGE"].Value = descriptor.IndexOf("%ADMIN%") == -1 ? 0 : 1;
							Item.Cells["USER"].Value = user;
							// The row keeps the numeric user id in its Tag, because the grid shows
							// only the name.
							Item.Tag = fld_userid.getInt();
							Item.EndEdit();
						}
					}
					tblAdmin.skip(1);
				}

				tblAdmin.close();
				gridItems.Scroll(Xceed.Grid.ScrollDirection.Down);
				this.gridItems.EndInit();
			}
			catch (Exception err)
			{
				frmException frmErr = new frmException(err);
				frmErr.ShowDialog();
			}
		}

		private bool ExistsInExcludeList(string item, ArrayList excludelist)
		{
			try
			{
				foreach (string s in excludelist)
				{
					// The comparison ignores case: "sales\jsmith" matches "SALES\JSmith". A null
					// list throws in foreach, the error is shown, and the method returns false.
					if (s.ToLower().Equals(item.ToLower())) return true;
				}
			}
			catch (Exception err)
			{
				frmException frm = new frmException(err);
				frm.ShowDialog();
			}
			return false;
		}

		/// <summary>
		/// Returns an empty string when the ADSystemInfo COM object fails, for example on a machine
		/// outside a domain. The ComputerName argument is not used.
		/// </summary>
		private string GetDomainNameEx(string ComputerName)
		{
			try
			{
				ActiveDs.ADSystemInfo objAD = null;
				objAD = new ActiveDs.ADSystemInfoClass();
				return objAD.DomainShortName;
			}
			catch
			{
			}
			return "";
		}

		private string GetNamingContextEx(string szComputer)
		{
			string szNC = "";
			DirectoryEntry adsRoot = new DirectoryEntry();

			try
			{
				// An empty name binds the rootDSE of the default server. Otherwise the given
				// server is put into both the rootDSE path and the returned path.
				if (szComputer == "")
				{
					adsRoot.Path = "LDAP://rootDSE";
					szNC = "LDAP://" + adsRoot.Properties["defaultNamingContext"][0].ToString();
				}
				else
				{
					adsRoot.Path = "LDAP://" + szComputer + "/rootDSE";
					szNC = "LDAP://" + szComputer + "/" + adsRoot.Properties["defaultNamingContext"][0].ToString();
				}
			}
			catch
			{
				return "";
			}
			finally
			{
				// The finally block runs even after the catch returns "", so the rootDSE entry is
				// always closed.
				if(adsRoot!=null)
				{
					adsRoot.Close();
					adsRoot.Dispose();
				}
			}
			return szNC;
		}

		private void gridItems_SelectedRowsChanged(object sender, EventArgs e)
		{
			try
			{
				this.btnOK.Enabled = this.gridItems.SelectedRows.Count > 0;
			}
			catch (Exception err)
			{
				frmException frm = new frmException(err);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Wired to the double-click of both cells, so double-clicking either column accepts the
		/// selection like OK and closes the dialog.
		/// </summary>
		private void celldataRowTemplate1column1_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (gridItems.SelectedRows.Count > 0)
				{
					btnOK_Click(this, new System.EventArgs());
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}
			catch (Exception err)
			{
				frmException frm = new frmException(err);
				frm.ShowDialog();
			}
		}

        private void btnHelp_Click(object sender, EventArgs e)
        {
            HelpUtils.ShowHelp(this, "AddUser.htm");
        }

		#region Designer Code
		
		/// <summary>
		/// The grid has an image column and a USER column sorted ascending, and each data row is
		/// built from the template row. The two row styles give alternating white and grey
		/// backgrounds.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSelectAdminUser));
			this.panelClient = new System.Windows.Forms.Panel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colUser = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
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
			this.panelClient.Controls.Add(this.gridItems);
			this.panelClient.Controls.Add(this.panelSep1);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 36);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(312, 272);
			this.panelClient.TabIndex = 3;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colUser);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridItems.Location = new System.Drawing.Point(10, 10);
			this.gridItems.Name = "gridItems";
			this.gridItems.ReadOnly = true;
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.Size = new System.Drawing.Size(292, 228);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colUser});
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
			// colUser
			// 
			this.colUser.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colUser.VisibleIndex = 1;
			this.colUser.Width = 230;
			this.colUser.Initialize("USER", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
			this.celldataRowTemplate1column11.Initialize("USER");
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
			this.columnManagerRow1.Height = 17;
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			// 
			// cellcolumnManagerRow1column11
			// 
			this.cellcolumnManagerRow1column11.Initialize("USER");
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSep1.Location = new System.Drawing.Point(10, 238);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(292, 6);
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
			this.panelButtons.Location = new System.Drawing.Point(10, 244);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(292, 28);
			this.panelButtons.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(104, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_ADD";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButton_sep1
			// 
			this.panelButton_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButton_sep1.Location = new System.Drawing.Point(196, 6);
			this.panelButton_sep1.Name = "panelButton_sep1";
			this.panelButton_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButton_sep1.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(200, 6);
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
			this.panelBottom_Sep1.Size = new System.Drawing.Size(292, 6);
			this.panelBottom_Sep1.TabIndex = 4;
			// 
			// panelBottom_Sep3
			// 
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
			this.panelBottom_Sep3.Name = "panelBottom_Sep3";
			this.panelBottom_Sep3.Size = new System.Drawing.Size(292, 1);
			this.panelBottom_Sep3.TabIndex = 1;
			// 
			// panelBottom_Sep2
			// 
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep2.Name = "panelBottom_Sep2";
			this.panelBottom_Sep2.Size = new System.Drawing.Size(292, 1);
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
			this.panelCaption.Controls.Add(this.lblTitle);
			this.panelCaption.Controls.Add(this.picCaption);
			this.panelCaption.Controls.Add(this.panelCaption_Sep1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep2);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(312, 36);
			this.panelCaption.TabIndex = 4;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(280, 34);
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
			this.panelCaption_Sep1.Size = new System.Drawing.Size(312, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_Sep2
			// 
			this.panelCaption_Sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 35);
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(312, 1);
			this.panelCaption_Sep2.TabIndex = 3;
			// 
			// frmSelectAdminUser
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(312, 323);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelCaption);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(320, 200);
			this.Name = "frmSelectAdminUser";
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
		/// The key press is handed to a GridSearch bound to the USER column, which moves through
		/// rows by the typed characters.
		/// </summary>
		private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (gridSearch == null)
			{
				gridSearch = new GridSearch(gridItems, "USER");
			}
			gridSearch.DoSearch(e.KeyChar);
		}

	}
}
