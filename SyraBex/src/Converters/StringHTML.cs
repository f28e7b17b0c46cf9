/*
 * Turns an HTML fragment into plain text in two passes. A regular expression first deletes every
 * tag. Then a fixed list of named entities is replaced one by one: accented Latin letters, ç and
 * ñ, the markup characters, a closing quote, the ordinal sign and the non-breaking space. Entities
 * not in the list, including numeric ones such as "&#233;", pass through unchanged. A null input
 * makes Regex.Replace throw.
 */
using System;
using System.Text.RegularExpressions;

namespace SyraBex.Converters
{
    public static class StringHTML
    {
        public static string RemoveHTMLFormatation(string HTMLString)
        {
            // A tag is anything from '<' to the next '>', with no nesting. "a <b>bold</b> c"
            // becomes "a bold c". "1 < 2" stays as it is because no '>' follows, while "1 < 2 > 0"
            // loses the middle and becomes "1  0".
            HTMLString = Regex.Replace(HTMLString, @"<[^>]*>", String.Empty);

            // string.Replace compares ordinally, so entity names must match case exactly;
            // "&AACUTE;" is left alone. Each replacement text contains no '&', so the order of
            // these accented-letter lines does not change the result.
            HTMLString = HTMLString.Replace("&Aacute;", "Á");
            HTMLString = HTMLString.Replace("&aacute;", "á");
            HTMLString = HTMLString.Replace("&Acirc;", "Â");
            HTMLString = HTMLString.Replace("&acirc;", "â");
            HTMLString = HTMLString.Replace("&Agrave;", "À");
            HTMLString = HTMLString.Replace("&agrave;", "à");
            HTMLString = HTMLString.Replace("&Aring;", "Å");
            HTMLString = HTMLString.Replace("&aring;", "å");
            HTMLString = HTMLString.Replace("&Atilde;", "Ã");
            HTMLString = HTMLString.Replace("&atilde;", "ã");
            HTMLString = HTMLString.Replace("&Auml;", "Ä");
            HTMLString = HTMLString.Replace("&auml;", "ä");
            HTMLString = HTMLString.Replace("&AElig;", "Æ");
            HTMLString = HTMLString.Replace("&aelig;", "æ");
            HTMLString = HTMLString.Replace("&Eacute;", "É");
            HTMLString = HTMLString.Replace("&eacute;", "é");
            HTMLString = HTMLString.Replace("&Ecirc;", "Ê");
            HTMLString = HTMLString.Replace("&ecirc;", "ê");
            HTMLString = HTMLString.Replace("&Egrave;", "È");
            HTMLString = HTMLString.Replace("&egrave;", "è");
            HTMLString = HTMLString.Replace("&Euml;", "Ë");
            HTMLString = HTMLString.Replace("&euml;", "ë");
            HTMLString = HTMLString.Replace("&ETH;", "Ð");
            HTMLString = HTMLString.Replace("&eth;", "ð");
            HTMLString = HTMLString.Replace("&Iacute;", "Í");
            HTMLString = HTMLString.Replace("&iacute;", "í");
            HTMLString = HTMLString.Replace("&Icirc;", "Î");
            HTMLString = HTMLString.Replace("&icirc;", "î");
            HTMLString = HTMLString.Replace("&Igrave;", "Ì");
            HTMLString = HTMLString.Replace("&igrave;", "ì");
            HTMLString = HTMLString.Replace("&Iuml;", "Ï");
            HTMLString = HTMLString.Replace("&iuml;", "ï");
            HTMLString = HTMLString.Replace("&Oacute;", "Ó");
            HTMLString = HTMLString.Replace("&oacute;", "ó");
            HTMLString = HTMLString.Replace("&Ocirc;", "Ô");
            HTMLString = HTMLString.Replace("&ocirc;", "ô");
            HTMLString = HTMLString.Replace("&Ograve;", "Ò");
            HTMLString = HTMLString.Replace("&ograve;", "ò");
            HTMLString = HTMLString.Replace("&Oslash;", "Ø");
            HTMLString = HTMLString.Replace("&oslash;", "ø");
            HTMLString = HTMLString.Replace("&Otilde;", "Õ");
            HTMLString = HTMLString.Replace("&otilde;", "õ");
            HTMLString = HTMLString.Replace("&Ouml;", "Ö");
            HTMLString = HTMLString.Replace("&ouml;", "ö");
            HTMLString = HTMLString.Replace("&Uacute;", "Ú");
            HTMLString = HTMLString.Replace("&uacute;", "ú");
            HTMLString = HTMLString.Replace("&Ucirc;", "Û");
            HTMLString = HTMLString.Replace("&ucirc;", "û");
            HTMLString = HTMLString.Replace("&Ugrave;", "Ù");
            HTMLString = HTMLString.Replace("&ugrave;", "ù");
            HTMLString = HTMLString.Replace("&Uuml;", "Ü");
            HTMLString = HTMLString.Replace("&uuml;", "ü");
            HTMLString = HTMLString.Replace("&Ccedil;", "Ç");
            HTMLString = HTMLString.Replace("&ccedil;", "ç");
            HTMLString = HTMLString.Replace("&Ntilde;", "Ñ");
            HTMLString = HTMLString.Replace("&ntilde;", "ñ");
            // Tags are removed before entities are decoded. So "&lt;b&gt;" comes out as the
            // literal text "<b>" and is not stripped.
            HTMLString = HTMLString.Replace("&lt;", "<");
            HTMLString = HTMLString.Replace("&gt;", ">");
            // &amp; is decoded after &lt; and &gt;, so only one level is undone. For example,
            // "&amp;lt;" becomes "&lt;", not "<".
            HTMLString = HTMLString.Replace("&amp;", "&");
            // Only the closing double-quote entity is handled, and it becomes a plain '"'.
            HTMLString = HTMLString.Replace("&rdquo;", "\"");
            HTMLString = HTMLString.Replace("&ordm;", "º");
            // The non-breaking space becomes an ordinary space character.
            HTMLString = HTMLString.Replace("&nbsp;", " ");

            return HTMLString;
        }
    }
}
