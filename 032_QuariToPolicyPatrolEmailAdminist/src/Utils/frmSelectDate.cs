/*
 * Shows a month calendar as a small dialog that closes with OK as soon as the user picks a day.
 * Callers set MinDate, MaxDate and SelectedDate before showing it and read SelectedDate
 * afterwards; all three pass straight through to the calendar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;


namespace QuariTo.PolicyPatrol.Email.Administration.Utils {
	/// <summary>
	/// Summary description for frmSelectDate.
	/// </summary>
	public class frmSelectDate : System.Windows.Forms.Form {
		private System.Windows.Forms.MonthCalendar monthCalendar1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSelectDate() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.Text = ResourceUtils.GetString("PP_UICOMPONENTS_FRMSELECTDATE_CAPTION");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing )
				if(components != null)
					components.Dispose();

			base.Dispose( disposing );
		}

		/// <summary>
		/// Only SelectionStart is exposed, because MaxSelectionCount is 1 and that start date is
		/// the whole selection.
		/// </summary>
		public System.DateTime SelectedDate {
			get { return this.monthCalendar1.SelectionStart; }
			set { this.monthCalendar1.SelectionStart = value; }
		}

		public System.DateTime MinDate {
			get { return this.monthCalendar1.MinDate; }
			set { this.monthCalendar1.MinDate = value; }
		}

		public System.DateTime MaxDate {
			get { return this.monthCalendar1.MaxDate; }
			set { this.monthCalendar1.MaxDate = value; }
		}

		private void InitializeComponent() {
			this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
			this.SuspendLayout();
			// 
			// monthCalendar1
			// 
			this.monthCalendar1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.monthCalendar1.Location = new System.Drawing.Point(4, 4);
			this.monthCalendar1.MaxSelectionCount = 1;
			this.monthCalendar1.Name = "monthCalendar1";
			this.monthCalendar1.TabIndex = 0;
			this.monthCalendar1.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateSelected);
			// 
			// frmSelectDate
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(206, 166);
			this.Controls.Add(this.monthCalendar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmSelectDate";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = " ";
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Fires only on an actual pick, so closing the window any other way does not return OK.
		/// </summary>
		private void monthCalendar1_DateSelected(object sender, System.Windows.Forms.DateRangeEventArgs e) {
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
