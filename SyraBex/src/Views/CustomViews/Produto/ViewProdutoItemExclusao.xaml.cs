/*
 * Hosts a XAML-defined content view that exposes a bool flag and a delete command as bindable
 * properties, so a parent page or item template can bind them. Each CLR property reads and writes
 * through its BindableProperty and returns early when the incoming value matches the stored one.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Diagnostics;
using SyraBex.ViewModels;

namespace SyraBex.Views.CustomViews.Produto
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewProdutoItemExclusao : ContentView
    {
        /// <summary>
        /// Defaults to false; with OneTime as the default mode, a binding copies the source value
        /// once and does not follow later source changes.
        /// </summary>
        public static readonly BindableProperty HabilitaManutencaoEstoqueProperty = BindableProperty.Create(
            propertyName: "HabilitaManutencaoEstoque",
            returnType: typeof(bool),
            declaringType: typeof(ViewProdutoItemExclusao),
            defaultValue: default(bool),
            defaultBindingMode: BindingMode.OneTime);

        /// <summary>
        /// Defaults to a null command until a binding or setter supplies one.
        /// </summary>
        public static readonly BindableProperty DeleteCommandProperty = BindableProperty.Create(
            propertyName: "DeleteCommand",
            returnType: typeof(ICommand),
            declaringType: typeof(ViewProdutoItemExclusao),
            defaultValue: default(ICommand),
            defaultBindingMode: BindingMode.OneTime);

        public ViewProdutoItemExclusao()
        {
            // Builds the child elements declared in the matching XAML.
            InitializeComponent();
        }

        public bool HabilitaManutencaoEstoque
        {
            get => (bool)GetValue(HabilitaManutencaoEstoqueProperty);
            set
            {
                // Leaves an unchanged value alone, so no store or notification follows.
                if (HabilitaManutencaoEstoque == value)
                    return;

                SetValue(HabilitaManutencaoEstoqueProperty, value);

                OnPropertyChanged(nameof(HabilitaManutencaoEstoque));
            }
        }

        public ICommand DeleteCommand
        {
            get => (ICommand)GetValue(DeleteCommandProperty);
            set
            {
                // The static Equals copes with null on either side, such as the default null
                // command.
                if (object.Equals(DeleteCommand, value))
                    return;

                SetValue(DeleteCommandProperty, value);

                OnPropertyChanged(nameof(DeleteCommand));
            }
        }
    }
}
