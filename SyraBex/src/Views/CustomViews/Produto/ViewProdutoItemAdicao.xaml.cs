/*
 * Content view that exposes a single bindable ICommand, AddCommand, which callers set through a
 * binding or directly and read back through the property wrapper.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views.CustomViews.Produto
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewProdutoItemAdicao : ContentView
    {
        /// <summary>
        /// OneTime mode means a binding supplies the command once, when the binding context is
        /// applied, and later source changes are not picked up.
        /// </summary>
        public static readonly BindableProperty AddCommandProperty =
            BindableProperty.Create("AddCommand",
                typeof(System.Windows.Input.ICommand),
                typeof(ViewProdutoItemExclusao),
                default(ICommand),
                BindingMode.OneTime);

        public ViewProdutoItemAdicao()
        {
            // Loads the compiled XAML, so this must run before any named child element is used.
            InitializeComponent();
        }

        public System.Windows.Input.ICommand AddCommand
        {
            get
            {
                return (System.Windows.Input.ICommand)GetValue(AddCommandProperty);
            }
            set
            {
                // Returning early on an equal command avoids a redundant SetValue and an extra
                // change notification.
                if (Equals(AddCommand, value))
                {
                    return;
                }
                SetValue(AddCommandProperty, value);
                OnPropertyChanged(nameof(AddCommand));
            }
        }
    }
}
