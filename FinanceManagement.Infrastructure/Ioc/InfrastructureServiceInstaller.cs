/*
 * Registers the database context and every operation of the Infrastructure library;
 * ConfigureAfterInstall then creates the tables that are missing.
 */
using FinanceManagement.Infrastructure.Core;
using FinanceManagement.Infrastructure.Dto.Dashboards;
using FinanceManagement.Infrastructure.Handlers.Dashboards;
using FinanceManagement.Infrastructure.Operations.Repository;
using FinanceManagement.Infrastructure.Operations.Transients;
using FinanceManagement.Infrastructure.Queries.Dashboards;
using FinanceManagement.Operations.Data;
using FinanceManagement.Operations.Operations;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace FinanceManagement.Infrastructure.Ioc
{
    public class InfrastructureServiceInstaller
    {
        public void InstallServices(IConfiguration configuration, IServiceCollection collection, Action<DbContextOptionsBuilder> dbOptions,
            ServiceLifetime lifetime = ServiceLifetime.Scoped)
        {
            // The options are built once, at registration, so every context the factory below
            // creates shares them, including the connection string.
            var optionsBuilder = new DbContextOptionsBuilder<FinanceManagementContext>();
            dbOptions(optionsBuilder);

            // A factory that calls the options constructor means the container never has to choose
            // between the context's two public constructors.
            collection.Add(new ServiceDescriptor(typeof(FinanceManagementContext), _ => new FinanceManagementContext(optionsBuilder.Options), lifetime));
            // Every registration uses the caller's lifetime, so each operation lives as long as
            // the context it receives.
            collection.Add(new ServiceDescriptor(typeof(UserRepository), typeof(UserRepository), lifetime));
            collection.Add(new ServiceDescriptor(typeof(IUserOperation), typeof(UserOperation), lifetime));
            collection.Add(new ServiceDescriptor(typeof(IMessageOperation), typeof(MessageOperation), lifetime));
            collection.Add(new ServiceDescriptor(typeof(IDebtOperation), typeof(DebtOperation), lifetime));
            collection.Add(new ServiceDescriptor(typeof(ISubscriptionOperation), typeof(SubscriptionOperation), lifetime));
            collection.Add(new ServiceDescriptor(typeof(INotificationOperation), typeof(NotificationOperation), lifetime));
            // The dashboard handler is resolved through its generic IRequestHandler interface, as
            // the dashboard test does.
            collection.Add(new ServiceDescriptor(typeof(IRequestHandler<DashboardDataGetQuery, DashboardDataDto>), typeof(DashboardDataGetQueryHandler), lifetime));
        }

        /// <summary>
        /// Runs only after the service provider is built; the scope lets a scoped context be
        /// resolved and disposes it once the script has run.
        /// </summary>
        public void ConfigureAfterInstall(IServiceProvider provider)
        {
            using var scope = provider.CreateScope();
            // Runs schema.sql, which creates only the tables that are missing.
            new DatabaseMigrationService(scope.ServiceProvider).MigrateDatabase();
        }
    }
}
