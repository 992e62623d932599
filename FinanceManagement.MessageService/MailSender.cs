/*
 * Builds a MIME message with an HTML body from a stored message's sender, recipient, subject and
 * contents, then sends it over an SMTP connection that is opened, authenticated and closed on
 * every call.
 */
using FinanceManagement.Infrastructure.Dto;
using MailKit.Net.Smtp;
using Microsoft.Extensions.Configuration;
using MimeKit;
using MimeKit.Text;

namespace FinanceManagement.MessageService
{
    public class MailSender : IMailSender
    {
        private readonly IConfiguration _configuration;

        public MailSender(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public void SendHtmlEmail(MessageDto emailData)
        {
            var message = new MimeMessage();

            // Display names are null, so only the bare addresses appear in the From and To
            // headers.
            message.From.Add(new MailboxAddress(null, emailData.From.Email));
            message.To.Add(new MailboxAddress(null, emailData.Recepient.Email));
            message.Subject = emailData.Subject;

            message.Body = new BodyBuilder
            {
                HtmlBody = emailData.Contents
            }.ToMessageBody();

            using var client = new SmtpClient();

            client.Connect(_configuration["MailSettings:SmtpServer"], int.Parse(_configuration["MailSettings:Port"]));
            client.Authenticate(_configuration["MailSettings:Email"], _configuration["MailSettings:Password"]);
            client.Send(message);
            // Disconnect(true) sends QUIT to end the session cleanly before the using declaration
            // disposes the client.
            client.Disconnect(true);
        }
    }
}
