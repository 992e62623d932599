/*
 * Checks that cached user lookups fill and reuse the static Cache. The constructor points Cache at
 * a MemoryCache built on a provider this class keeps, so assertions can read entries straight from
 * that provider. The tests resolve IUserOperation from the inherited container.
 */
using FinanceManagement.Caching;
using FinanceManagement.Caching.Dependencies;
using FinanceManagement.Core.Caching.CacheModules;
using FinanceManagement.Infrastructure.Dto;
using FinanceManagement.Infrastructure.Operations.Transients;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Threading.Tasks;
using Xunit;

namespace FinanceManagement.Infrastructure.Test.Common
{
    public class CacheTest : BaseUnitTest
    {
        private readonly ICacheProvider provider;
        private readonly CachePreloadingService cachePreloader;

        public CacheTest()
        {
            provider = new CacheProvider();
            cachePreloader = new CachePreloadingService();

            // Cache is static, so every test instance replaces it with a fresh, empty cache.
            Cache.Initialize(new MemoryCache(
                provider,
                new CacheDependencyManager(provider),
                cachePreloader));
        }

        [Fact]
        public async Task GetUserByIdCachedTest()
        {
            int UserId = 1;
            string cachekey = Cache.GetKey(typeof(UserDto), UserId);

            IUserOperation userOperation = Services.GetService<IUserOperation>();
            var result = await userOperation.GetUserByIdCached(UserId);

            Assert.True(result != null);

            var cachedEntry = provider.Get<string>(cachekey);
            Assert.True(cachedEntry.HasValue);
            Assert.Equal(cachekey, cachedEntry.Value);
        }

        [Fact]
        public async Task GetUserByIdCached_SecondLookup_ServedFromCache()
        {
            IUserOperation userOperation = Services.GetService<IUserOperation>();

            var first = await userOperation.GetUserByIdCached(1);

            // A repeated cached call must return the same object, which shows it came from the
            // cache. The uncached GetUserByIdAsync must return a different one.
            Assert.Same(first, await userOperation.GetUserByIdCached(1));
            Assert.NotSame(first, await userOperation.GetUserByIdAsync(1));
        }


    }
}
