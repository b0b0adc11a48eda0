/*
 * Describes the archive component to the host administration framework. Identity values are
 * returned as stored, and icons are decoded from bitmaps embedded in this assembly. A default
 * taskpad is built on first request and cached until DisposeEx releases it. The first wizard step
 * depends on a per-component RegUtils setting, and property pages are chosen by item type.
 * CreateTableStructure builds the PP4_ARCHIVES table through CodeBase when the table cannot be
 * opened; the wizard steps later write their records into that table.
 */
using System;
using System.Drawing;
using System.Reflection;
using CodeBase;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components {
	public partial class ComponentDescriptor : BaseComponentDescriptor {
		private PP_Computer		g_computer = null;
		/// <summary>
		/// Plain backing values; each overridden property below returns its field unchanged.
		/// </summary>
		private string			g_name, g_filename, g_version, g_copyright, g_type, g_desc;
		private System.Guid		g_guid;
		private bool			g_createfolder, g_licenseisvalid;
		private Image			g_componentimage = null;
		private ucBaseTaskpad	g_taskpad = null;
		private ucBaseTasklist	g_tasklist = null;
		private Size			g_wizardsize, g_propertysize;

		#region Implement Base methods
		public override System.Guid GUID {
			get { return g_guid; }
		}

		public override string Filename {
			get { return g_filename; }
		}

		public override string Name {
			get { return g_name; }
		}
		
		public override string Copyright {
			get { return g_copyright; }
		}

		public override string Version {
			get { return g_version; }
		}

		public override string Description {
			get { return g_desc; }
		}

		public override string Type {
			get { return g_type; }
		}

		public override bool LicenseIsValid {
			get { return g_licenseisvalid; }
		}

		public override bool CreateDefaultFolder {
			get { return g_createfolder; }
		}

		public override PP_ChildFolder[] CreateDefaultSubFolders {
			get { return new PP_ChildFolder[] {}; }
		}

		public override Image ComponentIcon {
			get {
				// The bitmap is decoded once and kept, so every later call returns the same Image
				// instance.
				if (g_componentimage == null) 
					g_componentimage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Archiving16.bmp"));

				return g_componentimage;
			}
		}
		
		public override Image ChildFolderIcon(string Type) {
			// Unlike ComponentIcon, this decodes a new Image on each call, and the Type argument
			// has no effect on which bitmap is used.
			return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}

		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Component Component) {
			// The first caller's status-bar handler is bound into the cached taskpad; later calls
			// get that same instance, and their arguments, including Component, are ignored.
			if (g_taskpad == null)
				g_taskpad = new ucDefTaskpad(StatusbarEventHandler);

			return g_taskpad;
		}
		
		public override ucBaseTasklist GetDefaultTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Folder Folder) {
			return g_tasklist;
		}

		public override Size MinimumWizardSize {
			get { return g_wizardsize; }
			set { g_wizardsize = value; }
		}

		public override Size MinimumPropertiesSize {
			get { return g_propertysize; }
			set { g_propertysize = value; }
		}

		public override BaseUCWizard GetFirstWizardStep() {
			// When RegUtils reports that the welcome step is skipped for this Filename, the wizard
			// opens at ucStep1 instead of ucStep0.
			if (RegUtils.SkipWelcomStepInWizard(this.Filename))
				return new ucStep1();
			else
				return new ucStep0();
		}

		public override System.Windows.Forms.Control[] GetItemPropertyPages(string Type) {
			System.Windows.Forms.Control[] UC_List = null;

			// Both known types end with the shared ucStep3 and ucStepModified pages after a
			// type-specific page; any other Type matches no case and null is returned.
			switch (Type) {
				case "SQL":
					UC_List = new System.Windows.Forms.Control[] {
							new ucStep2_SQL(), 
							new ucStep3(), 
							new ucStepModified(),
						};
					break;
				case "CSVXML":
					UC_List = new System.Windows.Forms.Control[] {
							new ucStep2_CSVXML(), 
							new ucStep3(), 
							new ucStepModified(),
						};
					break;
			}

			return UC_List;
		}

		public override bool HasParentComponent(out string ComponentName) {
			// Reports a parent component in every case, by this fixed file name.
			ComponentName = "PP4_OPTIONS.DLL";

			return true;
		}

		#region SCHEMA DEFINITION
		public override bool CreateTableStructure(Code4 cb) {
			Data4 d;
			Field4info FieldList = new Field4info(ref cb);
			Tag4info TagList = new Tag4info(cb);


			// Create PP4_ARCHIVES Table, if it doesn't exists
			d = new Data4();
			d.open(ref cb, "PP4_ARCHIVES");
			// A failed open is taken to mean the table is missing; the error code is reset so it
			// does not linger into the create call.
			if (cb.errorCode != 0) {
				cb.errorCode = 0;

				// create fields to the 'FieldList' object
				FieldList.add("ARCHIVE_ID",'N', 10, 0, 1);
				FieldList.add("NAME",'W', 200, 0, 1);
				FieldList.add("DESC",'W', 400, 0, 1);
				FieldList.add("TYPE",'N', 1, 0, 1);
				FieldList.add("PATH",'C', 500, 0, 1);
				FieldList.add("DB",'C', 100, 0, 1);
				FieldList.add("USER",'C', 100, 0, 1);
				FieldList.add("PWD",'C', 100, 0, 1);
				FieldList.add("INTERVAL",'N', 1, 0, 1);
				FieldList.add("FOLDER_ID", 'N', 10, 0, 1);
				// The 15-character dates hold the 14-digit yyyyMMddHHmmss stamp plus the
				// terminating '\0' that ucStep3 appends.
				FieldList.add("C_DATE", 'C', 15, 0, 1);
				FieldList.add("C_USER", 'W', 100, 0, 1);
				FieldList.add("LM_DATE", 'C', 15, 0, 1);
				FieldList.add("LM_USER", 'W', 100, 0, 1);


				// create tags to the 'TagList' object
				TagList = new Tag4info(cb);
				TagList.add("TAG_PK", "ARCHIVE_ID", "", (short)20, 0);
				TagList.add("TAG_TYPE", "TYPE", "", (short)0, 0);
				TagList.add("TAG_FOLDER", "FOLDER_ID", "", (short)0, 0);


				// create table
				d.create(ref cb, "PP4_ARCHIVES", ref FieldList, ref TagList);
				// A failed create returns false without reaching the close below.
				if (d.isValid() == 0)
					return false;
			}
			// Reached both when the table already existed and after a successful create.
			d.close();

			return true;
		}
		#endregion

		public override void DisposeEx() {
			// Both cached controls are disposed and cleared, so the next GetDefaultTaskpad call
			// builds a new taskpad.
			if (g_taskpad != null)
				g_taskpad.Dispose();

			g_taskpad = null;

			if (g_tasklist != null)
				g_tasklist.Dispose();

			g_tasklist = null;
		}

		#endregion
	}
}
