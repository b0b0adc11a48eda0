/*
 * Tells the console how to present the mail-backup component: fixed identity values, its icon, one
 * shared taskpad and the minimum sizes. The licence check runs once in the constructor. It asks
 * for one default folder and no default subfolders. The wizard entry step, property pages and
 * table creation are not overridden here, so they come from BaseComponentDescriptor.
 */
using System;
using System.Drawing;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// The mail-backup plug-in's descriptor (missing from the source): one folder with the archive taskpad.
	/// The archive condition pages ("COND") are missing too, so GetItemPropertyPages keeps the base's null.
	/// </summary>
	public class ComponentDescriptor : BaseComponentDescriptor
	{
		private PP_Computer g_computer;
		private bool g_licenseisvalid;
		private ucBaseTaskpad g_taskpad;
		private Size g_wizardsize = new Size(432, 480);
		private Size g_propertysize = new Size(450, 480);

		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			// Both conditions must hold, so a valid licence of Unknown type gives false.
			g_licenseisvalid = Computer.HasValidLicense && Computer.LicenseType != PP_LicenseTypeEnum.Unknown;
		}

		public override bool ShowComponentIcon() { return true; }
		public override Guid GUID { get { return new Guid("{3C7F2B90-5E1A-4D68-8B24-9F0A61D3C5E7}"); } }
		public override string Filename { get { return "PP4_Backup.DLL"; } }
		public override string Name { get { return ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_LBLCAPTION"); } }
		public override string Copyright { get { return "Copyright © 2000-2017 QuariTo, LLC"; } }
		public override string Version { get { return "4.0"; } }
		public override string Description { get { return ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_LBLDESC"); } }
		public override string Type { get { return "MAILBACKUP"; } }
		public override bool LicenseIsValid { get { return g_licenseisvalid; } }
		public override bool CreateDefaultFolder { get { return true; } }
		/// <summary>
		/// An empty array rather than null, so a caller that iterates it creates no subfolders.
		/// </summary>
		public override PP_ChildFolder[] CreateDefaultSubFolders { get { return new PP_ChildFolder[0]; } }

		public override Image ComponentIcon
		{
			// Not cached: every read loads a new Image from the embedded bitmap, so each caller
			// gets its own instance.
			get { return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Backup16.bmp")); }
		}

		public override Image ChildFolderIcon(string Type)
		{
			// Type is ignored, so every child folder gets the same icon.
			return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}

		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Component Component)
		{
			// Built once with the first caller's handler and returned for all later calls.
			if (g_taskpad == null)
				g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
			return g_taskpad;
		}

		public override Size MinimumWizardSize { get { return g_wizardsize; } set { g_wizardsize = value; } }
		public override Size MinimumPropertiesSize { get { return g_propertysize; } set { g_propertysize = value; } }

		public override void DisposeEx()
		{
			// Disposal clears the field, so a later GetDefaultTaskpad call builds a new taskpad.
			if (g_taskpad != null)
				g_taskpad.Dispose();
			g_taskpad = null;
		}
	}
}
