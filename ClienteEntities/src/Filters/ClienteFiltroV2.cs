using SyraBex.Core.Domain;

namespace ClienteEntities.Filters
{
    /// <summary>
    /// Search filter of the customer list; empty fields do not filter.
    /// </summary>
    public class ClienteFiltroV2 : BaseDomain
    {
        public string Nome { get; set; }
        public string Telefone { get; set; }
        public string CNPJCPF { get; set; }
        public string InscricaoEstadual { get; set; }
        public string Email { get; set; }
    }
}
