/*
 * Modal dialog shown before a large folder is listed: the user picks how many of its messages to
 * read and whether to skip the question next time. The caller shows it and, after it closes, reads
 * ReadNoMessages and DontShowAgain. OK and Cancel close it through their DialogResult values, so
 * it needs no click handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Asked before a large folder is listed: how many messages to read, and whether to ask again.
	/// </summary>
	public class frmLargeFolder : Form
	{
		internal NumericUpDown txtMessages = new NumericUpDown();
		internal CheckBox chkDontShowAgain = new CheckBox();

		public frmLargeFolder(PP_Folder Folder, int MessageCount)
		{
			Text = Folder.Name;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 150);
			Label lbl = new Label();
			lbl.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMLARGEFOLDER_LBLDESC", MessageCount);
			lbl.SetBounds(8, 8, 344, 40);
			txtMessages.SetBounds(8, 52, 100, 20);
			txtMessages.Minimum = 1;
			// The spinner runs from 1 to MessageCount. It starts at the smaller of the count and
			// 2000, so 5000 messages start at 2000 and 300 messages start at 300.
			txtMessages.Maximum = MessageCount;
			txtMessages.Value = Math.Min(MessageCount, 2000);
			chkDontShowAgain.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMLARGEFOLDER_CHKDONTSHOWAGAIN");
			chkDontShowAgain.SetBounds(8, 82, 344, 20);
			Button btnOK = new Button(), btnCancel = new Button();
			btnOK.Name = "btnOK";
			btnOK.Text = ResourceUtils.GetString("BTN_OK");
			btnOK.DialogResult = DialogResult.OK;
			btnOK.SetBounds(196, 116, 75, 24);
			btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.SetBounds(277, 116, 75, 24);
			Controls.AddRange(new Control[] { lbl, txtMessages, chkDontShowAgain, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		public int ReadNoMessages
		{
			// The spinner's Value is a decimal. With the default of no decimal places it holds
			// whole numbers, so the cast returns the number shown.
			get { return (int)txtMessages.Value; }
		}

		public bool DontShowAgain
		{
			get { return chkDontShowAgain.Checked; }
		}
	}
}
