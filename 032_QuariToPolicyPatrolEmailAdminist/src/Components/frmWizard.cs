/*
 * Runs a multi-step wizard dialog that shows one BaseUCWizard step at a time inside panelUCClient.
 * The constructor restores the saved size, creates one PP_ItemDataList seeded with the "PRESET"
 * value and shows the first step through UpdateStep. Next validates the current step and asks it
 * for its successor, closing with OK when there is none. Previous calls ValidateData(false)
 * without checking the result and asks the step for its predecessor. UpdateStep hands each step
 * the shared data list and folder, takes the title, image, stage counts and button permissions
 * from its Init, and disposes the step it replaces.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for frmWizard.
	/// </summary>
	public class frmWizard : System.Windows.Forms.Form
	{
		#region Class Variable Declarations
		
		private System.Windows.Forms.Panel panelDesc;
		public System.Windows.Forms.Label lblTitle;
		public System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelCaption_sep1;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panelButtons_sep1;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnPrev;
		private System.Windows.Forms.Panel panelButtons_sep2;
		private System.Windows.Forms.Button btnCancel;
		public System.Windows.Forms.Panel panelUCClient;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Created once in the constructor and handed to every step, so values entered in earlier
		/// steps stay readable in later ones.
		/// </summary>
		private PP_ItemDataList ItemDataList = null;
		/// <summary>
		/// Folder.Component is passed to every frmException report, and its descriptor file name
		/// keys the saved layout.
		/// </summary>
		private PP_Folder Folder = null;
		#endregion

		public frmWizard(BaseUCWizard firstStep, PP_Folder Folder, System.Drawing.Size MinimumWizardSize, String Preset, bool ShowCancel)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// set minimum size
				this.MinimumSize = MinimumWizardSize;
				// Set before LoadControlSizeEx, so that call can replace it with a size stored for
				// this component's file name.
				this.Size = MinimumWizardSize;
				this.Folder = Folder;
			
				// load control size
				LayoutUtils.LoadControlSizeEx( Folder.Component.ComponentDescriptor.Filename, this );

				// load text strings
				btnNext.Text = ResourceUtils.GetString("BTN_NEXT");
				btnPrev.Text = ResourceUtils.GetString("BTN_PREVIOUS");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				btnHelp.Text = ResourceUtils.GetString("BTN_HELP");

				// init lists
				ItemDataList = new PP_ItemDataList();

				// set presets
				ItemDataList.UpdateItem("PRESET", Preset);

				// show cancel button
				btnCancel.Visible = ShowCancel;

				// update the first step
				UpdateStep(firstStep);
			}
			catch(Exception err)
			{
				// Errors are shown in a dialog rather than thrown, so the form is still
				// constructed.
				frmException tmpform = new frmException(err, this.Folder.Component );
				tmpform.ShowDialog();
			}
		}


		#region Overriden Functions
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// The layout is saved only on an explicit dispose, under the same file name the
				// constructor loads it from.
				if( disposing )
				{
					// save control size
					PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSizeEx( Folder.Component.ComponentDescriptor.Filename, this );

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception err)
			{
				frmException tmpform = new frmException(err, Folder.Component );
				tmpform.ShowDialog();
			}
		}
		#endregion

		#region Event Handler Functions - Delegates
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// warn when cancelling
				if( MessageBox.Show( this, ResourceUtils.GetString("FRM_WIZARD_CANCEL_QUESTION"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
				{
					// destroy the current control if it exists
					BaseUCWizard tmpUC = (BaseUCWizard)(panelUCClient.Controls[0]);
					if( tmpUC != null )
						tmpUC.Dispose();
					
					// close form
					this.DialogResult = DialogResult.Cancel;
					this.Close();
				}
				else
				{
					// btnCancel's DialogResult is Cancel in the designer, so the click would
					// otherwise close the modal form; resetting it to None keeps the wizard open
					// when the user answers No.
					this.DialogResult = DialogResult.None;
				}
			}
			catch(Exception err)
			{
				frmException tmpform = new frmException(err, Folder.Component );
				tmpform.ShowDialog();
			}
		}

		/// <summary>
		/// Controls stay disabled while the step validates so a second click cannot start another
		/// transition. They are restored when validation fails or an error occurs. On success
		/// UpdateStep sets the button states again.
		/// </summary>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			ArrayList disableControls = new ArrayList();
			try
			{
				// retrieve current control
				if( panelUCClient.Controls.Count > 0 )
				{
					// UpdateStep removes every older step, so index 0 is the step currently shown.
					Control tmpControl = panelUCClient.Controls[0];
					if( tmpControl is BaseUCWizard )
					{
						DisableControls( tmpControl, disableControls );
						if( ( (BaseUCWizard)tmpControl ).ValidateData(true) )
						{
							// check for a new step
							BaseUCWizard tmpUC = ((BaseUCWizard)tmpControl).GetNextStep();
							// A null successor means this was the last step, so the wizard
							// finishes with OK.
							if( tmpUC == null )
							{
								this.DialogResult = DialogResult.OK;
								this.Close();
							}
							else
							{
								// update step
								UpdateStep( tmpUC );
							}
						}
						else
							EnableControls( disableControls );
					}
					else
					{
						// normal forms can be
						this.Close();
					}
				}
				else
				{
					// normal forms can be
					this.Close();
				}
			}
			catch(Exception err)
			{
				// Restores the controls that were disabled before the exception, so the user can
				// retry or cancel.
				EnableControls( disableControls );
				frmException tmpform = new frmException(err, Folder.Component );
				tmpform.ShowDialog();
			}
		}

		private void btnPrev_Click(object sender, System.EventArgs e)
		{
			ArrayList disableControls = new ArrayList();
			try
			{
				// retrieve current control
				if( panelUCClient.Controls.Count > 0 )
				{
					Control tmpControl = panelUCClient.Controls[0];
					if( tmpControl is BaseUCWizard )
					{
						DisableControls( tmpControl, disableControls );
						((BaseUCWizard)tmpControl).ValidateData(false);
						// check for a new step
						BaseUCWizard tmpUC = ((BaseUCWizard)tmpControl).GetPrevStep();
						if( tmpUC == null )
							this.Close();
						else
						{
							// update step
							UpdateStep( tmpUC );
						}
					}
					else
					{
						// normal forms can be
						this.Close();
					}
				}
				else
				{
					// normal forms can be
					this.Close();
				}
			}
			catch(Exception err)
			{
				EnableControls( disableControls );
				frmException tmpform = new frmException(err, Folder.Component );
				tmpform.ShowDialog();
			}
		}
		#endregion

		#region Helper Functions
		/// <summary>
		/// Only controls that were enabled are recorded, so EnableControls restores the previous
		/// state and does not turn on a button the step had disabled. Cancel is always disabled and
		/// recorded.
		/// </summary>
		private void DisableControls( Control tmpControl, ArrayList disableControls )
		{
			try
			{
				// disable all controls
				if( tmpControl.Enabled ) 
				{
					tmpControl.Enabled = false;
					disableControls.Add( tmpControl );
				}
				if( btnNext.Enabled ) 
				{
					btnNext.Enabled = false;
					disableControls.Add( btnNext );
				}
				if( btnPrev.Enabled ) 
				{
					btnPrev.Enabled = false;
					disableControls.Add( btnPrev );
				}
				btnCancel.Enabled = false;
				disableControls.Add( btnCancel );
			}
			catch(Exception err)
			{
				frmException tmpform = new frmException(err, Folder.Component );
				tmpform.ShowDialog();
			}
		}

		private void EnableControls( ArrayList disableControls )
		{
			try
			{
				foreach( Control disableControl in disableControls )
				{
					// Each control has its own try, so one failure does not stop the rest from
					// being re-enabled.
					try{ 
						disableControl.Enabled = true;
					}catch{}
				}
			}
			catch(Exception err)
			{
				frmException tmpform = new frmException(err, Folder.Component );
				tmpform.ShowDialog();
			}
		}
		#endregion

		#region Update Step - Prime function for changing Wizard Step
		/// <summary>
		/// The new step is added before the old one is removed. For example, with old step A shown,
		/// adding B gives [A, B], and the cleanup loop removes A, leaving [B]. Loading stays true
		/// while the step is attached and Init runs. ItemDataList and Folder are set first so Init
		/// can read them.
		/// </summary>
		private void UpdateStep( BaseUCWizard newStep )
		{
			try
			{
				String strTitle = "";
				String strStep = "";
				Image imgCaption = null;
				int nCurrStage = 0;
				int nNumberStages = 0;
				bool bAllowBack = false;
				bool bAllowNext = false;

				// flag as loading
				newStep.Loading = true;

				// set references
				newStep.ItemDataList = ItemDataList;
				newStep.Folder = Folder;

				// dock the new control 
				newStep.Dock = DockStyle.Fill;

				// set the user control
				panelUCClient.Controls.Add( newStep );

				// get the step description
				newStep.Init( out strTitle, out strStep, out imgCaption, out nCurrStage, out nNumberStages, out bAllowBack, out bAllowNext );

				// flag as completed loading
				newStep.Loading = false;

				// update text for finish button
				btnNext.Text = (nCurrStage == nNumberStages) ? ResourceUtils.GetString("BTN_FINISH") : ResourceUtils.GetString("BTN_NEXT");

				// configure buttons to enable or disable back/next based upon the step
				btnNext.Enabled = bAllowNext;
				btnPrev.Enabled = bAllowBack;
				btnCancel.Enabled = true;

				// set title and image
				this.Text = strTitle;
				lblTitle.Text = strStep;
				picCaption.Image = imgCaption;
				
				// cleanup all older ucs
				while( panelUCClient.Controls.Count > 1 )
				{
					Control tmpControl = panelUCClient.Controls[0];
					panelUCClient.Controls.Remove( tmpControl );
					tmpControl.Dispose();
				}
				panelUCClient.Focus();
			}
			catch(Exception err)
			{
				// Cancel is re-enabled so the user can still leave the wizard if Next and Previous
				// were left disabled.
				btnCancel.Enabled = true;
				new frmException(err, Folder.Component ).ShowDialog();
			}
		}
		#endregion

		#region WindowsUI Created Code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmWizard));
			this.panelDesc = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelUCClient = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panelButtons_sep2 = new System.Windows.Forms.Panel();
			this.btnPrev = new System.Windows.Forms.Button();
			this.panelButtons_sep1 = new System.Windows.Forms.Panel();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.panelDesc.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelDesc
			// 
			this.panelDesc.BackColor = System.Drawing.Color.White;
			this.panelDesc.Controls.Add(this.lblTitle);
			this.panelDesc.Controls.Add(this.picCaption);
			this.panelDesc.Controls.Add(this.panelCaption_sep2);
			this.panelDesc.Controls.Add(this.panelCaption_sep1);
			this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDesc.Location = new System.Drawing.Point(0, 0);
			this.panelDesc.Name = "panelDesc";
			this.panelDesc.Size = new System.Drawing.Size(412, 36);
			this.panelDesc.TabIndex = 2;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(380, 34);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "[WIZARD CAPTION]";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTitle.UseMnemonic = false;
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
			// panelCaption_sep2
			// 
			this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep2.Location = new System.Drawing.Point(0, 34);
			this.panelCaption_sep2.Name = "panelCaption_sep2";
			this.panelCaption_sep2.Size = new System.Drawing.Size(412, 1);
			this.panelCaption_sep2.TabIndex = 2;
			// 
			// panelCaption_sep1
			// 
			this.panelCaption_sep1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep1.Location = new System.Drawing.Point(0, 35);
			this.panelCaption_sep1.Name = "panelCaption_sep1";
			this.panelCaption_sep1.Size = new System.Drawing.Size(412, 1);
			this.panelCaption_sep1.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.panelUCClient);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 36);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(412, 291);
			this.panelClient.TabIndex = 3;
			// 
			// panelUCClient
			// 
			this.panelUCClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelUCClient.Location = new System.Drawing.Point(10, 10);
			this.panelUCClient.Name = "panelUCClient";
			this.panelUCClient.Size = new System.Drawing.Size(392, 253);
			this.panelUCClient.TabIndex = 0;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.panelButtons_sep2);
			this.panelButtons.Controls.Add(this.btnPrev);
			this.panelButtons.Controls.Add(this.panelButtons_sep1);
			this.panelButtons.Controls.Add(this.btnNext);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelBottom_Sep1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 263);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(392, 28);
			this.panelButtons.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(108, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 22);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "BTN_CANCEL";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// panelButtons_sep2
			// 
			this.panelButtons_sep2.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtons_sep2.Location = new System.Drawing.Point(200, 6);
			this.panelButtons_sep2.Name = "panelButtons_sep2";
			this.panelButtons_sep2.Size = new System.Drawing.Size(4, 22);
			this.panelButtons_sep2.TabIndex = 5;
			// 
			// btnPrev
			// 
			this.btnPrev.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnPrev.Location = new System.Drawing.Point(204, 6);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new System.Drawing.Size(92, 22);
			this.btnPrev.TabIndex = 1;
			this.btnPrev.Text = "BTN_PREVIOUS";
			this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
			// 
			// panelButtons_sep1
			// 
			this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtons_sep1.Location = new System.Drawing.Point(296, 6);
			this.panelButtons_sep1.Name = "panelButtons_sep1";
			this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButtons_sep1.TabIndex = 2;
			// 
			// btnNext
			// 
			this.btnNext.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnNext.Location = new System.Drawing.Point(300, 6);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(92, 22);
			this.btnNext.TabIndex = 0;
			this.btnNext.Text = "BTN_NEXT";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(0, 6);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 22);
			this.btnHelp.TabIndex = 3;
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
			this.panelBottom_Sep1.Size = new System.Drawing.Size(392, 6);
			this.panelBottom_Sep1.TabIndex = 4;
			// 
			// panelBottom_Sep3
			// 
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
			this.panelBottom_Sep3.Name = "panelBottom_Sep3";
			this.panelBottom_Sep3.Size = new System.Drawing.Size(392, 1);
			this.panelBottom_Sep3.TabIndex = 1;
			// 
			// panelBottom_Sep2
			// 
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep2.Name = "panelBottom_Sep2";
			this.panelBottom_Sep2.Size = new System.Drawing.Size(392, 1);
			this.panelBottom_Sep2.TabIndex = 0;
			// 
			// frmWizard
			// 
			this.AcceptButton = this.btnNext;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(412, 342);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelDesc);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(420, 350);
			this.Name = "frmWizard";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "[WIZARD CAPTION]";
			this.panelDesc.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// The step currently shown is passed, so the help matches the active page.
			HelpUtils.ShowWizardHelp( panelUCClient.Controls[0], Folder.Component );
		}
	}
}
