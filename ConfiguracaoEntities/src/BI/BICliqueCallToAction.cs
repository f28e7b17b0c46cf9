/*
 * Plain data holder for a call-to-action click with two ids, Url, So and a DataClique that may be
 * null.
 */
using System;

namespace ConfiguracaoEntities.Entities.BI
{
    public class BICliqueCallToAction
    {
        public int IdVendedorUsuario { get; set; }
        public int IdBICallToAction { get; set; }
        public string Url { get; set; }
        public string So { get; set; }
        public DateTime? DataClique { get; set; }
    }
}
