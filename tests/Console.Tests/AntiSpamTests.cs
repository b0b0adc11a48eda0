/*
 * Tests that drive the anti-spam plug-in's administration screens the way a user would, then check
 * what was stored. Each test connects behind the licence gate and loads PP4_AntiSpam.DLL. It opens
 * one sub-folder's list through List and sets env.Answer to a handler that fills in each wizard,
 * properties or return-value form as it is shown. It then calls the list's button handlers by name
 * through TestEnv.Call and asserts on the CodeBase tables and system parameters. Where the grid
 * must be edited through its own editing control, the tests feed it raw window messages through
 * Click, Type and Send. Each test disposes env.Main before its TestEnv is disposed.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Xceed.Grid;
using Xceed.SmartUI.Controls.TreeView;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>
	/// The anti-spam plug-in (007) from behind the licence gate: its sub-folders' lists, exclusions and spam characteristics.
	/// </summary>
	public class AntiSpamTests
	{
		/// <summary>Shows the list of the plug-in's default sub-folder of the given type (an SPF folder, which new data folders lack, as one of the plug-in's own).</summary>
		private static Control List(TestEnv env, PP_Component component, string type)
		{
			CodeBase.Code4 cb = component.Computer.Codebase;
			// For every type but SPF, the id is the FOLDER_ID of a PP4_FOLDERS row whose TYPE
			// matches the type passed in.
			int id = type == "SPF" ? component.ParentFolder.FolderID : Convert.ToInt32(DataUtils.GetTableValue(cb, "PP4_FOLDERS", "TYPE='" + type + "'", "FOLDER_ID"));
			Node node = new Node();
			node.Tag = new PP_Folder(component, id, component.ParentFolder.FolderID, type, type, "", node);
			// Hanging the node under the plug-in's folder and selecting it in tvMain makes the pad
			// show this folder's list, which is why env.Pad is what the caller gets back as the
			// list control.
			component.ParentFolder.FolderNode.Items.Add(node);
			((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = node;
			return env.Pad;
		}

		[Fact]
		public void BayesianClearEmptiesWordsAndCounters()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_AntiSpam.DLL");
				CodeBase.Code4 cb = component.Computer.Codebase;
				CodeBase.Data4 d = new CodeBase.Data4(cb, "PP4_BAYESIAN");
				// Seeds one word so that the clear has a row to remove; the table is closed before
				// the UI opens it again.
				d.appendStart(0); d.blank(); new CodeBase.Field4(d, "WORD").assign("viagra"); d.append(); d.close();
				// Both counters are set to values other than 0 and the -1 default, so the zeros
				// asserted below can only come from the clear.
				DataUtils.SetSystemParameter(cb, "SYS_BAYESIAN_NOSPAMMESSAGES", 12);
				DataUtils.SetSystemParameter(cb, "SYS_BAYESIAN_ENABLE", 1);
				Control list = List(env, component, "BAYESIAN");
				env.Answer = TestEnv.Yes;
				TestEnv.Call(list, "btnClear_Click", null, null);
				// The table is opened again after the click so the count is read from what the
				// clear stored.
				d = new CodeBase.Data4(cb, "PP4_BAYESIAN");
				Assert.Equal(0, d.recCount()); d.close();
				Assert.Equal(0, DataUtils.GetSystemParameterInt(cb, "SYS_BAYESIAN_NOSPAMMESSAGES", -1));
				Assert.Equal(0, DataUtils.GetSystemParameterInt(cb, "SYS_BAYESIAN_ENABLE", -1));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void BayesianImportDropsTheColumnsPastTheHeaderInsteadOfCountingThemAsAMessage()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_AntiSpam.DLL");
				CodeBase.Code4 cb = component.Computer.Codebase;
				string file = Path.Combine(env.DataPath, "spam.txt");
				// The data line has three tab-separated values under a two-column header; the
				// third value, "surplus", must be dropped, and the import must count exactly one
				// message.
				File.WriteAllText(file, "Subject\tBody\r\ncheap pills\tbuy now\tsurplus");
				// The importer is looked up by name in the assembly that holds the component
				// descriptor and is called as a static method with the main form, the CodeBase,
				// the file and false.
				Type utils = component.ComponentDescriptor.GetType().Assembly.GetType("QuariTo.PolicyPatrol.Email.Administration.Components.BayeisanImportUtils");
				Assert.True((bool)utils.GetMethod("ImportCSV").Invoke(null, new object[] { env.Main, cb, file, false }));
				Assert.Equal(1, DataUtils.GetSystemParameterInt(cb, "SYS_BAYESIAN_NOSPAMMESSAGES", -1));
				Assert.DoesNotContain("surplus", TestEnv.Rows("PP4_BAYESIAN", "WORD"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void RecipientWizardRefusesMissingServerThenStoresExchangeLookup()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_AntiSpam.DLL");
				Control list = List(env, component, "RECIP");
				// Step 1 picks the second radioType button. On the Exchange step, txtDC is filled
				// only once the "Enter the Exchange server" dialog has been seen, so the first
				// Next is pressed with no server and must be refused. Every wizard answer ends
				// with a click on Next.
				env.Answer = f =>
				{
					if (!(f is frmWizard)) return false;
					Control step = ((Panel)TestEnv.Field(f, "panelUCClient")).Controls[0];
					if (step.GetType().Name == "ucStep1_RECIP") ((RadioButton[])TestEnv.Field(step, "radioType"))[1].Checked = true;
					if (step.GetType().Name == "ucStep2_RECIP_EX55" && env.SawDialog("Enter the Exchange server")) ((TextBox)TestEnv.Field(step, "txtDC")).Text = "mail1";
					return TestEnv.Click(f, "btnNext");
				};
				TestEnv.Call(list, "btnNew_Click", null, EventArgs.Empty);
				// The second radio type is stored as TYPE 2, together with the server typed after
				// the refusal.
				Assert.Equal(new[] { "2" }, TestEnv.Rows("PP4_RECIPVER", "TYPE"));
				Assert.Equal(new[] { "mail1" }, TestEnv.Rows("PP4_RECIPVER", "SERVER"));
				env.Main.Dispose();
			}
		}

		/// <summary>
		/// Answers the steps of the part's wizards as a user would: Fill sets a step's fields and
		/// returns false when it has opened the step's return-value dialog instead of going on,
		/// which is answered with the return value and primary action given (PRI_ACTION: 1 reject
		/// or delete, 4 identify).
		/// </summary>
		private static Func<Form, bool> Wizard(Func<Control, bool> Fill, string value, int action)
		{
			// The return-value dialog is filled through its public properties; RejectMessage
			// "Listed" is what ends up in PRI_DATA after the 550 code.
			return f =>
			{
				if (f.GetType().Name == "frmDNSBLReturnValue")
				{
					f.GetType().GetProperty("ReturnValue").SetValue(f, value);
					f.GetType().GetProperty("PriAction").SetValue(f, action);
					f.GetType().GetProperty("RejectMessage").SetValue(f, "Listed");
					return TestEnv.Click(f, "btnOK");
				}
				if (!(f is frmWizard)) return false;
				// When Fill returns false the handler returns true without pressing Next, so the
				// wizard stays on the step; otherwise the result is whatever the click on Next
				// gives.
				return !Fill(((Panel)TestEnv.Field(f, "panelUCClient")).Controls[0]) || TestEnv.Click(f, "btnNext");
			};
		}

		/// <summary>Opens the step's return-value dialog (once the answering tick has returned) while its grid has none.</summary>
		private static bool NoReturnValueYet(Control step)
		{
			// A step whose grid already holds a return value lets the wizard go on.
			if (((GridControl)TestEnv.Field(step, "gridItems")).DataRows.Count > 0) return true;
			// BeginInvoke queues the Add click on the step's message loop instead of running it
			// inside the current answer, and the false returned keeps the wizard on this step, so
			// a later answer finds the row and presses Next.
			step.BeginInvoke((MethodInvoker)delegate { TestEnv.Call(step, "btnAdd_Click", null, EventArgs.Empty); });
			return false;
		}

		/// <summary>Some fields of every row of a table, joined by "|".</summary>
		private static string[] Rows(string table, params string[] fields)
		{
			System.Collections.Generic.List<string>[] columns = Array.ConvertAll(fields, field => TestEnv.Rows(table, field));
			string[] rows = new string[columns[0].Count];
			for (int i = 0; i < rows.Length; i++) rows[i] = string.Join("|", Array.ConvertAll(columns, column => column[i]));
			return rows;
		}

		/// <summary>Writes "changed" into the description of an item's properties (its second page) and presses OK.</summary>
		private static bool ChangeDescription(Form f)
		{
			((TextBox)TestEnv.Field(((Control[])TestEnv.Field(f, "pages"))[1], "txtTemplateDesc")).Text = "changed";
			return TestEnv.Click(f, "btnOK");
		}

		private static void Select(Control list, int id)
		{
			GridControl grid = (GridControl)TestEnv.Field(list, "gridItems");
			grid.SelectedRows.Clear();
			// Tag.Equals(id) compares a boxed value, so it matches only rows whose Tag is an int
			// equal to id. The same helper is used on the order form, which also has a gridItems
			// field.
			foreach (DataRow row in grid.DataRows) if (row.Tag.Equals(id)) grid.SelectedRows.Add(row);
		}

		[Fact]
		public void DnsblWizardRefusesEmptyHostThenServersAreListedChangedReorderedAndDeleted()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_AntiSpam.DLL");
				Control list = List(env, component, "DNSBL");
				string refused = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_VALIDATION_NOHOSTSPECIFIED");
				string[] hosts = { "zen.example.org", "bl.example.net" };
				int made = 0;
				// The counter made rises only on the name step. Step 1 of the first wizard
				// therefore uses hosts[0] and step 1 of the second uses hosts[1]. Step 1 of the
				// first wizard leaves the host empty until the refusal has been seen, so the
				// empty-host check is exercised once.
				Func<Control, bool> fill = step =>
				{
					if (step.GetType().Name != "ucStep1_DNSBL") ((TextBox)TestEnv.Field(step, "txtTemplateName")).Text = "List " + made++;
					else if (made > 0 || env.SawDialog(refused)) { ((TextBox)TestEnv.Field(step, "txtHost")).Text = hosts[made]; return NoReturnValueYet(step); }
					return true;
				};
				env.Answer = Wizard(fill, "127.0.0.2", 1);
				TestEnv.Call(list, "btnNew_Click", null, EventArgs.Empty);
				// The second server gets return value "*" with action 4 (identify), which stores
				// no reject text.
				env.Answer = Wizard(fill, "*", 4);
				TestEnv.Call(list, "btnNew_Click", null, EventArgs.Empty);
				Assert.True(env.SawDialog(refused));
				Assert.Equal(hosts, TestEnv.Rows("PP4_DNSBL", "HOST"));
				// Row 1 has five parts for four fields because its PRI_DATA is itself
				// "550|Listed". Row 2 ends in "|" because its PRI_DATA is empty.
				Assert.Equal(new[] { "1|127.0.0.2|1|550|Listed", "2|*|4|" }, Rows("PP4_DNSBL_RETURNS", "DNSBL_ID", "RET", "PRI_ACTION", "PRI_DATA"));
				Assert.Equal(2, ((GridControl)TestEnv.Field(list, "gridItems")).DataRows.Count);

				// Only the second server is selected, so only its description changes and the
				// first keeps an empty DESC.
				Select(list, 2);
				env.Answer = f => f is frmProperties && ChangeDescription(f);
				TestEnv.Call(list, "btnProperties_Click", null, EventArgs.Empty);
				Assert.Equal(new[] { "", "changed" }, TestEnv.Rows("PP4_DNSBL", "DESC"));

				// On the order form, the second server is selected and moved up before OK, which
				// swaps the ORDER_ID values of the two rows to 2 and 1.
				env.Answer = f =>
				{
					if (f.GetType().Name != "frmDNSBLOrder") return false;
					Select(f, 2);
					TestEnv.Call(f, "btnUp_Click", null, EventArgs.Empty);
					return TestEnv.Click(f, "btnOK");
				};
				TestEnv.Call(list, "btnOrder_Click", null, EventArgs.Empty);
				Assert.Equal(new[] { "2", "1" }, TestEnv.Rows("PP4_DNSBL", "ORDER_ID"));

				// Deleting server 1 must also remove its return-value row, leaving only the one
				// for server 2.
				Select(list, 1);
				env.Answer = TestEnv.Yes;
				TestEnv.Call(list, "btnDel_Click", null, EventArgs.Empty);
				Assert.Equal(new[] { "bl.example.net" }, TestEnv.Rows("PP4_DNSBL", "HOST"));
				Assert.Equal(new[] { "2" }, TestEnv.Rows("PP4_DNSBL_RETURNS", "DNSBL_ID"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void SurblWizardStoresServerAndReturnValueThatDeleteRemoves()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_AntiSpam.DLL");
				Control list = List(env, component, "SURBL");
				// Every step other than step 1 is treated as the name step. Step 1 gets the host
				// and then one return value through NoReturnValueYet.
				env.Answer = Wizard(step =>
				{
					if (step.GetType().Name != "ucStep1_SURBL") { ((TextBox)TestEnv.Field(step, "txtTemplateName")).Text = "Multi"; return true; }
					((TextBox)TestEnv.Field(step, "txtHost")).Text = "multi.example.org";
					return NoReturnValueYet(step);
				}, "127.0.0.4", 1);
				TestEnv.Call(list, "btnNew_Click", null, EventArgs.Empty);
				Assert.Equal(new[] { "1|Multi|multi.example.org|1" }, Rows("PP4_SURBL", "SURBL_ID", "NAME", "HOST", "ENABLE"));
				Assert.Equal(new[] { "1|127.0.0.4|1" }, Rows("PP4_SURBL_RETURNS", "SURBL_ID", "RET", "PRI_ACTION"));
				Assert.Equal(1, ((GridControl)TestEnv.Field(list, "gridItems")).DataRows.Count);

				Select(list, 1);
				// Toggling the enable item on a server that was stored enabled must store ENABLE
				// 0.
				TestEnv.Call(list, "contextMenuItemEnable_Click", null, null);
				Assert.Equal(new[] { "0" }, TestEnv.Rows("PP4_SURBL", "ENABLE"));
				env.Answer = TestEnv.Yes;
				TestEnv.Call(list, "btnDel_Click", null, EventArgs.Empty);
				Assert.Empty(TestEnv.Rows("PP4_SURBL", "HOST"));
				Assert.Empty(TestEnv.Rows("PP4_SURBL_RETURNS", "RET"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void IpRuleWizardStoresRangesAndActionThatDeleteRemoves()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_AntiSpam.DLL");
				Control list = List(env, component, "IP");
				// This wizard shows no return-value dialog, so the value null and action 0 passed
				// to Wizard are never used.
				env.Answer = Wizard(step =>
				{
					if (step.GetType().Name == "ucStep1_IPRNG")
					{
						DataRow range = ((GridControl)TestEnv.Field(step, "gridItems")).DataRows.AddNew();
						range.Cells["START"].Value = "10.0.0.1";
						range.Cells["END"].Value = "10.0.0.50";
						range.EndEdit();
					}
					else if (step.GetType().Name == "ucStep2_IPRNG")
					{
						((RadioButton)TestEnv.Field(step, "radioReject")).Checked = true;
						((TextBox)TestEnv.Field(step, "txtRejectMessage")).Text = "Go away";
					}
					else ((TextBox)TestEnv.Field(step, "txtTemplateName")).Text = "Office";
					return true;
				}, null, 0);
				TestEnv.Call(list, "btnNew_Click", null, EventArgs.Empty);
				Assert.Equal(new[] { "1|Office|1|550|Go away" }, Rows("PP4_IP_ACTIONS", "IPACT_ID", "NAME", "PRI_ACTION", "PRI_DATA"));
				Assert.Equal(new[] { "1|010000000001|010000000050|1" }, Rows("PP4_IP_RANGES", "IPACT_ID", "START_HELP", "END_HELP", "IS_RANGE"));
				// The list joins start and end into one HOST cell.
				Assert.Equal("10.0.0.1 - 10.0.0.50", ((GridControl)TestEnv.Field(list, "gridItems")).DataRows[0].Cells["HOST"].Value);

				Select(list, 1);
				env.Answer = TestEnv.Yes;
				TestEnv.Call(list, "btnDel_Click", null, EventArgs.Empty);
				Assert.Empty(TestEnv.Rows("PP4_IP_ACTIONS", "NAME"));
				Assert.Empty(TestEnv.Rows("PP4_IP_RANGES", "START"));
				env.Main.Dispose();
			}
		}

		/// <summary>Next on the IP range page with the insertion row opened and left empty shows "No IP range was entered";
		/// after No, a click on the insertion row gives the grid the keys again (Grid stand-in), so the range typed is stored.</summary>
		[Fact]
		public void IpRangeTypedAfterNoToTheEmptyRangeBoxIsStored()
		{
			using (TestEnv env = new TestEnv())
			{
				Control list = List(env, env.Plugin(env.ConnectBehindGate(), "PP4_AntiSpam.DLL"), "IP");
				GridControl grid = null;
				env.Answer = f =>
				{
					// Only the first wizard answer sets things up. Later wizard answers return
					// true without acting, and any other form gets false.
					if (!(f is frmWizard) || grid != null) return f is frmWizard;
					grid = (GridControl)TestEnv.Field(((Panel)TestEnv.Field(f, "panelUCClient")).Controls[0], "gridItems");
					DataGridView view = (DataGridView)grid.Controls[0];
					// Queued so that it runs once the wizard is showing. The first click and
					// typing "1", backspace and tab open the insertion row and leave it empty.
					// Next then meets the empty range. The second click and typing the address
					// with Enter must still reach the grid and store it.
					f.BeginInvoke((MethodInvoker)delegate
					{
						Click(view);
						Type("1\b\t");
						TestEnv.Call(f, "btnNext_Click", null, null);
						Click(view);
						Type("10.0.0.1\r");
						f.Close();
					});
					return true;
				};
				TestEnv.Call(list, "btnNew_Click", null, EventArgs.Empty);
				Assert.True(env.SawDialog("No IP range was entered"));
				Assert.Equal("10.0.0.1", grid.DataRows[0].Cells["START"].Value);
				env.Main.Dispose();
			}
		}

		/// <summary>A left click on the first cell, as the message loop hands it to the view.</summary>
		private static void Click(DataGridView view)
		{
			System.Drawing.Rectangle r = view.GetCellDisplayRectangle(0, 0, false);
			// lParam packs the cell's centre as y in the high 16 bits and x in the low ones. For
			// example, a cell at X 40, width 100, Y 20, height 22 gives x 90 and y 31, so lParam
			// is (31 << 16) | 90.
			IntPtr at = (IntPtr)((r.Y + r.Height / 2) << 16 | (r.X + r.Width / 2));
			// Win32 WM_LBUTTONDOWN, with wParam MK_LBUTTON, followed by WM_LBUTTONUP.
			Send(view, 0x201, (IntPtr)1, at);
			Send(view, 0x202, IntPtr.Zero, at);
		}

		/// <summary>Keys as the message loop hands them on: to the window that has the focus, through PreProcessMessage.</summary>
		private static void Type(string text)
		{
			// An internal WinForms type, reached by reflection, is asked for the window that holds
			// the focus, since the focus can move to the grid's editing box while keys are typed.
			MethodInfo focus = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("GetFocus", BindingFlags.NonPublic | BindingFlags.Static);
			foreach (char ch in text)
			{
				// Virtual-key codes: '.' is VK_OEM_PERIOD (0xBE). Digits, backspace (8), tab (9)
				// and Enter (13) have key codes equal to their character codes.
				IntPtr vk = (IntPtr)(ch == '.' ? 0xBE : ch);
				Control c = Control.FromHandle((IntPtr)focus.Invoke(null, null));
				Message m = Message.Create(c == null ? IntPtr.Zero : c.Handle, 0x100, vk, IntPtr.Zero);
				// WM_KEYDOWN is first offered to PreProcessMessage, as the message loop does. A
				// key taken there, such as one that moves the focus, gets no WM_CHAR or WM_KEYUP.
				if (c == null || c.PreProcessMessage(ref m)) continue;
				Send(c, 0x100, vk, IntPtr.Zero);
				// The focus is looked up again after the key-down, because the key-down may have
				// started editing and moved the focus to the editing box that must get the
				// WM_CHAR.
				c = Control.FromHandle((IntPtr)focus.Invoke(null, null));
				m = Message.Create(c.Handle, 0x102, (IntPtr)ch, IntPtr.Zero);
				if (!c.PreProcessMessage(ref m)) Send(c, 0x102, (IntPtr)ch, IntPtr.Zero);
				// WM_KEYUP goes to the window that got the character.
				Send(c, 0x101, vk, IntPtr.Zero);
			}
		}

		private static void Send(Control c, int msg, IntPtr wparam, IntPtr lparam)
		{
			object m = Message.Create(c.Handle, msg, wparam, lparam);
			// WndProc is protected, so it is called by reflection. The Message is boxed into the
			// object array, and the call is handled at once instead of being posted.
			typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new[] { m });
		}

		[Fact]
		public void SpfListStoresTheCheckAndTheFailAction()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_AntiSpam.DLL");
				// The SPF list's check box is ticked before the properties are opened, so that
				// saving the properties also stores the check.
				Control list = List(env, component, "SPF");
				((CheckBox)TestEnv.Field(list, "chkSPF")).Checked = true;
				env.Answer = f =>
				{
					if (!(f is frmProperties)) return false;
					// The fail action lives on the third page of the properties form; action index
					// 1 is stored as PRI_ACTION 1.
					Control fail = ((Control[])TestEnv.Field(f, "pages"))[2];
					((ComboBox)TestEnv.Field(fail, "comboAction")).SelectedIndex = 1;
					((TextBox)TestEnv.Field(fail, "txtData")).Text = "SPF failed";
					return TestEnv.Click(f, "btnOK");
				};
				TestEnv.Call(list, "btnSpfProperties_Click", null, EventArgs.Empty);
				Assert.Equal(1, DataUtils.GetSystemParameterInt(component.Computer.Codebase, "SYS_RECIPVER_ENABLE_SPF", 0));
				// Substring(8) drops the 7-digit ACT_ID and its "|", leaving PRI_ACTION 1 and
				// PRI_DATA "550|SPF failed".
				Assert.Equal("1|550|SPF failed", Array.Find(Rows("PP4_ASACTIONS", "ACT_ID", "PRI_ACTION", "PRI_DATA"), r => r.StartsWith("1000042|")).Substring(8));
				// A fresh ucStep_SPF is built by reflection only to check that its description
				// label mentions SPF.
				Control step = (Control)Activator.CreateInstance(component.ComponentDescriptor.GetType().Assembly.GetType("QuariTo.PolicyPatrol.Email.Administration.Components.ucStep_SPF"));
				Assert.Contains("SPF", ((Label)TestEnv.Field(step, "lblDesc")).Text);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void ExclusionsStoreAnAddressARangeAndADmzServerAndShowThemAgain()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_AntiSpam.DLL");
				((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = component.ParentFolder.FolderNode;
				int shown = 0;
				env.Answer = f =>
				{
					if (!(f is frmProperties)) return false;
					Control[] pages = (Control[])TestEnv.Field(f, "pages");
					GridControl ips = (GridControl)TestEnv.Field(pages[0], "gridItems"), dmz = (GridControl)TestEnv.Field(pages[2], "gridItems");
					// The second opening finds the stored rows, so it records how many rows both
					// grids hold and cancels without saving.
					if (ips.DataRows.Count > 0) { shown = ips.DataRows.Count + dmz.DataRows.Count; return TestEnv.Click(f, "btnCancel"); }
					((RadioButton)TestEnv.Field(pages[0], "radioFollowingInternal")).Checked = true;
					// One single address with an empty end and one range are entered; the stored
					// IS_RANGE is 0 for the single address and 1 for the range.
					foreach (string[] ip in new[] { new[] { "192.168.1.5", "" }, new[] { "10.1.0.1", "10.1.0.255" } })
					{
						DataRow row = ips.DataRows.AddNew();
						row.Cells["IP_START"].Value = ip[0];
						row.Cells["IP_END"].Value = ip[1];
						row.EndEdit();
					}
					DataRow server = dmz.DataRows.AddNew();
					server.Cells["IP"].Value = "172.16.0.10";
					server.EndEdit();
					return TestEnv.Click(f, "btnOK");
				};
				TestEnv.Call(env.Pad, "btnExclusions_Click", null, EventArgs.Empty);
				Assert.Equal(new[] { "192.168.1.5||0", "10.1.0.1|10.1.0.255|1" }, Rows("PP4_EXCLUDEIP", "START", "END", "IS_RANGE"));
				Assert.Equal(new[] { "172.16.0.10|172016000010" }, Rows("PP4_DMZLIST", "START", "START_HELP"));
				TestEnv.Call(env.Pad, "btnExclusions_Click", null, EventArgs.Empty);
				// Two addresses plus one DMZ server must be shown again when the dialog is
				// reopened.
				Assert.Equal(3, shown);
				env.Main.Dispose();
			}
		}

		/// <summary>CodeBase hands back a stored single address with its END field padded with blanks.</summary>
		[Fact]
		public void ExclusionWithABlankPaddedEndIsSavedAgainAsASingleAddress()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_AntiSpam.DLL");
				CodeBase.Data4 d = new CodeBase.Data4(component.Computer.Codebase, "PP4_EXCLUDEIP");
				// Fifteen blanks imitate the padding that CodeBase gives back, as the summary
				// says.
				d.appendStart(0); d.blank(); new CodeBase.Field4(d, "START").assign("192.168.1.5"); new CodeBase.Field4(d, "END").assign("               "); d.append(); d.close();
				((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = component.ParentFolder.FolderNode;
				int answers = 0;
				env.Answer = f =>
				{
					if (!(f is frmProperties)) return false;
					((RadioButton)TestEnv.Field(((Control[])TestEnv.Field(f, "pages"))[0], "radioFollowingInternal")).Checked = true;
					// The first opening saves the row again with OK; any later opening is
					// cancelled.
					return TestEnv.Click(f, answers++ == 0 ? "btnOK" : "btnCancel");
				};
				TestEnv.Call(env.Pad, "btnExclusions_Click", null, EventArgs.Empty);
				Assert.Equal(new[] { "192.168.1.5||0" }, Rows("PP4_EXCLUDEIP", "START", "END", "IS_RANGE"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void SpamHeaderAddOffersAFileDialogAndStoresTheComponentWithoutAskingToClose()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_AntiSpam.DLL");
				string components = Path.Combine(env.DataPath, "ascomponents"), file = Path.Combine(env.DataPath, "ASHeaders.dll");
				File.WriteAllText(file, "component");
				// The components folder is set in the product's registry key before the list
				// opens; the file copied in from the file dialog must land there.
				Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey).SetValue("ASComponentPath", components);
				Control list = List(env, component, "SPAM");
				bool added = false;
				env.Answer = f =>
				{
					// The file dialog is answered with the fake component written above.
					if (f.GetType().Name == "DialogForm") return TestEnv.ChooseFile(f, file);
					if (!(f is frmProperties)) return false;
					if (added) return TestEnv.Click(f, "btnCancel");
					added = true;
					Control headers = ((Control[])TestEnv.Field(f, "pages"))[0];
					// The Add click is queued so that it runs inside the properties form's own
					// loop. Later showings are cancelled, so the only save is the one made by the
					// add itself.
					f.BeginInvoke((MethodInvoker)delegate { TestEnv.Call(headers, "btnAdd_Click", null, EventArgs.Empty); });
					return true;
				};
				TestEnv.Call(list, "btnHeaders_Click", null, EventArgs.Empty);
				// The registry value is removed before the asserts, so a failing assert does not
				// leave it behind for other tests.
				Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey).DeleteValue("ASComponentPath");
				Assert.True(File.Exists(Path.Combine(components, "ASHeaders.dll")));
				Assert.Contains("ASHeaders", TestEnv.Rows("PP4_ASCOMPONENTS", "NAME"));
				// Adding a component must not bring up the main form's exit question.
				Assert.False(env.SawDialog(ResourceUtils.GetString("FRM_MAINFORM_EXIT_QUESTION")));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void SpamHeaderAddKeepsTheThresholdTypedBefore()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_AntiSpam.DLL");
				string components = Path.Combine(env.DataPath, "ascomponents"), file = Path.Combine(env.DataPath, "ASHeaders.dll");
				File.WriteAllText(file, "component");
				Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey).SetValue("ASComponentPath", components);
				Control list = List(env, component, "SPAM");
				bool added = false;
				env.Answer = f =>
				{
					if (f.GetType().Name == "DialogForm") return TestEnv.ChooseFile(f, file);
					if (!(f is frmProperties)) return false;
					Control headers = ((Control[])TestEnv.Field(f, "pages"))[0];
					// On later showings the form is left unanswered until the added component
					// shows up in the grid, and then OK is pressed.
					if (added) return ((GridControl)TestEnv.Field(headers, "gridItems")).DataRows.Count == 0 || TestEnv.Click(f, "btnOK");
					added = true;
					((ValueCell)TestEnv.Field(headers, "cellvalueRow1SCORE")).Value = 9;
					f.BeginInvoke((MethodInvoker)delegate { TestEnv.Call(headers, "btnAdd_Click", null, EventArgs.Empty); });
					return true;
				};
				TestEnv.Call(list, "btnHeaders_Click", null, EventArgs.Empty);
				Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey).DeleteValue("ASComponentPath");
				Assert.Contains("ASHeaders", TestEnv.Rows("PP4_ASCOMPONENTS", "NAME"));
				Assert.Equal(9, DataUtils.GetSystemParameterInt(component.Computer.Codebase, "SYS_SPAMCHAR_THRESHOLD", 0));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void PropertiesDialogOpensAgainAtTheWidthItWasClosedAt()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_AntiSpam.DLL");
				Control list = List(env, component, "SPAM");
				System.Collections.Generic.List<int> widths = new System.Collections.Generic.List<int>();
				// Only records the width each time the properties form shows; the two openings
				// must match.
				env.Answer = f => { if (f is frmProperties) widths.Add(f.Width); return false; };
				TestEnv.Call(list, "btnHeaders_Click", null, EventArgs.Empty);
				TestEnv.Call(list, "btnHeaders_Click", null, EventArgs.Empty);
				Assert.Equal(widths[0], widths[1]);
				env.Main.Dispose();
			}
		}
	}
}
