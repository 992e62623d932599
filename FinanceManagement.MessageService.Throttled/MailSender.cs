/*
 * Sends one message as an HTML email over SMTP with SSL, signing in with the sender address and
 * password. Nothing is sent unless a sender address is set and the configuration flag is true.
 */
using System.Net;
using System.Net.Mail;
using FinanceManagement.Infrastructure.Dto;
using Microsoft.Extensions.Configuration;

namespace FinanceManagement.MessageService
{
    public partial class MailSender : IMailSender
    {
        public void SendHtmlEmail(MessageDto emailData)
        {
            var isSendNotificationsService = _configuration.GetValue<bool?>("IsSendNotificationsService");

            // A missing flag reads as null and counts as false, so sending stays off.
            if (string.IsNullOrEmpty(_email) || !isSendNotificationsService.GetValueOrDefault(false))
            {
                return;
            }

            MailMessage mail = new();

            mail.From = new MailAddress(_email, _senderName);
            mail.To.Add(emailData.To);
            mail.Body = emailData.Content;
            mail.IsBodyHtml = true;
            mail.Subject = emailData.Subject;

            using SmtpClient smtpClient = new(_smtpServer, int.Parse(_port))
            {
                UseDefaultCredentials = false,
                Credentials = new NetworkCredential(_email, _password),
                EnableSsl = true
            };

            // Send blocks until the server accepts the mail.
            smtpClient.Send(mail);
        }
    }
}
