// Missing base of the two-list rule editors (026 ucCondRecipientInFilter, ucCondSenderInFilter; 013 ucCondFileInFilter): a title, the list of the
// filters the condition holds (uctSelectedData) and the picking of available filters (uctUnselectedData: Add through
// frmSelectFilter, Remove). The data is the filter ids joined by "|", the description their names, as ucCondHeaderInFilter.
using System;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components.ControlComponents;

namespace QuariTo.PolicyPatrol.Email.Administration.Components.ControlComponents
{
	public class ucRuleTitle : Label
	{
		public string Title { get { return Text; } set { Text = value; } }
	}

	public class ucRuleDataList : GroupBox
	{
		public PP_ButtonBarButton[] Buttons;
		public void setValues(string Caption, PP_ButtonBarButton[] Buttons)
		{
			Text = Caption;
			this.Buttons = Buttons;
		}
	}
}

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public enum PP_ButtonBarButton { CASESENSITIVE, REGEXP }
	public enum uc_RChangeMode { ONLY_SELECT }

	public class ucBaseTwoStepRuleDialog : ucBaseRuleDialog
	{
		protected uc_RChangeMode m_RChangeMode;
		protected BaseCondition m_RuleParent;
		protected ucRuleTitle uctRuleTitle = new ucRuleTitle();
		protected ucRuleDataList uctUnselectedData = new ucRuleDataList();
		protected ucRuleDataList uctSelectedData = new ucRuleDataList();
		/// <summary>The frmSelectFilter type of the filters picked.</summary>
		protected string m_FilterType = "EMAIL";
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

		public ucBaseTwoStepRuleDialog()
		{
			uctRuleTitle.Dock = DockStyle.Top;
			uctRuleTitle.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
			uctSelectedData.Dock = DockStyle.Fill;
			uctSelectedData.Controls.Add(listSelected);
			uctUnselectedData.Dock = DockStyle.Bottom;
			uctUnselectedData.Height = 56;
			FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Fill };
			btnAdd.Text = ResourceUtils.GetString("BTN_ADD");
			btnRemove.Text = ResourceUtils.GetString("BTN_REMOVE");
			btnAdd.Click += new EventHandler(btnAdd_Click);
			btnRemove.Click += new EventHandler(btnRemove_Click);
			buttons.Controls.AddRange(new Control[] { btnAdd, btnRemove });
			uctUnselectedData.Controls.Add(buttons);
			Controls.AddRange(new Control[] { uctSelectedData, uctUnselectedData, uctRuleTitle });
		}

		public override System.Drawing.Size MinimumSize
		{
			get { return new System.Drawing.Size(420, 300); }
		}

		/// <summary>
		/// Data is "12|7"; a filter's name is read from PP4_FILTERS, and one that is not found keeps
		/// its id as its text, so reopening a rule never drops it.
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
			// At least one filter must be picked for the condition to be valid.
			if (listSelected.Items.Count == 0)
			{
				if (ShowMessage)
					MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMINFILTER_VALIDATION_NOFILTERSELECTED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Without the filters component the click does nothing, as in ucActAddRecipientFilter. A
		/// filter already in the list is not added twice.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			try
			{
				PP_Component Comp = Folder.Component.Computer.FindComponent("PP4_FILTERS.DLL");
				if (Comp != null)
				{
					frmSelectFilter frm = new frmSelectFilter(m_FilterType);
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
