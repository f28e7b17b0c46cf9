/*
 * Wraps DataAnnotations validation for one view model. ValidateProperties runs every attribute
 * check and fills a map from property name to messages, and GetAllErrors hands that map out.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace SyraBex.Helpers
{
    /// <summary>
    /// Checks the data annotations of one object and keeps the messages by property name until
    /// the next ValidateProperties.
    /// </summary>
    public class ModelValidator
    {
        private readonly INotifyPropertyChanged _objeto;
        private readonly Dictionary<string, List<string>> _erros = new Dictionary<string, List<string>>();

        public ModelValidator(INotifyPropertyChanged objeto)
        {
            _objeto = objeto;
        }

        public bool ValidateProperties()
        {
            _erros.Clear();

            var resultados = new List<ValidationResult>();
            // Passing true checks every attribute, not only Required, and the failures come back
            // in the list instead of as an exception.
            Validator.TryValidateObject(_objeto, new ValidationContext(_objeto), resultados, true);

            foreach (var resultado in resultados)
            {
                // A result with no member names is kept under the empty-string key. A result
                // naming two properties adds its message to both, and two failures on one property
                // give one entry with two messages.
                foreach (var propriedade in resultado.MemberNames.DefaultIfEmpty(string.Empty))
                {
                    if (!_erros.TryGetValue(propriedade, out var mensagens))
                        _erros[propriedade] = mensagens = new List<string>();

                    mensagens.Add(resultado.ErrorMessage);
                }
            }

            return _erros.Count == 0;
        }

        public Dictionary<string, List<string>> GetAllErrors()
        {
            // The live map is returned, so a caller holding it sees it emptied by the next
            // ValidateProperties.
            return _erros;
        }
    }
}
