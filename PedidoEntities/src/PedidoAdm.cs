/*
 * Carries an order together with its address, owner, seller, customer, freight, coupon and
 * CliqueRetire data as plain auto-properties, with no base class and no change notification;
 * nested objects stay null until assigned.
 */
using CalbeMex.Entities.CliqueRetire.Adm;
using PedidoEntities.Cupom;
using ProdutoEntities.Entities;
using System.Collections.Generic;
using System;

namespace PedidoEntities
{
    public class PedidoAdm
    {
        public int IdPedido { get; set; }

        public System.DateTime DataHora { get; set; }

        public decimal ValorEntrega { get; set; }

        public decimal Total { get; set; }

        public string UrlPedido { get; set; }

        public PedidoStatus UltimoStatus { get; set; }

        public bool Despachado { get; set; }

        public string HashPedido { get; set; }

        /// <summary>
        /// ItensPedido holds a collection of items while Itens holds a single item; the two are
        /// independent and either may be null.
        /// </summary>
        public IEnumerable<PedidoItemAdm> ItensPedido { get; set; }

        public PedidoItemAdm Itens { get; set; }

        public PedidoEnderecoAdm Endereco { get; set; }

        public PedidoProprietarioAdm Proprietario { get; set; }

        public PedidoVendedorAdm Vendedor { get; set; }

        public PedidoClienteAdm Cliente { get; set; }

        public Frete PedidoFrete { get; set; }

        public string IdFreteExterno { get; set; }

        public string NSU { get; set; }

        public decimal DescontoPedido { get; set; }

        public string Observacao { get; set; }

        public CupomDescontoAdm CupomDesconto { get; set; }

        public CliqueRetirePedidoAdm PedidoCliqueRetire { get; set; }

        public int NumeroParcela { get; set; }

        /// <summary>
        /// The only property with an initializer, so a new instance starts at SyraBex rather than
        /// the type's default.
        /// </summary>
        public EnumTipoFormaPagamento FormaPagamento { get; set; } = EnumTipoFormaPagamento.SyraBex;
    }
}
