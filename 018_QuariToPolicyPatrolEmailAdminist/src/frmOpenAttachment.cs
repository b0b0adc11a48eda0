/*
 * Handles an attachment in two parts. A dialog asks whether to open or save it and reports the
 * choice through Action. A helper opens a file with the program registered for its type, waits for
 * that program to exit and then deletes the file. WaitForProgramCompletion blocks the calling
 * thread for as long as the program runs.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PP4_RedoLib;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Asks whether an attachment is opened or saved to disk.
	/// </summary>
	public class frmOpenAttachment : Form
	{
		internal RadioButton optOpen = new RadioButton();
		internal RadioButton optSave = new RadioButton();

		public frmOpenAttachment(IRedoAttachment4 Attachment)
		{
			Text = Attachment.DisplayName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(320, 110);
			optOpen.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMOPENATTACHMENT_OPTOPEN");
			optOpen.SetBounds(8, 8, 304, 20);
			// Open is preselected, so pressing Enter accepts opening.
			optOpen.Checked = true;
			optSave.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMOPENATTACHMENT_OPTSAVE");
			optSave.SetBounds(8, 36, 304, 20);
			Button btnOK = new Button(), btnCancel = new Button();
			btnOK.Name = "btnOK";
			btnOK.Text = ResourceUtils.GetString("BTN_OK");
			btnOK.DialogResult = DialogResult.OK;
			btnOK.SetBounds(156, 76, 75, 24);
			btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.SetBounds(237, 76, 75, 24);
			Controls.AddRange(new Control[] { optOpen, optSave, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		public PP_OpenAttachmentEnum Action
		{
			// Any state other than Open being checked is reported as SaveToDisk.
			get { return optOpen.Checked ? PP_OpenAttachmentEnum.Open : PP_OpenAttachmentEnum.SaveToDisk; }
		}
	}

	/// <summary>
	/// Opens a saved attachment in its program and deletes the temporary file once it exits.
	/// </summary>
	public class OpenAttachmentThread
	{
		private string path;

		public OpenAttachmentThread(string Path)
		{
			path = Path;
		}

		public void WaitForProgramCompletion()
		{
			try
			{
				// Starting a document path opens it with its associated program. Process.Start
				// returns null when no new process is started, and then the file is deleted right
				// away.
				Process p = Process.Start(path);
				if (p != null)
					p.WaitForExit();
				// Errors from starting, waiting or deleting are all ignored; if the start fails,
				// the delete is not reached.
				File.Delete(path);
			}
			catch
			{
			}
		}
	}
}
