/*
 * Times resolving and running the dashboard data request handler, after the services are built and
 * the database migrated once in global setup.
 */
using System;
using System.Threading.Tasks;
using BenchmarkDotNet.Attributes;
using Microsoft.Extensions.DependencyInjection;
using FinanceManagement.Infrastructure.Core;
using FinanceManagement.Infrastructure.Handlers.Dashboards;
using FinanceManagement.Infrastructure.Queries.Dashboards;

namespace FinanceManagement.Infrastructure.Benchmarks;

[SimpleJob]
public class DashboardBenchmark : BaseBenchmark {
	[GlobalSetup]
	public void Setup() {
		this.SetupServices();
	}

	[Benchmark]
	public async Task GetTopEntitiesBenchmark() {
		// A fresh scope per invocation puts scope creation, handler resolution and the console
		// write inside the measured time.
		using var scope = this.Services.CreateScope();
		var requestHandler = scope.ServiceProvider.GetRequiredService<IRequestHandler<DashboardDataGetQuery, Infrastructure.Dto.Dashboards.DashboardDataDto>>();
		var result = await requestHandler.Handle(new DashboardDataGetQuery(), null);
		Console.WriteLine(result);
	}
}
