using System;
using System.Collections;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public partial class frmSelectAdminUser
	{
		/// <summary>
		/// Collects the selected rows into SelectedUsers: the account name for rows from
		/// FillList/FillListAD; "name|AD_USR_ID|%ADMIN%" (marker empty for non-admins) for rows
		/// from FillSecurityList, which carry the PP4_ADMIN_USERS id in their Tag.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				ArrayList users = new ArrayList();
				foreach (Xceed.Grid.DataRow row in gridItems.SelectedRows)
				{
					string user = row.Cells["USER"].Value.ToString();
					if (row.Tag != null)
						user += "|" + row.Tag.ToString() + "|" + (row.Cells["IMAGE"].Value.ToString() == "1" ? "%ADMIN%" : "");
					users.Add(user);
				}
				SelectedUsers = (string[])users.ToArray(typeof(string));
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception err)
			{
				frmException frm = new frmException(err);
				frm.ShowDialog();
			}
		}
	}
}
