/*
 * Model passed to the reset-password Razor template. The localized texts are read from the
 * resource class each time a property is read, while the login and link are fixed per message.
 */
using FinanceManagement.Infrastructure.Resources;

namespace FinanceManagement.MessageService.TemplateModels
{
    public class EmailResetModel
    {
        public string NewPasswordMailTitle => EmailMessagesResource.NewPasswordMailTitle;
        public string NewPasswordMailDescription => EmailMessagesResource.NewPasswordMailDescription;
        public string NewPasswordButton => EmailMessagesResource.NewPasswordButton;
        public string Login => EmailMessagesResource.Login;
        /// <summary>
        /// UserLogin and NewPasswordLink are the only per-message values, and init restricts
        /// setting them to an object initializer.
        /// </summary>
        public string UserLogin { get; init; }
        public string NewPasswordLink { get; init; }
        public string NewPasswordClipboard => EmailMessagesResource.NewPasswordClipboard;
        public string Cheers => EmailMessagesResource.Cheers;
    }
}
