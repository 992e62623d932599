using Microsoft.Extensions.Configuration;
using Serilog;

namespace Bravario.N2.Core.Logging.Builder
{
    /// <summary>
    /// This interface defines operations for serilog logging configuration.
    /// </summary>
    public interface ISerilogConfigurationBuilder
    {
        /// <summary>
        /// Configures the serilog logging based on the settings in the configuration.
        /// </summary>
        /// <param name="configuration">The <see cref="IConfiguration"/> object from which the configurations are read.</param>
        void Configure(IConfiguration configuration, LoggerConfiguration loggerConfiguration, string environmentName);
    }
}
