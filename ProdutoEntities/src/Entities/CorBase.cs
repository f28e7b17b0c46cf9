/*
 * Plain color data as auto-properties with no change notification, shared by Cor and CorAdm.
 */
namespace ProdutoEntities.Entities
{
    public class CorBase
    {
        public int IdCor { get; set; }
        public string Valor { get; set; }
        public string Nome { get; set; }
    }
}
