using System;
using System.Collections;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Describes PP4_Disclaimers to the console: it holds no screen, so it has no folder or node;
	/// it registers its actions, which the Rules wizard offers.
	/// </summary>
	public class ComponentDescriptor : BaseComponentDescriptor
	{
		private PP_Computer g_computer;
		private bool g_licenseisvalid;

		/// <summary>
		/// The constructor PP_Computer.LoadComponents calls. Disclaimers are licensed with a valid
		/// licence of the types its actions are offered for.
		/// </summary>
		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			g_licenseisvalid = Computer.HasValidLicense && (Computer.LicenseType & (PP_LicenseTypeEnum.Disclaimers | PP_LicenseTypeEnum.Enterprise)) != 0;
		}

		public override Guid GUID
		{
			get { return new Guid("E27A5D93-41C6-4B0F-8E3D-A2F6917C5B04"); }
		}

		public override string Filename
		{
			get { return "PP4_Disclaimers.DLL"; }
		}

		public override string Name
		{
			get { return ResourceUtils.GetString("PP4_DISCLAIMERS_COMPONENT_NAME"); }
		}

		public override string Description
		{
			get { return ResourceUtils.GetString("PP4_DISCLAIMERS_COMPONENT_DESC"); }
		}

		public override string Version
		{
			get { return "4.0"; }
		}

		public override string Copyright
		{
			get { return "Copyright © 2000-2017 QuariTo, LLC"; }
		}

		public override string Type
		{
			get { return "DISCLAIMERS"; }
		}

		public override bool LicenseIsValid
		{
			get { return g_licenseisvalid; }
		}

		public override void AddActions(ref ArrayList actionList)
		{
			actionList.Add(new ActAddDisclaimer());
			actionList.Add(new ActSendBCC());
		}
	}
}
