/*
 * Presents the reports component to the console with fixed identity strings and icons loaded from
 * embedded resources. It builds one taskpad and reuses it, and creates the PP4_REPORTS table,
 * keyed by a REPORT_ID tag, when that table cannot be opened. The licence flag is computed once,
 * in the constructor.
 */
using System;
using System.Drawing;
using System.Reflection;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Describes the reports component to the console: identity, icons, taskpad and the PP4_REPORTS table.
	/// </summary>
	public class ComponentDescriptor : BaseComponentDescriptor
	{
		private PP_Computer g_computer;
		private bool g_licenseisvalid;
		private ucBaseTaskpad g_taskpad;

		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			// Licensed only with a valid licence whose type is known; it is read once here, so a
			// later licence change needs a new descriptor.
			g_licenseisvalid = Computer.HasValidLicense && Computer.LicenseType != PP_LicenseTypeEnum.Unknown;
		}

		/// <summary>
		/// Builds a new Guid from the same literal on each call, so every instance reports the same
		/// identity.
		/// </summary>
		public override Guid GUID { get { return new Guid("{3F6A2C91-7D4E-4B58-A0C3-95E1B7D24F60}"); } }
		public override string Filename { get { return "PP4_Reports.DLL"; } }
		public override string Name { get { return ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LBLCAPTION"); } }
		public override string Copyright { get { return "Copyright © 2000-2017 QuariTo, LLC"; } }
		public override string Version { get { return "4.0"; } }
		public override string Description { get { return ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LBLDESC"); } }
		public override string Type { get { return "REPORTS"; } }
		public override bool LicenseIsValid { get { return g_licenseisvalid; } }
		public override bool CreateDefaultFolder { get { return true; } }

		public override Image ComponentIcon { get { return Icon("Reports16.bmp"); } }
		public override Image ChildFolderIcon(string Type) { return Icon("folder_16.bmp"); }

		/// <summary>
		/// Reads the named bitmap from the assembly's embedded resources on every call; nothing is
		/// cached.
		/// </summary>
		private static Image Icon(string Name)
		{
			return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources." + Name));
		}

		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Component Component)
		{
			// Only the first caller's status bar handler is used; later calls get the same taskpad
			// until DisposeEx clears it.
			if (g_taskpad == null) g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
			return g_taskpad;
		}

		/// <summary>
		/// Creates PP4_REPORTS (one row per report definition) when it does not open.
		/// </summary>
		public override bool CreateTableStructure(Code4 cb)
		{
			Data4 d = new Data4();
			d.open(ref cb, "PP4_REPORTS");
			// A nonzero error code after open is taken to mean the table is absent; it is reset so
			// the create below starts clean.
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				Field4info f = new Field4info(ref cb);
				Tag4info t = new Tag4info(cb);
				// The 21 numeric columns are all 10 digits with no decimals.
				foreach (string n in "REPORT_ID CAN_AG AUTOGEN AG_IVAL LICTYPE S_DAY S_LDAY S_WEEK S_LWEEK S_MONTH S_LMONTH S_TOP10 S_TOP25 S_TOP50 S_TOP100 CAN_FLT F_DATEX F_DATFR F_DATTO F_SNDMAIL F_RULE".Split(' '))
					f.add(n, 'N', 10, 0, 1);
				f.add("NAME", 'W', 200, 0, 1);
				f.add("DESC", 'W', 400, 0, 1);
				f.add("FILENAME", 'C', 250, 0, 1);
				f.add("AG_TO", 'W', 1000, 0, 1);
				t.add("TAG_PK", "REPORT_ID", "", 20, 0);
				d.create(ref cb, "PP4_REPORTS", ref f, ref t);
				if (d.isValid() == 0) return false;
			}
			d.close();
			return true;
		}

		public override void DisposeEx()
		{
			if (g_taskpad != null) g_taskpad.Dispose();
			g_taskpad = null;
		}
	}
}
