/*
 * Builds a product item view with a bindable stock-maintenance flag and two factories for product
 * variation DataTemplates: a text label inside a frame, and an 18x18 SVG color swatch. Both
 * templates bind to a "Valor" property on each item. Both fetch their styles and converters
 * through ObterRecurso.
 */
using FFImageLoading.Transformations;
using DryIoc;
using ProdutoEntities;
using Xamarin.Forms;
using XF.Material.Forms.Controls;
using SyraBex.CustomControls;
using SyraBex.Core.Domain;

namespace SyraBex.Views.CustomViews.Produto
{
    public partial class ViewProdutoItem : ContentView
    {
        public bool HabilitaManutencaoEstoque { get => (bool)GetValue(HabilitaManutencaoEstoqueProperty); set => SetValue(HabilitaManutencaoEstoqueProperty, value); }

        /// <summary>
        /// OneTime mode means the flag is read once when the binding is applied, and later source
        /// changes are ignored.
        /// </summary>
        public static readonly BindableProperty HabilitaManutencaoEstoqueProperty = BindableProperty.Create("HabilitaManutencaoEstoque", typeof(bool), typeof(ViewProdutoItem), false, BindingMode.OneTime);

        public ViewProdutoItem()
        {
            InitializeComponent();            
        }

        private object ObterRecurso(string chave)
        {
            // View-level resources are checked before application-level ones, so a local key
            // shadows a global key of the same name.
            if (Resources != null && Resources.TryGetValue(chave, out var valor))
                return valor;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(chave, out valor))
                return valor;
            // A missing key yields null, and the casts in the templates then give a null Style or
            // converter instead of throwing.
            return null;
        }

        private DataTemplate CriarTemplateVariacaoTexto()
        {
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    Style = (Style)ObterRecurso("labelVariationStyle"),
                    Margin = new Thickness(8, 0)
                };
                label.SetBinding(Label.TextProperty, "Valor");

                // When the converter's output for Valor matches "true", the label's width is fixed
                // at 18 and its margin is zeroed. This matches the 18x18 swatch size.
                var gatilho = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("Valor", converter: (IValueConverter)ObterRecurso("VariationTextSizeToBooleanConverter")),
                    Value = "true"
                };
                gatilho.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 18d });
                gatilho.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0) });
                label.Triggers.Add(gatilho);

                return new Frame
                {
                    Style = (Style)ObterRecurso("frameVariationStyle"),
                    Content = label
                };
            });
        }

        private DataTemplate CriarTemplateVariacaoCor()
        {
            return new DataTemplate(() =>
            {
                var svg = new SvgView
                {
                    VerticalOptions = LayoutOptions.Center,
                    HeightRequest = 18,
                    WidthRequest = 18
                };
                // The converter turns Valor into the value bound to the SVG's hex color array.
                svg.SetBinding(SvgView.HexColorsStringArrayProperty, new Binding("Valor", converter: (IValueConverter)ObterRecurso("NullableToTransparentColorConverter")));
                return svg;
            });
        }
    }
}
