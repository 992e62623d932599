/*
 * Keeps loaded values in memory and serves one while the dependency manager records its key;
 * otherwise it runs the loader, keeps the result and records the key.
 */
using FinanceManagement.Caching.Dependencies;
using FinanceManagement.Core.Caching;
using FinanceManagement.Core.Caching.CacheModules;

namespace FinanceManagement.Caching
{
    public class MemoryCache
    {
        private readonly MyCache<object> _values = new();
        private readonly CacheDependencyManager _dependencyManager;

        public MemoryCache(ICacheProvider provider, CacheDependencyManager dependencyManager, CachePreloadingService preloader)
        {
            _dependencyManager = dependencyManager;
        }

        public async Task<T> GetOrAddAsync<T>(string key, Func<Task<T>> loader)
        {
            if (_dependencyManager.Contains(key) && _values.Get(key) is T cached)
            {
                return cached;
            }

            var value = await loader();
            _values.Set(key, value);
            _dependencyManager.Add(key);
            return value;
        }
    }
}
