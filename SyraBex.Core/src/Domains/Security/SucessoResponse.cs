/*
 * Simple response body with a success flag, a status code and a message.
 */
namespace SyraBex.Core.Domains.Security
{
    public class SucessoResponse
    {
        public bool Sucesso { get; set; }

        public int StatusCode { get; set; }

        public string Mensagem { get; set; }
    }
}
