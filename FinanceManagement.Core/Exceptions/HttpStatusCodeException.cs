/*
 * Exception that adds an HTTP status code to the base message and cause.
 */
using System.Net;

namespace FinanceManagement.Core.Exceptions;

public partial class HttpStatusCodeException(HttpStatusCode status, string? message = null, Exception? innerException = null) : BaseException(message, innerException)
{
    public HttpStatusCode Status { get; } = status;
}
