/*
 * Reads subscriptions matching a condition, with the named navigations loaded.
 */
using System.Linq.Expressions;
using FinanceManagement.Core.Enitites;

namespace FinanceManagement.Infrastructure.Operations.Transients
{
    public interface ISubscriptionOperation
    {
        IList<Subscription> GetAllForUsers(Expression<Func<Subscription, bool>> predicate, IEnumerable<string> includes);
    }
}
