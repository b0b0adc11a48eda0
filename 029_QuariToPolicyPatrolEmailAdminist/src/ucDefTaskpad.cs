using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>The component's own node: the template list of its root folder.</summary>
	public class ucDefTaskpad : ucBaseTaskpad
	{
		private ucDefTasklist list;

		public ucDefTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
		{
			this.StatusBarEvent = StatusbarEventHandler;
			list = new ucDefTasklist(StatusbarEventHandler) { Dock = DockStyle.Fill };
			Controls.Add(list);
		}

		public override void UpdateSecurity()
		{
			list.Folder = Folder;
			list.Rights = Rights;
			list.UpdateSecurity();
		}

		public override void UpdateInformation()
		{
			list.Folder = Folder;
			list.Rights = Rights;
			list.UpdateInformation();
		}
	}
}
