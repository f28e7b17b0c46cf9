using System;

namespace PagamentoEntities.Entities.BrasPag.Contracts
{
    /// <summary>
    /// Representa uma transação da recorrência.
    /// </summary>
    public class RecurrentTransaction
    {
        /// <summary>
        /// ID do Plano/Recorrente (cartão)
        /// </summary>
        public Guid RecurrentPaymentId { get; set; }

        /// <summary>
        /// Número da Parcela.
        /// </summary>
        public short PaymentNumber { get; set; }

        /// <summary>
        /// Id da Transação
        /// </summary>
        public Guid TransactionId { get; set; }

        /// <summary>
        /// Número da tentativa.
        /// </summary>
        public byte TryNumber { get; set; }
    }
}
