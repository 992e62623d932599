namespace FinanceManagement.Core.Exceptions
{
    /// <summary>
    /// Severity levels, with values rising from None (0) to Fatal (5).
    /// </summary>
    public enum ExceptionLogSeverity
    {
        None,
        Debug,
        Info,
        Warning,
        Error,
        Fatal
    }
}
