/*
 * Names for Hangfire job queues.
 */
using System;

namespace FinanceManagement.Core.Common.Constants
{
    public static partial class HangfireConstants
    {
    }
}
