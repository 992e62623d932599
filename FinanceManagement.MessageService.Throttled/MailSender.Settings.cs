/*
 * The sender's address, name and password and the SMTP server and port, read from the MailSettings
 * section; IsSendNotificationsService is read at each send.
 */
using Microsoft.Extensions.Configuration;

namespace FinanceManagement.MessageService
{
    public partial class MailSender
    {
        private readonly IConfiguration _configuration;
        private readonly string _email;
        private readonly string _senderName;
        private readonly string _smtpServer;
        private readonly string _port;
        private readonly string _password;

        public MailSender(IConfiguration configuration)
        {
            _configuration = configuration;
            _email = configuration["MailSettings:Email"];
            _senderName = configuration["MailSettings:SenderName"];
            _smtpServer = configuration["MailSettings:SmtpServer"];
            _port = configuration["MailSettings:Port"];
            _password = configuration["MailSettings:Password"];
        }
    }
}
