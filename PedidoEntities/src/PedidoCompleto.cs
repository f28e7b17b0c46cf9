/*
 * Holds one complete order: every property keeps its value in a private field, and its setter
 * compares the incoming value with that field, returns at once when they are equal, and otherwise
 * stores it and calls the inherited OnPropertyChanged with the property's name. The class computes
 * nothing, so totals, discount, status code and text, freight code and name, and transaction
 * fields are separate values that whoever fills the object must keep consistent. Order lines come
 * in Produtos as PedidoDetalheGrade items, and nested objects are held by reference, so edits made
 * inside them never pass through these setters.
 */
using System;
using System.Collections.ObjectModel;
using SyraBex.Core.Domain;

using PedidoEntities.Cupom;
using ProdutoEntities.ViewModelApp;

namespace PedidoEntities
{
    /// <summary>
    /// Every setter below repeats one pattern, so a new property should copy it: compare with the
    /// field using the type's matching equality, return when equal, then assign and pass the
    /// property's own name to OnPropertyChanged.
    /// </summary>
    public class PedidoCompleto : BaseDomain
    {
        private int _idPerfilUsuario;
        public int IdPerfilUsuario
        {
            get
            {
                return this._idPerfilUsuario;
            }
            set
            {
                // Setting the value already held, e.g. 7 over 7, returns before the assignment, so
                // a repeated write raises no notification.
                if (this._idPerfilUsuario == value)
                {
                    return;
                }

                this._idPerfilUsuario = value;
                // The name travels as a string literal; renaming the property without editing this
                // text would report a name that no longer matches any property.
                this.OnPropertyChanged("IdPerfilUsuario");
            }
        }

        private int _idVendedorUsuario;
        public int IdVendedorUsuario
        {
            get
            {
                return this._idVendedorUsuario;
            }
            set
            {
                if (this._idVendedorUsuario == value)
                {
                    return;
                }

                this._idVendedorUsuario = value;
                this.OnPropertyChanged("IdVendedorUsuario");
            }
        }

        private int _idProprietario;
        public int IdProprietario
        {
            get
            {
                return this._idProprietario;
            }
            set
            {
                if (this._idProprietario == value)
                {
                    return;
                }

                this._idProprietario = value;
                this.OnPropertyChanged("IdProprietario");
            }
        }

