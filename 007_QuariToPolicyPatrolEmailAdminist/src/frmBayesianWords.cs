/*
 * Shows the words stored in the PP4_BAYESIAN CodeBase table for one folder's computer, and lets
 * the user delete selected words. The caller builds the form with a folder and calls FillList
 * before showing it. The Delete key only removes rows from the grid and queues each row's hash in
 * DeletedWordsList. OK then deletes every table record carrying a queued hash and packs the table.
 * Cancel closes the form and writes nothing.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for frmBayesianWords.
	/// </summary>
	public class frmBayesianWords : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_Sep2;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Panel panelButtons_sep1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.Column colWord;
		private Xceed.Grid.Column colLegCount;
		private Xceed.Grid.Column colNonCount;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Supplies Component.Computer.Codebase for opening the table, and Component for the
		/// exception dialog.
		/// </summary>
		private PP_Folder Folder = null;
		/// <summary>
		/// Holds the boxed int hash (row Tag) of each row removed with Delete. It is only read in
		/// btnOK_Click, so rows removed before Cancel stay in the table.
		/// </summary>
		private ArrayList DeletedWordsList = new ArrayList();

		#region construction / destruction
		public frmBayesianWords( PP_Folder Folder )
		{
			InitializeComponent();

			this.Folder = Folder;

			// Runs after InitializeComponent so a saved size replaces the designer size.
			LayoutUtils.LoadControlSize( System.Reflection.Assembly.GetExecutingAssembly(), this );
			
			// resources
			Text = ResourceUtils.GetString( "PP4_ANTISPAM_FRMBAYESIANWORDS_CAPTION" );
			lblTitle.Text = ResourceUtils.GetString( "PP4_ANTISPAM_FRMBAYESIANWORDS_CAPTION" );

			colWord.Title = ResourceUtils.GetString( "PP4_ANTISPAM_FRMBAYESIANWORDS_COLWORD" );
			colLegCount.Title = ResourceUtils.GetString( "PP4_ANTISPAM_FRMBAYESIANWORDS_COLLEGCOUNT" );
			colNonCount.Title = ResourceUtils.GetString( "PP4_ANTISPAM_FRMBAYESIANWORDS_COLSPAMCOUNT" );
			
			btnOK.Text = ResourceUtils.GetString( "BTN_OK" );
			btnCancel.Text = ResourceUtils.GetString( "BTN_CANCEL" );
			btnHelp.Text = ResourceUtils.GetString( "BTN_HELP" );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Saved only on the disposing path, while the form still has its final size.
				LayoutUtils.SaveControlSize( System.Reflection.Assembly.GetExecutingAssembly(), this );

				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion


		#region public
		/// <summary>
		/// Loads every record from the top of the table into the grid, one row per record, and
		/// closes the table afterwards.
		/// </summary>
		public void FillList( Form ParentForm )
		{
			Folder = Folder;
			CodeBase.Data4 data = new CodeBase.Data4( Folder.Component.Computer.Codebase, "PP4_BAYESIAN" );

			// If opening the table fails, the error dialog is shown and the grid stays empty.
			if( Folder.Component.Computer.Codebase.errorCode != 0 )
			{
				frmDataError f = new frmDataError( Folder.Component.Computer.Codebase );
				f.ShowDialog();
				f.Dispose();
				return;
			}

			CodeBase.Field4 wordf = new CodeBase.Field4( data, "WORD" );
			CodeBase.Field4 hashf = new CodeBase.Field4( data, "WORD_HASH" );
			CodeBase.Field4 legcountf = new CodeBase.Field4( data, "LEG_CNT" );
			CodeBase.Field4 noncountf = new CodeBase.Field4( data, "NON_CNT" );
			
			// The bar's total is recCount, and each loaded record advances it by one step.
			ProgressFormEx progressForm = new ProgressFormEx( ParentForm, ResourceUtils.GetString( "PROGRESSFORM_DEFAULT_LOADING" ), data.recCount(), true, true );

			data.top();
			while ( data.eof() == 0 )
			{
				Xceed.Grid.DataRow row = gridItems.DataRows.AddNew();

				row.Cells[ "WORD" ].Value = wordf.str();
				row.Cells[ "LEG_COUNT" ].Value = legcountf.getInt();
				row.Cells[ "NON_COUNT" ].Value = noncountf.getInt();
				// The hash is kept in Tag because it is the key that btnOK_Click seeks on.
				row.Tag = hashf.getInt();
				
				row.EndEdit();

				progressForm.StepStatus();
				// Cancelling keeps the rows added so far, and the table is still closed below.
				if ( progressForm.Cancel ) break;

				data.skip(1);
			}

			data.close();

			// Clearing the current row and the selection means Delete has no effect until the user
			// picks rows.
			gridItems.CurrentRow = null;
			gridItems.SelectedRows.Clear();
			gridItems.Scroll( Xceed.Grid.ScrollDirection.Top );
			
			progressForm.CloseIt();

		}

		#endregion


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmBayesianWords));
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colWord = new Xceed.Grid.Column();
			this.colLegCount = new Xceed.Grid.Column();
			this.colNonCount = new Xceed.Grid.Column();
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
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.panelButtons_sep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.panelCaption.SuspendLayout();
			this.panelClient.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelCaption
			// 
			this.panelCaption.BackColor = System.Drawing.Color.White;
			this.panelCaption.Controls.Add(this.lblTitle);
			this.panelCaption.Controls.Add(this.pictureBox1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep2);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(392, 36);
			this.panelCaption.TabIndex = 3;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(360, 34);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "PP30_MAINPAD_FRMADDCOMPUTER_CAPTION";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 34);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// panelCaption_Sep1
			// 
			this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 34);
			this.panelCaption_Sep1.Name = "panelCaption_Sep1";
			this.panelCaption_Sep1.Size = new System.Drawing.Size(392, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_Sep2
			// 
			this.panelCaption_Sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 35);
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(392, 1);
			this.panelCaption_Sep2.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.gridItems);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 36);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(392, 391);
			this.panelClient.TabIndex = 4;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.Columns.Add(this.colWord);
			this.gridItems.Columns.Add(this.colLegCount);
			this.gridItems.Columns.Add(this.colNonCount);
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
			this.gridItems.Size = new System.Drawing.Size(372, 353);
			this.gridItems.TabIndex = 3;
			this.gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyDown);
			// 
			// colWord
			// 
			this.colWord.VisibleIndex = 0;
			this.colWord.Initialize("WORD", typeof(string));
			// 
			// colLegCount
			// 
			this.colLegCount.VisibleIndex = 1;
			this.colLegCount.Initialize("LEG_COUNT", typeof(int));
			// 
			// colNonCount
			// 
			this.colNonCount.VisibleIndex = 2;
			this.colNonCount.Initialize("NON_COUNT", typeof(int));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.celldataRowTemplate1column1.Initialize("WORD");
			this.celldataRowTemplate1column11.Initialize("LEG_COUNT");
			this.celldataRowTemplate1column12.Initialize("NON_COUNT");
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
			this.cellcolumnManagerRow1column1.Initialize("WORD");
			this.cellcolumnManagerRow1column11.Initialize("LEG_COUNT");
			this.cellcolumnManagerRow1column12.Initialize("NON_COUNT");
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtons_sep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelBottom_Sep1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 363);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(372, 28);
			this.panelButtons.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(184, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtons_sep1
			// 
			this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtons_sep1.Location = new System.Drawing.Point(276, 6);
			this.panelButtons_sep1.Name = "panelButtons_sep1";
			this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButtons_sep1.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(280, 6);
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
			this.panelBottom_Sep1.Size = new System.Drawing.Size(372, 6);
			this.panelBottom_Sep1.TabIndex = 3;
			// 
			// panelBottom_Sep3
			// 
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
			this.panelBottom_Sep3.Name = "panelBottom_Sep3";
			this.panelBottom_Sep3.Size = new System.Drawing.Size(372, 1);
			this.panelBottom_Sep3.TabIndex = 1;
			// 
			// panelBottom_Sep2
			// 
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep2.Name = "panelBottom_Sep2";
			this.panelBottom_Sep2.Size = new System.Drawing.Size(372, 1);
			this.panelBottom_Sep2.TabIndex = 0;
			// 
			// frmBayesianWords
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(392, 442);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelCaption);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 450);
			this.Name = "frmBayesianWords";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmBayesianWords";
			this.panelCaption.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			HelpUtils.ShowHelp( this, "BayesianFilterWords.htm" );
		}

		private void gridItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if ( e.KeyData == Keys.Delete ) 
				{
					// The loop ends only because Remove takes the row out of SelectedRows. Always
					// taking index 0 handles a multi-row selection.
					while ( gridItems.SelectedRows.Count > 0 )
					{
						// The Tag is read before Remove, while the row is still reachable.
						DeletedWordsList.Add( gridItems.SelectedRows[ 0 ].Tag );
						gridItems.SelectedRows[ 0 ].Remove();
					}
				}
			}
			catch ( Exception exc )
			{
				frmException f = new frmException( exc, Folder.Component );
				f.ShowDialog();
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				if ( DeletedWordsList.Count > 0 )
				{
					ProgressFormEx progressForm = new ProgressFormEx( this, ResourceUtils.GetString( "PROGRESSFORM_DEFAULT_DELETING" ), DeletedWordsList.Count, true, true );

					CodeBase.Data4 data = new CodeBase.Data4( Folder.Component.Computer.Codebase, "PP4_BAYESIAN" );

					if( Folder.Component.Computer.Codebase.errorCode != 0 )
					{
						frmDataError f = new frmDataError( Folder.Component.Computer.Codebase );
						f.ShowDialog();
						f.Dispose();
						return;
					}

					// Seeks use the TAG_HASH index with the hash read from the WORD_HASH field.
					// The whole table stays locked while the deletions run.
					data.select( "TAG_HASH" );
					data.lockAll();

					foreach ( int wordhash in DeletedWordsList )
					{
						// seek and seekNext return 0 on a match, so the do/while deletes every
						// record sharing the hash. For example, if two records have hash 42, both
						// are deleted.
						if ( data.seek( (double)wordhash ) == 0 )
						{
							do
							{
								data.deleteRec();
							}
							while ( data.seekNext( (double)wordhash ) == 0 );
						}

						progressForm.StepStatus();
					}

					// Pack runs once after all deletions, under a fresh full lock, to remove the
					// deleted records.
					data.unlock();
					data.lockAll();
					data.pack();
					data.unlock();

					data.close();
			
					progressForm.CloseIt();

				}

			}
			catch ( Exception exc )
			{
				frmException f = new frmException( exc, Folder.Component );
				f.ShowDialog();
			}

			// The result is OK even when an exception was shown above, so the caller cannot tell a
			// failed delete from a successful one.
			DialogResult = DialogResult.OK;
			Close();

		}
	}
}
