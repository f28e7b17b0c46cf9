/*
 * Returns a seller search: the filters used, the matching Usuario items and the paging settings
 * for the page.
 */
using System.Collections.Generic;
using UsuarioEntities.Filters;
using UsuarioEntities.Settings;
using SyraBex.Core.Domains.Security;

namespace UsuarioEntities.Results
{
    public class ResultadoListaVendedor
    {
        public FiltroBuscaVendedor Filers { get; set; }
        public IEnumerable<Usuario> Result { get; set; }
        public ConfiguracaoPagina Settings { get; set; }
    }
}
