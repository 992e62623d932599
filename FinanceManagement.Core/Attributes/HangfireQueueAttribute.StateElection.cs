/*
 * Job filter attribute naming a queue and hooking Hangfire's job state election.
 */
using Hangfire.Common;
using Hangfire.States;

namespace FinanceManagement.Core.Attributes
{
    public partial class HangfireQueueAttribute : JobFilterAttribute, IElectStateFilter
    {
    }
}
