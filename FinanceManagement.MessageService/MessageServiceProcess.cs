/*
 * Starts the message service. It registers the infrastructure services and the mail sender in a DI
 * container, resolves the message operation and the sender, and wraps them in the processor list.
 * Each processor's loop is started without awaiting it, and the console thread then blocks on
 * ReadLine until Enter is pressed. After that, the processors are stopped one after another, and
 * their loops are awaited before the final status line is printed.
 */
using FinanceManagement.MessageService.Processors;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace FinanceManagement.MessageService
{
    internal class MessageServiceProcess
    {
        public async Task Process()
        {
            Console.WriteLine("Initializing MessageService");

            Console.Write("...Preparing procceses to be started: ");

            var serviceCollection = new ServiceCollection();

            serviceCollection.AddInfrastructure();
            serviceCollection.AddTransient<IMailSender, MailSender>();

            var configurationRoot = new ConfigurationBuilder()
                .SetBasePath(Directory.GetCurrentDirectory())
                .AddJsonFile("appsettings.json")
                .Build();
            serviceCollection.AddSingleton<IConfiguration>(configurationRoot);

            var serviceProvider = serviceCollection.BuildServiceProvider();
            // GetService returns null for an unregistered service instead of throwing.
            var mailSender = serviceProvider.GetService<IMailSender>();
            var messageOperation = serviceProvider.GetService<FinanceManagement.Infrastructure.Operations.Transients.IMessageOperation>();

            var processors = new List<BaseProccessor>
            {
                new EmailProccessor(messageOperation, mailSender)
            };

            Console.WriteLine("Done");
            Console.Write("...Discarding old messages: ");
            Console.WriteLine("Done");

            Console.Write("...Starting procceses: ");
            Console.WriteLine("Done");

            Console.WriteLine("MessageService is now listening to messages.");
            Console.WriteLine("Press [Enter] to exit...");

            var running = new List<Task>();
            foreach (var processor in processors)
            {
                // The task is kept, not awaited, so that startup reaches the exit prompt while the
                // loops keep running.
                running.Add(processor.Process());
            }

            Console.ReadLine();

            foreach (var processor in processors)
            {
                // Each Stop is awaited before the next one starts, so shutdown is sequential.
                await processor.Stop();
            }

            // Each loop finishes the batch it is sending before the service stops.
            await Task.WhenAll(running);

            Console.WriteLine("Stopping MessageService...Done");
        }
    }
}
