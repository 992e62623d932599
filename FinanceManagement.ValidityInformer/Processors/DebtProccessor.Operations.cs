/*
 * The operations the debt reminders read and store through.
 */
using FinanceManagement.Infrastructure.Operations.Transients;

namespace FinanceManagement.ValidityInformer.Processors
{
    partial class DebtProccessor
    {
        public IDebtOperation DebtOperation { get; }
        public INotificationOperation NotificationOperation { get; }
    }
}
