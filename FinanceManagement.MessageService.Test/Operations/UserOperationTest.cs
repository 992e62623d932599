/*
 * Checks that looking up a sample user's e-mail through UserOperation, backed by a repository over
 * the configured data context, returns a user.
 */
using FinanceManagement.Infrastructure.Operations.Repository;
using FinanceManagement.Infrastructure.Test.Operations.Data;
using FinanceManagement.Operations.Data;
using FinanceManagement.Operations.Operations;
using FinanceManagement.Operations.Operations.Repository;
using System;
using System.Threading.Tasks;
using Xunit;

namespace FinanceManagement.Infrastructure.Test.Operations
{
    public class UserOperationTest : BaseUnitTest
    {
        public UserOperationTest()
        {
            // Runs in the constructor because the test needs Configuration to build its context,
            // and xUnit creates a new instance for each test.
            SetupServices();
        }

        [Fact]
        public async Task GetUserByEmail_ExistingUser_Found()
        {
            // Arrange
            var data = new UserData().GetTestUserByEmail();

            var repository = new UserRepository(new FinanceManagementContext(Configuration));
            var option = new UserOperation(repository);

            // Act
            var result = await option.GetUserByEmail(data.Email);

            // Assert
            Assert.True(result is not null);
        }
    }
}
