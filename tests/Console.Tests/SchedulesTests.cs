/*
 * Drives the schedules component through the console's own UI handlers. Pad connects past the
 * licence gate, selects the schedules folder in the main tree and returns the taskpad list, whose
 * New, Properties and Delete click handlers are then called by reflection. Each form those
 * handlers open goes to the env.Answer callback, which WeekWizard and Fill script control by
 * control. Results are checked both in the PP4_SCHEDULES table through Value and in the taskpad's
 * ListView. The rule wizard's schedule step is hosted in its own frmWizard to show that it lists
 * and adds to the same schedules, and one test covers the week picker's grid on its own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using Xceed.SmartUI.Controls.TreeView;
using QuariTo.PolicyPatrol.UI;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>Schedules (028, PP4_Schedules.DLL) from behind the licence gate: the taskpad's New (wizard), Properties
	/// and Delete, and the rule wizard's schedule step (027 ucStep7), which lists and makes schedules through it.</summary>
	public class SchedulesTests
	{
		private static ucBaseTasklist Pad(TestEnv env, out PP_Computer computer)
		{
			computer = env.ConnectBehindGate();
			PP_Component component = env.Plugin(computer, "PP4_Schedules.DLL");
			((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = component.ParentFolder.FolderNode;
			// Application.DoEvents processes pending messages after the tree selection, so the
			// schedules taskpad is in place before its private list field is read.
			Application.DoEvents();
			return (ucBaseTasklist)TestEnv.Field(env.Pad, "list");
		}

		private static ListView List(ucBaseTasklist pad) { return (ListView)TestEnv.Field(pad, "listItems"); }

		/// <summary>Sets controls by name (text, check box "1"/"0", combo index) on the open wizard step or property
		/// pages, then Next / OK.</summary>
		private static bool Fill(Form f, params string[] pairs)
		{
			// Names and values alternate in pairs. Find searches nested controls, so a name that
			// is absent from the current page matches nothing and its pair is skipped; this lets
			// one pair list serve every wizard page.
			for (int i = 0; i < pairs.Length; i += 2)
				foreach (Control c in f.Controls.Find(pairs[i], true))
					if (c is CheckBox) ((CheckBox)c).Checked = pairs[i + 1] == "1";
					else if (c is ComboBox) ((ComboBox)c).SelectedIndex = int.Parse(pairs[i + 1]);
					else c.Text = pairs[i + 1];
			return TestEnv.Click(f, f is frmWizard ? "btnNext" : "btnOK");
		}

		/// <summary>Week on, interval Hour, a click on the day's row label (the picker's own handler).</summary>
		private static void Week(Control step, int day)
		{
			((CheckBox)step.Controls.Find("chkWeek", true)[0]).Checked = true;
			// The picker and its interval combo are private and are reached through TestEnv.Field.
			// Index 0 sets the hourly grid before the row label is clicked.
			DateTimePickerWF picker = (DateTimePickerWF)step.Controls.Find("dateTimePickerWF", true)[0];
			((ComboBox)TestEnv.Field(picker, "comboInterval")).SelectedIndex = 0;
			// Label_R plus the day names the row label. Day 1 gives Label_R1, the second row,
			// which the later checks see as position 1 of the stored "0100000".
			TestEnv.Call(picker, "GridRowLabel_Click", ((Panel)TestEnv.Field(picker, "panelClient")).Controls["Label_R" + day], EventArgs.Empty);
		}

		/// <summary>Answers the schedule wizard: page 1 is first left empty (refused), then Tuesday is set; page 2
		/// is first left without a name (refused), then named.</summary>
		private static Func<Form, bool> WeekWizard(TestEnv env, string name)
		{
			// The callback runs for each form the flow shows, answers only frmWizard, and returns
			// false for every other form.
			return f =>
			{
				if (!(f is frmWizard)) return false;
				// The wizard hosts its current page as the first control of panelUCClient.
				Control step = ((frmWizard)f).panelUCClient.Controls[0];
				// On the first pass over page 1 no days are set, so Next is refused with "Select
				// the days of the week". Once that message has been seen, the next pass sets
				// Tuesday. The picker check keeps this step to page 1.
				if (step.Controls.Find("dateTimePickerWF", true).Length > 0 && env.SawDialog("Select the days of the week"))
					Week(step, 1);
				// Likewise the name stays empty until "Enter a name." has appeared, so page 2 is
				// refused once before it is named. txtName and txtDesc are ignored on pages that
				// lack them.
				return Fill(f, "txtName", env.SawDialog("Enter a name.") ? name : "", "txtDesc", "Tuesdays");
			};
		}

		private static string Value(PP_Computer c, string name, string field)
		{
			// Reads one column of the row whose NAME equals name; Trim removes surrounding spaces
			// so the value compares with a plain string.
			return DataUtils.GetTableValue(c.Codebase, "PP4_SCHEDULES", "NAME='" + name + "'", field).Trim();
		}

		[Fact]
		public void ScheduleWizardRefusesEmptyPagesThenStoresWeekAndDateSchedules()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer c;
				ucBaseTasklist pad = Pad(env, out c);
				env.Answer = WeekWizard(env, "Office hours");
				TestEnv.Call(pad, "btnNew_Click", null, null);
				// The second wizard fills the date page in one pass: date use on, comparison index
				// 3, year ignored, and a name, with no days of the week ticked.
				env.Answer = f => f is frmWizard && Fill(f, "chkDate", "1", "comboDateIs", "3", "chkIgonreYear", "1", "txtName", "Holidays");
				TestEnv.Call(pad, "btnNew_Click", null, null);
				Assert.Equal(new[] { "Office hours", "Holidays" }, TestEnv.Rows("PP4_SCHEDULES", "NAME"));
				Assert.Equal("Tuesdays", Value(c, "Office hours", "DESC"));
				Assert.Equal("1", Value(c, "Office hours", "USE_WEEK"));
				Assert.Equal("1", Value(c, "Office hours", "WEEK_DISP"));
				// Tuesday, set through the row label, shows in both the earliest and the latest
				// slot column checked: a seven-character day string with only position 1 set.
				Assert.Equal("0100000", Value(c, "Office hours", "WK09000915"));
				Assert.Equal("0100000", Value(c, "Office hours", "WK23450000"));
				Assert.Equal("0", Value(c, "Holidays", "USE_WEEK"));
				Assert.Equal("1", Value(c, "Holidays", "USE_DATE"));
				Assert.Equal("3", Value(c, "Holidays", "DATE_OP"));
				Assert.Equal("1", Value(c, "Holidays", "IGNORE_YR"));
				// No date is typed, so DATE_1 holds the day the test runs, formatted as yyyyMMdd.
				Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), Value(c, "Holidays", "DATE_1"));
				// Without chkWeek, the week columns stay all zero.
				Assert.Equal("0000000", Value(c, "Holidays", "WK09000915"));
				Assert.Equal(2, List(pad).Items.Count);
				// Column 1 of the taskpad list shows the description.
				Assert.Equal("Tuesdays", List(pad).Items[0].SubItems[1].Text);
				env.Main.Dispose();
			}
		}

		/// <summary>Properties show the stored week again, keep the name and save the description and a date.</summary>
		[Fact]
		public void SchedulePropertiesKeepTheWeekAndSaveDescriptionAndDate()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer c;
				ucBaseTasklist pad = Pad(env, out c);
				env.Answer = WeekWizard(env, "Office hours");
				TestEnv.Call(pad, "btnNew_Click", null, null);
				List(pad).Items[0].Selected = true;
				DateTimePickerWF.ScheduleWeek shown = null;
				env.Answer = f =>
				{
					if (!(f is frmProperties)) return false;
					// The picker's Week is captured as the page opens, before Fill changes
					// anything, so it reflects what was loaded from the table.
					shown = ((DateTimePickerWF)f.Controls.Find("dateTimePickerWF", true)[0]).Week;
					return Fill(f, "txtDesc", "Changed", "chkDate", "1", "comboDateIs", "1");
				};
				TestEnv.Call(pad, "btnProperties_Click", null, null);
				// Days[1] is the row set by Week(step, 1). Its first and last quarter-hours are
				// both on, while hour 9's first quarter on days 0 and 2 stays off.
				Assert.True(shown.Days[1].Hours[0].ZeroToFifteen && shown.Days[1].Hours[23].FortyFiveToZero);
				Assert.False(shown.Days[0].Hours[9].ZeroToFifteen || shown.Days[2].Hours[9].ZeroToFifteen);
				// Properties rewrites the existing row rather than adding one, and the name is
				// kept.
				Assert.Equal(new[] { "Office hours" }, TestEnv.Rows("PP4_SCHEDULES", "NAME"));
				Assert.Equal("Changed", Value(c, "Office hours", "DESC"));
				Assert.Equal("1", Value(c, "Office hours", "USE_DATE"));
				Assert.Equal("1", Value(c, "Office hours", "DATE_OP"));
				// A slot the dialog never touched still holds Tuesday after the save.
				Assert.Equal("0100000", Value(c, "Office hours", "WK12301245"));
				Assert.Equal("Changed", List(pad).Items[0].SubItems[1].Text);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void ScheduleDeleteRemovesTheConfirmedOneOnly()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer c;
				ucBaseTasklist pad = Pad(env, out c);
				env.Answer = WeekWizard(env, "A");
				TestEnv.Call(pad, "btnNew_Click", null, null);
				env.Answer = WeekWizard(env, "B");
				TestEnv.Call(pad, "btnNew_Click", null, null);
				// Items[0] is A, the first one created. TestEnv.Yes answers the confirmation, so A
				// is deleted and B remains the only row in both the table and the list.
				List(pad).Items[0].Selected = true;
				env.Answer = TestEnv.Yes;
				TestEnv.Call(pad, "btnDel_Click", null, null);
				Assert.Equal(new[] { "B" }, TestEnv.Rows("PP4_SCHEDULES", "NAME"));
				Assert.Equal("B", List(pad).Items[0].Text);
				env.Main.Dispose();
			}
		}

		/// <summary>The rule wizard's schedule step lists the stored schedules; its New runs the schedule wizard of
		/// PP4_Schedules.DLL and the list then holds the new one.</summary>
		[Fact]
		public void RuleWizardScheduleStepListsSchedulesAndItsNewMakesOne()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer c;
				ucBaseTasklist pad = Pad(env, out c);
				env.Answer = WeekWizard(env, "Office hours");
				TestEnv.Call(pad, "btnNew_Click", null, null);
				PP_Component rules = env.Plugin(c, "PP4_Rules.DLL");
				// ucStep7 is created by reflection from the rules plugin's assembly and hosted in
				// a frmWizard of its own. Show rather than ShowDialog keeps the test running while
				// the step is live.
				BaseUCWizard step7 = (BaseUCWizard)Activator.CreateInstance(rules.ComponentAssembly.GetType("QuariTo.PolicyPatrol.Email.Administration.Components.ucStep7"));
				frmWizard w = new frmWizard(step7, rules.ParentFolder, new Size(600, 480), "", true);
				w.Show();
				ComboBox list = (ComboBox)TestEnv.Field(step7, "comboSchedule");
				// The combo starts with the single schedule stored through the taskpad.
				Assert.Single(list.Items);
				Assert.StartsWith("Office hours", list.Items[0].ToString());
				env.Answer = WeekWizard(env, "Weekend");
				// The step's New runs the same schedule wizard, answered by WeekWizard, and the
				// combo then gains the new schedule as its second entry.
				TestEnv.Call(step7, "btnNew_Click", null, null);
				Assert.Equal(2, list.Items.Count);
				Assert.StartsWith("Weekend", list.Items[1].ToString());
				Assert.EndsWith("|2", list.Items[1].ToString());
				Assert.False(env.SawDialog("error"));
				w.Dispose();
				env.Main.Dispose();
			}
		}

		/// <summary>Changing the picker's interval builds its grid anew and releases the old labels.</summary>
		[Fact]
		public void ChangingThePickersIntervalReleasesTheOldGrid()
		{
			using (TestEnv env = new TestEnv())
			using (DateTimePickerWF picker = new DateTimePickerWF())
			{
				// Label_R0 is taken from the hourly grid. Switching to half-hour rebuilds the
				// grid, and the old label has to end up disposed rather than left alive.
				picker.Interval = DateTimePickerWF.ScheduleInterval.FullHour;
				Control day = ((Panel)TestEnv.Field(picker, "panelClient")).Controls["Label_R0"];
				picker.Interval = DateTimePickerWF.ScheduleInterval.HalfHour;
				Assert.True(day.IsDisposed);
			}
		}
	}
}
