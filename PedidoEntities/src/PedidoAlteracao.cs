/*
 * Holds a subset of an order's fields, using the same compare, store, then notify setters as
 * Pedido on top of BaseDomain. Client id, delivery value, product total, discount and both
 * creation flags are nullable, so an unassigned value stays null and can be told apart from zero
 * or false. It adds Observacao and the CriadoWeb and CriadoPorCatalogo flags, and has no
 * timestamp, quantity, prices, status or dispatch fields. Setters use the == operator, which for
 * these types gives the same results as the explicit Equals calls in Pedido.
 */
using SyraBex.Core.Domain;

namespace PedidoEntities
{
    public class PedidoAlteracao : BaseDomain
    {
        private int _idPedido;
        private int _idVendedorUsuario;
        /// <summary>
        /// Nullable fields start as null rather than zero or false; the plain int fields start at
        /// 0.
        /// </summary>
        private int? _idCliente;
        private decimal? _valorEntrega;
        private decimal? _totalProdutos;
        private decimal? _descontoTotal;
        private int _idFrete;
        private string _nomeCliente;
        private string _cep;
        private string _endereco;
        private string _numero;
        private string _bairro;
        private string _complemento;
        private string _cidade;
        private string _estado;
        private string _telefoneCliente;
        private bool? _criadoWeb;
        private bool? _criadoPorCatalogo;
        private int _idPedidoCatalogo;
        private string _codigoPedidoDC;
        private string _observacao;
        private int _idPolitica;
        private int _idSessao;

        public int IdPedido
        {
            get => _idPedido;
            set
            {
                if (_idPedido == value)
                    return;
                _idPedido = value;
                OnPropertyChanged(nameof(IdPedido));
            }
        }
        public int IdVendedorUsuario
        {
            get => _idVendedorUsuario;
            set
            {
                if (_idVendedorUsuario == value)
                    return;
                _idVendedorUsuario = value;
                OnPropertyChanged(nameof(IdVendedorUsuario));
            }
        }

        /// <summary>
        /// Lifted == on int? counts null == null as true, so a first null assignment is silent.
        /// Going from null to 0 is a change and notifies, and so does going from 7 back to null.
        /// </summary>
        public int? IdCliente
        {
            get => _idCliente;
            set
            {
                if (_idCliente == value)
                    return;
                _idCliente = value;
                OnPropertyChanged(nameof(IdCliente));
            }
        }

        /// <summary>
        /// decimal? == compares numeric value, so with 10.0m stored, assigning 10.00m is silent and
        /// the old scale remains; null against any number, including 0, counts as a change.
        /// </summary>
        public decimal? ValorEntrega
        {
            get => _valorEntrega;
            set
            {
                if (_valorEntrega == value)
                    return;
                _valorEntrega = value;
                OnPropertyChanged(nameof(ValorEntrega));
            }
        }

        public decimal? TotalProdutos
        {
            get => _totalProdutos;
            set
            {
                if (_totalProdutos == value)
                    return;
                _totalProdutos = value;
                OnPropertyChanged(nameof(TotalProdutos));
            }
        }

        /// <summary>
        /// Backed by _descontoTotal; the discount is only stored here and is not applied to
        /// TotalProdutos or ValorEntrega.
        /// </summary>
        public decimal? DescontoTotalPedido
        {
            get => _descontoTotal;
            set
            {
                if (_descontoTotal == value)
                    return;
                _descontoTotal = value;
                OnPropertyChanged(nameof(DescontoTotalPedido));
            }
        }

        /// <summary>
        /// Unlike the nullable amounts, IdFrete is a plain int, so its starting 0 cannot be told
        /// apart from an explicitly assigned 0.
        /// </summary>
        public int IdFrete
        {
            get => _idFrete;
            set
            {
                if (_idFrete == value)
                    return;
                _idFrete = value;
                OnPropertyChanged(nameof(IdFrete));
            }
        }

        /// <summary>
        /// The == operator on strings is ordinal and case-sensitive, so "rua a" and "Rua A" differ
        /// and notify; two nulls are equal and stay silent.
        /// </summary>
        public string NomeCliente
        {
            get => _nomeCliente;
            set
            {
                if (_nomeCliente == value)
                    return;
                _nomeCliente = value;
                OnPropertyChanged(nameof(NomeCliente));
            }
        }

