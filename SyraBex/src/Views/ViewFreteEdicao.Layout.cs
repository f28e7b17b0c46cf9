/*
 * Builds the freight-edit page in code: a switch bound to MainObject.Ativo, four expander sections
 * whose content loads through template loaders, and a save button bound to SalvarDadosCommand. The
 * Cidades section is visible only when MainObject.Regiao is EFreteRegiao.Cidade.
 */
namespace SyraBex.Views
{
    using Xamarin.Forms.Xaml;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;
    using Microsoft.AppCenter.Analytics;
    using ViewModels;
    using Converters;
    using Xamarin.CommunityToolkit.UI.Views;
    using Xamarin.Forms.PlatformConfiguration;
    using Microsoft.AppCenter.Crashes;
    using CalbeMex.Entities;
    using CalbeMex.Entities.Fretes;

    public partial class ViewFreteEdicao : BaseContentPage
    {
        private ScrollView ScrollViewExpanders;
        private Expander ExpanderCidades;

        /// <summary>
        /// Registers ScrollViewExpanders and ExpanderCidades in the page's name scope, which makes
        /// both findable by name.
        /// </summary>
        private void InitializeComponent()
        {
            var collapsibleFrame = new Style(typeof(Frame))
            {
                Setters =
                {
                    new Setter { Property = View.MarginProperty, Value = new Thickness(10, 10, 10, 0) },
                    new Setter { Property = Xamarin.Forms.Layout.PaddingProperty, Value = new Thickness(10) },
                    new Setter { Property = Frame.CornerRadiusProperty, Value = 5f },
                    new Setter { Property = Frame.HasShadowProperty, Value = false }
                }
            };

            var stackLayoutTitle = new Style(typeof(StackLayout))
            {
                Setters =
                {
                    new Setter { Property = StackLayout.OrientationProperty, Value = StackOrientation.Horizontal },
                    new Setter { Property = Xamarin.Forms.Layout.PaddingProperty, Value = new Thickness(10) }
                }
            };

            var titleLabel = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand },
                    new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold },
                    new Setter { Property = Label.TextColorProperty, Value = Color.Black }
                }
            };

            var expandedTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("IsExpanded", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(Expander))),
                Value = "true",
                Setters =
                {
                    new Setter { Property = Label.TextProperty, Value = "\uF077" }
                }
            };

            var collapsibleLabel = new Style(typeof(Label))
            {
                Triggers = { expandedTrigger },
                Setters =
                {
                    new Setter { Property = Label.FontFamilyProperty, Value = "FontAwesomeSolid" },
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.End },
                    new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Medium, typeof(Label)) },
                    new Setter { Property = Label.TextProperty, Value = "\uF078" },
                    new Setter { Property = Label.TextColorProperty, Value = Color.Black }
                }
            };

            Resources = new ResourceDictionary
            {
                { "NullOrEmptyStringValueToBoolConverter", new NullOrEmptyStringValueToBoolConverter() },
                { "CollapsibleFrame", collapsibleFrame },
                { "StackLayoutTitle", stackLayoutTitle },
                { "TitleLabel", titleLabel },
                { "CollapsibleLabel", collapsibleLabel }
            };

            Title = "Editar Entrega";
            SetDynamicResource(BackgroundColorProperty, "CorBackground");

            StackLayout CreateHeader(string title)
            {
                var header = new StackLayout { Style = stackLayoutTitle };
                header.Children.Add(new Label { Style = titleLabel, Text = title });
                header.Children.Add(new Label { Style = collapsibleLabel });
                return header;
            }

            var stackRoot = new StackLayout { Spacing = 0 };
            ScrollViewExpanders = new ScrollView { VerticalOptions = LayoutOptions.FillAndExpand, StyleId = "ScrollViewExpanders" };
            var stackSteps = new StackLayout { Spacing = 0 };

            var gridAtivo = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            var labelAtivo = new Label
            {
                Text = "Habilitar entrega",
                TextColor = Color.Black,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(labelAtivo, 0);
            gridAtivo.Children.Add(labelAtivo);
            var switchAtivo = new Switch();
            Grid.SetColumn(switchAtivo, 1);
            switchAtivo.SetBinding(Switch.IsToggledProperty, "MainObject.Ativo");
            gridAtivo.Children.Add(switchAtivo);

            var frameAtivo = new Frame
            {
                Style = (Style)Application.Current.Resources["FrameStep"],
                Margin = new Thickness(10, 10, 10, 0),
                Padding = new Thickness(15, 15, 5, 15),
                Content = gridAtivo
            };
            stackSteps.Children.Add(frameAtivo);

            var expanderNome = new Expander();
            expanderNome.SizeChanged += Expander_SizeChanged;
            expanderNome.Header = CreateHeader("Nome da Entrega");
            var frameNome = new Frame { Style = collapsibleFrame, Content = expanderNome };
            stackSteps.Children.Add(frameNome);

            ExpanderCidades = new Expander { StyleId = "ExpanderCidades" };
            ExpanderCidades.SizeChanged += Expander_SizeChanged;
            ExpanderCidades.Header = CreateHeader("Cidades");
            var frameCidades = new Frame { Style = collapsibleFrame, IsVisible = false, Content = ExpanderCidades };
            frameCidades.Triggers.Add(new DataTrigger(typeof(Frame))
            {
                Binding = new Binding("MainObject.Regiao"),
                Value = EFreteRegiao.Cidade,
                Setters =
                {
                    new Setter { Property = VisualElement.IsVisibleProperty, Value = true }
                }
            });
            stackSteps.Children.Add(frameCidades);

            var expanderPrazo = new Expander();
            expanderPrazo.SizeChanged += Expander_SizeChanged;
            expanderPrazo.Header = CreateHeader("Prazo de entrega");
            var framePrazo = new Frame { Style = collapsibleFrame, Content = expanderPrazo };
            stackSteps.Children.Add(framePrazo);

            var expanderValor = new Expander();
            expanderValor.SizeChanged += Expander_SizeChanged;
            expanderValor.Header = CreateHeader("Valor do frete");
            var frameValor = new Frame { Style = collapsibleFrame, Margin = new Thickness(10), Content = expanderValor };
            stackSteps.Children.Add(frameValor);

            var templateNome = new DataTemplate();
            var loaderNome = new NomeEntregaTemplate
            {
                parentValues = new object[] { templateNome, expanderNome, frameNome, stackSteps, ScrollViewExpanders, stackRoot, this },
                root = this
            };
            ((IDataTemplate)templateNome).LoadTemplate = loaderNome.LoadDataTemplate;
            expanderNome.ContentTemplate = templateNome;

            var templateCidades = new DataTemplate();
            var loaderCidades = new CidadesTemplate
            {
                parentValues = new object[] { templateCidades, ExpanderCidades, frameCidades, stackSteps, ScrollViewExpanders, stackRoot, this },
                root = this
            };
            ((IDataTemplate)templateCidades).LoadTemplate = loaderCidades.LoadDataTemplate;
            ExpanderCidades.ContentTemplate = templateCidades;

            var templatePrazo = new DataTemplate();
            var loaderPrazo = new PrazoTemplateLoader
            {
                parentValues = new object[] { templatePrazo, expanderPrazo, framePrazo, stackSteps, ScrollViewExpanders, stackRoot, this },
                root = this
            };
            ((IDataTemplate)templatePrazo).LoadTemplate = loaderPrazo.LoadDataTemplate;
            expanderPrazo.ContentTemplate = templatePrazo;

            var templateValor = new DataTemplate();
            var loaderValor = new ValorFreteTemplate
            {
                parentValues = new object[] { templateValor, expanderValor, frameValor, stackSteps, ScrollViewExpanders, stackRoot, this },
                root = this
            };
            ((IDataTemplate)templateValor).LoadTemplate = loaderValor.LoadDataTemplate;
            expanderValor.ContentTemplate = templateValor;

            ScrollViewExpanders.Content = stackSteps;
            stackRoot.Children.Add(ScrollViewExpanders);

            var buttonSalvar = new Button
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = (Style)Application.Current.Resources["DestaqueButtonInferior"],
                Text = "SALVAR"
            };
            buttonSalvar.SetBinding(Button.CommandProperty, "SalvarDadosCommand");
            stackRoot.Children.Add(buttonSalvar);

            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("ScrollViewExpanders", ScrollViewExpanders);
            nameScope.RegisterName("ExpanderCidades", ExpanderCidades);

            Content = stackRoot;
        }
    }
}
