/*
 * Shows the administrator accounts stored in the PP4_ADMIN_USERS table and lets the user add
 * accounts, remove them or toggle their admin flag, then writes the changes back on OK. The
 * constructor localises the captions and calls FillUserList, which decrypts each record's
 * descriptor into a PP_AdminUser kept in the grid row's Tag. Every later edit works on those Tag
 * objects and on deletedid_list, not on the table. btnOK_Click checks that an admin remains,
 * deletes the queued IDs, then updates or appends one record per grid row. Cancel closes the form
 * without touching the table.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using Xceed.Grid;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public class frmSecurity : System.Windows.Forms.Form
	{
		#region Controls
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Button btnAddUser;
		private System.Windows.Forms.Button btnRemoveUser;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imagelistUsers;
		private System.Windows.Forms.Panel panelCaption_sep1;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panelButtons_sep1;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelUsers;
		private System.Windows.Forms.Panel panelUsers_Buttons;
		private System.Windows.Forms.Panel panelUsers_buttons_sep1;
		private System.Windows.Forms.Panel panelUsers_sep1;
		private System.Windows.Forms.Panel panelTop_sep2;
		private System.Windows.Forms.ContextMenu menuItems;
		private System.Windows.Forms.MenuItem menuAddManual;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private Xceed.Grid.Column colAdmin;
		#endregion

		/// <summary>
		/// Supplies the CodeBase handle for every table access and is passed to frmException when
		/// an error is reported.
		/// </summary>
		private PP_Computer Computer=null;

		#region Constructor and Destructor
		/// <summary>
		/// Errors are shown in frmException instead of being thrown, so the form is still created
		/// if loading fails part-way.
		/// </summary>
		public frmSecurity(PP_Computer Computer)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				#region Apply Visual Settings
				// Restores the saved window size; Dispose saves it again with SaveControlSize.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);
				// Must be assigned before FillUserList runs, because that method opens the table
				// through Computer.Codebase.
				this.Computer=Computer;
				this.Text				   = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRM_SECURITY_CAPTION"); 
	
				lblTitle.Text			   = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRM_SECURITY_CAPTION"); 
				lblDesc.Text			   = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRM_SECURITY_LBLDESC"); 
				// The IMAGE cell holds an index into imagelistUsers: 1 for an admin, 0 otherwise.
				this.colImage.CellViewer   = new ImageViewer(this.imagelistUsers);
				this.colName.Title		    = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRM_SECURITY_COLNAME");
				this.colAdmin.Title			= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRM_SECURITY_COLISADMIN"); 
				this.btnAddUser.Text        = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_ADD"); 
				this.btnRemoveUser.Text     = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_REMOVE"); 
				this.btnOK.Text				= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_OK"); 
				this.btnCancel.Text			= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_CANCEL"); 
				this.btnHelp.Text		    = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_HELP"); 
				this.menuAddManual.Text     = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRM_SECURITY_MENU_ADD_MANUAL");
	
				#endregion

				FillUserList();
			}
			catch (Exception ex)
			{
				frmException Form = new frmException(ex ,Computer);
				Form.ShowDialog();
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
					#region Save Visual Settings
					// The size is saved only on an explicit Dispose, not when disposing is false.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);
					if (components != null) 
						{
						components.Dispose();
					}	
				}	
				#endregion

				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException Form = new frmException(ex,Computer);
				Form.ShowDialog();
			}
		}
		#endregion

		#region Internal Grid Methods
		/// <summary>
		/// Reads the table from top to bottom and adds one grid row per record whose AD_USR_ID is
		/// above zero. After decryption, the first 100 characters, trimmed, give the username.
		/// "%ADMIN%" anywhere in the text marks an admin, which matches the layout btnOK_Click
		/// writes.
		/// </summary>
		private void FillUserList()
		{
			Field4 AD_USR_ID;
			Field4 DESCRIPTOR;
			Data4  d;
			PP_AdminUser e;

			try
			{
				this.Cursor = Cursors.WaitCursor; 
				Application.DoEvents();

				// BeginInit batches the row additions until EndInit below, so the grid is not
				// redrawn for each record.
				this.gridItems.BeginInit();

				d = new Data4(Computer.Codebase,"PP4_ADMIN_USERS");
				AD_USR_ID = new Field4(d,"AD_USR_ID");
				DESCRIPTOR = new Field4(d,"DESCRIPTOR");

				d.top();
				while (d.eof()==0)
				{
					try
					{
						// Records with an ID of zero or below are skipped and never shown.
						if (AD_USR_ID.getInt()>0)
						{
							string s = DESCRIPTOR.str();
							s = Security.DecryptString(s);
							
							// A decrypted descriptor shorter than 100 characters makes Substring
							// throw. The inner catch reports that record and the loop goes on with
							// the next one.
							e = new PP_AdminUser(s.Substring(0,100).Trim(),!(s.IndexOf("%ADMIN%")==-1),AD_USR_ID.getInt());
							DataRow row = this.gridItems.DataRows.AddNew();
							row.Cells["IMAGE"].Value = e.IsAdmin ? 1 :0;
							row.Cells["NAME"].Value = e.Username;
							row.Cells["ADMIN"].Value = e.IsAdmin;
							// The Tag object, not the cell values, is what btnOK_Click and
							// btnRemoveUser_Click read back.
							row.Tag = e;
							row.EndEdit();
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(this,QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRM_SECURITY_ERR_FILLUSERLIST",ex.Message),QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					
					// Runs whether or not the record failed, so one bad record cannot stop the
					// loop.
					d.skip(1);
				}
				d.close();

				this.gridItems.Scroll(ScrollDirection.Top) ;
				this.gridItems.EndInit();

				this.Cursor = Cursors.Default; 
				Application.DoEvents();
			}
			catch (Exception ex)
			{
				frmException Form = new frmException(ex, Computer);
				Form.ShowDialog();
			}
			return;
		}

		#endregion

		#region Grid Events
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Remove is enabled only while at least one row is selected.
				this.btnRemoveUser.Enabled = this.gridItems.SelectedRows.Count>0;
			}
			catch (Exception ex)
			{
				frmException Form = new frmException(ex,Computer);
				Form.ShowDialog();
			}
			return;
		}

		/// <summary>
		/// Fires when the ADMIN cell finishes editing. It copies the new checkbox value into the
		/// row's PP_AdminUser so the flag is saved on OK.
		/// </summary>
		private void celldataRowTemplate1column12_LeavingEdit(object sender, Xceed.Grid.LeavingEditEventArgs e)
		{
			try
			{
				if(sender is DataCell)
				{
					DataCell CurrentCell = (DataCell)sender;

					PP_AdminUser e2 = (PP_AdminUser)CurrentCell.ParentRow.Tag;
					// The cast relies on the ADMIN column being declared as bool in
					// InitializeComponent.
					e2.IsAdmin = (bool)e.NewValue;

					CurrentCell.ParentRow.Tag = e2;
				}
			}
			catch (Exception ex)
			{
				frmException Form = new frmException(ex,Computer);
				Form.ShowDialog();
			}
			return;
		}
		#endregion
		
		#region Control Events
		/// <summary>
		/// Collects the names already in the grid so the selection dialog leaves them out, then
		/// fills that dialog. Each name the user picks is added as a non-admin row with UserID -1,
		/// and nothing is written until OK.
		/// </summary>
		private void btnAddUser_Click(object sender, System.EventArgs e)
		{
            ProgressFormEx      ProgressForm;
            frmSelectAdminUser Form;
            ArrayList ExcludedList;
            PP_AdminUser     Item;
            DataRow           Row;

            try
            {
            	ProgressForm = null;
            
            	Form = new frmSelectAdminUser(true);

            	this.Cursor = Cursors.WaitCursor; 
            	Application.DoEvents();
            
            	#region Fill Users
            	try
            	{
            		ProgressForm = new ProgressFormEx(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRM_ADDUSER_READUSER_PROGRESS"), true);
            
            		ExcludedList = new ArrayList();
            		foreach (DataRow row in this.gridItems.DataRows)
            		{
            			// Cancelling while the exclusion list is built leaves the handler; the
            			// finally block still closes the progress form.
            			if (ProgressForm.Cancel) return;
           
            			ExcludedList.Add(row.Cells["NAME"].Value.ToString());
            		}
            
            		// Active Directory browsing is used only when the dialog reports it is
            		// available and the system parameter SYS_ADMIN_USER_BROWSE_WMI is 0, which is
            		// also its default; otherwise FillList is used.
            		if ((Form.HasAD()) && (DataUtils.GetSystemParameterInt(Computer.Codebase,"SYS_ADMIN_USER_BROWSE_WMI",0) == 0))
            			Form.FillListAD(ExcludedList,ProgressForm);
            		else
            			Form.FillList(ExcludedList,ProgressForm);
            	}
            	catch
            	{
            		// Any failure while filling abandons the add without showing the selection
            		// dialog.
            		this.Cursor = Cursors.Default; 
            		Application.DoEvents();
            		return;
            	}
            	finally
            	{
            		if (ProgressForm!=null)
            		{
            			ProgressForm.CloseIt();
            			// Clearing the reference means the later null check only sees the progress
            			// form made for adding rows.
            			ProgressForm=null;
            		}
            	}
            	#endregion
            
            	#region Select Users
            	if (Form.ShowDialog(this)==DialogResult.OK)
            	{
            		// A progress form appears only for more than 10 picks. For example, 11 names
            		// give an 11-step progress form, while 10 names give none.
            		if (Form.SelectedUsers.Length>10) 
            			ProgressForm = new ProgressFormEx(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRM_ADDUSER_ADDUSER_PROGRESS"),Form.SelectedUsers.Length , true);
            
            		foreach (string name in Form.SelectedUsers)
            		{
            			// UserID -1 marks an account with no stored record yet.
            			Item = new PP_AdminUser(name,false,-1);

            			Row = this.gridItems.DataRows.AddNew();
            			Row.Cells["IMAGE"].Value = Item.IsAdmin ? 1 :0;
            			Row.Cells["NAME"].Value = Item.Username;
            			Row.Cells["ADMIN"].Value = Item.IsAdmin;
            			
            			Row.Tag = Item;

            			Row.EndEdit();
            
            			if (ProgressForm!=null)
            			{
            				ProgressForm.StepStatus();
            				// Cancelling stops further additions; rows already added stay in the
            				// grid.
            				if (ProgressForm.Cancel) break;
            			}
            		} // end of for loop

            		if (ProgressForm!=null)
            		{
            			ProgressForm.CloseIt();
            		}
            	}
            	#endregion

            	this.Cursor = Cursors.Default; 
            	Application.DoEvents();
            	}
            	catch (Exception ex)
            	{
            	frmException Form2 = new frmException(ex,Computer);
            	Form2.ShowDialog();
            }
		}

		/// <summary>
		/// After a confirmation whose default button is No, every selected row is removed and its
		/// UserID is queued in deletedid_list for btnOK_Click. Rows added during this session queue
		/// their -1 as well.
		/// </summary>
		private void btnRemoveUser_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (MessageBox.Show(this,QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRM_ADDUSER_ADDUSER_DELUSER_CONFIRM"),QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION") , MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes )
				{
					this.Cursor = Cursors.WaitCursor; 
					Application.DoEvents();

					while (this.gridItems.SelectedRows.Count>0)
					{
						PP_AdminUser eUser = (PP_AdminUser)this.gridItems.SelectedRows[0].Tag;
						deletedid_list.Add(eUser.UserID);

						// Removing a row drops it from SelectedRows, so index 0 moves on to the
						// next one until the collection is empty.
						this.gridItems.SelectedRows[0].Remove();
					}
					this.Cursor = Cursors.Default; 
					Application.DoEvents();
				}
			}
			catch (Exception ex)
			{
				frmException Form = new frmException(ex,Computer);
				Form.ShowDialog();
			}
			return;
		}

		/// <summary>
		/// From the grid's context menu, adds one typed-in name as a non-admin row with UserID -1.
		/// </summary>
		private void menuAddManual_Click(object sender, System.EventArgs e)
		{
			try
			{
				frmAddOtherUser Form = new frmAddOtherUser();
				if (Form.ShowDialog(this)==DialogResult.OK)
				{
					PP_AdminUser Item = new PP_AdminUser(Form.UserName,false,-1);

					DataRow Row = this.gridItems.DataRows.AddNew();
					Row.Cells["IMAGE"].Value = Item.IsAdmin ? 1 :0;
					Row.Cells["NAME"].Value = Item.Username;
					Row.Cells["ADMIN"].Value = Item.IsAdmin;
					
					Row.Tag = Item;

					Row.EndEdit();

				}
			}
			catch (Exception ex)
			{
				frmException Form = new frmException(ex,Computer);
				Form.ShowDialog();
			}
			return;
		}
		#endregion
		
		#region Dialog Events
		/// <summary>
		/// IDs of removed rows. They are applied to the table only in btnOK_Click, so Cancel
		/// discards them.
		/// </summary>
		private ArrayList deletedid_list=new ArrayList();

		/// <summary>
		/// Writes the grid back in a fixed order: validate, delete queued IDs and pack, then save
		/// each row. The form closes with OK only if every step succeeds; otherwise the error is
		/// shown and the form stays open.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			bool foundadmin;
			PP_AdminUser e2;
			Data4  d;
			Field4 AD_USR_ID;
			Field4 DESCRIPTOR;
			CodeBase.Relate4set set;
			string sDescriptor;
			int newid;
			
			try
			{
				// Validation
				//*******************************************
				foundadmin = this.gridItems.DataRows.Count==0;

				foreach (DataRow CurrentRow in this.gridItems.DataRows)
				{
					e2 = (PP_AdminUser)CurrentRow.Tag;
					if (e2.IsAdmin) foundadmin=true;
				}
					
				if (!foundadmin)
				{
					MessageBox.Show(this,QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRM_SECURITY_VALIDATION_NOADMINUSER") , QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION") , MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				
				d = new Data4(Computer.Codebase,"PP4_ADMIN_USERS");
				AD_USR_ID = new Field4(d,"AD_USR_ID");
				DESCRIPTOR = new Field4(d,"DESCRIPTOR");

				#region Delete Items
				// The same relation is reused for the deletion lookups and the save lookups. Each
				// query positions d on the matching record.
				set = new Relate4set(d);
				foreach (int id in this.deletedid_list)
				{
					// Builds a filter such as "AD_USR_ID=7" for queued ID 7.
					set.querySet(@"AD_USR_ID="+id);
					set.top();
					if (set.eof()==0)
					{
						// The table is locked around each delete and released right after.
						d.lockAll();
						d.deleteRec();
						d.unlock();
					}
				}
				// Pack removes the records marked deleted, and runs only when something was
				// queued.
				if (deletedid_list.Count>0) d.pack();
				#endregion

				#region Save Items
				foreach (DataRow CurrentRow in this.gridItems.DataRows)
				{
					e2 = (PP_AdminUser)CurrentRow.Tag;

					// Descriptor layout: the name is padded to 100 characters, "%ADMIN%" follows
					// for admins, and the result is padded to 120. For example, "jsmith" gives 6
					// characters plus 94 spaces plus "%ADMIN%" plus 13 spaces. PadRight never
					// shortens a string, so a name longer than 100 characters keeps its full
					// length, and only its first 100 come back on reload.
					sDescriptor = e2.Username;
					sDescriptor = sDescriptor.PadRight(100,Convert.ToChar(" "));
					if (e2.IsAdmin) sDescriptor+="%ADMIN%";
					sDescriptor = sDescriptor.PadRight(120,Convert.ToChar(" "));
					sDescriptor = Security.EncryptString(sDescriptor);

					set.querySet(@"AD_USR_ID="+e2.UserID);
					set.top();

					// A matching record is rewritten in place; otherwise a new record is appended.
					if (set.eof()==0)
					{
						// exists in system, just update
						d.lockAll();
						// A trailing null character is appended after the encrypted text before
						// assignment.
						DESCRIPTOR.assign(sDescriptor+"\x0");
						d.unlock();
					}
					else 
					{
						d.lockAll();
						d.appendStart();
						d.blank();
						
						
						// The new key comes from the key table, looked up by the AD_USR_ID field
						// name.
						newid = DataUtils.GetNextPKFromKeyTable(Computer.Codebase,AD_USR_ID.name());
						AD_USR_ID.assignInt(newid);
						DESCRIPTOR.assign(sDescriptor+"\x0");

						d.append();
						d.unlock();		
					}
				}
				#endregion

				// The relation is freed before the table it was built on is closed.
				set.free();
				d.close();
	
				// Closes with OK only after every delete and save has finished.
				this.DialogResult=DialogResult.OK;
				this.Close();
				return;
			}
			catch (Exception ex)
			{
				frmException Form = new frmException(ex,Computer);
				Form.ShowDialog();
			}
			return;
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help topic for this dialog.
			HelpUtils.ShowHelp(this,@"Security.htm");
		}
		#endregion
		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSecurity));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.panelButtons_sep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelUsers = new System.Windows.Forms.Panel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colName = new Xceed.Grid.Column();
			this.colAdmin = new Xceed.Grid.Column();
			this.menuItems = new System.Windows.Forms.ContextMenu();
			this.menuAddManual = new System.Windows.Forms.MenuItem();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.panelUsers_Buttons = new System.Windows.Forms.Panel();
			this.btnAddUser = new System.Windows.Forms.Button();
			this.panelUsers_buttons_sep1 = new System.Windows.Forms.Panel();
			this.btnRemoveUser = new System.Windows.Forms.Button();
			this.panelUsers_sep1 = new System.Windows.Forms.Panel();
			this.panelTop_sep2 = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.imagelistUsers = new System.Windows.Forms.ImageList(this.components);
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.panelTop.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.panelUsers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panelUsers_Buttons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.White;
			this.panelTop.Controls.Add(this.lblTitle);
			this.panelTop.Controls.Add(this.picCaption);
			this.panelTop.Controls.Add(this.panelCaption_sep1);
			this.panelTop.Controls.Add(this.panelCaption_sep2);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(402, 36);
			this.panelTop.TabIndex = 2;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(370, 34);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "PP30_COMPUTERPAD_FRM_SECURITY_CAPTION";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picCaption
			// 
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(0, 0);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(32, 34);
			this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picCaption.TabIndex = 0;
			this.picCaption.TabStop = false;
			// 
			// panelCaption_sep1
			// 
			this.panelCaption_sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep1.Location = new System.Drawing.Point(0, 34);
			this.panelCaption_sep1.Name = "panelCaption_sep1";
			this.panelCaption_sep1.Size = new System.Drawing.Size(402, 1);
			this.panelCaption_sep1.TabIndex = 2;
			// 
			// panelCaption_sep2
			// 
			this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep2.Location = new System.Drawing.Point(0, 35);
			this.panelCaption_sep2.Name = "panelCaption_sep2";
			this.panelCaption_sep2.Size = new System.Drawing.Size(402, 1);
			this.panelCaption_sep2.TabIndex = 3;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtons_sep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelBottom_Sep1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.DockPadding.Left = 10;
			this.panelButtons.DockPadding.Right = 10;
			this.panelButtons.Location = new System.Drawing.Point(0, 330);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(402, 28);
			this.panelButtons.TabIndex = 7;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(204, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtons_sep1
			// 
			this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtons_sep1.Location = new System.Drawing.Point(296, 6);
			this.panelButtons_sep1.Name = "panelButtons_sep1";
			this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButtons_sep1.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(300, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 22);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// 
			// btnHelp
			// 
			this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(10, 6);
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
			this.panelBottom_Sep1.Location = new System.Drawing.Point(10, 0);
			this.panelBottom_Sep1.Name = "panelBottom_Sep1";
			this.panelBottom_Sep1.Size = new System.Drawing.Size(382, 6);
			this.panelBottom_Sep1.TabIndex = 4;
			// 
			// panelBottom_Sep3
			// 
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
			this.panelBottom_Sep3.Name = "panelBottom_Sep3";
			this.panelBottom_Sep3.Size = new System.Drawing.Size(382, 1);
			this.panelBottom_Sep3.TabIndex = 1;
			// 
			// panelBottom_Sep2
			// 
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep2.Name = "panelBottom_Sep2";
			this.panelBottom_Sep2.Size = new System.Drawing.Size(382, 1);
			this.panelBottom_Sep2.TabIndex = 0;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.panelUsers);
			this.panelClient.Controls.Add(this.lblDesc);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 36);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(402, 294);
			this.panelClient.TabIndex = 9;
			// 
			// panelUsers
			// 
			this.panelUsers.Controls.Add(this.gridItems);
			this.panelUsers.Controls.Add(this.panelUsers_Buttons);
			this.panelUsers.Controls.Add(this.panelTop_sep2);
			this.panelUsers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelUsers.Location = new System.Drawing.Point(10, 42);
			this.panelUsers.Name = "panelUsers";
			this.panelUsers.Size = new System.Drawing.Size(382, 252);
			this.panelUsers.TabIndex = 21;
			// 
			// gridItems
			// 
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colAdmin);
			this.gridItems.ContextMenu = this.menuItems;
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
			((Xceed.Grid.GridElement)(this.gridItems.RowSelectorPane)).Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.gridItems.Size = new System.Drawing.Size(382, 220);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colName});
			this.gridItems.SynchronizeDetailGrids = false;
			this.gridItems.TabIndex = 0;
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
			// colAdmin
			// 
			this.colAdmin.ReadOnly = false;
			this.colAdmin.VisibleIndex = 2;
			this.colAdmin.Width = 100;
			this.colAdmin.Initialize("ADMIN", typeof(bool));
			// 
			// menuItems
			// 
			this.menuItems.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuAddManual});
			// 
			// menuAddManual
			// 
			this.menuAddManual.Index = 0;
			this.menuAddManual.Text = "ADD_MANUAL";
			this.menuAddManual.Click += new System.EventHandler(this.menuAddManual_Click);
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.Initialize("NAME");
			// 
			// celldataRowTemplate1column12
			// 
			this.celldataRowTemplate1column12.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.celldataRowTemplate1column12_LeavingEdit);
			this.celldataRowTemplate1column12.Initialize("ADMIN");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Height = 17;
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
			this.cellcolumnManagerRow1column12.Initialize("ADMIN");
			// 
			// panelUsers_Buttons
			// 
			this.panelUsers_Buttons.Controls.Add(this.btnAddUser);
			this.panelUsers_Buttons.Controls.Add(this.panelUsers_buttons_sep1);
			this.panelUsers_Buttons.Controls.Add(this.btnRemoveUser);
			this.panelUsers_Buttons.Controls.Add(this.panelUsers_sep1);
			this.panelUsers_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelUsers_Buttons.Location = new System.Drawing.Point(0, 220);
			this.panelUsers_Buttons.Name = "panelUsers_Buttons";
			this.panelUsers_Buttons.Size = new System.Drawing.Size(382, 24);
			this.panelUsers_Buttons.TabIndex = 1;
			// 
			// btnAddUser
			// 
			this.btnAddUser.BackColor = System.Drawing.SystemColors.Control;
			this.btnAddUser.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAddUser.Location = new System.Drawing.Point(194, 2);
			this.btnAddUser.Name = "btnAddUser";
			this.btnAddUser.Size = new System.Drawing.Size(92, 22);
			this.btnAddUser.TabIndex = 0;
			this.btnAddUser.Text = "BTN_ADD";
			this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
			// 
			// panelUsers_buttons_sep1
			// 
			this.panelUsers_buttons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelUsers_buttons_sep1.Location = new System.Drawing.Point(286, 2);
			this.panelUsers_buttons_sep1.Name = "panelUsers_buttons_sep1";
			this.panelUsers_buttons_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelUsers_buttons_sep1.TabIndex = 13;
			// 
			// btnRemoveUser
			// 
			this.btnRemoveUser.BackColor = System.Drawing.SystemColors.Control;
			this.btnRemoveUser.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnRemoveUser.Enabled = false;
			this.btnRemoveUser.Location = new System.Drawing.Point(290, 2);
			this.btnRemoveUser.Name = "btnRemoveUser";
			this.btnRemoveUser.Size = new System.Drawing.Size(92, 22);
			this.btnRemoveUser.TabIndex = 1;
			this.btnRemoveUser.Text = "BTN_REMOVE";
			this.btnRemoveUser.Click += new System.EventHandler(this.btnRemoveUser_Click);
			// 
			// panelUsers_sep1
			// 
			this.panelUsers_sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelUsers_sep1.Location = new System.Drawing.Point(0, 0);
			this.panelUsers_sep1.Name = "panelUsers_sep1";
			this.panelUsers_sep1.Size = new System.Drawing.Size(382, 2);
			this.panelUsers_sep1.TabIndex = 11;
			// 
			// panelTop_sep2
			// 
			this.panelTop_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelTop_sep2.Location = new System.Drawing.Point(0, 244);
			this.panelTop_sep2.Name = "panelTop_sep2";
			this.panelTop_sep2.Size = new System.Drawing.Size(382, 8);
			this.panelTop_sep2.TabIndex = 23;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDesc.Location = new System.Drawing.Point(10, 10);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(382, 32);
			this.lblDesc.TabIndex = 1;
			this.lblDesc.Text = "PP30_COMPUTERPAD_FRM_SECURITY_LBLDESC";
			// 
			// imagelistUsers
			// 
			this.imagelistUsers.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistUsers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistUsers.ImageStream")));
			this.imagelistUsers.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// visualGridElementStyle1
			// 
			this.visualGridElementStyle1.BackColor = System.Drawing.Color.White;
			// 
			// visualGridElementStyle2
			// 
			this.visualGridElementStyle2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			// 
			// frmSecurity
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(402, 373);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.panelTop);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(410, 350);
			this.Name = "frmSecurity";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PP30_COMPUTERPAD_FRM_SECURITY_CAPTION";
			this.panelTop.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelUsers.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panelUsers_Buttons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
