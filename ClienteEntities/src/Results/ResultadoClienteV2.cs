using System.Collections.Generic;
using ClienteEntities.Entities;

namespace ClienteEntities.Results
{
    /// <summary>
    /// One page of the customer list.
    /// </summary>
    public class ResultadoClienteV2
    {
        public IEnumerable<Cliente> Clientes { get; set; }
    }
}
