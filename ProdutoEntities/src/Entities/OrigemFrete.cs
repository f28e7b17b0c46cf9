using SyraBex.Core.Domain;

namespace ProdutoEntities.Entities
{
    /// <summary>
    /// Where a seller's freight price comes from: set by the store itself or by an integration.
    /// </summary>
    public class OrigemFrete : BaseDomain
    {
        public FreteOrigem Tipo { get; set; }
    }
}
