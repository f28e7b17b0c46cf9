/*
 * Holds one order line as an object whose setters each compare the new value with the backing
 * field, return when equal, and otherwise store it and call the inherited OnPropertyChanged with
 * the property's name. Nothing is derived: PrecoTotal is not computed from Quantidade and
 * PrecoUnitario, TemSku is not set from IdSku, and the name, colour and size texts are not looked
 * up from any id, so callers fill each value themselves. Strings compare ordinally, decimals by
 * value, and the nullable IdSku through boxing.
 */
using System;
using SyraBex.Core.Domain;

namespace PedidoEntities
{
    /// <summary>
    /// Unlike PedidoDetalheGrade, which PedidoCompleto.Produtos holds, this line type carries SKU,
    /// colour and size fields instead of grade data.
    /// </summary>
    public class PedidoDetalhe : BaseDomain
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
                // Links to the order by id only; no PedidoCompleto reference is held and the id is
                // not checked against one.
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
                if (string.Equals(this._nome, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._nome = value;
                this.OnPropertyChanged("Nome");
            }
        }

        /// <summary>
        /// Stored as given; no format or existence check is made on the text.
        /// </summary>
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
                // No lower bound: 0 or -1 is stored and notified like any other count.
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
                // Decimal == ignores scale: with 2.5 stored, assigning 2.50 returns here, so the
                // field keeps 2.5.
                if (this._precoUnitario == value)
                {
                    return;
                }

                this._precoUnitario = value;
                this.OnPropertyChanged("PrecoUnitario");
            }
        }

        /// <summary>
        /// Stored, not computed: with Quantidade 3 and PrecoUnitario 2.50 it holds whatever was
        /// last set rather than 7.50, and changing either of those leaves it untouched.
        /// </summary>
        private decimal _precoTotal;
        public decimal PrecoTotal
        {
            get
            {
                return this._precoTotal;
            }
            set
            {
                if (this._precoTotal == value)
                {
                    return;
                }

                this._precoTotal = value;
                this.OnPropertyChanged("PrecoTotal");
            }
        }

        private int? _idSku;
        public int? IdSku
        {
            get
            {
                return this._idSku;
            }
            set
            {
                // int.Equals with two arguments is the static object.Equals, so both int? values
                // are boxed: null matches only null and 5 matches 5, while going from 5 to null
                // counts as a change and notifies.
                if (int.Equals(this._idSku, value))
                {
                    return;
                }

                this._idSku = value;
                this.OnPropertyChanged("IdSku");
            }
        }

        /// <summary>
        /// A string id kept apart from the numeric IdSku; neither is filled from the other.
        /// </summary>
        private string _idExternoSku;
        public string IdExternoSku
        {
            get
            {
                return this._idExternoSku;
            }
            set {
                if (string.Equals(this._idExternoSku, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._idExternoSku = value;
                this.OnPropertyChanged("IdExternoSku");
            }
        }

        /// <summary>
        /// Likewise separate from IdProduto, so the two can name different products if set
        /// inconsistently.
        /// </summary>
        private string _idExternoProduto;
        public string IdExternoProduto
        {
            get
            {
                return this._idExternoProduto;
            }
            set
            {
                if (string.Equals(this._idExternoProduto, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._idExternoProduto = value;
                this.OnPropertyChanged("IdExternoProduto");
            }
        }

        /// <summary>
        /// ValorCor and NomeCor are two strings set independently; assigning one never changes the
        /// other.
        /// </summary>
        private string _valorCor;
        public string ValorCor
        {
            get
            {
                return this._valorCor;
            }
            set {
                if (string.Equals(this._valorCor, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._valorCor = value;
                this.OnPropertyChanged("ValorCor");
            }
        }
        private string _nomeCor;
        public string NomeCor
        {
            get
            {
                return this._nomeCor;
            }
            set
            {
                if (string.Equals(this._nomeCor, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._nomeCor = value;
                this.OnPropertyChanged("NomeCor");
            }
        }

        /// <summary>
        /// Free text compared ordinally, so sizes differing only in case, such as "m" and "M",
        /// count as a change.
        /// </summary>
        private string _tamanho;
        public string Tamanho
        {
            get
            {
                return this._tamanho;
            }
            set
            {
                if (string.Equals(this._tamanho, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._tamanho = value;
                this.OnPropertyChanged("Tamanho");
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

        private bool _temSku;
        public bool TemSku
        {
            get
            {
                return this._temSku;
            }
            set
            {
                // A plain flag that stays as set whether IdSku is null or holds a value, so
                // readers should not assume the two agree.
                if (this._temSku == value)
                {
                    return;
                }

                this._temSku = value;
                this.OnPropertyChanged("TemSku");

            }
        }

    }
}
