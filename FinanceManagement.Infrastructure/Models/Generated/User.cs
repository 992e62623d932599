/*
 * A user of the application, found by e-mail or id.
 */
namespace FinanceManagement.Infrastructure.Models.Generated
{
    public class User
    {
        public int Id { get; set; }
        public string Email { get; set; }
        public string HashedPassword { get; set; }
    }
}
