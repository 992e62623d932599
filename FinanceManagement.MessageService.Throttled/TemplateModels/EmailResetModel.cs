/*
 * Holds the values for the password-reset template: the user login and reset link, set by the
 * caller, and fixed text keys for the rest of the wording.
 */
namespace FinanceManagement.MessageService.TemplateModels
{
    public class EmailResetModel
    {
        public string NewPasswordMailTitle => "MailText_NewPasswordSubject_txt";
        public string NewPasswordMailDescription => "MailText_NewPasswordBody1_txt";
        public string NewPasswordButton => "MailText_NewPasswordBody2_txt";
        public string Login => "MailText_LoginLabel_Txt";
        public string UserLogin { get; init; }
        public string NewPasswordLink { get; init; }
        public string NewPasswordClipboard => "MailText_NewPasswordBody3_txt";
        public string Cheers => "MailText_CheersXNewLine_txt";
    }
}
