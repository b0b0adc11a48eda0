/*
 * Attaches the report file to a mail and, instead of contacting an SMTP server, writes it into the
 * pickup folder named by the PickupPath registry value, which defaults to "c:"; CC and BCC are
 * only added when non-empty.
 */
using System.Net.Mail;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	/// <summary>
	/// Sends a generated report by dropping the mail into the pickup folder.
	/// </summary>
	public class EmailUtils
	{
		public static void EmailReport(string Filename, string From, string To, string CC, string BCC, string Subject, string Body)
		{
			using (MailMessage msg = new MailMessage(From, To, Subject, Body))
			{
				if (CC.Length > 0) msg.CC.Add(CC);
				if (BCC.Length > 0) msg.Bcc.Add(BCC);
				msg.Attachments.Add(new Attachment(Filename));
				SmtpClient smtp = new SmtpClient();
				smtp.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
				smtp.PickupDirectoryLocation = MiscUtils.GetPPRegValue("PickupPath", "c:");
				smtp.Send(msg);
			}
		}
	}
}
