/*
 * Names the template folder and the password-reset template file.
 */
namespace FinanceManagement.MessageService.Constants
{
    public static class EmailTempatesConstants
    {
        public const string Base = "Templates";
        public const string EmailReset = "EmailReset.html";
    }
}
