using System;
using System.Windows.Forms;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// The templates of one folder (under its FOLDER_ID, where ucStep3 stores them) with New, Properties,
	/// Delete and New folder.
	/// </summary>
	public class ucDefTasklist : ucBaseTasklist
	{
		/// <summary>PP4_TEMPLATES.TYPE 1, 2 and 3 as GetItemPropertyPages names them.</summary>
		private static readonly string[] Types = { "EMAIL", "TAG", "DISCLAIMER" };
		private static readonly string[] TypeNames = { "PP4_TEMPLATES_TASKLIST_TYPE_NOTIFICATION", "PP4_TEMPLATES_TASKLIST_TYPE_TAG", "PP4_TEMPLATES_TASKLIST_TYPE_DISCLAIMER" };
		private Label lblCaption, lblDesc;
		private ListView listItems;
		private Button btnNew, btnProperties, btnDel, btnNewFolder;

		public ucDefTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
		{
			this.StatusBarEvent = StatusbarEventHandler;
			lblCaption = new Label() { Dock = DockStyle.Top, Height = 24, Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold) };
			lblDesc = new Label() { Dock = DockStyle.Top, Height = 36 };
			listItems = new ListView() { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
			listItems.Columns.Add(ResourceUtils.GetString("FRM_SELECTTEMPLATE_COLNAME"), 160);
			listItems.Columns.Add(ResourceUtils.GetString("FRM_SELECTTEMPLATE_COLTYPE"), 80);
			listItems.Columns.Add(ResourceUtils.GetString("FRM_SELECTTEMPLATE_COLDESC"), 300);
			listItems.SelectedIndexChanged += delegate { UpdateSecurity(); };
			listItems.DoubleClick += btnProperties_Click;
			FlowLayoutPanel panelButtons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 32 };
			btnNew = AddButton(panelButtons, "BTN_NEW", btnNew_Click);
			btnProperties = AddButton(panelButtons, "BTN_PROPERTIES", btnProperties_Click);
			btnDel = AddButton(panelButtons, "BTN_DELETE", btnDel_Click);
			btnNewFolder = AddButton(panelButtons, "BTN_NEWFOLDER", btnNewFolder_Click);
			Controls.AddRange(new Control[] { listItems, panelButtons, lblDesc, lblCaption });
		}

		private static Button AddButton(Control Parent, string Key, EventHandler Handler)
		{
			Button btn = new Button() { Text = ResourceUtils.GetString(Key), AutoSize = true };
			btn.Click += Handler;
			Parent.Controls.Add(btn);
			return btn;
		}

		public override void UpdateSecurity()
		{
			bool selected = listItems.SelectedItems.Count > 0;
			btnNew.Enabled = Rights.Create;
			btnProperties.Enabled = selected && Rights.Edit;
			btnDel.Enabled = selected && Rights.Delete;
			btnNewFolder.Enabled = Rights.Owner;
		}

		public override void UpdateInformation()
		{
			try
			{
				lblCaption.Text = Folder.Name;
				lblDesc.Text = Folder.Description;
				listItems.Items.Clear();
				Code4 cb = Folder.Component.Computer.Codebase;
				Data4 data = new Data4(cb, "PP4_TEMPLATES");
				if (cb.errorCode != 0)
				{
					frmDataError f = new frmDataError(cb);
					f.ShowDialog();
					f.Dispose();
					return;
				}
				Field4 fID = new Field4(data, "TMPL_ID"), fName = new Field4(data, "NAME"), fDesc = new Field4(data, "DESC"), fType = new Field4(data, "TYPE"), fFolder = new Field4(data, "FOLDER_ID");
				for (data.top(); data.eof() == 0; data.skip(1))
				{
					if (fFolder.getInt() != Folder.FolderID || fType.getInt() < 1 || fType.getInt() > 3)
						continue;
					ListViewItem item = listItems.Items.Add(fName.str().Trim());
					item.SubItems.Add(ResourceUtils.GetString(TypeNames[fType.getInt() - 1]));
					item.SubItems.Add(fDesc.str().Trim());
					item.Tag = Types[fType.getInt() - 1];
					item.Name = fID.getInt().ToString();
				}
				data.close();
				UpdateSecurity();
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.Rights.Create && this.Folder.NewItemWizard(""))
					this.UpdateInformation();
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		private void btnProperties_Click(object sender, EventArgs e)
		{
			try
			{
				if (listItems.SelectedItems.Count > 0 && this.Rights.Edit)
				{
					ListViewItem item = listItems.SelectedItems[0];
					if (this.Folder.ItemProperties(this.Folder.Component.ComponentDescriptor.GetItemPropertyPages((string)item.Tag), item.Name, item.Text))
						this.UpdateInformation();
				}
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		private void btnDel_Click(object sender, EventArgs e)
		{
			try
			{
				if (listItems.SelectedItems.Count == 0 || !this.Rights.Delete)
					return;
				ListViewItem item = listItems.SelectedItems[0];
				if (MessageBox.Show(this, ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_DELETE_CONFIRM", item.Text), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;
				Code4 cb = this.Folder.Component.Computer.Codebase;
				DataUtils.DeleteFromTable(cb, "PP4_TEMPLATES", "TMPL_ID=" + item.Name, true);
				this.UpdateInformation();
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		private void btnNewFolder_Click(object sender, EventArgs e)
		{
			if (this.Rights.Owner)
				this.Folder.CreateSubFolder();
		}
	}
}
