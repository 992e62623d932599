/*
 * Holds the one service provider of the validity informer, built over the Infrastructure
 * registration and appsettings.json beside the program.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace FinanceManagement.ValidityInformer
{
    class Bootstrapper
    {
        public static Bootstrapper Instance { get; } = new Bootstrapper();

        public IServiceProvider ServiceProvider { get; }

        private Bootstrapper()
        {
            ServiceProvider = new ServiceCollection()
                .AddInfrastructureLayer(builder => builder.AddJsonFile("appsettings.json"))
                .BuildServiceProvider();
        }
    }
}
