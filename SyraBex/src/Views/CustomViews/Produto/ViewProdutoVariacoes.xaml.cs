/*
 * A Xamarin.Forms content view, compiled from its XAML, that exposes a bindable ItemsSource
 * collection so a page can bind a sequence of items to it one way.
 */
using System.Collections;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views.CustomViews.Produto
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewProdutoVariacoes : ContentView
    {
        public ViewProdutoVariacoes()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registers ItemsSource with a null default and one-way binding, and routes every change
        /// of value through OnItemsSourceChanged.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(propertyName: nameof(ItemsSource), returnType: typeof(IEnumerable), declaringType: typeof(ViewProdutoVariacoes), defaultValue: null, defaultBindingMode: BindingMode.OneWay, validateValue: null, propertyChanged: (bindable, oldValue, newValue) => {OnItemsSourceChanged(bindable, oldValue, newValue); return; } );

        private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
        }

        public IEnumerable ItemsSource
        {

            get { return (IEnumerable)GetValue(ItemsSourceProperty); }

            set
            {
                // An equal value, by reference or by an overridden Equals, returns early, so
                // neither SetValue nor the change notification runs.
                if (Equals(ItemsSource, value))
                    return;
                SetValue(ItemsSourceProperty, value);
                OnPropertyChanged(nameof(ItemsSource));
            }
        }
    }
}
