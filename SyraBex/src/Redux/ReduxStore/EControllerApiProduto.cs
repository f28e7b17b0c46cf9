namespace SyraBex.Redux.ReduxStore
{
    /// <summary>
    /// Version of the product API each controller is called on (the value goes to GetUrlApi).
    /// </summary>
    public enum EControllerApiProduto
    {
        Produto = 2,
        CatalogoItem = 2
    }
}
