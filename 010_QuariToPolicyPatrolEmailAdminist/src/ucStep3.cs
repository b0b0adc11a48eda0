/*
 * Final page of the auto-reply wizard, also used as the first property page. Init fills the fields
 * from ItemDataList and, in properties mode, hides the name and the caption panel. ValidateData
 * copies the fields back. Only outside properties mode does it check that the name is non-empty
 * and not already used in this folder. GetNextStep acts as Finish: it appends one PP4_AUTOREPLY
 * row built from the values the earlier steps left in ItemDataList, then returns null to end the
 * wizard.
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
	/// Last wizard step: name, description and enable of the new auto-reply; as a property page, description and enable.
	/// Finish appends the PP4_AUTOREPLY row with the filter, template and schedule of steps 1 to 3.
	/// </summary>
	public class ucStep3 : BaseUCWizard
	{
		private Panel panelCaption;
		private Label lblDesc;
		private PictureBox picCaption;
		private Label lblName;
		private TextBox txtName;
		private Label lblDescription;
		private TextBox txtDesc;
		private CheckBox chkEnable;

		public ucStep3()
		{
			// Construction errors are shown in a dialog instead of being thrown, so the
			// constructor still completes.
			try
			{
				InitializeComponent();
				// Restores a saved size for this page. Dispose saves it back, so the two calls
				// pair up over the page's lifetime.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				lblDesc.Text = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP3_LBLDESC");
				lblName.Text = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP3_LBLNAME");
				lblDescription.Text = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP3_LBLDESCRIPTION");
				chkEnable.Text = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP3_CHKENABLE");
			}
			catch (Exception ex)
			{
				new frmException(ex).ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
			base.Dispose(disposing);
		}

		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 4;
			StepCount = 4;
			CaptionImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;
			FormCaption = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_CAPTION", StepIndex.ToString(), StepCount.ToString());
			WizardCaption = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP3_CAPTION");
			txtName.Text = ItemDataList.GetItemValueStr("NAME", "");
			txtDesc.Text = ItemDataList.GetItemValueStr("DESC", "");
			// Defaults to enabled for a new item. ValidateData writes ENABLED from the box before
			// Finish reads it.
			chkEnable.Checked = ItemDataList.GetItemValueBool("ENABLED", true);
			// As properties (ucStep1 saves the row) the name stays as it is: description and enable only.
			if (PropertiesMode)
			{
				WizardCaption = ResourceUtils.GetString("ALLFORMS_TABDESC");
				panelCaption.Visible = lblName.Visible = txtName.Visible = false;
			}
		}

		public override bool ValidateData(bool ShowMessages)
		{
			// Values are written before any check, so they stay in ItemDataList even when
			// validation fails. The name is trimmed, so "  Out of office " is stored as "Out of
			// office".
			ItemDataList.UpdateItem("NAME", txtName.Text.Trim());
			ItemDataList.UpdateItem("DESC", txtDesc.Text);
			ItemDataList.UpdateItem("ENABLED", chkEnable.Checked);
			string error = null;
			// Properties mode skips both name checks because the name cannot be edited there.
			if (PropertiesMode)
				return true;
			// An empty or all-space name fails first. Otherwise the trimmed name is looked up
			// among PP4_AUTOREPLY rows with this folder's FOLDER_ID.
			if (txtName.Text.Trim().Length == 0)
				error = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP3_VALIDATION_EMPTYNAME");
			else if (DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase, "PP4_AUTOREPLY", "NAME", txtName.Text.Trim(), true, "FOLDER_ID", Folder.FolderID))
				error = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP3_VALIDATION_ITEMEXISTS", txtName.Text.Trim());
			if (error == null)
				return true;
			if (ShowMessages)
				MessageBox.Show(this, error, ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			// Focus moves to the name box even when messages are suppressed.
			txtName.Focus();
			return false;
		}

		public override BaseUCWizard GetPrevStep()
		{
			return new ucStepSchedule();
		}

		/// <summary>Finish: appends the row.</summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				Code4 cb = Folder.Component.Computer.Codebase;
				// A nonzero errorCode means the table could not be opened. The error dialog is
				// then shown, and no row is written.
				Data4 d = new Data4(cb, "PP4_AUTOREPLY");
				if (cb.errorCode != 0)
				{
					frmDataError frm = new frmDataError(cb);
					frm.ShowDialog();
					frm.Dispose();
					return null;
				}
				int id = DataUtils.GetNextPKEx(d, "REPLY_ID");
				d.appendStart();
				// The record buffer is cleared, so columns not assigned below, such as TYPE, start
				// blank.
				d.blank();
				new Field4(d, "REPLY_ID").assignInt(id);
				new Field4(d, "NAME").assignUnicode(ItemDataList.GetItemValueStr("NAME", ""));
				new Field4(d, "DESC").assignUnicode(ItemDataList.GetItemValueStr("DESC", ""));
				// Booleans are stored as 1 or 0 in the N1 columns ENABLE and USE_SCH.
				new Field4(d, "ENABLE").assignInt(ItemDataList.GetItemValueBool("ENABLED", false) ? 1 : 0);
				// Ids default to 0 when no step set them. Item keys and column names differ here:
				// TEMPLATE_ID goes to TMPL_ID and SCHEDULE_ID goes to SCH_ID.
				new Field4(d, "FILTER_ID").assignInt(ItemDataList.GetItemValueInt("FILTER_ID", 0));
				new Field4(d, "TMPL_ID").assignInt(ItemDataList.GetItemValueInt("TEMPLATE_ID", 0));
				new Field4(d, "USE_SCH").assignInt(ItemDataList.GetItemValueBool("USE_SCHEDULE", false) ? 1 : 0);
				new Field4(d, "SCH_ID").assignInt(ItemDataList.GetItemValueInt("SCHEDULE_ID", 0));
				new Field4(d, "FOLDER_ID").assignInt(Folder.FolderID);
				// The timestamp is 14 digits, from year down to second, with a trailing NUL, which
				// fits the C15 column. Creation and last-modified are both taken from the clock at
				// Finish.
				new Field4(d, "C_DATE").assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				new Field4(d, "C_USER").assignUnicode(Folder.Component.Computer.User.Username);
				new Field4(d, "LM_DATE").assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				new Field4(d, "LM_USER").assignUnicode(Folder.Component.Computer.User.Username);
				// append commits the record, and close releases the table opened above.
				d.append();
				d.close();
			}
			catch (Exception ex)
			{
				// The error is reported with the component for context, and the method then
				// returns null, as on success.
				new frmException(ex, Folder.Component).ShowDialog();
			}
			// Returning null ends the wizard whether or not the row was written.
			return null;
		}

		private void InitializeComponent()
		{
			panelCaption = new Panel();
			lblDesc = new Label();
			picCaption = new PictureBox();
			lblName = new Label();
			txtName = new TextBox();
			lblDescription = new Label();
			txtDesc = new TextBox();
			chkEnable = new CheckBox();
			txtName.Name = "txtName";
			txtDesc.Name = "txtDesc";
			chkEnable.Name = "chkEnable";
			panelCaption.Controls.Add(lblDesc);
			panelCaption.Controls.Add(picCaption);
			panelCaption.Dock = DockStyle.Top;
			panelCaption.Height = 32;
			lblDesc.Dock = DockStyle.Fill;
			picCaption.Visible = false;
			lblName.Dock = lblDescription.Dock = txtName.Dock = chkEnable.Dock = DockStyle.Top;
			lblName.Height = lblDescription.Height = 20;
			txtName.MaxLength = 100;
			txtDesc.Dock = DockStyle.Fill;
			txtDesc.Multiline = true;
			txtDesc.MaxLength = 200;
			Controls.Add(txtDesc);
			Controls.Add(lblDescription);
			Controls.Add(chkEnable);
			Controls.Add(txtName);
			Controls.Add(lblName);
			Controls.Add(panelCaption);
			Font = new Font("Tahoma", 8.25F);
			Name = "ucStep4";
			Size = new Size(464, 304);
		}
	}
}
