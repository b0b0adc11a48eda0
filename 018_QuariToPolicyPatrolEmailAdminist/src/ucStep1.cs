/*
 * First wizard page for a new monitored folder and first property page of an existing one. The
 * host calls Init to fill the boxes from ItemDataList, ValidateData to copy them back and check
 * them, and GetNextStep to move to page 2. In properties mode, LoadPropertyData copies the
 * folder's whole record into ItemDataList through Fields, so later pages find their values, and
 * SavePropertyData writes it all back. ucStep4 uses the same Write mapping when it appends a new
 * record.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Step 1/4 of the new folder wizard and first property page: name, description and the
	/// path of the monitored folder. In properties mode it loads and saves the folder's
	/// PP4_MONITOR_FOLDERS row for all pages.
	/// </summary>
	public class ucStep1 : BaseUCWizard
	{
		// PP4_MONITOR_FOLDERS field = ItemDataList key; "?" marks a check box (stored 1/0).
		internal static readonly string[] Fields = { "NAME=NAME", "DESC=DESC", "PATH=PATH", "AUTOCLEAN=USE_ACTION?", "ACTION=ACTION",
			"MOVETO_ID=FOLDER_ID", "NOT_FROM=NOT_FROM", "OTH_EMAIL=OTHER_ADDRESS", "NOT_ADM=NOT_ADMIN?", "ADM_ID=ADMIN_ID",
			"NOT_OTH=NOT_OTHER?", "OTH_ID=OTHER_ID", "NOT_RCM=NOT_RECIPIENTMANAGER?", "RCM_ID=RECIPIENTMANAGER_ID",
			"NOT_RCP=NOT_RECIPIENT?", "RCP_ID=RECIPIENT_ID", "NOT_SND=NOT_SENDER?", "SND_ID=SENDER_ID",
			"NOT_SNM=NOT_SENDERMANAGER?", "SNM_ID=SENDERMANAGER_ID", "DEL_CONF=DELETE_CONFIRM?", "DEL_MSG=DELETE_MESSAGE",
			"MOVE_CONF=MOVE_CONFIRM?", "MOVE_MSG=MOVE_MESSAGE", "DELIV_CONF=DELIVER_CONFIRM?", "DELIV_MSG=DELIVER_MESSAGE" };

		private Label lblDesc = new Label();
		internal TextBox txtName = new TextBox();
		internal TextBox txtDesc = new TextBox();
		internal TextBox txtPath = new TextBox();

		public ucStep1()
		{
			lblDesc.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP1_LBLDESC");
			lblDesc.SetBounds(8, 8, 440, 40);
			Controls.Add(lblDesc);
			AddField("NAME", txtName, 56);
			AddField("DESCRIPTION", txtDesc, 104);
			AddField("PATH", txtPath, 152);
			Size = new Size(456, 304);
		}

		/// <summary>
		/// Places each label 48 pixels below the previous one, with its box 18 pixels under the
		/// label. The resource key and box name come from Key, so "PATH" gives the resource ending
		/// LBLPATH and a box named txtPATH.
		/// </summary>
		private void AddField(string Key, TextBox Box, int Top)
		{
			Label lbl = new Label();
			lbl.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP1_LBL" + Key);
			lbl.SetBounds(8, Top, 440, 16);
			Box.Name = "txt" + Key;
			Box.SetBounds(8, Top + 18, 440, 20);
			Controls.Add(lbl);
			Controls.Add(Box);
		}

		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 1;
			StepCount = 4;
			FormCaption = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_CAPTION", StepIndex.ToString(), StepCount.ToString());
			WizardCaption = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP1_CAPTION");
			CaptionImage = null;
			EnableBack = false;
			EnableNext = true;
			txtName.Text = ItemDataList.GetItemValueStr("NAME", "");
			txtDesc.Text = ItemDataList.GetItemValueStr("DESC", "");
			txtPath.Text = ItemDataList.GetItemValueStr("PATH", "");
			// An existing folder's name cannot be edited. SavePropertyData passes the folder's
			// current name, not this box.
			txtName.Enabled = !PropertiesMode;
		}

		public override bool ValidateData(bool ShowMessages)
		{
			// The values are stored before they are checked, so typed text survives a failed check
			// or a move Back. Name and path are trimmed; the description is kept as typed.
			ItemDataList.UpdateItem("NAME", txtName.Text.Trim());
			ItemDataList.UpdateItem("DESC", txtDesc.Text);
			ItemDataList.UpdateItem("PATH", txtPath.Text.Trim());
			// The name is tested first, so when both fields are blank only the missing name is
			// reported.
			string err = txtName.Text.Trim().Length == 0 ? "NONAME" : txtPath.Text.Trim().Length == 0 ? "NOPATH" : null;
			if (err != null && ShowMessages)
				MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP1_VALIDATION_" + err), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			return err == null;
		}

		public override BaseUCWizard GetNextStep()
		{
			return new ucStep2();
		}

		public override bool LoadPropertyData(string ItemIdentifier)
		{
			Data4 d = Open();
			// eof() is 0 when the seek found the folder's record. Otherwise ItemDataList is left
			// as it was and the method still returns true.
			if (d.eof() == 0)
			{
				foreach (string map in Fields)
				{
					// Each "FIELD=KEY" entry splits into a table field and a list key. A key
					// ending in "?" is stored as a bool that is true only for the text "1", so
					// "AUTOCLEAN=USE_ACTION?" sets USE_ACTION.
					string[] p = map.Split('=');
					string val = new Field4(d, p[0]).str().Trim();
					if (p[1].EndsWith("?"))
						ItemDataList.UpdateItem(p[1].TrimEnd('?'), val == "1");
					else
						ItemDataList.UpdateItem(p[1], val);
				}
				// AUTO_SPAN keeps the interval in its first character and the delay in the rest,
				// so "245" gives INTERVAL "2" and DELAY "45". A value shorter than two characters
				// falls back to "1" and "30".
				string span = new Field4(d, "AUTO_SPAN").str().Trim();
				ItemDataList.UpdateItem("INTERVAL", span.Length > 1 ? span.Substring(0, 1) : "1");
				ItemDataList.UpdateItem("DELAY", span.Length > 1 ? span.Substring(1) : "30");
			}
			d.close();
			return true;
		}

		public override bool SavePropertyData()
		{
			Data4 d = Open();
			if (d.eof() == 0)
				Write(d, ItemDataList);
			d.close();
			// Returns the result of the name and description update, not of the record write.
			return Folder.UpdateFolderNameAndDescription(Folder.Name, ItemDataList.GetItemValueStr("DESC", ""));
		}

		private Data4 Open()
		{
			// Opens the table, selects the TAG_PK index and seeks the folder ID, which leaves the
			// folder's record current. The caller must close the table.
			Data4 d = new Data4(Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS");
			d.select("TAG_PK");
			d.seek(Folder.FolderID);
			return d;
		}

		/// <summary>
		/// Writes the mapped keys into the current record (or the one being appended).
		/// </summary>
		internal static void Write(Data4 d, PP_ItemDataList List)
		{
			foreach (string map in Fields)
			{
				string[] p = map.Split('=');
				// A missing key defaults to false for check-box keys and to empty text for the
				// rest. Bools are written as "1" or "0".
				object val = List.GetItemValue(p[1].TrimEnd('?'), p[1].EndsWith("?") ? (object)false : "");
				new Field4(d, p[0]).assign(val is bool ? ((bool)val ? "1" : "0") : Convert.ToString(val));
			}
			// Joins the two numbers as LoadPropertyData splits them: INTERVAL 2 and DELAY 45 give
			// "245". It reads back the same only while INTERVAL is a single digit.
			new Field4(d, "AUTO_SPAN").assign(List.GetItemValueInt("INTERVAL", 1).ToString() + List.GetItemValueInt("DELAY", 30).ToString());
		}
	}
}
