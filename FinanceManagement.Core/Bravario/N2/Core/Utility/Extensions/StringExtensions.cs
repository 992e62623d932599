/*
 * Conversions of configuration strings: ConvertTo reads a missing value as the type's default,
 * and ParseLoggingLevel maps a MinLogLevel name to Serilog's level, the lowest when it is missing.
 */
using System.Globalization;
using Serilog.Events;

namespace Bravario.N2.Core.Utility.Extensions
{
    public static class StringExtensions
    {
        public static T ConvertTo<T>(this string value)
        {
            return string.IsNullOrEmpty(value) ? default : (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        public static LogEventLevel ParseLoggingLevel(this string value)
        {
            return Enum.TryParse(value, true, out LogEventLevel level) ? level : LogEventLevel.Verbose;
        }
    }
}
