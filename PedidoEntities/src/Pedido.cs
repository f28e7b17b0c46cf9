/*
 * Holds one order's data as a change-notifying domain object: identifiers, timestamp, quantity and
 * money amounts, the customer's name, phone and delivery address, status, dispatch flag, and
 * seller and freight references. Every property setter follows one pattern. It compares the
 * incoming value with the backing field using an equality suited to the type, and returns early
 * when they match. Otherwise it stores the value and calls the inherited OnPropertyChanged with
 * the property's name. No property computes or validates another, so totals, prices and quantity
 * are stored independently of each other.
 */
using System;
using SyraBex.Core.Domain;

namespace PedidoEntities
{
    /// <summary>
    /// Derives from BaseDomain, which supplies the OnPropertyChanged method every setter calls; a
    /// property added here should keep the same compare, store, then notify order so notifications
    /// stay one per real change.
    /// </summary>
    public class Pedido : BaseDomain
    {
        /// <summary>
        /// Backing fields start at their type defaults: zero for int and decimal, null for string,
        /// false for the flag, default(PedidoStatus) for the status and DateTime.MinValue for the
        /// timestamp.
        /// </summary>
        private int _idPedido;
        private int _idVendedorUsuario;
        private int _idCliente;
        private DateTime _dataHora;
        private int _quantidade;
        private decimal _precoUnitario;
        private decimal _precoTotal;
        private decimal _valorEntrega;
        private decimal _total;
        private decimal _totalProdutos;
        private string _nomeCliente;
        private string _cep;
        private string _endereco;
        private string _numero;
        private string _bairro;
        private string _complemento;
        private string _cidade;
        private string _estado;
        private string _telefoneCliente;
        private string _urlPedido;
        private PedidoStatus _ultimoStatus;
        private bool _despachado;
        private string _hashPedido;
        private string _nomeVendedor;
        /// <summary>
        /// Backs TelefoneVendedor; the field name is shorter than the property, but notifications
        /// carry the property name.
        /// </summary>
        private string _telVendedor;
        private int _idFrete;
        private string _codigoPedidoDC;
        /// <summary>
        /// Backs DescontoTotalPedido, so changes to this field are announced as
        /// "DescontoTotalPedido", not "DescontoTotal".
        /// </summary>
        private decimal _descontoTotal;
        private int _idTipoFrete;
        private int _idSessao;
        private string _origemPedido;
        private int _idPolitica;
        private int _idPedidoCatalogo;

        /// <summary>
        /// The shared setter pattern works like this: on a new instance, assigning 0 raises nothing
        /// because the field already holds 0. Assigning 5 stores it and notifies once with
        /// "IdPedido", and assigning 5 again returns early with no notification.
        /// </summary>
        public int IdPedido
        {
            get => this._idPedido;
            set
            {
                // Returning before the write keeps listeners from seeing notifications for
                // unchanged values, and stops a listener that writes the same value back from
                // triggering another round.
                if (this._idPedido == value)
                    return;
                this._idPedido = value;
                // nameof keeps the notified name in step with the property on rename; notifying
                // after the store means listeners that read the property already see the new
                // value.
                this.OnPropertyChanged(nameof (IdPedido));
            }
        }

        public int IdVendedorUsuario
        {
            get => this._idVendedorUsuario;
            set
            {
                if (this._idVendedorUsuario == value)
                    return;
                this._idVendedorUsuario = value;
                this.OnPropertyChanged(nameof (IdVendedorUsuario));
            }
        }

        public int IdCliente
        {
            get => this._idCliente;
            set
            {
                if (this._idCliente == value)
                    return;
                this._idCliente = value;
                this.OnPropertyChanged(nameof (IdCliente));
            }
        }

        /// <summary>
        /// DateTime.Equals looks only at ticks, so two values with the same clock time but
        /// different Kind (Local versus Utc) count as equal. Switching only the Kind keeps the old
        /// value and raises no notification.
        /// </summary>
        public DateTime DataHora
        {
            get => this._dataHora;
            set
            {
                if (DateTime.Equals(this._dataHora, value))
                    return;
                this._dataHora = value;
                this.OnPropertyChanged(nameof (DataHora));
            }
        }

        public int Quantidade
        {
            get => this._quantidade;
            set
            {
                if (this._quantidade == value)
                    return;
                this._quantidade = value;
                this.OnPropertyChanged(nameof (Quantidade));
            }
        }

