/*
 * The jobs of the Core library: the Hangfire queue filter on both states, the order of the
 * priority queue, and the logging sinks switched by LoggingSettings.
 */
using Bravario.N2.Core.Logging.Builder;
using FinanceManagement.Core.Attributes;
using FinanceManagement.Core.Collections;
using FinanceManagement.Core.Exceptions;
using Hangfire;
using Hangfire.Common;
using Hangfire.InMemory;
using Hangfire.States;
using Microsoft.Extensions.Configuration;
using Serilog;
using System.Reflection;
using Xunit;

namespace FinanceManagement.Caching.Test
{
    /// <summary>
    /// Tests call the Hangfire filter directly with contexts built by Elect on in-memory storage,
    /// so no job server is needed.
    /// </summary>
    public class CoreTest
    {
        /// <summary>
        /// Covers both states the filter handles: an election into EnqueuedState is expected to
        /// have its queue switched to "worker", and an election into ProcessingState passes for a
        /// job with an argument but throws BaseException for a job with none.
        /// </summary>
        [Fact]
        public void HangfireQueueAttribute_EnqueuedToWorker_ProcessingWithoutArgumentsRefused()
        {
            var attribute = new HangfireQueueAttribute();

            // Console.WriteLine("job") takes one argument and Console.WriteLine() none; that
            // argument count is the only difference between the jobs in this test.
            var enqueued = Elect(new EnqueuedState("default"), Job.FromExpression(() => Console.WriteLine("job")));
            attribute.OnStateElection(enqueued);
            // The queue is read from the context's candidate state after the call, since that is
            // where the filter's choice shows.
            Assert.Equal("worker", ((EnqueuedState)enqueued.CandidateState).Queue);

            // There is no assertion here; the step passes only if no exception is thrown.
            attribute.OnStateElection(Elect(Processing(), Job.FromExpression(() => Console.WriteLine("job"))));
            Assert.Throws<BaseException>(() => attribute.OnStateElection(Elect(Processing(), Job.FromExpression(() => Console.WriteLine()))));
        }

        /// <summary>
        /// Two items share key 1, so the expected order a1, a2, b checks both that lower keys come
        /// first and that equal keys keep their insertion order.
        /// </summary>
        [Fact]
        public void SimplePriorityQueue_TakesLowestKeyFirstInArrivalOrder()
        {
            var queue = new SimplePriorityQueue<int, string>();
            queue.TryAdd(new(2, "b"));
            queue.TryAdd(new(1, "a1"));
            queue.TryAdd(new(1, "a2"));

            var taken = new List<string>();
            while (queue.TryTake(out var item)) taken.Add(item.Value);

            Assert.Equal(new[] { "a1", "a2", "b" }, taken);
            // TryTake removes each item it returns, so draining until it fails is expected to
            // leave the queue empty.
            Assert.Empty(queue);
        }

        [Fact]
        public void Configure_FileSink_FollowsEnabledAndMinLogLevel()
        {
            // GetTempFileName already creates the enabled file, while the disabled path is a new
            // name with no file, so File.Exists shows whether the disabled sink wrote anything.
            var enabledPath = Path.GetTempFileName();
            var disabledPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");

            WriteTwoLevels(enabledPath, "true");
            WriteTwoLevels(disabledPath, "false");

            var text = File.ReadAllText(enabledPath);
            // With MinLogLevel Warning, the warning event is expected in the file and the
            // information event is not.
            Assert.Contains("warning event", text);
            Assert.DoesNotContain("information event", text);
            Assert.False(File.Exists(disabledPath));
        }

        /// <summary>
        /// Builds a logger from the three LoggingSettings:File keys alone, then writes one event
        /// below Warning and one at Warning.
        /// </summary>
        private static void WriteTwoLevels(string path, string enabled)
        {
            var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
            {
                ["LoggingSettings:File:Enabled"] = enabled,
                ["LoggingSettings:File:FilePath"] = path,
                ["LoggingSettings:File:MinLogLevel"] = "Warning"
            }).Build();
            var loggerConfiguration = new LoggerConfiguration();
            new SerilogConfigurationBuilder().Configure(configuration, loggerConfiguration, "test");
            // The using declaration disposes the logger when the method returns, flushing and
            // closing the file sink before the caller reads the file.
            using var logger = loggerConfiguration.CreateLogger();
            logger.Information("information event");
            logger.Warning("warning event");
        }

        // Hangfire makes ProcessingState itself when a worker takes a job; its constructor is internal.
        private static ProcessingState Processing() => (ProcessingState)Activator.CreateInstance(typeof(ProcessingState),
            BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { "server", "worker-1" }, null)!;

        /// <summary>
        /// ApplyStateContext needs a storage, a connection and a write transaction; in-memory
        /// storage supplies all three without a database, and the job id is fixed at "1".
        /// </summary>
        private static ElectStateContext Elect(IState state, Job job)
        {
            var storage = new InMemoryStorage();
            var connection = storage.GetConnection();
            return new ElectStateContext(new ApplyStateContext(storage, connection, connection.CreateWriteTransaction(),
                new BackgroundJob("1", job, DateTime.UtcNow), state, null));
        }
    }
}
