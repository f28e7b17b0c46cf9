/*
 * Builds a sales dashboard page wholly in code. The constructor's InitializeComponent adds
 * converters and label styles to the page resources, then lays out a period slider, a line chart
 * card, four animated counters and an expandable statement list in a scrolling grid. Every value
 * comes from bindings by property name on the BindingContext, such as SelectedPeriod.TotalPedidos.
 */
using Microcharts.Forms;
using Prism.Navigation;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;
using YN.XFCounterLabelControl;
using SyraBex.Converters;
using SyraBex.CustomControls;

namespace SyraBex.Views
{    

    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class ViewSuasVendas : BaseContentPage
    {
        /// <summary>
        /// Holds the page itself once InitializeComponent has run.
        /// </summary>
        private ViewSuasVendas @this;
        private ScrollView mainScroll;
        private Grid mainGrid;
        private ChartView lineChart;
        private Xamarin.CommunityToolkit.UI.Views.Expander expander;
        private CustomCollectionView collectionDays;

        public ViewSuasVendas()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();           
        }

        private static object GetAppResource(string key)
        {
            // Throws if the key is missing from the application resources, so every key requested
            // here must be defined at app level.
            return Application.Current.Resources[key];
        }

        /// <summary>
        /// Builds the whole page in code. Styles are created before the controls that use them.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ResourceDictionary();
            Resources = resources;
            resources.Add("DateToMonthYearConverter", new DateToMonthYearConverter());
            resources.Add("StatementDateConverter", new StatementDateConverter());
            resources.Add("CurrencyConverter", new CurrencyConverter());
            resources.Add("CollectionIsNullOrEmptyToBooleanConverter", new CollectionIsNullOrEmptyToBooleanConverter());

