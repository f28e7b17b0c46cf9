/*
 * Carries Cavv, Xid and Eci values from externally performed 3D Secure authentication.
 */
namespace PagamentoEntities.Entities.BrasPag.Contracts
{
    public class ExternalAuthentication
    {
        public string Cavv { get; set; }
        public string Xid { get; set; }
        public string Eci { get; set; }
    }
}
