/*
 * One link entry: HTTP method, relation name and target href.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts
{
    public class LinkV2
    {
        public string Method { get; set; }
        public string Rel { get; set; }
        public string Href { get; set; }
    }
}
