/*
 * A user as the operations return it.
 */
namespace FinanceManagement.Infrastructure.Dto
{
    public class UserDto
    {
        public int Id { get; set; }
        public string Email { get; set; }
        public string HashedPassword { get; set; }
    }
}
