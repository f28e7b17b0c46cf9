/*
 * Holds an enable flag and a decimal minimum order value, each raising OnPropertyChanged only when
 * the value actually changes.
 */
namespace PagamentoEntities.Entities.BrasPag
{
    /// <summary>
    /// Entitidate para realizar a validação de Bloqueio do BrasPag 
    /// anter de fazer o Commit
    /// </summary>
    public class ValidaValorMinimoPedido : SyraBex.Core.Domain.BaseDomain
    {
        private bool _habilita;
        private decimal _valorMinimo;

        public decimal ValorMinimo
        {
            get
            {
                return this._valorMinimo;

            }
            set
            {
                // Decimal equality ignores scale: changing 10.0m to 10m counts as equal and raises
                // no event.
                if (this._valorMinimo == value) return;
                this._valorMinimo = value;
                this.OnPropertyChanged("ValorMinimo");
            }
        }

        public bool Habilita
        {
            get
            {
                return this._habilita;

            }
            set
            {
                // Habilita defaults to false, so a new instance starts with the check switched off
                // until it is set.
                if (this._habilita == value) return;
                this._habilita = value;
                this.OnPropertyChanged("Habilita");
            }
        }
    }
}
