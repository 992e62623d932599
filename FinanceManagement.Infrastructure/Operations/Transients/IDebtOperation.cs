/*
 * Reads debts matching a condition, with the named navigations loaded.
 */
using System.Linq.Expressions;
using FinanceManagement.Core.Enitites;

namespace FinanceManagement.Infrastructure.Operations.Transients
{
    public interface IDebtOperation
    {
        IList<Debt> GetAllForUsers(Expression<Func<Debt, bool>> predicate, IEnumerable<string> includes);
    }
}
