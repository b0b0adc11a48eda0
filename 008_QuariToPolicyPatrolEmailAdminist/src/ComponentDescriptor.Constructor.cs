/*
 * Fills the descriptor's identity, licence and layout fields for the archiving component once, at
 * load time, from the computer it is loaded for.
 */
using System;
using System.Drawing;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ComponentDescriptor
	{
		/// <summary>
		/// The constructor the loader calls. Archiving needs a valid licence of a known type.
		/// </summary>
		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			g_guid = new Guid("{8C1F4D27-3A6B-4E95-B2D0-71E5A9C3F048}");
			g_filename = "PP4_ARCHIVE.DLL";
			g_name = ResourceUtils.GetString("PP4_ARCHIVE_TASKPAD_LBLCAPTION");
			g_desc = ResourceUtils.GetString("PP4_ARCHIVE_TASKPAD_LBLDESC");
			g_version = "4.0";
			g_copyright = "Copyright © 2000-2017 QuariTo, LLC";
			g_type = "ARCHIVE";
			g_createfolder = true;
			// Both conditions must hold, so a valid licence whose type is Unknown still gives
			// false.
			g_licenseisvalid = Computer.HasValidLicense && Computer.LicenseType != PP_LicenseTypeEnum.Unknown;
			g_wizardsize = new Size(432, 480);
			g_propertysize = new Size(450, 480);
		}
	}
}
