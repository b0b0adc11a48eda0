/*
 * Filters the task-list grid by the sender, recipient and subject text typed into the grid's first
 * row, and reads XML files through a monitoring object. The ValueChanged handler calls
 * FilterRows(false) only when a cell's Value differs from the Tag it last recorded. Clicking the
 * image cell calls FilterRows(true), which empties the three filter cells and shows every row.
 * FilterRows and the rest of the class share the Loading flag, so the Value resets it makes do not
 * start a second filtering pass. The two MyReadXmlDocumentEx overloads either open the folder
 * computer's Monitoring object themselves or take one from the caller, then parse the returned
 * stream into an XmlDocument.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Xml;
	using System.IO ;

	using QuariTo.PolicyPatrol.Email.Administration.Remoting;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;
	using QuariTo.PolicyPatrol.Email.Administration.Utils;
	using Xceed.Grid;
	
	/// <summary>
	/// Summary description for ucDefTasklist.
	/// </summary>
	public partial class ucDefTasklist : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTasklist 
	{
		private void cellvalueRow1IMAGE_Click (object sender, System.EventArgs e)
		{
			// Passing true clears every filter cell and makes all rows visible again.
			this.FilterRows(true) ;
		}

		private void cellvalueRow1SENDER_ValueChanged(object sender, System.EventArgs e)
		{
			try 
			{
				// Tag holds the last filter value acted on, so the grid is filtered again only
				// when the text really changed; re-committing "abc" over a Tag of "abc" does
				// nothing. A null Value or Tag throws here, and the empty catch then skips the
				// filtering.
				if (((Xceed.Grid.ValueCell)sender).Value.ToString()!=((Xceed.Grid.ValueCell)sender).Tag.ToString())
				{
					((Xceed.Grid.ValueCell)sender).Tag = ((Xceed.Grid.ValueCell)sender).Value ;
					this.FilterRows(false);
				}
			}
			catch {}
		}

		private void FilterRows(bool ClearAllFiltering)
		{
			// Setting the filter cell Values below raises ValueChanged again, and this return
			// stops that nested call.
			if (Loading)
			{
				return ;
			}
			Loading = true ;

			this.Cursor = Cursors.WaitCursor ;
			// Lets the wait cursor paint before the loop over all rows.
			Application.DoEvents();

			try
			{
				if (ClearAllFiltering)
				{
					// Each Tag is cleared before its Value, so the ValueChanged comparison sees no
					// change.
					this.cellvalueRow1SENDER.Tag = "";
					this.cellvalueRow1SENDER.Value = "";
					this.cellvalueRow1RECIPIENTS.Tag = "";
					this.cellvalueRow1RECIPIENTS.Value = "";
					this.cellvalueRow1SUBJECT.Tag = "";
					this.cellvalueRow1SUBJECT.Value = "";
				}

				bool Hide ;
				string Sender ;
				string Recipients ;
				string Subject ;
				bool FoundRecipient ;
				string[] RecipientArray ;

				foreach (Xceed.Grid.DataRow drow in this.gridItems.DataRows)
				{
					Hide=false;

					// With ClearAllFiltering true these tests are skipped and every row ends up
					// visible.
					if (!ClearAllFiltering)
					{
						// Filter strings and row values are both lowercased, so every match
						// ignores case; an empty filter string turns that test off.
						Sender = MiscUtils.GetNonNullCellValueString(this.cellvalueRow1SENDER.Value).ToLower() ;
						Recipients = MiscUtils.GetNonNullCellValueString(this.cellvalueRow1RECIPIENTS.Value).ToLower() ;
						Subject = MiscUtils.GetNonNullCellValueString(this.cellvalueRow1SUBJECT.Value).ToLower() ;

						//Sender ========================================================================
						if (Sender.Length>0)
						{
							if (!Hide)
							{
								string realvalue = drow.Cells["SENDER"].Value.ToString().ToLower().Trim() ;
								if (!(realvalue.StartsWith(Sender)) && !(MiscUtils.GetEmailDomain(realvalue).StartsWith(Sender)))
								{
									Hide=true ;
								}
							}
						}

						//Recipient =========================================================================0
						if (Recipients.Length>0)
						{
							if (!Hide)
							{
								FoundRecipient = false ;
								RecipientArray = drow.Cells["RECIPIENTS"].Value.ToString().ToLower().Trim().Split(",".ToCharArray()) ;
								foreach (string recipient in RecipientArray)
								{
									if (recipient.Trim().StartsWith(Recipients) || MiscUtils.GetEmailDomain(recipient.Trim()).StartsWith(Recipients))
									{
										FoundRecipient = true ;
										break ;
									}
								}
								if (!FoundRecipient)
									Hide=true ;
							}
						}

						//Subject ========================================================================0
						if (Subject.Length>0)
						{
							if (!Hide)
							{
								string realvalue = drow.Cells["SUBJECT"].Value.ToString().ToLower().Trim() ;
								// Subject uses a plain prefix match with no domain test.
								if (!(realvalue.StartsWith(Subject)))
								{
									Hide=true ;
								}
							}
						}
					}
				
					//Actually Show/Hide the Row ===============================================
					drow.Visible = !Hide ;
				}
			} 
			catch {}

			// Reached after an exception too, because the catch above absorbs it, so Loading and
			// the cursor are restored either way.
			Loading = false ;
			this.Cursor = Cursors.Default ;
		}

		#region XML Document

		/// <summary>
		/// Gets a Monitoring object for the folder's computer, created in process when the computer
		/// is local and over a remoting channel otherwise. Loads the named file from it as XML, and
		/// returns false with ErrorMessage set on failure.
		/// </summary>
		private bool MyReadXmlDocumentEx(string XmlFilename, out XmlDocument xmlDoc, out string ErrorMessage)
		{
			xmlDoc = null ;
			ErrorMessage = "";
			try
			{		
				//CONNECT TO THE REMOTING OBJECTS
				Monitoring monitoringObj = null;
				System.Runtime.Remoting.Channels.IChannel remotingChannel = null ;
				if (Folder.Component.Computer.IsLocal)
				{
					monitoringObj = new Monitoring() ;
				}
				else
				{
					if (!RemotingUtils.GetRemoteMonitorObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out monitoringObj, out remotingChannel, out ErrorMessage))
					{
						return false ;
					}
				}

				MemoryStream msTasklist = null ;
				if (!monitoringObj.GetFileStream(XmlFilename, out msTasklist, out ErrorMessage))
					return false ;

				StreamReader sr = new StreamReader(msTasklist) ;
				xmlDoc = new XmlDocument();
				// With no resolver, parsing does not fetch external DTDs or entities.
				xmlDoc.XmlResolver = null ;
				xmlDoc.LoadXml(sr.ReadToEnd()) ; 
				sr.Close();
				msTasklist.Close();
				
				//CLOSE REMOTING OBJECTS
				if (remotingChannel!=null)
					RemotingUtils.CloseMonitoringObject(remotingChannel, out ErrorMessage) ;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message ;
				return false ;
			}
			return true;
		}

		/// <summary>
		/// Works like the other overload but uses a Monitoring object the caller already holds, so
		/// opening and closing any remoting channel is left to the caller.
		/// </summary>
		private bool MyReadXmlDocumentEx(Monitoring monitoringObj, string XmlFilename, out XmlDocument xmlDoc, out string ErrorMessage)
		{
			xmlDoc = null ;
			ErrorMessage = "";
			try
			{		
				MemoryStream msTasklist = null ;
				if (!monitoringObj.GetFileStream(XmlFilename, out msTasklist, out ErrorMessage))
					return false ;

				StreamReader sr = new StreamReader(msTasklist) ;
				xmlDoc = new XmlDocument();
				xmlDoc.XmlResolver = null ;
				xmlDoc.LoadXml(sr.ReadToEnd()) ; 
				sr.Close();
				msTasklist.Close();
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message ;
				return false ;
			}
			return true;
		}

		#endregion 
	}
}
