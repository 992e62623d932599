/*
 * Adds an AssemblyBuildIdentifier property to each log event, taken from the entry assembly's
 * AssemblyMetadata attribute whose key is BuildIdentifier.
 */
using System.Linq;
using System.Reflection;
using Serilog.Core;
using Serilog.Events;

namespace FinanceManagement.Core.Logging.Enrichers
{
    /// <summary>
    /// This class represents the enricher that enriches <see cref="LogEvent"/> with AssemblyInformation.
    /// </summary>
    /// <seealso cref="Serilog.Core.ILogEventEnricher" />
    public class AssemblyInfoEnricher : ILogEventEnricher
    {
        /// <summary>
        /// Enrich the log event.
        /// </summary>
        /// <param name="logEvent">The log event to enrich.</param>
        /// <param name="propertyFactory">Factory for creating new properties to add to the event.</param>
        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            // This reflection runs for every event; GetEntryAssembly is the process's starting
            // executable, not this library.
            var buildIdentifierAttributes = Assembly
                .GetEntryAssembly()
                .GetCustomAttributes(typeof(AssemblyMetadataAttribute), true)
                .Select(a => (AssemblyMetadataAttribute)a)
                .Where(a => a.Key == "BuildIdentifier")
                .ToList();

            // With several matching attributes the first wins; with none, identifier is null and
            // the property is still added with a null value.
            var identifier = buildIdentifierAttributes.Select(a => a.Value).FirstOrDefault();
            logEvent.AddOrUpdateProperty(propertyFactory.CreateProperty("AssemblyBuildIdentifier", identifier));
        }
    }
}
