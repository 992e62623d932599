/*
 * The store behind the cache: Get tells whether a value of the asked type stands under a key.
 */
namespace FinanceManagement.Core.Caching.CacheModules
{
    public interface ICacheProvider
    {
        CacheValue<T> Get<T>(string key);

        void Set<T>(string key, T value);
    }

    public readonly record struct CacheValue<T>(bool HasValue, T Value);
}
