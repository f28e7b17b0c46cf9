/*
 * Holds the fields of a ProdutoGradeLista row, extending ProdutoBase with image, name, URL,
 * category, codes, stock, prices, promotion label, variations and per-row flags. Every settable
 * property follows one pattern: compare the incoming value with its backing field, return early on
 * a match, otherwise store it and call OnPropertyChanged with the property's name. _OrigemProduto
 * has no field of its own and is derived from Proprietario, so the Proprietario setter also
 * announces it. IdVendedorUsuario, Selecionado and TotalCount carry JsonIgnore, keeping them out
 * of Newtonsoft.Json output and input while they still notify in memory.
 */
using Newtonsoft.Json;
using ProdutoEntities.Entities;
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace ProdutoEntities.ViewModelApp
{
    public class ProdutoGradeLista : ProdutoBase
    {
        #region ATRIBUTOS

        private int _idVendedorUsuario;
        private string _imagem;
        private string _nome;
        private string _urlProduto;
        private OrigemCadastro _origemCadastro;
        private bool _selecionado;
        private bool _proprietario;
        private string _nomeCategoria;
        private bool _gradeAtivo;
        private int _idPerfilUsuario;
        private int? _idGrade;
        private string _codigoFabricante;
        private string _codigoSku;
        private int? _estoque;
        private decimal _preco;
        private decimal _precoGrade;
        private decimal? _precoPromocional;
        private string _labelPromocional;
        private List<Variacao> _variacoes;
        private int? _idCategoria;
        private int? _totalCount;
        #endregion

        #region PROPRIEDADES

        /// <summary>
        /// JsonIgnore drops this from Newtonsoft.Json serialization and deserialization, so a JSON
        /// round trip does not carry it, while in-memory setters still notify.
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
        public string Imagem
        {
            get => _imagem;
            set
            {
                // Ordinal comparison is case-sensitive and culture-free: changing "Camisa" to
                // "camisa" raises a change, null to null raises none, and null to an empty string
                // counts as a change.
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
        /// The property name starts with an underscore and, under Newtonsoft's default naming, is
        /// also the JSON key; renaming it changes the serialized field.
        /// </summary>
        public OrigemCadastro _OrigemCadastro
        {
            get => _origemCadastro;
            set
            {
                if (_origemCadastro == value) return;
                _origemCadastro = value;
                OnPropertyChanged(nameof(_OrigemCadastro));
            }
        }

        /// <summary>
        /// Read-only and backed by no field: Proprietario true yields ProdutosDaLoja, false yields
        /// MeusProdutos, so it can only change through Proprietario.
        /// </summary>
        public OrigemProduto _OrigemProduto
        {
            get
            {
                if (Proprietario) return OrigemProduto.ProdutosDaLoja;
                return OrigemProduto.MeusProdutos;
            }
        }

        /// <summary>
        /// Excluded from JSON, so a selection made in memory is neither sent nor read back.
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
                // Because _OrigemProduto is computed from this field, it is announced here too,
                // after the field is stored so listeners reading it see the new origin; it is
                // raised before Proprietario itself.
                OnPropertyChanged(nameof(_OrigemProduto));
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
        public bool GradeAtivo
        {
            get => _gradeAtivo;
            set
            {
                if (_gradeAtivo == value) return;
                _gradeAtivo = value;
                OnPropertyChanged(nameof(GradeAtivo));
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
        public int? IdGrade
        {
            get => _idGrade;
            set
            {
                // Nullable comparison: null to null is no change, null to 0 is a change, so
                // clearing IdGrade to null notifies.
                if (_idGrade == value) return;
                _idGrade = value;
                OnPropertyChanged(nameof(IdGrade));
            }
        }
        public string CodigoFabricante
        {
            get => _codigoFabricante;
            set
            {
                if (string.Equals(_codigoFabricante, value, StringComparison.Ordinal)) return;
                _codigoFabricante = value;
                OnPropertyChanged(nameof(CodigoFabricante));
            }
        }
        public string CodigoSKU
        {
            get => _codigoSku;
            set
            {
                if (string.Equals(_codigoSku, value, StringComparison.Ordinal)) return;
                _codigoSku = value;
                OnPropertyChanged(nameof(CodigoSKU));
            }
        }
        public int? Estoque
        {
            get => _estoque;
            set
            {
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
                // decimal.Equals compares numeric value, not scale: setting 10.00m when 10.0m is
                // stored raises nothing even though the two print differently.
                if (decimal.Equals(_preco, value)) return;
                _preco = value;
                OnPropertyChanged(nameof(Preco));
            }
        }
        public decimal PrecoGrade
        {
            get => _precoGrade;
            set
            {
                if (decimal.Equals(_precoGrade, value)) return;
                _precoGrade = value;
                OnPropertyChanged(nameof(PrecoGrade));
            }
        }
        public decimal? PrecoPromocional
        {
            get => _precoPromocional;
            set
            {
                // Lifted equality on decimal?: two nulls match, null against 0m differs, and 5.0m
                // against 5.00m match.
                if (_precoPromocional == value) return;
                _precoPromocional = value;
                OnPropertyChanged(nameof(PrecoPromocional));
            }
        }
        public string LabelPromocional
        {
            get => _labelPromocional;
            set
            {
                if (string.Equals(_labelPromocional, value, StringComparison.Ordinal)) return;
                _labelPromocional = value;
                OnPropertyChanged(nameof(LabelPromocional));
            }
        }
        public List<Variacao> Variacoes
        {
            get => _variacoes;
            set
            {
                // List<T> keeps reference equality, so mutating the existing list or reassigning
                // the same instance raises nothing; only a different list object notifies.
                if (object.Equals(_variacoes, value)) return;
                _variacoes = value;
                OnPropertyChanged(nameof(Variacoes));
            }
        }
        public int? IdCategoria
        {
            get => _idCategoria;
            set
            {
                if (_idCategoria == value) return;
                _idCategoria = value;
                OnPropertyChanged(nameof(IdCategoria));
            }
        }
        /// <summary>
        /// Kept out of JSON, so any total carried here exists only in memory and is lost on a JSON
        /// round trip.
        /// </summary>
        [JsonIgnore]
        public int? TotalCount
        {
            get => _totalCount;
            set
            {
                if (_totalCount == value) return;
                _totalCount = value;
                OnPropertyChanged(nameof(TotalCount));
            }
        }

        #endregion
    }
}
