using System;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>Rules taskpad: caption, description and the global rule order (032 frmRuleOrder).</summary>
	public class ucDefTaskpad : ucBaseTaskpad
	{
		private Button btnOrder;

		public ucDefTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
		{
			this.StatusBarEvent = StatusbarEventHandler;
			Label lblCaption = new Label() { Dock = DockStyle.Top, Height = 24, Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold), Text = ResourceUtils.GetString("PP4_RULES_TASKPAD_LBLCAPTION") };
			Label lblDesc = new Label() { Dock = DockStyle.Top, Height = 36, Text = ResourceUtils.GetString("PP4_RULES_TASKPAD_LBLDESC") };
			btnOrder = new Button() { Dock = DockStyle.Top, Text = ResourceUtils.GetString("PP4_RULES_TASKPAD_FRMRULEOPRDER_CAPTION") };
			btnOrder.Click += btnOrder_Click;
			Controls.AddRange(new Control[] { btnOrder, lblDesc, lblCaption });
		}

		public override void UpdateSecurity()
		{
			btnOrder.Enabled = Rights.Edit;
		}

		private void btnOrder_Click(object sender, EventArgs e)
		{
			try
			{
				frmRuleOrder frm = new frmRuleOrder(this.Folder);
				frm.ShowDialog(this);
				frm.Dispose();
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}
	}
}
