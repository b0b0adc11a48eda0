/*
 * The last wizard step collects the filter's name and description and writes both into the shared
 * ItemDataList on every validation. Back rebuilds the step 2 page from the TYPE item. Finish first
 * appends the row and records its new id as PKID, then passes the same folder and ItemDataList to
 * a fresh step 2 page for saving. In property mode the caption and name field are hidden and
 * validation always passes. The control's size is restored from LayoutUtils on construction and
 * stored back on disposal.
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
	/// Wizard step 3 of 3: name and description of the new filter. Finish appends the PP4_FILTERS row
	/// (TYPE 1 word, 2 file, 3 e-mail) and lets the step 2 page of that type save the rest and the entries.
	/// As a property page it edits the description, which the list page saves.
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

		public ucStep3()
		{
			try
			{
				InitializeComponent();
				// This must follow InitializeComponent, because it sizes the controls built there.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				lblDesc.Text = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP3_LBLDESC");
				lblName.Text = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP3_LBLNAME");
				lblDescription.Text = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP3_LBLDESCRIPTION");
			}
			catch (Exception ex)
			{
				// Construction errors are shown rather than thrown, so the page can appear with
				// only part of its text set.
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
			StepIndex = 3;
			StepCount = 3;
			CaptionImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;
			FormCaption = ResourceUtils.GetString("PP4_FILTERS_WIZARD_CAPTION", StepIndex.ToString(), StepCount.ToString());
			WizardCaption = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP3_CAPTION");
			// The fields are refilled from ItemDataList, so text typed earlier survives a trip
			// Back and then Next.
			txtName.Text = ItemDataList.GetItemValueStr("NAME", "");
			txtDesc.Text = ItemDataList.GetItemValueStr("DESC", "");
			// as a property page (after the list page's LoadPropertyData) only the description is edited
			if (PropertiesMode)
			{
				FormCaption = WizardCaption = ResourceUtils.GetString("ALLFORMS_TABDESC");
				panelCaption.Visible = lblName.Visible = txtName.Visible = false;
			}
		}

		public override bool ValidateData(bool ShowMessages)
		{
			// Both items are updated before any check, so a rejected name is still kept in the
			// list; the description is stored untrimmed.
			ItemDataList.UpdateItem("NAME", txtName.Text.Trim());
			ItemDataList.UpdateItem("DESC", txtDesc.Text);
			string error = null;
			if (PropertiesMode)
				return true;
			if (txtName.Text.Trim().Length == 0)
				error = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP3_VALIDATION_EMPTYNAME");
			else if (DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase, "PP4_FILTERS", "NAME", txtName.Text, true, "FOLDER_ID", FolderID))
				error = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP3_VALIDATION_ITEMEXISTS", txtName.Text.Trim());
			if (error == null)
				return true;
			if (ShowMessages)
				MessageBox.Show(this, error, ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			// Focus returns to the name even when ShowMessages is false.
			txtName.Focus();
			return false;
		}

		public override BaseUCWizard GetPrevStep()
		{
			// Any other TYPE yields null.
			switch (ItemDataList.GetItemValueStr("TYPE", ""))
			{
				case "WORD": return new ucStep2_word();
				case "FILE": return new ucStep2_file();
				case "EMAIL": return new ucStep2_email();
			}
			return null;
		}

		/// <summary>Finish: the new row, then the step 2 page's SavePropertyData for it (PKID).</summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				Code4 cb = Folder.Component.Computer.Codebase;
				Data4 d = new Data4(cb, "PP4_FILTERS");
				// If the table cannot be opened, the data error dialog is shown and no row is
				// added.
				if (cb.errorCode != 0)
				{
					frmDataError frm = new frmDataError(cb);
					frm.ShowDialog();
					frm.Dispose();
					return null;
				}
				int id = DataUtils.GetNextPKEx(d, "FLT_ID");
				// The 14-digit timestamp plus a terminating null fills a 15-wide date field.
				string now = DateTime.Now.ToString("yyyyMMddHHmmss") + "\0";
				d.appendStart();
				d.blank();
				new Field4(d, "FLT_ID").assignInt(id);
				new Field4(d, "NAME").assignUnicode(ItemDataList.GetItemValueStr("NAME", ""));
				// TYPE comes from the type's position plus one: WORD gives 1, FILE 2, EMAIL 3; an
				// unlisted name gives -1 + 1 = 0.
				new Field4(d, "TYPE").assignInt(Array.IndexOf(new string[] { "WORD", "FILE", "EMAIL" }, ItemDataList.GetItemValueStr("TYPE", "")) + 1);
				new Field4(d, "FOLDER_ID").assignInt(FolderID);
				new Field4(d, "C_DATE").assign(now);
				new Field4(d, "C_USER").assignUnicode(Folder.Component.Computer.User.Username);
				d.append();
				// The table is closed before the step 2 page runs its own save.
				d.close();
				ItemDataList.UpdateItem("PKID", id);
				BaseUCWizard page = GetPrevStep();
				// The new page gets the folder and the shared ItemDataList, including PKID, before
				// SavePropertyData reads them.
				page.Folder = Folder;
				page.ItemDataList = ItemDataList;
				page.SavePropertyData();
				page.Dispose();
			}
			catch (Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}
			// Null is returned on success and on failure alike.
			return null;
		}

		/// <summary>Filters of a component's root folder are kept under FOLDER_ID 0 (as frmSelectFilter reads them).</summary>
		private int FolderID
		{
			get { return Folder.ParentID == -1 ? 0 : Folder.FolderID; }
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
			panelCaption.Controls.Add(lblDesc);
			panelCaption.Controls.Add(picCaption);
			panelCaption.Dock = DockStyle.Top;
			panelCaption.Height = 32;
			lblDesc.Dock = DockStyle.Fill;
			picCaption.Visible = false;
			lblName.Dock = lblDescription.Dock = txtName.Dock = DockStyle.Top;
			lblName.Height = lblDescription.Height = 20;
			txtName.MaxLength = 100;
			txtDesc.Dock = DockStyle.Fill;
			txtDesc.Multiline = true;
			txtDesc.MaxLength = 200;
			Controls.Add(txtDesc);
			Controls.Add(lblDescription);
			Controls.Add(txtName);
			Controls.Add(lblName);
			Controls.Add(panelCaption);
			Font = new Font("Tahoma", 8.25F);
			Name = "ucStep3";
			Size = new Size(464, 304);
		}
	}
}
