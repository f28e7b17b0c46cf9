/*
 * Builds a lowercase search key from client id, name and phone.
 */
using ClienteEntities.Entities;

namespace SyraBex.Models
{
    public class SearchableCliente : Cliente, ISearchable
    {
        public string GetSearchableKey()
        {
            return $"{IdCliente} {Nome} {Telefone}".ToLower();
        }
    }
}
