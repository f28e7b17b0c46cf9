/*
 * Product model whose properties all follow one pattern: the setter compares the incoming value
 * with the backing field and returns early when they are equal. Otherwise it stores the value and
 * calls OnPropertyChanged from BaseDomain with the property name as a string literal. No
 * constructor is declared, so a new instance starts with 0 ids, null strings, a null Categoria and
 * image list, Ativo null, Selecionado false and DataAlteracao at DateTime.MinValue. Nome, Imagem
 * and Preco carry DataAnnotations rules that only take effect when a validator is run over the
 * object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using SyraBex.Core.Domain;

namespace ProdutoEntities.Entities
{
    public class ProdutoOLD : BaseDomain
    {
        private int _IdProduto;
        private int _IdVendedorUsuario;
        private int _IdPerfilUsuario;
        private Categoria _Categoria;
        private string _Nome;
        private string _Descricao;
        private string _Imagem;
        private string _ImagemExt;
        private decimal _Preco;
        private OrigemProduto _OrigemProduto;
        private string _UrlProduto;
        private bool? _Ativo;
        private DateTime _DataAlteracao;
        private List<ProdutoImagemWeb> _ImagensAdicionais;
        private bool _Selecionado;

        public int IdProduto
        {
            get
            {
                return _IdProduto;
            }

            set
            {
                // Equality guard: setting IdProduto to 5 twice raises one notification, not two;
                // every setter below repeats this guard with a comparison suited to its type.
                if (_IdProduto == value)
                {
                    return;
                }

                _IdProduto = value;
                // The literal must match the property name exactly, so renaming the property
                // without changing this string leaves listeners receiving a name that no longer
                // exists.
                OnPropertyChanged("IdProduto");
            }
        }

        public int IdVendedorUsuario
        {
            get
            {
                return _IdVendedorUsuario;
            }

            set
            {
                if (_IdVendedorUsuario == value)
                {
                    return;
                }

                _IdVendedorUsuario = value;
                OnPropertyChanged("IdVendedorUsuario");
            }
        }

        public int IdPerfilUsuario
        {
            get
            {
                return _IdPerfilUsuario;
            }

            set
            {
                if (_IdPerfilUsuario == value)
                {
                    return;
                }

                _IdPerfilUsuario = value;
                OnPropertyChanged("IdPerfilUsuario");
            }
        }

        public Categoria Categoria
        {
            get
            {
                return _Categoria;
            }

            set
            {
                // object.Equals is true when both are null and otherwise defers to Categoria's own
                // Equals, so that type decides what counts as a change.
                if (object.Equals(_Categoria, value))
                {
                    return;
                }

                _Categoria = value;
                OnPropertyChanged("Categoria");
            }
        }

        /// <summary>
        /// Required rejects null, empty and whitespace-only strings by default, so a Nome of "  "
        /// fails validation.
        /// </summary>
        [Required(ErrorMessage = "Nome do produto")]
        public string Nome
        {
            get
            {
                return _Nome;
            }

            set
            {
                // Ordinal comparison is case-sensitive: changing "Camisa" to "camisa" notifies,
                // and going from null to an empty string also counts as a change.
                if (string.Equals(_Nome, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _Nome = value;
                OnPropertyChanged("Nome");
            }
        }

        public string Descricao
        {
            get
            {
                return _Descricao;
            }

            set
            {
                if (string.Equals(_Descricao, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _Descricao = value;
                OnPropertyChanged("Descricao");
            }
        }

        [Required(ErrorMessage = "Imagem no produto")]
        public string Imagem
        {
            get
            {
                return _Imagem;
            }

            set
            {
                if (string.Equals(_Imagem, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _Imagem = value;
                OnPropertyChanged("Imagem");
            }
        }

        public string ImagemExt
        {
            get
            {
                return _ImagemExt;
            }

            set
            {
                if (string.Equals(_ImagemExt, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _ImagemExt = value;
                OnPropertyChanged("ImagemExt");
            }
        }

        /// <summary>
        /// A decimal is never null, so Required always passes here and the Range check is what
        /// rejects the default 0. Its upper bound is decimal.MaxValue and the bounds are doubles,
        /// so 0.00 fails while 0.01 passes.
        /// </summary>
        [Required(ErrorMessage = "Preço do produto")]
        [Range(0.01, 7.9228162514264337593543950335E+28, ErrorMessage = "O preço precisa ser maior do que 0.")]
        public decimal Preco
        {
            get
            {
                return _Preco;
            }

            set
            {
                // decimal.Equals compares numerically, so assigning 1.00 when the field holds 1.0
                // returns early even though the scale differs.
                if (decimal.Equals(_Preco, value))
                {
                    return;
                }

                _Preco = value;
                OnPropertyChanged("Preco");
            }
        }

        public OrigemProduto OrigemProduto
        {
            get
            {
                return _OrigemProduto;
            }

            set
            {
                if (_OrigemProduto == value)
                {
                    return;
                }

                _OrigemProduto = value;
                OnPropertyChanged("OrigemProduto");
            }
        }

        public string UrlProduto
        {
            get
            {
                return _UrlProduto;
            }

            set
            {
                if (string.Equals(_UrlProduto, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _UrlProduto = value;
                OnPropertyChanged("UrlProduto");
            }
        }

        public bool? Ativo
        {
            get
            {
                return _Ativo;
            }

            set
            {
                // Nullable.Equals treats two nulls as equal but null and false as different, so
                // going from the initial null to false notifies.
                if (Nullable.Equals(_Ativo, value))
                {
                    return;
                }

                _Ativo = value;
                OnPropertyChanged("Ativo");
            }
        }

        public DateTime DataAlteracao
        {
            get
            {
                return _DataAlteracao;
            }

            set
            {
                // DateTime.Equals compares ticks only, so a value with the same ticks but a
                // different Kind does not notify.
                if (DateTime.Equals(_DataAlteracao, value))
                {
                    return;
                }

                _DataAlteracao = value;
                OnPropertyChanged("DataAlteracao");
            }
        }

        public List<ProdutoImagemWeb> ImagensAdicionais
        {
            get
            {
                return _ImagensAdicionais;
            }

            set
            {
                // List does not override Equals, so this is a reference check: assigning a new
                // list with identical items notifies, while adding to or removing from the current
                // list raises nothing.
                if (object.Equals(_ImagensAdicionais, value))
                {
                    return;
                }

                _ImagensAdicionais = value;
                OnPropertyChanged("ImagensAdicionais");
            }
        }

        public bool Selecionado
        {
            get
            {
                return _Selecionado;
            }

            set
            {
                if (_Selecionado == value)
                {
                    return;
                }

                _Selecionado = value;
                OnPropertyChanged("Selecionado");
            }
        }
    }
}
