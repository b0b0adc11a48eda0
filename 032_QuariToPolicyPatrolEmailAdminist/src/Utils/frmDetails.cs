using System;
using System.Windows.Forms;
using System.Xml;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Shows the message information documents as a tree: one branch per element, its attributes
	/// as "name: value" leaves. Null documents (files that could not be read) are skipped.
	/// </summary>
	public class frmDetails : System.Windows.Forms.Form
	{
		internal TreeView treeDetails = new TreeView();
		private Button btnClose = new Button();

		public frmDetails(XmlDocument[] Documents)
		{
			Text = ResourceUtils.GetString("FRM_DETAILS_CAPTION");
			Size = new System.Drawing.Size(520, 440);
			StartPosition = FormStartPosition.CenterParent;
			btnClose.Text = ResourceUtils.GetString("BTN_CLOSE");
			btnClose.DialogResult = DialogResult.Cancel;
			btnClose.Dock = DockStyle.Bottom;
			treeDetails.Dock = DockStyle.Fill;
			Controls.Add(treeDetails);
			Controls.Add(btnClose);
			CancelButton = btnClose;
			foreach (XmlDocument doc in Documents)
				if (doc != null && doc.DocumentElement != null)
					AddElement(treeDetails.Nodes, doc.DocumentElement);
			treeDetails.ExpandAll();
		}

		private void AddElement(TreeNodeCollection Nodes, XmlElement Element)
		{
			TreeNode node = Nodes.Add(Element.Name);
			foreach (XmlAttribute attr in Element.Attributes)
				node.Nodes.Add(attr.Name + ": " + attr.Value);
			foreach (XmlNode child in Element.ChildNodes)
				if (child is XmlElement)
					AddElement(node.Nodes, (XmlElement)child);
				else if (child.Value != null && child.Value.Trim().Length > 0)
					node.Nodes.Add(child.Value.Trim());
		}
	}
}