        /// <summary>
        /// decimal.Equals compares numeric value, not scale: with 2.5m stored, assigning 2.50m
        /// returns early, so the field keeps 2.5m and scale-sensitive formatting still shows one
        /// decimal place.
        /// </summary>
        public decimal PrecoUnitario
        {
            get => this._precoUnitario;
            set
            {
                if (decimal.Equals(this._precoUnitario, value))
                    return;
                this._precoUnitario = value;
                this.OnPropertyChanged(nameof (PrecoUnitario));
            }
        }

        /// <summary>
        /// Stored as given and never recalculated from Quantidade and PrecoUnitario; setting those
        /// to 3 and 10.00 leaves this at whatever the caller last assigned.
        /// </summary>
        public decimal PrecoTotal
        {
            get => this._precoTotal;
            set
            {
                if (decimal.Equals(this._precoTotal, value))
                    return;
                this._precoTotal = value;
                this.OnPropertyChanged(nameof (PrecoTotal));
            }
        }

        public decimal ValorEntrega
        {
            get => this._valorEntrega;
            set
            {
                if (decimal.Equals(this._valorEntrega, value))
                    return;
                this._valorEntrega = value;
                this.OnPropertyChanged(nameof (ValorEntrega));
            }
        }

        /// <summary>
        /// Total, TotalProdutos, ValorEntrega and DescontoTotalPedido are separate values with no
        /// arithmetic linking them in this class; any consistency between them depends on the
        /// caller.
        /// </summary>
        public decimal Total
        {
            get => this._total;
            set
            {
                if (decimal.Equals(this._total, value))
                    return;
                this._total = value;
                this.OnPropertyChanged(nameof (Total));
            }
        }

        public decimal TotalProdutos
        {
            get => this._totalProdutos;
            set
            {
                if (decimal.Equals(this._totalProdutos, value))
                    return;
                this._totalProdutos = value;
                this.OnPropertyChanged(nameof (TotalProdutos));
            }
        }

        /// <summary>
        /// String setters compare with StringComparison.Ordinal, which is case-sensitive. Changing
        /// "ana" to "Ana" notifies, and so does going from null to an empty string, while null to
        /// null does not.
        /// </summary>
        public string NomeCliente
        {
            get => this._nomeCliente;
            set
            {
                if (string.Equals(this._nomeCliente, value, StringComparison.Ordinal))
                    return;
                this._nomeCliente = value;
                this.OnPropertyChanged(nameof (NomeCliente));
            }
        }

        /// <summary>
        /// Any string is accepted; no format or length check happens before storing.
        /// </summary>
        public string CEP
        {
            get => this._cep;
            set
            {
                if (string.Equals(this._cep, value, StringComparison.Ordinal))
                    return;
                this._cep = value;
                this.OnPropertyChanged(nameof (CEP));
            }
        }

        public string Endereco
        {
            get => this._endereco;
            set
            {
                if (string.Equals(this._endereco, value, StringComparison.Ordinal))
                    return;
                this._endereco = value;
                this.OnPropertyChanged(nameof (Endereco));
            }
        }

        public string Numero
        {
            get => this._numero;
            set
            {
                if (string.Equals(this._numero, value, StringComparison.Ordinal))
                    return;
                this._numero = value;
                this.OnPropertyChanged(nameof (Numero));
            }
        }

        public string Bairro
        {
            get => this._bairro;
            set
            {
                if (string.Equals(this._bairro, value, StringComparison.Ordinal))
                    return;
                this._bairro = value;
                this.OnPropertyChanged(nameof (Bairro));
            }
        }

        public string Complemento
        {
            get => this._complemento;
            set
            {
                if (string.Equals(this._complemento, value, StringComparison.Ordinal))
                    return;
                this._complemento = value;
                this.OnPropertyChanged(nameof (Complemento));
            }
        }

        public string Cidade
        {
            get => this._cidade;
            set
            {
                if (string.Equals(this._cidade, value, StringComparison.Ordinal))
                    return;
                this._cidade = value;
                this.OnPropertyChanged(nameof (Cidade));
            }
        }

        public string Estado
        {
            get => this._estado;
            set
            {
                if (string.Equals(this._estado, value, StringComparison.Ordinal))
                    return;
                this._estado = value;
                this.OnPropertyChanged(nameof (Estado));
            }
        }

        public string TelefoneCliente
        {
            get => this._telefoneCliente;
            set
            {
                if (string.Equals(this._telefoneCliente, value, StringComparison.Ordinal))
                    return;
                this._telefoneCliente = value;
                this.OnPropertyChanged(nameof (TelefoneCliente));
            }
        }

