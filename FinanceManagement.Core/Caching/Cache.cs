/*
 * The application's cache: a MemoryCache over a CacheProvider until Initialize sets another, and
 * the key of a cached entity made from its type and id.
 */
using FinanceManagement.Caching.Dependencies;

namespace FinanceManagement.Caching
{
    public static class Cache
    {
        private static MemoryCache _memoryCache = CreateDefault(new CacheProvider());

        public static void Initialize(MemoryCache memoryCache)
        {
            _memoryCache = memoryCache;
        }

        public static string GetKey(Type type, object id)
        {
            return $"{type.FullName}:{id}";
        }

        public static Task<T> GetOrAddAsync<T>(string key, Func<Task<T>> loader)
        {
            return _memoryCache.GetOrAddAsync(key, loader);
        }

        private static MemoryCache CreateDefault(CacheProvider provider)
        {
            return new MemoryCache(provider, new CacheDependencyManager(provider), new CachePreloadingService());
        }
    }
}
