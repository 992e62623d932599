/*
 * The dashboard handler as the benchmark resolves it, on a few rows inserted here.
 */
using FinanceManagement.Core.Enitites;
using FinanceManagement.Infrastructure.Core;
using FinanceManagement.Infrastructure.Dto.Dashboards;
using FinanceManagement.Infrastructure.Queries.Dashboards;
using FinanceManagement.Operations.Data;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Threading.Tasks;
using Xunit;

namespace FinanceManagement.Infrastructure.Test.Handlers
{
    // Both classes insert debts and subscriptions, so they run one after the other.
    [Collection("Database")]
    public class DashboardDataGetQueryHandlerTest : BaseUnitTest
    {
        /// <summary>
        /// The counts are compared with a first call, not with fixed numbers, because the shared
        /// database holds rows from other tests and earlier runs.
        /// </summary>
        [Fact]
        public async Task Handle_CountsOpenDebtsAndActiveSubscriptions_LargestDebtFirst()
        {
            using var scope = Services.CreateScope();
            var context = scope.ServiceProvider.GetRequiredService<FinanceManagementContext>();
            var handler = scope.ServiceProvider.GetRequiredService<IRequestHandler<DashboardDataGetQuery, DashboardDataDto>>();
            // A null token is allowed; the handler uses CancellationToken.None in its place.
            var before = await handler.Handle(new DashboardDataGetQuery(), null);

            var currency = new Currency { Code = "USD" };
            var name = "Dashboard " + Guid.NewGuid();
            // Larger than the debts of earlier runs, so this one leads the list.
            double amount = DateTime.Now.Ticks;
            // The settled debt has status 3 and twice the amount, so it would lead TopDebts and
            // raise the count if the open-debt filter were ignored.
            context.Debts.AddRange(
                new Debt { Name = name, Status = 1, Amount = amount, Currency = currency },
                new Debt { Name = "Settled", Status = 3, Amount = amount * 2, Currency = currency });
            // Only status 2 counts as active, so of these two only the first should raise
            // ActiveSubscriptionsCount.
            context.Subscriptions.AddRange(
                new Subscription { Status = 2, DateTo = DateTime.Today, Currency = currency },
                new Subscription { Status = 1, DateTo = DateTime.Today, Currency = currency });
            // All four rows reference the same Currency instance, so this single save inserts that
            // currency once.
            await context.SaveChangesAsync();

            var after = await handler.Handle(new DashboardDataGetQuery(), null);

            Assert.Equal(before.OpenDebtsCount + 1, after.OpenDebtsCount);
            Assert.Equal(before.ActiveSubscriptionsCount + 1, after.ActiveSubscriptionsCount);
            // Each TopDebts entry reads "name amount code"; checking only the start and end avoids
            // depending on how the double amount is formatted.
            Assert.StartsWith(name + " ", after.TopDebts[0]);
            Assert.EndsWith(" USD", after.TopDebts[0]);
        }
    }
}
