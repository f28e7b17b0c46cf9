/*
 * Groups a name string with an Address; TransactionPayment holds one as its Customer.
 */
namespace DomainPayment.Entities.BrasPag.Transaction
{
    public class Customer
    {
        public string Name { get; set; }
        public Address Address { get; set; }
    }
}
