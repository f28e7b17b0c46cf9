/*
 * A shipping charge row: a name, an EFreteTipo, a decimal value, start and end CEP strings, start
 * and end weights as doubles, and an integer Prazo.
 */
using CalbeMex.Entities.Fretes;
using SyraBex.Core.Domain;

namespace CalbeMex.Entities.FretePagamentos
{
    public class FretePagamento : BaseDomain
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        /// <summary>
        /// EFreteTipo starts at 1, so an unset Tipo holds 0, which names no member.
        /// </summary>
        public EFreteTipo Tipo { get; set; }
        public decimal Valor { get; set; }
        public string CEPInicio { get; set; }
        public string CEPFim { get; set; }
        public double PesoInicio { get; set; }
        public double PesoFim { get; set; }
        public int Prazo { get; set; }
    }
}
