// Stand-in for Prism 8 (Prism.Core / Prism.Forms, not served here): navigation and dialog parameters,
// taken from query strings or added by the caller, read back typed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Prism.Common;

namespace Prism.Common
{
    public interface IParameters : IEnumerable<KeyValuePair<string, object>>
    {
        object this[string key] { get; }

        void Add(string key, object value);

        bool ContainsKey(string key);

        T GetValue<T>(string key);
    }

    public abstract class ParametersBase : IParameters
    {
        private readonly List<KeyValuePair<string, object>> _itens = new List<KeyValuePair<string, object>>();

        protected ParametersBase()
        {
        }

        /// <summary>Reads "a=1&amp;b=x" (a leading '?' allowed); values stay text until GetValue converts them.</summary>
        protected ParametersBase(string query)
        {
            foreach (var par in (query ?? string.Empty).TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var igual = par.IndexOf('=');
                Add(Uri.UnescapeDataString(igual < 0 ? par : par.Substring(0, igual)),
                    igual < 0 ? string.Empty : Uri.UnescapeDataString(par.Substring(igual + 1)));
            }
        }

        /// <summary>The first value under the key, null when absent.</summary>
        public object this[string key] => _itens.FirstOrDefault(x => x.Key == key).Value;

        public void Add(string key, object value) => _itens.Add(new KeyValuePair<string, object>(key, value));

        public bool ContainsKey(string key) => _itens.Any(x => x.Key == key);

        /// <summary>The value as T (text converted: "True", "12", enum names); default(T) when absent or null.</summary>
        public T GetValue<T>(string key)
        {
            var valor = this[key];
            if (valor == null)
            {
                return default(T);
            }
            if (valor is T tipado)
            {
                return tipado;
            }
            var tipo = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return tipo.IsEnum
                ? (T)Enum.Parse(tipo, valor.ToString(), true)
                : (T)Convert.ChangeType(valor, tipo, CultureInfo.InvariantCulture);
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _itens.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Prism.Navigation
{
    public interface INavigationParameters : IParameters
    {
    }

    public class NavigationParameters : ParametersBase, INavigationParameters
    {
        public NavigationParameters()
        {
        }

        public NavigationParameters(string query) : base(query)
        {
        }

        /// <summary>How the page was reached; set by the navigation service on every instance it passes.</summary>
        internal NavigationMode? Modo { get; set; }
    }

    public enum NavigationMode
    {
        Back,
        New
    }
}

namespace Prism.Services.Dialogs
{
    public interface IDialogParameters : IParameters
    {
    }

    public class DialogParameters : ParametersBase, IDialogParameters
    {
    }
}
