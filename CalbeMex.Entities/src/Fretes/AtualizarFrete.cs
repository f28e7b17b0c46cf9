/*
 * Input for updating a shipment rule: name, region, state id, city ids, Prazo, value and Ativo.
 */
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace CalbeMex.Entities.Fretes
{
    public class AtualizarFrete : BaseDomain
    {
        public string Nome { get; set; }
        public EFreteRegiao Regiao { get; set; }
        public int IdEstado { get; set; }
        /// <summary>
        /// Starts as an empty HashSet, so it is not null unless a caller sets it to null; a
        /// sequence a caller assigns may still hold duplicates.
        /// </summary>
        public IEnumerable<int> IdCidades { get; set; } = new HashSet<int>();
        public int Prazo { get; set; }
        public decimal Valor { get; set; }
        public bool Ativo { get; set; }
    }
}
