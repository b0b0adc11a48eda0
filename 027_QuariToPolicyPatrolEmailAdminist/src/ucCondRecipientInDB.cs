/*
 * Provides the editor control and the condition class for a mail-policy condition that checks
 * recipients against a database. CondRecipientInDB sets the condition's identity and creates its
 * editor on demand, passing itself in. The editor loads the condition's stored data string with
 * SetData into a connection-string box and a query box, and GetData writes them back in the same
 * tagged format. ValidateSelection requires both fields, then tries a real connection and a test
 * run of the query before accepting. Most methods catch exceptions and show them in an exception
 * dialog instead of passing them on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucCondRecipientInDB.
	/// </summary>
	public class ucCondRecipientInDB : ucBaseRuleDialog
	{
		#region UI Items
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
		#endregion

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set by the constructor to the condition this editor was created for.
		/// </summary>
		private BaseCondition Condition = null;

		/// <summary>
		/// Loads recipient in database condition object.
		/// </summary>
		/// <param name="condition">
		/// Condition edited by this dialog.
		/// </param>
		public ucCondRecipientInDB(BaseCondition condition)
		{
			// Any failure during setup is shown in a dialog, and the constructor still returns
			// with whatever was initialized.
			try
			{
				// form initialization
				InitializeComponent();

				// load control size
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);

				// set rule
				Condition = condition;

				// set form text
				lblConnectionString.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTINDB_LBLCONN");
				// Resource strings replace the designer's default label texts.
				lblQuery.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTINDB_LBLQUERY");
			}
			catch(Exception ex)
			{
				frmException err = new frmException(ex);
				err.ShowDialog();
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
					// Only when disposing is true is the current size saved, pairing with the
					// LoadControlSize call in the constructor.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				frmException err = new frmException(ex);
				err.ShowDialog();
			}
		}

		#region Properties
		public override Image CaptionImage
		{
			get
			{
				return this.picCaption.Image;
			}
		}

		public override Image CategoryImage
		{
			get
			{
				return this.picCategory.Image;
			}
		}

		/// <summary>
		/// Fixed at 400x220, independent of the designer size of 508x128.
		/// </summary>
		public override Size MinimumSize
		{
			get
			{
				return new Size(400,220);
			}
		}
		#endregion

		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				// Both boxes are cleared first, so a chunk missing from Data leaves its box empty
				// instead of keeping an earlier value.
				txtConnectionString.Text = "";
				txtQuery.Text = "";

				// Data is split on '|' and each chunk's first character tags it:
				// "Cserver=x|Qselect 1" gives connection "server=x" and query "select 1". Empty
				// chunks and unknown tags are ignored, a repeated tag overwrites the earlier
				// value, and a '|' inside either value would split it. A null Data throws and ends
				// in the exception dialog.
				string[] datastream = Data.Split("|".ToCharArray());

				foreach(string strchunk in datastream)
				{
					if(strchunk.Length > 0)
					{
						switch(strchunk.Substring(0,1))
						{
							case "C":	txtConnectionString.Text = strchunk.Substring(1);
								break;
							case "Q":	txtQuery.Text = strchunk.Substring(1);
								break;
						}
					}
				}
			}
			catch(Exception ex)
			{
				frmException err = new frmException(ex);
				err.ShowDialog();
			}
		}

		public override void GetData(out string Data, out string Description)
		{
			// Both outputs are assigned before the try so they are defined even if building the
			// string throws; Description is left empty.
			Data = "";
			Description = "";

			try
			{
				// With connection "X" and query "Y" this yields "CX|QY", which SetData parses back
				// into the same two boxes.
				Data = "C" + this.txtConnectionString.Text + "|Q" + this.txtQuery.Text;
			}
			catch(Exception ex)
			{
				frmException err = new frmException(ex);
				err.ShowDialog();
			}
		}

		public override bool ValidateSelection( bool ShowMessage )
		{
			try
			{
				// The check uses trimmed text, so a connection string of only spaces counts as
				// missing.
				if(txtConnectionString.Text.Trim().Length == 0)
				{
					// warning message box
					MessageBox.Show(
						this,
						ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTINDB_VALIDATE_NOCONNSTRING"), 
						ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Information) ;
					txtConnectionString.Focus();
					return false;
				}

				if(txtQuery.Text.Trim().Length == 0)
				{
					// warning message box
					MessageBox.Show(
						this,
						ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTINDB_VALIDATE_INVALIDQUERY"), 
						ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Information) ;
					txtQuery.Focus();
					return false;
				}
				
				// check if database actually connects
				ProgressFormEx progress = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTINDB_VERIFYDATABASE_PROGRESS"), false);
				string strMessage = "";
				if(!SQLUtils.CheckSQLConnection(this.txtConnectionString.Text, out strMessage))
				{
					progress.CloseIt();
					MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTINDB_VALIDATE_DBERROR",strMessage), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					txtConnectionString.Focus();
					return false;
				}

				// check if query seems to run smoothly
				if(!SQLUtils.SQLQueryTest(txtConnectionString.Text, txtQuery.Text.Replace("%EMAIL%","test@test.com"), out strMessage))
				{
					progress.CloseIt();
					MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTINDB_VALIDATE_QUERYERROR",strMessage), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					txtQuery.Focus();
					return false;
				}

				progress.CloseIt();
			}
			catch(Exception ex)
			{
				frmException err = new frmException(ex);
				err.ShowDialog();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondRecipientInDB));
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
			// ucCondRecipientInDB
			// 
			this.Controls.Add(this.panelOptions);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.panel2);
			this.Name = "ucCondRecipientInDB";
			this.Size = new System.Drawing.Size(508, 128);
			this.panelOptions.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
    
    /// <summary>
    /// Marks the condition class, which applies to general, content and file rules, requires an
    /// enterprise license, and sets separate constants for its condition and exception forms.
    /// </summary>
    [RuleClass]
	public class CondRecipientInDB : BaseCondition
	{
		/// <summary>
		/// Condition that check if recipient in contact db.
		/// </summary>
		public CondRecipientInDB()
		{
			RuleType = PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
            LicenseType = PP_LicenseTypeEnum.Enterprise;
			Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_HEADERS");
			CondConstant = "COND_RCPDB";
			ExceptConstant = "EX_RCPDB"; 
			CondConstantNum = 61;
			ExceptConstantNum = 161; 

			Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_RECIPIENTINDB_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_RECIPIENTINDB_DESC");
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_RECIPIENTINDB_UNSELECTED_DESC");
			SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_RECIPIENTINDB_SELECTED_DESC");
			// NeedData marks that this condition uses the data string produced by the editor's
			// GetData.
			NeedData = true;
		}

		public override ucBaseRuleDialog RuleDialog 
		{ 
			get 
			{ 
				// The editor is built on first access and cached in g_rulepad, so later reads
				// return the same instance.
				if(g_rulepad == null)
					g_rulepad = new ucCondRecipientInDB(this); 
				return g_rulepad; 
			}
			set
			{
				// Assignments go to the base property, and the getter returns g_rulepad.
				base.RuleDialog = value;
			}
	}
}
}
