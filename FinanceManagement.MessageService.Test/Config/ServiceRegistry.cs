/*
 * The services and configuration of the tests: appsettings.json of the output folder, the
 * Infrastructure registration and the mail sender, as the message service joins them.
 */
using FinanceManagement.MessageService;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace FinanceManagement.Infrastructure.Test.Config
{
    public static class ServiceRegistry
    {
        public static (ServiceProvider, IConfiguration) ConfigureServices()
        {
            IConfiguration configuration = new ConfigurationBuilder()
                .SetBasePath(AppContext.BaseDirectory)
                .AddJsonFile("appsettings.json")
                .Build();

            var serviceCollection = new ServiceCollection();
            serviceCollection.AddInfrastructureServices(configuration, ServiceLifetime.Scoped);
            serviceCollection.AddTransient<IMailSender, MailSender>();
            serviceCollection.AddSingleton(configuration);
            return (serviceCollection.BuildServiceProvider(), configuration);
        }
    }
}
