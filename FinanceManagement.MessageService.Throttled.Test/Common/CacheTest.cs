/*
 * Checks the cached lookup path of IUserOperation, fetching user "1" by string key with services
 * built from the staging settings file.
 */
using FinanceManagement.Infrastructure.Dto;
using Microsoft.Extensions.Configuration;
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace FinanceManagement.Infrastructure.Test.Common;
public class CacheTest : BaseUnitTest
{
    /// <summary>
    /// xUnit constructs this class for every test, so settings are reloaded and a fresh provider is
    /// built each time.
    /// </summary>
    public CacheTest()
    {
        var env = "staging";
        var builder = new ConfigurationBuilder()
            .SetBasePath(AppContext.BaseDirectory)
            .AddJsonFile($"appsettings.{env}.json", optional: false, reloadOnChange: true);
        Configuration = builder.Build();
        SetupServices();
    }

    [Fact]
    public async Task GetUserByIdCachedTest()
    {
        var userOps = Services.GetRequiredService<IUserOperation>();
        var user = await userOps.GetUserByIdCachedAsync("1");
        Assert.NotNull(user);
        Assert.Equal(1, user.HashedPassword.Length);
    }
}
