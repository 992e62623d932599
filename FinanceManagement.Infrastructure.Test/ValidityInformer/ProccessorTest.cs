/*
 * The two reminder rules of the validity informer, run through its processors on rows inserted
 * here; each test looks only at the notifications of its own rows.
 */
using FinanceManagement.Core.Enitites;
using FinanceManagement.Operations.Data;
using FinanceManagement.ValidityInformer;
using FinanceManagement.ValidityInformer.Processors;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace FinanceManagement.Infrastructure.Test.ValidityInformer
{
    // Both classes insert debts and subscriptions, so they run one after the other.
    [Collection("Database")]
    public class ProccessorTest : BaseUnitTest
    {
        /// <summary>
        /// A subscription due in three days is expected to get one notification with its payment
        /// plus tax, and one due in ten days none.
        /// </summary>
        [Fact]
        public async Task SubscriptionProccessor_DueInThreeDaysWithTax_OneNotification_DueLaterNone()
        {
            using var scope = Services.CreateScope();
            var context = scope.ServiceProvider.GetRequiredService<FinanceManagementContext>();
            var currency = new Currency { Code = "EUR" };
            // Each subscription gets one payment awaiting payment (status 2) on the same date, a
            // 20 percent tax sent along, and the shared currency instance.
            Subscription Add(int days) => new Subscription
            {
                Status = 2, DateTo = DateTime.Today.AddDays(days), IsSendTaxAlongTransaction = true, TaxRateRecipient = 20, Currency = currency,
                Payments = { new Payment { Status = 2, DateTo = DateTime.Today.AddDays(days), Amount = 50 } }
            };
            var due = Add(3);
            var later = Add(10);
            context.Subscriptions.AddRange(due, later);
            await context.SaveChangesAsync();

            await Helpers.InitializeService<SubscriptionProccessor>(scope.ServiceProvider).Process();

            // Filtering by entity id and code ignores notifications left by other rows, and
            // Assert.Single also fails on duplicates.
            var notification = Assert.Single(context.Notifications.Where(x => x.EntityId == due.Id && x.Code == "SubscriptionNotification"));
            // 60 is the payment of 50 plus 20 percent tax: 50 + 50 × 20 / 100 = 60.
            Assert.Contains("\"Amount\":60", notification.Parameters);
            Assert.Empty(context.Notifications.Where(x => x.EntityId == later.Id && x.Code == "SubscriptionNotification"));
        }

        /// <summary>
        /// An open debt (status 1) due tomorrow is expected to get one notification, and a settled
        /// one (status 3) on the same date none.
        /// </summary>
        [Fact]
        public async Task DebtProccessor_DueTomorrow_OneNotification_PaidNone()
        {
            using var scope = Services.CreateScope();
            var context = scope.ServiceProvider.GetRequiredService<FinanceManagementContext>();
            var currency = new Currency { Code = "EUR" };
            var due = new Debt { Name = "Rent", Status = 1, Due = DateTime.Today.AddDays(1), Amount = 300, Currency = currency };
            var paid = new Debt { Name = "Loan", Status = 3, Due = DateTime.Today.AddDays(1), Amount = 100, Currency = currency };
            context.Debts.AddRange(due, paid);
            await context.SaveChangesAsync();

            await Helpers.InitializeService<DebtProccessor>(scope.ServiceProvider).Process();

            var notification = Assert.Single(context.Notifications.Where(x => x.EntityId == due.Id && x.Code == "DebtNotification"));
            // The expected amount is the debt's own 300; Debt has no tax fields.
            Assert.Contains("\"Amount\":300", notification.Parameters);
            Assert.Empty(context.Notifications.Where(x => x.EntityId == paid.Id && x.Code == "DebtNotification"));
        }
    }
}
