/*
 * Log entry holding two user ids, an inclusion flag and JSON text; from outside, the values can be
 * set only through the four-argument constructor.
 */
namespace UsuarioEntities.Log;

public class UsuarioLog
{
    public int IdUsuario { get; private set; }
    public int IdUsuarioLogado { get; private set; }
    public bool Inclusao { get; private set; }
    public string JsonData { get; private set; }

    public UsuarioLog(int idUsuario, int idUsuarioLogado, bool inclusao, string jsonData)
    {
        IdUsuario = idUsuario;
        IdUsuarioLogado = idUsuarioLogado;
        Inclusao = inclusao;
        JsonData = jsonData;
    }
    
    /// <summary>
    /// Leaves both ids at 0, Inclusao false and JsonData null.
    /// </summary>
    public UsuarioLog() {}
}
