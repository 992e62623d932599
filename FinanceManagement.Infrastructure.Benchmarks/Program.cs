/*
 * Runs the dashboard benchmark; BenchmarkDotNet's options, such as --job dry, may follow.
 */
using BenchmarkDotNet.Running;

namespace FinanceManagement.Infrastructure.Benchmarks;

public class Program
{
	public static void Main(string[] args) {
		BenchmarkRunner.Run<DashboardBenchmark>(args: args);
	}
}
