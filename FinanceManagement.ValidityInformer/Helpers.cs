/*
 * Makes a service whose constructor arguments come from the provider.
 */
using Microsoft.Extensions.DependencyInjection;

namespace FinanceManagement.ValidityInformer
{
    static class Helpers
    {
        public static T InitializeService<T>(IServiceProvider serviceProvider)
        {
            return ActivatorUtilities.CreateInstance<T>(serviceProvider);
        }
    }
}
