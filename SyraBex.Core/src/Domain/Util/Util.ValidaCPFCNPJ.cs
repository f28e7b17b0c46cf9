/*
 * Picks a validator by digit count after stripping non-digits: more than 11 digits uses the CNPJ
 * check, and 11 or fewer uses the zero-padding CPF check. Empty input and any exception return
 * false.
 */
using System;

namespace SyraBex.Core.Domain.Util
{
    public static partial class Util
    {
        public static bool ValidaCPFCNPJ(string CPFCNPJ)
        {
            try
            {
                bool retorno = true;
                CPFCNPJ = RemoveNaoNumericos(CPFCNPJ);
                if (string.IsNullOrEmpty(CPFCNPJ))
                    return false;

                if (CPFCNPJ.Length > 11)
                    retorno = ValidaCNPJ(CPFCNPJ);
                else
                    retorno = ValidaCPF(CPFCNPJ);

                return retorno;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
