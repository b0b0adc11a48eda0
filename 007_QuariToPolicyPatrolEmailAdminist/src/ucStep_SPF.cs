using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CodeBase;
using Xceed.Grid;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// A caption-only step with no data. Its validate, load and save methods all return true, so
	/// this step never stops the wizard from moving on.
	/// </summary>
	public class ucStep_SPF : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private System.Windows.Forms.Label lblDesc;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public ucStep_SPF()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Set the size of the control to an appropriate value.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Load UI
				this.lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPF_STEP_LBLDESC");
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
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
					// Save the size the control before it is disposed.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Method that must provide needed information on the wizard.
		/// </summary>
		/// <param name="FormCaption">The caption of the form in which we will be put. If blank or null, then the form's caption is not modified.</param>
		/// <param name="WizardCaption">The caption of the wizard.</param>
		/// <param name="CaptionImage">The Bitmap used with the wizard caption.</param>
		/// <param name="StepIndex">The current step position in the wizard.</param>
		/// <param name="StepCount">The total number of steps in the wizard.</param>
		/// <param name="EnableBack">If true, then the Back button is enabled.</param>
		/// <param name="EnableNext">If true, then the Next button is enabled.</param>
		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 1;
			// This step reports itself as step 1 of 3, so the caption text gets "1" and "3" and
			// Back is disabled.
			StepCount = 3;

			FormCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPF_STEP_LBLCAPTION", StepIndex.ToString(), StepCount.ToString());
			WizardCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPF_STEP_LBLCAPTION");
			CaptionImage = this.picCaption.Image;

			EnableBack = false;
			EnableNext = true;

			// The out values are assigned before this try, so they are set on every path, even
			// when hiding the panel throws and the error is only shown.
			try
			{
				//---------------
				// Hide the panel
				//---------------
				if(this.PropertiesMode)
				{
					// In properties mode the caption panel and the label inside it are hidden.
					// CaptionImage is still returned from picCaption, which is never shown on the
					// page itself.
					this.panelCaption.Visible = false;
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Method that must provide the validation of the data in the step.  This is called before Save_Data().
		/// </summary>
		/// <param name="ShowMessages">If this is true, then any and all messages should be shown.  If this is false, then we are being called from Next() and we should only show the messages specific to the step.</param>
		/// <returns>True if the data passes validation, false otherwise.</returns>
		public override bool ValidateData(bool ShowMessages)
		{
			return true;
		}

		/// <summary>
		/// Method that must return true if it has the needed information to load data, false otherwise.
		/// </summary>
		/// <param name="ItemIdentifier">The identifier of the item we are working with.</param>
		/// <returns>True if all data is loaded successfully, false otherwise.</returns>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			return true;
		}

		/// <summary>
		/// Method that must return true if it has the needed information to save data, false otherwise.
		/// </summary>
		/// <returns>True if all data is saved successfully, false otherwise.</returns>
		public override bool SavePropertyData()
		{
			return true;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( ucStep_SPF ) );
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.panelCaption.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ( (System.Drawing.Image)( resources.GetObject( "picCaption.Image" ) ) );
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
			// ucStep_SPF
			// 
			this.Controls.Add( this.panelCaption );
			this.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
			this.Name = "ucStep_SPF";
			this.Size = new System.Drawing.Size( 480, 280 );
			this.panelCaption.ResumeLayout( false );
			this.ResumeLayout( false );

		}
		#endregion
	}
}
