/*
 * Carries the e-mail and token of a password recovery request, raising a property-change
 * notification from each setter only when the ordinal string value actually changes.
 */
using System.ComponentModel.DataAnnotations;
using SyraBex.Core.Domain;

namespace UsuarioEntities
{
    public class RecuperarSenha : BaseDomain
    {
        private string _email;
        private string _token;

        /// <summary>
        /// These annotations take effect only when a DataAnnotations validator runs over the
        /// object; the setter itself stores malformed or null addresses without complaint.
        /// </summary>
        [Required(ErrorMessage = "E-mail é Obrigatório")]
        [EmailAddress(ErrorMessage = "Formato do E-mail Inválido")]
        public string Email
        {
            get
            {
                return this._email;
            }
            set
            {
                if (string.Equals(this._email, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                this._email = value;
                this.OnPropertyChanged("Email");
            }
        }

        public string Token
        {
            get
            {
                return this._token;
            }
            set
            {
                if (string.Equals(this._token, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                this._token = value;
                this.OnPropertyChanged("Token");
            }
        }
    }
}
