// Missing base of the two-list rule editors (ucCondRecipientInFilter, ucCondSenderInFilter): a title and two captioned lists.
using System.Windows.Forms;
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

		public ucBaseTwoStepRuleDialog()
		{
			uctUnselectedData.Dock = DockStyle.Left;
			uctSelectedData.Dock = DockStyle.Fill;
			uctRuleTitle.Dock = DockStyle.Top;
			Controls.AddRange(new Control[] { uctSelectedData, uctUnselectedData, uctRuleTitle });
		}
	}
}
