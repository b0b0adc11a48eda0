/*
 * Holds the state of one rule condition that can be used either as a condition or as an exception.
 * It keeps separate selection flags, data strings, descriptions and constants for the two roles.
 * UpdateConditionData fills one of the two slots from the attached rule dialog: it passes the
 * folder and raw data in, validates, and copies the dialog's data back into the slot chosen by
 * IsException. The other slot is left as it was, so one object can carry both roles at once.
 */
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class BaseCondition
	{
		public BaseCondition() {
		}
		private string g_category = "";

		private string g_name = "";

		private string g_desc = "";

		private string g_unsel_desc = "";

		private string g_sel_desc = "";

		/// <summary>
		/// Condition and exception each have their own constant string and number, set
		/// independently through CondConstant, ExceptConstant and their numeric counterparts.
		/// </summary>
		private string g_cond_constant = "";

		private string g_except_constant = "";

		private int g_cond_constantnum = 0;

		private int g_except_constantnum = 0;

		private string g_cond_data = "";

		private string g_cond_data_desc = "";

		private bool g_cond_has_data = false;

		private bool g_cond_selected = false;

		private string g_except_data = "";

		private string g_except_data_desc = "";

		private bool g_except_has_data = false;

		private bool g_except_selected = false;
		private bool g_need_data = false;
		/// <summary>
		/// Protected so subclasses can attach their dialog directly; the same field backs
		/// RuleDialog.
		/// </summary>
		protected ucBaseRuleDialog g_rulepad = null;
		private PP_RuleTypeExEnum g_ruletype = PP_RuleTypeExEnum.ContentRule;
		private PP_LicenseTypeEnum g_lictype = PP_LicenseTypeEnum.Enterprise;
		
		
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

		public string ConditionData {
			get {
				return g_cond_data;
			}
			set {
				g_cond_data = value;
			}
		}

		public string ConditionDataDesc {
			get {
				return g_cond_data_desc;
			}
			set {
				g_cond_data_desc = value;
			}
		}

		public bool CondHasData {
			get {
				return g_cond_has_data;
			}
			set {
				g_cond_has_data = value;
			}
		}

		public bool CondSelected {
			get {
				return g_cond_selected;
			}
			set {
				g_cond_selected = value;
			}
		}

		public string ExceptData {
			get {
				return g_except_data;
			}
			set {
				g_except_data = value;
			}
		}

		public string ExceptDataDesc {
			get {
				return g_except_data_desc;
			}
			set {
				g_except_data_desc = value;
			}
		}

		public bool ExceptHasData {
			get {
				return g_except_has_data;
			}
			set {
				g_except_has_data = value;
			}
		}

		public bool ExceptSelected {
			get {
				return g_except_selected;
			}
			set {
				g_except_selected = value;
			}
		}

		public string CondConstant {
			get {
				return g_cond_constant;
			}
			set {
				g_cond_constant = value;
			}
		}

		public int CondConstantNum {
			get {
				return g_cond_constantnum;
			}
			set {
				g_cond_constantnum = value;
			}
		}

		public string ExceptConstant {
			get {
				return g_except_constant;
			}
			set {
				g_except_constant = value;
			}
		}

		public int ExceptConstantNum {
			get {
				return g_except_constantnum;
			}
			set {
				g_except_constantnum = value;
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
		/// Returns false without changes when no dialog is attached, and true otherwise. The chosen
		/// slot is always marked selected. When NeedData is false, only that flag changes and the
		/// dialog is never asked for data.
		/// </summary>
		public virtual bool UpdateConditionData(PP_Folder Folder, bool IsException, string Data) {
			if (RuleDialog != null) {
				if (NeedData) {
					RuleDialog.SetData(Folder, Data);
					if (RuleDialog.ValidateSelection(false)) {
						// get data
						string sData = "";
						string sDataDesc = "";
						RuleDialog.GetData(out sData, out sDataDesc);

						// Example: with IsException true and the dialog returning "abc",
						// ExceptData becomes "abc" and ExceptHasData becomes true, while
						// ConditionData and CondHasData keep their earlier values.
						if (IsException) {
							ExceptSelected = true;
							ExceptData = sData;
							ExceptDataDesc = sDataDesc;
							ExceptHasData = (sData.Length > 0);
						} else {
							CondSelected = true;
							ConditionData = sData;
							ConditionDataDesc = sDataDesc;
							CondHasData = (sData.Length > 0);
						}
					} else {
						// reset data
						if (IsException) {
							ExceptSelected = true;
							ExceptData = "";
							ExceptDataDesc = "";
							ExceptHasData = false;
						} else {
							CondSelected = true;
							ConditionData = "";
							ConditionDataDesc = "";
							CondHasData = false;
						}
					}
				} else {
					// No data is needed here, so only the selection flag of the chosen role is set
					// and any stored data is kept.
					if (IsException) {
						ExceptSelected = true;
					} else {
						CondSelected = true;
					}
				}
				return true;
			} else {
				return false;
			}
		}
	}
}
