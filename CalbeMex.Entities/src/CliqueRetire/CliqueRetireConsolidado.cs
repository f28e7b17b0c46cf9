/*
 * Pairs a page number and a page size with a list of ebox entries.
 */
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace CalbeMex.Entities.CliqueRetire
{
    public class CliqueRetireConsolidado : BaseDomain
    {
        public int Pagina { get; set; }
        public int TamanhoPagina { get; set; }
        /// <summary>
        /// There is no initializer, so Eboxes stays null until a caller assigns a list.
        /// </summary>
        public List<CliqueRetireEbox> Eboxes { get; set; }
    }
}
