/*
 * Describes the languages component to the administration host. It reports identity, icon and size
 * properties, hands out the wizard and property-page controls, and creates the two tables that
 * hold language data. CreateTableStructure builds PP4_LANGUAGES and PP4_LANGUAGE_ELEMS when they
 * cannot be opened; element rows refer back to a language through LANG_ID. The taskpad and the
 * component icon are created on first request and cached in fields, and DisposeEx releases the
 * cached taskpad. The wizard starts at ucStep0 or ucStep1, and properties mode shows the ucStep1,
 * ucStep2 and ucStepModified pages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

using CodeBase;

using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ComponentDescriptor : BaseComponentDescriptor
	{
		private PP_Computer g_computer = null;
		private string g_name;
		private string g_filename;
		private string g_version;
		private string g_copyright;
		private string g_type;
		private string g_desc;
		private Guid g_guid;
		private bool g_createfolder = false;
		private bool g_licenseisvalid = true;
		private Image g_componentimage = null;
		private ucBaseTaskpad g_taskpad = null;
		private Size g_wizardsize;
		private Size g_propertysize;

		public override bool ShowComponentIcon()
		{
			return true;
		}

		public override Guid GUID
		{
			get
			{
				return g_guid;
			}
		}

		public override string Filename
		{
			get
			{
				return g_filename;
			}
		}

		public override string Name
		{
			get
			{
				return g_name;
			}
		}

		public override string Copyright
		{
			get
			{
				return g_copyright;
			}
		}

		public override string Version
		{
			get
			{
				return g_version;
			}
		}

		public override string Description
		{
			get
			{
				return g_desc;
			}
		}

		public override string Type
		{
			get
			{
				return g_type;
			}
		}

		public override bool LicenseIsValid
		{
			get
			{
				return g_licenseisvalid;
			}
		}

		public override bool CreateDefaultFolder
		{
			get
			{
				return g_createfolder;
			}
		}

		public override PP_ChildFolder[] CreateDefaultSubFolders
		{
			get
			{
				return new PP_ChildFolder[0];
			}
		}

		public override System.Drawing.Image ComponentIcon
		{
			get
			{
				// Loaded from the embedded resource on the first call and reused afterwards.
				if(g_componentimage == null)
				{	
					g_componentimage = Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Language16.bmp"));	
				}
				return g_componentimage;
			}
		}

		public override System.Drawing.Image ChildFolderIcon(string Type)
		{
			// Unlike ComponentIcon, this reads a new image from its resource on every call,
			// whatever Type is passed.
			return Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}

		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Component Component)
		{
			// The first call creates the taskpad with that call's status-bar handler; later calls
			// return the same instance whatever arguments they pass, until DisposeEx clears it.
			if(g_taskpad == null)
			{
				g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
			}
			return g_taskpad;
		}

		public override System.Drawing.Size MinimumWizardSize
		{
			get
			{
				return g_wizardsize;
			}
			set
			{
				g_wizardsize = value;
			}
		}

		public override System.Drawing.Size MinimumPropertiesSize
		{
			get
			{
				return g_propertysize;
			}
			set
			{
				g_propertysize = value;
			}
		}

		public override BaseUCWizard GetFirstWizardStep()
		{
			// When RegUtils reports that the welcome step is skipped for this component's file
			// name, the wizard opens directly at ucStep1.
			if(RegUtils.SkipWelcomStepInWizard(Filename))
			{
				return new ucStep1();
			}

			return new ucStep0(); //welcome step
		}

		public override System.Windows.Forms.Control[] GetItemPropertyPages(string Type)
		{
			Control[] pages = null;
			pages = new Control[3];

			// Properties mode reuses the wizard steps as pages, in this order.
			pages[0] = new ucStep1();
			pages[1] = new ucStep2();
			pages[2] = new ucStepModified();

			return pages;
		}

		public override System.Windows.Forms.Control GetItemPropertyPage(string Name)
		{
			return null;
		}

		public override bool CreateTableStructure(CodeBase.Code4 cb)
		{
			Data4 Table = new Data4();
			Field4info FieldInfo = new Field4info(ref cb);
			Tag4info TagInfo = new Tag4info(cb);

			// A nonzero error code after open is taken to mean the table is missing; the code is
			// reset before the definition is built so the leftover error does not carry into the
			// create and the validity check.
			Table.open(ref cb, "PP4_LANGUAGES");
			if(cb.errorCode != 0)
			{
				cb.errorCode = 0;

				FieldInfo.add("LANG_ID", 'N', 10, 0, 1);
				FieldInfo.add("NAME", 'W', 200, 0, 1);
				FieldInfo.add("DESC", 'W', 400, 0, 1);
				FieldInfo.add("TYPE", 'N', 1, 0, 1);
				FieldInfo.add("AS_SEL", 'N', 1, 0, 1);
				FieldInfo.add("FOLDER_ID", 'N', 10, 0, 1);
				// The creation and last-modified stamps are 15-character text: the saving step
				// writes a 14-digit yyyyMMddHHmmss value plus a terminating null.
				FieldInfo.add("C_DATE", 'C', 15, 0, 1);
				FieldInfo.add("C_USER", 'W', 100, 0, 1);
				FieldInfo.add("LM_DATE", 'C', 15, 0, 1);
				FieldInfo.add("LM_USER", 'W', 100, 0, 1);

				TagInfo = new Tag4info(cb);
				TagInfo.add("TAG_PK", "LANG_ID", "", 20, 0);
				TagInfo.add("TAG_TYPE", "TYPE", "", 0, 0);
				TagInfo.add("TAG_SEL", "AS_SEL", "", 0, 0);
				TagInfo.add("TAG_FOLDER", "FOLDER_ID", "", 0, 0);

				Table.create(ref cb, "PP4_LANGUAGES", ref FieldInfo, ref TagInfo);
				// If this table fails to create, the method returns false and PP4_LANGUAGE_ELEMS
				// is not attempted.
				if(Table.isValid() == 0) return false;
			}
			Table.close();

			Table = new Data4();
			FieldInfo = new Field4info(ref cb);
			TagInfo = new Tag4info(cb);

			Table.open(ref cb, "PP4_LANGUAGE_ELEMS");
			if(cb.errorCode != 0)
			{
				cb.errorCode = 0;

				// The saving step writes one row here per charset, all carrying the new language's
				// LANG_ID, together with the charset text and two hash forms of it.
				FieldInfo.add("LANG_ID", 'N', 10, 0, 1);
				FieldInfo.add("DATA", 'C', 200, 0, 1);
				FieldInfo.add("DATA_HASH", 'N', 15, 0, 1);
				FieldInfo.add("DATA_AHASH", 'C', 41, 0, 1);

				TagInfo = new Tag4info(cb);
				TagInfo.add("TAG_PK", "LANG_ID", "", 0, 0);
				TagInfo.add("TAG_DATA", "DATA", "", 0, 0);
				TagInfo.add("TAG_HSH", "DATA_HASH", "", 0, 0);
				TagInfo.add("TAG_AHSH", "DATA_AHASH", "", 0, 0);

				Table.create(ref cb, "PP4_LANGUAGE_ELEMS", ref FieldInfo, ref TagInfo);
				if(Table.isValid() == 0) return false;
			}
			Table.close();

			return true;
		}

		public override bool HasParentComponent(out string ComponentName)
		{
			// Reports PP4_OPTIONS.DLL as the parent component and always returns true.
			ComponentName = "PP4_OPTIONS.DLL";
			return true;
		}

		public override void DisposeEx()
		{
			// Disposes the cached taskpad and clears the field, so a later GetDefaultTaskpad call
			// builds a fresh one.
			if(g_taskpad != null)g_taskpad.Dispose();
			g_taskpad = null;
		}
	}
}
