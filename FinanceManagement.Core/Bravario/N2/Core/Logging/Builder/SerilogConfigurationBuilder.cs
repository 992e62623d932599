using System;
using Serilog;
using FinanceManagement.Core.Logging.Extensions;
using FinanceManagement.Core.Logging.Common;
using Microsoft.Extensions.Configuration;
using FinanceManagement.Core.Logging.Enrichers;

namespace Bravario.N2.Core.Logging.Builder
{
    /// <summary>
    /// This class represents the builder to configure the serilog logging.
    /// </summary>
    /// <seealso cref="Bravario.N2.Core.Logging.Builder.ISerilogConfigurationBuilder" />
    public class SerilogConfigurationBuilder : ISerilogConfigurationBuilder
    {
        /// <summary>
        /// Configures the serilog logging based on the settings in the configuration.
        /// </summary>
        /// <param name="configuration">The <see cref="IConfiguration"/> object from which the configurations are read.</param>
        public void Configure(IConfiguration configuration, LoggerConfiguration loggerConfiguration, string environmentName)
        {
            //Reads from appsettings.json the 'LoggingSettings' node and sinks them to the respective target.
            loggerConfiguration
                .Console(configuration)
                .Debug(configuration)
                .FileAsync(configuration)
                .Seq(configuration)
                .ApplicationEnrich(environmentName);
        }
    }
}
