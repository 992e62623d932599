/*
 * Names Hangfire queues, where the self queue is per machine: machine APP1 gives the prefix app1.
 */
namespace FinanceManagement.Core.Common.Constants;

public static partial class HangfireConstants
{
    public static string QueuePrefix => Environment.MachineName.ToLower();
}
