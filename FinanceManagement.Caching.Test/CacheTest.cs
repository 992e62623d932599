/*
 * Two xUnit facts exercise MyCache: one reads a stored string back under its key, and the other
 * overwrites a key and checks that each read returns whatever was stored at that moment.
 */
using FinanceManagement.Core.Caching;
using Xunit;

namespace FinanceManagement.Caching.Test
{
    public class CacheTest
    {
        [Fact]
        public void SetAndGet_Comparing_Success()
        {
            var cache = new MyCache<string>();
            var value = "value";
            cache.Set("key", value);

            var tested = cache.Get("key");

            Assert.NotNull(tested);
            Assert.Equal(value, tested);
        }

        [Fact]
        public void SetGetGet_Changing_Changed()
        {
            var cache = new MyCache<object>();
            var value1 = "value1";
            var value2 = "value2";

            cache.Set("key", value1);
            // This read happens before the second Set, so it must still equal value1 after the key
            // is overwritten.
            object? tested1 = cache.Get("key");
            cache.Set("key", value2);
            object? tested2 = cache.Get("key");

            Assert.NotNull(tested1);
            Assert.NotNull(tested2);
            Assert.Equal(value1, tested1);
            Assert.Equal(value2, tested2);
            Assert.NotEqual(tested1, tested2);
        }
    }
}
