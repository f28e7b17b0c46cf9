/*
 * Pairs a header and a description with an EnumTipoTextoCompartilhamento type.
 */
using System;
using UsuarioEntities.Enum;

namespace SyraBex.Models
{
    public class MenuTextoCompartilhamento
    {
        public string Header { get; set; }
        public string Description { get; set; }
        public EnumTipoTextoCompartilhamento Type { get; set; }
    }
}
