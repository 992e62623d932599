/*
 * Day offsets added to today's date to select due subscriptions and debts.
 */
namespace FinanceManagement.ValidityInformer
{
    public static class Constants
    {
        public const int SubscriptionNotificationPeriodDays = 3;
        public const int DebtNotificationPeriodDays = 5;
    }
}
