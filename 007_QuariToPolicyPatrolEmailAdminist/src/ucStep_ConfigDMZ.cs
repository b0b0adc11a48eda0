/*
 * A wizard step that edits a list of single IP addresses, shown in a one-column grid and kept in
 * the PP4_DMZLIST table. LoadPropertyData fills the grid from each record's START field.
 * SavePropertyData locks the table, empties it and writes one record per grid row, with START and
 * END holding the same address and IS_RANGE set to 0, so every entry is a single address and not a
 * range. ValidateData first commits any row still being typed, then checks each non-empty address.
 * The insertion row refuses to commit an empty value, and the Delete key removes the selected row.
 */
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep_ConfigDMZ : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		/// <summary>
		/// Its rows all carry one string cell keyed "IP", and that key is what every read, write
		/// and check below uses.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.InsertionRow insertionRow1;
		private Xceed.Grid.InsertionCell cellinsertionRow1IP_START;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private Xceed.Grid.Column colIP;
		private System.Windows.Forms.Label lblDesc;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
  
		/// <summary>
		/// The description and column title are loaded from resources after the designer has
		/// created the label and the column.
		/// </summary>
		public ucStep_ConfigDMZ()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize( System.Reflection.Assembly.GetExecutingAssembly(), this );


				lblDesc.Text = PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_EXCLUSIONS_DMZ_LBLDESC");
				colIP.Title = PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_EXCLUSIONS_DMZ_COLIP");
			}
			catch( System.Exception ex )
			{
				PolicyPatrol.Email.Administration.Utils.frmException fex = new PolicyPatrol.Email.Administration.Utils.frmException( ex );
				fex.ShowDialog();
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
					PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize( System.Reflection.Assembly.GetExecutingAssembly(), this );
				
					if( components != null )
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch( System.Exception ex )
			{
				PolicyPatrol.Email.Administration.Utils.frmException fex = new PolicyPatrol.Email.Administration.Utils.frmException( ex, Folder.Component );
				fex.ShowDialog();
			}
		}
		/// <summary>
		/// Unlike the other methods, this one has no exception handler of its own.
		/// </summary>
		public override void Init( out string FormCaption, out string WizardCaption, out System.Drawing.Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext )
		{
			StepIndex = 1;
			StepCount = 1;

			FormCaption = PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "PP4_ANTISPAM_TASKPAD_EXCLUSIONS_DMZ_LBLCAPTION", new string[] { StepIndex.ToString(), StepCount.ToString() } );
			WizardCaption = PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "PP4_ANTISPAM_TASKPAD_EXCLUSIONS_DMZ_LBLCAPTION");

			CaptionImage = picCaption.Image;

			EnableBack = false;
			EnableNext = true;
		}

		public override bool ValidateData( bool ShowMessages )
		{
			try
			{
				// Finish editing the inserting row
				if (this.insertionRow1.IsBeingEdited)
					this.insertionRow1.EndEdit();
				
				// The loop stops at the first bad row and returns false, so only one message
				// appears even if several rows are wrong.
				foreach(Xceed.Grid.DataRow R in gridItems.DataRows)
				{
					if( R.Cells["IP"].Value.ToString().Length > 0 && !PolicyPatrol.Email.Administration.Utils.MiscUtils.IsValidIPAddress( R.Cells["IP"].Value.ToString() ) )
					{
						// With ShowMessages false the step fails quietly and the caller decides
						// what to show.
						if( ShowMessages ) MessageBox.Show(this, PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "PP4_ANTISPAM_TASKPAD_EXCLUSIONS_DMZ_VALIDATION_IPINVALID", R.Cells["IP"].Value.ToString()), PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						return false;
					}
				}
			}
			catch( System.Exception ex )
			{
				PolicyPatrol.Email.Administration.Utils.frmException fex = new PolicyPatrol.Email.Administration.Utils.frmException( ex, Folder.Component );
				fex.ShowDialog();
			}

			return true;
		}

		public override bool LoadPropertyData( string ItemIdentifier )
		{
			try
			{
				// If opening the table sets the Codebase error code, a data error dialog is shown
				// and false is returned before any rows are added.
				CodeBase.Data4 Records = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_DMZLIST");
				if( Folder.Component.Computer.Codebase.errorCode != 0 )
				{
					using( PolicyPatrol.Email.Administration.Utils.frmDataError dataError = new Utils.frmDataError( Folder.Component.Computer.Codebase ) )
					{
						dataError.ShowDialog();
					}

					return false;
				}

				CodeBase.Field4 Start = new CodeBase.Field4(Records, "START");
				CodeBase.Field4 StartHelp = new CodeBase.Field4(Records, "START_HELP");
				CodeBase.Field4 End = new CodeBase.Field4(Records, "END");
				CodeBase.Field4 EndHelp = new CodeBase.Field4(Records, "END_HELP");
				CodeBase.Field4 IsRange = new CodeBase.Field4(Records, "IS_RANGE");

				Records.top();
				// This walks the table from top to end-of-file, one record at a time. Only START
				// is read, because on save END always repeats it.
				while(Records.eof()==0)
				{
					// EndEdit commits each new row. Without it the row would stay pending and not
					// be part of DataRows.
					Xceed.Grid.DataRow R = gridItems.DataRows.AddNew();
                    R.Cells["IP"].Value = Start.str();
					R.EndEdit();

					Records.skip(1);
				}
				Records.close();
			}
			catch( System.Exception ex )
			{
				PolicyPatrol.Email.Administration.Utils.frmException fex = new PolicyPatrol.Email.Administration.Utils.frmException( ex, Folder.Component );
				fex.ShowDialog();
			}

			return true;
		}

		public override bool SavePropertyData()
		{
			// Declared outside the try so the catch block can unlock and close a table that was
			// opened.
			CodeBase.Data4 Records = null;
			try
			{
				Records = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_DMZLIST");
				if( Folder.Component.Computer.Codebase.errorCode != 0 )
				{
					using( PolicyPatrol.Email.Administration.Utils.frmDataError dataError = new Utils.frmDataError( Folder.Component.Computer.Codebase ) )
					{
						dataError.ShowDialog();
					}

					return false;
				}

				CodeBase.Field4 Start = new CodeBase.Field4(Records, "START");
				CodeBase.Field4 StartHelp = new CodeBase.Field4(Records, "START_HELP");
				CodeBase.Field4 End = new CodeBase.Field4(Records, "END");
				CodeBase.Field4 EndHelp = new CodeBase.Field4(Records, "END_HELP");
				CodeBase.Field4 IsRange = new CodeBase.Field4(Records, "IS_RANGE");

				// The table is locked before zap deletes every record, so the grid becomes the
				// whole new contents.
				Records.lockAll();
				Records.zap();

				foreach( Xceed.Grid.DataRow idRow in gridItems.DataRows )
				{
					Records.appendStart();
					Records.blank();
                    Start.assign(idRow.Cells["IP"].Value.ToString() + "\0");
                    StartHelp.assign(PolicyPatrol.Email.Administration.Utils.MiscUtils.FormatDBIP(idRow.Cells["IP"].Value.ToString()) + "\0");
                    End.assign(idRow.Cells["IP"].Value.ToString() + "\0");
                    EndHelp.assign(PolicyPatrol.Email.Administration.Utils.MiscUtils.FormatDBIP(idRow.Cells["IP"].Value.ToString()) + "\0");
					IsRange.assignInt(0);
					Records.append();
				}

				// pack runs after all rows are appended and before the lock is released.
				Records.pack();
				Records.unlock();    
				Records.close();
			}
			catch( System.Exception ex )
			{
				// Any failure after the table opened unlocks and closes it, and the step returns
				// false, unlike the load path.
				if( Records != null )
				{
					Records.unlock();
					Records.close();
				}
				PolicyPatrol.Email.Administration.Utils.frmException fex = new PolicyPatrol.Email.Administration.Utils.frmException( ex, Folder.Component );
				fex.ShowDialog();
				return false;
			}

			return true;
		}
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_ConfigDMZ));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colIP = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.insertionRow1 = new Xceed.Grid.InsertionRow();
			this.cellinsertionRow1IP_START = new Xceed.Grid.InsertionCell();
			this.panelCaption.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).BeginInit();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point( 404, 8 );
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size( 24, 20 );
			this.picCaption.TabIndex = 6;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelCaption
			// 
			this.panelCaption.Controls.Add( this.picCaption );
			this.panelCaption.Controls.Add( this.lblDesc );
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point( 0, 0 );
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size( 480, 32 );
			this.panelCaption.TabIndex = 8;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point( 0, 0 );
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size( 480, 32 );
			this.lblDesc.TabIndex = 8;
			this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
			// 
			// gridItems
			// 
			this.gridItems.Columns.Add(this.colIP);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridItems.HeaderRows.Add(this.insertionRow1);
			this.gridItems.Location = new System.Drawing.Point(0, 32);
			this.gridItems.Name = "gridItems";
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.Size = new System.Drawing.Size(480, 248);
			this.gridItems.TabIndex = 9;
			this.gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyDown);
			// 
			// colIP
			// 
			this.colIP.VisibleIndex = 0;
			this.colIP.Width = 120;
			this.colIP.Initialize("IP", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.Initialize("IP");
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
			this.columnManagerRow1.Height = 16;
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("IP");
			// 
			// insertionRow1
			// 
			this.insertionRow1.Cells.Add(this.cellinsertionRow1IP_START);
			this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
			// 
			// cellinsertionRow1IP_START
			// 
			this.cellinsertionRow1IP_START.Initialize("IP");
			// 
			// ucStep_ConfigDMZ
			// 
			this.Controls.Add(this.gridItems);
			this.Controls.Add( this.panelCaption );
			this.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.Name = "ucStep_ConfigDMZ";
			this.Size = new System.Drawing.Size( 480, 280 );
			this.panelCaption.ResumeLayout( false );
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
			this.ResumeLayout( false );
		}

		#region Events

		private void insertionRow1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A null or empty address cancels the commit, so the insertion row never adds a blank
			// row to the grid.
			if(this.insertionRow1.Cells["IP"].Value == null)
			{
				e.Cancel=true;
				return;
			}

			if (this.insertionRow1.Cells["IP"].Value.ToString().Length == 0)
				e.Cancel = true;
		}

		private void gridItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// While a new address is being typed, Delete is left to edit the text and does not
				// remove rows.
				if( insertionRow1.IsBeingEdited ) return;

				if( e.KeyData == Keys.Delete )
				{
					// Always taking the first entry works because each Remove shrinks
					// SelectedRows. The grid's single-selection mode means this usually removes
					// one row.
					while( gridItems.SelectedRows.Count > 0 )
						gridItems.SelectedRows[0].Remove();
				}
			}
			catch( System.Exception ex )
			{
				PolicyPatrol.Email.Administration.Utils.frmException fex = new PolicyPatrol.Email.Administration.Utils.frmException( ex, Folder.Component );
				fex.ShowDialog();
			}
		}
		#endregion
	}
}
