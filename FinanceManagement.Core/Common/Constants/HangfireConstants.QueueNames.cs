/*
 * Hangfire queue names; SelfQueueName joins QueuePrefix and Self with a colon.
 */
namespace FinanceManagement.Core.Common.Constants;

public static partial class HangfireConstants
{
    public const string Self = "self";
    public const string Worker = "worker";

    public static string SelfQueueName => $"{QueuePrefix}:{Self}";
}