        /// <summary>
        /// NomeVendedor and EmailVendedor are stored copies; they are not looked up from
        /// IdVendedorUsuario when it changes.
        /// </summary>
        private string _nomeVendedor;
        public string NomeVendedor
        {
            get
            {
                return this._nomeVendedor;
            }
            set
            {
                // Ordinal comparison: null over null is no change, but "ana" over "Ana" is one,
                // since every character code, case included, must match.
                if (string.Equals(this._nomeVendedor, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._nomeVendedor = value;
                this.OnPropertyChanged("NomeVendedor");
            }
        }

        private string _emailVendedor;
        public string EmailVendedor
        {
            get
            {
                return this._emailVendedor;
            }
            set
            {
                // Also ordinal, so an address that differs from the stored one only in letter case
                // counts as new and is stored exactly as given.
                if (string.Equals(this._emailVendedor, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._emailVendedor = value;
                this.OnPropertyChanged("EmailVendedor");
            }
        }

        /// <summary>
        /// Kept apart from the Cliente object below; replacing Cliente does not update this name.
        /// </summary>
        private string _nomeCliente;
        public string NomeCliente
        {
            get
            {
                return this._nomeCliente;
            }
            set
            {
                if (string.Equals(this._nomeCliente, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._nomeCliente = value;
                this.OnPropertyChanged("NomeCliente");
            }
        }

        private decimal _totalProdutos;
        public decimal TotalProdutos
        {
            get
            {
                return this._totalProdutos;
            }
            set
            {
                // Decimal == compares value, not scale: with 10.5 stored, assigning 10.50 returns
                // here and the field keeps 10.5, so the scale kept is that of the first equal
                // value set.
                if (this._totalProdutos == value)
                {
                    return;
                }

                this._totalProdutos = value;
                this.OnPropertyChanged("TotalProdutos");
            }
        }

        private decimal _valorEntrega;
        public decimal ValorEntrega
        {
            get
            {
                return this._valorEntrega;
            }
            set
            {
                // As with TotalProdutos, equality is by decimal value, so 5 and 5.00 are the same
                // here and the second write is ignored.
                if (this._valorEntrega == value)
                {
                    return;
                }

                this._valorEntrega = value;
                this.OnPropertyChanged("ValorEntrega");
            }
        }

        /// <summary>
        /// Stored as given: Total is not computed from TotalProdutos, ValorEntrega and
        /// DescontoTotalPedido, and changing any of those leaves it as it was.
        /// </summary>
        private decimal _total;
        public decimal Total
        {
            get
            {
                return this._total;
            }
            set
            {
                if (this._total == value)
                {
                    return;
                }

                this._total = value;
                this.OnPropertyChanged("Total");
            }
        }

        /// <summary>
        /// A separate amount; nothing in this class subtracts it from Total or checks that it stays
        /// below TotalProdutos.
        /// </summary>
        private decimal _descontoTotalPedido;
        public decimal DescontoTotalPedido
        {
            get
            {
                return this._descontoTotalPedido;
            }
            set
            {
                if (this._descontoTotalPedido == value)
                {
                    return;
                }

                this._descontoTotalPedido = value;
                this.OnPropertyChanged("DescontoTotalPedido");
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
                if (this._idPedido == value)
                {
                    return;
                }

                this._idPedido = value;
                this.OnPropertyChanged("IdPedido");
            }
        }

        /// <summary>
        /// Holds the status as a StatusPedido value, while the string property StatusPedido below
        /// holds text; neither is derived from the other, so both must be set for them to agree.
        /// </summary>
        private StatusPedido _idStatusPedido;
        public StatusPedido IdStatusPedido
        {
            get
            {
                return this._idStatusPedido;
            }
            set
            {
                if (this._idStatusPedido == value)
                {
                    return;
                }

                this._idStatusPedido = value;
                this.OnPropertyChanged("IdStatusPedido");
            }
        }

        private string _statusPedido;
        public string StatusPedido
        {
            get
            {
                return this._statusPedido;
            }
            set
            {
                // Writing text here does not change IdStatusPedido, and a mismatch between the two
                // is not detected by this class.
                if (string.Equals(this._statusPedido, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._statusPedido = value;
                this.OnPropertyChanged("StatusPedido");
            }
        }

        private string _hashPedido;
        public string HashPedido
        {
            get
            {
                return this._hashPedido;
            }
            set
            {
                // Compared ordinally like the other strings; the class neither computes nor checks
                // this value.
                if (string.Equals(this._hashPedido, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._hashPedido = value;
                this.OnPropertyChanged("HashPedido");
            }
        }

        private DateTime _dataHora;
        public DateTime DataHora
        {
            get
            {
                return this._dataHora;
            }
            set
            {
                // DateTime == compares ticks only and ignores Kind, so a value with the same ticks
                // but a different Kind returns here and the stored Kind is kept.
                if (this._dataHora == value)
                {
                    return;
                }

                this._dataHora = value;
                this.OnPropertyChanged("DataHora");
            }
        }

        /// <summary>
        /// Kept as plain text; it is not built from IdPedido or HashPedido here.
        /// </summary>
        private string _urlPedido;
        public string UrlPedido
        {
            get
            {
                return this._urlPedido;
            }
            set
            {
                if (string.Equals(this._urlPedido, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._urlPedido = value;
                this.OnPropertyChanged("UrlPedido");
            }
        }

        private ObservableCollection<PedidoDetalheGrade> _produtos;
        public ObservableCollection<PedidoDetalheGrade> Produtos
        {
            get
            {
                return this._produtos;
            }
            set
            {
                // ObservableCollection keeps reference equality, so only assigning a different
                // collection instance notifies; adding or removing items on the current one never
                // runs this setter.
                if (object.Equals(this._produtos, value))
                {
                    return;
                }

                this._produtos = value;
                this.OnPropertyChanged("Produtos");
            }
        }

        private ClientePedidoCompleto _cliente;
        public ClientePedidoCompleto Cliente
        {
            get
            {
                return this._cliente;
            }
            set
            {
                // object.Equals is true for two nulls or the same instance, otherwise it defers to
                // the stored object's Equals, so any override in ClientePedidoCompleto decides
                // whether a replacement counts as a change.
                if (object.Equals(this._cliente, value))
                {
                    return;
                }

                this._cliente = value;
                this.OnPropertyChanged("Cliente");
            }
        }


        /// <summary>
        /// A collection of PedidoStatus entries, kept apart from the single IdStatusPedido and
        /// StatusPedido values; adding an entry updates neither.
        /// </summary>
        private ObservableCollection<PedidoStatus> _pedidoStatus;
        public ObservableCollection<PedidoStatus> PedidoStatus
        {
            get
            {
                return this._pedidoStatus;
            }
            set
            {
                if (object.Equals(this._pedidoStatus, value))
                {
                    return;
                }

                this._pedidoStatus = value;
                this.OnPropertyChanged("PedidoStatus");
            }
        }

        /// <summary>
        /// IdFrete and NomeFrete are set independently; assigning one leaves the other as it was.
        /// </summary>
        private TipoFrete _idFrete;
        public TipoFrete IdFrete
        {
            get
            {
                return this._idFrete;
            }
            set
            {
                if (this._idFrete == value)
                {
                    return;
                }

                this._idFrete = value;
                this.OnPropertyChanged("IdFrete");
            }
        }

        private string _nomeFrete;
        public string NomeFrete
        {
            get
            {
                return this._nomeFrete;
            }
            set
            {
                if (string.Equals(this._nomeFrete, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._nomeFrete = value;
                this.OnPropertyChanged("NomeFrete");
            }
        }

        private string _nsu;
        public string Nsu
        {
            get
            {
                return this._nsu;
            }
            // Plain text with no format check; any string, null included, is stored when it
            // differs from the current one.
            set
            {
                if (string.Equals(this._nsu, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._nsu = value;
                this.OnPropertyChanged("Nsu");
            }
        }

        private string _tid;
        public string TID
        {
            get
            {
                return this._tid;
            }
            set
            {
                if (string.Equals(this._tid, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._tid = value;
                this.OnPropertyChanged("TID");
            }
        }

        /// <summary>
        /// The backing field is named _codigoDeAutorizacao, but the name passed on is the
        /// property's, CodigoAutorizacao.
        /// </summary>
        private string _codigoDeAutorizacao;
        public string CodigoAutorizacao
        {
            get
            {
                return this._codigoDeAutorizacao;
            }
            set
            {
                if (string.Equals(this._codigoDeAutorizacao, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._codigoDeAutorizacao = value;
                this.OnPropertyChanged("CodigoAutorizacao");
            }
        }

        private string _bandeira;
        public string Bandeira
        {
            get
            {
                return this._bandeira;
            }
            set
            {
                if (string.Equals(this._bandeira, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._bandeira = value;
                this.OnPropertyChanged("Bandeira");
            }
        }

        private int _numeroParcela;
        public int NumeroParcela
        {
            get
            {
                return this._numeroParcela;
            }
            set
            {
                // No range check: zero or a negative count is stored and notified like any other
                // value.
                if (this._numeroParcela == value)
                {
                    return;
                }

                this._numeroParcela = value;
                this.OnPropertyChanged("NumeroParcela");
            }
        }

        /// <summary>
        /// No length limit is applied here; the text is stored exactly as given.
        /// </summary>
        private string _observacao;
        public string Observacao
        {
            get
            {
                return this._observacao;
            }
            set
            {
                if (string.Equals(this._observacao, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._observacao = value;
                this.OnPropertyChanged("Observacao");
            }
        }

        private FreteExterno _freteExterno;
        public FreteExterno FreteExterno
        {
            get
            {
                return this._freteExterno;
            }
            set
            {
                // Compared and replaced as a whole object; edits to members of the FreteExterno
                // already held do not pass through here.
                if (object.Equals(this._freteExterno, value))
                {
                    return;
                }

                this._freteExterno = value;
                this.OnPropertyChanged("FreteExterno");
            }
        }

        private PedidoFormaPagamento _formaPagamento;
        public PedidoFormaPagamento FormaPagamento
        {
            get
            {
                return this._formaPagamento;
            }
            set
            {
                // As with the other object properties, setting the very same instance again
                // returns here, while a distinct but equal instance depends on the type's Equals.
                if (object.Equals(this._formaPagamento, value))
                {
                    return;
                }

                this._formaPagamento = value;
                this.OnPropertyChanged("FormaPagamento");
            }
        }

        /// <summary>
        /// Storing a coupon changes neither DescontoTotalPedido nor Total; this class applies no
        /// discount itself.
        /// </summary>
        private CupomDesconto _cupomDesconto;
        public CupomDesconto CupomDesconto
        {
            get
            {
                return this._cupomDesconto;
            }
            set
            {
                if (object.Equals(this._cupomDesconto, value))
                {
                    return;
                }

                this._cupomDesconto = value;
                this.OnPropertyChanged("CupomDesconto");
            }
        }

        private int _idSessao;
        public int IdSessao
        {
            get
            {
                return this._idSessao;
            }
            set
            {
                if (this._idSessao == value)
                {
                    return;
                }

                this._idSessao = value;
                this.OnPropertyChanged("IdSessao");
            }
        }

        private string _origemPedido;
        public string OrigemPedido
        {
            get
            {
                return this._origemPedido;
            }
            set
            {
                // Ordinal comparison, so values differing only in case are stored as different
                // ones.
                if (string.Equals(this._origemPedido, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._origemPedido = value;
                this.OnPropertyChanged("OrigemPedido");
            }
        }

        private int _idPolitica;
        public int IdPolitica
        {
            get
            {
                return this._idPolitica;
            }
            set
            {
                if (this._idPolitica == value)
                {
                    return;
                }

                this._idPolitica = value;
                this.OnPropertyChanged("IdPolitica");
            }
        }


        /// <summary>
        /// A separate id from IdPedido; neither is filled from the other.
        /// </summary>
        private int _idPedidoCatalogo;
        public int IdPedidoCatalogo
        {
            get
            {
                return this._idPedidoCatalogo;
            }
            set
            {
                if (this._idPedidoCatalogo == value)
                {
                    return;
                }

                this._idPedidoCatalogo = value;
                this.OnPropertyChanged("IdPedidoCatalogo");
            }
        }

    }
}
