/*
 * Folder and file names that together form the reset template's relative path.
 */
namespace FinanceManagement.MessageService.Constants
{
    public static class EmailTempatesConstants
    {
        public const string Base = "Templates";
        public const string EmailReset = "EmailReset.html";
    }
}
