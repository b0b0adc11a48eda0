/*
 * Summary and Finish page of the folder wizard. Init fills the label with the name and path held
 * in ItemDataList. ValidateData with ShowMessages true does the actual creation, so everything the
 * earlier pages stored must already be in ItemDataList. A null next step marks this as the last
 * page, and Back returns to ucStep3.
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
	/// Last step of the new folder wizard: Finish creates the child folder and its
	/// PP4_MONITOR_FOLDERS row (MONITOR_ID and FOLDER_ID both the new folder's ID).
	/// </summary>
	public class ucStep4 : BaseUCWizard
	{
		private Label lblDesc = new Label();

		public ucStep4()
		{
			lblDesc.Dock = DockStyle.Fill;
			Controls.Add(lblDesc);
			Size = new Size(456, 304);
		}

		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 4;
			StepCount = 4;
			FormCaption = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_CAPTION", StepIndex.ToString(), StepCount.ToString());
			WizardCaption = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP4_CAPTION");
			CaptionImage = null;
			EnableBack = true;
			EnableNext = true;
			lblDesc.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP4_LBLDESC", ItemDataList.GetItemValueStr("NAME", ""), ItemDataList.GetItemValueStr("PATH", ""));
		}

		public override bool ValidateData(bool ShowMessages)
		{
			// Back validates with false: the folder is only created on Finish.
			if (!ShowMessages)
				return true;
			string name = ItemDataList.GetItemValueStr("NAME", "");
			// An id of 0 means the subfolder was not created. The error names the folder as
			// already existing, and returning false keeps the wizard on this page.
			int id = Folder.CreateSubFolderEx(name, ItemDataList.GetItemValueStr("DESC", ""));
			if (id == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("FRM_NEWFOLDER_FOLDEREXISTS", name), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			Data4 d = new Data4(Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS");
			// appendStart and blank start an empty record. Both ID columns get the new id before
			// the mapped fields are written, and append commits the record.
			d.appendStart(0);
			d.blank();
			new Field4(d, "MONITOR_ID").assignInt(id);
			new Field4(d, "FOLDER_ID").assignInt(id);
			ucStep1.Write(d, ItemDataList);
			d.append();
			d.close();
			return true;
		}

		public override BaseUCWizard GetPrevStep()
		{
			return new ucStep3();
		}

		public override BaseUCWizard GetNextStep()
		{
			return null;
		}
	}
}
