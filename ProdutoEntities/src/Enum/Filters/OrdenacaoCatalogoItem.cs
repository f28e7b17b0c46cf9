/*
 * Five sort orders numbered 0 to 4 by position; each Description attribute holds its display
 * label.
 */
using System.ComponentModel;

namespace ProdutoEntities.Enum.Filters
{
    public enum OrdenacaoCatalogoItem
    {
        [Description("Relevância")]
        Relevancia,
        [Description("Menor Preço")]
        MenorPreco,
        [Description("Maior Preço")]
        MaiorPreco,
        [Description("A-Z")]
        Ascendente,
        [Description("Z-A")]
        Decrescente
    }
}
