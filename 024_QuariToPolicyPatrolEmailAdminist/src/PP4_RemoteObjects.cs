/*
 * Provides a small POP3 mail client over a raw TCP socket, a certificate check callback, a class
 * that opens an XML file, and helpers that register a .NET Remoting TCP client channel and return
 * proxies to remote objects. POP3DL is used in order: construct, Logon (connect, greeting, USER,
 * PASS), ReadMessageList to fill the message list, then ReadMessage, GetUidl or DeleteMessage by
 * index into that list, and finally Logoff. Each command goes through sendCommand, which drains
 * stale bytes, sends ASCII text and reads a one-line status reply; multi-line bodies are then read
 * by readReceiveBuffer. Public POP3 methods report failure as a false return plus an error text.
 * The RemotingUtils getters hand back the registered channel so the caller can later pass it to
 * CloseMonitoringObject.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.DirectoryServices;
using System.Web.UI;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Net.Security;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.ServiceProcess;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	/// <summary>
	/// Holds one POP3 message number and its size in octets, as parsed from a single LIST reply
	/// line.
	/// </summary>
	public class POP3Message
	{
		private int MessageID = 0;
		private int MessageSize = 0;		
		
		public POP3Message(int ID, int Size)
		{
			this.MessageID= ID;
			this.MessageSize= Size;
		}

		public int ID
		{
			get { return MessageID; }
		}
		
		public int Size
		{
			get { return MessageSize; }
		}
	}

	public class POP3DL
	{
		/// <summary>
		/// Chunk size for bulk reads; readReceiveBuffer and emptyReceiveBuffer also treat a read
		/// shorter than this as a sign that no more data was queued.
		/// </summary>
		private const int MAX_BUF_SIZE = 1024;
		
		private string Server= "";
		private int Port= 110;
		private string User= "";
		private string Password= "";
		/// <summary>
		/// Stays null until Logon creates it, and the other commands answer "No connection" while
		/// it is null.
		/// </summary>
		private Socket clientSocket= null;
		/// <summary>
		/// Filled by ReadMessageList, which appends without clearing it; the MessageCtr arguments
		/// of later calls index into this list.
		/// </summary>
		private ArrayList Messages= null;

		public POP3DL(string Server, int Port, string Username, string Password)
		{
			this.Server= Server;
			this.Port= Port;
			this.User= Username;
			this.Password= Password;
			this.Messages= new ArrayList();
		}

		public bool Logon(out string ErrorMessage)
		{
			ErrorMessage= "";
			try
			{
				// Takes only the first resolved address and pairs it with an IPv4 stream socket.
				IPEndPoint resolvedServerAddress= new IPEndPoint(Dns.Resolve(this.Server).AddressList[0], Port);

				string command= "";
				string result= "";

				clientSocket= new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				// Timeouts are in milliseconds: 3*60*1000 = 180000 for receive and 60000 for send;
				// a blocked Receive throws once the receive timeout passes.
				clientSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 3*60*1000); //timeout= 3 minutes
				clientSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 60*1000); //timeout= 1 minute
								

				//Wait for service greeting
				string greeting="";
				clientSocket.Connect(resolvedServerAddress);
				// The server speaks first, so its greeting line must be read before any command is
				// sent.
				if(getResult(out greeting) == false)
				{
					ErrorMessage= "Failed to connect to server (" + greeting.Replace("\r\n", "") + ")";
					return false;
				}								
				
				//Send User name
				command= "USER " + User + "\r\n";
				if (sendCommand(command, out result) == false)
				{
					ErrorMessage= "Invalid user name (" + result.Replace("\r\n", "") + ")";
					return false;
				}

				//Send Password
				command="PASS " + Password + "\r\n";
				if (sendCommand(command, out result) == false)
				{
					ErrorMessage= "Invalid password (" + result.Replace("\r\n", "") + ")";
					return false;
				}

				return true;
				
			}
			catch(Exception exc)
			{
				ErrorMessage= exc.Message;
			}
			return false;
		}

		public bool Logoff(out string ErrorMessage)
		{
			ErrorMessage= "";
			try
			{
				if (clientSocket == null)
				{
					ErrorMessage= "No connection";
					return false;
				}
				
				// The reply to QUIT is not checked; the socket is closed either way.
				this.sendCommand("QUIT\r\n");
				clientSocket.Close();
				return true;
			}
			catch(Exception exc)
			{
				ErrorMessage= exc.Message;
			}
			return false;
		}

		public bool ReadMessageList(out string ErrorMessage)
		{
			ErrorMessage= "";
			try
			{
				if (clientSocket == null)
				{
					ErrorMessage= "No connection";
					return false;
				}

				string command= "";
				string result= "";

				//List
				command="LIST\r\n";
				if (sendCommand(command, out result) == false)
				{
					ErrorMessage= "Failed to read message list (" + result.Replace("\r\n", "") + ")";
					return false;
				}
				
				//Read messages
				string[] lines= this.readReceiveBuffer().Split("\r\n".ToCharArray());
				foreach(string line in lines)
				{
					// A listing line such as "2 1820" yields ID 2 and Size 1820; lines starting
					// with "+" or "." are status or terminator lines and are skipped.
					if ((line.Length > 0) && 
						(line.StartsWith("+") == false) && 
						(line.StartsWith(".") == false) &&
						(line.IndexOf(" ") != -1))
					{
						int ID= Convert.ToInt32(line.Substring(0, line.IndexOf(" ")));
						int Size= Convert.ToInt32(line.Substring(line.IndexOf(" ")+1));
						POP3Message message= new POP3Message(ID, Size);
						this.Messages.Add(message);
					}
				}
				
				return true;
			}
			catch(Exception exc)
			{
				ErrorMessage= exc.Message;
			}
			return false;
		}

		public int MessageCount
		{
			get{ return Messages.Count; }
		}

		/// <summary>
		/// MessageCtr is a zero-based position in Messages, not the server's message number. An
		/// out-of-range index throws inside the try block and comes back as ErrorMessage.
		/// </summary>
		public bool ReadMessage(int MessageCtr, bool DeleteMessage, out string MessageData, out string ErrorMessage)
		{
			MessageData= "";
			ErrorMessage= "";
			
			try
			{
				if (clientSocket == null)
				{
					ErrorMessage= "No connection";
					return false;
				}

				//Select message
				string command= "";
				string result= "";
				
				command="RETR " + ((POP3Message)Messages[MessageCtr]).ID.ToString() + "\r\n";
				if (sendCommand(command, out result) == false)
				{
					ErrorMessage= "Failed to read message (" + result.Replace("\r\n", "") + ")";
					return false;
				}
				
				//Read and process message
				MessageData= readReceiveBuffer();
				// DELE is sent only after a complete body, so a partly read message stays on the
				// server; the DELE reply itself is ignored.
				if (MessageData.EndsWith(".\r\n")) //Fully received message
				{			
					//Delete message
					if (DeleteMessage)
					{
						command="DELE " + ((POP3Message)Messages[MessageCtr]).ID.ToString() + "\r\n";
						sendCommand(command);
					}

					return true;
				}
				else
				{
					ErrorMessage= "Only part of message received";
					return false;
				}
			}
			catch(Exception exc)
			{
				ErrorMessage= exc.Message;
			}
			return false;
		}

		/// <summary>
		/// For a reply like "+OK 3 abc123\r\n", trimming and taking the text after the last space
		/// gives "abc123".
		/// </summary>
		public bool GetUidl(int MessageCtr, out string szUidl, out string ErrorMessage)
		{
			szUidl= "";
			ErrorMessage= "";
			
			try
			{
				if (clientSocket == null)
				{
					ErrorMessage= "No connection";
					return false;
				}

				//Select message
				string command= "";
				string result= "";
				
				command="UIDL " + ((POP3Message)Messages[MessageCtr]).ID.ToString() + "\r\n";
				if (sendCommand(command, out result) == false)
				{
					ErrorMessage= "Failed to read message uidl (" + result.Replace("\r\n", "") + ")";
					return false;
				}

				result= result.Trim();
				int nIdx= result.LastIndexOf(" ");
				if (nIdx!=-1)
					szUidl= result.Substring(nIdx);
				else
					szUidl= result;
				szUidl= szUidl.Trim();
				szUidl= szUidl.Replace("\r",  "");
				szUidl = szUidl.Replace("\n", "");

				return true;
			}
			catch(Exception exc)
			{
				ErrorMessage= exc.Message;
			}
			return false;
		}

		/// <summary>
		/// Sends DELE for the listed message; under POP3 the server only removes marked messages
		/// when the session ends with QUIT.
		/// </summary>
		public bool DeleteMessage(int MessageCtr, out string ErrorMessage)
		{
			ErrorMessage= "";
			
			try
			{
				if (clientSocket == null)
				{
					ErrorMessage= "No connection";
					return false;
				}

				string result= "";
				if (sendCommand("DELE " + ((POP3Message)Messages[MessageCtr]).ID.ToString() + "\r\n", out result) == false)
				{
					ErrorMessage= "Failed to delete message (" + result.Replace("\r\n", "") + ")";
					return false;
				}

				return true;
			}
			catch(Exception exc)
			{
				ErrorMessage= exc.Message;
			}
			return false;
		}
		
		#region RECEIVING DATA
		/// <summary>
		/// Variant for callers that only need the success flag and not the reply text.
		/// </summary>
		private bool sendCommand(string command)
		{
			//Send Command
			try
			{
				// Draining leftover bytes first keeps an earlier unread reply from being taken as
				// the answer to this command.
				emptyReceiveBuffer();
				byte[] data= System.Text.Encoding.ASCII.GetBytes(command.ToCharArray());
				clientSocket.Send(data, data.Length, SocketFlags.None);
				return getResult();
			}
			catch
			{
			}
			return false;
		}

		private bool sendCommand(string command, out string result)
		{
			//Send Command
			result= "";
			try
			{
				emptyReceiveBuffer();
				byte[] data= System.Text.Encoding.ASCII.GetBytes(command.ToCharArray());
				clientSocket.Send(data, data.Length, SocketFlags.None);
				return getResult(out result);
			}
			catch
			{
			}
			return false;
		}
		
		/// <summary>
		/// Reads one byte at a time until a line feed, or until Receive returns zero bytes. The
		/// reply counts as success only if it starts with "+OK", in any case, and ends with CRLF.
		/// </summary>
		private bool getResult()
		{
			//Equal if there are more bytes in queue or if current char is line feed
			try
			{
				StringBuilder resultString= new StringBuilder();

				int letterCount= 0;
				Byte[] letterBuffer= new byte[1];
				while (clientSocket.Connected)
				{
					letterCount= clientSocket.Receive(letterBuffer, letterBuffer.Length, SocketFlags.None);
					resultString.Append(System.Text.Encoding.ASCII.GetString(letterBuffer, 0 , letterCount));
					if ((letterCount < letterBuffer.Length) || (letterBuffer[0] == 10))
					{
						break;
					}
				}

				string szStatus= resultString.ToString().ToUpper();
				return szStatus.StartsWith("+OK") && szStatus.EndsWith("\r\n");
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Same line read as getResult(), but it hands the reply back. On an exception it returns
		/// the exception message as resultString, which callers copy into their error text.
		/// </summary>
		private bool getResult(out string resultString)
		{
			//Account elements that may arrive over multiple packets: 
			//	- Status data: (+ or -)OK or -ERR <err_desc>
			resultString= "";
						
			try
			{
				//Equal if there are more bytes in queue or if current char is line feed
				StringBuilder resultBuilder= new StringBuilder();

				int letterCount= 0;
				Byte[] letterBuffer= new byte[1];
				while (clientSocket.Connected)
				{
					letterCount= clientSocket.Receive(letterBuffer, letterBuffer.Length, SocketFlags.None);
					resultBuilder.Append(System.Text.Encoding.ASCII.GetString(letterBuffer, 0 , letterCount));
					if ((letterCount < letterBuffer.Length) || (letterBuffer[0] == 10))
					{
						break;
					}
				}
				
				resultString= resultBuilder.ToString();
				string szStatus= resultString.ToUpper();
				return szStatus.StartsWith("+OK") && resultString.EndsWith("\r\n");
			}
			catch(Exception exc)
			{
				resultString= exc.Message;
			}
			return false;
		}

		/// <summary>
		/// Discards only bytes already queued (Available &gt; 0), so it does not block waiting for
		/// more.
		/// </summary>
		private void emptyReceiveBuffer()
		{
			//Read and discard data
			try
			{
				int letterCount= 0;
				Byte[] messageBuffer= new byte[MAX_BUF_SIZE];
				while((clientSocket.Available > 0) && clientSocket.Connected)
				{
					letterCount= clientSocket.Receive(messageBuffer, messageBuffer.Length, SocketFlags.None); 
					if (letterCount < messageBuffer.Length)
					{
						break;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The loop stops only when a read is shorter than the buffer and the text so far is
		/// ".\r\n" or ends with "\r\n.\r\n". Otherwise Receive keeps blocking until the receive
		/// timeout throws, and then an empty string is returned; ReadMessage reports that as a
		/// partial message.
		/// </summary>
		private string readReceiveBuffer()
		{
			//Read and return data
			try
			{
				StringBuilder messageBuilder= new StringBuilder();
				int letterCount= 0;
				Byte[] messageBuffer= new byte[MAX_BUF_SIZE];
				while (clientSocket.Connected)
				{
					letterCount= clientSocket.Receive(messageBuffer, messageBuffer.Length, SocketFlags.None); 
					messageBuilder.Append(System.Text.Encoding.ASCII.GetString(messageBuffer, 0 , letterCount));
					if ((letterCount < messageBuffer.Length) && 
						((messageBuilder.ToString().Equals(".\r\n")) || (messageBuilder.ToString().EndsWith("\r\n.\r\n"))))
					{
						break;
					}
				}
				return messageBuilder.ToString();
			}
			catch
			{
			}			
			return "";
		}
		#endregion
		
	}

	public class PP4_XMLMonitoringMessage
	{
		string g_filename= "";
		public PP4_XMLMonitoringMessage(string Filename)
		{
			this.g_filename= Filename;
			// Opens the file for shared reading and closes it right away, so the constructor
			// throws if the file cannot be opened.
			FileStream fs= new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.Read);
			XmlTextReader reader = new XmlTextReader(fs);
			reader.Close();
			fs.Close();
		}

	}

	public class CertPolicy : ICertificatePolicy
	{
		public CertPolicy()
		{
			
		}
		public bool CheckValidationResult(ServicePoint srvPoint, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
			WebRequest request, int certificateProblem)
		{
			// Accepts the server certificate only when the reported problem code is zero.
			return certificateProblem == 0;
		}

	}

	public class RemotingUtils
	{
		/// <summary>
		/// On success the caller owns the registered channel and must pass it to
		/// CloseMonitoringObject to unregister it.
		/// </summary>
		public static bool GetRemoteMonitorObject(string ComputerIP, int RemotePort,
			out Monitoring MonitoringObject, out IChannel ChannelObject, out string ErrorMessage)
		{
			ChannelObject= null;
			MonitoringObject= null;
			ErrorMessage= "";

			try
			{
				//Register channel
				System.Collections.IDictionary properties = new System.Collections.Specialized.ListDictionary();
				properties["name"]= "";
				// Setting "secure" to true requests an authenticated, encrypted TCP remoting
				// channel.
				properties["secure"]= true;
				IClientChannelSinkProvider sinkProvider = new BinaryClientFormatterSinkProvider(); 
				
				ChannelObject= new TcpClientChannel(properties, sinkProvider);
				// Registration is process-wide, so the channel remains registered until it is
				// unregistered.
				ChannelServices.RegisterChannel(ChannelObject);
				
				//Check that account has user rights
				MonitoringObject = (Monitoring)Activator.GetObject(
					typeof(Monitoring),
					"tcp://" + ComputerIP + ":" + RemotePort.ToString() + "/QuariTo.PolicyPatrol.Email.Administration.Remoting");
				// Activator.GetObject only builds a proxy, and VerifyConnection is the first
				// actual call to the server. Any exception from that call is discarded, so a true
				// result means the proxy was created, not that the server answered.
				try
				{
					MonitoringObject.VerifyConnection();
				}
				catch
				{
				}
			
				return true;
			}
			catch(Exception exc)
			{
				ErrorMessage= exc.Message;
			}
			return false;
		}

		public static bool CloseMonitoringObject(IChannel ChannelObject, out string ErrorMessage)
		{
			ErrorMessage= "";
			try
			{
				// Unregistering the channel passed in; a channel that is null or not registered
				// raises an exception, which is returned as ErrorMessage.
				ChannelServices.UnregisterChannel(ChannelObject);
				return true;
			}
			catch(Exception exc)
			{
				ErrorMessage= exc.Message;
			}
			return false;
		}

		/// <summary>
		/// Works like GetRemoteMonitorObject but targets the cache type and makes no verification
		/// call, so no network traffic happens here.
		/// </summary>
		public static bool GetRemoteMonitoringFolderCacheObject(string ComputerIP, int RemotePort,
			out PPE_BaseMonitoringCache MonitoringObject, out IChannel ChannelObject, out string ErrorMessage)
		{
			ChannelObject= null;
			MonitoringObject= null;
			ErrorMessage= "";

			try
			{
				//Register channel
				System.Collections.IDictionary properties = new System.Collections.Specialized.ListDictionary();
				properties["name"]= "";
				properties["secure"]= true;
				IClientChannelSinkProvider sinkProvider = new BinaryClientFormatterSinkProvider(); 
				ChannelObject= new TcpClientChannel(properties, sinkProvider);
				ChannelServices.RegisterChannel(ChannelObject);

				//Connect to cache
				MonitoringObject = (PPE_BaseMonitoringCache)Activator.GetObject(
					typeof(PPE_BaseMonitoringCache),
					"tcp://" + ComputerIP + ":" + RemotePort.ToString() + "/QuariTo.PolicyPatrol.Email.Administration.Remoting");
				
				return true;
				
			}
			catch(Exception exc)
			{
				ErrorMessage= exc.Message;
			}
			return false;
		}

	}
}
