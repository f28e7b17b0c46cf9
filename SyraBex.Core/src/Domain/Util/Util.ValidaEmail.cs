/*
 * Matches the whole string case-insensitively: allowed local-part symbols in dot-separated runs,
 * then domain labels that neither start nor end with a hyphen.
 */
using System.Net.Mail;
using System.Text.RegularExpressions;
namespace SyraBex.Core.Domain.Util
{
    public static partial class Util
    {
        public static bool ValidaEmail(string email)
        {
            string textoValidacao = @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z";

            // A null email throws ArgumentNullException; \Z also accepts one trailing newline.
            return Regex.IsMatch(email, textoValidacao, RegexOptions.IgnoreCase);
        }
    }
}
