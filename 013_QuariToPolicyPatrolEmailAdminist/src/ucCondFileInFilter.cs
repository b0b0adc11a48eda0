// Missing editor of CondFileInFilter (HelpUtils names it), written as its siblings in 026 (ucBaseTwoStepRuleDialog): the
// list of the attachment filters the condition holds, Add through frmSelectFilter("ATTACH") and Remove. The data is the
// filter ids joined by "|", the description their names.
using System;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucCondFileInFilter : ucBaseRuleDialog
	{
		private Label lblTitle = new Label() { Dock = DockStyle.Top };
		private GroupBox groupSelected = new GroupBox() { Dock = DockStyle.Fill };
		private ListBox listSelected = new ListBox() { Dock = DockStyle.Fill, IntegralHeight = false };
		private Button btnAdd = new Button() { AutoSize = true };
		private Button btnRemove = new Button() { AutoSize = true };
		private PP_Folder Folder = null;

		/// <summary>One picked filter; the list shows its name.</summary>
		private class FilterItem
		{
			public int ID;
			public string Name;
			public override string ToString() { return Name; }
		}

		public ucCondFileInFilter(CondFileInFilter Condition)
		{
			Name = "ucCondFileInFilter";
			lblTitle.Text = Condition.Name;
			lblTitle.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
			groupSelected.Text = Condition.SelectedDataDesc;
			groupSelected.Controls.Add(listSelected);
			FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 32 };
			btnAdd.Text = ResourceUtils.GetString("BTN_ADD");
			btnRemove.Text = ResourceUtils.GetString("BTN_REMOVE");
			btnAdd.Click += new EventHandler(btnAdd_Click);
			btnRemove.Click += new EventHandler(btnRemove_Click);
			buttons.Controls.AddRange(new Control[] { btnAdd, btnRemove });
			Controls.AddRange(new Control[] { groupSelected, buttons, lblTitle });
		}

		public override System.Drawing.Size MinimumSize
		{
			get { return new System.Drawing.Size(420, 300); }
		}

		/// <summary>
		/// Data is "12|7"; a filter that PP4_FILTERS does not name keeps its id as its text, so
		/// reopening a rule never drops it.
		/// </summary>
		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				this.Folder = Folder;
				listSelected.Items.Clear();
				foreach (string s in Data.Split('|'))
				{
					if (s.Length > 0)
					{
						FilterItem item = new FilterItem();
						item.ID = Convert.ToInt32(s);
						item.Name = Folder == null ? "" : DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + item.ID, "NAME");
						if (item.Name.Length == 0)
							item.Name = s;
						listSelected.Items.Add(item);
					}
				}
			}
			catch (Exception ex)
			{
				new frmException(ex).ShowDialog();
			}
		}

		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";
			foreach (FilterItem item in listSelected.Items)
			{
				Data += (Data.Length > 0 ? "|" : "") + item.ID;
				Description += (Description.Length > 0 ? "," : "") + item.Name;
			}
		}

		public override bool ValidateSelection(bool ShowMessage)
		{
			if (listSelected.Items.Count == 0)
			{
				if (ShowMessage)
					MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEINFILTER_VALIDATION_NOFILTERSELECTED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			try
			{
				// Without the filters component the click does nothing, as in ucActAddRecipientFilter.
				PP_Component Comp = Folder.Component.Computer.FindComponent("PP4_FILTERS.DLL");
				if (Comp != null)
				{
					frmSelectFilter frm = new frmSelectFilter("ATTACH");
					frm.FillList(Comp.ParentFolder, 0);
					if (frm.ShowDialog(this) == DialogResult.OK && frm.SelectedID > 0)
					{
						bool known = false;
						foreach (FilterItem i in listSelected.Items)
							known = known || i.ID == frm.SelectedID;
						if (!known)
						{
							FilterItem item = new FilterItem();
							item.ID = frm.SelectedID;
							item.Name = frm.SelectedName;
							listSelected.Items.Add(item);
						}
					}
					frm.Dispose();
				}
			}
			catch (Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			if (listSelected.SelectedIndex != -1)
				listSelected.Items.RemoveAt(listSelected.SelectedIndex);
		}
	}
}
