// Stand-in for Prism 8 (Prism.Forms + Prism.DryIoc.Forms, not served here): the application base that builds
// the container, registers Prism's services and starts navigation; plus the namespaces the code only imports.
using Prism.Events;
using Prism.Ioc;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.Behaviors")]
[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.Navigation.Xaml")]
[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.Services.Dialogs")]
[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.DryIoc")]

namespace Prism
{
    public interface IPlatformInitializer
    {
        void RegisterTypes(IContainerRegistry containerRegistry);
    }

    /// <summary>
    /// Builds the container, registers Prism's own services, then the platform's and the app's
    /// registrations, and calls OnInitialized, all from the constructor.
    /// </summary>
    public abstract class PrismApplicationBase : Application
    {
        private readonly Conteiner _conteiner = new Conteiner();

        protected PrismApplicationBase(IPlatformInitializer platformInitializer)
        {
            RegistrarServicosPrism(_conteiner);
            platformInitializer.RegisterTypes(_conteiner);
            RegisterTypes(_conteiner);
            NavigationService = _conteiner.Resolve<INavigationService>();
            ModalPopped += (s, e) => PageNavigationService.VoltaDoSistema(e.Modal);
            OnInitialized();
        }

        public new static PrismApplicationBase Current => Application.Current as PrismApplicationBase;

        public IContainerProvider Container => _conteiner;

        protected INavigationService NavigationService { get; set; }

        protected virtual void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }

        protected abstract void OnInitialized();

        private static void RegistrarServicosPrism(Conteiner conteiner)
        {
            conteiner.RegisterInstance(typeof(IContainerProvider), conteiner);
            conteiner.RegisterSingleton(typeof(IEventAggregator), typeof(EventAggregator));
            conteiner.RegisterSingleton(typeof(IPageDialogService), typeof(PageDialogService));
            conteiner.Register(typeof(INavigationService), typeof(PageNavigationService));
        }
    }
}

namespace Prism.DryIoc
{
    public abstract class PrismApplication : PrismApplicationBase
    {
        protected PrismApplication(IPlatformInitializer platformInitializer) : base(platformInitializer)
        {
        }
    }
}

namespace System.Threading.Tasks
{
    public static class PrismTaskExtensions
    {
        /// <summary>Runs the task without waiting for it; a failure is rethrown where it ends.</summary>
        public static async void Await(this Task task)
        {
            await task;
        }
    }
}

// Namespaces the code imports without using anything from them.
namespace DryIoc { internal static class Marcador { } }
namespace Prism.Mvvm { internal static class Marcador { } }
namespace Prism.Common.Extensions { internal static class Marcador { } }
namespace Prism.Interfaces { internal static class Marcador { } }
namespace Prism.Services.Dialogs.Events { internal static class Marcador { } }
namespace Prism.Plugin.Popups { internal static class Marcador { } }
