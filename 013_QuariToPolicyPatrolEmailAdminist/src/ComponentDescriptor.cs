using System;
using System.Collections;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Describes PP4_Compression to the console: it holds no screen, so it has no folder or node;
	/// it registers its conditions and actions, which the Rules wizard offers.
	/// </summary>
	public class ComponentDescriptor : BaseComponentDescriptor
	{
		private PP_Computer g_computer;
		private bool g_licenseisvalid;

		/// <summary>
		/// The constructor PP_Computer.LoadComponents calls. Compression is licensed with a valid
		/// licence of the types its conditions and actions are offered for.
		/// </summary>
		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			g_licenseisvalid = Computer.HasValidLicense && (Computer.LicenseType & (PP_LicenseTypeEnum.Zip | PP_LicenseTypeEnum.Enterprise)) != 0;
		}

		public override Guid GUID
		{
			get { return new Guid("9C4E2A61-0B37-4F8D-A5E2-6D19C3B70F58"); }
		}

		public override string Filename
		{
			get { return "PP4_Compression.DLL"; }
		}

		public override string Name
		{
			get { return ResourceUtils.GetString("PP4_COMPRESSION_COMPONENT_NAME"); }
		}

		public override string Description
		{
			get { return ResourceUtils.GetString("PP4_COMPRESSION_COMPONENT_DESC"); }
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
			get { return "COMPRESSION"; }
		}

		public override bool LicenseIsValid
		{
			get { return g_licenseisvalid; }
		}

		public override void AddConditions(ref ArrayList conditionList)
		{
			conditionList.Add(new CondFileCount());
			conditionList.Add(new CondFileInFilter());
		}

		public override void AddActions(ref ArrayList actionList)
		{
			actionList.Add(new ActCompress());
			actionList.Add(new ActDecompress());
		}
	}
}
