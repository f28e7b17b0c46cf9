using System;

namespace ProdutoEntities.ReturnApi
{
    //CLASSE DE RETORNO DE ERRO COM REFERENCIA
    #region CLASSERETORNO
    public class ItemErrorImportacaoPlanilhaProdutoGrade
    {
        //Referência do Erro
        public String Item
        {
            get; set;
        }

        //Retorno da Descrição do Erro
        public String Erro
        {
            get; set;
        }
    }
    #endregion

    /// <summary>
    /// Per-image import outcome. Erro is a flag here, whereas in the spreadsheet error item Erro
    /// holds the message text.
    /// </summary>
    public class RetornoImportacaoImagens
    {
        public String NomeImagem { get; set; }
        public Boolean Erro { get; set; }
        public String DescricaoErro { get; set; }
    }
}
