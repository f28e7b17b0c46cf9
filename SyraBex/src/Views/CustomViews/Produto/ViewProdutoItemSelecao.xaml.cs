/*
 * Declares a content view whose XAML is compiled at build time and exposes one boolean bindable
 * property, false by default.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views.CustomViews.Produto
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewProdutoItemSelecao : ContentView
    {
        /// <summary>
        /// With OneTime as the default mode, a binding copies its source value once and ignores
        /// later source changes.
        /// </summary>
        public static readonly BindableProperty HabilitaManutencaoEstoqueProperty = BindableProperty.Create("HabilitaManutencaoEstoque", typeof(bool), typeof(ViewProdutoItemSelecao), false, BindingMode.OneTime);

        public ViewProdutoItemSelecao()
        {
            InitializeComponent();
        }

        public bool HabilitaManutencaoEstoque
        {
            get { return (bool)GetValue(HabilitaManutencaoEstoqueProperty); }
            set
            {
                // Equal values skip both SetValue and the explicit change notification.
                if (HabilitaManutencaoEstoque != value)
                {
                    SetValue(HabilitaManutencaoEstoqueProperty, value);
                    OnPropertyChanged(nameof(HabilitaManutencaoEstoque));
                }
            }
        }
    }
}
