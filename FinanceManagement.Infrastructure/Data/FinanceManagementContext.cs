/*
 * The database of FinanceManagement on PostgreSQL; the tables are those of schema.sql. The context
 * is made from DbContext options, or from a configuration holding the connection string.
 */
using FinanceManagement.Core.Enitites;
using FinanceManagement.Infrastructure.Models.Generated;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;

namespace FinanceManagement.Operations.Data
{
    public class FinanceManagementContext : DbContext
    {
        public const string ConnectionStringName = "FinanceManagementDbContext";

        public FinanceManagementContext(IConfiguration configuration)
            : this(new DbContextOptionsBuilder<FinanceManagementContext>().UseNpgsql(configuration.GetConnectionString(ConnectionStringName)).Options)
        {
        }

        public FinanceManagementContext(DbContextOptions<FinanceManagementContext> options) : base(options)
        {
        }

        public DbSet<User> Users { get; set; }
        public DbSet<Message> Messages { get; set; }
        public DbSet<Notification> Notifications { get; set; }
        public DbSet<Currency> Currencies { get; set; }
        public DbSet<Debt> Debts { get; set; }
        public DbSet<Subscription> Subscriptions { get; set; }
        public DbSet<Payment> Payments { get; set; }

        protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
        {
            // The schema keeps local times in timestamp columns without a time zone.
            configurationBuilder.Properties<DateTime>().HaveColumnType("timestamp without time zone");
        }
    }
}
