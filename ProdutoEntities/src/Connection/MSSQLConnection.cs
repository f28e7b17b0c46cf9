using System;

namespace ProdutoEntities.Connection
{
    /// <summary>
    /// Classe para guardar a ConnectionString
    /// </summary>
    public static class MSSQLConnection
    {
        /// <summary>
        /// String de conexão com o SQL Server
        /// </summary>
        public static string ConnectionPool { get; set; }
    }
}
