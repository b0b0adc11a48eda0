/*
 * Tells the console how to present and set up the auto-reply component: fixed identity values, a
 * cached icon, one shared taskpad, the wizard entry point and five property pages. The wizard
 * opens on the welcome step unless the skip flag keyed by Filename is set. CreateTableStructure
 * creates PP4_AUTOREPLY, with a primary-key tag and a folder tag, only when opening the table
 * fails. An existing table is left as it is.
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
	/// Describes the auto-reply component to the console: identity, icon, taskpad, wizard,
	/// property pages and the PP4_AUTOREPLY table that its steps write.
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
			// Both conditions must hold, and the result stays fixed for the life of this
			// descriptor.
			g_licenseisvalid = Computer.HasValidLicense && Computer.LicenseType != PP_LicenseTypeEnum.Unknown;
		}

		public override Guid GUID { get { return new Guid("{9F41C2D8-5B07-4E6A-8D13-A27C6E04B5F1}"); } }
		public override string Filename { get { return "PP4_AutoReply.DLL"; } }
		public override string Name { get { return ResourceUtils.GetString("PP4_AUTOREPLY_TASKPAD_LBLCAPTION"); } }
		public override string Copyright { get { return "Copyright © 2000-2017 QuariTo, LLC"; } }
		public override string Version { get { return "4.0"; } }
		public override string Description { get { return ResourceUtils.GetString("PP4_AUTOREPLY_TASKPAD_LBLDESC"); } }
		public override string Type { get { return "AUTOREPLY"; } }
		public override bool LicenseIsValid { get { return g_licenseisvalid; } }
		public override bool CreateDefaultFolder { get { return true; } }

		public override Image ComponentIcon
		{
			get
			{
				if (g_componentimage == null)
					g_componentimage = Image.FromStream(GetType().Assembly.GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.AutoReply16.bmp"));
				return g_componentimage;
			}
		}

		public override Image ChildFolderIcon(string Type)
		{
			// A new Image is made on each call, and every child folder type gets the same bitmap.
			return Image.FromStream(GetType().Assembly.GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}

		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Component Component)
		{
			// Built once with the first caller's handler, then returned to every later caller.
			if (g_taskpad == null) g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
			return g_taskpad;
		}

		public override Size MinimumWizardSize { get { return g_wizardsize; } set { g_wizardsize = value; } }
		public override Size MinimumPropertiesSize { get { return g_propertysize; } set { g_propertysize = value; } }

		public override BaseUCWizard GetFirstWizardStep()
		{
			// The registry key is the Filename, "PP4_AutoReply.DLL". When the flag is set, the
			// wizard opens directly on ucStep1.
			if (RegUtils.SkipWelcomStepInWizard(this.Filename))
				return new ucStep1();
			return new ucStep0();
		}

		/// <summary>Description and enable, filter (ucStep1 loads and saves the row), template, schedule, modification details.</summary>
		public override Control[] GetItemPropertyPages(string Type)
		{
			// The array order sets the tab order. ucStep3 comes first and shows only description
			// and enable in properties mode, while ucStep1 is the page that loads and saves the
			// row.
			return new Control[] { new ucStep3(), new ucStep1(), new ucStep2(), new ucStepSchedule(), new ucStepModified() };
		}

		public override bool CreateTableStructure(Code4 cb)
		{
			Data4 Table = new Data4();
			Table.open(ref cb, "PP4_AUTOREPLY");
			if (cb.errorCode != 0)
			{
				// Reset so that the creation calls below do not see the failed open's error.
				cb.errorCode = 0;
				Field4info FieldInfo = new Field4info(ref cb);
				// Each "NAME Tn" spec splits into a name, a type letter and a length. "DESC W400"
				// gives DESC, 'W', 400, and "ENABLE N1" gives a one-digit numeric column.
				foreach (string f in "REPLY_ID N10,NAME W200,DESC W400,ENABLE N1,TYPE N2,FILTER_ID N10,TMPL_ID N10,USE_SCH N1,SCH_ID N10,FOLDER_ID N10,C_DATE C15,C_USER W100,LM_DATE C15,LM_USER W100".Split(','))
					FieldInfo.add(f.Split(' ')[0], f.Split(' ')[1][0], int.Parse(f.Split(' ')[1].Substring(1)), 0, 1);
				Tag4info TagInfo = new Tag4info(cb);
				TagInfo.add("TAG_PK", "REPLY_ID", "", 20, 0);
				// FOLDER_ID is the column ucStep3 passes, with the current folder's id, to its
				// duplicate-name check.
				TagInfo.add("TAG_FOLDER", "FOLDER_ID", "", 0, 0);
				Table.create(ref cb, "PP4_AUTOREPLY", ref FieldInfo, ref TagInfo);
				// If creation fails, this returns false without closing a table.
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
