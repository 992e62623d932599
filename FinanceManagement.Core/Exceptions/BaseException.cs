/*
 * Exception base that pairs the message and cause with a log severity and a separate message meant
 * for users.
 */
namespace FinanceManagement.Core.Exceptions;

public partial class BaseException(string? message = null, System.Exception? innerException = null) : Exception(message, innerException)
{
    public ExceptionLogSeverity Severity { get; }
    public string UserFriendlyMessage { get; set; }

    public BaseException SetUserFriendlyMessage(string visibleMessage)
    {
        // Returns the same instance so the call can be chained onto a new exception before
        // throwing it.
        UserFriendlyMessage = visibleMessage;
        return this;
    }
}
