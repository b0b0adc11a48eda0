using System;
using System.Windows.Forms;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>Schedules taskpad: the PP4_SCHEDULES rows with New, Properties and Delete.</summary>
	public class ucDefTaskpad : ucBaseTaskpad
	{
		private Label lblCaption, lblDesc;
		private ListView listItems;
		private Button btnNew, btnProperties, btnDel;

		public ucDefTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
		{
			this.StatusBarEvent = StatusbarEventHandler;
			lblCaption = new Label() { Dock = DockStyle.Top, Height = 24, Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold), Text = ResourceUtils.GetString("PP4_SCHEDULES_TASKPAD_LBLCAPTION") };
			lblDesc = new Label() { Dock = DockStyle.Top, Height = 36, Text = ResourceUtils.GetString("PP4_SCHEDULES_TASKPAD_LBLDESC") };
			listItems = new ListView() { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
			listItems.Columns.Add(ResourceUtils.GetString("PP4_SCHEDULES_TASKPAD_COLNAME"), 160);
			listItems.Columns.Add(ResourceUtils.GetString("PP4_SCHEDULES_TASKPAD_COLDESC"), 400);
			listItems.SelectedIndexChanged += delegate { UpdateSecurity(); };
			listItems.DoubleClick += btnProperties_Click;
			FlowLayoutPanel panelButtons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 32 };
			btnNew = AddButton(panelButtons, "BTN_NEW", btnNew_Click);
			btnProperties = AddButton(panelButtons, "ALLFORMS_MENU_PROPERTIES", btnProperties_Click);
			btnDel = AddButton(panelButtons, "BTN_DELETE", btnDel_Click);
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
		}

		public override void UpdateInformation()
		{
			try
			{
				Code4 cb = Folder.Component.Computer.Codebase;
				listItems.Items.Clear();
				Data4 data = new Data4(cb, "PP4_SCHEDULES");
				if (cb.errorCode != 0)
				{
					frmDataError f = new frmDataError(cb);
					f.ShowDialog();
					f.Dispose();
					return;
				}
				Field4 fID = new Field4(data, "SCH_ID"), fName = new Field4(data, "NAME"), fDesc = new Field4(data, "DESC");
				for (data.top(); data.eof() == 0; data.skip(1))
				{
					ListViewItem item = listItems.Items.Add(fName.str().Trim());
					item.SubItems.Add(fDesc.str().Trim());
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
					if (this.Folder.ItemProperties(this.Folder.Component.ComponentDescriptor.GetItemPropertyPages(""), item.Name, item.Text))
						this.UpdateInformation();
				}
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>Deletes the selected schedule once the user confirms.</summary>
		private void btnDel_Click(object sender, EventArgs e)
		{
			try
			{
				if (listItems.SelectedItems.Count == 0 || !this.Rights.Delete)
					return;
				ListViewItem item = listItems.SelectedItems[0];
				if (MessageBox.Show(this, ResourceUtils.GetString("PP4_SCHEDULES_TASKPAD_DELETE_CONFIRM", item.Text), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;
				Code4 cb = this.Folder.Component.Computer.Codebase;
				DataUtils.DeleteFromTable(cb, "PP4_SCHEDULES", "SCH_ID=" + item.Name, true);
				this.UpdateInformation();
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}
	}
}
