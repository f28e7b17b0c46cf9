/*
 * Defines the TipoMP enum and holds one value of it, using the same skip-if-equal setter that
 * passes the property's name to OnPropertyChanged.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MercadoPago
{
    public class MercadoPagoTipo : BaseDomain
    {
        #region [ Campos ]
        private TipoMP _Tipo;
        #endregion
        #region [ Enums ]
        public enum TipoMP
        {
            /// <summary>
            /// An unset enum field holds 0, so a new instance reads Default until it is assigned.
            /// </summary>
            Default = 0,
            CheckoutTransparente = 1,
            Pro = 2,
            Pix = 3,
        }
        #endregion
        #region [ Propriedades ]
        public TipoMP _TipoMP
        {
            get { return _Tipo; }
            set
            {
                if (_Tipo == value)
                    return;
                _Tipo = value;
                // nameof yields "_TipoMP", the property's own name, not the field name _Tipo.
                OnPropertyChanged(nameof(_TipoMP));
            }
        }
        #endregion
    }
}
