/*
 * Share-text kinds numbered from 0, so an unset value equals Produto.
 */
namespace UsuarioEntities.Enum
{
    public enum EnumTipoTextoCompartilhamento
    {
        Produto = 0,
        Pedido = 1,
        Catalogo = 2
    }
}
