/*
 * Bundles one page of owner search results with the edit flag, the paging settings and the filters
 * that produced the page.
 */
using System.Collections.Generic;
using UsuarioEntities.Filters;
using UsuarioEntities.Settings;

namespace UsuarioEntities.Results
{ 
    public class ResultadoListaConsultaProprietario
    {
        public bool HabilitaEdicao { get; set; }
        public List<Proprietario> Usuarios { get; set; }
        public ConfiguracaoPagina Configuracoes { get; set; }
        public FiltroBuscaProprietario Filtros { get; set; }
    }
}
