// Stand-in for the POP3 engine inside the POP3Wizard ActiveX control (POP3WIZARDLib): a plain POP3 client over a socket to the server and port it is given.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace POP3WizardClient
{
	public class Pop3Client
	{
		public static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
		public string LastError = "";
		private TcpClient tcp;
		private Stream stream;
		private StreamReader reader;

		public bool Connect(string Server, int Port, string User, string Password)
		{
			string r;
			Close();
			try
			{
				tcp = new TcpClient(Server, Port);
				stream = tcp.GetStream();
				reader = new StreamReader(stream, Latin1);
			}
			catch (Exception e) { LastError = e.Message; tcp = null; return false; }
			return Reply(out r) && Command("USER " + User, out r) && Command("PASS " + Password, out r);
		}

		public bool Command(string Line, out string Reply)
		{
			Reply = "";
			if (tcp == null) { LastError = "Not connected"; return false; }
			try { byte[] b = Latin1.GetBytes(Line + "\r\n"); stream.Write(b, 0, b.Length); }
			catch (Exception e) { LastError = e.Message; return false; }
			return this.Reply(out Reply);
		}

		private bool Reply(out string Reply)
		{
			try { Reply = reader.ReadLine(); }
			catch (Exception e) { Reply = null; LastError = e.Message; }
			if (Reply != null && Reply.StartsWith("+OK")) return true;
			if (Reply != null) LastError = Reply;
			else if (LastError.Length == 0) LastError = "Connection closed";
			Reply = Reply ?? "";
			return false;
		}

		// A command whose answer is a dot-terminated list of lines (RETR, TOP, UIDL, LIST).
		public bool Multiline(string Line, out string Text)
		{
			string r;
			Text = "";
			if (!Command(Line, out r)) return false;
			StringBuilder sb = new StringBuilder();
			for (string l; (l = reader.ReadLine()) != null && l != ".";)
				sb.Append(l.StartsWith(".") ? l.Substring(1) : l).Append("\r\n");
			Text = sb.ToString();
			return true;
		}

		// STAT: "+OK count size".
		public bool Stat(out int Count, out int Size)
		{
			string r;
			Count = Size = 0;
			if (!Command("STAT", out r)) return false;
			string[] p = r.Split(' ');
			Count = int.Parse(p[1]);
			Size = int.Parse(p[2]);
			return true;
		}

		public bool Quit()
		{
			string r;
			bool ok = Command("QUIT", out r);
			Close();
			return ok;
		}

		public void Close()
		{
			if (tcp != null) tcp.Close();
			tcp = null;
		}
	}
}
