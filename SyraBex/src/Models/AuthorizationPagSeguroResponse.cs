/*
 * Plain data holder for an authorization result: a code, a timestamp and a URL.
 */
using System;

namespace SyraBex.Models
{
    public class AuthorizationPagSeguroResponse
    {
        public string Code { get; set; }

        public DateTime Date { get; set; }

        public string UrlAuthorization { get; set; }
    }
}
