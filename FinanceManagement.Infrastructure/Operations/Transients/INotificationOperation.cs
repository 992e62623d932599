/*
 * Stores a notification with a code and parameters for each given entity id.
 */
namespace FinanceManagement.Infrastructure.Operations.Transients
{
    public interface INotificationOperation
    {
        Task SendNotificationAsync(string code, IEnumerable<int> ids, object parameters);
    }
}
