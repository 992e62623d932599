/*
 * Stamps each log event with an EnvironmentName property read from a static field that
 * WithEnvironmentInfo sets, so all instances share one value.
 */
using Serilog.Core;
using Serilog.Events;

namespace FinanceManagement.Core.Logging.Enrichers
{
    /// <summary>
    /// This class represents the enricher that enriches <see cref="LogEvent"/> with Environment name.
    /// </summary>
    /// <seealso cref="Serilog.Core.ILogEventEnricher" />
    public class EnvironmentEnricher : ILogEventEnricher
    {
        /// <summary>
        /// The environment name
        /// </summary>
        public static string EnvironmentName;

        /// <summary>
        /// Enrich the log event.
        /// </summary>
        /// <param name="logEvent">The log event to enrich.</param>
        /// <param name="propertyFactory">Factory for creating new properties to add to the event.</param>
        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            // The field is read at enrich time rather than at construction, so a later assignment
            // changes the name on events logged afterwards; AddOrUpdateProperty overwrites any
            // EnvironmentName already on the event.
            logEvent.AddOrUpdateProperty(propertyFactory.CreateProperty("EnvironmentName", EnvironmentName));
        }
    }
}
