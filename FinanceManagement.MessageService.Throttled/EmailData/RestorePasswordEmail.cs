/*
 * Carries the data for a password-restore email; the language defaults to the tenant default when
 * not set.
 */
using FinanceManagement.Application.Constants;

namespace FinanceManagement.MessageService.EmailData
{
    public class RestorePasswordEmail
    {
        public string Email { get; set; }

        public string Link { get; set; }

        public string Name { get; set; }

        public string Language { get; set; } = TenantConstants.DefaultTenantLanguage;
    }
}
