/*
 * Names for Hangfire job queues; Self, Worker and SelfQueueName stand in the part of 005.
 */
using System;

namespace FinanceManagement.Core.Common.Constants
{
    public static partial class HangfireConstants
    {
    }
}
