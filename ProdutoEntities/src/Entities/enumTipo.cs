/*
 * Field kinds 1 to 5; the upper-case names are aliases that share those values.
 */
namespace ProdutoEntities.Entities
{
    public enum enumTipo
    {
        Texto = 1,
        Cor = 2,
        Imagem = 3,
        Checkbox = 4,
        Radio = 5,

        TEXTO = Texto,
        COR = Cor,
        IMAGEM = Imagem
    }
}
