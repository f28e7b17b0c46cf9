/*
 * Pairs a description with an integer value and has no behaviour.
 */
namespace SyraBex.Models
{
    public class Parcela
    {
        public string Descricao { get; set; }
        public int Valor { get; set; }
        
    }
}
