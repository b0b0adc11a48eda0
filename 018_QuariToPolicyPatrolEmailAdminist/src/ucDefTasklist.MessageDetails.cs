/*
 * Fills the message detail pane of the task list control from a redo message. It sets the sender,
 * recipient, date and subject labels and adds one toolbar button per attachment. It adds report
 * tabs made by XSLT transforms of the message's XML, and builds a tree of MIME body parts that
 * descends into embedded RFC 822 messages and TNEF blobs. CreateBodypartTree recurses through
 * child parts and hands TNEF parts to CreateBodypartTreeTnef; tree nodes and attachment buttons
 * keep their underlying COM object in Tag for later handlers. The XSL stylesheets are loaded into
 * fields once and then reused. Each method catches its own exceptions, and all but
 * CheckAndCreateReportNodes report them in a localized message box.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	
	using Xceed.Grid;
	using Xceed.SmartUI;
	using Xceed.SmartUI.Util;
	using System.Xml;
	using MSXML2;
	using Xceed.SmartUI.Controls.TreeView;
	using Xceed.SmartUI.Controls.TabStrip;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;
	using Xceed.SmartUI.Controls.ToolBar;

	public partial class ucDefTasklist : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTasklist
	{
		#region private methods

		/// <summary>
		/// Copies the CDO header fields into each label's Tag (full value) and tooltip, then shows
		/// a width-clipped copy as the label text, and appends one toolbar button per attachment.
		/// It returns true whether or not an exception was caught.
		/// </summary>
		private bool DisplayMessageDetails(PP4_RedoLib.IRedoMessage4 redoMessage)
		{
			try
			{
				CDO.IMessage objMessage = (CDO.IMessage)redoMessage.CdoMessage;
				this.lblFrom.Tag = objMessage.From;
				this.lblFrom.ToolTipText = objMessage.From;
				this.lblTo.Tag = objMessage.To;
				this.lblTo.ToolTipText = objMessage.To;
				this.lblTo.ToolTipText = objMessage.To;
				this.lblCc.Tag = objMessage.CC;
				this.lblCc.ToolTipText = objMessage.CC;
				// SentOn is stored as a string so that the later Tag.ToString() call clips the
				// date text and not an object.
				this.lblDateSent.Tag = objMessage.SentOn.ToString();
				this.lblSubject.Tag = objMessage.Subject;
				this.lblSubject.ToolTipText = objMessage.Subject;

				// Each Text is derived from the Tag set above, so the Tag assignments must come
				// first; ClipString gets the toolbar, font, label width and a "..." suffix to fit
				// the text into the label.
				this.lblFrom.Text = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ClipString(this.toolBarMessage, this.lblFrom.Font, this.lblFrom.Width, this.lblFrom.Tag.ToString(), "...");
				this.lblDateSent.Text = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ClipString(this.toolBarMessage, this.lblDateSent.Font, this.lblDateSent.Width, this.lblDateSent.Tag.ToString(), "...");
				this.lblTo.Text = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ClipString(this.toolBarMessage, this.lblTo.Font, this.lblTo.Width, this.lblTo.Tag.ToString(), "...");
				this.lblCc.Text = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ClipString(this.toolBarMessage, this.lblCc.Font, this.lblCc.Width, this.lblCc.Tag.ToString(), "...");
				this.lblSubject.Text = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ClipString(this.toolBarMessage, this.lblSubject.Font, this.lblSubject.Width, this.lblSubject.Tag.ToString(), "...");

				// add any attachments
				for (int i = 0; i < redoMessage.Attachments.Count; i++)
				{
					// Attachments are read by zero-based index from 0 to Count - 1.
					PP4_RedoLib.IRedoAttachment4 redoAttachment = redoMessage.Attachments[i];
					string strDisplayName = redoAttachment.DisplayName;
					// The caption falls back from DisplayName to Name to "[untitled]". For
					// example, an empty DisplayName with Name "report.pdf" gives the caption
					// "report.pdf".
					if (strDisplayName.Length == 0)
					{
						if (redoAttachment.Name.Length > 0)
						{
							strDisplayName = redoAttachment.Name;
						}
						else
						{
							strDisplayName = "[untitled]";
						}
					}

					Tool objAttachment = new Tool(strDisplayName, 5);
					// The click handler receives the button, and its Tag gives it the attachment
					// object to act on.
					objAttachment.Tag = redoAttachment;
					objAttachment.Click += new SmartItemClickEventHandler(toolbarAttachment_Clicked);

					// Buttons are appended after whatever the toolbar already holds; nothing in
					// this method removes buttons left from an earlier message.
					this.toolBarMessage.Items.Add(objAttachment);
				}

				return true;
			}
			catch(Exception e)
			{
				MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOSETMESSAGEINFORMATION", e.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return true;
		}

		/// <summary>
		/// Adds up to three report tabs in a fixed order: antispam, rules, antivirus. Each appears
		/// only when its flag attribute is true, and its HTML comes from an MSXML transform of the
		/// message XML. Any exception is swallowed and the method returns true.
		/// </summary>
		private bool CheckAndCreateReportNodes(XmlDocument xmlDocument)
		{
			try
			{
				//check for reports
				XmlNode xmlReportNode = null;
				string strXSLFile = "";
				string strReport = "";
				
				// give new views
				xmlReportNode = xmlDocument.SelectSingleNode("MESSAGE/ANTISPAM");
				// The antispam tab requires a MESSAGE/ANTISPAM node whose "checked" attribute
				// reads as true.
				if (xmlReportNode != null && QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.XmlGetAttributeBoolValue(xmlReportNode.Attributes, "checked"))
				{
					// The stylesheet is loaded only on first use, from the folder read through
					// RegUtils.GetPPString("XsltPath"), and the field keeps it for later messages.
					if(objASXSL == null)
					{
						strXSLFile = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.MskePathFilename(QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.GetPPString("XsltPath"), "PP4_History.xsl") ;
						objASXSL = new DOMDocument30Class() ;
						objASXSL.validateOnParse = true ;
						objASXSL.load(strXSLFile) ;
					}
					
					// The .NET XmlDocument cannot be transformed by an MSXML stylesheet directly,
					// so its InnerXml text is reparsed into a fresh MSXML DOM.
					DOMDocument30 objMessageXml = new DOMDocument30Class() ;
					objMessageXml.validateOnParse = true ;
					objMessageXml.loadXML(xmlDocument.InnerXml) ;
					strReport = objMessageXml.transformNode(objASXSL) ;

					Xceed.SmartUI.Controls.TabStrip.Tab tabBasic = new Tab();
					tabBasic.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_ASREPORT");
					tabBasic.ImageIndex = (int) EnumLib.PP4Admn.ImageIndex.ANTISPAM;
					// The tab's Tag carries an HTML view built from the report after
					// FixImagePathInHtml has rewritten it, together with gridItems.
					tabBasic.Tag = new QuariTo.PolicyPatrol.Email.Administration.Components.ucMessageDetailsHTML(FixImagePathInHtml(strReport), gridItems, true);
					this.tsDetails.Items.Add(tabBasic);
				}

				// Unlike the other two reports, the rules report is keyed on a "rulesProcessed"
				// attribute of the root element, not on a child node.
				if (xmlDocument.DocumentElement != null && QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.XmlGetAttributeBoolValue(xmlDocument.DocumentElement.Attributes, "rulesProcessed"))
				{
					if(this.objRuleXSL == null)
					{
						strXSLFile = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.MskePathFilename(QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.GetPPString("XsltPath"), "PP4_RuleHistory.xsl") ;
						objRuleXSL = new DOMDocument30Class() ;
						objRuleXSL.validateOnParse = true ;
						objRuleXSL.load(strXSLFile) ;
					}
					
					DOMDocument30 objMessageXml = new DOMDocument30Class() ;
					objMessageXml.validateOnParse = true ;
					objMessageXml.loadXML(xmlDocument.InnerXml) ;
					strReport = objMessageXml.transformNode(objRuleXSL) ;

					Xceed.SmartUI.Controls.TabStrip.Tab tabRules = new Tab();
					tabRules.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_RULES");
					tabRules.ImageIndex = (int) EnumLib.PP4Admn.ImageIndex.GENERICRULE;
					tabRules.Tag = new QuariTo.PolicyPatrol.Email.Administration.Components.ucMessageDetailsHTML(FixImagePathInHtml(strReport), gridItems, true);
					this.tsDetails.Items.Add(tabRules);
				}

				xmlReportNode = xmlDocument.SelectSingleNode("MESSAGE/ANTIVIRUS");
				if (xmlReportNode != null && QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.XmlGetAttributeBoolValue(xmlReportNode.Attributes, "checked"))
				{
					if(objAVXSL == null)
					{
						strXSLFile = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.MskePathFilename(QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.GetPPString("XsltPath"), "PP4_AVHistory.xsl") ;
						objAVXSL = new DOMDocument30Class() ;
						objAVXSL.validateOnParse = true ;
						objAVXSL.load(strXSLFile) ;
					}

					DOMDocument30 objMessageXml = new DOMDocument30Class() ;
					objMessageXml.validateOnParse = true ;
					objMessageXml.loadXML(xmlDocument.InnerXml) ;
					strReport = objMessageXml.transformNode(objAVXSL) ;
					
					Xceed.SmartUI.Controls.TabStrip.Tab tabBasic = new Tab();
					tabBasic.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_AVREPORT");
					tabBasic.ImageIndex = (int) EnumLib.PP4Admn.ImageIndex.ANTIVIRUS;
					tabBasic.Tag = new QuariTo.PolicyPatrol.Email.Administration.Components.ucMessageDetailsHTML(FixImagePathInHtml(strReport), gridItems, true);
					this.tsDetails.Items.Add(tabBasic);
				}
				// Selects the first tab in the strip. When the strip started empty this is the
				// first report added; for example, with only the rules and antivirus flags set,
				// the rules tab is selected.
				if (this.tsDetails.Items.Count > 0)
				{
					this.tsDetails.SelectedItem = this.tsDetails.Items[0];
				}
			} 
			catch
			{
			}
			return true;
		}

        /// <summary>
        /// Adds a tree node for one body part and recurses into its children. A TNEF part (media
        /// type application/x-pptnf, or application/octet-stream named winmail.dat) is decoded into
        /// TNEF bodies, and an RFC 822 part is reparsed as its own message. A part without a file
        /// name becomes a body node; any other part gets no node.
        /// </summary>
        private bool CreateBodypartTree(Xceed.SmartUI.Controls.TreeView.Node parentNode, PP4_RedoLib.IRedoMessage4 redoMessage, CDO.IBodyPart parentBP)
        {
            try 
            {
                Xceed.SmartUI.Controls.TreeView.Node objNewNode = null;
            
			    // Media types and file names are lower-cased before comparison, so the matches
			    // ignore case.
			    if (parentBP.ContentMediaType.ToLower().Equals("application/x-pptnf") 
                    || (parentBP.ContentMediaType.ToLower().Equals("application/octet-stream") && parentBP.FileName.ToLower().Equals("winmail.dat")))
			    {
				    // this is a tnef encoded attachment, check for bodies and attributes
                    objNewNode = new Xceed.SmartUI.Controls.TreeView.Node();
					PP4_RedoLib.ITnefObject4 tnefObject = redoMessage.DecodeTnefEx(parentBP);
                    this.CreateBodypartTreeTnef(objNewNode, redoMessage, tnefObject);
					objNewNode.Text = "application/ms-tnef";
					objNewNode.ImageIndex = (int) EnumLib.PP4Admn.ImageIndex.CONTENTS;
					objNewNode.Tag = tnefObject;
			    }
			    else if (parentBP.ContentMediaType.ToLower().Equals("message/rfc822"))
			    {
				    // rfc822 message, thus we have an item attachment
                    objNewNode = new Xceed.SmartUI.Controls.TreeView.Node();
                    CDO.IMessage objMessage = new CDO.MessageClass();
                    // The decoded content is copied into the new message's stream with the same
                    // charset and type. CopyTo with -1 copies everything, and Flush commits it so
                    // that objMessage.BodyPart reflects the embedded message.
                    ADODB.Stream objStreamIn = parentBP.GetDecodedContentStream();
                    ADODB.Stream objStreamOut = objMessage.GetStream();
				    objStreamOut.Charset = objStreamIn.Charset;
                    objStreamOut.Type = objStreamIn.Type;
				    objStreamIn.CopyTo(objStreamOut, -1);
				    objStreamOut.Flush();
                    // Recurses on the embedded message's root part, with the new node as parent,
                    // so its parts appear beneath the RFC 822 node.
                    this.CreateBodypartTree(objNewNode, redoMessage, objMessage.BodyPart);
					objNewNode.Text = parentBP.ContentMediaType;
					objNewNode.ImageIndex = (int) EnumLib.PP4Admn.ImageIndex.CONTENTS;
					objNewNode.Tag = objMessage;
			    }
			    else if (parentBP.FileName.Length == 0)
			    {
				    // this is a body part
                    objNewNode = new Xceed.SmartUI.Controls.TreeView.Node();
					objNewNode.Text = parentBP.ContentMediaType;
					if (parentBP.ContentMediaType.ToLower().StartsWith("text/"))
					{
						objNewNode.ImageIndex = (int) EnumLib.PP4Admn.ImageIndex.BODYPART;
					}
					else
					{
						objNewNode.ImageIndex = (int) EnumLib.PP4Admn.ImageIndex.CONTENTS;
					}
					objNewNode.Tag = parentBP;
				}

				// The node is null for named parts that are neither TNEF nor RFC 822, so those
				// parts and all their children are left out of the tree.
				if (objNewNode != null)
				{
					// A null parentNode marks the top call, whose node goes straight into
					// treeviewItems.
					if (parentNode != null)
					{
						parentNode.Items.Add(objNewNode);
					}
					else
					{
						treeviewItems.Items.Add(objNewNode);
					}

					// add children bodyparts
					foreach (CDO.IBodyPart childBP in parentBP.BodyParts)
					{
						// The result is ignored, so a failing child shows its own error box and
						// its siblings are still processed.
						CreateBodypartTree(objNewNode, redoMessage, childBP);
					}
				}

				return true;
			}
			catch(Exception e)
			{
				MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOCREATEBODYPARTSTRUCTURE", e.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}

        /// <summary>
        /// Decodes the TNEF bodies only if they are not decoded yet, then adds one node per message
        /// body under parentNode, each with the same caption and with its TNEF property in Tag.
        /// </summary>
        private bool CreateBodypartTreeTnef(Xceed.SmartUI.Controls.TreeView.Node parentNode, PP4_RedoLib.IRedoMessage4 redoMessage, PP4_RedoLib.ITnefObject4 parentObject)
        {
            try
			{
				// decode tnef
				if (!parentObject.BodiesDecoded) parentObject.DecodeBodies();
				
				// add tnef message body bodyparts
				for (int i = 0; i < parentObject.MessageBodies.Count; i++)
				{
					PP4_RedoLib.ITnefProperty4 tnefProperty = parentObject.MessageBodies[i];
					Xceed.SmartUI.Controls.TreeView.Node objNewNode = new Xceed.SmartUI.Controls.TreeView.Node();
					objNewNode.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TREEVIEW_TNEFBODYCAPTION");
					objNewNode.ImageIndex = (int) EnumLib.PP4Admn.ImageIndex.BODYPART;
					objNewNode.Tag = tnefProperty;
					parentNode.Items.Add(objNewNode);
				}
				return true;
			}
			catch(Exception e)
			{
				MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTODECODETNEFBODYPARTS", e.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
        }

        /// <summary>
        /// Writes an attachment to Filename, replacing any existing file. A stream attachment is
        /// saved by ADODB; any other attachment type is treated as a TNEF attribute whose byte
        /// value is written out.
        /// </summary>
        private bool SaveAttachmentToFile(PP4_RedoLib.IRedoAttachment4 redoAttachment, string Filename)
        {
            try
			{
				if (redoAttachment.AttachmentType == PP4_RedoLib.AttachmentTypeEnum.RA_TYPE_STREAM)
				{
					// save normal attachment stream to file
					ADODB.Stream objStreamTemp = (ADODB.Stream)redoAttachment.Data;
					objStreamTemp.SaveToFile(Filename, ADODB.SaveOptionsEnum.adSaveCreateOverWrite);
				}
				else
				{
					// save tnef attribute bytes to file
					PP4_RedoLib.ITnefAttribute4 tnefAttribute = (PP4_RedoLib.ITnefAttribute4)redoAttachment.Data;
					byte[] bytAttributeValue = (byte[])tnefAttribute.Value;
					System.IO.FileStream objFileStream = new System.IO.FileStream(Filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
					// The byte count comes from ValueLength, not from the array length.
					objFileStream.Write(bytAttributeValue, 0, (int)tnefAttribute.ValueLength);
					objFileStream.Close();
				}
				return true;
			}
			catch(Exception e)
			{
				MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOSAVEATTACHMENT", e.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
        }

        /// <summary>
        /// Returns the header block of a body-part stream. The stream is switched to text, at most
        /// 10,000 characters are read, line breaks are normalised to CRLF, and the text is cut at
        /// the first blank line.
        /// </summary>
        private string ExtractBodypartHeaders(ADODB.Stream stm)
        {
            string strHeaders = "";
            try
            {
				stm.Type = ADODB.StreamTypeEnum.adTypeText;
				// This caps how much text is read from a large part, since the headers are
				// expected near the start.
				if (stm.Size > 10000)
				{
					// we do not read more than 10,000 characters
					strHeaders = stm.ReadText(10000);
				}
				else
				{
					strHeaders = stm.ReadText(-1);
				}
				// fix line breaks
				strHeaders = strHeaders.Replace("\r\n", "\n");
				strHeaders = strHeaders.Replace("\r", "\n");
				strHeaders = strHeaders.Replace("\n", "\r\n");
							
				// get rid of body
				int intIndex = strHeaders.IndexOf("\r\n\r\n");
				// With no blank line the whole text read is returned, up to the 10,000-character
				// limit.
				if (intIndex != -1)
				{	
					strHeaders = strHeaders.Substring(0, intIndex);
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTDEXTRACTHEADERS", e.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
            // On failure it returns whatever text was assigned before the error, which is "" if
            // reading failed.
            return strHeaders;
        }
		#endregion
	}
}
