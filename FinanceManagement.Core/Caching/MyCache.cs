/*
 * A key-value cache in memory: Set stores or replaces the value under a key, and Get returns it,
 * or the default value when the key was never set.
 */
using System.Collections.Concurrent;

namespace FinanceManagement.Core.Caching
{
    public class MyCache<T>
    {
        private readonly ConcurrentDictionary<string, T> _items = new();

        public void Set(string key, T value)
        {
            _items[key] = value;
        }

        public T? Get(string key)
        {
            return _items.TryGetValue(key, out var value) ? value : default;
        }
    }
}
