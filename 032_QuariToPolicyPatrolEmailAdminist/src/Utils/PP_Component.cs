using System;
using System.Windows.Forms;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Components;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// This class is the base for all PolicyPatrol components.
	/// </summary>
	public class PP_Component
	{
		PP_Computer g_computer = null;
		PP_Folder	g_parentfolder = null;
		Assembly	g_assembly = null;
		BaseComponentDescriptor g_descriptor = null;
		int	g_componentid = 0;
		PP_Component g_parentcomponent = null;

		/// <summary>
		/// Creates a new instance of a PolicyPatrol component.
		/// </summary>
		/// <param name="Computer">The computer this compnent is installed on.</param>
		/// <param name="ComponentAssembly">The assembly this component is defined in.</param>
		/// <param name="Descriptor">The component descriptor that describes this component.</param>
		public PP_Component(PP_Computer Computer, Assembly ComponentAssembly, BaseComponentDescriptor Descriptor)
		{
			g_computer = Computer;
			g_assembly = ComponentAssembly;
			g_descriptor = Descriptor;
		}

		/// <summary>
		/// Gets the computer this PolicyPatrol components in installed on.
		/// </summary>
		public PP_Computer Computer
		{
			get { return g_computer; }
		}

		/// <summary>
		/// Gets the assembly from which this component originates.
		/// </summary>
		public Assembly ComponentAssembly
		{
			get { return g_assembly; }
		}

		/// <summary>
		/// Gets the component desciptor that describes this component.
		/// </summary>
		public BaseComponentDescriptor ComponentDescriptor
		{
			get { return g_descriptor; }
		}

		/// <summary>
		/// Gets the unique ID of this component.
		/// </summary>
		public int ComponentID
		{
			get { return g_componentid; }
		}

		/// <summary>
		/// Gets or sets the parent folder (in the tree) of this component.
		/// </summary>
		public PP_Folder ParentFolder
		{
			get { return g_parentfolder; }
			set { g_parentfolder = value; }
		}

		/// <summary>
		/// Gets or sets the parent component of this component.
		/// </summary>
		/// <remarks>
		/// Certain components need to be acessible from other components and for this
		/// to work, this object holds a reference to another component.
		/// </remarks>
		public PP_Component ParentComponent
		{
			get { return g_parentcomponent; }
			set { g_parentcomponent = value; }
		}

		/// <summary>
		/// Registers this component in the PolicyPatrol database.
		/// </summary>
		/// <param name="FolderID">After registration it holds the unique ID in the database to the component folder.</param>
		/// <returns>True if successful, otherwise false.</returns>
		public bool RegisterComponent(bool bInitConfig, out int FolderID)
		{
			FolderID = 0;

			try
			{
				// Opening the table reports failure through the shared Codebase error code rather
				// than by throwing, so it is checked right after.
				CodeBase.Data4 d4 = new CodeBase.Data4(g_computer.Codebase, "PP4_COMPONENTS");
				if(Computer.Codebase.errorCode < 0)
					return false;
				CodeBase.Field4 cmpid_fld = new CodeBase.Field4(d4, "CMP_ID");
				CodeBase.Field4 cmpid_guid = new CodeBase.Field4(d4, "GUID");
				CodeBase.Field4 cmpid_name = new CodeBase.Field4(d4, "NAME");
				CodeBase.Field4 cmpid_desc = new CodeBase.Field4(d4, "DESC");
				
				// A linear scan by GUID finds an earlier registration; the component ID stays 0
				// when none matches.
				d4.top();
				while(d4.eof() == 0)
				{
					if(cmpid_guid.str().Equals(g_descriptor.GUID.ToString()))
					{
						g_componentid = cmpid_fld.getInt();
						break;
					}
					d4.skip(1);
				}

				if(g_componentid == 0)
				{
					// The table stays locked from here until the new row is appended, so the key
					// taken below and the row are written together.
					d4.lockAll();
					d4.appendStart();
					d4.blank();
				
					g_componentid = DataUtils.GetNextPKFromKeyTable(g_computer.Codebase, cmpid_fld.name());

					cmpid_fld.assignInt(g_componentid);
					// String fields are given an explicit trailing NUL terminator.
					cmpid_guid.assign(g_descriptor.GUID.ToString() + "\0");
					cmpid_name.assignUnicode(g_descriptor.Name);
					cmpid_desc.assignUnicode(g_descriptor.Description);

					d4.append();
					d4.unlock();
				}
				d4.close();

				// Register the folder (if not already there)
				CodeBase.Data4	d4f = new CodeBase.Data4(g_computer.Codebase, "PP4_FOLDERS");
				if(Computer.Codebase.errorCode < 0)
					return false;

				// The columns in the folder table
				CodeBase.Field4 fld_folderid = new CodeBase.Field4(d4f, "FOLDER_ID");
				CodeBase.Field4 fld_parentid = new CodeBase.Field4(d4f, "PARENT_ID");
				CodeBase.Field4 fld_cid = new CodeBase.Field4(d4f, "CMP_ID");
				CodeBase.Field4 fld_type = new CodeBase.Field4(d4f, "TYPE");
				CodeBase.Field4 fld_name = new CodeBase.Field4(d4f, "NAME");
				CodeBase.Field4 fld_desc = new CodeBase.Field4(d4f, "DESC");
				CodeBase.Field4 fld_cdate = new CodeBase.Field4(d4f, "C_DATE");
				CodeBase.Field4	fld_cuser = new CodeBase.Field4(d4f, "C_USER");
				CodeBase.Field4 fld_lmdate = new CodeBase.Field4(d4f, "LM_DATE");
				CodeBase.Field4 fld_lmuser = new CodeBase.Field4(d4f, "LM_USER");

				// The columns in the admin user rights table
				CodeBase.Data4	d4ar = new CodeBase.Data4(this.Computer.Codebase, "PP4_ADMIN_USER_RIGHTS");
				CodeBase.Field4 fld_ar_id = new CodeBase.Field4(d4ar, "AD_RGHT_ID");
				CodeBase.Field4 fld_ar_userid = new CodeBase.Field4(d4ar, "AD_USR_ID");
				CodeBase.Field4 fld_ar_folderid = new CodeBase.Field4(d4ar, "FOLDER_ID");
				CodeBase.Field4 fld_ar_rights = new CodeBase.Field4(d4ar, "RIGHTS");

				// Without a default folder, FolderID stays 0 and no folder, subfolder or rights
				// rows are written.
				if(g_descriptor.CreateDefaultFolder)
				{
					d4f.top();
					// The first folder row carrying this component ID is taken as its top folder,
					// so a repeated registration adds nothing.
					while(d4f.eof() == 0)
					{
						if(fld_cid.getInt() == g_componentid)
						{
							FolderID = fld_folderid.getInt();
							break;
						}
						d4f.skip(1);
					}

					// Subfolders and rights are only created together with a new top folder; an
					// existing top folder leaves its children as they are.
					if(FolderID == 0)
					{
						d4f.lockAll();
						d4f.appendStart();
						d4f.blank();
				
						FolderID = DataUtils.GetNextPKFromKeyTable(g_computer.Codebase, fld_folderid.name());

						fld_folderid.assignInt(FolderID);
						// A parent ID of -1 marks the top folder of the component tree.
						fld_parentid.assignInt(-1);
						fld_cid.assignInt(g_componentid);
						fld_type.assign("PARENT\0");
						fld_name.assignUnicode(g_descriptor.Name);
						fld_desc.assignUnicode(g_descriptor.Description);
						fld_cdate.assign(DataUtils.CreateDBDate(DateTime.Now) + "\0");
						fld_cuser.assignUnicode("Policy Patrol");
						fld_lmdate.assign(DataUtils.CreateDBDate(DateTime.Now) + "\0");
						fld_lmuser.assignUnicode("Policy Patrol");

						d4f.append();
						d4f.unlock();

						/*
						 * Admin user rights handling
						 */
						d4ar.lockAppend();
						d4ar.appendStart();
						d4ar.blank();
						int id = DataUtils.GetNextPKFromKeyTable(this.Computer.Codebase, fld_ar_id.name());
						// The rights value is ten random characters followed by ten "1" flags,
						// encrypted as a whole; for example "ab3kQ9zXy2" + "1111111111" gives a
						// 20-character value before encryption.
						string newrights = MiscUtils.GenerateRanomStr(10);
						newrights += "1111111111";
						newrights = Security.EncryptString(newrights);
						fld_ar_id.assignInt(id);
						fld_ar_userid.assignInt(0);
						fld_ar_folderid.assignInt(FolderID);
						fld_ar_rights.assign(newrights + "\0");
						d4ar.append();
						d4ar.unlock();

						// Every default subfolder hangs directly under the new top folder and
						// belongs to the same component.
						foreach(PP_ChildFolder cf in this.ComponentDescriptor.CreateDefaultSubFolders)
						{
							d4f.lockAll();
							d4f.appendStart();
							d4f.blank();
							// Each subfolder takes its own key, kept in childFolderId so the
							// rights row below points at the subfolder and not the top folder.
							int childFolderId = DataUtils.GetNextPKFromKeyTable(g_computer.Codebase, fld_folderid.name());

							fld_folderid.assignInt(childFolderId);
							fld_parentid.assignInt(FolderID);
							fld_cid.assignInt(g_componentid);
							fld_type.assign(cf.Type + "\0");
							fld_name.assignUnicode(cf.Name);
							fld_desc.assignUnicode(cf.Description);
							fld_cdate.assign(DataUtils.CreateDBDate(DateTime.Now) + "\0");
							fld_cuser.assignUnicode("Policy Patrol");
							fld_lmdate.assign(DataUtils.CreateDBDate(DateTime.Now) + "\0");
							fld_lmuser.assignUnicode("Policy Patrol");

							d4f.append();
							d4f.unlock();

							/*
							 * Admin user rights handling
							 */
							d4ar.lockAppend();
							d4ar.appendStart();
							d4ar.blank();
							id = DataUtils.GetNextPKFromKeyTable(this.Computer.Codebase, fld_ar_id.name());
							newrights = MiscUtils.GenerateRanomStr(10);
							newrights += "1111111111";
							newrights = Security.EncryptString(newrights);

							fld_ar_id.assignInt(id);
							fld_ar_userid.assignInt(0);
							fld_ar_folderid.assignInt(childFolderId);
							fld_ar_rights.assign(newrights + "\0");


							d4ar.append();
							d4ar.unlock();
						}
					}
				}
				d4ar.close();
				d4f.close();

				// The table structure is checked unless the PolicyPatrol registry value
				// DontCheckTableStructureOnConnect is exactly "1".
				if(!RegUtils.GetPPString("DontCheckTableStructureOnConnect").Equals("1"))
				{
					this.ComponentDescriptor.CreateTableStructure(this.Computer.Codebase);
				}

				// Success depends only on having a component ID; folder creation does not affect
				// the result.
				return (g_componentid > 0);
			}
			catch(Exception ex)
			{
				// Any exception is shown to the user in a dialog, and the method then returns
				// false, so callers see no exception.
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}

			return false;
		}

		/// <summary>
		/// This method shows the properties sheet for this component.
		/// </summary>
		/// <returns>True if ok was pressed, otherwise false.</returns>
		public bool ComponentProperties()
		{
			try
			{
				frmComponentProperties frm = new frmComponentProperties(ParentFolder);
				// Needs ParentFolder and its tree node to be set; the owner form is found from the
				// tree control holding that node.
				if(frm.ShowDialog(ParentFolder.FolderNode.ParentSmartControl.FindForm()) == DialogResult.OK)
					return true;
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
			return false;
		}

		/// <summary>
		/// This method finds the subfolder with the passed index.
		/// </summary>
		/// <param name="FolderID">Specifies the ID of the folder to find.</param>
		/// <returns>The requested folder or null if not found.</returns>
		public PP_Folder GetFolder(int FolderID)
		{
			// The search starts at ParentFolder itself, so the component's top folder matches its
			// own ID.
			return FindSubFolder(this.ParentFolder, FolderID);
		}

		/// <summary>
		/// Depth-first search through the tree nodes that hold a PP_Folder (a child component's
		/// node, such as an engine under its parent, holds a PP_Component and is passed over); the
		/// first match found is returned.
		/// </summary>
		PP_Folder FindSubFolder(PP_Folder parentFolder, int FolderID)
		{
			if(parentFolder.FolderID == FolderID)
				return parentFolder;

			foreach(Xceed.SmartUI.Controls.TreeView.Node n in parentFolder.FolderNode.Items)
			{
				PP_Folder f = n.Tag is PP_Folder ? FindSubFolder((PP_Folder)n.Tag, FolderID) : null;
				if(f != null)
					return f;
			}

			return null;
		}
	}
}
