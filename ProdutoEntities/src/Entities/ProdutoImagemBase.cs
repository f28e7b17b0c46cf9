/*
 * Shared base for product images, holding the product id and the image's own id. It also has
 * optional grade and color ids, external ids for the grade and product, a main-image flag and a
 * display order. All fields sit together at the top, and each setter calls the inherited
 * OnPropertyChanged only when the value changes. Ordem is excluded from Newtonsoft JSON.
 */
using Newtonsoft.Json;
using SyraBex.Core.Domain;

namespace ProdutoEntities.Entities
{
    public class ProdutoImagemBase : BaseDomain
    {
        private int _IdProduto;
        /// <summary>
        /// Nullable, unlike IdProduto, so an image can exist without this id; the guard treats null
        /// and 0 as different values.
        /// </summary>
        private int? _IdProdutoImagem;
        /// <summary>
        /// IdGrade and IdCor are both nullable. Their guards treat null and 0 as different values,
        /// so moving between them notifies.
        /// </summary>
        private int? _IdGrade;
        private int? _IdCor;
        private string _IdExternoGrade;
        private string _IdExternoProduto;
        private bool _Principal;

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

        public int? IdProdutoImagem
        {
            get => _IdProdutoImagem;
            set
            {
                if (_IdProdutoImagem == value)
                    return;

                _IdProdutoImagem = value;
                OnPropertyChanged(nameof(IdProdutoImagem));
            }
        }

        public int? IdGrade
        {
            get => _IdGrade;
            set
            {
                if (_IdGrade == value)
                    return;

                _IdGrade = value;
                OnPropertyChanged(nameof(IdGrade));
            }
        }

        public int? IdCor
        {
            get => _IdCor;
            set
            {
                if (_IdCor == value)
                    return;

                _IdCor = value;
                OnPropertyChanged(nameof(IdCor));
            }
        }

        public string IdExternoGrade
        {
            get => _IdExternoGrade;
            set
            {
                if (_IdExternoGrade == value)
                    return;

                _IdExternoGrade = value;
                OnPropertyChanged(nameof(IdExternoGrade));
            }
        }

        public string IdExternoProduto
        {
            get => _IdExternoProduto;
            set
            {
                if (_IdExternoProduto == value)
                    return;

                _IdExternoProduto = value;
                OnPropertyChanged(nameof(IdExternoProduto));
            }
        }

        public bool Principal
        {
            get => _Principal;
            set
            {
                if (_Principal == value)
                    return;

                _Principal = value;
                OnPropertyChanged(nameof(Principal));
            }
        }
        
        private int _Ordem;
        /// <summary>
        /// JsonIgnore makes Newtonsoft skip Ordem when writing and reading JSON. After a round trip
        /// it stays at its default of 0 until code sets it again.
        /// </summary>
        [JsonIgnore]
        public int Ordem
        {
            get => _Ordem;
            set
            {
                if (_Ordem == value)
                    return;

                _Ordem = value;
                OnPropertyChanged(nameof(Ordem));
            }
        }
    }
}
