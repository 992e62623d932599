/*
 * Log levels for exceptions, ordered by value from None (zero) up to Fatal.
 */
namespace FinanceManagement.Core.Exceptions;

public enum ExceptionLogSeverity
{
    /// <summary>
    /// Zero is the enum default, so an unassigned severity reads as None.
    /// </summary>
    None = 0,

    /// <summary>Debug</summary>
    Debug = 1,

    /// <summary>Information</summary>
    Info = 2,

    /// <summary>Warning</summary>
    Warning = 3,

    /// <summary>Error</summary>
    Error = 4,

    /// <summary>Fatal</summary>
    Fatal = 5
}
