/*
 * Messages of the database for the message services: the pending ones of a type, the oldest
 * pending one taken for sending, and status changes.
 */
using FinanceManagement.Infrastructure.Dto;
using FinanceManagement.Infrastructure.Models.Generated;
using FinanceManagement.Infrastructure.Operations.Transients;
using FinanceManagement.Operations.Data;
using Microsoft.EntityFrameworkCore;
using static FinanceManagement.Infrastructure.Enums.OperationsEnums;

namespace FinanceManagement.Operations.Operations
{
    public class MessageOperation(FinanceManagementContext context) : IMessageOperation
    {
        /// <summary>
        /// Returns every pending message of the given type, oldest CreatedAt first, or an empty
        /// list when none match; the read is untracked because the rows are only copied into DTOs.
        /// </summary>
        public async Task<IList<MessageDto>> GetPendingMessages(int messageType)
        {
            var messages = await context.Messages.AsNoTracking()
                .Where(x => x.IdMessageType == messageType && x.IdMessageStatus == (int)MessageStatuses.Pending)
                .OrderBy(x => x.CreatedAt)
                .ToListAsync();
            return messages.Select(ToDto).ToList();
        }

        public async Task ChangeStatus(MessageDto message, int status)
        {
            // One UPDATE statement changes the status column without loading the entity; if no row
            // has this Id it changes nothing.
            await context.Messages.Where(x => x.Id == message.Id).ExecuteUpdateAsync(x => x.SetProperty(m => m.IdMessageStatus, status));
            // The new status is mirrored onto the DTO so the caller sees it without reading the
            // row again.
            message.IdMessageStatus = status;
        }

        public Task SetSent(MessageDto message, int status)
        {
            // Passes the caller's status through to ChangeStatus unchanged.
            return ChangeStatus(message, status);
        }

        /// <summary>
        /// Returns the oldest pending message of the filter's type after marking it Sending, or
        /// null when none is pending; filter values equal MessageTypes values, so the cast matches
        /// IdMessageType.
        /// </summary>
        public async Task<MessageDto> GetAndChangeStatus(MessageTypeFilter filter)
        {
            var message = await context.Messages.AsNoTracking()
                .Where(x => x.IdMessageType == (int)filter && x.IdMessageStatus == (int)MessageStatuses.Pending)
                .OrderBy(x => x.CreatedAt)
                .FirstOrDefaultAsync();
            if (message == null)
            {
                return null;
            }

            var messageDto = ToDto(message);
            // Marking the row Sending takes it out of the Pending set, so the next call picks the
            // next-oldest message rather than this one.
            await ChangeStatus(messageDto, (int)MessageStatuses.Sending);
            return messageDto;
        }

        /// <summary>
        /// The two address columns become User objects that carry only Email.
        /// </summary>
        private static MessageDto ToDto(Message message)
        {
            return new MessageDto
            {
                Id = message.Id,
                CreatedAt = message.CreatedAt,
                From = new User { Email = message.FromEmail },
                Recepient = new User { Email = message.ToEmail },
                IdMessageType = message.IdMessageType,
                IdMessageStatus = message.IdMessageStatus,
                Subject = message.Subject,
                Contents = message.Contents
            };
        }
    }
}
