/*
 * Log severity levels ordered from None up to Fatal.
 */
namespace FinanceManagement.Core.Exceptions;

public enum ExceptionLogSeverity
{
    None,
    Debug,
    Info,
    Warning,
    Error,
    Fatal
}
