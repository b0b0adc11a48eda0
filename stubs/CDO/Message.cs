// Stand-in for CDO (Collaboration Data Objects for Windows 2000): a Message builds and reads a real MIME message
// through MimeKit. Its stream (GetStream, DataSource) holds the message text, and writing that stream then
// Flush() loads the message from it; Fields "urn:schemas:mailheader:<name>" are its headers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using MimeKit;

namespace CDO
{
	public class IMessage
	{
		MimeMessage m;

		public IMessage() { Fields = new MessageFields { Msg = this }; }

		internal MimeMessage M { get { return m ?? (m = new MimeMessage()); } }

		public bool AutoGenerateTextBody { get; set; } = true;
		public string Subject { get { return M.Subject ?? ""; } set { M.Subject = value; } }
		public string From { get { return M.From.ToString(); } set { SetAddresses(M.From, value); } }
		public string To { get { return M.To.ToString(); } set { SetAddresses(M.To, value); } }
		public string CC { get { return M.Cc.ToString(); } set { SetAddresses(M.Cc, value); } }
		public string BCC { get { return M.Bcc.ToString(); } set { SetAddresses(M.Bcc, value); } }
		public string TextBody { get { return M.TextBody ?? ""; } set { SetBody(value, HTMLBody); } }
		public string HTMLBody
		{
			get { return M.HtmlBody ?? ""; }
			set { SetBody(AutoGenerateTextBody && value.Length > 0 ? HtmlToText(value) : TextBody, value); }
		}
		public DateTime SentOn { get { return M.Date.LocalDateTime; } }
		public ADODB.Fields Fields { get; }
		public IBodyPart BodyPart { get { return new IBodyPart(M.Body ?? new TextPart("plain"), M); } }
		public IDataSource DataSource { get { return new IDataSource { Msg = this }; } }

		public ADODB.Stream GetStream()
		{
			MessageStream s = new MessageStream { Msg = this, Charset = "utf-8" };
			if (m != null)
				s.Write(ToBytes());
			s.Position = 0;
			return s;
		}

		internal void Load(byte[] b) { m = b.Length == 0 ? null : MimeMessage.Load(new MemoryStream(b)); }

		internal byte[] ToBytes()
		{
			M.Prepare(EncodingConstraint.SevenBit);
			return IBodyPart.ToBytes(M.WriteTo);
		}

		static void SetAddresses(InternetAddressList l, string v)
		{
			l.Clear();
			if (!string.IsNullOrWhiteSpace(v))
				l.AddRange(InternetAddressList.Parse(v.Replace(';', ',')));
		}

		/// <summary>
		/// This stub reads URL as a local file path and ignores UserName and Password, while CDO
		/// also fetches http URLs with those credentials.
		/// </summary>
		public IBodyPart AddAttachment(string URL, string UserName, string Password)
		{
			SetBody(TextBody, HTMLBody, URL);
			return new IBodyPart(M.Attachments.Last(), null);
		}

		// Hands the message to the SMTP service on this machine (127.0.0.1:25) through System.Net.Mail.
		public void Send()
		{
			using (System.Net.Mail.MailMessage mm = new System.Net.Mail.MailMessage { From = new System.Net.Mail.MailAddress(From), Subject = Subject, Body = TextBody })
			{
				foreach (KeyValuePair<System.Net.Mail.MailAddressCollection, string> l in new Dictionary<System.Net.Mail.MailAddressCollection, string> { { mm.To, To }, { mm.CC, CC }, { mm.Bcc, BCC } })
					if (l.Value.Length > 0)
						l.Key.Add(l.Value);
				if (HTMLBody.Length > 0)
					mm.AlternateViews.Add(System.Net.Mail.AlternateView.CreateAlternateViewFromString(HTMLBody, null, "text/html"));
				foreach (MimePart a in M.Attachments.OfType<MimePart>())
				{
					MemoryStream s = new MemoryStream();
					a.Content.DecodeTo(s);
					s.Position = 0;
					mm.Attachments.Add(new System.Net.Mail.Attachment(s, a.FileName ?? "attachment"));
				}
				new System.Net.Mail.SmtpClient("127.0.0.1").Send(mm);
			}
		}

