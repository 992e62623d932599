/*
 * Contract for sending one message DTO as an HTML email.
 */
using FinanceManagement.Infrastructure.Dto;

namespace FinanceManagement.MessageService
{
    public interface IMailSender
    {
        void SendHtmlEmail(MessageDto emailData);
    }
}
