/*
 * Shows the first of two wizard steps for a schedule, which holds a weekly quarter-hour grid and
 * an optional date condition. Init copies values from the inherited ItemDataList into the
 * controls, and ValidateData copies them back and requires at least one of the two schedule kinds.
 * In properties mode, LoadPropertyData reads one PP4_SCHEDULES record by SCH_ID into ItemDataList,
 * and SavePropertyData writes ItemDataList back into the record found by PKID. The week grid is
 * stored in 96 fields, one per quarter hour. Each holds seven '0'/'1' characters, one per day
 * index 0 to 6, and both methods build the field names the same way.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.UI;
using System.Reflection;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Wizard step control; every value it edits passes through ItemDataList under keys such as
	/// USE_WEEK_SCHEDULE, WEEK_SCHEDULE and DATE_SCHEDULE_TYPE.
	/// </summary>
	public class ucStep1 : BaseUCWizard
	{
		/// <summary>
		/// Hidden picture box; Init passes its image out as the wizard caption image.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;

		private System.Windows.Forms.Label lblDateIs;
		private System.Windows.Forms.Label lblAnd;
		private System.Windows.Forms.CheckBox chkIgonreYear;
		/// <summary>
		/// Lower (or only) date bound; datetime2 is the upper bound and is enabled only for the two
		/// range operators.
		/// </summary>
		private System.Windows.Forms.DateTimePicker datetime1;
		private System.Windows.Forms.DateTimePicker datetime2;
		private System.Windows.Forms.CheckBox chkWeek;
		private System.Windows.Forms.Panel panelDateTime;
		private System.Windows.Forms.CheckBox chkDate;
		private System.Windows.Forms.Panel panelWeek;
		private System.Windows.Forms.Panel panelWeekLeft;
		private System.Windows.Forms.Panel panelDateTimeParent;
		private System.Windows.Forms.Panel panelDateSep2;
		private System.Windows.Forms.Panel panelDateSep1;
		private System.Windows.Forms.Panel panelDateLeft;
		/// <summary>
		/// Its selected index is stored as DATE_SCHEDULE_TYPE in ItemDataList and as DATE_OP in the
		/// table: 0 equals, 1 is after, 2 is before, 3 is between, 4 is not between.
		/// </summary>
		private System.Windows.Forms.ComboBox comboDateIs;
		/// <summary>
		/// Weekly grid editor whose Week and Interval values round-trip through ItemDataList and
		/// the WK fields.
		/// </summary>
		private QuariTo.PolicyPatrol.UI.DateTimePickerWF dateTimePickerWF;
		private System.Windows.Forms.Label lblDesc;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ucStep1()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Restores the saved control size; Dispose saves it again with SaveControlSize.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				lblDesc.Text = ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP1_LBLDESC");
				chkWeek.Text = ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP1_CHKWEEK");
				chkDate.Text = ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP1_CHKDATE");
				lblDateIs.Text = ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP1_LBLDATEIS");
				// Replaces the five designer items in place by index, so the order must stay
				// aligned with the stored DATE_SCHEDULE_TYPE values and the index test in
				// comboDateIs_SelectedIndexChanged.
				comboDateIs.Items[0] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_EQUALS");
				comboDateIs.Items[1] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISAFTER");
				comboDateIs.Items[2] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISBEFORE");
				comboDateIs.Items[3] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISBETWEEN");
				comboDateIs.Items[4] = ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISNOTBETWEEN");
				lblAnd.Text = ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP1_LBLAND");
				// This custom format applies only while Ignore year is checked;
				// chkIgonreYear_CheckedChanged switches between it and the short format.
				datetime1.CustomFormat = ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP1_IGONREYEARDATEFORMAT");
				datetime2.CustomFormat = ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP1_IGONREYEARDATEFORMAT");
				chkIgonreYear.Text = ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP1_CHKIGONREYEAR");
			}
			catch ( Exception ex )
			{
				frmException frm = new frmException( ex );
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
				if ( disposing )
				{
					// Saves the size while the control still exists, before the components are
					// released.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch ( Exception ex )
			{
				frmException frm = new frmException( ex, this.Folder.Component );
				frm.ShowDialog();
			}
		}

		#region Implementation for BaseUCWizard

		#region Implementation for abstract methods

		/// <summary>
		/// Initializes step. The method is invoked when this step is 
		/// set to active.
		/// </summary>
		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// Fixed as step 1 of 2; the two numbers fill the placeholders of the form caption
			// resource.
			StepIndex = 1;
			StepCount = 2;
			FormCaption = ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_CAPTION", new string[]{StepIndex.ToString(), StepCount.ToString()});
			WizardCaption = ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP1_CAPTION");
			CaptionImage = this.picCaption.Image;

			// Back is disabled because this is the first step.
			EnableBack = false;
			EnableNext = true;

			try
			{
				// Load the data
				chkWeek.Checked = this.ItemDataList.GetItemValueBool("USE_WEEK_SCHEDULE", false );
				// The grid is loaded only when the week schedule is on and a stored week exists.
				// Otherwise the picker keeps the designer's Disabled interval. Setting Checked
				// raises chkWeek_CheckedChanged, which enables the picker.
				if ( chkWeek.Checked && this.ItemDataList.ValueExists("WEEK_SCHEDULE") )
				{
					dateTimePickerWF.Interval = (DateTimePickerWF.ScheduleInterval)this.ItemDataList.GetItemValue("WEEK_SCHEDULE_INTERVAL");
					dateTimePickerWF.Week = (DateTimePickerWF.ScheduleWeek)this.ItemDataList.GetItemValue("WEEK_SCHEDULE");
				}
				// Setting Checked raises chkDate_CheckedChanged, which enables the whole date row.
				chkDate.Checked = this.ItemDataList.GetItemValueBool("USE_DATE_SCHEDULE", false );
				// Setting SelectedIndex raises comboDateIs_SelectedIndexChanged. A stored value
				// outside -1..4 makes the setter throw, and the catch below then skips the
				// remaining fields.
				this.comboDateIs.SelectedIndex = this.ItemDataList.GetItemValueInt( "DATE_SCHEDULE_TYPE", 0 );
				// DateTime.Now is the fallback when no date is stored; DateTimePicker.Value throws
				// for a value outside the picker's MinDate..MaxDate.
				this.datetime1.Value = (DateTime)this.ItemDataList.GetItemValue( "DATE_SCHEDULE_1", DateTime.Now );
				this.datetime2.Value = (DateTime)this.ItemDataList.GetItemValue( "DATE_SCHEDULE_2", DateTime.Now );
				this.chkIgonreYear.Checked = this.ItemDataList.GetItemValueBool("DATE_SCHEDULE_IGNORE_YEAR", false );
				// In properties mode the caption panel is hidden, leaving only the editing panels.
				if ( this.PropertiesMode )
					this.panelCaption.Visible = false;

			}
			catch ( Exception ex )
			{
				frmException frm = new frmException( ex, this.Folder.Component );
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Validates the information on this step. If data is not correctly
		/// entered it should show a message to the user and return false to
		/// indicate that the wizard should stay on this step.
		/// </summary>
		public override bool ValidateData(  bool ShowMessages )
		{
			try
			{
				// update the data
				this.ItemDataList.UpdateItem( "USE_WEEK_SCHEDULE", chkWeek.Checked );
				this.ItemDataList.UpdateItem( "WEEK_SCHEDULE", dateTimePickerWF.Week );
				this.ItemDataList.UpdateItem( "WEEK_SCHEDULE_INTERVAL", dateTimePickerWF.Interval );
				
				this.ItemDataList.UpdateItem( "USE_DATE_SCHEDULE", chkDate.Checked );
				this.ItemDataList.UpdateItem( "DATE_SCHEDULE_TYPE", comboDateIs.SelectedIndex );
				this.ItemDataList.UpdateItem( "DATE_SCHEDULE_1", datetime1.Value );
				this.ItemDataList.UpdateItem( "DATE_SCHEDULE_2", datetime2.Value );
				this.ItemDataList.UpdateItem( "DATE_SCHEDULE_IGNORE_YEAR", this.chkIgonreYear.Checked );

				// validate
				if ( !chkWeek.Checked && !chkDate.Checked )
				{
					if ( ShowMessages )
						MessageBox.Show( this, ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP1_VALIDATION_NOSCHEDULESELECTED"), 
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
							MessageBoxButtons.OK, MessageBoxIcon.Information );
					// False keeps the wizard on this step; with ShowMessages false the rejection
					// is silent.
					return false;
				}
			}
			catch ( Exception ex )
			{
				frmException frm = new frmException( ex,this.Folder.Component );
				frm.ShowDialog();
			}

			// Also reached after an exception has been shown, so the step then counts as valid.
			return true;
		}

		/// <summary>
		/// Gets the next step.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// Builds a new second step on each call.
				return new ucStep2();
			}
			catch ( Exception ex )
			{
				frmException frm = new frmException( ex,this.Folder.Component );
				frm.ShowDialog();
			}
			// Returned only when creating ucStep2 throws.
			return null;
		}

		/// <summary>
		/// Loads the property's data.
		/// </summary>
		public override bool LoadPropertyData( string ItemIdentifier )
		{
			try
			{
				// create a progress form that will display while loading
				ProgressFormEx frm = new ProgressFormEx( ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false );

				// local fields to hold the data
				string tName = "";
				string tDescription = "";
				string tCDate = "";
				string tCUser = "";
				string tLMDate = "";
				string tLMUser = "";
				bool tUseWeekSchedule = false;
				int tWeekSet = 0;
				bool tUseDateSchedule = false;
				bool tIgnoreYear = false;
				int tDateOP = 0;
				DateTime tDate1 = DateTime.Now;
				DateTime tDate2 = DateTime.Now;
				DateTimePickerWF.ScheduleWeek tWeek = new DateTimePickerWF.ScheduleWeek();

				// open the database
				CodeBase.Data4 db = new CodeBase.Data4( this.Folder.Component.Computer.Codebase, "PP4_SCHEDULES" );
				// Opening the table reports failure through the shared Codebase errorCode, not
				// through an exception.
				if ( this.Folder.Component.Computer.Codebase.errorCode != 0 )
				{
					frmDataError frmData = new frmDataError( this.Folder.Component.Computer.Codebase );
					frmData.ShowDialog();
					frmData.Dispose();
					return false;
				}
				// field pointers
				CodeBase.Field4 fldID = new CodeBase.Field4( db, "SCH_ID" );
				CodeBase.Field4 fldName = new CodeBase.Field4( db, "NAME" );
				CodeBase.Field4 fldDesc = new CodeBase.Field4( db, "DESC" );
				CodeBase.Field4 fldUseWeek = new CodeBase.Field4( db, "USE_WEEK" );
				CodeBase.Field4 fldWeekDisp = new CodeBase.Field4( db, "WEEK_DISP" );
				CodeBase.Field4 fldUseDate = new CodeBase.Field4( db, "USE_DATE" );
				CodeBase.Field4 fldIgnoreYr = new CodeBase.Field4( db, "IGNORE_YR" );
				CodeBase.Field4 fldDateOP = new CodeBase.Field4( db, "DATE_OP" );
				CodeBase.Field4 fldDate1 = new CodeBase.Field4( db, "DATE_1" );
				CodeBase.Field4 fldDate2 = new CodeBase.Field4( db, "DATE_2" );
				CodeBase.Field4 fldCDate = new CodeBase.Field4( db, "C_DATE" );
				CodeBase.Field4 fldCUser = new CodeBase.Field4( db, "C_USER" );
				CodeBase.Field4 fldLMDate = new CodeBase.Field4( db, "LM_DATE" );
				CodeBase.Field4 fldLMUser = new CodeBase.Field4( db, "LM_USER" );

				// query the database
				int tID;
				// A non-numeric identifier leaves tID at 0 and queries SCH_ID=0; "12" queries
				// SCH_ID=12.
				int.TryParse( ItemIdentifier, out tID );
				CodeBase.Relate4set rs = new CodeBase.Relate4set( db );
				rs.querySet( "SCH_ID=" + tID.ToString() );
				rs.top();
				// eof() returning 0 means top() found a matching record and made it current.
				if ( rs.eof() == 0 )
				{
					tName = fldName.str();
					tDescription = fldDesc.str();
					tCDate = fldCDate.str();
					tCUser = fldCUser.str();
					tLMDate = fldLMDate.str();
					tLMUser = fldLMUser.str();
					// Flags are stored as integers; only 1 reads as true, and any other value
					// reads as false.
					tUseWeekSchedule = fldUseWeek.getInt() == 1;
					tWeekSet = fldWeekDisp.getInt();
					tUseDateSchedule = fldUseDate.getInt() == 1;
					tIgnoreYear = fldIgnoreYr.getInt() == 1;
					tDateOP = fldDateOP.getInt();
					// SavePropertyData writes these fields as eight-character yyyyMMdd strings.
					tDate1 = MiscUtils.StrDateToDate( fldDate1.str() );
					tDate2 = MiscUtils.StrDateToDate( fldDate2.str() );
					// For hour i, four fields name the start and end of each quarter. For i=9 they
					// are WK09000915, WK09150930, WK09300945 and WK09451000, and for i=23 the last
					// one wraps to WK23450000.
					for ( int i = 0; i < 24; i++ )
					{
						string strField1 = "WK" + i.ToString("00") + "00" + i.ToString("00") + "15";
						string str1 = null;
						string strField2 = "WK" + i.ToString("00") + "15" + i.ToString("00") + "30";
						string str2 = null;
						string strField3 = "WK" + i.ToString("00") + "30" + i.ToString("00") + "45";
						string str3 = null;
						string strField4 = "WK" + i.ToString("00") + "45" + ((i<23) ? i+1 : 0).ToString("00") + "00";
						string str4 = null;

						CodeBase.Field4 fld1 = new CodeBase.Field4( db, strField1 );
						CodeBase.Field4 fld2 = new CodeBase.Field4( db, strField2 );
						CodeBase.Field4 fld3 = new CodeBase.Field4( db, strField3 );
						CodeBase.Field4 fld4 = new CodeBase.Field4( db, strField4 );

						str1 = fld1.str();
						str2 = fld2.str();
						str3 = fld3.str();
						str4 = fld4.str();

						// Character j of each field is day j; a value shorter than seven
						// characters makes Substring throw.
						for ( int j = 0; j < 7; j++ )
						{
							tWeek.Days[j].Hours[i].ZeroToFifteen = (str1.Substring(j,1).Equals("1"));
							tWeek.Days[j].Hours[i].FifteenToThirty = (str2.Substring(j,1).Equals("1"));
							tWeek.Days[j].Hours[i].ThrirtyToFortyFive = (str3.Substring(j,1).Equals("1"));
							tWeek.Days[j].Hours[i].FortyFiveToZero = (str4.Substring(j,1).Equals("1"));
						}
					}
				}
				else
				{
					// The progress form is closed first so it does not sit over the error box.
					frm.CloseIt();
					MessageBox.Show( this, ResourceUtils.GetString( "ALLFORMS_ERR_DB_READING", "Failed to read schedule entry" ), ResourceUtils.GetString( "MSGBOX_ERROR_CAPTION" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
					return false;
				}
				rs.free();
				db.close();
				
				// retrieve it from the database and put it into data list
				this.ItemDataList.UpdateItem( "PKID", System.Convert.ToInt32(ItemIdentifier) );
				this.ItemDataList.UpdateItem( "NAME", tName );
				this.ItemDataList.UpdateItem( "DESC", tDescription );
				this.ItemDataList.UpdateItem( "C_DATE", tCDate );
				this.ItemDataList.UpdateItem( "C_USER", tCUser );
				this.ItemDataList.UpdateItem( "LM_DATE", tLMDate );
				this.ItemDataList.UpdateItem( "LM_USER", tLMUser );
				this.ItemDataList.UpdateItem( "USE_WEEK_SCHEDULE", tUseWeekSchedule );
				this.ItemDataList.UpdateItem( "WEEK_SCHEDULE", tWeek );
				// Stored as a plain int; Init casts it back to ScheduleInterval.
				this.ItemDataList.UpdateItem( "WEEK_SCHEDULE_INTERVAL", tWeekSet );
				this.ItemDataList.UpdateItem( "USE_DATE_SCHEDULE", tUseDateSchedule );
				this.ItemDataList.UpdateItem( "DATE_SCHEDULE_TYPE", tDateOP );
				this.ItemDataList.UpdateItem( "DATE_SCHEDULE_1", tDate1 );
				this.ItemDataList.UpdateItem( "DATE_SCHEDULE_2", tDate2 );
				this.ItemDataList.UpdateItem( "DATE_SCHEDULE_IGNORE_YEAR", tIgnoreYear );

				frm.CloseIt();
			}
			catch ( Exception ex )
			{
				frmException frm = new frmException( ex , this.Folder.Component);
				frm.ShowDialog();
			}
			// Also returned after a caught exception, with ItemDataList possibly only partly
			// updated.
			return true;
		}

		/// <summary>
		/// Saves the property's data.
		/// </summary>
		public override bool SavePropertyData()
		{
			try
			{
				// lets show this form so the user knows things are happening
				ProgressFormEx frm = new ProgressFormEx( this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false );

				// open the database
				CodeBase.Data4 db = new CodeBase.Data4( this.Folder.Component.Computer.Codebase, "PP4_SCHEDULES" );
				if ( this.Folder.Component.Computer.Codebase.errorCode != 0 )
				{
					frmDataError frm2 = new frmDataError( this.Folder.Component.Computer.Codebase );
					frm2.ShowDialog();
					frm2.Dispose();
					return false;
				}
				// field pointers
				CodeBase.Field4 fldID = new CodeBase.Field4( db, "SCH_ID" );
				CodeBase.Field4 fldName = new CodeBase.Field4( db, "NAME" );
				CodeBase.Field4 fldDesc = new CodeBase.Field4( db, "DESC" );
				CodeBase.Field4 fldUseWeek = new CodeBase.Field4( db, "USE_WEEK" );
				CodeBase.Field4 fldWeekDisp = new CodeBase.Field4( db, "WEEK_DISP" );
				CodeBase.Field4 fldUseDate = new CodeBase.Field4( db, "USE_DATE" );
				CodeBase.Field4 fldIgnoreYr = new CodeBase.Field4( db, "IGNORE_YR" );
				CodeBase.Field4 fldDateOP = new CodeBase.Field4( db, "DATE_OP" );
				CodeBase.Field4 fldDate1 = new CodeBase.Field4( db, "DATE_1" );
				CodeBase.Field4 fldDate2 = new CodeBase.Field4( db, "DATE_2" );
				CodeBase.Field4 fldLMDate = new CodeBase.Field4( db, "LM_DATE" );
				CodeBase.Field4 fldLMUser = new CodeBase.Field4( db, "LM_USER" );

				// query the database for the schedule
				CodeBase.Relate4set rs = new CodeBase.Relate4set( db );
				// The record is found again by the PKID that LoadPropertyData stored; a missing
				// key queries SCH_ID=0.
				rs.querySet( "SCH_ID=" + this.ItemDataList.GetItemValueInt( "PKID", 0 ).ToString() );
				rs.top();
				if ( rs.eof() == 0 )
				{
					// The whole table is locked before any field is assigned and unlocked after
					// the last grid field.
					db.lockAll();
					// Among the text fields only DESC is written; NAME and the creation date and
					// user are left as they are.
					fldDesc.assignUnicode( this.ItemDataList.GetItemValueStr( "DESC", "" ) + "\0\0" );
					// The modification time is a 14-digit local timestamp, year first and seconds
					// last.
					fldLMDate.assign( DateTime.Now.ToString("yyyyMMddHHmmss") + "\0" );
					fldLMUser.assignUnicode( this.Folder.Component.Computer.User.Username );
					fldUseWeek.assignInt( this.ItemDataList.GetItemValueBool( "USE_WEEK_SCHEDULE", false ) ? 1 : 0 );
					fldWeekDisp.assignInt( this.ItemDataList.GetItemValueInt( "WEEK_SCHEDULE_INTERVAL", 0 ) );
					fldUseDate.assignInt( this.ItemDataList.GetItemValueBool( "USE_DATE_SCHEDULE", false ) ? 1 : 0 );
					fldIgnoreYr.assignInt( this.ItemDataList.GetItemValueBool( "DATE_SCHEDULE_IGNORE_YEAR", false ) ? 1 : 0 );
					fldDateOP.assignInt( this.ItemDataList.GetItemValueInt( "DATE_SCHEDULE_TYPE", 0 ) );
					DateTime date1 = (DateTime)this.ItemDataList.GetItemValue("DATE_SCHEDULE_1", DateTime.Now );
					DateTime date2 = (DateTime)this.ItemDataList.GetItemValue("DATE_SCHEDULE_2", DateTime.Now );
					// Only year, month and day are stored, so any time of day in the picker value
					// is dropped; the year is stored even when Ignore year is set.
					fldDate1.assign( date1.ToString("yyyyMMdd") + "\0" );
					fldDate2.assign( date2.ToString("yyyyMMdd") + "\0" );

					// This is the reverse of the decoding in LoadPropertyData, with the same field
					// names and the same day order inside each string.
					DateTimePickerWF.ScheduleWeek week = (DateTimePickerWF.ScheduleWeek)this.ItemDataList.GetItemValue("WEEK_SCHEDULE");
					for ( int i = 0; i < 24; i++ )
					{
						string strField1 = "WK" + i.ToString("00") + "00" + i.ToString("00") + "15";
						string str1 = "";
						string strField2 = "WK" + i.ToString("00") + "15" + i.ToString("00") + "30";
						string str2 = "";
						string strField3 = "WK" + i.ToString("00") + "30" + i.ToString("00") + "45";
						string str3 = "";
						string strField4 = "WK" + i.ToString("00") + "45" + ((i<23) ? i+1 : 0).ToString("00") + "00";
						string str4 = "";

						// Builds one character per day; if only days 0 and 6 are selected for a
						// quarter, the string is "1000001".
						for ( int j = 0; j < 7; j++ )
						{
							str1 += week.Days[j].Hours[i].ZeroToFifteen ? "1" : "0";
							str2 += week.Days[j].Hours[i].FifteenToThirty ? "1" : "0";
							str3 += week.Days[j].Hours[i].ThrirtyToFortyFive ? "1" : "0";
							str4 += week.Days[j].Hours[i].FortyFiveToZero ? "1" : "0";
						}

						CodeBase.Field4 fld1 = new CodeBase.Field4( db, strField1 );
						CodeBase.Field4 fld2 = new CodeBase.Field4( db, strField2 );
						CodeBase.Field4 fld3 = new CodeBase.Field4( db, strField3 );
						CodeBase.Field4 fld4 = new CodeBase.Field4( db, strField4 );

						fld1.assign( str1 );
						fld2.assign( str2 );
						fld3.assign( str3 );
						fld4.assign( str4 );
					}

					// Released after all fields of the record have been assigned.
					db.unlock();
				}
				else
				{
					frm.CloseIt();
					MessageBox.Show( this, ResourceUtils.GetString( "ALLFORMS_ERR_DB_WRITING", "Failed to write schedule entry" ), ResourceUtils.GetString( "MSGBOX_ERROR_CAPTION" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
					return false;
				}
				rs.free();
				db.close();

				frm.CloseIt();
			}
			catch ( Exception ex )
			{
				frmException frm = new frmException( ex, this.Folder.Component );
				frm.ShowDialog();
			}
			return true;
		}

		#endregion

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// The checkbox enables or disables every date control at once; their values stay
		/// untouched.
		/// </summary>
		private void chkDate_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.panelDateTime.Enabled = this.chkDate.Checked;
			}
			catch ( Exception ex )
			{
				frmException frm = new frmException( ex, this.Folder.Component );
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// While unchecked the grid cannot be edited, but ValidateData still saves its contents.
		/// </summary>
		private void chkWeek_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.dateTimePickerWF.Enabled = this.chkWeek.Checked;
			}
			catch ( Exception ex )
			{
				frmException frm = new frmException( ex, this.Folder.Component );
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Checked uses the resource-provided custom format, which applies only while this is
		/// checked; unchecked shows the system short date.
		/// </summary>
		private void chkIgonreYear_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if ( this.chkIgonreYear.Checked )
				{
					this.datetime1.Format = DateTimePickerFormat.Custom;
					this.datetime2.Format = DateTimePickerFormat.Custom;
				}
				else
				{
					this.datetime1.Format = DateTimePickerFormat.Short;
					this.datetime2.Format = DateTimePickerFormat.Short;
				}
			}
			catch ( Exception ex )
			{
				frmException frm = new frmException( ex, this.Folder.Component );
				frm.ShowDialog();
			}
		}

		private void comboDateIs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Only indices 3 and 4, between and not between, need a second date; index 2 (is
				// before) disables it again.
				this.lblAnd.Enabled = ( this.comboDateIs.SelectedIndex > 2 );
				this.datetime2.Enabled = ( this.comboDateIs.SelectedIndex > 2 );
			}
			catch ( Exception ex )
			{
				frmException frm = new frmException( ex, this.Folder.Component );
				frm.ShowDialog();
			}
		}
		/// <summary>
		/// Designer-built layout. The docked panels are added in reverse order, so they appear top
		/// to bottom as caption, week and date. The placeholder texts are replaced by resource
		/// strings in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelWeek = new System.Windows.Forms.Panel();
			this.dateTimePickerWF = new QuariTo.PolicyPatrol.UI.DateTimePickerWF();
			this.panelWeekLeft = new System.Windows.Forms.Panel();
			this.chkWeek = new System.Windows.Forms.CheckBox();
			this.panelDateTimeParent = new System.Windows.Forms.Panel();
			this.panelDateTime = new System.Windows.Forms.Panel();
			this.chkIgonreYear = new System.Windows.Forms.CheckBox();
			this.panelDateSep2 = new System.Windows.Forms.Panel();
			this.datetime2 = new System.Windows.Forms.DateTimePicker();
			this.lblAnd = new System.Windows.Forms.Label();
			this.datetime1 = new System.Windows.Forms.DateTimePicker();
			this.panelDateSep1 = new System.Windows.Forms.Panel();
			this.comboDateIs = new System.Windows.Forms.ComboBox();
			this.lblDateIs = new System.Windows.Forms.Label();
			this.panelDateLeft = new System.Windows.Forms.Panel();
			this.chkDate = new System.Windows.Forms.CheckBox();
			this.panelCaption.SuspendLayout();
			this.panelWeek.SuspendLayout();
			this.panelDateTimeParent.SuspendLayout();
			this.panelDateTime.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(404, 8);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 6;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelCaption
			// 
			this.panelCaption.Controls.Add(this.picCaption);
			this.panelCaption.Controls.Add(this.lblDesc);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(588, 32);
			this.panelCaption.TabIndex = 8;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(588, 32);
			this.lblDesc.TabIndex = 8;
			this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
			// 
			// panelWeek
			// 
			this.panelWeek.Controls.Add(this.dateTimePickerWF);
			this.panelWeek.Controls.Add(this.panelWeekLeft);
			this.panelWeek.Controls.Add(this.chkWeek);
			this.panelWeek.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelWeek.Location = new System.Drawing.Point(0, 32);
			this.panelWeek.Name = "panelWeek";
			this.panelWeek.Size = new System.Drawing.Size(588, 216);
			this.panelWeek.TabIndex = 0;
			// 
			// dateTimePickerWF
			// 
			this.dateTimePickerWF.BackColor = System.Drawing.SystemColors.Control;
			this.dateTimePickerWF.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dateTimePickerWF.Enabled = false;
			this.dateTimePickerWF.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dateTimePickerWF.GridBackgroundColor = System.Drawing.SystemColors.Control;
			this.dateTimePickerWF.Interval = QuariTo.PolicyPatrol.UI.DateTimePickerWF.ScheduleInterval.Disabled;
			this.dateTimePickerWF.Location = new System.Drawing.Point(8, 20);
			this.dateTimePickerWF.Name = "dateTimePickerWF";
			this.dateTimePickerWF.SelectedColor1 = System.Drawing.Color.LightSkyBlue;
			this.dateTimePickerWF.SelectedColor2 = System.Drawing.Color.DeepSkyBlue;
			this.dateTimePickerWF.Size = new System.Drawing.Size(580, 196);
			this.dateTimePickerWF.TabIndex = 2;
			this.dateTimePickerWF.UnselectedColor1 = System.Drawing.Color.White;
			this.dateTimePickerWF.UnselectedColor2 = System.Drawing.Color.WhiteSmoke;
			// 
			// panelWeekLeft
			// 
			this.panelWeekLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelWeekLeft.Location = new System.Drawing.Point(0, 20);
			this.panelWeekLeft.Name = "panelWeekLeft";
			this.panelWeekLeft.Size = new System.Drawing.Size(8, 196);
			this.panelWeekLeft.TabIndex = 1;
			// 
			// chkWeek
			// 
			this.chkWeek.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkWeek.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkWeek.Location = new System.Drawing.Point(0, 0);
			this.chkWeek.Name = "chkWeek";
			this.chkWeek.Size = new System.Drawing.Size(588, 20);
			this.chkWeek.TabIndex = 0;
			this.chkWeek.Text = "Specify days of the week";
			this.chkWeek.CheckedChanged += new System.EventHandler(this.chkWeek_CheckedChanged);
			// 
			// panelDateTimeParent
			// 
			this.panelDateTimeParent.Controls.Add(this.panelDateTime);
			this.panelDateTimeParent.Controls.Add(this.panelDateLeft);
			this.panelDateTimeParent.Controls.Add(this.chkDate);
			this.panelDateTimeParent.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDateTimeParent.Location = new System.Drawing.Point(0, 248);
			this.panelDateTimeParent.Name = "panelDateTimeParent";
			this.panelDateTimeParent.Size = new System.Drawing.Size(588, 48);
			this.panelDateTimeParent.TabIndex = 10;
			// 
			// panelDateTime
			// 
			this.panelDateTime.Controls.Add(this.chkIgonreYear);
			this.panelDateTime.Controls.Add(this.panelDateSep2);
			this.panelDateTime.Controls.Add(this.datetime2);
			this.panelDateTime.Controls.Add(this.lblAnd);
			this.panelDateTime.Controls.Add(this.datetime1);
			this.panelDateTime.Controls.Add(this.panelDateSep1);
			this.panelDateTime.Controls.Add(this.comboDateIs);
			this.panelDateTime.Controls.Add(this.lblDateIs);
			this.panelDateTime.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDateTime.Enabled = false;
			this.panelDateTime.Location = new System.Drawing.Point(8, 20);
			this.panelDateTime.Name = "panelDateTime";
			this.panelDateTime.Size = new System.Drawing.Size(580, 21);
			this.panelDateTime.TabIndex = 2;
			// 
			// chkIgonreYear
			// 
			this.chkIgonreYear.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkIgonreYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkIgonreYear.Location = new System.Drawing.Point(452, 0);
			this.chkIgonreYear.Name = "chkIgonreYear";
			this.chkIgonreYear.Size = new System.Drawing.Size(108, 21);
			this.chkIgonreYear.TabIndex = 7;
			this.chkIgonreYear.Text = "Ignore year";
			this.chkIgonreYear.CheckedChanged += new System.EventHandler(this.chkIgonreYear_CheckedChanged);
			// 
			// panelDateSep2
			// 
			this.panelDateSep2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelDateSep2.Location = new System.Drawing.Point(444, 0);
			this.panelDateSep2.Name = "panelDateSep2";
			this.panelDateSep2.Size = new System.Drawing.Size(8, 21);
			this.panelDateSep2.TabIndex = 6;
			// 
			// datetime2
			// 
			this.datetime2.CustomFormat = "dd/MM";
			this.datetime2.Dock = System.Windows.Forms.DockStyle.Left;
			this.datetime2.Enabled = false;
			this.datetime2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.datetime2.Location = new System.Drawing.Point(340, 0);
			this.datetime2.Name = "datetime2";
			this.datetime2.Size = new System.Drawing.Size(104, 21);
			this.datetime2.TabIndex = 5;
			// 
			// lblAnd
			// 
			this.lblAnd.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblAnd.Enabled = false;
			this.lblAnd.Location = new System.Drawing.Point(296, 0);
			this.lblAnd.Name = "lblAnd";
			this.lblAnd.Size = new System.Drawing.Size(44, 21);
			this.lblAnd.TabIndex = 4;
			this.lblAnd.Text = "and";
			this.lblAnd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// datetime1
			// 
			this.datetime1.CustomFormat = "dd/MM";
			this.datetime1.Dock = System.Windows.Forms.DockStyle.Left;
			this.datetime1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.datetime1.Location = new System.Drawing.Point(192, 0);
			this.datetime1.Name = "datetime1";
			this.datetime1.Size = new System.Drawing.Size(104, 21);
			this.datetime1.TabIndex = 3;
			// 
			// panelDateSep1
			// 
			this.panelDateSep1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelDateSep1.Location = new System.Drawing.Point(188, 0);
			this.panelDateSep1.Name = "panelDateSep1";
			this.panelDateSep1.Size = new System.Drawing.Size(4, 21);
			this.panelDateSep1.TabIndex = 2;
			// 
			// comboDateIs
			// 
			this.comboDateIs.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboDateIs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboDateIs.Items.AddRange(new object[] {
															 "equals",
															 "is after",
															 "is before",
															 "is between",
															 "is not between"});
			this.comboDateIs.Location = new System.Drawing.Point(60, 0);
			this.comboDateIs.Name = "comboDateIs";
			this.comboDateIs.Size = new System.Drawing.Size(128, 21);
			this.comboDateIs.TabIndex = 1;
			this.comboDateIs.SelectedIndexChanged += new System.EventHandler(this.comboDateIs_SelectedIndexChanged);
			// 
			// lblDateIs
			// 
			this.lblDateIs.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblDateIs.Location = new System.Drawing.Point(0, 0);
			this.lblDateIs.Name = "lblDateIs";
			this.lblDateIs.Size = new System.Drawing.Size(60, 21);
			this.lblDateIs.TabIndex = 0;
			this.lblDateIs.Text = "Date is";
			this.lblDateIs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelDateLeft
			// 
			this.panelDateLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelDateLeft.Location = new System.Drawing.Point(0, 20);
			this.panelDateLeft.Name = "panelDateLeft";
			this.panelDateLeft.Size = new System.Drawing.Size(8, 28);
			this.panelDateLeft.TabIndex = 1;
			// 
			// chkDate
			// 
			this.chkDate.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkDate.Location = new System.Drawing.Point(0, 0);
			this.chkDate.Name = "chkDate";
			this.chkDate.Size = new System.Drawing.Size(588, 20);
			this.chkDate.TabIndex = 0;
			this.chkDate.Text = "Specify date (range):";
			this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
			// 
			// ucStep1
			// 
			this.Controls.Add(this.panelDateTimeParent);
			this.Controls.Add(this.panelWeek);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep1";
			this.Size = new System.Drawing.Size(588, 308);
			this.panelCaption.ResumeLayout(false);
			this.panelWeek.ResumeLayout(false);
			this.panelDateTimeParent.ResumeLayout(false);
			this.panelDateTime.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
