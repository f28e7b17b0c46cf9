/*
 * Defines immutable pairs of a human-readable label and a bracketed placeholder token, with seven
 * predefined static instances covering store name, product name, price and link, order link, and
 * catalog name and link.
 */
namespace SyraBex.Models
{
    public class TagTextoCompartilhamento
    {
        public string DisplayName { get; }
        public string Value { get; }

        public TagTextoCompartilhamento(string displayName, string value)
        {
            DisplayName = displayName;
            Value = value;
        }

        public static readonly TagTextoCompartilhamento TAG_NOME_FANTASIA = new TagTextoCompartilhamento("Nome Fantasia da Loja", "[NOME_FANTASIA_LOJA]");
        public static readonly TagTextoCompartilhamento TAG_PRODUTO_NOME = new TagTextoCompartilhamento("Nome do Produto", "[NOME_DO_PRODUTO]");
        public static readonly TagTextoCompartilhamento TAG_PRODUTO_PRECO = new TagTextoCompartilhamento("Preço do Produto", "[PRECO_DO_PRODUTO]");
        public static readonly TagTextoCompartilhamento TAG_PRODUTO_LINK = new TagTextoCompartilhamento("Link do Produto", "[LINK_DO_PRODUTO]");
        public static readonly TagTextoCompartilhamento TAG_PEDIDO_LINK = new TagTextoCompartilhamento("Link do Pedido", "[LINK_DO_PEDIDO]");
        public static readonly TagTextoCompartilhamento TAG_CATALOGO_NOME = new TagTextoCompartilhamento("Nome do Catálogo", "[NOME_DO_CATALOGO]");
        public static readonly TagTextoCompartilhamento TAG_CATALAGO_LINK = new TagTextoCompartilhamento("Link do Catálogo", "[LINK_DO_CATALOGO]");
    }
}
