/*
 * Extension methods that each read one sink's section under LoggingSettings and add that sink only
 * when its Enabled value converts to true. The sink is wrapped in an async writer and limited to
 * the section's MinLogLevel. A disabled sink returns the configuration untouched, so every method
 * can be chained. ApplicationEnrich adds the shared enrichers, which apply to all sinks wherever
 * they sit in the chain.
 */
using Serilog;
using Bravario.N2.Core.Utility.Extensions;
using FinanceManagement.Core.Logging.Common;
using Microsoft.Extensions.Configuration;
using System;
using FinanceManagement.Core.Logging.Enrichers;
using Serilog.Sinks.SystemConsole.Themes;

namespace FinanceManagement.Core.Logging.Extensions
{
    public static class LoggerConfigurationExtensions
    {
        public static LoggerConfiguration Console(this LoggerConfiguration loggerConfiguration, IConfiguration configuration)
        {
            // The colon is the configuration path separator, so this reads LoggingSettings >
            // Console > Enabled from nested settings such as JSON sections.
            bool enabled = configuration[$"{LoggingConstants.KeyLoggingSettings}:{LoggingConstants.KeyConsole}:Enabled"].ConvertTo<bool>();
            bool enableAnsiSupport = configuration[$"{LoggingConstants.KeyLoggingSettings}:{LoggingConstants.KeyConsole}:EnableAnsiSupport"].ConvertTo<bool>();
            
            if (enabled)
            {
                string minLogLevel = configuration[$"{LoggingConstants.KeyLoggingSettings}:{LoggingConstants.KeyConsole}:{LoggingConstants.KeyMinLogLevel}"];
                // The flag only chooses the theme: the colored system console theme when set,
                // otherwise plain uncolored output.
                if (enableAnsiSupport)
                {   
                    // Async queues events and writes them on a background worker, so the logging
                    // call does not wait on console output.
                    return loggerConfiguration.WriteTo.Async(x => x.Console(
                            restrictedToMinimumLevel: minLogLevel.ParseLoggingLevel(),
                            theme: SystemConsoleTheme.Colored));
                }
                else
                {   
                    return loggerConfiguration.WriteTo.Async(x => x.Console(
                            restrictedToMinimumLevel: minLogLevel.ParseLoggingLevel(),
                            theme: ConsoleTheme.None));
                }
            }
            return loggerConfiguration;
        }


        public static LoggerConfiguration Debug(this LoggerConfiguration loggerConfiguration, IConfiguration configuration)
        {
            bool enabled = configuration[$"{LoggingConstants.KeyLoggingSettings}:{LoggingConstants.KeyDebug}:Enabled"].ConvertTo<bool>();
            if (enabled)
            {
                string minLogLevel = configuration[$"{LoggingConstants.KeyLoggingSettings}:{LoggingConstants.KeyDebug}:{LoggingConstants.KeyMinLogLevel}"];
                // The Debug sink writes to the System.Diagnostics.Debug output, which only shows
                // when a debugger or trace listener is attached.
                return loggerConfiguration.WriteTo.Async(x => x.Debug(restrictedToMinimumLevel: minLogLevel.ParseLoggingLevel()));
            }
            return loggerConfiguration;
        }

        public static LoggerConfiguration FileAsync(this LoggerConfiguration loggerConfiguration, IConfiguration configuration)
        {
            bool enabled = configuration[$"{LoggingConstants.KeyLoggingSettings}:{LoggingConstants.KeyFile}:Enabled"].ConvertTo<bool>();
            if (enabled)
            {
                string filePath = $"{configuration[$"{LoggingConstants.KeyLoggingSettings}:{LoggingConstants.KeyFile}:{LoggingConstants.KeyFilePath}"]}";
                string minLogLevel = configuration[$"{LoggingConstants.KeyLoggingSettings}:{LoggingConstants.KeyFile}:{LoggingConstants.KeyMinLogLevel}"];
                // No rolling interval is given, so the File sink keeps writing to the single file
                // at the configured path.
                return loggerConfiguration.WriteTo.Async(x => x.File(filePath, restrictedToMinimumLevel: minLogLevel.ParseLoggingLevel()));
            }
            return loggerConfiguration;
        }


        public static LoggerConfiguration Seq(this LoggerConfiguration loggerConfiguration, IConfiguration configuration)
        {
            bool enabled = configuration[$"{LoggingConstants.KeyLoggingSettings}:{LoggingConstants.KeySeq}:Enabled"].ConvertTo<bool>();
            // The Seq address comes from IS_DOCKER as in LoggerFactory, not from configuration;
            // only the minimum level is read from the Seq section.
            if (enabled)
            {
                string seqHost = "";
                if(Environment.GetEnvironmentVariable("IS_DOCKER")=="TRUE")
                {
                    seqHost = "host.docker.internal";
                }else
                {
                    seqHost = "localhost";
                }

                string minLogLevel = configuration[$"{LoggingConstants.KeyLoggingSettings}:{LoggingConstants.KeySeq}:{LoggingConstants.KeyMinLogLevel}"];
                // bufferBaseFilename makes the Seq sink write events to local buffer files with
                // this base name before sending them to the server.
                return loggerConfiguration.WriteTo.Async(x => x.Seq($"http://{seqHost}:5341", restrictedToMinimumLevel: minLogLevel.ParseLoggingLevel(), bufferBaseFilename: "._3seq"));
            }
            return loggerConfiguration;
        }

        /// <summary>
        /// FromLogContext adds properties pushed through LogContext; calling this also sets the
        /// static environment name shared by all EnvironmentEnricher instances.
        /// </summary>
        public static LoggerConfiguration ApplicationEnrich(this LoggerConfiguration loggerConfiguration, string environmentName)
        {
            return loggerConfiguration.Enrich.FromLogContext()
                .Enrich.WithAssemblyInfo()
                .Enrich.WithUserInfo()
                .Enrich.WithEnvironmentInfo(environmentName);
        }
    }
}
