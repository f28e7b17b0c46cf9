/*
 * Holds a CPF and address fields attached to a contract card, plus a nullable Status and a
 * ReturnCode.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts
{
    public class Avs
    {

        public string Cpf { get; set; }
        public string ZipCode { get; set; }
        public string Street { get; set; }
        public string Number { get; set; }
        public string Complement { get; set; }
        public string District { get; set; }
        public int? Status { get; set; }
        public string ReturnCode { get; set; }
    }
}
