/*
 * Job filter attribute naming a queue and hooking Hangfire's job state election; Queue stands in
 * the part of 010.
 */
using Hangfire.Common;
using Hangfire.States;

namespace FinanceManagement.Core.Attributes
{
    public partial class HangfireQueueAttribute : JobFilterAttribute, IElectStateFilter
    {
    }
}
