/*
 * Gives the console the monitored-folders component's identity, icon and views. It also supplies
 * the wizard's first step and one fixed set of three property pages. Name and description are
 * resolved once at construction, and the icon is decoded on first use and cached. The taskpad and
 * tasklist are built once, reused, and released by DisposeEx, after which the next Get call builds
 * new ones.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Describes the monitored folders component: the root taskpad, one message list per
	/// child folder, the new folder wizard and the folder property pages. Table
	/// PP4_MONITOR_FOLDERS is created by DataTables.
	/// </summary>
	public class ComponentDescriptor : BaseComponentDescriptor
	{
		private PP_Computer g_computer;
		private string g_name, g_desc;
		private bool g_licenseisvalid;
		private Image g_componentimage = null;
		private ucBaseTaskpad g_taskpad = null;
		private ucBaseTasklist g_tasklist = null;
		private Size g_wizardsize = new Size(432, 480), g_propertysize = new Size(450, 480);

		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			// Resolved once here; Name and Description return these cached strings.
			g_name = ResourceUtils.GetString("PP4_FOLDERS_TASKPAD_LBLCAPTION");
			g_desc = ResourceUtils.GetString("PP4_FOLDERS_TASKPAD_LBLDESC");
			// A snapshot taken at construction: the license must be valid and of a known type.
			g_licenseisvalid = Computer.HasValidLicense && Computer.LicenseType != PP_LicenseTypeEnum.Unknown;
		}

		public override Guid GUID { get { return new Guid("{5B2E9C41-7D08-4A6F-9E13-C4A8F0D26B57}"); } }
		public override string Filename { get { return "PP4_Folders.DLL"; } }
		public override string Name { get { return g_name; } }
		public override string Copyright { get { return "Copyright © 2000-2017 QuariTo, LLC"; } }
		public override string Version { get { return "4.0"; } }
		public override string Description { get { return g_desc; } }
		public override string Type { get { return "FOLDERS"; } }
		public override bool LicenseIsValid { get { return g_licenseisvalid; } }
		public override bool CreateDefaultFolder { get { return true; } }
		public override PP_ChildFolder[] CreateDefaultSubFolders { get { return new PP_ChildFolder[] {}; } }

		public override bool ShowComponentIcon()
		{
			return true;
		}

		public override Image ComponentIcon
		{
			get
			{
				if (g_componentimage == null)
					g_componentimage = ChildFolderIcon("");
				return g_componentimage;
			}
		}

		public override Image ChildFolderIcon(string Type)
		{
			// A new Image is decoded on every call; only ComponentIcon caches its copy.
			return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}

		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Component Component)
		{
			// Only the first call's handler is kept, and Component is ignored.
			if (g_taskpad == null)
				g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
			return g_taskpad;
		}

		public override ucBaseTasklist GetDefaultTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Folder Folder)
		{
			// One tasklist is shared by all folders; Folder is ignored after the first call.
			if (g_tasklist == null)
				g_tasklist = new ucDefTasklist(StatusbarEventHandler);
			return g_tasklist;
		}

		public override Size MinimumWizardSize
		{
			get { return g_wizardsize; }
			set { g_wizardsize = value; }
		}

		public override Size MinimumPropertiesSize
		{
			get { return g_propertysize; }
			set { g_propertysize = value; }
		}

		public override BaseUCWizard GetFirstWizardStep()
		{
			return new ucStep1();
		}

		public override Control[] GetItemPropertyPages(string Type)
		{
			// Type is ignored: every call returns three new pages in this order, and the caller
			// owns them.
			return new Control[] { new ucStep1(), new ucStep2(), new ucStep3() };
		}

		public override void DisposeEx()
		{
			if (g_taskpad != null)
				g_taskpad.Dispose();
			if (g_tasklist != null)
				g_tasklist.Dispose();
			// Nulling the fields lets the next Get call build fresh views instead of returning
			// disposed ones.
			g_taskpad = null;
			g_tasklist = null;
		}
	}
}
