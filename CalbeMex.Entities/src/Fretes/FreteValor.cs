/*
 * One value row of a Frete, with the same fields as FretePagamento except Tipo: name, value, CEP
 * start and end, weight start and end, and Prazo.
 */
using SyraBex.Core.Domain;

namespace CalbeMex.Entities.Fretes
{
    public class FreteValor : BaseDomain
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public decimal Valor { get; set; }
        public string CEPInicio { get; set; }
        public string CEPFim { get; set; }
        public double PesoInicio { get; set; }
        public double PesoFim { get; set; }
        public int Prazo { get; set; }
    }
}
