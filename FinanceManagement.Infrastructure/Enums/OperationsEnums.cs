/*
 * Values of the message type and status columns.
 */
namespace FinanceManagement.Infrastructure.Enums
{
    public static class OperationsEnums
    {
        public enum MessageTypes
        {
            Email = 1
        }

        public enum MessageStatuses
        {
            Pending = 1,
            Sending = 2,
            Sent = 3
        }
    }
}
