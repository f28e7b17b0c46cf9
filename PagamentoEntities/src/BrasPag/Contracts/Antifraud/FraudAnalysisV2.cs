/*
 * Describes one fraud analysis: how it is sequenced against authorization, the order total,
 * browser and fingerprint data, cart, shipping and merchant fields, and the result fields Id,
 * Status, reason code and reply.
 */
using System;
using System.Collections.Generic;

namespace PagamentoEntities.Entities.BrasPag.Contracts.Antifraud
{
    public class FraudAnalysisV2
    {
        /// <summary>
        /// Kept as a string, not AntifraudSequenceEnum, so any text is accepted.
        /// </summary>
        public string Sequence { get; set; }
        public string SequenceCriteria { get; set; }
        public string Provider { get; set; }
        public long TotalOrderAmount { get; set; }
        public string FingerPrintId { get; set; }
        public Browser Browser { get; set; }
        public Guid Id { get; set; }
        public string Status { get; set; }
        public string FraudAnalysisReasonCode { get; set; }
        public ReplyData ReplyData { get; set; }
        public ShippingV2 Shipping { get; set; }
        public CartV2 Cart { get; set; }
        public List<MerchantDefinedFieldsV2> MerchantDefinedFields { get; set; }
        /// <summary>
        /// Both flags are false when unset.
        /// </summary>
        public bool CaptureOnLowRisk { get; set; }
        public bool VoidOnHighRisk { get; set; }
    }
}
