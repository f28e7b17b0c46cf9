// Stand-in for Prism 8 (Prism.Core / Prism.DryIoc, not served here): the container. Registered types,
// singletons and instances, and unregistered concrete classes built through their greediest resolvable ctor.
using System;
using System.Collections.Generic;
using System.Linq;
using Prism.Services.Dialogs;
using Prism.Services.Dialogs.Popups;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Services;

namespace Prism.Ioc
{
    /// <summary>
    /// Only Resolve(Type) is declared here, whereas Prism's IContainerProvider also resolves by
    /// name and with given parameter overrides and creates scopes.
    /// </summary>
    public interface IContainerProvider
    {
        object Resolve(Type type);
    }

    public interface IContainerRegistry
    {
        IContainerRegistry RegisterInstance(Type type, object instance);

        IContainerRegistry RegisterSingleton(Type from, Type to);

        IContainerRegistry Register(Type from, Type to);
    }

    internal class Conteiner : IContainerProvider, IContainerRegistry
    {
        private class Registro
        {
            public Type Tipo;
            public bool Unico;
            public object Instancia;
        }

        private readonly Dictionary<Type, Registro> _registros = new Dictionary<Type, Registro>();

        /// <summary>Pages by navigation name: the view type and its ViewModel type (null: none).</summary>
        internal readonly Dictionary<string, (Type Vista, Type Modelo)> Paginas = new Dictionary<string, (Type, Type)>();

        /// <summary>Dialogs by name: the view type and its ViewModel type.</summary>
        internal readonly Dictionary<string, (Type Vista, Type Modelo)> Dialogos = new Dictionary<string, (Type, Type)>();

        public IContainerRegistry RegisterInstance(Type type, object instance)
        {
            _registros[type] = new Registro { Tipo = instance.GetType(), Unico = true, Instancia = instance };
            return this;
        }

        public IContainerRegistry RegisterSingleton(Type from, Type to)
        {
            _registros[from] = new Registro { Tipo = to, Unico = true };
            return this;
        }

        public IContainerRegistry Register(Type from, Type to)
        {
            _registros[from] = new Registro { Tipo = to };
            return this;
        }

        public object Resolve(Type type) => Resolve(type, null);

        /// <summary>
        /// Resolves a type; <paramref name="substitutos"/> supplies instances for given types (a page's own
        /// navigation service) to the object built and to whatever it asks for.
        /// </summary>
        internal object Resolve(Type tipo, IDictionary<Type, object> substitutos)
        {
            if (substitutos != null && substitutos.TryGetValue(tipo, out var substituto))
            {
                return substituto;
            }
            if (_registros.TryGetValue(tipo, out var registro))
            {
                if (!registro.Unico)
                {
                    return Construir(registro.Tipo, substitutos);
                }
                return registro.Instancia ?? (registro.Instancia = Construir(registro.Tipo, null));
            }
            if (tipo.IsClass && !tipo.IsAbstract && tipo != typeof(string))
            {
                return Construir(tipo, substitutos);
            }
            throw new ResolutionFailedException(tipo, null);
        }

        private object Construir(Type tipo, IDictionary<Type, object> substitutos)
        {
            ResolutionFailedException falha = null;
            foreach (var ctor in tipo.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                var parametros = ctor.GetParameters();
                var argumentos = new object[parametros.Length];
                try
                {
                    for (int i = 0; i < parametros.Length; i++)
                    {
                        argumentos[i] = parametros[i].HasDefaultValue && !PodeResolver(parametros[i].ParameterType, substitutos)
                            ? parametros[i].DefaultValue
                            : Resolve(parametros[i].ParameterType, substitutos);
                    }
                }
                catch (ResolutionFailedException ex)
                {
                    falha = ex;
                    continue;
                }
                return ctor.Invoke(argumentos);
            }
            throw new ResolutionFailedException(tipo, falha);
        }

        private bool PodeResolver(Type tipo, IDictionary<Type, object> substitutos) =>
            (substitutos != null && substitutos.ContainsKey(tipo)) || _registros.ContainsKey(tipo);
    }

    public class ResolutionFailedException : Exception
    {
        public ResolutionFailedException(Type type, Exception inner)
            : base($"Nothing is registered for {type.FullName} and it cannot be built. {inner?.Message}", inner)
        {
        }
    }

    /// <summary>
    /// RegisterForNavigation, RegisterDialog and their overloads cast the registry to Conteiner, so
    /// any other IContainerRegistry throws InvalidCastException, whereas Prism's versions work on
    /// any registry; a page registered without a ViewModel is stored with null, and no ViewModel is
    /// looked up for it by naming convention as Prism's ViewModelLocator would.
    /// </summary>
    public static class ContainerExtensions
    {
        public static T Resolve<T>(this IContainerProvider provider) => (T)provider.Resolve(typeof(T));

        public static IContainerRegistry RegisterSingleton<T>(this IContainerRegistry registry) =>
            registry.RegisterSingleton(typeof(T), typeof(T));

        public static IContainerRegistry RegisterSingleton<TFrom, TTo>(this IContainerRegistry registry) where TTo : TFrom =>
            registry.RegisterSingleton(typeof(TFrom), typeof(TTo));

        public static IContainerRegistry RegisterInstance<T>(this IContainerRegistry registry, T instance) =>
            registry.RegisterInstance(typeof(T), instance);

        /// <summary>Registers a page under its class name, without a ViewModel.</summary>
        public static void RegisterForNavigation<TView>(this IContainerRegistry registry) =>
            ((Conteiner)registry).Paginas[typeof(TView).Name] = (typeof(TView), null);

        public static void RegisterForNavigation<TView, TViewModel>(this IContainerRegistry registry) =>
            ((Conteiner)registry).Paginas[typeof(TView).Name] = (typeof(TView), typeof(TViewModel));

        /// <summary>Registers a dialog view (its root View) under its class name with its IDialogAware ViewModel.</summary>
        public static void RegisterDialog<TView, TViewModel>(this IContainerRegistry registry) where TViewModel : IDialogAware =>
            ((Conteiner)registry).Dialogos[typeof(TView).Name] = (typeof(TView), typeof(TViewModel));

        /// <summary>Prism.Plugin.Popups: the popup stack for navigation to PopupPages and ClearPopupStackAsync.</summary>
        public static IContainerRegistry RegisterPopupNavigationService(this IContainerRegistry registry) =>
            registry.RegisterInstance(typeof(IPopupNavigation), PopupNavigation.Instance);

        /// <summary>Prism.Plugin.Popups: dialogs shown as popup pages.</summary>
        public static IContainerRegistry RegisterPopupDialogService(this IContainerRegistry registry) =>
            registry.Register(typeof(IDialogService), typeof(PopupDialogService));
    }
}
