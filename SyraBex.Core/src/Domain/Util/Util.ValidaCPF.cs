/*
 * Checks an 11-digit number by its two trailing mod-11 check digits, after stripping non-digits
 * and left-padding shorter input with zeros.
 */
namespace SyraBex.Core.Domain.Util
{
    public static partial class Util
    {
        public static bool ValidaCPF(string  cpf)
        {
            cpf = RemoveNaoNumericos(cpf);

            //para adicionar os zeros cpfs que estão sem
            while (cpf.Length != 11)
            {
                // "1234567" becomes "00001234567". More than 11 digits fails, and an empty result
                // pads to all zeros and is rejected below.
                if (cpf.Length > 11)
                    return false;
                cpf = "0" + cpf;
            }

            bool igual = true;
            for (int i = 1; i < 11 && igual; i++)
                if (cpf[i] != cpf[0])
                    igual = false;

            // A number made of one repeated digit, or the listed sequence, is rejected before any
            // check-digit arithmetic.
            if (igual || cpf == "12345678909")
                return false;

            int[] numeros = new int[11];
            for (int i = 0; i < 11; i++)
                numeros[i] = int.Parse(cpf[i].ToString());

            int soma = 0;
            for (int i = 0; i < 9; i++)
                soma += (10 - i) * numeros[i];
            // For 123456789 the sum with weights 10 down to 2 is 210, which leaves a remainder of
            // 1, so the tenth digit must be 0.
            int resultado = soma % 11;
            if (resultado == 1 || resultado == 0)
            {
                if (numeros[9] != 0)
                    return false;
            }
            else if (numeros[9] != 11 - resultado)
                return false;

            soma = 0;
            // The second digit uses weights 11 down to 2 over the first ten digits, including the
            // first check digit.
            for (int i = 0; i < 10; i++)
                soma += (11 - i) * numeros[i];

            resultado = soma % 11;
            if (resultado == 1 || resultado == 0)
            {
                if (numeros[10] != 0)
                    return false;
            }
            else if (numeros[10] != 11 - resultado)
                return false;
            return true;
        }
    }
}
