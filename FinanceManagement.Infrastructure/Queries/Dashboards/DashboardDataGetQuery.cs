/*
 * Asks for the dashboard data; it takes no parameters.
 */
namespace FinanceManagement.Infrastructure.Queries.Dashboards
{
    public class DashboardDataGetQuery
    {
    }
}
