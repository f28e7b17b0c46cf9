/*
 * Extension that removes accents by decomposing to Unicode form D and dropping non-spacing marks,
 * so "ação" becomes "acao"; a null text throws NullReferenceException.
 */
using System;
using System.Linq;
using System.Text;
using System.Globalization;

namespace SyraBex.Core.Domain.Util
{
    public static partial class Util
    {
        public static string RemoverAcentuacao(this String text)
        {
            return new string(text
                .Normalize(NormalizationForm.FormD)
                .Where(ch => CharUnicodeInfo.GetUnicodeCategory(ch) != UnicodeCategory.NonSpacingMark)
                .ToArray());
        }
    }
}
