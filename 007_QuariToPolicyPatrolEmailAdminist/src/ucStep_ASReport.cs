/*
 * A single settings step for a wizard or property sheet, built on BaseUCWizard, that turns a
 * periodic spam report on or off and picks its interval. LoadPropertyData reads two integer system
 * parameters into a check box and a day/week/month list, and SavePropertyData writes them back.
 * The check box drives whether the interval list can be used. Every step catches its own
 * exceptions and shows them in a frmException dialog instead of passing them to the caller.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep_ASReport : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Panel panelOptions;
		/// <summary>
		/// The item order matters: SelectedIndex is stored as the interval value, so 0 is day, 1 is
		/// week and 2 is month. The list starts disabled and only chkEnable_CheckedChanged enables
		/// it.
		/// </summary>
		private System.Windows.Forms.ComboBox comboInterval;
		private System.Windows.Forms.CheckBox chkEnable;
		private System.Windows.Forms.Label lblDesc;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
  
		/// <summary>
		/// InitializeComponent must run first because it creates the controls, and the saved size
		/// is applied after that.
		/// </summary>
		public ucStep_ASReport()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize( System.Reflection.Assembly.GetExecutingAssembly(), this );


				lblDesc.Text = PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_SPAMREPORTS_LBLDESC");
				chkEnable.Text = PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_SPAMREPORTS_CHKSENDREPORTS");
				// These replace the three designer items in place. Item order and count stay
				// fixed, so a stored interval of 2 still selects the month entry.
				comboInterval.Items[0] = PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_SPAMREPORTS_COMBOINTERVAL_DAY");
				comboInterval.Items[1] = PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_SPAMREPORTS_COMBOINTERVAL_WEEK");
				comboInterval.Items[2] = PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_SPAMREPORTS_COMBOINTERVAL_MONTH");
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
				// The control size is saved while the control still exists, before the designer
				// components and the base class are disposed.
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
		public override void Init( out string FormCaption, out string WizardCaption, out System.Drawing.Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext )
		{
			// A one-step page reports step 1 of 1, and both numbers are formatted into the form
			// caption.
			StepIndex = 1;
			StepCount = 1;

			FormCaption = PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "PP4_ANTISPAM_TASKPAD_SPAMREPORTS_LBLCAPTION", new string[] { StepIndex.ToString(), StepCount.ToString() } );
			WizardCaption = PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "PP4_ANTISPAM_TASKPAD_SPAMREPORTS_LBLCAPTION");

			CaptionImage = picCaption.Image;

			EnableBack = false;
			EnableNext = true;

			try
			{
				// In properties mode the caption panel with its description is hidden.
				if( PropertiesMode )
				{
					panelCaption.Visible = false;
				}
			}
			catch( System.Exception ex )
			{
				PolicyPatrol.Email.Administration.Utils.frmException fex = new PolicyPatrol.Email.Administration.Utils.frmException( ex, Folder.Component );
				fex.ShowDialog();
			}
		}

		public override bool ValidateData( bool ShowMessages )
		{
			return true;
		}

		public override bool LoadPropertyData( string ItemIdentifier )
		{
			try
			{
				// Only a stored value of exactly 1 checks the box. Setting Checked to true raises
				// CheckedChanged, which enables the interval list to match.
				chkEnable.Checked = PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameterInt( Folder.Component.Computer.Codebase, "SYS_SPAMREPORT_ENABLE", 0) == 1 ;
				// The stored integer becomes the list position, so a stored 1 selects week.
				comboInterval.SelectedIndex = PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameterInt( Folder.Component.Computer.Codebase, "SYS_SPAMREPORT_INTERVAL", 0);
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
			try
			{
				// For example, a checked box with week selected stores 1 and 1. An unchecked box
				// stores 0 but still saves the current interval.
				PolicyPatrol.Email.Administration.Utils.DataUtils.SetSystemParameter( Folder.Component.Computer.Codebase, "SYS_SPAMREPORT_ENABLE", chkEnable.Checked ? 1 : 0 );
				PolicyPatrol.Email.Administration.Utils.DataUtils.SetSystemParameter( Folder.Component.Computer.Codebase, "SYS_SPAMREPORT_INTERVAL", comboInterval.SelectedIndex );
			}
			catch( System.Exception ex )
			{
				PolicyPatrol.Email.Administration.Utils.frmException fex = new PolicyPatrol.Email.Administration.Utils.frmException( ex, Folder.Component );
				fex.ShowDialog();
			}

			return true;
		}
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_ASReport));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.comboInterval = new System.Windows.Forms.ComboBox();
			this.chkEnable = new System.Windows.Forms.CheckBox();
			this.panelCaption.SuspendLayout();
			this.panelOptions.SuspendLayout();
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
			// panelOptions
			// 
			this.panelOptions.Controls.Add( this.comboInterval );
			this.panelOptions.Controls.Add( this.chkEnable );
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptions.Location = new System.Drawing.Point( 0, 32 );
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size( 480, 21 );
			this.panelOptions.TabIndex = 12;
			// 
			// comboInterval
			// 
			this.comboInterval.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboInterval.Enabled = false;
			this.comboInterval.Items.AddRange( new object[] {
															"day",
															"week",
															"month"} );
			this.comboInterval.Location = new System.Drawing.Point( 224, 0 );
			this.comboInterval.Name = "comboInterval";
			this.comboInterval.Size = new System.Drawing.Size( 100, 21 );
			this.comboInterval.TabIndex = 2;
			// 
			// chkEnable
			// 
			this.chkEnable.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkEnable.Location = new System.Drawing.Point( 0, 0 );
			this.chkEnable.Name = "chkEnable";
			this.chkEnable.Size = new System.Drawing.Size( 224, 21 );
			this.chkEnable.TabIndex = 12;
			this.chkEnable.Text = "generate and email spam report every:";
			this.chkEnable.CheckedChanged += new System.EventHandler( this.chkEnable_CheckedChanged );
			// 
			// ucStep_ASReport
			// 
			this.Controls.Add( this.panelOptions );
			this.Controls.Add( this.panelCaption );
			this.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.Name = "ucStep_ASReport";
			this.Size = new System.Drawing.Size( 480, 280 );
			this.panelCaption.ResumeLayout( false );
			this.panelOptions.ResumeLayout( false );
			this.ResumeLayout( false );

		}

		#region Events

		private void chkEnableProtection_CheckedChanged(object sender, System.EventArgs e)
		{
		}
		#endregion

		/// <summary>
		/// Keeps the interval list usable only while reporting is enabled, both when the user
		/// clicks and when loading sets Checked.
		/// </summary>
		private void chkEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			comboInterval.Enabled=chkEnable.Checked;
		}

	}
}
