/*
 * Wraps a digits-only identifier string. Parsing strips every non-digit and rejects a result
 * shorter than nine digits. A null or blank input is accepted and stored as null, which
 * ReturnValueOrDefault reports as "Isento". Because the implicit conversion from string calls
 * Parse, assigning a string with fewer than nine digits throws ArgumentException.
 */
using System;
using System.Text.RegularExpressions;

namespace SyraBex.Core.Domain.Common
{
    public struct InscricaoEstadual
    {
        private readonly string value;

        InscricaoEstadual(string _value)
        {
            this.value = _value;
        }

        public static implicit operator InscricaoEstadual(string value)
        {
            return Parse(value);
        }

        public static InscricaoEstadual Parse(string _value)
        {
            InscricaoEstadual inscricaoEstadual;
            if (TryParse(_value, out inscricaoEstadual))
                return inscricaoEstadual;
            else
                throw new ArgumentException($"Inscricao Estadual inválida.");
        }

        /// <summary>
        /// Tenta fazer o parse da inscrição estadual
        /// </summary>
        public static bool TryParse(string _value, out InscricaoEstadual inscricaoEstadual)
        {
            // A null or blank input succeeds with a null value, the same state as
            // default(InscricaoEstadual).
            if (!string.IsNullOrWhiteSpace(_value))
            {
                _value = GetOnlyNumbers(_value);

                // Length is counted after stripping, so "12.345.678" becomes "12345678" (eight
                // digits) and fails.
                if (_value.Length < 9)
                {
                    inscricaoEstadual = new InscricaoEstadual(null);
                    return false;
                }
                inscricaoEstadual = new InscricaoEstadual(_value);
                return true;
            }
            else
            {
                inscricaoEstadual = new InscricaoEstadual(null);
                return true;
            }
        }

        /// <summary>
        /// Remove caracteres não númericos de uma string
        /// </summary>
        static string GetOnlyNumbers(string _value)
        {
            if (!string.IsNullOrWhiteSpace(_value))
                return string.Join("", Regex.Split(_value, @"[^\d]"));

            return null;
        }

        /// <summary>
        /// Retorna a inscrição estadual somente com números
        /// </summary>
        public string GetOnlyNumbers()
        {
            return GetOnlyNumbers(this.value);
        }

        public string ReturnValueOrDefault()
        {
            // The stored value is already digits-only, so this returns it as parsed.
            if (!string.IsNullOrWhiteSpace(this.value))
                return this.value;

            return "Isento";
        }


    }
}
