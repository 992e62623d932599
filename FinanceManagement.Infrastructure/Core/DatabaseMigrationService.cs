/*
 * Brings the database to schema.sql: creates the tables that are missing and leaves the others.
 */
using FinanceManagement.Operations.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace FinanceManagement.Infrastructure.Core
{
    public class DatabaseMigrationService(IServiceProvider serviceProvider)
    {
        public void MigrateDatabase()
        {
            var context = serviceProvider.GetRequiredService<FinanceManagementContext>();
            context.Database.ExecuteSqlRaw(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
        }
    }
}
