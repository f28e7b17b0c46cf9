/*
 * Pairs a TipoDashboard tag with a value of any type, notifying only when either one changes.
 */
using SyraBex.Core.Domain;

namespace PedidoEntities
{
    public class DashboardItem : BaseDomain
    {
        private TipoDashboard _tipo;
        public TipoDashboard Tipo
        {
            get { return _tipo; }
            set
            {
                if (_tipo == value)
                    return;

                _tipo = value;
                OnPropertyChanged("Tipo");
            }
        }

        private object _valor;
        public object Valor
        {
            get { return _valor; }
            set
            {
                // The static Equals defers to the value's own Equals, so boxed 5 replacing boxed 5
                // is ignored, while int 5 replacing long 5 notifies because the types differ.
                if (Equals(_valor, value))
                    return;

                _valor = value;
                OnPropertyChanged("Valor");
            }
        }
    }
}
