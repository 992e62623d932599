/*
 * Reads messages waiting for delivery and moves them through their statuses.
 */
using FinanceManagement.Infrastructure.Dto;
using static FinanceManagement.Infrastructure.Enums.OperationsEnums;

namespace FinanceManagement.Infrastructure.Operations.Transients
{
    public interface IMessageOperation
    {
        Task<IList<MessageDto>> GetPendingMessages(int messageType);
        Task ChangeStatus(MessageDto message, int status);
        Task SetSent(MessageDto message, int status);
        /// <summary>
        /// The shown implementation takes the oldest pending message of the filter's type, marks it
        /// Sending and returns null when none is pending.
        /// </summary>
        Task<MessageDto> GetAndChangeStatus(MessageTypeFilter filter);
    }

    /// <summary>
    /// Each member equals the MessageTypes value it mirrors, so casting a filter to int gives the
    /// IdMessageType stored on rows.
    /// </summary>
    public enum MessageTypeFilter
    {
        Email = (int)MessageTypes.Email
    }
}
