/*
 * Provides the editor for the database-sender condition, with one text box for a connection string
 * and one for a query. The condition data is stored as "C<connection>|Q<query>": SetData parses it
 * into the text boxes and GetData builds it back. ValidateSelection first rejects empty fields,
 * then uses SQLUtils to test the connection and the query while a progress form is shown. The
 * control's size is loaded from saved layout after construction and saved again on dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucCondSenderInDB : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.TextBox txtQuery;
		private System.Windows.Forms.Label lblQuery;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox txtConnectionString;
		private System.Windows.Forms.Label lblConnectionString;
		private System.Windows.Forms.Panel panel2;
		private System.ComponentModel.Container components = null;

		private BaseCondition Condition = null;

		public ucCondSenderInDB(BaseCondition condition) : base()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
			    // The saved size is loaded after InitializeComponent, so it overrides the size set
			    // by the designer.
			    QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize(
				   System.Reflection.Assembly.GetExecutingAssembly(),
				   this);

				Condition = condition;

				// The label texts come from resources and replace the English designer defaults.
				lblConnectionString.Text = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMSENDERINDB_LBLCONN");
				lblQuery.Text = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMSENDERINDB_LBLQUERY");
			}
			catch (System.Exception ex)
			{
				Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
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
				if( disposing )
				{
				    // The size is saved only on an explicit dispose, not when called from a
				    // finalizer.
				    QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize(
						System.Reflection.Assembly.GetExecutingAssembly(),
						this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (System.Exception ex)
			{
				Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// The caption and category images come from hidden picture boxes, which exist only to
		/// carry these resource images.
		/// </summary>
		public override System.Drawing.Image CaptionImage
		{
			get
			{
				return picCaption.Image;
			}
		}

		public override System.Drawing.Image CategoryImage
		{
			get
			{
				return picCategory.Image;
			}
		}

		public override System.Drawing.Size MinimumSize
		{
			get
			{
				return new System.Drawing.Size(400, 220);
			}
		}

		/// <summary>
		/// Both text boxes are cleared first, and then each '|'-separated piece is routed by its
		/// first letter. For example, "Cdsn=x|QSELECT 1" gives connection "dsn=x" and query "SELECT
		/// 1". Empty pieces and unknown letters are skipped, and a later piece with the same letter
		/// overwrites an earlier one. A null Data throws inside the try block and is reported
		/// through frmException.
		/// </summary>
		public override void SetData(Utils.PP_Folder Folder, string Data)
		{
			try
			{
				this.txtConnectionString.Text = "";
				this.txtQuery.Text = "";

				string[] datafeld = (string[])Data.Split("|".ToCharArray());

				foreach (string data in datafeld)
				{
					if (data.Length > 0)
					{
						switch (data.Substring(0, 1))
						{
							case "C":
								this.txtConnectionString.Text = data.Substring(1);
								break;
							case "Q":
								this.txtQuery.Text = data.Substring(1);
								break;
							default:
								break;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				frm.ShowDialog();
			}
		}

		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";
			try
			{
				// Produces the format that SetData reads: fields "a" and "b" give "Ca|Qb". The
				// Description output stays empty.
				Data = "C" + this.txtConnectionString.Text + "|Q" + this.txtQuery.Text;
			}
			catch (System.Exception ex)
			{
				Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				frm.ShowDialog();
			}

		}



		/// <summary>
		/// The checks run in order: empty connection string, empty query, live connection, then
		/// live query. Each failing check shows a message, focuses the field concerned and returns
		/// false.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				if (this.txtConnectionString.Text.Trim().Length == 0)
				{
					MessageBox.Show(this,Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMSENDERINDB_VALIDATE_NOCONNSTRING"),Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);
					this.txtConnectionString.Focus();
					return false;
				}

				if (this.txtQuery.Text.Trim().Length == 0)
				{
					MessageBox.Show(this,Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMSENDERINDB_VALIDATE_INVALIDQUERY"),Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);
					this.txtQuery.Focus();
					return false;
				}

				// The progress form is closed through CloseIt on every path that leaves this block
				// normally.
				Utils.ProgressFormEx frmVerifyDatabase = new QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx(this.FindForm(),Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMSENDERINDB_VERIFYDATABASE_PROGRESS"),false);
				string sconnErr = "";

				if (!SQLUtils.CheckSQLConnection(this.txtConnectionString.Text,out sconnErr))
				{
					frmVerifyDatabase.CloseIt();
					MessageBox.Show(this,Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMSENDERINDB_VALIDATE_DBERROR",sconnErr),Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					this.txtConnectionString.Focus();
					return false;
				}

				// %EMAIL% is replaced with a sample address, so the test runs the query in the
				// form the placeholder produces.
				if (!SQLUtils.SQLQueryTest(this.txtConnectionString.Text, this.txtQuery.Text.Replace("%EMAIL%","test@test.com"),out sconnErr))
				{
					frmVerifyDatabase.CloseIt();
					MessageBox.Show(this,Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMSENDERINDB_VALIDATE_QUERYERROR",sconnErr),Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					this.txtQuery.Focus();
					return false;
				}

				frmVerifyDatabase.CloseIt();

			}
			catch (System.Exception ex)
			{
				Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				frm.ShowDialog();
			}
			return true;
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondSenderInDB));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.txtQuery = new System.Windows.Forms.TextBox();
			this.lblQuery = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtConnectionString = new System.Windows.Forms.TextBox();
			this.lblConnectionString = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(392, 96);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(420, 96);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.Add(this.txtQuery);
			this.panelOptions.Controls.Add(this.lblQuery);
			this.panelOptions.Controls.Add(this.panel1);
			this.panelOptions.Controls.Add(this.txtConnectionString);
			this.panelOptions.Controls.Add(this.lblConnectionString);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptions.Location = new System.Drawing.Point(0, 8);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(508, 82);
			this.panelOptions.TabIndex = 18;
			// 
			// txtQuery
			// 
			this.txtQuery.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtQuery.Location = new System.Drawing.Point(0, 56);
			this.txtQuery.Name = "txtQuery";
			this.txtQuery.Size = new System.Drawing.Size(508, 20);
			this.txtQuery.TabIndex = 8;
			this.txtQuery.Text = "";
			// 
			// lblQuery
			// 
			this.lblQuery.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblQuery.Location = new System.Drawing.Point(0, 40);
			this.lblQuery.Name = "lblQuery";
			this.lblQuery.Size = new System.Drawing.Size(508, 16);
			this.lblQuery.TabIndex = 7;
			this.lblQuery.Text = "Query (%EMAIL% to insert email address):";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 36);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(508, 4);
			this.panel1.TabIndex = 6;
			// 
			// txtConnectionString
			// 
			this.txtConnectionString.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtConnectionString.Location = new System.Drawing.Point(0, 16);
			this.txtConnectionString.Name = "txtConnectionString";
			this.txtConnectionString.Size = new System.Drawing.Size(508, 20);
			this.txtConnectionString.TabIndex = 5;
			this.txtConnectionString.Text = "";
			// 
			// lblConnectionString
			// 
			this.lblConnectionString.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblConnectionString.Location = new System.Drawing.Point(0, 0);
			this.lblConnectionString.Name = "lblConnectionString";
			this.lblConnectionString.Size = new System.Drawing.Size(508, 16);
			this.lblConnectionString.TabIndex = 4;
			this.lblConnectionString.Text = "Connection string:";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(508, 8);
			this.panel2.TabIndex = 19;
			// 
			// ucCondSenderInDB
			// 
			this.Controls.Add(this.panelOptions);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.panel2);
			this.Name = "ucCondSenderInDB";
			this.Size = new System.Drawing.Size(508, 128);
			this.panelOptions.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
