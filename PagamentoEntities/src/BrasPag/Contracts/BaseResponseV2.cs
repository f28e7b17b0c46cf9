/*
 * Response base holding an HTTP status and an error list, null until set.
 */
using System.Collections.Generic;
using System.Net;

namespace PagamentoEntities.Entities.BrasPag.Contracts
{
    public class BaseResponseV2
    {
        public HttpStatusCode HttpStatus { get; set; }
        public List<ErrorV2> ErrorDataCollection { get; set; }
    }
}
