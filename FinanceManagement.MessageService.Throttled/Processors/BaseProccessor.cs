/*
 * Base for processors: Process runs the work, and Stop ends it.
 */
namespace FinanceManagement.MessageService.Processors
{
    internal abstract class BaseProccessor
    {
        public abstract Task Process();

        public abstract Task Stop();
    }
}
