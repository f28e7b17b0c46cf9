/*
 * Declares Address as an empty type with no members; Customer uses it.
 */
namespace DomainPayment.Entities.BrasPag.Transaction
{
    public class Address
    {
    }
}
