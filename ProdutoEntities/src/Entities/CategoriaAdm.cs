/*
 * CategoriaAdm pairs the ids inherited from CategoriaBase with a string IdExterno and a Nome, each
 * setter storing the value and notifying only on change.
 */
using System;

namespace ProdutoEntities.Entities
{
    public class CategoriaAdm : CategoriaBase
    {
        #region Properties
        private string idExterno;
        public string IdExterno
        {
            get { return idExterno; }
            set
            {
                // Comparison is ordinal and null-safe, so identifiers differing only in letter
                // case count as different and notify.
                if (String.Equals(idExterno, value)) return;
                idExterno = value;

                OnPropertyChanged("IdExterno");
            }
        }

        private string nome;
        public string Nome
        {
            get { return nome; }
            set
            {
                if (String.Equals(nome, value)) return;
                nome = value;

                OnPropertyChanged("Nome");
            }
        }
        #endregion
    }
}
