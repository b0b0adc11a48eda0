/*
 * Presents the templates component to the administration console with fixed identity values, a
 * licence flag set at construction, icons read from embedded bitmaps, and one shared taskpad and
 * tasklist. The new-template wizard starts at ucStep1, while property pages are built fresh for
 * each template type. CreateTableStructure makes sure the PP4_TEMPLATES table exists and holds the
 * built-in template with id 1000001. DisposeEx releases the shared taskpad and tasklist so that
 * the next request builds new ones.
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
	/// Describes the templates component to the console: identity, icon, the template list of each
	/// folder, the new-template wizard, the property pages by template type and the table PP4_TEMPLATES
	/// with the challenge/response template that 007 opens by id.
	/// </summary>
	public class ComponentDescriptor : BaseComponentDescriptor
	{
		private PP_Computer g_computer;
		private bool g_licenseisvalid;
		private Image g_componentimage = null;
		private ucBaseTaskpad g_taskpad = null;
		private ucBaseTasklist g_tasklist = null;
		private Size g_wizardsize = new Size(520, 480);
		private Size g_propertysize = new Size(520, 480);

		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			// Evaluated once here, so a licence change after construction is not seen by
			// LicenseIsValid.
			g_licenseisvalid = Computer.HasValidLicense && Computer.LicenseType != PP_LicenseTypeEnum.Unknown;
		}

		public override Guid GUID { get { return new Guid("{B71D4E93-2C6F-4A58-8E0B-96F3D2A1C57E}"); } }
		public override string Filename { get { return "PP4_Templates.DLL"; } }
		public override string Name { get { return ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_LBLCAPTION"); } }
		public override string Copyright { get { return "Copyright © 2000-2017 QuariTo, LLC"; } }
		public override string Version { get { return "4.0"; } }
		public override string Description { get { return ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_LBLDESC"); } }
		public override string Type { get { return "TEMPLATES"; } }
		public override bool LicenseIsValid { get { return g_licenseisvalid; } }
		public override bool CreateDefaultFolder { get { return true; } }
		public override PP_ChildFolder[] CreateDefaultSubFolders { get { return new PP_ChildFolder[0]; } }
		public override bool ShowComponentIcon() { return true; }

		public override Image ComponentIcon
		{
			get
			{
				// The bitmap is decoded on first use, and the same Image is returned on every
				// later call.
				if (g_componentimage == null)
					g_componentimage = Image.FromStream(GetType().Assembly.GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Templates16.bmp"));
				return g_componentimage;
			}
		}

		public override Image ChildFolderIcon(string Type)
		{
			return Image.FromStream(GetType().Assembly.GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}

		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Component Component)
		{
			// Only the first call builds the taskpad, so the status bar handler from that call is
			// kept and later arguments are ignored until DisposeEx clears the field.
			if (g_taskpad == null) g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
			return g_taskpad;
		}

		public override ucBaseTasklist GetDefaultTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Folder Folder)
		{
			// As with the taskpad, one tasklist serves every folder, and its handler comes from
			// the first call.
			if (g_tasklist == null) g_tasklist = new ucDefTasklist(StatusbarEventHandler);
			return g_tasklist;
		}

		public override Size MinimumWizardSize { get { return g_wizardsize; } set { g_wizardsize = value; } }
		public override Size MinimumPropertiesSize { get { return g_propertysize; } set { g_propertysize = value; } }

		public override BaseUCWizard GetFirstWizardStep()
		{
			return new ucStep1();
		}

		/// <summary>The message page alone, as 007's challenge/response shows its template.</summary>
		public override Control GetItemPropertyPage(string Name)
		{
			// Any name other than EMAIL yields null, so callers must cope with having no page.
			return Name == "EMAIL" ? new ucStep2_email() : null;
		}

		/// <summary>The content page of the template's type and its description.</summary>
		public override Control[] GetItemPropertyPages(string Type)
		{
			// Each call creates new page controls, and a type outside these three returns null.
			switch (Type)
			{
				case "EMAIL": return new Control[] { new ucStep2_email(), new ucStep3() };
				case "TAG": return new Control[] { new ucStep2_tag(), new ucStep3() };
				case "DISCLAIMER": return new Control[] { new ucStep2_disclaimer(), new ucStep3() };
			}
			return null;
		}

		/// <summary>PP4_TEMPLATES (TYPE 1 e-mail, 2 tag, 3 disclaimer); the challenge/response template is added when missing.</summary>
		public override bool CreateTableStructure(Code4 cb)
		{
			Data4 d = new Data4();
			d.open(ref cb, "PP4_TEMPLATES");
			// A nonzero error code after open is taken to mean the table is missing; resetting it
			// to 0 keeps that failure from carrying into the create below.
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				Field4info fields = new Field4info(ref cb);
				// Each entry is a field name, a space, then a type letter followed by the length:
				// "SUBJECT M10" gives name SUBJECT, type 'M', length 10.
				foreach (string f in "TMPL_ID N10,NAME W100,DESC W200,TYPE N1,FORMAT N1,CODEPAGE C20,SUBJECT M10,HTML M10,PLAIN M10,RTF M10,ATTACH M10,FOLDER_ID N10,C_DATE C15,C_USER W100,LM_DATE C15,LM_USER W100".Split(','))
					fields.add(f.Split(' ')[0], f.Split(' ')[1][0], int.Parse(f.Split(' ')[1].Substring(1)), 0, 1);
				Tag4info tags = new Tag4info(cb);
				tags.add("TAG_PK", "TMPL_ID", "", 20, 0);
				d.create(ref cb, "PP4_TEMPLATES", ref fields, ref tags);
				// Only a failed create makes the method return false; an existing table always
				// goes on to the seek.
				if (d.isValid() == 0) return false;
			}
			d.select("TAG_PK");
			// A nonzero seek result means id 1000001 is not in the TAG_PK index, which is always
			// so for a table just created; the built-in template is therefore added once and kept
			// on later runs.
			if (d.seek(1000001) != 0)
			{
				d.lockAll();
				d.appendStart();
				d.blank();
				new Field4(d, "TMPL_ID").assignInt(1000001);
				new Field4(d, "NAME").assignUnicode(ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_CHALLENGERESPONSE_DATABASE_TEMPLATENAME"));
				new Field4(d, "TYPE").assignInt(1);
				new Field4(d, "FORMAT").assignInt(3);
				new Field4(d, "FOLDER_ID").assignInt(0);
				// The stamp is 14 digits, year through second, plus a null terminator, which fits
				// the 15-character C_DATE field.
				new Field4(d, "C_DATE").assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				new Field4(d, "C_USER").assignUnicode("Policy Patrol");
				new Field4(d, "LM_DATE").assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				new Field4(d, "LM_USER").assignUnicode("Policy Patrol");
				d.append();
				d.unlock();
			}
			d.close();
			return true;
		}

		public override void DisposeEx()
		{
			// Setting the fields to null lets the next GetDefaultTaskpad or GetDefaultTasklist
			// call create new controls instead of returning disposed ones.
			if (g_taskpad != null) g_taskpad.Dispose();
			g_taskpad = null;
			if (g_tasklist != null) g_tasklist.Dispose();
			g_tasklist = null;
		}
	}
}