        public string UrlPedido
        {
            get => this._urlPedido;
            set
            {
                if (string.Equals(this._urlPedido, value, StringComparison.Ordinal))
                    return;
                this._urlPedido = value;
                this.OnPropertyChanged(nameof (UrlPedido));
            }
        }

        public PedidoStatus UltimoStatus
        {
            get => this._ultimoStatus;
            set
            {
                // object.Equals treats two nulls as equal and a single null as different, and
                // otherwise defers to the stored value's own Equals.
                if (object.Equals((object) this._ultimoStatus, (object) value))
                    return;
                this._ultimoStatus = value;
                this.OnPropertyChanged(nameof (UltimoStatus));
            }
        }

        /// <summary>
        /// Starts false on a new instance, so assigning false first raises no notification; only a
        /// switch to true does.
        /// </summary>
        public bool Despachado
        {
            get => this._despachado;
            set
            {
                if (this._despachado == value)
                    return;
                this._despachado = value;
                this.OnPropertyChanged(nameof (Despachado));
            }
        }

        public string HashPedido
        {
            get => this._hashPedido;
            set
            {
                if (string.Equals(this._hashPedido, value, StringComparison.Ordinal))
                    return;
                this._hashPedido = value;
                this.OnPropertyChanged(nameof (HashPedido));
            }
        }

        public string NomeVendedor
        {
            get => this._nomeVendedor;
            set
            {
                if (string.Equals(this._nomeVendedor, value, StringComparison.Ordinal))
                    return;
                this._nomeVendedor = value;
                this.OnPropertyChanged(nameof (NomeVendedor));
            }
        }

        public string TelefoneVendedor
        {
            get => this._telVendedor;
            set
            {
                if (string.Equals(this._telVendedor, value, StringComparison.Ordinal))
                    return;
                this._telVendedor = value;
                this.OnPropertyChanged(nameof (TelefoneVendedor));
            }
        }

        public int IdFrete
        {
            get => this._idFrete;
            set
            {
                if (this._idFrete == value)
                    return;
                this._idFrete = value;
                this.OnPropertyChanged(nameof (IdFrete));
            }
        }

        public string CodigoPedidoDC
        {
            get => this._codigoPedidoDC;
            set
            {
                if (string.Equals(this._codigoPedidoDC, value, StringComparison.Ordinal))
                    return;
                this._codigoPedidoDC = value;
                this.OnPropertyChanged(nameof (CodigoPedidoDC));
            }
        }

        /// <summary>
        /// Changing the discount does not alter Total or TotalProdutos; it is only stored and
        /// announced.
        /// </summary>
        public decimal DescontoTotalPedido
        {
            get => this._descontoTotal;
            set
            {
                if (decimal.Equals(this._descontoTotal, value))
                    return;
                this._descontoTotal = value;
                this.OnPropertyChanged(nameof (DescontoTotalPedido));
            }
        }

        public int IdTipoFrete
        {
            get => this._idTipoFrete;
            set
            {
                if (this._idTipoFrete == value)
                    return;
                this._idTipoFrete = value;
                this.OnPropertyChanged(nameof (IdTipoFrete));
            }
        }

        /// <summary>
        /// IdSessao and IdPolitica are plain numbers here; the setters run no lookup or range
        /// check, so negative values are stored too.
        /// </summary>
        public int IdSessao
        {
            get => this._idSessao;
            set
            {
                if (this._idSessao == value)
                    return;
                this._idSessao = value;
                this.OnPropertyChanged(nameof (IdSessao));
            }
        }

        public string OrigemPedido
        {
            get => this._origemPedido;
            set
            {
                if (string.Equals(this._origemPedido, value, StringComparison.Ordinal))
                    return;
                this._origemPedido = value;
                this.OnPropertyChanged(nameof (OrigemPedido));
            }
        }

        public int IdPolitica
        {
            get => this._idPolitica;
            set
            {
                if (this._idPolitica == value)
                    return;
                this._idPolitica = value;
                this.OnPropertyChanged(nameof (IdPolitica));
            }
        }

        /// <summary>
        /// Like the other int identifiers, this defaults to 0, and assigning 0 before any other
        /// value produces no notification.
        /// </summary>
        public int IdPedidoCatalogo
        {
            get => this._idPedidoCatalogo;
            set
            {
                if (this._idPedidoCatalogo == value)
                    return;
                this._idPedidoCatalogo = value;
                this.OnPropertyChanged(nameof (IdPedidoCatalogo));
            }
        }
    }
}
