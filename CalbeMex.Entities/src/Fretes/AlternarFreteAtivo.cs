/*
 * Carries a single Ativo flag, which is false by default.
 */
using System;
using SyraBex.Core.Domain;

namespace CalbeMex.Entities.Fretes
{
    public class AlternarFreteAtivo : BaseDomain
    {
        public Boolean Ativo { get; set; }
    }
}
