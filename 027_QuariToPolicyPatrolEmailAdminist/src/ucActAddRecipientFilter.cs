/*
 * Editor control for the add-recipient-to-filter action. SetData parses the stored string into an
 * email/domain choice and a filter ID, keeping the ID in txtFilter.Tag and showing the name looked
 * up in PP4_FILTERS. The browse button replaces the ID and name through frmSelectFilter.
 * ValidateSelection requires both a filter and a type, and GetData turns them back into the
 * string. Exceptions in these steps are shown in frmException rather than passed to the caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Com;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Enterprise.RemoteAdmin;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
	{
	/// <summary>
	/// Rule interface for adding recipient to a filter.
	/// </summary>
	
	public class ucActAddRecipientFilter : ucBaseRuleDialog
		{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Panel panelTag;
		private System.Windows.Forms.TextBox txtFilter;
		private System.Windows.Forms.Button btnFilter;
		private System.Windows.Forms.Label lblFilter;
		private System.Windows.Forms.RadioButton radioEmail;
		private System.Windows.Forms.RadioButton radioDomain;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		
		private System.ComponentModel.Container components = null;

		
		private BaseAction	Action = null;
		/// <summary>
		/// Set only by SetData; GetFilterName and btnTag_Click read its component's computer, so
		/// SetData must run before either.
		/// </summary>
		private PP_Folder	Folder = null;
		
		
		public ucActAddRecipientFilter(BaseAction Action)
			{
			try
				{
				InitializeComponent();
				// Restores a stored size for this control; Dispose saves it back with
				// SaveControlSize.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				
				lblFilter.Text = ResourceUtils.GetString("PP4_RULES_FRMADDRECIPIENTTOFILTER_LBLFILTER");
				btnFilter.Text = ResourceUtils.GetString("BTN_BROWSE");
				radioEmail.Text = ResourceUtils.GetString("PP4_RULES_FRMADDRECIPIENTTOFILTER_RADIOEMAIL");
				radioDomain.Text = ResourceUtils.GetString("PP4_RULES_FRMADDRECIPIENTTOFILTER_RADIODOMAIN");
				
				this.Action = Action;
				}
			catch( Exception e ) { frmException f = new frmException( e ); f.ShowDialog( ); }
			}
		
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		
		protected override void Dispose(bool disposing)
			{
			try
				{
				if( disposing )
					{
					// Saved before child components are disposed, while the control still has its
					// current size.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				
					if(components != null)
						{
						components.Dispose();
						}
					}
				base.Dispose( disposing );
				}
			catch( Exception e ) { frmException f = new frmException( e ); f.ShowDialog( ); }
			}
		
		
		public override Image CaptionImage
			{
			get
				{
				return picCaption.Image;
				}
			}
			
		
		public override Image CategoryImage
			{
			get
				{
				return picCategory.Image;
				}
			}
		
		
		public override Size MinimumSize
			{
			get
				{
				return new Size( 350, 220 );
				}
			}
		
		
		public override void SetData( PP_Folder Folder, string Data )
			{
			try
				{
				// Cleared first so that data with no recognised item leaves no filter and no type,
				// which ValidateSelection then rejects.
				txtFilter.Tag		= null;
				txtFilter.Text		= "";
				radioEmail.Checked	= false;
				radioDomain.Checked	= false;
				
				this.Folder = Folder;
				if( Data.Length > 0 )
					{
					// Example: "E12" checks radioEmail, stores "12" in Tag and shows the name of
					// filter 12. Empty items and items starting with other letters are skipped,
					// and if several items match, the last one wins.
					string[]	Items = Data.Split("|".ToCharArray( ));
					
					foreach( string Item in Items )
						{
						if( Item.Length > 0 )
							{
							switch( Item.Substring( 0, 1 ) )
								{
								case "E":
									radioEmail.Checked	= true;
									txtFilter.Tag		= Item.Substring( 1 );
									txtFilter.Text		= GetFilterName( Item.Substring( 1 ) );
									break;
								
								case "D":
									radioDomain.Checked	= true;
									txtFilter.Tag		= Item.Substring( 1 );
									txtFilter.Text		= GetFilterName( Item.Substring( 1 ) );
									break;
								}
							}
						}
					}
				}
			catch( Exception e ) { frmException f = new frmException( e ); f.ShowDialog( ); }
			}
		
		
		private string GetFilterName( string ID )
			{
			long	FilterID;
			
			// A non-numeric ID yields an empty name, while SetData still keeps the raw ID in Tag.
			if( long.TryParse( ID, out FilterID ) == false )
				{
				return "";
				}
			
			// The parsed number, not the raw text, goes into the FLT_ID condition.
			return DataUtils.GetTableValue( this.Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + FilterID.ToString( ), "NAME" );
			}
		
		
		public override void GetData( out string Data, out string Description )
			{
			Data		= "";
			Description	= "";
			
			try
				{
				// "D" is used whenever radioEmail is unchecked. Example: domain with Tag "12"
				// gives "D12". A null Tag throws here, so Data stays "" after the error is shown.
				Data		= ( radioEmail.Checked ? "E" : "D" ) + txtFilter.Tag.ToString( );
				Description	= txtFilter.Text;
				}
			catch( Exception e ) { frmException f = new frmException( e ); f.ShowDialog( ); }
			}
		
		
		public override bool ValidateSelection( bool ShowMessage )
			{
			try
				{
				// The filter is checked before the type, so only the first missing part is
				// reported.
				if( txtFilter.Tag == null )
					{
					if( ShowMessage == true )
						{
						MessageBox.Show( this, ResourceUtils.GetString("PP4_RULES_FRMADDRECIPIENTTOFILTER_VALIDATION_NODATASPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error );
						}
					
					return false;
					}
				
				if( radioEmail.Checked == false && radioDomain.Checked == false )
					{
					if( ShowMessage == true )
						{
						MessageBox.Show( this, ResourceUtils.GetString("PP4_RULES_FRMADDRECIPIENTTOFILTER_VALIDATION_NOTYPESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error );
						}
					
					return false;
					}
				}
			catch( Exception e ) { frmException f = new frmException( e ); f.ShowDialog( ); }
			
			// Also reached after a caught exception has been shown.
			return true;
			}
		
		
		
		private void ucActPriMove_Resize(object sender, System.EventArgs e)
			{
			try
				{
				// Example: a height of 220 gives a top spacer of 70 pixels.
				panelOptionsTop.Height		= this.Height / 2 - 40;
				}
			catch( Exception ex ) { frmException f = new frmException( ex ); f.ShowDialog( ); }
			}
		
		
		private void btnTag_Click(object sender, System.EventArgs e)
			{
			// If the filters component is not found, the click changes nothing.
			PP_Component	Comp = Folder.Component.Computer.FindComponent( "PP4_FILTERS.DLL" );
			
			if( Comp != null )
				{
				frmSelectFilter	frm = new frmSelectFilter( "EMAIL" );
				
				frm.FillList( Comp.ParentFolder, 0 );
					
				if( frm.ShowDialog( this ) == DialogResult.OK )
					{
					// The selected ID goes into Tag, where GetData reads it with ToString.
					txtFilter.Tag	= frm.SelectedID;
					txtFilter.Text	= frm.SelectedName;
					}
				
				// Disposed whether the selection was accepted or cancelled.
				frm.Dispose( );
				}
			}
		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActAddRecipientFilter));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.panelTag = new System.Windows.Forms.Panel();
			this.txtFilter = new System.Windows.Forms.TextBox();
			this.lblFilter = new System.Windows.Forms.Label();
			this.panel13 = new System.Windows.Forms.Panel();
			this.btnFilter = new System.Windows.Forms.Button();
			this.panel15 = new System.Windows.Forms.Panel();
			this.panel12 = new System.Windows.Forms.Panel();
			this.radioEmail = new System.Windows.Forms.RadioButton();
			this.radioDomain = new System.Windows.Forms.RadioButton();
			this.panelTag.SuspendLayout();
			this.panel13.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(28, 112);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(4, 108);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
			this.panelOptionsTop.TabIndex = 22;
			// 
			// panelTag
			// 
			this.panelTag.Controls.Add(this.txtFilter);
			this.panelTag.Controls.Add(this.lblFilter);
			this.panelTag.Controls.Add(this.panel13);
			this.panelTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTag.Location = new System.Drawing.Point(0, 16);
			this.panelTag.Name = "panelTag";
			this.panelTag.Size = new System.Drawing.Size(368, 40);
			this.panelTag.TabIndex = 24;
			// 
			// txtFilter
			// 
			this.txtFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFilter.Location = new System.Drawing.Point(0, 15);
			this.txtFilter.MaxLength = 50;
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.ReadOnly = true;
			this.txtFilter.Size = new System.Drawing.Size(344, 20);
			this.txtFilter.TabIndex = 10;
			this.txtFilter.Text = "";
			// 
			// lblFilter
			// 
			this.lblFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFilter.Location = new System.Drawing.Point(0, 0);
			this.lblFilter.Name = "lblFilter";
			this.lblFilter.Size = new System.Drawing.Size(344, 15);
			this.lblFilter.TabIndex = 9;
			this.lblFilter.Text = "filter:";
			// 
			// panel13
			// 
			this.panel13.Controls.Add(this.btnFilter);
			this.panel13.Controls.Add(this.panel15);
			this.panel13.Controls.Add(this.panel12);
			this.panel13.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel13.Location = new System.Drawing.Point(344, 0);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(24, 40);
			this.panel13.TabIndex = 0;
			// 
			// btnFilter
			// 
			this.btnFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnFilter.Location = new System.Drawing.Point(0, 15);
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.Size = new System.Drawing.Size(24, 21);
			this.btnFilter.TabIndex = 2;
			this.btnFilter.Text = "...";
			this.btnFilter.Click += new System.EventHandler(this.btnTag_Click);
			// 
			// panel15
			// 
			this.panel15.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel15.Location = new System.Drawing.Point(0, 36);
			this.panel15.Name = "panel15";
			this.panel15.Size = new System.Drawing.Size(24, 4);
			this.panel15.TabIndex = 1;
			// 
			// panel12
			// 
			this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel12.Location = new System.Drawing.Point(0, 0);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(24, 15);
			this.panel12.TabIndex = 0;
			// 
			// radioEmail
			// 
			this.radioEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioEmail.Location = new System.Drawing.Point(0, 56);
			this.radioEmail.Name = "radioEmail";
			this.radioEmail.Size = new System.Drawing.Size(368, 20);
			this.radioEmail.TabIndex = 25;
			this.radioEmail.Text = "add email";
			// 
			// radioDomain
			// 
			this.radioDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioDomain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioDomain.Location = new System.Drawing.Point(0, 76);
			this.radioDomain.Name = "radioDomain";
			this.radioDomain.Size = new System.Drawing.Size(368, 20);
			this.radioDomain.TabIndex = 26;
			this.radioDomain.Text = "add domain";
			// 
			// ucActAddRecipientFilter
			// 
			this.Controls.Add(this.radioDomain);
			this.Controls.Add(this.radioEmail);
			this.Controls.Add(this.panelTag);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panelOptionsTop);
			this.Name = "ucActAddRecipientFilter";
			this.Size = new System.Drawing.Size(368, 136);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.panelTag.ResumeLayout(false);
			this.panel13.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		}	
	}
