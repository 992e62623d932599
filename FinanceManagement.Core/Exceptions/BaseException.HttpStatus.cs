/*
 * Exceptions that carry a log severity and an optional message for users, plus a subclass that
 * also holds an HTTP status.
 */
using System.Net;

namespace FinanceManagement.Core.Exceptions;

public partial class BaseException : Exception
{
}

/// <summary>
/// Exceptions that map to HTTP status codes
/// </summary>
public partial class HttpStatusCodeException : BaseException
{
}
