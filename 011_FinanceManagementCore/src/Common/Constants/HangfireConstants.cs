/*
 * Names for Hangfire job queues.
 */
using System;

namespace FinanceManagement.Core.Common.Constants
{
    public static class HangfireConstants
    {
        public const string Self = "self";
        public const string Worker = "worker";

        /// <summary>
        /// Built anew on each read, e.g. machine WEB01 gives web01-self.
        /// </summary>
        public static string SelfQueueName => $"{Environment.MachineName}-{Self}".ToLower();
    }
}
