/*
 * Builds standalone Serilog loggers that read no configuration: a Seq logger whose host is chosen
 * from the IS_DOCKER environment variable, and console and debug loggers that get the same
 * enrichers as the configuration-driven pipeline through ApplicationEnrich. Each call creates a
 * new logger.
 */
using Serilog.Core;
using Serilog;
using System;
using FinanceManagement.Core.Logging.Extensions;
using Microsoft.Extensions.Configuration;

namespace FinanceManagement.Core.Logging.Factory
{
    /// <summary>
    /// This class represents a factory to create different loggers.
    /// </summary>
    /// <seealso cref="FinanceManagement.Core.Logging.Factory.ILoggerFactory" />
    public class LoggerFactory : ILoggerFactory
    {
        public ILogger SeqLogger()
        {   
            string seqHost = "";
            // Only the exact, case-sensitive value TRUE selects the Docker host; an unset variable
            // or any other value falls back to localhost.
            if(Environment.GetEnvironmentVariable("IS_DOCKER")=="TRUE")
            {
                seqHost = "host.docker.internal";
            }else
            {
                seqHost = "localhost";
            }

            return new LoggerConfiguration().WriteTo
                .Async(x => x.Seq($"http://{seqHost}:5341", bufferBaseFilename: "._3seq")).CreateLogger();
        }
        /// <summary>
        /// Builds Serilog.Console sink.
        /// </summary>
        /// <param name="environmentName">Name of the environment.</param>
        /// <returns>Serilog.Core.Logger.</returns>
        public Logger BuildConsoleLogger(string environmentName)
        {
            // ApplicationEnrich also overwrites the static EnvironmentEnricher.EnvironmentName, so
            // the latest name passed in is what every logger using that enricher reports.
            return new LoggerConfiguration()
                            .ApplicationEnrich(environmentName)
                            .WriteTo.Console()
                            .CreateLogger();
        }

        /// <summary>
        /// Builds Serilog Logger that logs to Debug sink.
        /// </summary>
        /// <param name="environmentName">Name of the environment.</param>
        /// <returns>Serilog.Core.Logger.</returns>
        public Logger BuildDebugLogger(string environmentName)
        {
            return new LoggerConfiguration()
                            .ApplicationEnrich(environmentName)
                            .WriteTo.Debug()
                            .CreateLogger();
        }        
    }
}
