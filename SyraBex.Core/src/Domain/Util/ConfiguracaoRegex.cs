/*
 * Describes one configurable regular expression entry: an optional EnumRegex key, a method name, a
 * value, a description and an active flag.
 */
namespace SyraBex.Core.Domain.Util
{
    public enum EnumRegex
    {
        None = 0,
        ValidarEmail = 1,
        ValidarNomeSobrenome = 2
    }

    public class ConfiguracaoRegex 
    {
        public int IdRegex { get; set; }
        public EnumRegex? EnumRegex { get; set; }
        public string Metodo { get; set; }
        public string Valor { get; set; }
        public string Descricao { get; set; }
        public bool Ativo { get; set; }
    }
}
