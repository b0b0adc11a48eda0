/*
 * Edits one row of the PP4_ASACTIONS table as a property page. LoadPropertyData fills the folder
 * list from PP4_MONITOR_FOLDERS, then reads the row that OpenRow finds into the controls.
 * ValidateData checks the entries, and SavePropertyData opens the row again and writes every field
 * back under a lock. The row id comes from the constructor or, when that is empty, from the item
 * identifier given to LoadPropertyData, so loading must come before saving. Action_Changed keeps
 * enabled only the controls that the chosen action and the check boxes use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>PRI_ACTION of a PP4_ASACTIONS row.</summary>
	public enum PriAction { NONE, REJECT, REDIRECT, MOVE, DELETE }

	/// <summary>
	/// Property page editing one PP4_ASACTIONS row (ACT_ID given, or the item id): the primary action
	/// and its PRI_DATA (REJECT "code|text", REDIRECT address, MOVE monitored folder id), an added
	/// header and the SCL value.
	/// </summary>
	public class ucStep_Action : BaseUCWizard
	{
		/// <summary>
		/// g_actid holds the row id as text; it stays empty until LoadPropertyData takes the item
		/// identifier.
		/// </summary>
		private string g_caption, g_actid;
		private Image g_image;
		private ComboBox comboAction = new ComboBox(), comboFolder = new ComboBox();
		private TextBox txtData = new TextBox(), txtHeadName = new TextBox(), txtHeadValue = new TextBox();
		private CheckBox chkHeader = new CheckBox(), chkSCL = new CheckBox();
		private NumericUpDown txtSCL = new NumericUpDown();
		/// <summary>
		/// Folder ids in the same order as comboFolder's items, so comboFolder.SelectedIndex
		/// indexes this list directly.
		/// </summary>
		private System.Collections.Generic.List<int> g_folderids = new System.Collections.Generic.List<int>();

		public ucStep_Action() : this(ResourceUtils.GetString("UCSTEP_ACTION_CAPTION"), "", null)
		{
		}

		public ucStep_Action(string caption, string actId, Image image)
		{
			g_caption = caption;
			g_actid = actId;
			g_image = image;
			this.Name = "ucStep_Action";
			comboAction.DropDownStyle = comboFolder.DropDownStyle = ComboBoxStyle.DropDownList;
			// Items are added in enum order, so comboAction.SelectedIndex equals the PriAction
			// value stored in PRI_ACTION; reordering the enum or inserting names into it changes
			// what stored values mean.
			foreach (string name in Enum.GetNames(typeof(PriAction)))
				comboAction.Items.Add(ResourceUtils.GetString("UCSTEP_ACTION_" + name));
			comboAction.SelectedIndexChanged += new EventHandler(Action_Changed);
			chkHeader.CheckedChanged += new EventHandler(Action_Changed);
			chkSCL.CheckedChanged += new EventHandler(Action_Changed);
			chkHeader.Text = ResourceUtils.GetString("UCSTEP_ACTION_CHKHEADER");
			chkSCL.Text = ResourceUtils.GetString("UCSTEP_ACTION_CHKSCL");
			// This is the range LoadPropertyData clamps SCL_VALUE to, since setting Value outside
			// Minimum..Maximum throws.
			txtSCL.Minimum = -1;
			txtSCL.Maximum = 9;
			AddRow(new Label(), "UCSTEP_ACTION_LBLACTION", comboAction, 8);
			AddRow(new Label(), "UCSTEP_ACTION_LBLDATA", txtData, 36);
			AddRow(new Label(), "UCSTEP_ACTION_LBLFOLDER", comboFolder, 64);
			// A null key keeps the check box's own text, set above, as the left control's caption.
			AddRow(chkHeader, null, txtHeadName, 100);
			AddRow(new Label(), "UCSTEP_ACTION_LBLHEADVALUE", txtHeadValue, 128);
			AddRow(chkSCL, null, txtSCL, 164);
		}

		/// <summary>
		/// Places the caption control at x 8 (150 wide) and its editor at x 160 (240 wide) on row
		/// y; the right anchor lets the editor widen with the page.
		/// </summary>
		private void AddRow(Control left, string key, Control right, int y)
		{
			if (key != null) left.Text = ResourceUtils.GetString(key);
			left.SetBounds(8, y, 150, 22);
			right.SetBounds(160, y, 240, 22);
			right.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			this.Controls.Add(left);
			this.Controls.Add(right);
		}

		/// <summary>
		/// Shared by the action combo and both check boxes: enables the text box for REJECT and
		/// REDIRECT, the folder list for MOVE, and the header and SCL inputs only while their boxes
		/// are checked.
		/// </summary>
		private void Action_Changed(object sender, EventArgs e)
		{
			txtData.Enabled = comboAction.SelectedIndex == (int)PriAction.REJECT || comboAction.SelectedIndex == (int)PriAction.REDIRECT;
			comboFolder.Enabled = comboAction.SelectedIndex == (int)PriAction.MOVE;
			txtHeadName.Enabled = txtHeadValue.Enabled = chkHeader.Checked;
			txtSCL.Enabled = chkSCL.Checked;
		}

		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// The base fills every out value first; only the wizard caption and the image are
			// replaced.
			base.Init(out FormCaption, out WizardCaption, out CaptionImage, out StepIndex, out StepCount, out EnableBack, out EnableNext);
			WizardCaption = g_caption;
			CaptionImage = g_image;
		}

		/// <summary>Opens the table positioned on the row; null (after a message) when it is missing.</summary>
		private Data4 OpenRow(Code4 cb)
		{
			Data4 d = new Data4(cb, "PP4_ASACTIONS");
			if (cb.errorCode == 0)
			{
				// Positions on the row through the primary-key tag; seek gives 0 on an exact
				// match.
				d.select(new Tag4(d, "TAG_PK"));
				if (d.seek(Convert.ToInt32(g_actid)) == 0)
					return d;
				// The table is closed when the row is missing, so only a returned Data4 stays
				// open, and the caller must close it.
				d.close();
			}
			// Cleared so that a failed open does not carry its error code into later calls on the
			// same Code4.
			cb.errorCode = 0;
			MessageBox.Show(this, ResourceUtils.GetString("UCSTEP_ACTION_NOTFOUND", g_actid), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			return null;
		}

		public override bool LoadPropertyData(string ItemIdentifier)
		{
			// Only an empty constructor id takes the item identifier, so a page built for a fixed
			// ACT_ID keeps that id.
			if (g_actid.Length == 0)
				g_actid = ItemIdentifier;
			Code4 cb = Folder.Component.Computer.Codebase;
			Data4 f = new Data4(cb, "PP4_MONITOR_FOLDERS");
			if (cb.errorCode == 0)
			{
				Field4 id = new Field4(f, "FOLDER_ID"), name = new Field4(f, "NAME");
				// Fills the combo and g_folderids together from every folder row; a failed open
				// leaves both empty, so MOVE cannot get a folder.
				for (f.top(); f.eof() == 0; f.skip(1))
				{
					g_folderids.Add(id.getInt());
					comboFolder.Items.Add(name.str().Trim());
				}
				f.close();
			}
			// Reset after the folder table so that OpenRow starts from a clear error state.
			cb.errorCode = 0;
			Data4 d = OpenRow(cb);
			if (d == null)
				return false;
			string data = new Field4(d, "PRI_DATA").str().Trim();
			// Clamps the stored value to the combo range: a stored 7 shows as DELETE (4) and -2 as
			// NONE (0). Setting the index raises Action_Changed.
			comboAction.SelectedIndex = Math.Max(0, Math.Min(new Field4(d, "PRI_ACTION").getInt(), comboAction.Items.Count - 1));
			// REJECT data holds a code, a '|' and the text; only the part after the first '|' is
			// shown, e.g. "a|b|c" shows "b|c".
			if (comboAction.SelectedIndex == (int)PriAction.REJECT && data.IndexOf('|') >= 0)
				data = data.Substring(data.IndexOf('|') + 1);
			if (comboAction.SelectedIndex == (int)PriAction.MOVE)
				comboFolder.SelectedIndex = g_folderids.FindIndex(id => id.ToString() == data);
			else
				txtData.Text = data;
			chkHeader.Checked = new Field4(d, "ACT_HEAD").getInt() == 1;
			txtHeadName.Text = new Field4(d, "HEAD_NAME").str().Trim();
			txtHeadValue.Text = new Field4(d, "HEAD_VALUE").str().Trim();
			chkSCL.Checked = new Field4(d, "ACT_SCL").getInt() == 1;
			txtSCL.Value = Math.Max(-1, Math.Min(9, new Field4(d, "SCL_VALUE").getInt()));
			d.close();
			// Called directly because the check boxes raise CheckedChanged only when their value
			// changes, so a row with both flags off would otherwise leave the header and SCL
			// inputs enabled.
			Action_Changed(null, null);
			return true;
		}

		public override bool ValidateData(bool ShowMessages)
		{
			string key = null;
			// IndexOf('@') < 1 rejects text with no '@' or with '@' first: "@x" gives 0 and fails,
			// "a@x" gives 1 and passes. The checks run in order and only the first failure is
			// reported.
			if (comboAction.SelectedIndex == (int)PriAction.REDIRECT && txtData.Text.Trim().IndexOf('@') < 1)
				key = "UCSTEP_ACTION_VALIDATION_NOADDRESS";
			else if (comboAction.SelectedIndex == (int)PriAction.MOVE && comboFolder.SelectedIndex < 0)
				key = "UCSTEP_ACTION_VALIDATION_NOFOLDER";
			else if (chkHeader.Checked && txtHeadName.Text.Trim().Length == 0)
				key = "UCSTEP_ACTION_VALIDATION_NOHEADER";
			if (key != null && ShowMessages)
				MessageBox.Show(this, ResourceUtils.GetString(key), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			return key == null;
		}

		public override bool SavePropertyData()
		{
			Data4 d = OpenRow(Folder.Component.Computer.Codebase);
			if (d == null)
				return false;
			// PRI_DATA by action: REJECT gets the fixed code 550 and a '|' before the text, MOVE
			// gets the selected folder's id (so a folder must be selected, as ValidateData
			// requires), REDIRECT gets the address, and NONE or DELETE get an empty string.
			string data = txtData.Text.Trim();
			if (comboAction.SelectedIndex == (int)PriAction.REJECT)
				data = "550|" + data;
			else if (comboAction.SelectedIndex == (int)PriAction.MOVE)
				data = g_folderids[comboFolder.SelectedIndex].ToString();
			else if (comboAction.SelectedIndex != (int)PriAction.REDIRECT)
				data = "";
			// All fields are written between lockAll and unlock; LM_DATE records the local time as
			// yyyyMMddHHmmss and LM_USER records the current user.
			d.lockAll();
			new Field4(d, "PRI_ACTION").assignInt(comboAction.SelectedIndex);
			new Field4(d, "PRI_DATA").assign(data + "\0");
			new Field4(d, "ACT_HEAD").assignInt(chkHeader.Checked ? 1 : 0);
			new Field4(d, "HEAD_NAME").assign(txtHeadName.Text.Trim() + "\0");
			new Field4(d, "HEAD_VALUE").assign(txtHeadValue.Text.Trim() + "\0");
			new Field4(d, "ACT_SCL").assignInt(chkSCL.Checked ? 1 : 0);
			new Field4(d, "SCL_VALUE").assignInt((int)txtSCL.Value);
			new Field4(d, "LM_DATE").assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
			new Field4(d, "LM_USER").assignUnicode(Folder.Component.Computer.User.Username);
			d.unlock();
			d.close();
			return true;
		}
	}
}
