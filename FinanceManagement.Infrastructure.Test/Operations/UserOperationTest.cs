/*
 * Tests the email lookup of the user operation taken from the base class container. It passes only
 * if the configured database holds a user with this address.
 */
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Threading.Tasks;
using Xunit;

namespace FinanceManagement.Infrastructure.Test.Operations
{
    public class UserOperationTest : BaseUnitTest
    {
        private readonly FinanceManagement.Infrastructure.Operations.Transients.IUserOperation userOperation;

        public UserOperationTest()
        {
            userOperation = Services.GetService<FinanceManagement.Infrastructure.Operations.Transients.IUserOperation>();
        }

        [Fact]
        public async Task GetUserByEmail_ExistingUser_Found()
        {
            var user = await userOperation.GetUserByEmail("test.user@finance.example");

            Assert.NotNull(user);
        }
    }
}
