/*
 * Data-annotation check that treats null or empty as valid and otherwise returns Util.ValidaCPF on
 * the value's string form, so presence must be enforced elsewhere.
 */
using System.ComponentModel.DataAnnotations;
using SyraBex.Core.Domain.Util;

namespace SyraBex.Core.Domains.Security.Filters
{
    public class CustomValidationCPFAttribute : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            if (value == null || string.IsNullOrEmpty(value.ToString()))
                return true;
            bool retorno = false;
            if (Util.ValidaCPF(value.ToString()))
            {
                retorno = true;
            }
            return retorno;
        }
    }
}
