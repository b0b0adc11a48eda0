/*
 * First page after the welcome page of the user import wizard, built as four option buttons in a
 * loop, one per source key in g_types. Init reselects the stored TYPE, ValidateData writes the
 * checked key back, and GetNextStep maps that key to the step 2 page for the source. Back returns
 * to the welcome page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Step 1 of the user import wizard: where the users come from (Active Directory, Exchange 5.5,
	/// Lotus Notes or typed in). Stores the choice as ItemDataList["TYPE"].
	/// </summary>
	public class ucImportStep1 : BaseUCWizard
	{
		/// <summary>
		/// Each key serves as the TYPE value, the radio button's name and the suffix of its
		/// resource key, and radioTypes is indexed in the same order.
		/// </summary>
		private static readonly string[] g_types = { "AD", "EX55", "NOTES", "MANUAL" };
		private RadioButton[] radioTypes = new RadioButton[4];
		private Label lblDesc = new Label();

		public ucImportStep1()
		{
			Font = new Font("Tahoma", 8.25F);
			Size = new Size(456, 304);
			lblDesc.SetBounds(8, 8, 440, 40);
			lblDesc.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP1_LBLDESC");
			Controls.Add(lblDesc);
			for (int i = 0; i < g_types.Length; i++)
			{
				radioTypes[i] = new RadioButton();
				radioTypes[i].Name = "radio" + g_types[i];
				radioTypes[i].Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP1_RADIO" + g_types[i]);
				// The options are 28 pixels apart, so the fourth one (i = 3) sits at y = 140.
				radioTypes[i].SetBounds(16, 56 + i * 28, 420, 20);
				Controls.Add(radioTypes[i]);
			}
			radioTypes[0].Checked = true;
		}

		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 1;
			StepCount = 3;
			FormCaption = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_CAPTION", StepIndex.ToString(), StepCount.ToString());
			WizardCaption = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP1_CAPTION");
			CaptionImage = null;
			EnableBack = true;
			EnableNext = true;
			// Coming back from step 2 shows the source chosen before.
			int index = Array.IndexOf(g_types, ItemDataList.GetItemValueStr("TYPE", "AD"));
			// A stored value that is not in g_types gives -1, which falls back to the first
			// option.
			radioTypes[index < 0 ? 0 : index].Checked = true;
		}

		public override bool ValidateData(bool ShowMessages)
		{
			// If no option is checked, TYPE keeps its previous value.
			for (int i = 0; i < g_types.Length; i++)
				if (radioTypes[i].Checked)
					ItemDataList.UpdateItem("TYPE", g_types[i]);
			return true;
		}

		public override BaseUCWizard GetNextStep()
		{
			try
			{
				switch (ItemDataList.GetItemValueStr("TYPE", "AD"))
				{
					case "EX55": return new ucImportStep2_Ex55();
					case "NOTES": return new ucImportStep2_Notes();
					case "MANUAL": return new ucImportStep2_Manual();
					default: return new ucImportStep2_AD();
				}
			}
			catch (Exception e)
			{
				// If building the page fails, the error is shown and null is returned instead of a
				// step.
				frmException frm = new frmException(e, Folder.Component);
				frm.ShowDialog();
			}
			return null;
		}

		public override BaseUCWizard GetPrevStep()
		{
			return new ucImportStep0();
		}
	}
}
