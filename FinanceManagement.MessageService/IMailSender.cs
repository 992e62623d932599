/*
 * Abstracts sending one stored message as an HTML e-mail, so DI can supply MailSender.
 */
using FinanceManagement.Infrastructure.Dto;

namespace FinanceManagement.MessageService
{
    public interface IMailSender
    {
        void SendHtmlEmail(MessageDto emailData);
    }
}
