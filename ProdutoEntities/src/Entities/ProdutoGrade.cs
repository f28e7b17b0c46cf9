/*
 * Extends ProdutoBase with the fields of a product that may have a grade. These are the name,
 * seller user id, manufacturer code, stock, two prices, registration date, category object,
 * registration origin and owner flag, plus observable collections of grades and web images.
 * Setters follow the same guard-then-notify pattern as the base class. OrigemProduto is not
 * stored: it is computed from Proprietario, and the Proprietario setter raises the notification
 * for both. The class declares its own CodigoSKU, which hides the one in ProdutoBase, so the two
 * hold separate values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SyraBex.Core.Domain;

namespace ProdutoEntities.Entities
{
    public class ProdutoGrade : ProdutoBase
    {
        #region Propriedades

        private string _Nome;

        /// <summary>
        /// Nome do produto se não tiver grade.
        /// Nome da grade se tiver
        /// </summary>
        [Required(ErrorMessage = "Informe o nome do produto.")]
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

        private int _IdVendedorUsuario;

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

        private string _CodigoFabricante;

        public string CodigoFabricante
        {
            get => _CodigoFabricante;
            set
            {
                if (_CodigoFabricante == value)
                    return;

                _CodigoFabricante = value;
                OnPropertyChanged(nameof(CodigoFabricante));
            }
        }

        private int? _Estoque;

        /// <summary>
        /// Nullable stock, so null and 0 are different states, and switching between them notifies.
        /// </summary>
        public int? Estoque
        {
            get => _Estoque;
            set
            {
                if (_Estoque == value)
                    return;

                _Estoque = value;
                OnPropertyChanged(nameof(Estoque));
            }
        }

        /// <summary>
        /// Preço do produto
        /// </summary>
        private decimal _Preco;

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

        private decimal _PrecoGrade;

        public decimal PrecoGrade
        {
            get => _PrecoGrade;
            set
            {
                if (_PrecoGrade == value)
                    return;

                _PrecoGrade = value;
                OnPropertyChanged(nameof(PrecoGrade));
            }
        }

        /// <summary>
        /// DateTime == compares ticks only, so assigning the same instant with a different Kind is
        /// treated as no change.
        /// </summary>
        private DateTime _DataCadastro;

        public DateTime DataCadastro
        {
            get => _DataCadastro;
            set
            {
                if (_DataCadastro == value)
                    return;

                _DataCadastro = value;
                OnPropertyChanged(nameof(DataCadastro));
            }
        }

        /// <summary>
        /// The setter compares references, so it notifies only when a different collection instance
        /// is assigned. Adding or removing items is reported through the collection's own
        /// CollectionChanged event instead.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<Grade> _Grades;
        public System.Collections.ObjectModel.ObservableCollection<Grade> Grades
        {
            get => _Grades;
            set
            {
                if (_Grades == value)
                    return;

                _Grades = value;
                OnPropertyChanged(nameof(Grades));
            }
        }

        private Categoria _Categoria;
        public Categoria Categoria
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

        private ViewModelApp.OrigemCadastro _OrigemCadastro;

        public ViewModelApp.OrigemCadastro OrigemCadastro
        {
            get => _OrigemCadastro;
            set
            {
                if (_OrigemCadastro == value)
                    return;

                _OrigemCadastro = value;
                OnPropertyChanged(nameof(OrigemCadastro));
            }
        }

        public OrigemProduto OrigemProduto
        {
            // Derived, with no backing field: Proprietario false gives MeusProdutos, and true
            // gives ProdutosDaLoja.
            get
            {
                if (!_Proprietario)
                    return OrigemProduto.MeusProdutos;
                else
                    return OrigemProduto.ProdutosDaLoja;
            }
        }

        private bool _Proprietario;

        public bool Proprietario
        {
            get => _Proprietario;
            set
            {
                if (_Proprietario == value)
                    return;

                _Proprietario = value;
                // Needed because OrigemProduto has no setter of its own; without this line,
                // anything bound to it would keep the old value after Proprietario changes.
                OnPropertyChanged(nameof(OrigemProduto));
                OnPropertyChanged(nameof(Proprietario));
            }
        }

        /// <summary>
        /// Uses the same reference-only guard as Grades, so only replacing the whole list notifies.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<ProdutoImagemWeb> _Imagens;

        public System.Collections.ObjectModel.ObservableCollection<ProdutoImagemWeb> Imagens
        {
            get => _Imagens;
            set
            {
                if (_Imagens == value)
                    return;

                _Imagens = value;
                OnPropertyChanged(nameof(Imagens));
            }
        }

        /// <summary>
        /// Hides ProdutoBase.CodigoSKU. Code holding this object as a ProdutoBase reads and writes
        /// the base field, while code holding it as a ProdutoGrade uses this one.
        /// </summary>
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

        #endregion Propriedades
    }
}
