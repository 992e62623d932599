/*
 * Names Hangfire queues, where the self queue is per machine: machine APP1 gives app1_self.
 */
namespace FinanceManagement.Core.Common.Constants;

public static class HangfireConstants
{
    public static string SelfQueueName => $"{Environment.MachineName.ToLower()}_{Self}";

    public const string Self = "self";
    public const string Worker = "worker";
}
