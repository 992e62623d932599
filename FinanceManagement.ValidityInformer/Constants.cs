/*
 * Day offsets added to today's date to select due subscriptions and debts.
 */
namespace FinanceManagement.ValidityInformer
{
    public static class Constants
    {
        public const int SubscriptionNotificationPerioDays = 3;
        public const int DebtNotificationPerioDays = 5;
    }
}
