/*
 * Describes a pluggable component through virtual members whose defaults describe an empty,
 * unlicensed component of Normal type. The defaults are empty strings, Guid.Empty, no icons,
 * taskpads, wizard or property pages, and no default folders. A subclass overrides only the
 * members it supplies. Callers can read every base member without an exception, though several
 * return null.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components {
	public class BaseComponentDescriptor {
		public BaseComponentDescriptor() {
		}
		public virtual PP_ComponentTypeEnum ComponentType {
			get {
				return PP_ComponentTypeEnum.Normal;
			}
		}

		public virtual bool ShowComponentIcon() {
			return true;
		}
		public virtual Guid GUID {
			get {
				return Guid.Empty;
			}
		}

		public virtual string Filename {
			get {
				return "";
			}
		}

		public virtual string Name {
			get {
				return "";
			}
		}

		public virtual string Copyright {
			get {
				return "";
			}
		}

		public virtual string Version {
			get {
				return "";
			}
		}

		public virtual string Description {
			get {
				return "";
			}
		}

		public virtual string Type {
			get {
				return "";
			}
		}

		public virtual bool LicenseIsValid {
			get {
				return false;
			}
		}
		
		public virtual bool CreateDefaultFolder {
			get {
				return false;
			}
		}

		public virtual PP_ChildFolder[] CreateDefaultSubFolders {
			get {
				// Returns an empty array rather than null, so callers can loop over it without a
				// null check.
				return (new PP_ChildFolder[0]);
			}
		}

		public virtual Image ComponentIcon {
			get {
				return null;
			}
		}

		public virtual Image ChildFolderIcon(string Type) {
			return null;
		}

		// Taskpad and wizards
		public virtual ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Component Component) {
			return null;
		}

		public virtual ucBaseTasklist GetDefaultTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Folder Folder) {
			return null;
		}

		public virtual Size MinimumWizardSize {
			get {
				return new Size(0, 0);
			}
			// The setter discards the value, so the getter keeps returning 0 by 0 until a subclass
			// overrides both.
			set {
				;
			}
		}

		public virtual Size MinimumPropertiesSize {
			get {
				return new Size(0, 0);
			}
			set {
				;
			}
		}

		public virtual BaseUCWizard GetFirstWizardStep() {
			return null;
		}

		/// <summary>
		/// The base adds nothing to the caller's list; overrides can append their entries to the
		/// list passed in.
		/// </summary>
		public virtual void AddConditions(ref ArrayList conditionList) {
			;
		}

		public virtual void AddActions(ref ArrayList actionList) {
			;
		}

		public virtual Control[] GetItemPropertyPages(string Type) {
			return null;
		}

		public virtual Control GetItemPropertyPage(string Name) {
			return null;
		}

		/// <summary>
		/// Returns true without touching the CodeBase handle, so the base never reports a failure
		/// here.
		/// </summary>
		public virtual bool CreateTableStructure(CodeBase.Code4 cb) {
			return true;
		}

		/// <summary>
		/// The out name is set to an empty string before returning false, because C# requires every
		/// out parameter to be assigned.
		/// </summary>
		public virtual bool HasParentComponent(out string ComponentName) {
			ComponentName = "";
			return false;
		}

		public virtual void DisposeEx() {
			;
		}

		public virtual bool FolderVisibility(PP_Folder Folder) {
			return true;
		}

		public virtual bool ResortParentFolders {
			get {
				return false;
			}
		}
	}
}
