namespace ProdutoEntities.Entities
{
    /// <summary>
    /// Members carry no explicit values, so they are 0, 1, 2 in declared order; reordering changes
    /// them.
    /// </summary>
    public enum FreteOrigem
    {
        Padrao,
        Neo,
        DC,

        // Names the app uses: the store's own (hand-set) freight.
        GeradoManualmente = Padrao,
        Loja = Padrao
    }
}
