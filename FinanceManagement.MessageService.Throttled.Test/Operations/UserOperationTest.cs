/*
 * Checks that user id 1 can be fetched through IUserOperation from services built on the local
 * environment's settings; the constructor loads configuration before it builds services.
 */
using FinanceManagement.Infrastructure.Models.Generated;
using Microsoft.Extensions.Configuration;
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace FinanceManagement.Infrastructure.Test.Operations;
public class UserOperationTest : BaseUnitTest
{
    public UserOperationTest()
    {
        var env = "local";
        // The settings file is required, so if it is missing Build throws and the test fails
        // during construction.
        var builder = new ConfigurationBuilder()
            .SetBasePath(AppContext.BaseDirectory)
            .AddJsonFile($"appsettings.{env}.json", optional: false, reloadOnChange: true);
        Configuration = builder.Build();
        SetupServices();
    }

    [Fact]
    public async Task GetUserByEmail_ExistingUser_Found()
    {
        var userOps = Services.GetRequiredService<IUserOperation>();
        var user = await userOps.GetUserByIdAsync(1);
        Assert.NotNull(user);
        Assert.Equal(1, user.HashedPassword.Length);
    }
}
