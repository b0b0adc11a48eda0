using System;
using System.Drawing;
using System.Collections;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Describes PP4_RuleParent to the console: the parent node under which the Rules component
	/// (027, HasParentComponent "PP4_RULEPARENT.DLL") sits, and the rule family's shared conditions.
	/// </summary>
	public class ComponentDescriptor : BaseComponentDescriptor
	{
		private PP_Computer g_computer;
		private bool g_licenseisvalid;
		private Image g_componentimage = null;
		private ucBaseTaskpad g_taskpad = null;

		/// <summary>
		/// The constructor PP_Computer.LoadComponents calls. The rule family is licensed with a
		/// valid licence of the types that its rules, disclaimers and compression are offered for.
		/// </summary>
		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			g_licenseisvalid = Computer.HasValidLicense && (Computer.LicenseType & (PP_LicenseTypeEnum.Enterprise | PP_LicenseTypeEnum.Disclaimers | PP_LicenseTypeEnum.Zip)) != 0;
		}

		public override Guid GUID
		{
			get { return new Guid("3F1B7C2A-5D84-4E69-9A0C-71E2B5D8C426"); }
		}

		public override string Filename
		{
			get { return "PP4_RuleParent.DLL"; }
		}

		public override string Name
		{
			get { return ResourceUtils.GetString("PP4_RULEPARENT_TASKPAD_LBLCAPTION"); }
		}

		public override string Description
		{
			get { return ResourceUtils.GetString("PP4_RULEPARENT_TASKPAD_LBLDESC"); }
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
			get { return "RULEPARENT"; }
		}

		public override bool LicenseIsValid
		{
			get { return g_licenseisvalid; }
		}

		/// <summary>Its folder gives it the node that Rules hangs under.</summary>
		public override bool CreateDefaultFolder
		{
			get { return true; }
		}

		public override Image ComponentIcon
		{
			get
			{
				if (g_componentimage == null)
					g_componentimage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.RuleParent16.bmp"));
				return g_componentimage;
			}
		}

		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Component Component)
		{
			if (g_taskpad == null)
				g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
			return g_taskpad;
		}

		public override void AddConditions(ref ArrayList conditionList)
		{
			conditionList.Add(new CondFileExists());
			conditionList.Add(new CondSenderInFilter());
			conditionList.Add(new CondRecipientInFilter());
		}

		public override void DisposeEx()
		{
			if (g_taskpad != null)
				g_taskpad.Dispose();
			g_taskpad = null;
		}
	}

	/// <summary>The parent node's page: its name and description.</summary>
	public class ucDefTaskpad : ucBaseTaskpad
	{
		private System.Windows.Forms.Label lblCaption, lblDesc;

		public ucDefTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
		{
			this.StatusBarEvent = StatusbarEventHandler;
			lblCaption = new System.Windows.Forms.Label() { Dock = System.Windows.Forms.DockStyle.Top, Height = 24, Font = new Font(Font, FontStyle.Bold) };
			lblDesc = new System.Windows.Forms.Label() { Dock = System.Windows.Forms.DockStyle.Top, Height = 36 };
			Controls.AddRange(new System.Windows.Forms.Control[] { lblDesc, lblCaption });
		}

		public override void UpdateInformation()
		{
			lblCaption.Text = Folder.Name;
			lblDesc.Text = Folder.Description;
		}
	}
}
