/*
 * Outcome of a service call. ServiceStatus holds success, the HTTP status code, a message and a
 * token-expiry flag, and ServiceResult<T> adds a typed payload while passing the status arguments
 * straight to the base constructor.
 */
using System.Net;

namespace SyraBex.ApiAccess
{
    public class ServiceResult<T> : ServiceStatus
    {
        public T Result { get; }

        public ServiceResult(T result, bool success, HttpStatusCode statusCode, string statusMessage = "", bool theTokenIsExpired = false)
            : base(success, statusCode, statusMessage, theTokenIsExpired)
        {
            Result = result;
        }
    }

    public class ServiceStatus
    {
        public bool Success { get; }
        public string StatusMessage { get; }
        public HttpStatusCode StatusCode { get; }
        /// <summary>
        /// Unlike the other members, this flag can be changed after construction.
        /// </summary>
        public bool TheTokenIsExpired { get; set; }

        public ServiceStatus(bool success, HttpStatusCode statusCode, string statusMessage = "", bool theTokenIsExpired = false)
        {
            Success = success;
            StatusCode = statusCode;
            StatusMessage = statusMessage;
            TheTokenIsExpired = theTokenIsExpired;
        }
    }
}
