/*
 * The dashboard: counts of users, active subscriptions and open debts, and the largest open debts.
 */
namespace FinanceManagement.Infrastructure.Dto.Dashboards
{
    public class DashboardDataDto
    {
        public int UsersCount { get; set; }
        public int ActiveSubscriptionsCount { get; set; }
        public int OpenDebtsCount { get; set; }
        public List<string> TopDebts { get; set; }

        public override string ToString()
        {
            return $"Users: {UsersCount}, active subscriptions: {ActiveSubscriptionsCount}, open debts: {OpenDebtsCount}, top debts: {string.Join("; ", TopDebts)}";
        }
    }
}
