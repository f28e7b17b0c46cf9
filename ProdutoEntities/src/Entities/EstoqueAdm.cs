/*
 * EstoqueAdm records an integer Valor with an optional IdSku, an optional IdGrade and an IdExterno
 * string, and each setter stores the value and notifies only on change. Nothing here requires
 * exactly one of IdSku or IdGrade: both may be null or both filled.
 */
using System;
using SyraBex.Core.Domain;

namespace ProdutoEntities.Entities
{
    public class EstoqueAdm : BaseDomain
    {
        #region Properties

        private int valor;

        public int Valor
        {
            get { return valor; }
            set
            {
                // Valor is an int, so with the field at 3, assigning 3 returns here and assigning
                // 4 notifies; fractional amounts cannot be stored.
                if (valor == value)
                    return;
                valor = value;

                OnPropertyChanged("Valor");
            }
        }

        private int? idSku;

        public int? IdSku
        {
            get { return idSku; }
            set
            {
                // Nullable.Equals makes null and 0 distinct, so moving IdSku from 0 to null still
                // notifies.
                if (Nullable.Equals(idSku, value)) return;
                idSku = value;

                OnPropertyChanged("IdSku");
            }
        }

        private int? idGrade;

        public int? IdGrade
        {
            get { return idGrade; }
            set
            {
                if (Nullable.Equals(idGrade, value)) return;
                idGrade = value;

                OnPropertyChanged("IdGrade");
            }
        }

        private string idExterno;

        public string IdExterno
        {
            get { return idExterno; }
            set
            {
                // Ordinal, case-sensitive comparison; null and an empty string are different
                // values here.
                if (String.Equals(idExterno, value)) return;
                idExterno = value;

                OnPropertyChanged("IdExterno");
            }
        }
        #endregion
    }
}
