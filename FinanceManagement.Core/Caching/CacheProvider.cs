/*
 * Cache provider that keeps its entries in process memory.
 */
using FinanceManagement.Core.Caching;
using FinanceManagement.Core.Caching.CacheModules;

namespace FinanceManagement.Caching
{
    /// <summary>
    /// Values are kept as object, and Get answers for one requested type at a time.
    /// </summary>
    public class CacheProvider : ICacheProvider
    {
        private readonly MyCache<object> _items = new();

        public CacheValue<T> Get<T>(string key)
        {
            // HasValue is false for a missing key, for a value of another type (Get<int> on a
            // stored string) and for a stored null, because the is-pattern rejects null.
            return _items.Get(key) is T value ? new CacheValue<T>(true, value) : default;
        }

        public void Set<T>(string key, T value)
        {
            _items.Set(key, value);
        }
    }
}
