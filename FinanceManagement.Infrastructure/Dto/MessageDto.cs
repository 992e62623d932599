/*
 * A message as the message services read it. Content, MessageTypeId and To are other names of
 * Contents, IdMessageType and the recipient's e-mail.
 */
using FinanceManagement.Infrastructure.Models.Generated;

namespace FinanceManagement.Infrastructure.Dto
{
    public class MessageDto
    {
        public int Id { get; set; }
        public DateTime CreatedAt { get; set; }
        public User From { get; set; }
        public User Recepient { get; set; }
        public int IdMessageType { get; set; }
        public int IdMessageStatus { get; set; }
        public string Subject { get; set; }
        public string Contents { get; set; }

        public string Content { get => Contents; set => Contents = value; }
        public int MessageTypeId { get => IdMessageType; set => IdMessageType = value; }
        public string To { get => Recepient?.Email; set => Recepient = new User { Email = value }; }
    }
}
