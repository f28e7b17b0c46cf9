using System.ComponentModel.DataAnnotations;

namespace ProdutoEntities.ViewModelApp
{
    /// <summary>
    /// Starts at 1; default(OrigemCadastro) is 0 and unnamed.
    /// </summary>
    public enum OrigemCadastro
    {
        App = 1,
        Integracao = 2,
        Importacao = 3
    }
}
