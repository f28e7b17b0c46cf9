/*
 * Has the same fields as AtualizarFrete except Ativo.
 */
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace CalbeMex.Entities.Fretes
{
    public class CriarFrete : BaseDomain
    {
        public string Nome { get; set; }
        public EFreteRegiao Regiao { get; set; }
        public int IdEstado { get; set; }
        /// <summary>
        /// Starts as an empty HashSet, so enumeration works without a null check unless a caller
        /// assigns null.
        /// </summary>
        public IEnumerable<int> IdCidades { get; set; } = new HashSet<int>();
        public int Prazo { get; set; }
        public decimal Valor { get; set; }
    }
}
