/*
 * Tenant defaults; the language of e-mails when none is given.
 */
namespace FinanceManagement.Application.Constants
{
    public static class TenantConstants
    {
        public const string DefaultTenantLanguage = "pl";
    }
}
