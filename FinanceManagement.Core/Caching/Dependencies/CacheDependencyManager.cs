/*
 * Records in the provider which keys hold a cached value: the record of a key is the key itself,
 * stored under that key.
 */
using FinanceManagement.Core.Caching.CacheModules;

namespace FinanceManagement.Caching.Dependencies
{
    public class CacheDependencyManager(ICacheProvider provider)
    {
        public void Add(string key)
        {
            provider.Set(key, key);
        }

        public bool Contains(string key)
        {
            return provider.Get<string>(key).HasValue;
        }
    }
}
