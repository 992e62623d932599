/*
 * Gives each derived test class a dependency-injection container. Configuration comes from an
 * optional appsettings.json, infrastructure services are registered against PostgreSQL using the
 * FinanceManagementDbContext connection string, and the provider is built. Post-install
 * configuration then runs on that provider, and Dispose releases it.
 */
using FinanceManagement.Infrastructure.Ioc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace FinanceManagement.Infrastructure.Test
{
    public abstract class BaseUnitTest : IDisposable
    {
        protected ServiceProvider Services { get; private set; }
        protected IConfiguration Configuration { get; private set; }

        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets its own container.
        /// </summary>
        public BaseUnitTest()
        {
            SetupServices();
        }

        public void SetupServices()
        {
            //Config
            IConfigurationBuilder builder = new ConfigurationBuilder().AddJsonFile("appsettings.json", optional: true, reloadOnChange: false);
            IConfigurationRoot devConfig = builder.Build();

            Configuration = builder.Build();

            //ServicesCollection
            var collection = new ServiceCollection();
            collection.AddLogging();

            new InfrastructureServiceInstaller().InstallServices(Configuration, collection, options =>
            {
                options.UseNpgsql(Configuration.GetConnectionString("FinanceManagementDbContext"));
            });

            // ConfigureAfterInstall takes the built provider, so it can only run after this line.
            Services = collection.BuildServiceProvider();

            //Service settings
            new InfrastructureServiceInstaller().ConfigureAfterInstall(Services);
        }

        public void Dispose()
        {
            Services.Dispose();
        }
    }
}
