/*
 * Carries IdVendedorUsuario, IdProduto and a nullable IdGrade; each setter returns early when the
 * value is unchanged and otherwise stores it and calls OnPropertyChanged with the property's name.
 */
using ProdutoEntities.Settings;
using SyraBex.Core.Domain;

namespace ProdutoEntities.Results
{
    public class ResultadoIdProdutoLista : BaseDomain
    {
        #region ATRIBUTOS

        private int _idVendedorUsuario;
        private int _idProduto;
        /// <summary>
        /// Starts at 0 rather than null, so on a fresh instance setting IdGrade to 0 raises
        /// nothing, while setting it to null does.
        /// </summary>
        private int? _idGrade = 0;
        #endregion

        #region PROPRIEDADES

        public int IdVendedorUsuario
        {
            get => _idVendedorUsuario;
            set
            {
                if (_idVendedorUsuario == value) return;
                _idVendedorUsuario = value;
                OnPropertyChanged(nameof(IdVendedorUsuario));
            }
        }
        public int IdProduto
        {
            get => _idProduto;
            set
            {
                if (_idProduto == value) return;
                _idProduto = value;
                OnPropertyChanged(nameof(IdProduto));
            }
        }
        public int? IdGrade
        {
            get => _idGrade;
            set
            {
                if (_idGrade == value) return;
                _idGrade = value;
                OnPropertyChanged(nameof(IdGrade));
            }
        }
        #endregion
    }
}
