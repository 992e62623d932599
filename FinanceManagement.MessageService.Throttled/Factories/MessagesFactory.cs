/*
 * Builds a password-reset email. It renders the EmailReset template with the user's login and
 * reset link, then wraps the HTML in a message DTO. The DTO is addressed to the given email, with
 * a fixed Polish subject and the email message type.
 */
using FinanceManagement.Infrastructure.Dto;
using FinanceManagement.Infrastructure.Enums;
using FinanceManagement.MessageService.Constants;
using FinanceManagement.MessageService.EmailData;
using FinanceManagement.MessageService.TemplateModels;

namespace FinanceManagement.MessageService.Factories
{
    public static class MessagesFactory
    {
        public static MessageDto EmailResetPasswordMessage(string email, string userLogin, string newPasswordLink)
        {
            var html = TempateHelper.RenderHTML(EmailTempatesConstants.EmailReset,
                                                new EmailResetModel
                                                {
                                                    UserLogin = userLogin,
                                                    NewPasswordLink = newPasswordLink
                                                });

            // The DTO is only built here, not sent; MailSender later reads To, Content and
            // Subject.
            return new MessageDto
            {
                Content = html,
                MessageTypeId = (int)MessageTypesEnum.Email,
                To = email,
                Subject = "Zmiana hasła użytkownika"
            };
        }
    }
}
