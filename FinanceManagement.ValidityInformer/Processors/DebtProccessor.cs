/*
 * Sends a debt reminder for each debt that has a due date and a status other than 3, where the due
 * date is no later than DebtNotificationPeriodDays from today. The debt's amount, name and due date
 * go into the notification parameters, and each notification is awaited before the next is sent.
 */
using FinanceManagement.Core.Enitites;
using FinanceManagement.Core.Infrastructure;
using FinanceManagement.Core.Models;
using FinanceManagement.Infrastructure.Operations.Transients;
using Microsoft.Extensions.Configuration;
using System;
using System.Threading.Tasks;

namespace FinanceManagement.ValidityInformer.Processors
{
    partial class DebtProccessor : BaseProccessor
    {
        public DebtProccessor(IDebtOperation debtOperation, INotificationOperation notificationOperation)
        {
            DebtOperation = debtOperation;
            NotificationOperation = notificationOperation;
        }

        public override async Task Process()
        {
            Console.WriteLine("Started to get subscriptions");

            // The cutoff is midnight of today plus five days. For example, a run on the 10th uses
            // the 15th at 00:00, so a due value later that day waits for the next run.
            var dueCutoff = Clock.Now.Date.AddDays(Constants.DebtNotificationPeriodDays);

            // There is no lower bound, so overdue debts match again on every run.
            var debts = DebtOperation.GetAllForUsers(x => x.Status != 3 && x.Due.HasValue && x.Due.Value <= dueCutoff, new[] { "Currency" });
            Console.WriteLine("Finished getting subscriptions");

            foreach (var debt in debts)
            {
                var notificationParams = new NotificationParams
                {
                    Amount = debt.Amount,
                    Name = debt.Name,
                    DueTo = debt.Due.Value
                };

                // The enum name is the notification code, and only this debt's Id is passed.
                await NotificationOperation.SendNotificationAsync(NotificationCodes.DebtNotification.ToString(), new[] { debt.Id }, notificationParams);
            }

            Console.WriteLine("Finished managing subscriptions");
        }

        private class NotificationParams
        {
            public DateTime DueTo { get; set; }
            public double Amount { get; set; }
            public string Name { get; set; }
        }
    }
}
