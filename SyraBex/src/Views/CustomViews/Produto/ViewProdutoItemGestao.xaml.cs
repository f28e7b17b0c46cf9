/*
 * A content view whose layout comes from compiled XAML and which exposes two command slots, one
 * for sharing a single product and one for selling, as bindable properties. A parent page or
 * template can supply the ICommand instances through bindings.
 */
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views.CustomViews.Produto
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewProdutoItemGestao : ContentView
    {
        /// <summary>
        /// Default binding mode is OneTime, so a binding reads its source command once and does not
        /// follow later changes on that source. The same holds for SellCommand.
        /// </summary>
        public static readonly BindableProperty ShareSingleProductCommandProperty
            = BindableProperty.Create(
                  "ShareSingleProductCommand"
                , typeof(ICommand)
                , typeof(ViewProdutoItemExclusao)
                , null
                , BindingMode.OneTime
                , null
            );

        public static readonly BindableProperty SellCommandProperty
            = BindableProperty.Create(
                "SellCommand"
                , typeof(ICommand)
                , typeof(ViewProdutoItemExclusao)
                , null
                , BindingMode.OneTime
            );

        public ICommand ShareSingleProductCommand
        {
            get => (ICommand)GetValue(ShareSingleProductCommandProperty);
            set
            {
                // Returning early when the value is equal avoids a redundant SetValue and change
                // notification. Bindings write through the bindable property rather than through
                // this setter.
                if (Equals(ShareSingleProductCommand, value))
                {
                    return;
                }
                SetValue(ShareSingleProductCommandProperty, value);
                OnPropertyChanged(nameof(ShareSingleProductCommand));
            }
        }

        public ICommand SellCommand
        {
            get { return (ICommand)GetValue(SellCommandProperty); }
            set
            {
                if (Equals(SellCommand, value))
                {
                    return;
                }
                SetValue(SellCommandProperty, value);
                OnPropertyChanged(nameof(SellCommand));
            }
        }

        public ViewProdutoItemGestao()
        {
            // Loads the compiled XAML layout for this view.
            InitializeComponent();
        }
    }
}
