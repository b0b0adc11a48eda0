using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using CodeBase;
using QuariTo.PolicyPatrol.UI;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>Schedule page of 028 (PP4_Schedules.DLL has no descriptor of its own): run on the folder of plug-in 002.</summary>
	public class SchedulesTests
	{
		private static BaseUCWizard Page(PP_Folder folder)
		{
			BaseUCWizard page = (BaseUCWizard)Activator.CreateInstance(Assembly.LoadFrom(Path.Combine(TestEnv.Bin, "PP4_Schedules.DLL")).GetType("QuariTo.PolicyPatrol.Email.Administration.Components.ucStep1"));
			page.Folder = folder;
			page.ItemDataList = new PP_ItemDataList();
			page.PropertiesMode = true;
			Assert.True(page.LoadPropertyData("1"));
			string s1, s2; Image img; int i, n; bool b, nx;
			page.Init(out s1, out s2, out img, out i, out n, out b, out nx);
			return page;
		}

		/// <summary>Week on, interval Hour, click the Tuesday row: saved as day masks and shown again on reload.</summary>
		[Fact]
		public void WeekSetOnPickerIsSavedAndLoadedBack()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Folder folder = env.Plugin(env.ConnectBehindGate(), "PP4_AntiVirus.DLL").ParentFolder;
				Code4 cb = folder.Component.Computer.Codebase;
				Field4info f = new Field4info(ref cb);
				Tag4info t = new Tag4info(cb);
				foreach (string s in "SCH_ID N10,NAME W100,DESC W200,USE_WEEK N1,WEEK_DISP N2,USE_DATE N1,IGNORE_YR N1,DATE_OP N2,DATE_1 C8,DATE_2 C8,C_DATE C14,C_USER W100,LM_DATE C14,LM_USER W100".Split(','))
					f.add(s.Split(' ')[0], s.Split(' ')[1][0], int.Parse(s.Split(' ')[1].Substring(1)), 0, 1);
				string[] wk = new string[96];
				for (int q = 0; q < 96; q++)
					f.add(wk[q] = "WK" + (q / 4).ToString("00") + (q % 4 * 15).ToString("00") + ((q + 1) / 4 % 24).ToString("00") + ((q + 1) % 4 * 15).ToString("00"), 'C', 7, 0, 0);
				t.add("TAG_PK", "SCH_ID", "", 0, 0);
				Data4 d = new Data4();
				d.create(ref cb, "PP4_SCHEDULES", ref f, ref t);
				d.appendStart();
				d.blank();
				new Field4(d, "SCH_ID").assignInt(1);
				new Field4(d, "DATE_1").assign("20240305");
				foreach (string w in wk)
					new Field4(d, w).assign("0000000");
				d.append();
				d.close();
				BaseUCWizard page = Page(folder);
				((CheckBox)TestEnv.Field(page, "chkWeek")).Checked = true;
				DateTimePickerWF picker = (DateTimePickerWF)TestEnv.Field(page, "dateTimePickerWF");
				((ComboBox)TestEnv.Field(picker, "comboInterval")).SelectedIndex = 0;
				Panel grid = (Panel)TestEnv.Field(picker, "panelClient");
				TestEnv.Call(picker, "GridRowLabel_Click", grid.Controls["Label_R1"], EventArgs.Empty);
				Assert.True(page.ValidateData(true));
				Assert.True(page.SavePropertyData());
				Assert.Equal("0100000", DataUtils.GetTableValue(cb, "PP4_SCHEDULES", "SCH_ID=1", "WK09451000").Trim());
				Assert.Equal("0100000", DataUtils.GetTableValue(cb, "PP4_SCHEDULES", "SCH_ID=1", "WK23450000").Trim());
				Assert.Equal("1", DataUtils.GetTableValue(cb, "PP4_SCHEDULES", "SCH_ID=1", "WEEK_DISP").Trim());
				Assert.Equal("20240305", DataUtils.GetTableValue(cb, "PP4_SCHEDULES", "SCH_ID=1", "DATE_1").Trim());
				page = Page(folder);
				picker = (DateTimePickerWF)TestEnv.Field(page, "dateTimePickerWF");
				Assert.True(((CheckBox)TestEnv.Field(page, "chkWeek")).Checked);
				Assert.Equal(DateTimePickerWF.ScheduleInterval.FullHour, picker.Interval);
				DateTimePickerWF.ScheduleWeek week = picker.Week;
				Assert.True(week.Days[1].Hours[0].ZeroToFifteen && week.Days[1].Hours[23].FortyFiveToZero);
				Assert.False(week.Days[0].Hours[9].ZeroToFifteen || week.Days[2].Hours[9].ZeroToFifteen);
				env.Main.Dispose();
			}
		}
	}
}
