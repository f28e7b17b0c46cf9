/*
 * Holds one order line with grade data, the item type that PedidoCompleto.Produtos collects. Each
 * setter compares the new value with its backing field, returns when equal, and otherwise stores
 * it and calls the inherited OnPropertyChanged with the property's name. Nothing is derived:
 * PrecoTotal, TemGrade, JSONGrade and Variacoes are set independently, and stock and category
 * values are not checked against the line. Variacoes is held by reference, so edits to the list or
 * its items pass through no setter here.
 */
using System;
using System.Collections.Generic;
using ProdutoEntities.Entities;
using ProdutoEntities.ViewModelApp;
using SyraBex.Core.Domain;

namespace PedidoEntities
{
    /// <summary>
    /// Differs from PedidoDetalhe by carrying grade, variation, stock and category data instead of
    /// SKU, colour and size fields.
    /// </summary>
    public class PedidoDetalheGrade : BaseDomain
    {
        private int _idPedidoDetalhe;
        public int IdPedidoDetalhe
        {
            get
            {
                return this._idPedidoDetalhe;
            }
            set
            {
                if (this._idPedidoDetalhe == value)
                {
                    return;
                }

                this._idPedidoDetalhe = value;
                this.OnPropertyChanged("IdPedidoDetalhe");
            }
        }

        private int _idPedido;
        public int IdPedido
        {
            get
            {
                return this._idPedido;
            }
            set
            {
                // Links to the order by id only; setting it does not place the line in any
                // PedidoCompleto.Produtos collection.
                if (this._idPedido == value)
                {
                    return;
                }

                this._idPedido = value;
                this.OnPropertyChanged("IdPedido");
            }
        }

        private int _idProduto;
        public int IdProduto
        {
            get
            {
                return this._idProduto;
            }
            set
            {
                if (this._idProduto == value)
                {
                    return;
                }

                this._idProduto = value;
                this.OnPropertyChanged("IdProduto");
            }
        }