            var baseLabelStyle = new Style(typeof(Label));
            baseLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new Xamarin.Forms.Internals.DynamicResource("CorLabel") });
            baseLabelStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
            baseLabelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            baseLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Small, typeof(Label)) });
            resources.Add("BaseLabelStyle", baseLabelStyle);

            var baseIconLabelStyle = new Style(typeof(Label)) { BasedOn = baseLabelStyle };
            baseIconLabelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = "FontAwesomeLight" });
            baseIconLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            resources.Add("BaseIconLabelStyle", baseIconLabelStyle);

            var indicatorLabelStyle = new Style(typeof(Label)) { BasedOn = baseLabelStyle };
            indicatorLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new Xamarin.Forms.Internals.DynamicResource("CorPreco") });
            indicatorLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Medium, typeof(Label)) });
            indicatorLabelStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            resources.Add("IndicatorLabelStyle", indicatorLabelStyle);

            var gradientLineBrush = new LinearGradientBrush { StartPoint = new Point(0, 1), EndPoint = new Point(1, 1) };
            gradientLineBrush.GradientStops.Add(new GradientStop { Color = Color.Transparent, Offset = 0f });
            gradientLineBrush.GradientStops.Add(new GradientStop { Color = Color.FromHex("#DDDDDD"), Offset = 0.5f });
            gradientLineBrush.GradientStops.Add(new GradientStop { Color = Color.Transparent, Offset = 1f });
            var gradientLineStyle = new Style(typeof(Line));
            gradientLineStyle.Setters.Add(new Setter { Property = Shape.StrokeThicknessProperty, Value = 1d });
            gradientLineStyle.Setters.Add(new Setter { Property = Line.X1Property, Value = 1d });
            gradientLineStyle.Setters.Add(new Setter { Property = Line.Y1Property, Value = 0d });
            gradientLineStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundProperty, Value = gradientLineBrush });
            resources.Add("GradientLineStyle", gradientLineStyle);

            SetDynamicResource(VisualElement.BackgroundColorProperty, "CorBackground");
            Title = "Suas Vendas";
            this.@this = this;

            mainScroll = new ScrollView();
            mainGrid = new Grid
            {
                Margin = new Thickness(8),
                RowSpacing = 4,
                ColumnSpacing = 4,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(70) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };

            var periodSlider = new CustomSliderButton();
            Grid.SetRow(periodSlider, 0);
            Grid.SetColumnSpan(periodSlider, 2);
            periodSlider.SetBinding(CustomSliderButton.PositionChangedCommandProperty, "PeriodChangedCommand");
            periodSlider.SetBinding(CustomSliderButton.CurrentItemProperty, "SelectedPeriod");
            periodSlider.SetBinding(CustomSliderButton.ItemSourceProperty, "PeriodList");
            var periodTemplateLoader = new PeriodTemplateLoader();
            var periodTemplate = new DataTemplate(periodTemplateLoader.LoadDataTemplate);
            periodTemplateLoader.parentValues = new object[] { periodTemplate, periodSlider, mainGrid, mainScroll, this };
            periodTemplateLoader.root = this;
            periodSlider.SetValue(CustomSliderButton.SliderDataTemplateProperty, periodTemplate);
            mainGrid.Children.Add(periodSlider);

            var chartCard = new CustomCard { Margin = new Thickness(2, 4, 2, 2) };
            Grid.SetRow(chartCard, 1);
            Grid.SetColumnSpan(chartCard, 2);
            chartCard.SetBinding(VisualElement.IsVisibleProperty, "ShowChart");
            chartCard.Style = (Style)GetAppResource("BaseCardStyle");
            var chartGrid = new Grid
            {
                ColumnSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            var legendStack = new StackLayout
            {
                HeightRequest = 120,
                Spacing = 0,
                Padding = new Thickness(0),
                HorizontalOptions = LayoutOptions.Start
            };
            Grid.SetColumn(legendStack, 0);
            var currencyLabel = new Label
            {
                Padding = new Thickness(0),
                VerticalOptions = LayoutOptions.Start,
                VerticalTextAlignment = TextAlignment.Start,
                FontSize = 10,
                Text = "R$"
            };
            currencyLabel.SetDynamicResource(Label.TextColorProperty, "CorPreco");
            legendStack.Children.Add(currencyLabel);
            var topBall = new ColorBallControll { HorizontalOptions = LayoutOptions.Center, HeightRequest = 5, WidthRequest = 5 };
            topBall.SetDynamicResource(ColorBallControll.ColorProperty, "CorPreco");
            topBall.SetValue(ColorBallControll.BorderWidthProperty, 0f);
            legendStack.Children.Add(topBall);
            legendStack.Children.Add(new BoxView
            {
                Color = Color.FromHex("#DDDDDD"),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = 1
            });
            var bottomBall = new ColorBallControll { HorizontalOptions = LayoutOptions.Center, HeightRequest = 5, WidthRequest = 5 };
            bottomBall.SetDynamicResource(ColorBallControll.ColorProperty, "CorPreco");
            bottomBall.SetValue(ColorBallControll.BorderWidthProperty, 0f);
            legendStack.Children.Add(bottomBall);
            chartGrid.Children.Add(legendStack);
            lineChart = new ChartView { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 120 };
            Grid.SetColumn(lineChart, 1);
            lineChart.SetBinding(ChartView.ChartProperty, "LineChart");
            chartGrid.Children.Add(lineChart);
            chartCard.Content = chartGrid;
            mainGrid.Children.Add(chartCard);

            var ordersCard = new CustomCard();
            Grid.SetRow(ordersCard, 2);
            Grid.SetColumn(ordersCard, 0);
            ordersCard.Style = (Style)GetAppResource("BaseCardStyle");
            var ordersStack = new StackLayout();
            ordersStack.Children.Add(new Label { Style = baseIconLabelStyle, Text = "\uF4A0" });
            ordersStack.Children.Add(new Label { Style = baseLabelStyle, Text = "Total de Pedidos" });
            ordersStack.Children.Add(new Line { Style = gradientLineStyle });
            var ordersCounter = new CounterLabelControl { Style = indicatorLabelStyle };
            ordersCounter.SetValue(CounterLabelControl.AnimationDurationProperty, 500u);
            ordersCounter.SetValue(CounterLabelControl.CounterTypeProperty, CounterTypeEnum.Integer);
            ordersCounter.SetValue(CounterLabelControl.StartValueProperty, 0d);
            ordersCounter.SetBinding(CounterLabelControl.TargetValueProperty, "SelectedPeriod.TotalPedidos");
            ordersStack.Children.Add(ordersCounter);
            ordersCard.Content = ordersStack;
            mainGrid.Children.Add(ordersCard);

            var ticketCard = new CustomCard();
            Grid.SetRow(ticketCard, 2);
            Grid.SetColumn(ticketCard, 1);
            ticketCard.Style = (Style)GetAppResource("BaseCardStyle");
            var ticketStack = new StackLayout();
            ticketStack.Children.Add(new Label { Style = baseIconLabelStyle, Text = "\uF155" });
            ticketStack.Children.Add(new Label { Style = baseLabelStyle, Text = "Ticket Médio" });
            ticketStack.Children.Add(new Line { Style = gradientLineStyle });
            var ticketCounter = new CounterLabelControl { Style = indicatorLabelStyle };
            ticketCounter.SetValue(CounterLabelControl.AnimationDurationProperty, 500u);
            ticketCounter.SetValue(CounterLabelControl.CounterTypeProperty, CounterTypeEnum.Currency);
            ticketCounter.SetValue(CounterLabelControl.StartValueProperty, 0d);
            ticketCounter.SetBinding(CounterLabelControl.TargetValueProperty, "SelectedPeriod.TicketMedio");
            ticketStack.Children.Add(ticketCounter);
            ticketCard.Content = ticketStack;
            mainGrid.Children.Add(ticketCard);

            var clientsCard = new CustomCard();
            Grid.SetRow(clientsCard, 3);
            Grid.SetColumn(clientsCard, 0);
            clientsCard.Style = (Style)GetAppResource("BaseCardStyle");
            var clientsStack = new StackLayout();
            clientsStack.Children.Add(new Label { Style = baseIconLabelStyle, Text = "\uF0C0" });
            clientsStack.Children.Add(new Label { Style = baseLabelStyle, Text = "Total de Clientes" });
            clientsStack.Children.Add(new Line { Style = gradientLineStyle });
            var clientsCounter = new CounterLabelControl { Style = indicatorLabelStyle };
            clientsCounter.SetValue(CounterLabelControl.AnimationDurationProperty, 500u);
            clientsCounter.SetValue(CounterLabelControl.CounterTypeProperty, CounterTypeEnum.Integer);
            clientsCounter.SetValue(CounterLabelControl.StartValueProperty, 0d);
            clientsCounter.SetBinding(CounterLabelControl.TargetValueProperty, "SelectedPeriod.TotalClientes");
            clientsStack.Children.Add(clientsCounter);
            clientsCard.Content = clientsStack;
            mainGrid.Children.Add(clientsCard);

            var itemsCard = new CustomCard();
            Grid.SetRow(itemsCard, 3);
            Grid.SetColumn(itemsCard, 1);
            itemsCard.Style = (Style)GetAppResource("BaseCardStyle");
            var itemsStack = new StackLayout();
            itemsStack.Children.Add(new Label { Style = baseIconLabelStyle, Text = "\uF4A1" });
            itemsStack.Children.Add(new Label { Style = baseLabelStyle, Text = "Quantidade de Itens" });
            itemsStack.Children.Add(new Line { Style = gradientLineStyle });
            var itemsCounter = new CounterLabelControl { Style = indicatorLabelStyle };
            itemsCounter.SetValue(CounterLabelControl.AnimationDurationProperty, 500u);
            itemsCounter.SetValue(CounterLabelControl.CounterTypeProperty, CounterTypeEnum.Integer);
            itemsCounter.SetValue(CounterLabelControl.StartValueProperty, 0d);
            itemsCounter.SetBinding(CounterLabelControl.TargetValueProperty, "SelectedPeriod.TotalItens");
            itemsStack.Children.Add(itemsCounter);
            itemsCard.Content = itemsStack;
            mainGrid.Children.Add(itemsCard);

            expander = new Xamarin.CommunityToolkit.UI.Views.Expander
            {
                Margin = new Thickness(0, 8, 0, 8),
                IsExpanded = true
            };
            expander.SetBinding(VisualElement.IsVisibleProperty, "ShowMonthStatement");
            Grid.SetRow(expander, 4);
            Grid.SetColumnSpan(expander, 2);

            var statementHeaderCard = new CustomCard();
            statementHeaderCard.Style = (Style)GetAppResource("BaseCardStyle");
            var headerBrush = new LinearGradientBrush { StartPoint = new Point(0, 0), EndPoint = new Point(0, 1) };
            headerBrush.GradientStops.Add(new GradientStop { Color = (Color)GetAppResource("CorFundoCardMenuPrincipalTransparent"), Offset = 0f });
            headerBrush.GradientStops.Add(new GradientStop { Color = (Color)GetAppResource("CorFundoCardMenuPrincipal"), Offset = 1f });
            statementHeaderCard.Background = headerBrush;
            var headerStack = new StackLayout { Orientation = StackOrientation.Horizontal };
            var statementTitle = new Label
            {
                Style = baseLabelStyle,
                Text = "EXTRATO DE PEDIDOS PAGOS",
                HorizontalTextAlignment = TextAlignment.Start,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            statementTitle.SetDynamicResource(Label.TextColorProperty, "CorTextoCardTitulo");
            headerStack.Children.Add(statementTitle);
            var expandIcon = new Label { Style = baseIconLabelStyle, Text = "\uF13A" };
            expandIcon.SetDynamicResource(Label.TextColorProperty, "CorTextoCardTitulo");
            var expandedTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("IsExpanded", source: expander),
                Value = "true"
            };
            expandedTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = "\uF056" });
            expandIcon.Triggers.Add(expandedTrigger);
            headerStack.Children.Add(expandIcon);
            statementHeaderCard.Content = headerStack;
            expander.Header = statementHeaderCard;

            collectionDays = new CustomCollectionView
            {
                SelectionMode = SelectionMode.Single,
                Margin = new Thickness(0, 4, 0, 0)
            };
            collectionDays.SetBinding(CustomCollectionView.ItemTappedCommandProperty, "MonthStatementSelectedCommand");
            Grid.SetRow(collectionDays, 4);
            Grid.SetColumnSpan(collectionDays, 2);
            collectionDays.SetBinding(ItemsView.ItemsSourceProperty, "MonthStatement");
            var statementTemplateLoader = new MonthStatementTemplateLoader();
            var statementTemplate = new DataTemplate(statementTemplateLoader.LoadDataTemplate);
            statementTemplateLoader.parentValues = new object[] { statementTemplate, collectionDays, expander, mainGrid, mainScroll, this };
            statementTemplateLoader.root = this;
            collectionDays.ItemTemplate = statementTemplate;
            expander.Content = collectionDays;
            mainGrid.Children.Add(expander);

            mainScroll.Content = mainGrid;
            Content = mainScroll;
        }
    }
}
