using System;

namespace PagamentoEntities.Entities.BrasPag
{
    /// <summary>
    /// Pre-order buyer data. CPF_CNPJ holds an individual or company document, per Type.
    /// </summary>
    public class PreOrderCustomer
    {

        public string Name { get; set; }
        public string CPF_CNPJ { get; set; }
        public string PhoneDefault { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// Data de nascimento do usuario
        /// </summary>
        public DateTime? DateBirth { get; set; }
        /// <summary>
        /// F -> Pessoa Física
        /// J -> Pessoa Jurídica
        /// </summary>
        public string Type { get; set; }
    }
}
