/*
 * Holds the service provider and configuration that test classes share, both obtained together
 * from ServiceRegistry.
 */
using FinanceManagement.Infrastructure.Test.Config;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace FinanceManagement.Infrastructure.Test
{
    public abstract class BaseUnitTest : IDisposable
    {
        protected ServiceProvider Services { get; private set; }

        protected IConfiguration Configuration { get; private set; }

        /// <summary>
        /// Until a subclass calls this, Services and Configuration stay null.
        /// </summary>
        public void SetupServices()
        {
            (Services, Configuration) = ServiceRegistry.ConfigureServices();
        }

        public void Dispose()
        {
            Services.Dispose();
        }
    }
}
