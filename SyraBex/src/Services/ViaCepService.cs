/*
 * Shape of a ViaCEP address lookup: the lowercase properties mirror the service's JSON fields, and
 * the static members build the request as base address plus the cep path.
 */
namespace SyraBex.Services
{
    /// <summary>
    /// Retorna os itens do webservice ViaCEP - http://viacep.com.br/
    /// </summary>
    public class ViaCepService
    {
        public string logradouro { get; set; }

        public string bairro { get; set; }

        public string localidade { get; set; }

        public string uf { get; set; }

        public static string wsaddress_base { get { return "https://viacep.com.br/ws/"; } }

        /// <summary>
        /// The cep is appended exactly as given, so any cleanup of its format is up to the caller.
        /// </summary>
        public static string wsaddress_method(string cep)
        {
            return cep + "/json/unicode";
        }
    }
}
