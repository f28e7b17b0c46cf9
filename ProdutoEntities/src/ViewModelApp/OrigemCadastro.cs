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
        Importacao = 3,

        // Names the app uses for the origins above.
        MOBILE = App,
        Manual = App,
        _4Videos = Integracao
    }
}
