/*
 * Base for spam characteristics. Identity members are virtual defaults, while the selection flag,
 * data and description live in private fields that ResetData clears together.
 */
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class BaseSpamCharacteristic {
		public BaseSpamCharacteristic() {
		}
		public virtual ucBaseRuleDialog Dialog {
			get {
				return null;
			}
		}

		public virtual int ConstantNum {
			get {
				return 0;
			}
		}

		public virtual string Name {
			get {
				return "";
			}
		}

		public virtual string Description {
			get {
				return "";
			}
		}

		public virtual bool NeedData {
			get {
				return false;
			}
		}

		public virtual bool IsSelected {
			get {
				return g_selected;
			}
		}

		public virtual bool HasData {
			get {
				// A characteristic that needs no data counts as having data. With NeedData false
				// and Data "", the result is true; with NeedData true, a non-empty string is
				// required.
				return (g_data.Length > 0) || (!NeedData);
			}
		}

		public virtual string Data {
			get {
				return g_data;
			}
			set {
				g_data = value;
			}
		}

		public virtual string DataDesc {
			get {
				return g_datadesc;
			}
			set {
				g_datadesc = value;
			}
		}

		public void ResetData() {
			g_selected = false;
			g_data = "";
			g_datadesc = "";
		}
		
		private bool g_selected = false;

		private string g_data = "";

		private string g_datadesc = "";
	}
}
