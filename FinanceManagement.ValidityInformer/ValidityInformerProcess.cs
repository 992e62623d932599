/*
 * Runs the reminder job once. ValidateProcess blocks on Validate, which opens a DI scope from the
 * Bootstrapper's provider and resolves both processors from it. It then runs the subscription
 * processor and awaits it before starting the debt processor.
 */
using FinanceManagement.ValidityInformer.Processors;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Threading.Tasks;

namespace FinanceManagement.ValidityInformer
{
    class ValidityInformerProcess
    {
        public void ValidateProcess()
        {
            Console.WriteLine("Started");
            var validateTask = Validate();
            // Wait blocks the calling thread until both processors finish; an exception from
            // either is rethrown wrapped in an AggregateException.
            validateTask.Wait();
            Console.WriteLine("Ended");
        }

        public async Task Validate()
        {
            using var scope = Bootstrapper.Instance.ServiceProvider.CreateScope();
            var serviceProvider = scope.ServiceProvider;

            var subscriptionProcessor = Helpers.InitializeService<SubscriptionProccessor>(serviceProvider);
            var debtProcessor = Helpers.InitializeService<DebtProccessor>(serviceProvider);

            await subscriptionProcessor.Process();
            await debtProcessor.Process();
        }
    }
}
