/*
 * Row of a product list: id, name, category name, image, price, product URL, origin, and active
 * and selected flags, plus a seller user id kept out of JSON. Unlike in ProdutoGrade,
 * OrigemProduto here is a stored, settable value rather than one derived from an owner flag. Every
 * setter compares the new value with its field and calls the inherited OnPropertyChanged only on a
 * real change.
 */
using Newtonsoft.Json;
using SyraBex.Core.Domain;

namespace ProdutoEntities.Entities
{
    public class ProdutoListaOLD : BaseDomain
    {
        /// <summary>
        /// All backing fields except the seller's are declared together here, and each one maps to
        /// the property of the same name below.
        /// </summary>
        private int _IdProduto;
        private string _Nome;
        /// <summary>
        /// Category and image are plain strings in this shape, not objects.
        /// </summary>
        private string _Categoria;
        private string _Imagem;
        private decimal _Preco;
        private string _UrlProduto;
        private OrigemProduto _OrigemProduto;
        /// <summary>
        /// Not nullable, so it defaults to false, and a new row reads as inactive until set.
        /// </summary>
        private bool _Ativo;
        private bool _Selecionado;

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

        public string Nome
        {
            get => _Nome;
            set
            {
                if (_Nome == value)
                    return;

                _Nome = value;
                OnPropertyChanged(nameof(Nome));
            }
        }

        public string Categoria
        {
            get => _Categoria;
            set
            {
                if (_Categoria == value)
                    return;

                _Categoria = value;
                OnPropertyChanged(nameof(Categoria));
            }
        }

        public string Imagem
        {
            get => _Imagem;
            set
            {
                if (_Imagem == value)
                    return;

                _Imagem = value;
                OnPropertyChanged(nameof(Imagem));
            }
        }

        public decimal Preco
        {
            get => _Preco;
            set
            {
                if (_Preco == value)
                    return;

                _Preco = value;
                OnPropertyChanged(nameof(Preco));
            }
        }

        public string UrlProduto
        {
            get => _UrlProduto;
            set
            {
                if (_UrlProduto == value)
                    return;

                _UrlProduto = value;
                OnPropertyChanged(nameof(UrlProduto));
            }
        }

        public OrigemProduto OrigemProduto
        {
            get => _OrigemProduto;
            set
            {
                if (_OrigemProduto == value)
                    return;

                _OrigemProduto = value;
                OnPropertyChanged(nameof(OrigemProduto));
            }
        }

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
        
        /// <summary>
        /// Selection is held on each row, and flipping it notifies with Selecionado's own name,
        /// independent of the other fields.
        /// </summary>
        public bool Selecionado
        {
            get => _Selecionado;
            set
            {
                if (_Selecionado == value)
                    return;

                _Selecionado = value;
                OnPropertyChanged(nameof(Selecionado));
            }
        }

        private int _IdVendedorUsuario;
        /// <summary>
        /// With JsonIgnore, Newtonsoft neither writes nor reads this id, so a deserialized row has
        /// 0 here until code sets it.
        /// </summary>
        [JsonIgnore]
        public int IdVendedorUsuario
        {
            get => _IdVendedorUsuario;
            set
            {
                if (_IdVendedorUsuario == value)
                    return;

                _IdVendedorUsuario = value;
                OnPropertyChanged(nameof(IdVendedorUsuario));
            }
        }
    }
}
