/*
 * Sends a payment reminder for subscriptions with status 2 that end exactly
 * SubscriptionNotificationPeriodDays days from today and have a payment ending that same day. For
 * each one, the first matching payment that also has status 2 gives the date and the amount. The
 * amount is raised by the recipient tax rate when the subscription sends tax along with the
 * transaction.
 */
using FinanceManagement.Core.Enitites;
using FinanceManagement.Core.Infrastructure;
using FinanceManagement.Core.Models;
using FinanceManagement.Infrastructure.Operations.Transients;
using Microsoft.Extensions.Configuration;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace FinanceManagement.ValidityInformer.Processors
{
    partial class SubscriptionProccessor : BaseProccessor
    {
        public SubscriptionProccessor(ISubscriptionOperation subscriptionOperation, INotificationOperation notificationOperation)
        {
            SubscriptionOperation = subscriptionOperation;
            NotificationOperation = notificationOperation;
        }

        public override async Task Process()
        {
            Console.WriteLine("Started to get subscriptions");

            // The job compares dates by equality, so it picks up a subscription only on the run
            // held exactly three days before.
            var dueDate = Clock.Now.Date.AddDays(Constants.SubscriptionNotificationPeriodDays);

            // Divisor that turns TaxRateRecipient from a percentage into a fraction.
            double percentDivisor = 100;

            // The query filters payments only by date, so the status check below can still leave
            // no payment.
            var subscriptions = SubscriptionOperation.GetAllForUsers(x => x.Status == 2 && x.DateTo.Date == dueDate && x.Payments.Any(y => y.DateTo.Date == dueDate), new[] { "Payments", "Currency" });
            Console.WriteLine("Finished getting subscriptions");

            foreach (var subscription in subscriptions)
            {
                var payment = subscription.Payments.FirstOrDefault(y => y.DateTo.Date == dueDate && y.Status == 2);

                if (payment == null)
                    continue;

                var amount = payment.Amount;

                // For example, a payment of 50 at a rate of 20 gives 50 + 50 * 20 / 100 = 60.
                amount += subscription.IsSendTaxAlongTransaction ? (payment.Amount * subscription.TaxRateRecipient) / percentDivisor : 0;

                var notificationParams = new NotificationParams
                {
                    Amount = amount,
                    DateTo = payment.DateTo
                };

                await NotificationOperation.SendNotificationAsync(NotificationCodes.SubscriptionNotification.ToString(), new[] { subscription.Id }, notificationParams);
            }

            Console.WriteLine("Finished managing subscriptions");
        }

        private class NotificationParams
        {
            public DateTime DateTo { get; set; }
            public double Amount { get; set; }
        }
    }
}
