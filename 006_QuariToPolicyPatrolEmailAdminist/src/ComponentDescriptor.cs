/*
 * Supplies the console with what it needs for the folder agents component: fixed identity strings,
 * icons from embedded bitmaps, a cached taskpad, the wizard's first step and the property pages.
 * Through CreateTableStructure it also provides the PP4_AGENTS table. Licence state is read from
 * the computer once, in the constructor. The taskpad is created on first request and reused until
 * DisposeEx releases it.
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
	/// Describes the folder agents component to the console: identity, icon, taskpad, wizard,
	/// property pages and the PP4_AGENTS table that the folder agent service reads.
	/// </summary>
	public class ComponentDescriptor : BaseComponentDescriptor
	{
		private PP_Computer g_computer;
		private bool g_licenseisvalid;
		private Image g_componentimage = null;
		private ucBaseTaskpad g_taskpad = null;
		private Size g_wizardsize = new Size(432, 480);
		private Size g_propertysize = new Size(450, 480);

		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			// Needs both a valid licence and a known licence type; the result is fixed here and
			// does not follow later licence changes.
			g_licenseisvalid = Computer.HasValidLicense && Computer.LicenseType != PP_LicenseTypeEnum.Unknown;
		}

		public override Guid GUID { get { return new Guid("{5B2E7C41-9D3A-4E86-A1F0-3C8D62B94E17}"); } }
		public override string Filename { get { return "PP4_Agents.DLL"; } }
		public override string Name { get { return ResourceUtils.GetString("PP4_AGENTS_TASKPAD_LBLCAPTION"); } }
		public override string Copyright { get { return "Copyright © 2000-2017 QuariTo, LLC"; } }
		public override string Version { get { return "4.0"; } }
		public override string Description { get { return ResourceUtils.GetString("PP4_AGENTS_TASKPAD_LBLDESC"); } }
		public override string Type { get { return "AGENTS"; } }
		public override bool LicenseIsValid { get { return g_licenseisvalid; } }
		public override bool CreateDefaultFolder { get { return true; } }
		public override PP_ChildFolder[] CreateDefaultSubFolders { get { return new PP_ChildFolder[0]; } }
		public override bool ShowComponentIcon() { return true; }

		public override Image ComponentIcon
		{
			get
			{
				// Loaded once from the assembly's embedded bitmap and then kept; ChildFolderIcon,
				// by contrast, builds a new Image on every call, whatever Type is.
				if (g_componentimage == null)
					g_componentimage = Image.FromStream(GetType().Assembly.GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Agent16.bmp"));
				return g_componentimage;
			}
		}

		public override Image ChildFolderIcon(string Type)
		{
			return Image.FromStream(GetType().Assembly.GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}

		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Component Component)
		{
			// Only the first call's StatusbarEventHandler is used; later calls return the same
			// taskpad until DisposeEx clears it.
			if (g_taskpad == null) g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
			return g_taskpad;
		}

		public override Size MinimumWizardSize { get { return g_wizardsize; } set { g_wizardsize = value; } }
		public override Size MinimumPropertiesSize { get { return g_propertysize; } set { g_propertysize = value; } }

		public override BaseUCWizard GetFirstWizardStep()
		{
			return new ucStep1();
		}

		/// <summary>Name and description, folder (ucStep1 loads and saves the row), actions, modification details.</summary>
		public override Control[] GetItemPropertyPages(string Type)
		{
			// A new set of controls on each call, shown in this order.
			return new Control[] { new ucStep3(), new ucStep1(), new ucStep2(), new ucStepModified() };
		}

		public override bool CreateTableStructure(Code4 cb)
		{
			Data4 Table = new Data4();
			Table.open(ref cb, "PP4_AGENTS");
			// A non-zero errorCode after open is taken to mean the table must be created; the code
			// is reset first so the calls below start from zero.
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				Field4info FieldInfo = new Field4info(ref cb);
				// Each entry is a name, then a type letter and a length; for example "PATH C250"
				// gives field PATH, type 'C' from Split(' ')[1][0] and length 250 from
				// Substring(1).
				foreach (string f in "AGENT_ID N10,NAME W200,DESC W400,TYPE N1,ENABLE N1,GUID C100,PATH C250,DISP_PATH C250,ADD_SENDER N1,SENDER_ID N10,ADD_RECIP N1,RECIP_ID N10,BAYESIAN N1,AUTO_DEL N1,ARCHIVE N1,ARCHIVE_ID N10,FOLDER_ID N10,C_DATE C15,C_USER W100,LM_DATE C15,LM_USER W100".Split(','))
					FieldInfo.add(f.Split(' ')[0], f.Split(' ')[1][0], int.Parse(f.Split(' ')[1].Substring(1)), 0, 1);
				Tag4info TagInfo = new Tag4info(cb);
				TagInfo.add("TAG_PK", "AGENT_ID", "", 20, 0);
				TagInfo.add("TAG_FOLDER", "FOLDER_ID", "", 0, 0);
				Table.create(ref cb, "PP4_AGENTS", ref FieldInfo, ref TagInfo);
				// An isValid() of 0 after create means creation failed, and the method returns
				// false without closing.
				if (Table.isValid() == 0) return false;
			}
			// Reached both when the table already existed and after a successful create.
			Table.close();
			return true;
		}

		public override void DisposeEx()
		{
			// Setting the field to null lets a later GetDefaultTaskpad build a fresh taskpad.
			if (g_taskpad != null) g_taskpad.Dispose();
			g_taskpad = null;
		}
	}
}
