/*
 * Exceptions that carry a log severity and an optional message for users, plus a subclass that
 * also holds an HTTP status.
 */
using System.Net;

namespace FinanceManagement.Core.Exceptions;

public class BaseException : Exception
{
    public ExceptionLogSeverity Severity { get; }

    public string? UserFriendlyMessage { get; set; }

    /// <summary>
    /// Returns the same instance, so the message can be attached inside a throw expression.
    /// </summary>
    public BaseException SetUserFriendlyMessage(string visibleMessage)
    {
        UserFriendlyMessage = visibleMessage;
        return this;
    }
}

/// <summary>
/// Exceptions that map to HTTP status codes
/// </summary>
public class HttpStatusCodeException : BaseException
{
    public HttpStatusCode Status { get; }
}
