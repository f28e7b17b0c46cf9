/*
 * Defines the status code and message returned by service calls, plus a generic subclass that also
 * carries a result. Combine folds several responses into one.
 */
using System.Linq;
using System.Web;

namespace SyraBex.Core.Domain
{
    public class ServiceResponse : BaseDomain
    {
        public ServiceResponseCode Code { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// An empty call returns Ok. A null element makes the Where lambda throw
        /// NullReferenceException.
        /// </summary>
        public static ServiceResponse Combine(params ServiceResponse[] responses)
        {
            // Only Error counts as a failure, so Warning, DataNotFound and Custom responses
            // combine to Ok.
            var notOks = responses.Where(it => it.Code == ServiceResponseCode.Error);
            if (notOks.Any())
            {
                var messages = notOks.Select(it => it.Message);
                // Error messages are joined with a space: "A" and "B" give "A B".
                var message = string.Join(" ", messages);
                return new ServiceResponse()
                {
                    Code = ServiceResponseCode.Error,
                    Message = message
                };
            }
            else
                return new ServiceResponse()
                {
                    Code = ServiceResponseCode.Ok
                };
        }
    }

    public class ServiceResponseResult<T> : ServiceResponse
    {
        public T Result { get; set; }
    }

    public enum ServiceResponseCode
    {
        /// <summary>
        /// A response whose Code is never set reports None.
        /// </summary>
        None = 0,
        Custom = 1000,
        Ok = 1001,
        Error = 1002,
        Warning = 1003,
        DataNotFound = 1004
    }
}
