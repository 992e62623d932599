/*
 * The other forms of the Infrastructure registration, each ending in InstallServices: from a
 * configuration, from a configuration built by the caller's action, and from appsettings.json in
 * the working directory.
 */
using FinanceManagement.Infrastructure.Ioc;
using FinanceManagement.Operations.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;

namespace Microsoft.Extensions.DependencyInjection
{
    public static class InfrastructureServiceCollectionExtensions
    {
        public static IServiceCollection AddInfrastructureServices(this IServiceCollection services, IConfiguration configuration, ServiceLifetime lifetime)
        {
            new InfrastructureServiceInstaller().InstallServices(configuration, services,
                options => options.UseNpgsql(configuration.GetConnectionString(FinanceManagementContext.ConnectionStringName)), lifetime);
            return services;
        }

        public static IServiceCollection AddInfrastructureLayer(this IServiceCollection services, Action<IConfigurationBuilder> configure)
        {
            var builder = new ConfigurationBuilder();
            configure(builder);
            return services.AddInfrastructureServices(builder.Build(), ServiceLifetime.Scoped);
        }

        public static IServiceCollection AddInfrastructure(this IServiceCollection services)
        {
            return services.AddInfrastructureLayer(builder => builder.SetBasePath(Directory.GetCurrentDirectory()).AddJsonFile("appsettings.json"));
        }
    }
}
