/*
 * Two enums with the same member names and values 1 to 5, so a cast through int converts one into
 * the other.
 */
namespace UsuarioEntities
{
    public enum EnumPerfilUsuario
    {
        Proprietario = 1,
        Vendedor = 2,
        Integrador = 3,
        Parceiro = 4,
        Master = 5        
    }

    public enum EPerfilUsuario
    {
        Proprietario = 1,
        Vendedor = 2,
        Integrador = 3,
        Parceiro = 4,
        Master = 5
    }
}
