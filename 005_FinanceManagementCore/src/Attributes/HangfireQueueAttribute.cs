/*
 * A Hangfire job filter that moves a job about to be enqueued onto the queue named by Queue.
 */
using Hangfire.Common;
using Hangfire.States;

namespace FinanceManagement.Core.Attributes;

public class HangfireQueueAttribute : JobFilterAttribute, IElectStateFilter
{
    public string Queue { get; }

    public void OnStateElection(ElectStateContext context)
    {
        // Other candidate states, such as scheduled, pass through unchanged.
        if (context.CandidateState is EnqueuedState enqueuedState)
        {
            enqueuedState.Queue = Queue;
        }
    }
}
