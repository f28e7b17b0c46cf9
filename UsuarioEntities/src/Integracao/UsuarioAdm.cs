/*
 * Subclass of BaseDomain that adds no members of its own.
 */
using SyraBex.Core.Domain;

namespace UsuarioEntities.Integracao
{
    public class UsuarioAdm : BaseDomain
    {
    }
}
