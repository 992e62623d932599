/*
 * Computes the dashboard from the database: subscriptions with status 2 are active, debts with a
 * status other than 3 are open, and the top debts are the five largest open ones.
 */
using FinanceManagement.Infrastructure.Core;
using FinanceManagement.Infrastructure.Dto.Dashboards;
using FinanceManagement.Infrastructure.Queries.Dashboards;
using FinanceManagement.Operations.Data;
using Microsoft.EntityFrameworkCore;

namespace FinanceManagement.Infrastructure.Handlers.Dashboards
{
    public class DashboardDataGetQueryHandler(FinanceManagementContext context) : IRequestHandler<DashboardDataGetQuery, DashboardDataDto>
    {
        public async Task<DashboardDataDto> Handle(DashboardDataGetQuery request, CancellationToken? cancellationToken)
        {
            var token = cancellationToken ?? CancellationToken.None;
            var openDebts = context.Debts.Where(x => x.Status != 3);

            return new DashboardDataDto
            {
                UsersCount = await context.Users.CountAsync(token),
                ActiveSubscriptionsCount = await context.Subscriptions.CountAsync(x => x.Status == 2, token),
                OpenDebtsCount = await openDebts.CountAsync(token),
                TopDebts = await openDebts.OrderByDescending(x => x.Amount).Take(5)
                    .Select(x => $"{x.Name} {x.Amount} {x.Currency.Code}").ToListAsync(token)
            };
        }
    }
}
