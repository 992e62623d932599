/*
 * Builds a service provider for test classes from the configuration a subclass supplies,
 * registering infrastructure services as scoped.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace FinanceManagement.Infrastructure.Test;
public abstract class BaseUnitTest : IDisposable
{
    protected ServiceProvider Services { get; private set; }
    protected IConfiguration Configuration { get; set; }

    /// <summary>
    /// Call only after Configuration is assigned, since that value is passed into the registration;
    /// Services stays null until this runs.
    /// </summary>
    public void SetupServices()
    {
        var serviceCollection = new ServiceCollection();

        // Add Infrastructure services
        serviceCollection.AddInfrastructureServices(Configuration, ServiceLifetime.Scoped);

        // Build service provider
        Services = serviceCollection.BuildServiceProvider();
    }

    public void Dispose()
    {
        Services.Dispose();
    }
}
