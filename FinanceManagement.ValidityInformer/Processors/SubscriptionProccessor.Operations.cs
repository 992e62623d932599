/*
 * The operations the subscription reminders read and store through.
 */
using FinanceManagement.Infrastructure.Operations.Transients;

namespace FinanceManagement.ValidityInformer.Processors
{
    partial class SubscriptionProccessor
    {
        public ISubscriptionOperation SubscriptionOperation { get; }
        public INotificationOperation NotificationOperation { get; }
    }
}
