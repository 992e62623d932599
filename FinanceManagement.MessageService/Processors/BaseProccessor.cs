/*
 * Declares the start and stop pair that a background message processor implements.
 */
namespace FinanceManagement.MessageService.Processors
{
    internal abstract class BaseProccessor
    {
        public abstract Task Process();

        public abstract Task Stop();
    }
}
