/*
 * The preloading part handed to MemoryCache; nothing is preloaded yet, so it holds no members.
 */
namespace FinanceManagement.Caching
{
    public class CachePreloadingService
    {
    }
}
