/*
 * Seller search criteria; by default Ativo and Inativo are both true, and results start at page 1
 * with 10 per page.
 */
using System;

namespace UsuarioEntities.Filters
{
    public class FiltroBuscaVendedor
    {
        public String Nome { get; set; }
        public String Email { get; set; }
        public bool Ativo { get; set; } = true;
        public bool Inativo { get; set; } = true;
        public int Page { get; set; } = 1;
        public int PageSize { get; set; } = 10;
    }
}
