/*
 * Base user control for one wizard step. Steps chain through GetNextStep and GetPrevStep, which
 * return null in the base, and they share the folder and item data list assigned by the caller. A
 * PropertiesMode flag comes with LoadPropertyData and SavePropertyData hooks that succeed by
 * default.
 */
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class BaseUCWizard : UserControl {
		public BaseUCWizard() {
		}
		/// <summary>
		/// The base reports an empty caption, no image, step 0 of 0, and both navigation buttons
		/// disabled; each step overrides this to describe itself.
		/// </summary>
		public virtual void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext) {
			FormCaption = "";
			WizardCaption = "";
			CaptionImage = null;
			StepIndex = 0;
			StepCount = 0;
			EnableBack = false;
			EnableNext = false;
		}

		public virtual bool ValidateData(bool ShowMessages) {
			return true;
		}

		public virtual BaseUCWizard GetNextStep() {
			return null;
		}

		public virtual BaseUCWizard GetPrevStep() {
			return null;
		}
		private bool g_loading = false;
		private PP_Folder g_folder = null;
		private PP_ItemDataList g_itemdatalist = null;
		public bool Loading {
			get {
				return g_loading;
			}
			set {
				g_loading = value;
			}
		}

		public PP_Folder Folder {
			get {
				return g_folder;
			}
			set {
				g_folder = value;
			}
		}

		public PP_ItemDataList ItemDataList {
			get {
				return g_itemdatalist;
			}
			set {
				g_itemdatalist = value;
			}
		}

		public virtual void HideRuleDescription() {
			;
		}

		public virtual void UpdateRuleDescription(bool UpdateOnlyStatus) {
			;
		}

		public virtual void ReInit() {
			;
		}

		public virtual bool LoadPropertyData(string ItemIdentifier) {
			return true;
		}

		public virtual bool SavePropertyData() {
			return true;
		}
		private bool g_propertiesmode = false;
		public bool PropertiesMode {
			get {
				return g_propertiesmode;
			}
			set {
				g_propertiesmode = value;
			}
		}

	}
}
