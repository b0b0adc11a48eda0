/*
 * Base user control for property pages: Init, ValidateData and SaveData do nothing and report
 * success unless a subclass overrides them.
 */
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class BaseUCProperties : System.Windows.Forms.UserControl
	{
		public bool Loading = false;
		public BaseUCProperties() {
		}

		public virtual void Init() {
			;
		}

		public virtual bool ValidateData(bool ShowMessages) {
			return true;
		}

		public virtual bool SaveData() {
			return true;
		}
	}
}
