// Stand-in for Prism 8 (Prism.Forms, not served here): the XAML pieces the views use, {prism:GoBack} and
// EventToCommandBehavior.
using System;
using System.Reflection;
using System.Windows.Input;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Prism.Navigation.Xaml
{
    /// <summary>A command that goes back through the navigation service of the page holding the element.</summary>
    public class GoBackExtension : IMarkupExtension<ICommand>, ICommand
    {
        private Element _alvo;

        public event EventHandler CanExecuteChanged
        {
            // Handlers are dropped and CanExecute always returns true here, so a control bound to
            // this command never turns disabled while a navigation runs. Prism's extension reports
            // false and raises CanExecuteChanged until that navigation ends.
            add { }
            remove { }
        }

        public bool CanExecute(object parameter) => true;

        public async void Execute(object parameter)
        {
            var elemento = _alvo;
            while (elemento != null && !(elemento is Page))
            {
                elemento = elemento.Parent;
            }
            var servico = PageNavigationService.DaPagina(elemento as Page);
            if (servico != null)
            {
                await servico.GoBackAsync(null, null, true);
            }
        }

        public ICommand ProvideValue(IServiceProvider serviceProvider)
        {
            var destino = serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
            _alvo = destino?.TargetObject as Element;
            return this;
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }
}

namespace Prism.Behaviors
{
    /// <summary>Runs Command with the event args when the named event of the element fires.</summary>
    public class EventToCommandBehavior : Behavior<VisualElement>
    {
        public static readonly BindableProperty EventNameProperty =
            BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

        private VisualElement _elemento;
        private EventInfo _evento;
        private Delegate _tratador;

        public string EventName
        {
            get => (string)GetValue(EventNameProperty);
            set => SetValue(EventNameProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        protected override void OnAttachedTo(VisualElement bindable)
        {
            base.OnAttachedTo(bindable);
            _elemento = bindable;
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += AoMudarContexto;
            _evento = bindable.GetType().GetRuntimeEvent(EventName)
                ?? throw new ArgumentException($"EventToCommandBehavior: no event '{EventName}' on {bindable.GetType().Name}.");
            _tratador = typeof(EventToCommandBehavior).GetTypeInfo().GetDeclaredMethod(nameof(AoDisparar)).CreateDelegate(_evento.EventHandlerType, this);
            _evento.AddEventHandler(bindable, _tratador);
        }

        protected override void OnDetachingFrom(VisualElement bindable)
        {
            _evento?.RemoveEventHandler(bindable, _tratador);
            bindable.BindingContextChanged -= AoMudarContexto;
            _elemento = null;
            base.OnDetachingFrom(bindable);
        }

        private void AoMudarContexto(object sender, EventArgs e) => BindingContext = _elemento.BindingContext;

        private void AoDisparar(object sender, EventArgs e)
        {
            if (Command != null && Command.CanExecute(e))
            {
                // The raw event args always go to the command. This stub has no CommandParameter,
                // EventArgsConverter or EventArgsParameterPath, which Prism's behaviour uses to
                // choose what it passes.
                Command.Execute(e);
            }
        }
    }
}
