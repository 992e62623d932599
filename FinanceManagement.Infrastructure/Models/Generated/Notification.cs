/*
 * A stored notification about one entity: its code and its parameters as JSON.
 */
namespace FinanceManagement.Infrastructure.Models.Generated
{
    public class Notification
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public int EntityId { get; set; }
        public string? Parameters { get; set; }
        public DateTime CreatedAt { get; set; }
    }
}