        private string _nome;
        public string Nome
        {
            get
            {
                return this._nome;
            }
            set
            {
                // Ordinal comparison: null over null is no change, while a change in case alone is
                // one.
                if (string.Equals(this._nome, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._nome = value;
                this.OnPropertyChanged("Nome");
            }
        }

        private string _imagem;
        public string Imagem
        {
            get
            {
                return this._imagem;
            }
            set
            {
                if (string.Equals(this._imagem, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._imagem = value;
                this.OnPropertyChanged("Imagem");
            }
        }

        private int _quantidade;
        public int Quantidade
        {
            get
            {
                return this._quantidade;
            }
            set
            {
                // No range check: a count of 0, a negative one, or one above Estoque is stored as
                // given.
                if (this._quantidade == value)
                {
                    return;
                }

                this._quantidade = value;
                this.OnPropertyChanged("Quantidade");
            }
        }

        private decimal _precoUnitario;
        public decimal PrecoUnitario
        {
            get
            {
                return this._precoUnitario;
            }
            set
            {
                if (this._precoUnitario == value)
                {
                    return;
                }

                this._precoUnitario = value;
                this.OnPropertyChanged("PrecoUnitario");
            }
        }

        private decimal _precoTotal;
        public decimal PrecoTotal
        {
            get
            {
                return this._precoTotal;
            }
            set
            {
                // Decimal == ignores scale: with 7.5 stored, assigning 7.50 returns here and
                // leaves 7.5; the value is never computed from Quantidade times PrecoUnitario.
                if (this._precoTotal == value)
                {
                    return;
                }

                this._precoTotal = value;
                this.OnPropertyChanged("PrecoTotal");
            }
        }

        private int? _idGrade;
        public int? IdGrade
        {
            get
            {
                return this._idGrade;
            }
            set
            {
                // Two-argument int.Equals is the static object.Equals comparing boxed int? values:
                // null equals only null, so clearing IdGrade from 4 to null stores null and
                // notifies.
                if (int.Equals(this._idGrade, value))
                {
                    return;
                }

                this._idGrade = value;
                this.OnPropertyChanged("IdGrade");
            }
        }

        /// <summary>
        /// String counterpart of IdGrade; the two are set separately and nothing keeps them in
        /// step.
        /// </summary>
        private string _idExternoGrade;
        public string IdExternoGrade
        {
            get
            {
                return this._idExternoGrade;
            }
            set
            {
                if (string.Equals(this._idExternoGrade, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._idExternoGrade = value;
                this.OnPropertyChanged("IdExternoGrade");
            }
        }

        private string _idExternoProduto;
        public string IdExternoProduto
        {
            get
            {
                return this._idExternoProduto;
            }
            set
            {
                // Separate from IdProduto; neither is derived from the other.
                if (string.Equals(this._idExternoProduto, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._idExternoProduto = value;
                this.OnPropertyChanged("IdExternoProduto");
            }
        }

        private string _modelo;
        public string Modelo
        {
            get
            {
                return this._modelo;
            }
            set
            {
                if (string.Equals(this._modelo, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._modelo = value;
                this.OnPropertyChanged("Modelo");
            }
        }

        /// <summary>
        /// Three states: null, true and false. Nothing sets it from IdGrade, JSONGrade or
        /// Variacoes.
        /// </summary>
        private bool? _temGrade;
        public bool? TemGrade
        {
            get
            {
                return this._temGrade;
            }
            set
            {
                // bool.Equals with two arguments boxes both values, so null over false is a change
                // and notifies, while null over null is not.
                if (bool.Equals(this._temGrade, value))
                {
                    return;
                }

                this._temGrade = value;
                this.OnPropertyChanged("TemGrade");

            }
        }

        private string _jsonGrade;

        /// <summary>
        /// Raw text stored as given; setting it does not parse into Variacoes, and changing
        /// Variacoes does not rewrite it, so the two can disagree.
        /// </summary>
        public string JSONGrade
        {
            get { return _jsonGrade; }
            set
            {
                if (string.Equals(this._jsonGrade, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._jsonGrade = value;
                this.OnPropertyChanged("JSONGrade");

            }
        }

        private List<Variacao> _variacoes;
        public List<Variacao> Variacoes
        {
            get
            {
                return this._variacoes;
            }
            set
            {
                // List<T> keeps reference equality, so only a different list instance notifies;
                // Add, Remove or item edits on the current list raise nothing from here.
                if (object.Equals(this._variacoes, value))
                {
                    return;
                }

                this._variacoes = value;
                this.OnPropertyChanged("Variacoes");
            }
        }

        private OrigemCadastro _origemCadastroItem;
        public OrigemCadastro OrigemCadastroItem
        {
            get {
                return this._origemCadastroItem;
            }
            set {
                // Compared with ==, so setting the same value again returns before any
                // notification.
                if (this._origemCadastroItem == value)
                {
                    return;
                }

                this._origemCadastroItem = value;
                this.OnPropertyChanged("OrigemCadastroItem");
            }
        }

        private int _estoque;
        public int Estoque
        {
            get
            {
               return this._estoque;
            }
            set
            {
                // No check against Quantidade: a negative Estoque, or one below the ordered count,
                // is accepted.
                if (this._estoque == value)
                {
                    return;
                }

                this._estoque = value;
                this.OnPropertyChanged("Estoque");
            }


        }

        private int _idCategoria;
        public int IdCategoria
        {
            get
            {
                return this._idCategoria;
            }
            set
            {
                // NomeCategoria is not looked up when this id changes; both must be set together.
                if (this._idCategoria == value)
                {
                    return;
                }

                this._idCategoria = value;
                this.OnPropertyChanged("IdCategoria");
            }
        }
        private string _codigoSKU;
        public string CodigoSKU
        {
            get
            {
                return _codigoSKU;
            }
            set
            {
                // Ordinal comparison, so codes differing only in case are separate values; the
                // code is not tied to IdGrade or IdExternoGrade.
                if (string.Equals(this._codigoSKU, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._codigoSKU = value;
                this.OnPropertyChanged("CodigoSKU");
            }
        }


        private string _nomeCategoria;
        public string NomeCategoria
        {
            get
            {
                return this._nomeCategoria;
            }
            set
            {
                // Compared ordinally; a name change alone does not alter IdCategoria.
                if (string.Equals(this._nomeCategoria, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._nomeCategoria = value;
                this.OnPropertyChanged("NomeCategoria");
            }
        }
    }
}
