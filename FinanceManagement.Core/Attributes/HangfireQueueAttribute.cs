/*
 * Hangfire filter that moves a job about to be enqueued onto the queue named by Queue, and checks
 * each job as it is about to enter the Processing state, throwing when the job has no arguments.
 */
using Hangfire.Client;
using Hangfire.Common;
using Hangfire.States;
using FinanceManagement.Core.Common.Constants;
using FinanceManagement.Core.Exceptions;

namespace FinanceManagement.Core.Attributes;

public partial class HangfireQueueAttribute : JobFilterAttribute, IElectStateFilter
{
    public string Queue { get; } = HangfireConstants.Worker;

    public void OnStateElection(ElectStateContext context)
    {
        // Other candidate states, such as scheduled, pass through unchanged.
        if (context.CandidateState is EnqueuedState enqueuedState)
        {
            enqueuedState.Queue = Queue;
        }

        // Other state changes, such as enqueueing or failing, pass through unchecked.
        if (context.CandidateState is not ProcessingState) return;

        // Only the argument count is checked, not which arguments are present.
        if (context.BackgroundJob.Job.Args.Count == 0)
            throw new BaseException(
                "No arguments provided. Hangfire job arguments should contain `EventTrackerId` and `CompanyId`!");
    }
}
