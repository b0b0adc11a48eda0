/*
 * Second wizard page for a schedule, also used as the description property page. Init fills the
 * name and description from the shared ItemDataList. ValidateData writes them back and, in the
 * wizard only, refuses an empty or already used name. GetNextStep acts as Finish: it reads the
 * week and date values kept in ItemDataList and appends one PP4_SCHEDULES row while holding a lock
 * on the whole table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CodeBase;
using QuariTo.PolicyPatrol.UI;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Schedule wizard page 2 of 2: name and description. Finish appends the PP4_SCHEDULES row with the
	/// week and date settings of page 1; as a property page it shows the description (ucStep1 saves the row).
	/// </summary>
	public class ucStep2 : BaseUCWizard
	{
		private Panel panelCaption;
		private Label lblDesc;
		private PictureBox picCaption;
		private Label lblName;
		private TextBox txtName;
		private Label lblDescription;
		private TextBox txtDesc;

		public ucStep2()
		{
			try
			{
				InitializeComponent();
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				lblDesc.Text = ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP2_LBLDESC");
				lblName.Text = ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP2_LBLNAME");
				lblDescription.Text = ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP2_LBLDESCRIPTION");
			}
			catch (Exception ex)
			{
				new frmException(ex).ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
			base.Dispose(disposing);
		}

		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 2;
			StepCount = 2;
			CaptionImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;
			FormCaption = ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_CAPTION", StepIndex.ToString(), StepCount.ToString());
			WizardCaption = ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP2_CAPTION");
			txtName.Text = ItemDataList.GetItemValueStr("NAME", "");
			txtDesc.Text = ItemDataList.GetItemValueStr("DESC", "");
			// The caption panel and the name are hidden, leaving only the description on the
			// property page. ValidateData skips the name checks in this mode.
			if (PropertiesMode)
			{
				WizardCaption = ResourceUtils.GetString("ALLFORMS_TABDESC");
				panelCaption.Visible = lblName.Visible = txtName.Visible = false;
			}
		}

		public override bool ValidateData(bool ShowMessages)
		{
			// Values are stored before any check, so ItemDataList holds them even when validation
			// then fails.
			ItemDataList.UpdateItem("NAME", txtName.Text.Trim());
			ItemDataList.UpdateItem("DESC", txtDesc.Text);
			if (PropertiesMode)
				return true;
			string error = null;
			// In the wizard, the name must be non-empty after trimming and must not already be
			// present in the NAME column.
			if (txtName.Text.Trim().Length == 0)
				error = ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP2_VALIDATION_EMPTYNAME");
			else if (DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase, "PP4_SCHEDULES", "NAME", txtName.Text.Trim(), true))
				error = ResourceUtils.GetString("PP4_SCHEDULES_WIZARD_STEP2_VALIDATION_ITEMEXISTS", txtName.Text.Trim());
			if (error == null)
				return true;
			if (ShowMessages)
				MessageBox.Show(this, error, ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			// Focus moves to the name box even when messages are suppressed.
			txtName.Focus();
			return false;
		}

		public override BaseUCWizard GetPrevStep()
		{
			// Builds a new page each time instead of reusing an earlier one.
			return new ucStep1();
		}

		/// <summary>Finish: appends the schedule, its quarter-hour columns written as ucStep1.SavePropertyData writes them.</summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				Code4 cb = Folder.Component.Computer.Codebase;
				// A nonzero errorCode means the table did not open; frmDataError reports it and
				// nothing is written.
				Data4 d = new Data4(cb, "PP4_SCHEDULES");
				if (cb.errorCode != 0)
				{
					frmDataError frm = new frmDataError(cb);
					frm.ShowDialog();
					frm.Dispose();
					return null;
				}
				int id = DataUtils.GetNextPKEx(d, "SCH_ID");
				// The whole table stays locked from here until after the append.
				d.lockAll();
				d.appendStart();
				d.blank();
				new Field4(d, "SCH_ID").assignInt(id);
				new Field4(d, "NAME").assignUnicode(ItemDataList.GetItemValueStr("NAME", ""));
				new Field4(d, "DESC").assignUnicode(ItemDataList.GetItemValueStr("DESC", ""));
				new Field4(d, "USE_WEEK").assignInt(ItemDataList.GetItemValueBool("USE_WEEK_SCHEDULE", false) ? 1 : 0);
				new Field4(d, "WEEK_DISP").assignInt(ItemDataList.GetItemValueInt("WEEK_SCHEDULE_INTERVAL", 0));
				new Field4(d, "USE_DATE").assignInt(ItemDataList.GetItemValueBool("USE_DATE_SCHEDULE", false) ? 1 : 0);
				new Field4(d, "IGNORE_YR").assignInt(ItemDataList.GetItemValueBool("DATE_SCHEDULE_IGNORE_YEAR", false) ? 1 : 0);
				new Field4(d, "DATE_OP").assignInt(ItemDataList.GetItemValueInt("DATE_SCHEDULE_TYPE", 0));
				// A missing date defaults to now. Each date is written as eight year-month-day
				// digits followed by "\0".
				new Field4(d, "DATE_1").assign(((DateTime)ItemDataList.GetItemValue("DATE_SCHEDULE_1", DateTime.Now)).ToString("yyyyMMdd") + "\0");
				new Field4(d, "DATE_2").assign(((DateTime)ItemDataList.GetItemValue("DATE_SCHEDULE_2", DateTime.Now)).ToString("yyyyMMdd") + "\0");
				// This read has no default, so WEEK_SCHEDULE must already be in ItemDataList when
				// Finish runs.
				DateTimePickerWF.ScheduleWeek week = (DateTimePickerWF.ScheduleWeek)ItemDataList.GetItemValue("WEEK_SCHEDULE");
				for (int i = 0; i < 24; i++)
				{
					string q1 = "", q2 = "", q3 = "", q4 = "";
					// Each of the four strings gets one character per day, j = 0 to 6, so every
					// column holds a 7-character mask of 0 and 1.
					for (int j = 0; j < 7; j++)
					{
						q1 += week.Days[j].Hours[i].ZeroToFifteen ? "1" : "0";
						q2 += week.Days[j].Hours[i].FifteenToThirty ? "1" : "0";
						q3 += week.Days[j].Hours[i].ThrirtyToFortyFive ? "1" : "0";
						q4 += week.Days[j].Hours[i].FortyFiveToZero ? "1" : "0";
					}
					string h = i.ToString("00");
					new Field4(d, "WK" + h + "00" + h + "15").assign(q1);
					new Field4(d, "WK" + h + "15" + h + "30").assign(q2);
					new Field4(d, "WK" + h + "30" + h + "45").assign(q3);
					// Only the last quarter of an hour crosses into the next hour: hour 9 ends at
					// WK09451000 and hour 23 at WK23450000. These match the names
					// CreateTableStructure generates.
					new Field4(d, "WK" + h + "45" + ((i < 23) ? i + 1 : 0).ToString("00") + "00").assign(q4);
				}
				// On a new row the creation and last-modified fields get the same moment and user;
				// 14 digits plus "\0" fill the C15 field.
				new Field4(d, "C_DATE").assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				new Field4(d, "C_USER").assignUnicode(Folder.Component.Computer.User.Username);
				new Field4(d, "LM_DATE").assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				new Field4(d, "LM_USER").assignUnicode(Folder.Component.Computer.User.Username);
				d.append();
				d.unlock();
				d.close();
			}
			catch (Exception ex)
			{
				// Errors are reported here and the method still falls through to return null, the
				// same result as a successful append.
				new frmException(ex, Folder.Component).ShowDialog();
			}
			return null;
		}

		private void InitializeComponent()
		{
			panelCaption = new Panel();
			lblDesc = new Label();
			picCaption = new PictureBox();
			lblName = new Label();
			txtName = new TextBox();
			lblDescription = new Label();
			txtDesc = new TextBox();
			txtName.Name = "txtName";
			txtDesc.Name = "txtDesc";
			panelCaption.Controls.Add(lblDesc);
			panelCaption.Controls.Add(picCaption);
			panelCaption.Dock = DockStyle.Top;
			panelCaption.Height = 32;
			lblDesc.Dock = DockStyle.Fill;
			picCaption.Visible = false;
			lblName.Dock = lblDescription.Dock = txtName.Dock = DockStyle.Top;
			lblName.Height = lblDescription.Height = 20;
			txtName.MaxLength = 100;
			txtDesc.Dock = DockStyle.Fill;
			txtDesc.Multiline = true;
			txtDesc.MaxLength = 200;
			Controls.Add(txtDesc);
			Controls.Add(lblDescription);
			Controls.Add(txtName);
			Controls.Add(lblName);
			Controls.Add(panelCaption);
			Font = new Font("Tahoma", 8.25F);
			Name = "ucStep2";
			Size = new Size(464, 304);
		}
	}
}
