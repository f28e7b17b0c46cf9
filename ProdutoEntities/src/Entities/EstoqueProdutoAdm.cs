/*
 * EstoqueProdutoAdm carries an integer Valor together with an optional IdProduto and an IdExterno
 * string, with setters that notify only on real changes.
 */
using System;
using SyraBex.Core.Domain;

namespace ProdutoEntities.Entities
{
    public class EstoqueProdutoAdm : BaseDomain
    {
        #region Properties
        private int valor;

        public int Valor
        {
            get { return valor; }
            set
            {
                // Valor is an int, unlike the float Estoque on CatalogoItem, so fractional
                // quantities cannot be held here.
                if (valor == value)
                    return;
                valor = value;

                OnPropertyChanged("Valor");
            }
        }

        private int? idProduto;
        public int? IdProduto
        {
            get { return idProduto; }
            set
            {
                // IdProduto may stay null while IdExterno holds a value; null and 0 compare as
                // different, so switching between them notifies.
                if (Nullable.Equals(idProduto, value)) return;
                idProduto = value;

                OnPropertyChanged("IdProduto");
            }
        }

        private string idExterno;
        public string IdExterno
        {
            get { return idExterno; }
            set
            {
                if (string.Equals(idExterno, value)) return;
                idExterno = value;

                OnPropertyChanged("IdExterno");
            }
        }
        #endregion
    }
}
