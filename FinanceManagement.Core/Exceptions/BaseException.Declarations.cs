/*
 * Exception types that carry a log severity, a message for users, and an HTTP status.
 */
using System;
using System.Net;

namespace FinanceManagement.Core.Exceptions
{
    public partial class BaseException : Exception
    {
    }

    public partial class HttpStatusCodeException : BaseException
    {
    }
}
