using System;
using Serilog;
using Serilog.Core;

namespace FinanceManagement.Core.Logging.Factory
{
    /// <summary>
    /// Interface for LoggerFactory.
    /// </summary>
    public interface ILoggerFactory
    {
        /// <summary>
        /// Returns a <see cref="ILogger"/> instance for instantiated in-app.
        /// </summary>
        /// <returns><see cref="ILogger"/>.</returns>
        ILogger SeqLogger();

        /// <summary>
        /// Builds Serilog Console sink.
        /// </summary>
        /// <param name="environmentName">Name of the environment.</param>
        /// <returns>Serilog.Core.Logger.</returns>
        Logger BuildConsoleLogger(string environmentName);

        /// <summary>
        /// Builds Serilog Logger that logs to Debug sink.
        /// </summary>
        /// <param name="environmentName">Name of the environment.</param>
        /// <returns>Serilog.Core.Logger.</returns>
        Logger BuildDebugLogger(string environmentName);
    }
}
