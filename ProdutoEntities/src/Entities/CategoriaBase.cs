/*
 * Shared base for Categoria and CategoriaAdm, holding the category id and an optional parent id
 * whose setters notify only on a real change.
 */
using System;
using SyraBex.Core.Domain;

namespace ProdutoEntities.Entities
{
    public class CategoriaBase : BaseDomain
    {
        #region Properties

        private int idCategoria;
        public int IdCategoria
        {
            get { return idCategoria; }
            set
            {
                if (idCategoria == value) return;
                idCategoria = value;

                OnPropertyChanged("IdCategoria");
            }
        }

        /// <summary>
        /// A null IdCategoriaPai is a state distinct from 0; Nullable.Equals treats null and 0 as
        /// different, so switching between them notifies.
        /// </summary>
        private int? idCategoriaPai;
        public int? IdCategoriaPai
        {
            get { return idCategoriaPai; }
            set
            {
                if (Nullable.Equals(idCategoriaPai, value)) return;
                idCategoriaPai = value;

                OnPropertyChanged("IdCategoriaPai");
            }
        }

        #endregion
    }
}
