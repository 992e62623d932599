/*
 * Stores one notification row per entity id, its parameters written as JSON.
 */
using System.Text.Json;
using FinanceManagement.Core.Infrastructure;
using FinanceManagement.Infrastructure.Models.Generated;
using FinanceManagement.Infrastructure.Operations.Transients;
using FinanceManagement.Operations.Data;

namespace FinanceManagement.Operations.Operations
{
    public class NotificationOperation(FinanceManagementContext context) : INotificationOperation
    {
        public async Task SendNotificationAsync(string code, IEnumerable<int> ids, object parameters)
        {
            // Serialized once, so every row stores the same JSON text.
            var json = JsonSerializer.Serialize(parameters);
            // Adds one row per id, each stamped with Clock.Now when the row is built; an empty ids
            // sequence adds no rows.
            context.Notifications.AddRange(ids.Select(id => new Notification { Code = code, EntityId = id, Parameters = json, CreatedAt = Clock.Now }));
            // A single SaveChangesAsync writes all the added rows together.
            await context.SaveChangesAsync();
        }
    }
}
