/*
 * Resolves the email processor from a new dependency-injection scope and awaits its loop, so the
 * scope and its services stay alive until the loop ends.
 */
using System.Collections.Concurrent;
using FinanceManagement.MessageService.Extensions;
using FinanceManagement.MessageService.Processors;
using Microsoft.Extensions.DependencyInjection;

namespace FinanceManagement.MessageService
{
    internal class MessageServiceProcess
    {
        public async Task Process()
        {
            ConcurrentBag<Task> tasks = new();

            using var scope = Program.ServiceProvider!.CreateScope();

            EmailProccessor emailProccessor = scope.GetService<EmailProccessor>()!;

            tasks.Add(emailProccessor.Process());

            await Task.WhenAll(tasks);
        }
    }
}
