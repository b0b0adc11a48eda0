/*
 * Shows an archived message in a form with a read-only header box along the top, a tree of MIME
 * parts on the left and a body box filling the rest. LoadRedoMessage turns the raw message bytes
 * into the IRedoMessage4 that the other two methods read. DisplayMessageDetails fills the header
 * box and caption from it, and CreateBodypartTree, called with a null parent and the top body
 * part, builds the part tree. Picking a tree node copies the node's Tag text into the body box, so
 * only text parts show content.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PP4_RedoLib;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Shows an archived message: its headers, the tree of its MIME body parts and the text of the part
	/// selected in the tree.
	/// </summary>
	public class frmArchiveMessage : Form
	{
		private TextBox txtHeaders, txtBody;
		private TreeView treeParts;

		public frmArchiveMessage(PP_Folder Folder)
		{
			Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMARCHIVEMESSAGE_CAPTION");
			ClientSize = new Size(640, 480);
			txtBody = new TextBox { Name = "txtBody", Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both };
			treeParts = new TreeView { Name = "treeParts", Dock = DockStyle.Left, Width = 200, HideSelection = false };
			// Non-text nodes carry no Tag, so "as string" yields null and the body box is emptied.
			treeParts.AfterSelect += delegate(object sender, TreeViewEventArgs e) { txtBody.Text = e.Node.Tag as string; };
			txtHeaders = new TextBox { Name = "txtHeaders", Dock = DockStyle.Top, Height = 90, Multiline = true, ReadOnly = true };
			// txtBody comes first in the z-order, so it is docked last and fills whatever the
			// full-width header box and the left tree leave.
			Controls.AddRange(new Control[] { txtBody, treeParts, txtHeaders });
		}

		public bool LoadRedoMessage(byte[] Message, out IRedoMessage4 RedoMessage)
		{
			RedoMessage = new RedoMessage4Class();
			ADODB.Stream stream = RedoMessage.CdoMessage.GetStream();
			// The raw bytes are written into the CDO message's own stream, and Flush commits that
			// stream back into the message fields.
			stream.Write(Message);
			stream.Flush();
			return true;
		}

		public bool DisplayMessageDetails(IRedoMessage4 RedoMessage)
		{
			CDO.IMessage msg = RedoMessage.CdoMessage;
			// A multiline TextBox breaks lines only at CR LF, so bare "\n" in the formatted header
			// text becomes Environment.NewLine.
			txtHeaders.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMARCHIVEMESSAGE_HEADERS", msg.From, msg.To, msg.CC, msg.SentOn, msg.Subject).Replace("\n", Environment.NewLine);
			Text = msg.Subject;
			return true;
		}

		/// <summary>Adds BodyPart under Parent (the root when null) with its child parts; text parts keep their text.</summary>
		public void CreateBodypartTree(TreeNode Parent, IRedoMessage4 RedoMessage, CDO.IBodyPart BodyPart)
		{
			// The node is labelled with the attachment file name, or with the media type (for
			// example "multipart/alternative") when the name is empty.
			TreeNode node = new TreeNode(BodyPart.FileName.Length > 0 ? BodyPart.FileName : BodyPart.ContentMediaType);
			if (BodyPart.ContentMediaType.StartsWith("text/"))
				node.Tag = BodyPart.GetDecodedContentStream().ReadText(-1);
			if (Parent == null)
				treeParts.Nodes.Add(node);
			else
				Parent.Nodes.Add(node);
			// Children are added depth-first under this node before this node's own selection
			// check runs.
			foreach (CDO.IBodyPart child in BodyPart.BodyParts)
				CreateBodypartTree(node, RedoMessage, child);
			treeParts.ExpandAll();
			// Because children are checked first, the first text part in post-order is selected.
			// For multipart/alternative holding text/plain and text/html, text/plain is selected,
			// and setting SelectedNode fires AfterSelect, which fills txtBody.
			if (treeParts.SelectedNode == null && node.Tag != null)
				treeParts.SelectedNode = node;
		}
	}
}
