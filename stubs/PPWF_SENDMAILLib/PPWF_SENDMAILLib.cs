// Stand-in for the PPWF_SENDMAILLib COM mail sender: SendMailPlain hands the message on to System.Net.Mail (SMTP to the given host and port).
using System.Net.Mail;

namespace PPWF_SENDMAILLib
{
	public interface IUtils
	{
		void SendMailPlain(string Host, int Port, string From, string To, string Cc, string Bcc, string Subject, string Body, string Attachment);
	}

	public class UtilsClass : IUtils
	{
		public void SendMailPlain(string Host, int Port, string From, string To, string Cc, string Bcc, string Subject, string Body, string Attachment)
		{
			MailMessage msg = new MailMessage();
			msg.From = new MailAddress(From);
			if (To.Length > 0) msg.To.Add(To);
			if (Cc.Length > 0) msg.CC.Add(Cc);
			if (Bcc.Length > 0) msg.Bcc.Add(Bcc);
			msg.Subject = Subject;
			msg.Body = Body;
			if (Attachment.Length > 0) msg.Attachments.Add(new System.Net.Mail.Attachment(Attachment));
			using (SmtpClient smtp = new SmtpClient(Host, Port)) smtp.Send(msg);
			msg.Dispose();
		}
	}
}
