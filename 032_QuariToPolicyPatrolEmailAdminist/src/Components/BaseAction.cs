/*
 * Holds the state of one selectable rule action: its descriptive texts, constants, selection flag,
 * and a data string with its description. UpdateActionData is the path by which data reaches the
 * object. It hands the folder and raw data to the attached rule dialog, asks the dialog to
 * validate, and copies the dialog's data and description back into ActionData and ActionDataDesc.
 * A dialog must be assigned through RuleDialog, or through the protected field in a subclass,
 * before that call does anything.
 */
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class BaseAction {
		public BaseAction() {
		}
		private bool g_primary = false;
		private bool g_default = false;
		private string g_category = "";
		private string g_name = "";
		private string g_desc = "";
		private string g_constant = "";
		private int g_constantnum = 0;
		private string g_unsel_desc = "";
		private string g_sel_desc = "";
		private string g_data = "";
		private string g_data_desc = "";
		private bool g_has_data = false;
		private bool g_selected = false;
		private bool g_need_data = false;
		/// <summary>
		/// Protected so a subclass can attach its dialog directly; RuleDialog reads and writes this
		/// same field unless it is overridden.
		/// </summary>
		protected ucBaseRuleDialog g_rulepad = null;
		private PP_MessageSplitEnum g_messagesplit = PP_MessageSplitEnum.No;
		private int g_orderid = 0;
		private PP_RuleTypeExEnum g_ruletype = PP_RuleTypeExEnum.ContentRule;
		private PP_LicenseTypeEnum g_lictype = PP_LicenseTypeEnum.Enterprise;
		public bool Primary {
			get {
				return g_primary;
			}
			set {
				g_primary = value;
			}
		}

		public bool Default {
			get {
				return g_default;
			}
			set {
				g_default = value;
			}
		}

		public string Category {
			get {
				return g_category;
			}
			set {
				g_category = value;
			}
		}

		public string Name {
			get {
				return g_name;
			}
			set {
				g_name = value;
			}
		}

		public string Desc {
			get {
				return g_desc;
			}
			set {
				g_desc = value;
			}
		}

		public string Constant {
			get {
				return g_constant;
			}
			set {
				g_constant = value;
			}
		}

		public int ConstantNum {
			get {
				return g_constantnum;
			}
			set {
				g_constantnum = value;
			}
		}

		public bool NeedData {
			get {
				return g_need_data;
			}
			set {
				g_need_data = value;
			}
		}

		public string UnselectedDataDesc {
			get {
				return g_unsel_desc;
			}
			set {
				g_unsel_desc = value;
			}
		}

		public string SelectedDataDesc {
			get {
				return g_sel_desc;
			}
			set {
				g_sel_desc = value;
			}
		}

		public string ActionData {
			get {
				return g_data;
			}
			set {
				g_data = value;
			}
		}

		public string ActionDataDesc {
			get {
				return g_data_desc;
			}
			set {
				g_data_desc = value;
			}
		}

		public bool HasData {
			get {
				return g_has_data;
			}
			set {
				g_has_data = value;
			}
		}

		public bool Selected {
			get {
				return g_selected;
			}
			set {
				g_selected = value;
			}
		}

		public virtual ucBaseRuleDialog RuleDialog {
			get {
				return g_rulepad;
			}
			set {
				g_rulepad = value;
			}
		}

		public virtual PP_RuleTypeExEnum RuleType {
			get {
				return g_ruletype;
			}
			set {
				g_ruletype = value;
			}
		}

		public virtual PP_LicenseTypeEnum LicenseType {
			get {
				return g_lictype;
			}
			set {
				g_lictype = value;
			}
		}

		/// <summary>
		/// Returns false and changes nothing when no dialog is attached; otherwise it always
		/// returns true and always sets Selected. When NeedData is false, the dialog is not
		/// consulted at all. When validation fails, the data and description are cleared, so values
		/// from an earlier load do not survive a failed one.
		/// </summary>
		public virtual bool UpdateActionData(PP_Folder Folder, string Data) {
			if (RuleDialog != null) {
				if (NeedData) {
					RuleDialog.SetData(Folder, Data);
					if (RuleDialog.ValidateSelection(false)) {
						// get data
						string sData = "";
						string sDataDesc = "";
						RuleDialog.GetData(out sData, out sDataDesc);

						Selected = true;
						ActionData = sData;
						ActionDataDesc = sDataDesc;
						// HasData follows the returned string alone: "x" gives true, while an
						// empty string gives false even if a description came back.
						HasData = (sData.Length > 0);
					} else {
						Selected = true;
						ActionData = "";
						ActionDataDesc = "";
						HasData = false;
					}
				} else {
					Selected = true;
				}
				return true;
			} else {
				return false;
			}
		}

		public virtual PP_MessageSplitEnum MessageSplit {
			get {
				return g_messagesplit;
			}
			set {
				g_messagesplit = value;
			}
		}

		public int OrderID {
			get {
				return g_orderid;
			}
			set {
				g_orderid = value;
			}
		}

	}
}
