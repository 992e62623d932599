/*
 * Common base through which each reminder processor exposes one asynchronous Process step.
 */
using System.Threading.Tasks;

namespace FinanceManagement.ValidityInformer.Processors
{
    abstract class BaseProccessor
    {
        public abstract Task Process();
    }
}
