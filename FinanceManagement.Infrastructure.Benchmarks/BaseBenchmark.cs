/*
 * Loads appsettings.json, builds the service container from the same file, then migrates the
 * database in a throwaway scope. Derived benchmarks must call SetupServices before using Services
 * or Configuration, which stay null until then.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using FinanceManagement.Infrastructure.Core;

namespace FinanceManagement.Infrastructure.Benchmarks;
public class BaseBenchmark {
	protected ServiceProvider Services { get; private set; }
	protected IConfiguration Configuration { get; private set; }

	public void SetupServices() {
		this.Configuration = new ConfigurationBuilder()
			.AddJsonFile("appsettings.json", false, true)
			.Build();

		this.Services = new ServiceCollection()
			.AddInfrastructureLayer(builder => {
				builder.AddJsonFile("appsettings.json", false, true);
			})
			.BuildServiceProvider();

		using var scope = this.Services.CreateScope();
		new DatabaseMigrationService(scope.ServiceProvider).MigrateDatabase();
	}
}
