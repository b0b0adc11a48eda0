/*
 * A modeless, always-on-top progress window: each constructor builds it, centres it on a parent
 * control or on the primary screen, shows it at once and records it in CurrentlyVisible. The
 * caller keeps working on the UI thread and drives the window through ShowStatus, StepStatus,
 * UpdateStatus and the message updates. Each of these pumps the message loop with
 * Application.DoEvents so the window repaints while the caller's loop blocks the thread.
 * Cancellation is cooperative: the button sets the public Cancel flag, or also runs a supplied
 * handler, and the caller must poll for it. CloseIt clears CurrentlyVisible, brings the parent's
 * form forward and closes the window.
 */
#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Resources;

#endregion


namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public class ProgressFormEx : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components	= null;
		/// <summary>
		/// Holds a single reference, so creating a second progress form overwrites it. It is set
		/// only when a constructor finishes without throwing, and CloseIt sets it back to null.
		/// </summary>
		public  static Form CurrentlyVisible				= null;
		
		private Label lblTitle;
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ProgressBar pbMain;
		private System.Windows.Forms.Label lblProgress;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelDesc;
		private System.Windows.Forms.Panel panelClient;
		public System.Windows.Forms.Label lblDetail;
		private System.Windows.Forms.PictureBox pictureBox1;
        private	System.Windows.Forms.Control	ParentControl		= null;
		/// <summary>
		/// Set by btnCancel_Click and never reset here; callers read it between steps to stop their
		/// work.
		/// </summary>
		public	bool				Cancel				= false;

		/// <summary>
		/// When true, StepStatus times successive calls and writes a minutes-left estimate into
		/// lblDetail.
		/// </summary>
		private bool		ShowEstimatedTimeLeft	= false;
		/// <summary>
		/// DateTime ticks (100 ns units) of the previous StepStatus call; 0 means no step has been
		/// timed yet, so the first call only records the time.
		/// </summary>
		private long		EstimatedLastTick		= 0;
		/// <summary>
		/// Captures the first measured step length in milliseconds and then keeps it. ShowStatus
		/// does not reset this field or its two neighbours.
		/// </summary>
		private long		LastStepLen				= 0;
		/// <summary>
		/// The minutes last shown, with -1 meaning none yet; StepStatus uses it to keep the
		/// estimate from rising.
		/// </summary>
		private long		LastMinutesLeft			= -1;

    
        /// <summary>
        /// Centres on the primary screen and starts with the progress bar hidden and the form 10
        /// pixels shorter, matching the 10 pixels ShowStatus adds back.
        /// </summary>
        public ProgressFormEx(string message, bool ShowCancel)
		{
			try
			{
				InitializeComponent();
				this.Text = ResourceUtils.GetString("PROGRESSFORM_HEADER");
				lblTitle.Text = ResourceUtils.GetString("PROGRESSFORM_CAPTION");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				lblProgress.Text = message;
				pbMain.Visible = false;

				// Hide the detail label by shrinking the form by 10 pixels, since it's giving a refreshing problem.
				this.Height -= 10;

				// Position the form in the middle of the screen.
				this.Left = Screen.PrimaryScreen.Bounds.Width/2 - this.Width/2;
				// Integer division, so an odd width or height leaves the form one pixel off true
				// centre.
				this.Top  = Screen.PrimaryScreen.Bounds.Height/2 - this.Height/2;

				// Customize the ShowCancel button, only if necessary
				btnCancel.Visible				= ShowCancel;

				// The form is shown modelessly and DoEvents lets it paint before the caller starts
				// blocking work.
				this.Show();
				Application.DoEvents();
				ProgressFormEx.CurrentlyVisible = this;
			}
			catch (Exception ex)
			{
                // The constructor still returns normally after this dialog, so the caller gets a
                // form that may be only partly set up and not in CurrentlyVisible.
                frmException dlg = new frmException(ex);
                dlg.ShowDialog();
			}
		}


        public ProgressFormEx(System.Windows.Forms.Control parent, string message, bool ShowCancel)
		{
			try
			{
				InitializeComponent();
				this.ParentControl = parent;
				this.Text = ResourceUtils.GetString("PROGRESSFORM_HEADER");
				lblTitle.Text = ResourceUtils.GetString("PROGRESSFORM_CAPTION");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				lblProgress.Text = message;
				pbMain.Visible = false;

				// Hide the detail label by shrinking the form by 10 pixels, since it's giving a refreshing problem.
				this.Height -= 10;

				if (parent != null)
				{
					// Position the form in the middle of the parent control.
					this.Left = parent.Left - this.Width/2 + parent.Width/2;
					this.Top  = parent.Top - this.Height/2 + parent.Height/2;
				}
				else
				{
					// Position the form in the middle of the screen.
					this.Left = Screen.PrimaryScreen.Bounds.Width/2 - this.Width/2;
					this.Top  = Screen.PrimaryScreen.Bounds.Height/2 - this.Height/2;
				}

				// Customize the ShowCancel button, only if necessary
				btnCancel.Visible				= ShowCancel;

				this.Show();
				Application.DoEvents();
				ProgressFormEx.CurrentlyVisible = this;
			}
			catch (Exception ex)
			{
                frmException dlg = new frmException(ex);
                dlg.ShowDialog();
			}
		}

		/// <summary>
		/// The cancel button keeps its default visibility, and the handler is added after
		/// btnCancel_Click, so a click first sets Cancel and then runs the handler.
		/// </summary>
		public ProgressFormEx(System.Windows.Forms.Control parent, string message, System.EventHandler	canceleventhandler)
        {
			try
			{
				InitializeComponent();
				this.ParentControl = parent;
				this.Text = ResourceUtils.GetString("PROGRESSFORM_HEADER");
				lblTitle.Text = ResourceUtils.GetString("PROGRESSFORM_CAPTION");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				lblProgress.Text = message;
				pbMain.Visible = false;

				// Hide the detail label by shrinking the form by 10 pixels, since it's giving a refreshing problem.
				this.Height -= 10;

				if (parent != null)
				{
					// Position the form in the middle of the parent control.
					this.Left = parent.Left - this.Width/2 + parent.Width/2;
					this.Top  = parent.Top - this.Height/2 + parent.Height/2;
				}
				else
				{
					// Position the form in the middle of the screen.
					this.Left = Screen.PrimaryScreen.Bounds.Width/2 - this.Width/2;
					this.Top  = Screen.PrimaryScreen.Bounds.Height/2 - this.Height/2;
				}

				// Customize the ShowCancel button, only if necessary
				btnCancel.Click					+= canceleventhandler;

				this.Show();
				Application.DoEvents();
				ProgressFormEx.CurrentlyVisible = this;
			}
			catch (Exception ex)
			{
                frmException dlg = new frmException(ex);
                dlg.ShowDialog();
            }
		}


        /// <summary>
        /// Unlike the message-only constructors, this leaves the bar visible and the height
        /// unreduced. A later ShowStatus therefore adds no height, while HideStatus removes 10
        /// pixels.
        /// </summary>
        public ProgressFormEx(System.Windows.Forms.Control parent, string message, int maxvalue, bool ShowCancel)
		{
			try
			{
				InitializeComponent();
				this.ParentControl = parent;
				this.Text = ResourceUtils.GetString("PROGRESSFORM_HEADER");
				lblTitle.Text = ResourceUtils.GetString("PROGRESSFORM_CAPTION");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				lblProgress.Text = message;

				if (parent != null)
				{
					// Position the form in the middle of the parent form.
					this.Left = parent.Left - this.Width/2 + parent.Width/2;
					this.Top  = parent.Top - this.Height/2 + parent.Height/2;
				}
				else
				{
					// Position the form in the middle of the screen.
					this.Left = Screen.PrimaryScreen.Bounds.Width/2 - this.Width/2;
					this.Top  = Screen.PrimaryScreen.Bounds.Height/2 - this.Height/2;
				}

				// Minimum is set before Maximum, so the bar's range runs from 0 to maxvalue.
				pbMain.Minimum					= 0;
				pbMain.Maximum					= maxvalue;

				// Customize the ShowCancel button, only if necessary
				btnCancel.Visible				= ShowCancel;

				this.Show();
				Application.DoEvents();
				ProgressFormEx.CurrentlyVisible = this;
			}
			catch (Exception ex)
			{
                frmException dlg = new frmException(ex);
                dlg.ShowDialog();
			}
		}

        
		/// <summary>
		/// The estimate flag stored here lasts until a ShowStatus call replaces it.
		/// </summary>
		public ProgressFormEx(System.Windows.Forms.Control parent, string message, int maxvalue, bool ShowCancel, bool ShowEstimatedTimeLeft)
		{
			try
			{
				InitializeComponent();
				this.ParentControl = parent;
				this.ShowEstimatedTimeLeft		= ShowEstimatedTimeLeft;

				this.Text						= ResourceUtils.GetString("PROGRESSFORM_HEADER");
				lblTitle.Text					= ResourceUtils.GetString("PROGRESSFORM_CAPTION");
				btnCancel.Text					= ResourceUtils.GetString("BTN_CANCEL");
				lblProgress.Text				= message;

				if (parent != null)
				{
					// Position the form in the middle of the parent form.
					this.Left						= parent.Left - this.Width/2 + parent.Width/2;
					this.Top						= parent.Top - this.Height/2 + parent.Height/2;
				}
				else
				{
					// Position the form in the middle of the screen.
					this.Left = Screen.PrimaryScreen.Bounds.Width/2 - this.Width/2;
					this.Top  = Screen.PrimaryScreen.Bounds.Height/2 - this.Height/2;
				}
				
				pbMain.Minimum					= 0;
				pbMain.Maximum					= maxvalue;

				// Customize the ShowCancel button, only if necessary
				btnCancel.Visible				= ShowCancel;

				this.Show();
				Application.DoEvents();
				ProgressFormEx.CurrentlyVisible = this;
			}
			catch (Exception ex)
			{
                frmException dlg = new frmException(ex);
                dlg.ShowDialog();
			}
		}		


		/// <summary>
		/// Combines a sized, visible bar with an added cancel handler; the button stays visible.
		/// </summary>
		public ProgressFormEx(System.Windows.Forms.Control parent, string message, int maxvalue, System.EventHandler canceleventhandler)
		{
			try
			{
				InitializeComponent();
				this.ParentControl = parent;
				this.Text						= ResourceUtils.GetString("PROGRESSFORM_HEADER");
				lblTitle.Text					= ResourceUtils.GetString("PROGRESSFORM_CAPTION");
				btnCancel.Text					= ResourceUtils.GetString("BTN_CANCEL");
				lblProgress.Text				= message;

				if (parent != null)
				{
					// Position the form in the middle of the parent form.
					this.Left						= parent.Left - this.Width/2 + parent.Width/2;
					this.Top						= parent.Top - this.Height/2 + parent.Height/2;
				}
				else
				{
					// Position the form in the middle of the screen.
					this.Left = Screen.PrimaryScreen.Bounds.Width/2 - this.Width/2;
					this.Top  = Screen.PrimaryScreen.Bounds.Height/2 - this.Height/2;
				}
				
				pbMain.Minimum					= 0;
				pbMain.Maximum					= maxvalue;

				// Customize the ShowCancel button, only if necessary
				btnCancel.Click					+= canceleventhandler;

				this.Show();
				Application.DoEvents();
				ProgressFormEx.CurrentlyVisible = this;
			}
			catch (Exception ex)
			{
                frmException dlg = new frmException(ex);
                dlg.ShowDialog();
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
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
                frmException dlg = new frmException(ex);
                dlg.ShowDialog();
            }
		}
		
		/// <summary>
		/// Reads and writes the cancel button's visibility directly.
		/// </summary>
		public bool ShowCancel
		{
			get
			{
				return btnCancel.Visible;
			}
			
			set
			{
				btnCancel.Visible			= value;
			}
		}
		
		public void UpdateTitle(string Title)
		{
			try
			{
				lblTitle.Text = Title;
				Application.DoEvents();
			}			
			catch
			{
			}
		}

		/// <summary>
		/// Restarts the bar at 0 with the new maximum, clears the detail text and turns the time
		/// estimate off.
		/// </summary>
		public void ShowStatus(int maxvalue)
		{
			try
			{
				lblDetail.Text			= "";
				ShowEstimatedTimeLeft	= false;
				pbMain.Value			= 0;
				pbMain.Minimum			= 0;
				pbMain.Maximum			= maxvalue;

				// The height grows only when the bar was hidden, so repeated calls keep the form
				// from growing each time.
				if (!pbMain.Visible)
				{
					// Show the Detail label by expanding the form by 10 pixels, since it's giving a refreshing problem.
					pbMain.Visible			= true;
					this.Height += 10;
				}
			}			
			catch
			{
			}
			
			// Placed outside the try, so the window repaints even if the setup throws.
			Application.DoEvents();
		}


		public void ShowStatus(int maxvalue, bool ShowEstimatedTimeLeft)
		{
			try
			{
				lblDetail.Text				= "";
				this.ShowEstimatedTimeLeft	= ShowEstimatedTimeLeft;
				pbMain.Value				= 0;
				pbMain.Minimum				= 0;
				pbMain.Maximum				= maxvalue;

				if (!pbMain.Visible)
				{
					// Show the Detail label by expanding the form by 10 pixels, since it's giving a refreshing problem.
					pbMain.Visible			= true;
					this.Height += 10;
				}
			}			
			catch
			{
			}
			
			Application.DoEvents();
		}


		/// <summary>
		/// Acts only when the bar is visible, keeping the 10-pixel height changes paired with
		/// ShowStatus.
		/// </summary>
		public void HideStatus()
		{
			try
			{
				if (pbMain.Visible)
				{
					pbMain.Minimum		= 0;
					pbMain.Visible		= false;
					this.Height			-= 10;
					lblDetail.Text		= "";
				}
				
				Application.DoEvents();
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Advances the bar by one, stopping at Maximum, and can refresh the estimate text.
		/// </summary>
		public void StepStatus()
		{
			try
			{
				if (pbMain.Value < pbMain.Maximum)
				{
					pbMain.Value += 1;
				}

				if (ShowEstimatedTimeLeft)
				{
					long	CurrentTick;
					long	ThisStepLen;
					long	MiddleStepLen;
					long	TotalTime;
					long	DoneTime;
					long	MillisecondsLeft;
					long	MinutesLeft;

					if (EstimatedLastTick == 0)
						EstimatedLastTick = System.DateTime.Now.Ticks;
					else
					{
						CurrentTick			= System.DateTime.Now.Ticks;
						// Ticks divided by 10000 give whole milliseconds, truncated.
						ThisStepLen			= (CurrentTick - EstimatedLastTick)/10000;
						EstimatedLastTick	= CurrentTick;

						if (LastStepLen == 0)
							LastStepLen = ThisStepLen;

						// Averages this step with the first timed step, not with the previous one.
						MiddleStepLen		= (ThisStepLen + LastStepLen)/2;

						TotalTime			= MiddleStepLen*pbMain.Maximum;
						DoneTime			= MiddleStepLen*pbMain.Value;

						// (TotalTime - DoneTime) is the remaining milliseconds, and dividing by
						// 1000 turns it into seconds despite the variable name. Example: steps of
						// 3000 ms and 1000 ms average 2000; with Maximum 100 and Value 40, that
						// gives 60 × 2000 = 120000 ms, 120 seconds and 2 minutes.
						MillisecondsLeft	= (TotalTime-DoneTime)/1000 ;
						MinutesLeft			= MillisecondsLeft/60;

						// After the first estimate the minutes shown can only stay the same or
						// fall.
						if (MinutesLeft > LastMinutesLeft && LastMinutesLeft != -1)
							MinutesLeft = LastMinutesLeft;

						LastMinutesLeft		= MinutesLeft;

						// Zero whole minutes shows the less-than-a-minute text; otherwise
						// MinutesLeft + 1 is shown, so the 2 in the example above appears as 3.
						if (MinutesLeft == 0)
							lblDetail.Text = ResourceUtils.GetString("PROGRESSFORM_TIMEREMAININGLESSTHANAMINUTE");
						else
							lblDetail.Text = ResourceUtils.GetString("PROGRESSFORM_TIMEREMAININGMINUTES", Convert.ToString(MinutesLeft+1));
					}
				}

				Application.DoEvents();
			}			
			catch
			{
			}
		}
		
        /// <summary>
        /// A value outside Minimum..Maximum throws; the empty catch swallows it and DoEvents is
        /// skipped for that call.
        /// </summary>
        public void UpdateStatus(int progress)
        {
            try
            {
                pbMain.Value = progress;
                Application.DoEvents();
            }			
            catch
            {
            }
        }
		
		/// <summary>
		/// Replaces the main message line. Errors are swallowed and DoEvents is skipped, as in the
		/// other update methods.
		/// </summary>
		public void UpdateMessage(string message)
		{
			try
			{
				lblProgress.Text = message;
				Application.DoEvents();
			}			
			catch
			{
			}
		}
		
		/// <summary>
		/// Writes lblDetail directly, and a running time estimate will overwrite it on the next
		/// StepStatus.
		/// </summary>
		public void UpdateDetailMessage(string message)
		{
			try
			{
				lblDetail.Text = message;
				Application.DoEvents();
			}			
			catch
			{
			}
		}
		
		/// <summary>
		/// Clears CurrentlyVisible even if it points at another form. If the user control has no
		/// containing form, FindForm returns null; the resulting exception is swallowed and Close
		/// still runs because it sits outside the try.
		/// </summary>
		public void CloseIt() 
		{
			try
			{
				ProgressFormEx.CurrentlyVisible = null;
				
				if (this.ParentControl is System.Windows.Forms.UserControl)
				{
						((System.Windows.Forms.UserControl)ParentControl).FindForm().BringToFront();
				}
				else if (this.ParentControl is System.Windows.Forms.Form)
				{
						((System.Windows.Forms.Form)ParentControl).BringToFront();
				}
			}			
			catch
			{
			}
			
			this.Close();
		}


		/// <summary>
		/// Only sets the flag; the form stays open until the caller reacts and calls CloseIt.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Cancel = true;
			}
			catch
			{
			}
		}

		#region Windows Form Designer generated code
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProgressFormEx));
			this.panelDesc = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.lblDetail = new System.Windows.Forms.Label();
			this.pbMain = new System.Windows.Forms.ProgressBar();
			this.lblProgress = new System.Windows.Forms.Label();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panelDesc.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.panelBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelDesc
			// 
			this.panelDesc.BackColor = System.Drawing.Color.White;
			this.panelDesc.Controls.AddRange(new System.Windows.Forms.Control[] {
																																						this.lblTitle,
																																						this.pictureBox1,
																																						this.panelCaption_Sep1,
																																						this.panelCaption_sep2});
			this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDesc.Location = new System.Drawing.Point(0, 0);
			this.panelDesc.Name = "panelDesc";
			this.panelDesc.Size = new System.Drawing.Size(394, 36);
			this.panelDesc.TabIndex = 4;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(362, 34);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "PROGRESSFORM_CAPTION";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 34);
			this.pictureBox1.TabIndex = 8;
			this.pictureBox1.TabStop = false;
			// 
			// panelCaption_Sep1
			// 
			this.panelCaption_Sep1.BackColor = System.Drawing.Color.DarkGray;
			this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 34);
			this.panelCaption_Sep1.Name = "panelCaption_Sep1";
			this.panelCaption_Sep1.Size = new System.Drawing.Size(394, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_sep2
			// 
			this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep2.Location = new System.Drawing.Point(0, 35);
			this.panelCaption_sep2.Name = "panelCaption_sep2";
			this.panelCaption_sep2.Size = new System.Drawing.Size(394, 1);
			this.panelCaption_sep2.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.AddRange(new System.Windows.Forms.Control[] {
																																							this.lblDetail,
																																							this.pbMain,
																																							this.lblProgress,
																																							this.panelBottom});
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Bottom = 15;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 36);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(394, 119);
			this.panelClient.TabIndex = 5;
			// 
			// lblDetail
			// 
			this.lblDetail.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDetail.Location = new System.Drawing.Point(10, 40);
			this.lblDetail.Name = "lblDetail";
			this.lblDetail.Size = new System.Drawing.Size(374, 20);
			this.lblDetail.TabIndex = 6;
			this.lblDetail.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// pbMain
			// 
			this.pbMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.pbMain.Location = new System.Drawing.Point(10, 28);
			this.pbMain.Name = "pbMain";
			this.pbMain.Size = new System.Drawing.Size(374, 12);
			this.pbMain.TabIndex = 5;
			// 
			// lblProgress
			// 
			this.lblProgress.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblProgress.Location = new System.Drawing.Point(10, 10);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new System.Drawing.Size(374, 18);
			this.lblProgress.TabIndex = 4;
			this.lblProgress.Text = "Reading user list...";
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
																																							 this.btnCancel});
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(10, 82);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(374, 22);
			this.panelBottom.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(282, 0);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 22);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "BTN_CANCEL";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// ProgressFormEx
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(394, 155);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																	this.panelClient,
																																	this.panelDesc});
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressFormEx";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "PROGRESSFORM_CAPTION";
			this.TopMost = true;
			this.panelDesc.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelBottom.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
