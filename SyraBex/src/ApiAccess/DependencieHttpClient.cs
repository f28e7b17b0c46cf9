using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Flurl.Http.Configuration;

namespace SyraBex.ApiAccess
{
    /// <summary>
    /// Flurl's client factory (set in ZapApp). When the environment variable SYRABEX_API_URL holds
    /// a base, every request goes to that base with the original host as the first path segment
    /// (https://usuario.commerce-api.example/api/v2/x -> {base}/usuario.commerce-api.example/api/v2/x);
    /// unset, requests go out unchanged.
    /// </summary>
    public class DependencieHttpClient : DefaultHttpClientFactory
    {
        public const string ApiUrlVariavel = "SYRABEX_API_URL";

        public override HttpMessageHandler CreateMessageHandler()
        {
            return new RedirecionadorHandler(base.CreateMessageHandler());
        }

        private class RedirecionadorHandler : DelegatingHandler
        {
            public RedirecionadorHandler(HttpMessageHandler inner) : base(inner) { }

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                var baseApi = Environment.GetEnvironmentVariable(ApiUrlVariavel)?.TrimEnd('/');
                var uri = request.RequestUri;

                if (!string.IsNullOrEmpty(baseApi) && uri != null && !uri.AbsoluteUri.StartsWith(baseApi + "/", StringComparison.OrdinalIgnoreCase))
                {
                    request.RequestUri = new Uri($"{baseApi}/{uri.Host}{uri.PathAndQuery}");
                }

                return base.SendAsync(request, cancellationToken);
            }
        }
    }
}
