/*
 * Reads the rows of one table that match a condition, with the named navigations loaded.
 */
using System.Linq.Expressions;
using FinanceManagement.Operations.Data;
using Microsoft.EntityFrameworkCore;

namespace FinanceManagement.Operations.Operations.Repository
{
    public class BaseRepository<T>(FinanceManagementContext context) where T : class
    {
        protected DbSet<T> Set => context.Set<T>();

        public IList<T> GetAllForUsers(Expression<Func<T, bool>> predicate, IEnumerable<string> includes)
        {
            IQueryable<T> query = Set;
            foreach (var include in includes)
            {
                query = query.Include(include);
            }

            return query.Where(predicate).ToList();
        }
    }
}
