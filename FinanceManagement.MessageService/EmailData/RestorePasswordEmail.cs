/*
 * Holds the address, link, name and language of a single password-restore e-mail as settable
 * properties.
 */
namespace FinanceManagement.MessageService.EmailData
{
    public class RestorePasswordEmail
    {
        public string Email { get; set; }
        public string Link { get; set; }
        public string Name { get; set; }
        public string Language { get; set; }
    }
}
