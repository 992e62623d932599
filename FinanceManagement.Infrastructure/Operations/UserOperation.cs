/*
 * Users from the repository as UserDto; the cached lookups keep each user in the Cache under
 * Cache.GetKey(typeof(UserDto), id).
 */
using FinanceManagement.Caching;
using FinanceManagement.Infrastructure.Dto;
using FinanceManagement.Infrastructure.Models.Generated;
using FinanceManagement.Infrastructure.Operations.Repository;
using FinanceManagement.Infrastructure.Operations.Transients;

namespace FinanceManagement.Operations.Operations
{
    public class UserOperation(UserRepository userRepository) : IUserOperation
    {
        public async Task<UserDto> GetUserByEmail(string email)
        {
            // A user that is not found comes back from the repository as null and stays null
            // through ToDto.
            return ToDto(await userRepository.GetByEmail(email));
        }

        public async Task<UserDto> GetUserByIdAsync(int id)
        {
            return ToDto(await userRepository.GetByIdAsync(id));
        }

        public Task<UserDto> GetUserByIdCached(int id)
        {
            // The key joins the type UserDto with the id; the first call loads through
            // GetUserByIdAsync, and later calls for the same id reuse the cached entry.
            return Cache.GetOrAddAsync(Cache.GetKey(typeof(UserDto), id), () => GetUserByIdAsync(id));
        }

        public Task<UserDto> GetUserByIdCachedAsync(string id)
        {
            // int.Parse throws on non-numeric text or values outside the Int32 range; for example,
            // "42" reaches the same cache entry as GetUserByIdCached(42).
            return GetUserByIdCached(int.Parse(id));
        }

        private static UserDto ToDto(User user)
        {
            // Only Id, Email and HashedPassword are copied.
            return user == null ? null : new UserDto { Id = user.Id, Email = user.Email, HashedPassword = user.HashedPassword };
        }
    }
}
