/*
 * Exception types that carry a log severity, a message for users, and an HTTP status.
 */
using System;
using System.Net;

namespace FinanceManagement.Core.Exceptions
{
    public class BaseException : Exception
    {
        public ExceptionLogSeverity Severity { get; }
        /// <summary>
        /// The only settable member here, unlike Severity and Status.
        /// </summary>
        public string UserFriendlyMessage { get; set; }
    }

    public class HttpStatusCodeException : BaseException
    {
        public HttpStatusCode Status { get; }
    }
}
