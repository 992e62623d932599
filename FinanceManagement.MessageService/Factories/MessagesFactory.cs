/*
 * Builds an unsent reset-password e-mail. It renders the reset template from the working directory
 * with Razor, filling in the login, the link and the localized texts. It then wraps the HTML in a
 * message with the Email type and Pending status, which the e-mail processor polls for.
 */
using FinanceManagement.Infrastructure.Dto;
using FinanceManagement.Infrastructure.Resources;
using FinanceManagement.MessageService.Constants;
using FinanceManagement.MessageService.TemplateModels;
using RazorLight;
using static FinanceManagement.Infrastructure.Enums.OperationsEnums;

namespace FinanceManagement.MessageService.Factories
{
    public static class MessagesFactory
    {
        public static MessageDto EmailResetPasswordMessage(string email, string userLogin, string newPasswordLink)
        {
            // A new engine with its own memory cache is built on each call, so the template is
            // compiled afresh every time.
            var engine = new RazorLightEngineBuilder()
                  .UseFileSystemProject(Directory.GetCurrentDirectory(), "")
                  .UseMemoryCachingProvider()
                  .Build();

            var emailData = new EmailResetModel
            {
                UserLogin = userLogin,
                NewPasswordLink = newPasswordLink
            };

            return new MessageDto
            {
                CreatedAt = DateTime.Now,
                From = new User { Email = "noreply@mailer.example" },
                Recepient = new User { Email = email },
                IdMessageType = (int)MessageTypes.Email,
                IdMessageStatus = (int)MessageStatuses.Pending,
                Subject = EmailMessagesResource.RestorePasswordSubject,
                Contents = engine.CompileRenderAsync($"{EmailTempatesConstants.Base}/{EmailTempatesConstants.EmailReset}", emailData).Result
            };
        }
    }
}
