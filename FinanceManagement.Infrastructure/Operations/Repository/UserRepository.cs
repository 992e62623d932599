/*
 * Reads users from the database by e-mail or id.
 */
using FinanceManagement.Infrastructure.Models.Generated;
using FinanceManagement.Operations.Data;
using FinanceManagement.Operations.Operations.Repository;
using Microsoft.EntityFrameworkCore;

namespace FinanceManagement.Infrastructure.Operations.Repository
{
    public class UserRepository(FinanceManagementContext context) : BaseRepository<User>(context)
    {
        public Task<User> GetByEmail(string email)
        {
            // Untracked read of the first user whose Email equals the argument as the database
            // compares it; null when there is none.
            return Set.AsNoTracking().FirstOrDefaultAsync(x => x.Email == email);
        }

        public Task<User> GetByIdAsync(int id)
        {
            // The same untracked read by Id, giving null for an unknown id.
            return Set.AsNoTracking().FirstOrDefaultAsync(x => x.Id == id);
        }
    }
}
