/*
 * Builds the statement page in code: period and total cards, hidden when ShowEmptyView is true,
 * above a refreshable orders list that loads more items.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using SyraBex.Converters;
using SyraBex.CustomControls;
using SyraBex.Helpers;

namespace SyraBex.Views
{



    public partial class ViewExtratoDetalhes : BaseContentPage
    {
        private ViewExtratoDetalhes @this;

        /// <summary>
        /// Converters are added to Resources first because the bindings below look them up by key.
        /// </summary>
        private void InitializeComponent()
        {
            @this = this;

            Resources = new ResourceDictionary();
            Resources.Add("StatementDateConverter", new StatementDateConverter());
            Resources.Add("DateToFormatedStringPedidoConverter", new DateToFormatedStringPedidoConverter());
            Resources.Add("CurrencyConverter", new CurrencyConverter());
            Resources.Add("ZeroNumberToBoolConverter", new ZeroNumberToBoolConverter());

            var frameTitleLabelStyle = new Style(typeof(Label));
            frameTitleLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Medium, typeof(Label)) });
            frameTitleLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("CorTextoCardTitulo") });
            frameTitleLabelStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
            frameTitleLabelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            Resources.Add("FrameTitleLabelStyle", frameTitleLabelStyle);

            var headerLabelStyle = new Style(typeof(Label));
            headerLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Small, typeof(Label)) });
            headerLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("CorLabel") });
            headerLabelStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Start });
            headerLabelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            headerLabelStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            Resources.Add("collectionViewHeaderLabelStyle", headerLabelStyle);

            var templateLabelStyle = new Style(typeof(Label));
            templateLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("CorLabel") });
            templateLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Micro, typeof(Label)) });
            templateLabelStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Start });
            templateLabelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            Resources.Add("baseLabelDataTemplateStyle", templateLabelStyle);

            SetDynamicResource(BackgroundColorProperty, "CorBackground");
            Title = "Extrato de pedidos pagos";

            var rootLayout = new StackLayout
            {
                Spacing = 0,
                Padding = new Thickness(8, 6, 8, 8)
            };

            // Period card
            var periodCard = new CustomCard
            {
                CornerRadius = 5,
                Style = (Style)Application.Current.Resources["BaseCardStyle"]
            };
            var periodCardTrigger = new DataTrigger(typeof(CustomCard))
            {
                Binding = new Binding("ShowEmptyView", BindingMode.OneWay),
                Value = true
            };
            periodCardTrigger.Setters.Add(new Setter { Property = IsVisibleProperty, Value = false });
            periodCard.Triggers.Add(periodCardTrigger);

            var periodBackground = new LinearGradientBrush
            {
                StartPoint = new Point(0, 0),
                EndPoint = new Point(0, 1)
            };
            periodBackground.GradientStops.Add(new GradientStop
            {
                Color = (Color)Application.Current.Resources["CorFundoCardMenuPrincipalTransparent"],
                Offset = 0
            });
            periodBackground.GradientStops.Add(new GradientStop
            {
                Color = (Color)Application.Current.Resources["CorFundoCardMenuPrincipal"],
                Offset = 1
            });
            periodCard.Background = periodBackground;

            var periodLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            var periodLabel = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = frameTitleLabelStyle
            };
            periodLabel.SetBinding(Label.TextProperty, new Binding("Period", converter: (IValueConverter)Resources["StatementDateConverter"]));
            periodLayout.Children.Add(periodLabel);
            periodCard.Content = periodLayout;
            rootLayout.Children.Add(periodCard);

            // Total header
            var headerLayout = new StackLayout { Margin = new Thickness(0, 4, 0, 0) };
            var headerTrigger = new DataTrigger(typeof(StackLayout))
            {
                Binding = new Binding("ShowEmptyView", BindingMode.OneWay),
                Value = true
            };
            headerTrigger.Setters.Add(new Setter { Property = IsVisibleProperty, Value = false });
            headerLayout.Triggers.Add(headerTrigger);

            var headerCard = new CustomCard { Style = (Style)Application.Current.Resources["BaseCardStyle"] };
            var headerCardLayout = new StackLayout { Orientation = StackOrientation.Horizontal };

            var headerPeriodLabel = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = headerLabelStyle
            };
            headerPeriodLabel.SetBinding(Label.TextProperty, new Binding("Period", converter: (IValueConverter)Resources["StatementDateConverter"], converterParameter: "true"));
            headerCardLayout.Children.Add(headerPeriodLabel);

            var totalLabel = new Label
            {
                Style = headerLabelStyle,
                HorizontalTextAlignment = TextAlignment.End
            };
            totalLabel.SetDynamicResource(Label.TextColorProperty, "CorPreco");
            totalLabel.SetBinding(Label.TextProperty, new Binding("Total", converter: (IValueConverter)Resources["CurrencyConverter"]));
            headerCardLayout.Children.Add(totalLabel);

            headerCard.Content = headerCardLayout;
            headerLayout.Children.Add(headerCard);
            rootLayout.Children.Add(headerLayout);

            // Orders list
            var refreshView = new RefreshView();
            refreshView.SetBinding(RefreshView.IsRefreshingProperty, new Binding("IsBusy", BindingMode.OneWay));
            refreshView.SetBinding(RefreshView.CommandProperty, "ReloadDataCommand");

            var ordersView = new CustomCollectionView
            {
                SelectionMode = SelectionMode.None,
                RemainingItemsThreshold = 0,
                ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical)
            };
            ordersView.SetBinding(ItemsView.ItemsSourceProperty, "Orders");
            ordersView.SetBinding(ItemsView.RemainingItemsThresholdReachedCommandProperty, "LoadMoreCommand");

            var orderTemplate = new OrderItemTemplate();
            var itemTemplate = new DataTemplate(orderTemplate.LoadDataTemplate);
            orderTemplate.parentValues = new object[] { itemTemplate, ordersView, refreshView, rootLayout, this };
            orderTemplate.root = this;
            ordersView.ItemTemplate = itemTemplate;

            var emptyList = new ViewEmptyList();
            emptyList.SetBinding(IsVisibleProperty, "ShowEmptyView");
            emptyList.SetValue(ViewEmptyList.TitleProperty, "Ops !");
            emptyList.SetValue(ViewEmptyList.SubTitleProperty, "Houve um problema ao buscar os detalhes do extrato, verifique sua conexão e tente novamente.");
            emptyList.SetValue(ViewEmptyList.ImageProperty, "\uF022");
            ordersView.EmptyView = new ContentView { Content = emptyList };

            refreshView.Content = ordersView;
            rootLayout.Children.Add(refreshView);

            Content = rootLayout;
        }

    }
}
