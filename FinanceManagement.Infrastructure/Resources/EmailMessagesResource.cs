/*
 * Texts of the e-mails the message service writes.
 */
namespace FinanceManagement.Infrastructure.Resources
{
    /// <summary>
    /// Each property is expression-bodied, so every read returns the same fixed English text.
    /// </summary>
    public static class EmailMessagesResource
    {
        public static string RestorePasswordSubject => "Password reset";
        public static string NewPasswordMailTitle => "Set a new password";
        public static string NewPasswordMailDescription => "We received a request to reset the password of your account.";
        public static string NewPasswordButton => "Set a new password";
        public static string Login => "Login";
        /// <summary>
        /// Text placed beside the raw link, for readers whose mail client does not show the button.
        /// </summary>
        public static string NewPasswordClipboard => "If the button does not work, copy this link into your browser:";
        public static string Cheers => "Cheers, the FinanceManagement team";
    }
}
