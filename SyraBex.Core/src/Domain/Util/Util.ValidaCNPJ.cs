/*
 * Checks a 14-digit number by its two trailing mod-11 check digits. After trimming and removing
 * dots, dashes and slashes, it recomputes each digit from a weighted sum and compares both digits
 * with the input's last two characters.
 */
using System;

namespace SyraBex.Core.Domain.Util
{
    public static partial class Util
    {
        public static bool ValidaCNPJ(string cnpj)
        {
            int[] multip1 = new int[12] { 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            int[] multip2 = new int[13] { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            int soma, resto;
            string digito, tempCnpj;
            cnpj = cnpj.Trim();
            cnpj = cnpj.Replace(".", "").Replace("-", "").Replace("/", "");
            // Any other non-digit left in a 14-character string makes int.Parse throw
            // FormatException; a null input throws at Trim.
            if (cnpj.Length != 14)
                return false;
            tempCnpj = cnpj.Substring(0, 12);
            soma = 0;
            for (int i = 0; i < 12; i++)
                soma += int.Parse(tempCnpj[i].ToString()) * multip1[i];
            resto = (soma % 11);
            // A remainder of 0 or 1 gives digit 0, otherwise the digit is 11 minus the remainder:
            // a sum of 102 leaves 3, giving 8.
            if (resto < 2)
                resto = 0;
            else
                resto = 11 - resto;
            digito = resto.ToString();
            tempCnpj = tempCnpj + digito;
            soma = 0;
            for (int i = 0; i < 13; i++)
                soma += int.Parse(tempCnpj[i].ToString()) * multip2[i];
            resto = (soma % 11);
            if (resto < 2)
                resto = 0;
            else
                resto = 11 - resto;
            digito = digito + resto;
            return cnpj.EndsWith(digito);
        }
    }
}
