/*
 * Partner types numbered 1 to 14. Some members carry a Description attribute with spaced or
 * accented display text, and the others have none.
 */
using System;
using System.ComponentModel;

namespace UsuarioEntities.Enum
{
    public enum EnumParceiroTipo
    {
        Franquia = 1,
        /// <summary>
        /// ToString() still yields DeliveryCenter; only reading this attribute gives the spaced
        /// text.
        /// </summary>
        [Description("Delivery Center")]
        DeliveryCenter = 2,
        Afiliados = 3,
        [Description("Norvivia Shopping")]
        NorviviaShopping = 4,
        Dratatix = 5,
        [Description("Venda Direta")]
        VendaDireta = 6,
        [Description("Loja Própria")]
        LojaPropria = 7,
        Shopping = 8,
        Legado = 9,
        [Description("Rede Lojas")]
        RedeLojas = 10,
        Taldemex = 11,
        Administrador = 12,
        Simples = 13,
        Vendedor = 14
    }
}
