/*
 * Looks users up by e-mail or id; the cached forms keep a found user in the Cache.
 */
using FinanceManagement.Infrastructure.Dto;

namespace FinanceManagement.Infrastructure.Operations.Transients
{
    public interface IUserOperation
    {
        Task<UserDto> GetUserByEmail(string email);
        Task<UserDto> GetUserByIdAsync(int id);
        Task<UserDto> GetUserByIdCached(int id);
        Task<UserDto> GetUserByIdCachedAsync(string id);
    }
}
