/*
 * Builds the services of the message service from appsettings.json and runs its e-mail loop
 * until the process is stopped.
 */
using FinanceManagement.MessageService.Processors;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace FinanceManagement.MessageService
{
    internal class Program
    {
        public static IServiceProvider? ServiceProvider { get; private set; }

        public static async Task Main()
        {
            var configuration = new ConfigurationBuilder().AddJsonFile("appsettings.json").Build();

            ServiceProvider = new ServiceCollection()
                .AddInfrastructureServices(configuration, ServiceLifetime.Scoped)
                .AddSingleton<IConfiguration>(configuration)
                .AddTransient<IMailSender, MailSender>()
                .AddTransient<EmailProccessor>()
                .BuildServiceProvider();

            await new MessageServiceProcess().Process();
        }
    }
}
