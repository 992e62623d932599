/*
 * Registers the package's enrichers on a Serilog enrichment configuration, each returning the
 * parent LoggerConfiguration so calls chain.
 */
using Serilog;

using FinanceManagement.Core.Logging.Enrichers;
using Serilog.Configuration;

namespace FinanceManagement.Core.Logging.Extensions
{
    public static class LoggingExtensions
    {        
        public static LoggerConfiguration WithAssemblyInfo(this LoggerEnrichmentConfiguration enrich)
        {
            return enrich.With<AssemblyInfoEnricher>();
        }

        public static LoggerConfiguration WithUserInfo(this LoggerEnrichmentConfiguration enrich)
        {
            return enrich.With<UserInfoEnricher>();
        }

        public static LoggerConfiguration WithEnvironmentInfo(this LoggerEnrichmentConfiguration enrich, string environmentName)
        {
            // The name goes into a static field, so the most recent call decides the name every
            // configured logger reports.
            EnvironmentEnricher.EnvironmentName = environmentName;
            return enrich.With(new EnvironmentEnricher());
        }
    }
}
