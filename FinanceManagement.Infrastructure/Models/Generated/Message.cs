/*
 * A message waiting for or done with delivery; type and status take the values of OperationsEnums.
 */
namespace FinanceManagement.Infrastructure.Models.Generated
{
    public class Message
    {
        public int Id { get; set; }
        public DateTime CreatedAt { get; set; }
        public string? FromEmail { get; set; }
        public string ToEmail { get; set; }
        public int IdMessageType { get; set; }
        public int IdMessageStatus { get; set; }
        public string? Subject { get; set; }
        public string? Contents { get; set; }
    }
}
