/*
 * Builds each request from the base URL plus a method name, the shared headers and a timeout, and
 * sends it through one private SendAsync that turns status, body and exceptions into a result. The
 * public methods differ only in HTTP verb and in whether a 2xx body is deserialized. The untyped
 * Post returns the whole result, while the untyped Put and Delete reduce it to a bool.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Flurl;
using Flurl.Http;
using Newtonsoft.Json;
using Polly;

namespace SyraBex.ApiAccess
{
    /// <summary>
    /// HTTP wrapper under ApiServiceModel: every call is caught and answered with a ServiceResult
    /// (StatusMessage holds the raw reply body; a timeout is 408, no connection is 504).
    /// </summary>
    public class FlurlCalls
    {
        private readonly string _baseUrl;
        /// <summary>
        /// Used whenever a call passes secondsTimeout of 0 or less; the constructor default is 30
        /// seconds.
        /// </summary>
        private readonly int _timeoutSeconds;
        /// <summary>
        /// Sent with every later request on this instance until ClearHeaderList; AddHeader replaces
        /// the value under an existing name instead of adding a second one.
        /// </summary>
        private readonly Dictionary<string, string> _headers = new Dictionary<string, string>();

        public FlurlCalls(string baseUrl, int timeoutSeconds = 30)
        {
            _baseUrl = baseUrl;
            _timeoutSeconds = timeoutSeconds;
        }

        public void ClearHeaderList()
        {
            _headers.Clear();
        }

        public void AddHeader(string name, string value)
        {
            _headers[name] = value;
        }

        public Task<ServiceResult<T>> GetAsync<T>(string methodName, int retryCount = 3, int secondsTimeout = 0, [CallerMemberName] string callerMemberName = null)
        {
            return SendAsync<T>(HttpMethod.Get, methodName, null, retryCount, secondsTimeout);
        }

        public Task<ServiceResult<T>> PostAsync<T>(string methodName, object bodyObject = null, int retryCount = 3, int secondsTimeout = 0, [CallerMemberName] string callerMemberName = null)
        {
            return SendAsync<T>(HttpMethod.Post, methodName, bodyObject, retryCount, secondsTimeout);
        }

        public async Task<ServiceStatus> PostAsync(string methodName, object bodyObject, int retryCount = 3, int secondsTimeout = 0, [CallerMemberName] string callerMemberName = null)
        {
            // lerResultado false makes any 2xx a success without parsing the body, so a 204 with
            // no body still succeeds here.
            return await SendAsync<object>(HttpMethod.Post, methodName, bodyObject, retryCount, secondsTimeout, false);
        }

        public Task<ServiceResult<T>> PutAsync<T>(string methodName, object bodyObject, int retryCount = 3, int secondsTimeout = 0, [CallerMemberName] string callerMemberName = null)
        {
            return SendAsync<T>(HttpMethod.Put, methodName, bodyObject, retryCount, secondsTimeout);
        }

        public async Task<bool> PutAsync(string methodName, object bodyObject, int retryCount = 3, int secondsTimeout = 0, [CallerMemberName] string callerMemberName = null)
        {
            // Only Success survives, so the caller loses the status code and body of a failure.
            return (await SendAsync<object>(HttpMethod.Put, methodName, bodyObject, retryCount, secondsTimeout, false)).Success;
        }

        public Task<ServiceResult<T>> DeleteAsync<T>(string methodName, object bodyObject, int retryCount = 3, int secondsTimeout = 0, [CallerMemberName] string callerMemberName = null)
        {
            return SendAsync<T>(HttpMethod.Delete, methodName, bodyObject, retryCount, secondsTimeout);
        }

        public async Task<bool> DeleteAsync(string methodName, object bodyObject, int retryCount = 3, int secondsTimeout = 0, [CallerMemberName] string callerMemberName = null)
        {
            return (await SendAsync<object>(HttpMethod.Delete, methodName, bodyObject, retryCount, secondsTimeout, false)).Success;
        }

        /// <summary>
        /// Calls without a reply (connection refused, DNS) are retried retryCount times; a
        /// timeout is not retried. With lerResultado the reply must be a JSON body of T.
        /// </summary>
        private async Task<ServiceResult<T>> SendAsync<T>(HttpMethod metodo, string methodName, object bodyObject, int retryCount, int secondsTimeout, bool lerResultado = true)
        {
            try
            {
                // AllowAnyHttpStatus keeps Flurl from throwing on 4xx and 5xx replies, so they
                // reach the status check below instead of the retry policy or the catch blocks.
                var request = new FlurlRequest(Url.Combine(_baseUrl, methodName))
                    .WithTimeout(secondsTimeout > 0 ? secondsTimeout : _timeoutSeconds)
                    .WithHeaders(_headers)
                    .AllowAnyHttpStatus();

                // Waits grow by one second per retry: retryCount 3 allows four sends with pauses
                // of 1, 2 and 3 seconds, and a negative count becomes 0. The lambda builds a new
                // StringContent for each attempt, so a retry never resends content from an earlier
                // one.
                var resposta = await Policy
                    .Handle<FlurlHttpException>(ex => ex.Call?.Response == null && !(ex is FlurlHttpTimeoutException))
                    .WaitAndRetryAsync(Math.Max(retryCount, 0), tentativa => TimeSpan.FromSeconds(tentativa))
                    .ExecuteAsync(() => request.SendAsync(metodo, bodyObject == null ? null : new StringContent(JsonConvert.SerializeObject(bodyObject), Encoding.UTF8, "application/json")));

                var corpo = await resposta.GetStringAsync();
                var status = (HttpStatusCode)resposta.StatusCode;

                if (resposta.StatusCode < 200 || resposta.StatusCode > 299)
                {
                    // Any non-2xx reply is a failure carrying the body as it came; the last
                    // argument is true only for 401.
                    return new ServiceResult<T>(default, false, status, corpo, status == HttpStatusCode.Unauthorized);
                }

                if (!lerResultado)
                {
                    return new ServiceResult<T>(default, true, status, corpo);
                }

                // A 2xx reply with nothing to read, e.g. 204 No Content, makes the typed call fail
                // while keeping the status.
                if (string.IsNullOrWhiteSpace(corpo))
                {
                    return new ServiceResult<T>(default, false, status, corpo);
                }

                return new ServiceResult<T>(Desserializar<T>(corpo), true, status, corpo);
            }
            catch (FlurlHttpTimeoutException ex)
            {
                // This catch must come before FlurlHttpException's, since the timeout exception
                // derives from it and would otherwise be reported as 504.
                return new ServiceResult<T>(default, false, HttpStatusCode.RequestTimeout, ex.Message);
            }
            catch (FlurlHttpException ex)
            {
                // Reached when every retry ended without a reply.
                return new ServiceResult<T>(default, false, HttpStatusCode.GatewayTimeout, ex.Message);
            }
            catch (Exception ex)
            {
                // Everything else lands here, including a body that is not JSON of T, reported as
                // 400 with the exception's message.
                return new ServiceResult<T>(default, false, HttpStatusCode.BadRequest, ex.Message);
            }
        }

        /// <summary>
        /// A string result may come back as plain text instead of a JSON literal.
        /// </summary>
        private static T Desserializar<T>(string corpo)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(corpo);
            }
            catch (JsonException) when (typeof(T) == typeof(string))
            {
                // Only for T string: body hello is not JSON and comes back as is, while "hello" in
                // quotes was already read above as hello.
                return (T)(object)corpo;
            }
        }
    }
}
