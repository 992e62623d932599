/*
 * A Hangfire job filter that moves a job about to be enqueued onto the queue named by Queue.
 */
using Hangfire.Common;
using Hangfire.States;

namespace FinanceManagement.Core.Attributes;

public partial class HangfireQueueAttribute : JobFilterAttribute, IElectStateFilter
{
}
