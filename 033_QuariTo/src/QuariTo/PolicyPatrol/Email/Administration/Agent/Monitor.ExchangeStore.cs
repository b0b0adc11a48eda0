using System;
using System.IO;
using CDO;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Agent
{
	/// <summary>
	/// An agent's PATH (the WebDAV or store URL that the console's wizard stores) names a folder of the Exchange store
	/// stand-in, whose messages are .eml files; a message's uid is its file name.
	/// </summary>
	public partial class Monitor
	{
		public Monitor()
		{
			DataPath = MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("DataPath", "c:"));
			cb = new Code4();
			cb.autoOpen = 1;
			cb.errOff = 1;
			cb.accessMode = 0;
			cb.lockAttempts = 20;
			cb.lockDelay = 100;
			ProcessedItems = LoadProcessedItemsList(MiscUtils.CreatePathFilename(DataPath, "PPE_FLDHST.DAT"));
			PollInterval = new TimeSpan(0, 1, 0);
		}

		private String[] GetMessageList(String FolderPath, String User, String Password, bool UseCurrentUser)
		{
			try
			{
				return ExchangeStore.Store.Messages(FolderPath);
			}
			catch (Exception ex)
			{
				LogUtils.LogToFile(ex);
				return new String[0];
			}
		}

		private IMessage ReadMessage(String Uid, String User, String Password, bool UseCurrentUser)
		{
			try
			{
				ADODB.Stream stream = new ADODB.Stream();
				stream.LoadFromFile(Uid);
				IMessage msg = new Message();
				msg.DataSource.OpenObject(stream, "_Stream");
				return msg;
			}
			catch (Exception ex)
			{
				LogUtils.LogToFile(ex);
				return null;
			}
		}

		private bool DeleteMessage(String Uid, String User, String Password, bool UseCurrentUser)
		{
			try
			{
				File.Delete(Uid);
				return true;
			}
			catch (Exception ex)
			{
				LogUtils.LogToFile(ex);
				return false;
			}
		}
	}
}
