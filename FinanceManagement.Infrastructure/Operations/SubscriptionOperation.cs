/*
 * Subscriptions of the database.
 */
using FinanceManagement.Core.Enitites;
using FinanceManagement.Infrastructure.Operations.Transients;
using FinanceManagement.Operations.Data;
using FinanceManagement.Operations.Operations.Repository;

namespace FinanceManagement.Operations.Operations
{
    /// <summary>
    /// GetAllForUsers inherited from BaseRepository over the Subscription set satisfies
    /// ISubscriptionOperation, so the class adds no members.
    /// </summary>
    public class SubscriptionOperation(FinanceManagementContext context) : BaseRepository<Subscription>(context), ISubscriptionOperation
    {
    }
}
