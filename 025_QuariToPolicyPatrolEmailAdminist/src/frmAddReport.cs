/*
 * Dialog that edits one row of PP4_REPORTS. The constructor lays out text boxes, an interval
 * drop-down and check boxes, and for a positive ReportID fills them from the stored row. OK
 * validates the input and locks the table. It then updates the row found by REPORT_ID, or appends
 * one with the next key, and writes every control back through Write.
 */
using System;
using System.Windows.Forms;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Adds a report definition to PP4_REPORTS, or edits the one given: name, description, file, the
	/// auto-generate intervals (CAN_AG: 0 none, 1 daily, 2 and weekly, 3 and monthly) and a check box for
	/// each flag the list and the run read (LICTYPE 1 is listed under a trial licence; the selectors).
	/// </summary>
	public class frmAddReport : Form
	{
		/// <summary>
		/// The order of Fields matches boxes: index 0 is NAME and 2 is FILENAME, which btnOK_Click
		/// requires.
		/// </summary>
		private static readonly string[] Fields = { "NAME", "DESC", "FILENAME" };
		private TextBox[] boxes = new TextBox[3];
		/// <summary>
		/// Each flag's check box sits at the same index in checks, and its label resource key is
		/// the flag name after the CHK prefix.
		/// </summary>
		private static readonly string[] Flags = { "LICTYPE", "S_DAY", "S_LDAY", "S_TOP10", "S_TOP25", "S_TOP50", "S_TOP100", "CAN_FLT", "F_DATEX", "F_DATFR", "F_DATTO", "F_SNDMAIL", "F_RULE" };
		private CheckBox[] checks = new CheckBox[Flags.Length];
		private ComboBox comboCanAG = new ComboBox();
		private PP_Folder Folder;
		private int ReportID;

		public frmAddReport(PP_Folder Folder) : this(Folder, 0) { }

		public frmAddReport(PP_Folder Folder, int ReportID)
		{
			this.Folder = Folder;
			this.ReportID = ReportID;
			for (int i = 0; i < Fields.Length; i++)
			{
				Label lbl = new Label();
				lbl.Text = ResourceUtils.GetString("PP4_REPORTS_FRMADDREPORT_LBL" + Fields[i]);
				lbl.SetBounds(10, 13 + i * 28, 120, 20);
				boxes[i] = new TextBox();
				boxes[i].SetBounds(130, 10 + i * 28, 250, 20);
				Controls.Add(lbl);
				Controls.Add(boxes[i]);
			}
			Label lblCanAG = new Label();
			lblCanAG.Text = ResourceUtils.GetString("PP4_REPORTS_FRMADDREPORT_LBLCAN_AG");
			lblCanAG.SetBounds(10, 97, 120, 20);
			comboCanAG.DropDownStyle = ComboBoxStyle.DropDownList;
			comboCanAG.SetBounds(130, 94, 250, 21);
			// Four entries, so the selected index is the stored CAN_AG value from 0 to 3.
			for (int i = 0; i < 4; i++)
				comboCanAG.Items.Add(ResourceUtils.GetString("PP4_REPORTS_FRMADDREPORT_CAN_AG" + i));
			comboCanAG.SelectedIndex = 0;
			Controls.Add(lblCanAG);
			Controls.Add(comboCanAG);
			for (int i = 0; i < Flags.Length; i++)
			{
				checks[i] = new CheckBox();
				checks[i].Text = ResourceUtils.GetString("PP4_REPORTS_FRMADDREPORT_CHK" + Flags[i]);
				// Seven per column: indexes 0 to 6 go at x 10 and the rest at x 200, each column
				// starting at y 124; F_DATEX (index 7) lands top right, and F_RULE (12) at y 124 +
				// 5 × 24 = 244.
				checks[i].SetBounds(i < 7 ? 10 : 200, 124 + i % 7 * 24, 185, 20);
				Controls.Add(checks[i]);
			}
			Button btnOK = new Button(), btnCancel = new Button();
			btnOK.Text = ResourceUtils.GetString("BTN_OK");
			btnOK.SetBounds(220, 300, 75, 23);
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
			btnCancel.SetBounds(305, 300, 75, 23);
			btnCancel.DialogResult = DialogResult.Cancel;
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Text = ResourceUtils.GetString("PP4_REPORTS_FRMADDREPORT_CAPTION");
			ClientSize = new System.Drawing.Size(390, 335);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			// ReportID 0 means a new report; a positive ID reloads each field with its own table
			// lookup by REPORT_ID.
			if (ReportID > 0)
			{
				for (int i = 0; i < Fields.Length; i++)
					boxes[i].Text = DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_REPORTS", "REPORT_ID=" + ReportID, Fields[i]);
				for (int i = 0; i < Flags.Length; i++)
					checks[i].Checked = DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_REPORTS", "REPORT_ID=" + ReportID, Flags[i]) == "1";
				int canAG;
				int.TryParse(DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_REPORTS", "REPORT_ID=" + ReportID, "CAN_AG"), out canAG);
				// A value that does not parse stays 0; others are clamped to the drop-down, so 5
				// gives 3 and -1 gives 0.
				comboCanAG.SelectedIndex = Math.Max(0, Math.Min(3, canAG));
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// DESC may stay empty.
			if (boxes[0].Text.Trim().Length == 0 || boxes[2].Text.Trim().Length == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_REPORTS_FRMADDREPORT_VALIDATION_ERR_EMPTY"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			Data4 d = new Data4(Folder.Component.Computer.Codebase, "PP4_REPORTS");
			d.select("TAG_PK");
			d.lockAll();
			// A nonzero seek result means the key was not found, so editing a report whose row is
			// gone appends a fresh row under a new REPORT_ID.
			if (ReportID == 0 || d.seek((double)ReportID) != 0)
			{
				int id = DataUtils.GetNextPKEx(d, "REPORT_ID");
				d.appendStart(0);
				d.blank();
				new Field4(d, "REPORT_ID").assignInt(id);
				Write(d);
				d.append();
			}
			else
				Write(d);
			d.unlock();
			d.close();
			// Setting DialogResult closes the dialog; on the validation path it stays open.
			DialogResult = DialogResult.OK;
		}

		private void Write(Data4 d)
		{
			for (int i = 0; i < Fields.Length; i++)
				new Field4(d, Fields[i]).assign(boxes[i].Text.Trim() + "\0");
			for (int i = 0; i < Flags.Length; i++)
				new Field4(d, Flags[i]).assignInt(checks[i].Checked ? 1 : 0);
			new Field4(d, "CAN_AG").assignInt(comboCanAG.SelectedIndex);
			// frmAutoGen offers CAN_AG intervals; a saved AG_IVAL beyond them turns auto-generation off.
			if (new Field4(d, "AG_IVAL").getInt() >= comboCanAG.SelectedIndex)
				new Field4(d, "AUTOGEN").assignInt(0);
		}
	}
}
