/*
 * Decides whether a user may act on a product at a required access level, which is passed as the
 * parameter. Administrators pass, clients fail, and anyone else passes only if their permissions
 * contain that level.
 */
using System;
using System.Globalization;
using System.Linq;
using ProdutoEntities.Entities;
using SyraBex.Core.Domains.Security;
using Xamarin.Forms;

namespace SyraBex.Converters
{
    public class NivelAcessoProdutoToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var values = value as Tuple<Usuario, ProdutoGrade>;

            Usuario usuario = values.Item1;
            // The product only has to be non-null, and nothing else about it affects the result.
            ProdutoGrade produto = values.Item2;

            NivelAcessoUsuario? _nivel = parameter as NivelAcessoUsuario?;

            if (usuario == null)
                return false;

            if (produto == null)
                return false;

            if (!_nivel.HasValue)
                return false;

            // The Administrador check runs before the Cliente check, so a user holding both gets
            // true.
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
