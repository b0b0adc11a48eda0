using System;
using System.Drawing;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ComponentDescriptor
	{
		/// <summary>
		/// The constructor PP_Computer.LoadComponents calls. The component counts as licensed only
		/// when the computer holds a valid licence of a known type.
		/// </summary>
		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			g_guid = new Guid("{3D7A9C52-E14B-4B86-9F0A-62C5B8D1E473}");
			g_filename = "PP4_USERS.DLL";
			g_name = ResourceUtils.GetString("PP4_USERS_TASKPAD_LBLCAPTION");
			g_desc = ResourceUtils.GetString("PP4_USERS_TASKPAD_LBLDESC");
			g_version = "4.0";
			g_copyright = "Copyright © 2000-2017 QuariTo, LLC";
			g_type = "USERS";
			g_createfolder = true;
			g_licenseisvalid = Computer.HasValidLicense && Computer.LicenseType != PP_LicenseTypeEnum.Unknown;
			g_wizardsize = new Size(432, 480);
			g_propertysize = new Size(450, 480);
		}
	}
}
