/*
 * Resolves a service from a scope's provider, or null when it is not registered.
 */
using Microsoft.Extensions.DependencyInjection;

namespace FinanceManagement.MessageService.Extensions
{
    public static class ServiceScopeExtensions
    {
        public static T GetService<T>(this IServiceScope scope)
        {
            return scope.ServiceProvider.GetService<T>();
        }
    }
}
