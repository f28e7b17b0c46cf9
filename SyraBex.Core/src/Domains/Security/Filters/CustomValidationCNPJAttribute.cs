/*
 * Data-annotation check that accepts null or empty values and otherwise passes the value's string
 * form to Util.ValidaCNPJ. A FormatException from stray non-digits is reported as invalid instead
 * of propagating.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SyraBex.Core.Domain.Util;

namespace SyraBex.Core.Domains.Security.Filters
{
    public class CustomValidationCNPJAttribute : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            if (value == null || string.IsNullOrEmpty(value.ToString()))
                return true;
            bool retorno = false;
            try
            {
                if (Util.ValidaCNPJ(value.ToString()))
                {
                    retorno = true;
                }
            }
            catch (FormatException)
            {
                retorno = false;
            }
            return retorno;
        }
    }
}
