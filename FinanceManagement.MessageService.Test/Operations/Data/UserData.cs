/*
 * The user of the tests' small data.
 */
using FinanceManagement.Infrastructure.Dto;

namespace FinanceManagement.Infrastructure.Test.Operations.Data
{
    public class UserData
    {
        public UserDto GetTestUserByEmail()
        {
            return new UserDto { Id = 1, Email = "test.user@finance.example" };
        }
    }
}
