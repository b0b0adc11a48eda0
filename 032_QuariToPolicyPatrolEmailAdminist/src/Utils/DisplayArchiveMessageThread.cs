/*
 * Shows raw message bytes in Outlook. The bytes are written to a random .eml file in the TempPath
 * folder and imported into a new mail item through a Redemption SafeMailItem. The .eml is deleted,
 * and the item is saved as a .msg. A background thread then opens that .msg with its associated
 * program and removes it afterwards. Filename is the only state the thread shares, and it is set
 * before the thread starts.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public class DisplayArchiveMessageThread
	{
		private string Filename = "";

		public DisplayArchiveMessageThread(byte[] Content)
		{
			Outlook._Application app = new Outlook.ApplicationClass();
			Outlook._MailItem msgDisplay = (Outlook._MailItem)app.CreateItem( Outlook.OlItemType.olMailItem );
			Redemption.ISafeMailItem SafeMsgDisplay = new Redemption.SafeMailItemClass();
			SafeMsgDisplay.Item = msgDisplay; 
			string TempFilename = MiscUtils.CreateRandomFilename(RegUtils.GetPPString( "TempPath" ), ".eml");
			//Save File temp 
			System.IO.FileStream fs = new System.IO.FileStream( TempFilename, System.IO.FileMode.Create, System.IO.FileAccess.Write );
			fs.Write( Content, 0, Content.Length );
			fs.Close();
			//Import as Msg 
			SafeMsgDisplay.Import( TempFilename, 1024 );
			//Delete eml 
			System.IO.File.Delete( TempFilename );
			TempFilename = MiscUtils.CreateRandomFilename( RegUtils.GetPPString( "TempPath" ), ".msg" );
			SafeMsgDisplay.SaveAs( TempFilename, Outlook.OlSaveAsType.olMSG );
			Filename = TempFilename;
			//Display 
			System.Threading.Thread th = new System.Threading.Thread( new System.Threading.ThreadStart( ThreadEntry ) ); 
			th.Start();
		}
		/// <summary>
		/// Waits up to 5000 ms for the launched process, then makes up to 11 delete attempts (i
		/// from 0 to 10), one second apart, stopping at the first success.
		/// </summary>
		private void ThreadEntry()
		{
			System.Diagnostics.Process proc = System.Diagnostics.Process.Start( Filename );
			try
			{
				proc.WaitForExit(5000);
			}
			catch{}
			//Delete msg file 
			for( int i = 0; i <= 10; i++ )
			{
				try
				{
					System.IO.File.Delete( Filename );
					break;
				}
				catch
				{
					System.Threading.Thread.Sleep( 1000 );
				}
			}
			if( proc != null )
				proc.Dispose();
		}
	}
}
