/*
 * Base for responses in this namespace: the HTTP status plus a list of error code and message
 * pairs.
 */
using System.Collections.Generic;
using System.Net;

namespace PagamentoEntities.Entities.BrasPag.CyberSource
{
    public class BaseResponseV3
    {
        public HttpStatusCode HttpStatus { get; set; }

        public List<ErrorV3> ErrorDataCollection { get; set; }
    }

    public class ErrorV3
    {
        public int Code { get; set; }

        public string Message { get; set; }
    }
}
