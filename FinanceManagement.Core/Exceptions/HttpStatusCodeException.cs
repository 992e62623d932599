/*
 * Exception that adds an HTTP status code to the base message and cause.
 */
using System.Net;

namespace FinanceManagement.Core.Exceptions;

public partial class HttpStatusCodeException(HttpStatusCode status, string? m = null, Exception? e = null) : BaseException(m, e)
{
    public HttpStatusCode Status { get; } = status;
}
