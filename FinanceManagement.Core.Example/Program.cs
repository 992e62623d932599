/*
 * Example of the Core library: a logger configured from appsettings.json with the Console, File
 * and Seq sinks, the LoggerFactory loggers, one job under a Hangfire server on in-memory storage
 * with HangfireQueueAttribute, SimplePriorityQueue and MyCache.
 */
using Bravario.N2.Core.Logging.Builder;
using FinanceManagement.Core.Attributes;
using FinanceManagement.Core.Caching;
using FinanceManagement.Core.Collections;
using FinanceManagement.Core.Common.Constants;
using FinanceManagement.Core.Logging.Factory;
using Hangfire;
using Hangfire.Storage.Monitoring;
using Microsoft.Extensions.Configuration;
using Serilog;

// The settings file is read from the application's base directory, so it has to sit beside the
// executable.
var configuration = new ConfigurationBuilder().SetBasePath(AppContext.BaseDirectory).AddJsonFile("appsettings.json").Build();
var loggerConfiguration = new LoggerConfiguration();
new SerilogConfigurationBuilder().Configure(configuration, loggerConfiguration, "example");
// Setting the global Log.Logger sends every later Log call, including those inside ExampleJobs, to
// the sinks configured above.
Log.Logger = loggerConfiguration.CreateLogger();
Log.Information("Example started");
Log.Warning("A warning from the example");

var loggerFactory = new LoggerFactory();
var seqLogger = loggerFactory.SeqLogger();
seqLogger.Information("From the Seq logger of LoggerFactory");
((IDisposable)seqLogger).Dispose();
using (var consoleLogger = loggerFactory.BuildConsoleLogger("example")) consoleLogger.Information("From the console logger of LoggerFactory");
using (var debugLogger = loggerFactory.BuildDebugLogger("example")) debugLogger.Information("From the debug logger of LoggerFactory");

GlobalConfiguration.Configuration.UseInMemoryStorage();
// Added as a global filter, so every job enqueued below passes through it.
GlobalJobFilters.Filters.Add(new HangfireQueueAttribute());
// The server takes jobs only from the HangfireConstants.Worker queue, so a job runs here only if
// the filter moves it onto that queue.
using (new BackgroundJobServer(new BackgroundJobServerOptions { Queues = new[] { HangfireConstants.Worker } }))
{
    var withArgument = BackgroundJob.Enqueue(() => ExampleJobs.Run("payment 1"));
    // Ping takes no argument, which the filter is expected to refuse once processing starts; the
    // state and ExceptionMessage it ends with are logged below.
    var withoutArgument = BackgroundJob.Enqueue(() => ExampleJobs.Ping());
    var withArgumentDetails = WaitForEnd(withArgument);
    // Job history is listed newest first, so History[0] is the final state and Last picks the
    // earliest Enqueued entry with its queue.
    Log.Information("Job {Id} landed on queue {Queue} and ended {State}", withArgument,
        withArgumentDetails.History.Last(h => h.StateName == "Enqueued").Data["Queue"], withArgumentDetails.History[0].StateName);
    var refused = WaitForEnd(withoutArgument).History[0];
    Log.Warning("Job {Id} ended {State}: {Reason}", withoutArgument, refused.StateName, refused.Data["ExceptionMessage"]);
}

// The items are added out of key order, and the queue hands back key 1 before key 2.
var queue = new SimplePriorityQueue<int, string>();
queue.TryAdd(new(2, "second"));
queue.TryAdd(new(1, "first"));
while (queue.TryTake(out var item)) Log.Information("Priority queue gave {Key}: {Value}", item.Key, item.Value);

var cache = new MyCache<string>();
cache.Set("currency", "EUR");
Log.Information("MyCache holds {Value} under currency", cache.Get("currency"));
// CloseAndFlush writes out any buffered events before the process exits.
Log.CloseAndFlush();

// Polls up to 1200 times, 100 ms apart (about two minutes), until the newest state is Succeeded or
// Failed; after that it returns the details as they stand, which may still be unfinished.
static JobDetailsDto WaitForEnd(string id)
{
    var monitoring = JobStorage.Current.GetMonitoringApi();
    // The sleep is in the iterator part, so it runs after each check and the first check is
    // immediate.
    for (var i = 0; i < 1200; i++, Thread.Sleep(100))
    {
        var details = monitoring.JobDetails(id);
        if (details.History[0].StateName is "Succeeded" or "Failed") return details;
    }
    return monitoring.JobDetails(id);
}

/// <summary>
/// The job methods are static, so the server can invoke them without creating an instance.
/// </summary>
public static class ExampleJobs
{
    public static void Run(string text) => Log.Information("Job ran for {Text}", text);

    public static void Ping() => Log.Information("Ping ran");
}
