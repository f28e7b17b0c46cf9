using System.Collections.Generic;

namespace ProdutoEntities.ReturnApi
{
    //CLASSE DE RETORNO DE IMPORTAÇÃO
    #region RETORNO
    public class RetornoImportacaPlanilhaProdutoGrade
    {
        //Retorna se foi sucesso
        public bool Sucesso { get; set; }

        //Lista de itens com erro
        public List<ItemErrorImportacaoPlanilhaProdutoGrade> ItensError { get; set; }
    }
    #endregion
}
