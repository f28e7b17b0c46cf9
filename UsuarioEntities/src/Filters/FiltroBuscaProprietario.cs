/*
 * Owner search criteria. Ativo and Inativo are nullable, so each can be left unset; Page starts at
 * 1 and PageSize defaults to 0.
 */
using System;

namespace UsuarioEntities.Filters
{
    public class FiltroBuscaProprietario
    {
        public String NomeComercial { get; set; }
        public String Nome { get; set; }
        public String Email { get; set; }
        public Boolean? Ativo { get; set; }
        public Boolean? Inativo { get; set; }
        public int Page { get; set; } = 1;
        public int PageSize { get; set; }     
    }
}