		// Keeps every part but the text and HTML bodies (adding the file named, if any); an empty body is left out.
		void SetBody(string text, string html, string file = null)
		{
			BodyBuilder b = new BodyBuilder { TextBody = text == "" ? null : text, HtmlBody = html == "" ? null : html };
			foreach (MimeEntity a in M.BodyParts.Where(x => x.IsAttachment || !(x is TextPart)).ToList())
				b.Attachments.Add(a);
			if (file != null)
				b.Attachments.Add(file);
			M.Body = b.ToMessageBody();
		}

		static string HtmlToText(string html)
		{
			string s = Regex.Replace(html, @"<(script|style|head)\b.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
			s = Regex.Replace(s, @"\s*(<br\s*/?>|</p\s*>|</div\s*>|</tr\s*>|</h\d\s*>)\s*", "\r\n", RegexOptions.IgnoreCase);
			return WebUtility.HtmlDecode(Regex.Replace(s, "<[^>]*>", "")).Trim();
		}
	}

	public class Message : IMessage { }

	public class MessageClass : Message { }

	public class IDataSource
	{
		internal IMessage Msg;

		/// <summary>
		/// This stub ignores InterfaceName and always reads Source as an ADODB stream, while CDO
		/// also accepts names such as IMessage or IBodyPart.
		/// </summary>
		public void OpenObject(ADODB._Stream Source, string InterfaceName)
		{
			MessageStream s = new MessageStream { Msg = Msg };
			Source.Position = 0;
			Source.CopyTo(s, -1);
			s.Flush();
		}

		public void SaveToObject(ADODB._Stream Dest, string InterfaceName) { Dest.Write(Msg.ToBytes()); }
	}

	public class IBodyPart
	{
		readonly MimeEntity e;
		readonly MimeMessage root;

		internal IBodyPart(MimeEntity Entity, MimeMessage Root) { e = Entity; root = Root; }

		public string ContentMediaType { get { return e.ContentType.MimeType; } }
		public string FileName { get { return (e is MimePart ? ((MimePart)e).FileName : e.ContentDisposition?.FileName) ?? ""; } }
		public List<IBodyPart> BodyParts { get { return e is Multipart ? ((Multipart)e).Select(x => new IBodyPart(x, null)).ToList() : new List<IBodyPart>(); } }

		// The part with its headers (for the root part, the whole message).
		public ADODB.Stream GetStream() { return MakeStream(root != null ? ToBytes(root.WriteTo) : ToBytes(e.WriteTo), "utf-8"); }

		public ADODB.Stream GetDecodedContentStream()
		{
			MemoryStream s = new MemoryStream();
			if (e is MimePart)
				((MimePart)e).Content.DecodeTo(s);
			else if (e is MessagePart)
				((MessagePart)e).Message.WriteTo(s);
			else
				e.WriteTo(s);
			return MakeStream(s.ToArray(), e.ContentType.Charset ?? "utf-8");
		}

		static ADODB.Stream MakeStream(byte[] b, string charset)
		{
			ADODB.Stream s = new ADODB.Stream { Charset = charset };
			s.Write(b);
			s.Position = 0;
			return s;
		}

		internal static byte[] ToBytes(Action<FormatOptions, Stream, System.Threading.CancellationToken> write)
		{
			FormatOptions f = FormatOptions.Default.Clone();
			f.NewLineFormat = NewLineFormat.Dos;
			MemoryStream s = new MemoryStream();
			write(f, s, default(System.Threading.CancellationToken));
			return s.ToArray();
		}
	}

	class MessageFields : ADODB.Fields
	{
		const string Header = "urn:schemas:mailheader:";
		internal IMessage Msg;

		/// <summary>
		/// Only urn:schemas:mailheader: fields reach the message in this stub, while CDO also maps
		/// other namespaces such as urn:schemas:httpmail:.
		/// </summary>
		public override void Update()
		{
			foreach (KeyValuePair<string, object> f in Values)
				if (f.Key.StartsWith(Header, StringComparison.OrdinalIgnoreCase))
					Msg.M.Headers[f.Key.Substring(Header.Length)] = Convert.ToString(f.Value);
		}

		protected override object Get(string Name)
		{
			return base.Get(Name) ?? (Name.StartsWith(Header, StringComparison.OrdinalIgnoreCase) ? Msg.M.Headers[Name.Substring(Header.Length)] : null);
		}
	}

	class MessageStream : ADODB.Stream
	{
		internal IMessage Msg;

		public override void Flush() { Msg.Load(Data.ToArray()); }
	}
}
