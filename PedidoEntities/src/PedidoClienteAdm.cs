/*
 * Holds a customer's identity and contact data as plain auto-properties; an unassigned birth date
 * reads as DateTime.MinValue.
 */
using System;

namespace PedidoEntities
{
    public class PedidoClienteAdm
    {
        public int IdCliente { get; set; }

        public string Nome { get; set; }

        public string IdExterno { get; set; }

        public string TelefoneCliente { get; set; }

        public string CPFCliente { get; set; }

        public string EmailCliente { get; set; }

        public System.DateTime DataNascimentoCliente { get; set; }
    }
}
