/*
 * The current local time that the reminder rules count their days from.
 */
namespace FinanceManagement.Core.Infrastructure
{
    public static class Clock
    {
        public static DateTime Now => DateTime.Now;
    }
}
