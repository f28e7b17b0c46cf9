#region USINGS
using System;
#endregion

namespace ProdutoEntities.Settings
{
    //CLASSE CONFIGURAÇÃO GLOBAL
    #region CONFIG
    public static class Config
    {
        //Atributo retorna Produção ou Homologação
        public static String Ambiente { get; set; }

        //Atributo retorna a versão utilizada do serviço
        public static String Versao { get; set; }
    }
    #endregion
}
