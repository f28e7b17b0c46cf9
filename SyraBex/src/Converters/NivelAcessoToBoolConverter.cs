/*
 * Checks whether a bound user holds the access level given as the parameter. Administrators get
 * true and clients false, while others get true only when their permissions include that level; a
 * missing user or level gives false.
 */
using System;
using System.Globalization;
using System.Linq;
using SyraBex.Core.Domains.Security;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class NivelAcessoToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Usuario usuario = value as Usuario;
            // The parameter must be a boxed NivelAcessoUsuario; a string from markup, for example,
            // gives null and therefore false.
            NivelAcessoUsuario? _nivel = parameter as NivelAcessoUsuario?;

            if (usuario == null)
                return false;

            if (!_nivel.HasValue)
                return false;

            if (usuario.Permissoes.Any(p => p == NivelAcessoUsuario.Administrador))
                return true;

            if (usuario.Permissoes.Any(p => p == NivelAcessoUsuario.Cliente))
                return false;

            return usuario.Permissoes.Any(p => p == _nivel.Value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (bool)value;
        }
    }
}
