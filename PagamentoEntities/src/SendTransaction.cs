/*
 * Plain input model for a card transaction. It holds the vendor user and order ids, a hash and a
 * card token, the holder's name, phone, birth date and CPF, the installment count and value, the
 * brand and a TransactionType. Each member carries a Required attribute whose message names the
 * missing field. These checks apply only when DataAnnotations validation is run, since the
 * auto-properties accept any value.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace PagamentoEntities.Entities
{
    public class SendTransaction
    {
        [Required(ErrorMessage="Id do Vendedor Usuário é obrigatório")]
        public int IdVendedorUsuario { get; set; }

        [Required(ErrorMessage="Id do Pedido é obrigatório")]
        public int IdPedido { get; set; }

        [Required(ErrorMessage="Hash do PagSeguro é obrigatório")]
        public string HashPagSeguro { get; set; }

        [Required(ErrorMessage="Token do cartão de crédito é obrigatório")]
        public string TokenCartao { get; set; }

        [Required(ErrorMessage="Nome do proprietário do cartão é obrigatório")]
        public string Nome { get; set; }

        [Required(ErrorMessage="Telefone do proprietário do cartão é obrigatório")]
        public string Telefone { get; set; }

        [Required(ErrorMessage="Data de nascimento do proprietário do cartão é obrigatório")]
        public DateTime DataNascimento { get; set; }

        /// <summary>
        /// CPF is a string with no format check, so any punctuation is kept as given.
        /// </summary>
        [Required(ErrorMessage="CPF do proprietário do cartão é obrigatório")]
        public string CPF { get; set; }
        
        [Required(ErrorMessage="Quantidade de parcelas é obrigatório")]
        public int QuantidadeParcela { get; set; }

        [Required(ErrorMessage="Valor das parcelas é obrigatório")]
        public decimal ValorParcela { get; set; }

        [Required(ErrorMessage="Bandeira é obrigatório")]
        public string Bandeira { get; set; }

        [Required(ErrorMessage = "TransactionType é obrigatório")]
        public TransactionType TransactionType { get; set; }

    }
}
