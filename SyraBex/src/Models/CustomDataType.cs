/*
 * Tags which kind of custom data is carried; None is zero.
 */
namespace SyraBex.Models
{
    public enum CustomDataType
    {
        None,
        Pedido,
        GestaoWebData
    }
}
