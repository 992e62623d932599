using Serilog.Core;
using Serilog.Events;

namespace FinanceManagement.Core.Logging.Enrichers
{
    /// <summary>
    /// This class represents the enricher that enriches <see cref="LogEvent" /> with UserInformation.
    /// </summary>
    /// <seealso cref="Serilog.Core.ILogEventEnricher" />
    public class UserInfoEnricher : ILogEventEnricher
    {
        /// <summary>
        /// Enrich the log event.
        /// </summary>
        /// <param name="logEvent">The log event to enrich.</param>
        /// <param name="propertyFactory">Factory for creating new properties to add to the event.</param>
        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
        }
    }
}
