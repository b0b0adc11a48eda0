/*
 * Tells the console how to present and set up the attachment-types component: fixed identity
 * values, an icon loaded once, one shared taskpad, the wizard entry step and two property pages.
 * CreateTableStructure creates each of its two tables only when opening that table fails, so
 * running it on an existing database leaves the tables as they are. The licence check runs once in
 * the constructor, and LicenseIsValid returns that stored result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Describes the attachment types component to the console: identity, icon, taskpad, wizard,
	/// property pages and the PP4_ATTACH_TYPES / PP4_ATTACH_TYPE_MAPS tables that ucStep1 writes.
	/// </summary>
	public class ComponentDescriptor : BaseComponentDescriptor
	{
		private PP_Computer g_computer;
		/// <summary>
		/// Computed once, so LicenseIsValid does not see licence changes made after construction.
		/// </summary>
		private bool g_licenseisvalid;
		private Image g_componentimage = null;
		private ucBaseTaskpad g_taskpad = null;
		private Size g_wizardsize = new Size(432, 480);
		private Size g_propertysize = new Size(450, 480);

		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			g_licenseisvalid = Computer.HasValidLicense && Computer.LicenseType != PP_LicenseTypeEnum.Unknown;
		}

		public override Guid GUID { get { return new Guid("{3D6A0B52-E47C-4F19-9B83-6C2E51D7A904}"); } }
		public override string Filename { get { return "PP4_AttachMaps.DLL"; } }
		public override string Name { get { return ResourceUtils.GetString("PP4_ATTACHMAPS_TASKPAD_LBLCAPTION"); } }
		public override string Copyright { get { return "Copyright © 2000-2017 QuariTo, LLC"; } }
		public override string Version { get { return "4.0"; } }
		public override string Description { get { return ResourceUtils.GetString("PP4_ATTACHMAPS_TASKPAD_LBLDESC"); } }
		public override string Type { get { return "ATTACHMAPS"; } }
		public override bool LicenseIsValid { get { return g_licenseisvalid; } }
		public override bool CreateDefaultFolder { get { return true; } }

		public override Image ComponentIcon
		{
			get
			{
				// Loaded from the embedded bitmap on first use and then cached for all later
				// reads.
				if (g_componentimage == null)
					g_componentimage = Image.FromStream(GetType().Assembly.GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.AttachMaps16.bmp"));
				return g_componentimage;
			}
		}

		public override Image ChildFolderIcon(string Type)
		{
			// Unlike ComponentIcon, this builds a new Image on every call, and the Type argument
			// does not change the result.
			return Image.FromStream(GetType().Assembly.GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}

		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Component Component)
		{
			// The taskpad keeps the status-bar handler from the first call. Later calls return
			// that same instance, whatever handler or component they pass.
			if (g_taskpad == null) g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
			return g_taskpad;
		}

		public override Size MinimumWizardSize { get { return g_wizardsize; } set { g_wizardsize = value; } }
		public override Size MinimumPropertiesSize { get { return g_propertysize; } set { g_propertysize = value; } }

		public override BaseUCWizard GetFirstWizardStep()
		{
			return new ucStep1();
		}

		/// <summary>Extension, description and signatures (ucStep1 loads and saves them), modification details.</summary>
		public override Control[] GetItemPropertyPages(string Type)
		{
			return new Control[] { new ucStep1(), new ucStepModified() };
		}

		public override bool CreateTableStructure(Code4 cb)
		{
			// The && operator short-circuits, so PP4_ATTACH_TYPE_MAPS is not attempted when
			// PP4_ATTACH_TYPES fails. ATT_TYP_ID links each map row to its type row.
			return CreateTable(cb, "PP4_ATTACH_TYPES", "ATT_TYP_ID N10,EXT C20,EXT_HASH N12,DESC W200,C_DATE C15,C_USER W100,LM_DATE C15,LM_USER W100", "ATT_TYP_ID")
				&& CreateTable(cb, "PP4_ATTACH_TYPE_MAPS", "ATT_MAP_ID N10,ATT_TYP_ID N10,MAP C250", "ATT_MAP_ID");
		}

		/// <summary>Creates a missing table from "NAME Tn,..." field specs with its primary-key tag.</summary>
		private static bool CreateTable(Code4 cb, string Name, string Fields, string Key)
		{
			Data4 Table = new Data4();
			Table.open(ref cb, Name);
			// A nonzero errorCode after open is taken to mean the table is absent. It is reset so
			// the creation calls that follow do not see the earlier error.
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				Field4info FieldInfo = new Field4info(ref cb);
				foreach (string f in Fields.Split(','))
					FieldInfo.add(f.Split(' ')[0], f.Split(' ')[1][0], int.Parse(f.Split(' ')[1].Substring(1)), 0, 1);
				Tag4info TagInfo = new Tag4info(cb);
				TagInfo.add("TAG_PK", Key, "", 20, 0);
				Table.create(ref cb, Name, ref FieldInfo, ref TagInfo);
				// Reports failure to CreateTableStructure, which then stops before the next table.
				if (Table.isValid() == 0) return false;
			}
			Table.close();
			return true;
		}

		public override void DisposeEx()
		{
			// Clearing the field means a later GetDefaultTaskpad call builds a fresh taskpad.
			if (g_taskpad != null) g_taskpad.Dispose();
			g_taskpad = null;
		}
	}
}
