/*
 * Holds the fields of a ProdutoLista row, with product and SKU ids, image, name, URL, category,
 * code, size, model, Cor, stock, price and flags, as a BaseDomain with a notification per
 * property. Each setter returns early when the new value equals the stored one and otherwise
 * stores it and calls OnPropertyChanged with its name. OrigemProduto is computed from
 * Proprietario, whose setter announces both. IdVendedorUsuario and Selecionado are excluded from
 * Newtonsoft.Json.
 */
using Newtonsoft.Json;
using ProdutoEntities.Entities;
using System;
using SyraBex.Core.Domain;

namespace ProdutoEntities.ViewModelApp
{
    /// <summary>
    /// Derives from BaseDomain directly and keeps its own IdProduto, unlike ProdutoGradeLista,
    /// which inherits from ProdutoBase.
    /// </summary>
    public class ProdutoLista : BaseDomain
    {
        #region ATRIBUTOS

        private int _idVendedorUsuario;
        private int _idProduto;
        private string _imagem;
        private string _nome;
        private string _urlProduto;
        private OrigemProduto _origemProduto;
        private bool _selecionado;
        private bool _proprietario;
        private string _nomeCategoria;
        private bool _ativo;
        private string _codigo;
        private int? _idSku;
        private string _tamanho;
        private string _modelo;
        private Cor _cor;
        private int _idPerfilUsuario;
        private int? _estoque;
        private decimal _preco;
        private bool _temSku;
        #endregion

        #region PROPRIEDADES

        /// <summary>
        /// JsonIgnore keeps this out of serialized output and leaves it untouched when JSON is
        /// read.
        /// </summary>
        [JsonIgnore]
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
        public string Imagem
        {
            get => _imagem;
            set
            {
                // Case-sensitive ordinal check: "Tenis" to "tenis" notifies, and null versus empty
                // string is treated as different.
                if (string.Equals(_imagem, value, StringComparison.Ordinal)) return;
                _imagem = value;
                OnPropertyChanged(nameof(Imagem));
            }
        }
        public string Nome
        {
            get => _nome;
            set
            {
                if (string.Equals(_nome, value, StringComparison.Ordinal)) return;
                _nome = value;
                OnPropertyChanged(nameof(Nome));
            }
        }
        public string UrlProduto
        {
            get => _urlProduto;
            set
            {
                if (string.Equals(_urlProduto, value, StringComparison.Ordinal)) return;
                _urlProduto = value;
                OnPropertyChanged(nameof(UrlProduto));
            }
        }
        /// <summary>
        /// The property shares its name with its type; inside the getter C# resolves
        /// OrigemProduto.ProdutosDaLoja to the type's member, not to this property. Proprietario
        /// true gives ProdutosDaLoja, false gives MeusProdutos.
        /// </summary>
        public OrigemProduto OrigemProduto
        {
            get
            {
                if (Proprietario) return OrigemProduto.ProdutosDaLoja;
                return OrigemProduto.MeusProdutos;
            }
        }
        /// <summary>
        /// Excluded from JSON, so Selecionado lives only on the in-memory object.
        /// </summary>
        [JsonIgnore]
        public bool Selecionado
        {
            get => _selecionado;
            set
            {
                if (_selecionado == value) return;
                _selecionado = value;
                OnPropertyChanged(nameof(Selecionado));
            }
        }
        public bool Proprietario
        {
            get => _proprietario;
            set
            {
                if (_proprietario == value) return;
                _proprietario = value;
                // OrigemProduto has no setter of its own, so its change is raised here, after the
                // field update, ahead of Proprietario's own notification.
                OnPropertyChanged(nameof(OrigemProduto));
                OnPropertyChanged(nameof(Proprietario));
            }
        }
        public string NomeCategoria
        {
            get => _nomeCategoria;
            set
            {
                if (string.Equals(_nomeCategoria, value, StringComparison.Ordinal)) return;
                _nomeCategoria = value;
                OnPropertyChanged(nameof(NomeCategoria));
            }
        }
        public bool Ativo
        {
            get => _ativo;
            set
            {
                if (_ativo == value) return;
                _ativo = value;
                OnPropertyChanged(nameof(Ativo));
            }
        }
        public int IdPerfilUsuario
        {
            get => _idPerfilUsuario;
            set
            {
                if (_idPerfilUsuario == value) return;
                _idPerfilUsuario = value;
                OnPropertyChanged(nameof(IdPerfilUsuario));
            }
        }
        public int? IdSku
        {
            get => _idSku;
            set
            {
                // null to null is no change; null to 0 or 0 to null is.
                if (_idSku == value) return;
                _idSku = value;
                OnPropertyChanged(nameof(IdSku));
            }
        }
        public string Codigo
        {
            get => _codigo;
            set
            {
                if (string.Equals(_codigo, value, StringComparison.Ordinal)) return;
                _codigo = value;
                OnPropertyChanged(nameof(Codigo));
            }
        }

        public string Tamanho
        {
            get => _tamanho;
            set
            {
                if (string.Equals(_tamanho, value, StringComparison.Ordinal)) return;
                _tamanho = value;
                OnPropertyChanged(nameof(Tamanho));
            }
        }
        public string Modelo
        {
            get => _modelo;
            set
            {
                if (string.Equals(_modelo, value, StringComparison.Ordinal)) return;
                _modelo = value;
                OnPropertyChanged(nameof(Modelo));
            }
        }
        public Cor Cor
        {
            get => _cor;
            set
            {
                // object.Equals treats two nulls as equal, a null against a non-null as different,
                // and otherwise defers to Cor's Equals, so a Cor with value equality would skip
                // equal instances.
                if (object.Equals(_cor, value)) return;
                _cor = value;
                OnPropertyChanged(nameof(Cor));
            }
        }
        public int? Estoque
        {
            get => _estoque;
            set
            {
                // Nullable stock: null and 0 are distinct values, so moving from unknown to zero
                // notifies.
                if (_estoque == value) return;
                _estoque = value;
                OnPropertyChanged(nameof(Estoque));
            }
        }

        public decimal Preco
        {
            get => _preco;
            set
            {
                // Decimal equality ignores trailing zeros: 19.9m stored and 19.90m assigned raise
                // no change.
                if (decimal.Equals(_preco, value)) return;
                _preco = value;
                OnPropertyChanged(nameof(Preco));
            }
        }
        /// <summary>
        /// Set independently of IdSku; nothing here links the two, so callers keep them consistent.
        /// </summary>
        public bool TemSku
        {
            get => _temSku;
            set
            {
                if (_temSku == value) return;
                _temSku = value;
                OnPropertyChanged(nameof(TemSku));
            }
        }
        #endregion
    }
}
