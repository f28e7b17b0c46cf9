/*
 * Extends RequiredAttribute so that, when Edit is set, only an exact empty string fails
 * validation; otherwise the standard required check applies.
 */
using System.ComponentModel.DataAnnotations;


namespace ProdutoEntities.Validation
{
    //Implementação do Validator que valida propriedades null por parte dos usuários
    #region VALIDATION

    public class CustomRequired : RequiredAttribute
    {
        public bool Edit { get; set; }

        public override bool IsValid(object value)
        {
            // With Edit true, null and "  " both pass and only "" fails.
            if (Edit)
            {
                if (value != null && value.GetType() == typeof(string) && ((value as string) == string.Empty))
                    return false;
                else return true;
            }
            else
                return base.IsValid(value);
        }
    }
    #endregion
}
