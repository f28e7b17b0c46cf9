/*
 * Shared base for product types, carrying the internal id, an external id, the active flag, the
 * description, a nullable grade flag and the SKU code. Every setter skips the inherited
 * OnPropertyChanged call when the value is unchanged.
 */
using SyraBex.Core.Domain;

namespace ProdutoEntities.Entities
{
    public class ProdutoBase : BaseDomain
    {
        private int _IdProduto;
        private string _IdExterno;

        public int IdProduto
        {
            get => _IdProduto;
            set
            {
                if (_IdProduto == value)
                    return;

                _IdProduto = value;
                OnPropertyChanged(nameof(IdProduto));
            }
        }

        public string IdExterno
        {
            get => _IdExterno;
            set
            {
                // String == compares contents rather than references, so assigning an equal copy
                // of the text is ignored.
                if (_IdExterno == value)
                    return;

                _IdExterno = value;
                OnPropertyChanged(nameof(IdExterno));
            }
        }

        /// <summary>
        /// Starts true, so a new product is active until set otherwise; assigning true to a fresh
        /// object raises no notification.
        /// </summary>
        private bool _Ativo = true;

        public bool Ativo
        {
            get => _Ativo;
            set
            {
                if (_Ativo == value)
                    return;

                _Ativo = value;
                OnPropertyChanged(nameof(Ativo));
            }
        }

        private string _Descricao;

        public string Descricao
        {
            get => _Descricao;
            set
            {
                if (_Descricao == value)
                    return;

                _Descricao = value;
                OnPropertyChanged(nameof(Descricao));
            }
        }

        /// <summary>
        /// Nullable, so null is a state distinct from false, and moving between null and false does
        /// notify.
        /// </summary>
        private bool? _TemGrade;

        public bool? TemGrade
        {
            get => _TemGrade;
            set
            {
                if (_TemGrade == value)
                    return;

                _TemGrade = value;
                OnPropertyChanged(nameof(TemGrade));
            }
        }

        private string _CodigoSKU;

        public string CodigoSKU
        {
            get => _CodigoSKU;
            set
            {
                if (_CodigoSKU == value)
                    return;

                _CodigoSKU = value;
                OnPropertyChanged(nameof(CodigoSKU));
            }
        }
    }
}
