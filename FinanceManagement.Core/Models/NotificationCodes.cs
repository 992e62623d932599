/*
 * Codes of the stored notifications; the name is the code.
 */
namespace FinanceManagement.Core.Models
{
    public enum NotificationCodes
    {
        DebtNotification,
        SubscriptionNotification
    }
}
