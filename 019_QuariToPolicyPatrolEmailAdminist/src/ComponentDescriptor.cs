using System;
using System.Drawing;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Describes the message history component to the console: identity, icon, taskpad and the
	/// history table that the mail engine fills (record 1 holds the latest SORT_ID).
	/// </summary>
	public class ComponentDescriptor : BaseComponentDescriptor
	{
		private PP_Computer g_computer;
		private bool g_licenseisvalid;
		private ucBaseTaskpad g_taskpad = null;

		/// <summary>
		/// The constructor PP_Computer.LoadComponents calls. The component counts as licensed only
		/// when the computer holds a valid licence of a known type.
		/// </summary>
		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			g_licenseisvalid = Computer.HasValidLicense && Computer.LicenseType != PP_LicenseTypeEnum.Unknown;
		}

		public override Guid GUID { get { return new Guid("{3D7A90C4-6E1B-4B28-9F53-A0C2E81D4B67}"); } }
		public override string Filename { get { return "PP4_History.DLL"; } }
		public override string Name { get { return ResourceUtils.GetString("PP4_HISTORY_TASKPAD_LBLCAPTION"); } }
		public override string Copyright { get { return "Copyright © 2000-2017 QuariTo, LLC"; } }
		public override string Version { get { return "4.0"; } }
		public override string Description { get { return ResourceUtils.GetString("PP4_HISTORY_TASKLIST_LBLDESC"); } }
		public override string Type { get { return "HISTORY"; } }
		public override bool LicenseIsValid { get { return g_licenseisvalid; } }
		public override bool CreateDefaultFolder { get { return true; } }
		public override Image ComponentIcon { get { return new Bitmap(16, 16); } }

		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Component Component)
		{
			if (g_taskpad == null)
				g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
			return g_taskpad;
		}

		/// <summary>
		/// PP4_MSGHISTORY is a ring as 016's PP4_MSGEVENTS: record 1's SORT_ID points at the next slot
		/// to overwrite (2..n), slots with no DATE are unused. A new table gets the pointer record and its empty slots.
		/// </summary>
		public override bool CreateTableStructure(Code4 cb)
		{
			Data4 table = new Data4();
			table.open(ref cb, "PP4_MSGHISTORY");
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				Field4info fields = new Field4info(ref cb);
				Tag4info tags = new Tag4info(cb);
				foreach (string f in "SORT_ID N10,DATE N16.10,DATEYEAR N4,DATEMONTH N2,DATEDAY N2,DATEHOUR N2,DATEMIN N2,DATESEC N2,SENDER C250,RECIPIENTS M10,SUBJECT M10,MSGSIZE N10,FROMACTION N2,FROMACTDA1 C250,FROMACTDA2 C250,TOACTION N2,TOACTDA1 C250,TOACTDA2 C250,XML M10".Split(','))
					fields.add(f.Split(' ')[0], f.Split(' ')[1][0], Convert.ToInt32(f.Split(' ', '.')[1].Substring(1)), Convert.ToInt32((f + ".0").Split('.')[1]), 1);
				tags.add("TAG_DATE", "DATE", "", 0, 0);
				table.create(ref cb, "PP4_MSGHISTORY", ref fields, ref tags);
				if (table.isValid() == 0) return false;
				Field4 sortid = new Field4(table, "SORT_ID");
				for (int i = 0; i < RingSize; i++)
				{
					table.appendStart(0);
					table.blank();
					sortid.assignInt(i == 0 ? 2 : 0);
					table.append();
				}
			}
			table.close();
			return true;
		}

		private const int RingSize = 501;

		public override void DisposeEx()
		{
			if (g_taskpad != null) g_taskpad.Dispose();
			g_taskpad = null;
		}
	}
}