        public string CEP
        {
            get => _cep;
            set
            {
                if (_cep == value)
                    return;
                _cep = value;
                OnPropertyChanged(nameof(CEP));
            }
        }

        public string Endereco
        {
            get => _endereco;
            set
            {
                if (_endereco == value)
                    return;
                _endereco = value;
                OnPropertyChanged(nameof(Endereco));
            }
        }

        public string Numero
        {
            get => _numero;
            set
            {
                if (_numero == value)
                    return;
                _numero = value;
                OnPropertyChanged(nameof(Numero));
            }
        }

        public string Bairro
        {
            get => _bairro;
            set
            {
                if (_bairro == value)
                    return;
                _bairro = value;
                OnPropertyChanged(nameof(Bairro));
            }
        }

        public string Complemento
        {
            get => _complemento;
            set
            {
                if (_complemento == value)
                    return;
                _complemento = value;
                OnPropertyChanged(nameof(Complemento));
            }
        }

        public string Cidade
        {
            get => _cidade;
            set
            {
                if (_cidade == value)
                    return;
                _cidade = value;
                OnPropertyChanged(nameof(Cidade));
            }
        }

        public string Estado
        {
            get => _estado;
            set
            {
                if (_estado == value)
                    return;
                _estado = value;
                OnPropertyChanged(nameof(Estado));
            }
        }

        public string TelefoneCliente
        {
            get => _telefoneCliente;
            set
            {
                if (_telefoneCliente == value)
                    return;
                _telefoneCliente = value;
                OnPropertyChanged(nameof(TelefoneCliente));
            }
        }

        /// <summary>
        /// Three-state flag: null, false and true are all different, so moving from null to false
        /// raises a notification.
        /// </summary>
        public bool? CriadoWeb
        {
            get => _criadoWeb;
            set
            {
                if (_criadoWeb == value)
                    return;
                _criadoWeb = value;
                OnPropertyChanged(nameof(CriadoWeb));
            }
        }

        /// <summary>
        /// CriadoPorCatalogo and IdPedidoCatalogo are separate values; setting the flag does not
        /// touch the id, and neither setter checks the other.
        /// </summary>
        public bool? CriadoPorCatalogo
        {
            get => _criadoPorCatalogo;
            set
            {
                if (_criadoPorCatalogo == value)
                    return;
                _criadoPorCatalogo = value;
                OnPropertyChanged(nameof(CriadoPorCatalogo));
            }
        }

        public int IdPedidoCatalogo
        {
            get => _idPedidoCatalogo;
            set
            {
                if (_idPedidoCatalogo == value)
                    return;
                _idPedidoCatalogo = value;
                OnPropertyChanged(nameof(IdPedidoCatalogo));
            }
        }

        /// <summary>
        /// Compared ordinally as a free string, so leading or trailing spaces make a value distinct
        /// and trigger a notification.
        /// </summary>
        public string CodigoPedidoDC
        {
            get => _codigoPedidoDC;
            set
            {
                if (_codigoPedidoDC == value)
                    return;
                _codigoPedidoDC = value;
                OnPropertyChanged(nameof(CodigoPedidoDC));
            }
        }

        /// <summary>
        /// Has no counterpart in Pedido; it is stored as given, with no length or content check.
        /// </summary>
        public string Observacao
        {
            get => _observacao;
            set
            {
                if (_observacao == value)
                    return;
                _observacao = value;
                OnPropertyChanged(nameof(Observacao));
            }
        }


        public int IdPolitica
        {
            get => _idPolitica;
            set
            {
                if (_idPolitica == value)
                    return;
                _idPolitica = value;
                OnPropertyChanged(nameof(IdPolitica));
            }
        }

        /// <summary>
        /// Like IdPolitica, a plain int; assigning 0 on a new instance produces no notification
        /// because it equals the default.
        /// </summary>
        public int IdSessao
        {
            get => _idSessao;
            set
            {
                if (_idSessao == value)
                    return;
                _idSessao = value;
                OnPropertyChanged(nameof(IdSessao));
            }
        }
    }
}
