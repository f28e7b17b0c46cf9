/*
 * Builds the order list page in code: horizontally scrolling status filters, a pull-to-refresh
 * list that asks for more items at its last row, a loading spinner, and a floating new-order
 * button.
 */
using Microsoft.AppCenter.Crashes;
using System;
using SyraBex.Converters;
using SyraBex.CustomControls;
using SyraBex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
	public partial class ViewPedidoListaV2 : BaseContentPage
    {
        private void InitializeComponent()
        {
            var resources = new ResourceDictionary();
            resources.Add("StatusPedidoToColor", new StatusPedidoToColor());
            resources.Add("StatusOrderToTextConverter", new StatusOrderToTextConverter());
            resources.Add("StatusOrderToIconConverter", new StatusOrderToIconConverter());
            resources.Add("StatusOrderToEnabledConverter", new StatusOrderToEnabledConverter());

            var labelStatus = new Style(typeof(Label));
            labelStatus.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Micro, typeof(Label)) });
            labelStatus.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            resources.Add("LabelStatus", labelStatus);

            var estiloPedidoMedium = new Style(typeof(Label));
            estiloPedidoMedium.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Small, typeof(Label)) });
            estiloPedidoMedium.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.None });
            estiloPedidoMedium.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#666666") });
            estiloPedidoMedium.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = "RobotoMedium" });
            estiloPedidoMedium.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
            resources.Add("EstiloPedidoMedium", estiloPedidoMedium);

            var estiloPedidoRegular = new Style(typeof(Label)) { BasedOn = estiloPedidoMedium };
            estiloPedidoRegular.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = "RobotoRegular" });
            resources.Add("EstiloPedidoRegular", estiloPedidoRegular);

            var estiloPedidoRegularLadoDireito = new Style(typeof(Label)) { BasedOn = estiloPedidoMedium };
            estiloPedidoRegularLadoDireito.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.End });
            resources.Add("EstiloPedidoRegularLadoDireito", estiloPedidoRegularLadoDireito);

            var normalState = new VisualState { Name = "Normal" };
            normalState.Setters.Add(new Setter { Property = SyraBex.CustomControls.ImageButton.IconColorProperty, Value = new DynamicResource("CorIcones") });
            normalState.Setters.Add(new Setter { Property = SyraBex.CustomControls.ImageButton.TextColorProperty, Value = new DynamicResource("CorTexto") });
            normalState.Setters.Add(new Setter { Property = SyraBex.CustomControls.ImageButton.AnimateOnClickProperty, Value = true });

            var disabledState = new VisualState { Name = "Disabled" };
            disabledState.Setters.Add(new Setter { Property = SyraBex.CustomControls.ImageButton.IconColorProperty, Value = new DynamicResource("CorSituacaoInativa") });
            disabledState.Setters.Add(new Setter { Property = SyraBex.CustomControls.ImageButton.TextColorProperty, Value = new DynamicResource("CorSituacaoInativa") });
            disabledState.Setters.Add(new Setter { Property = SyraBex.CustomControls.ImageButton.AnimateOnClickProperty, Value = false });

            var commonStates = new VisualStateGroup { Name = "CommonStates" };
            commonStates.States.Add(normalState);
            commonStates.States.Add(disabledState);

            var stateGroups = new VisualStateGroupList();
            stateGroups.Add(commonStates);

            var desabilitaBotaoDespachar = new Style(typeof(SyraBex.CustomControls.ImageButton));
            desabilitaBotaoDespachar.Setters.Add(new Setter { Property = SyraBex.CustomControls.ImageButton.FontFamilyProperty, Value = "RobotoMedium" });
            desabilitaBotaoDespachar.Setters.Add(new Setter { Property = VisualStateManager.VisualStateGroupsProperty, Value = stateGroups });
            resources.Add("DesabilitaBotaoDespachar", desabilitaBotaoDespachar);

            Resources = resources;
            Title = "Pedidos";
            BackgroundColor = (Color)Application.Current.Resources["CorBackground"];

            var filterItem = new ToolbarItem();
            filterItem.SetBinding(MenuItem.CommandProperty, "ShowFiltersCommand");
            filterItem.IconImageSource = new FontImageSource
            {
                FontFamily = "FontAwesomeSolid",
                Glyph = "\uF0B0",
                Size = 22,
                Color = (Color)Application.Current.Resources["CorElementosTopBar"]
            };
            ToolbarItems.Add(filterItem);

            var grid = new Grid
            {
                Padding = new Thickness(0),
                RowSpacing = 0
            };
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var statusScroll = new ScrollView
            {
                Padding = new Thickness(6, 6, 6, 0),
                Orientation = ScrollOrientation.Horizontal,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Never
            };
            Grid.SetRow(statusScroll, 0);

            var statusList = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 4,
                Margin = new Thickness(0)
            };
            statusList.SetBinding(BindableLayout.ItemsSourceProperty, "Filtros.StatusList");
            BindableLayout.SetItemTemplate(statusList, CreateStatusFilterTemplate());
            statusScroll.Content = statusList;
            grid.Children.Add(statusScroll);

            var refreshView = new RefreshView
            {
                Padding = new Thickness(6, 4, 6, 6)
            };
            Grid.SetRow(refreshView, 1);
            refreshView.SetBinding(RefreshView.IsRefreshingProperty, new Binding("IsBusy", BindingMode.OneWay));
            refreshView.SetBinding(RefreshView.CommandProperty, "ReloadDataCommand");

            var ordersView = new CustomCollectionView
            {
                SelectionMode = SelectionMode.Single,
                RemainingItemsThreshold = 0,
                ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical) { ItemSpacing = 4 },
                ItemTemplate = PedidoItemTemplate
            };
            ordersView.SetBinding(ItemsView.ItemsSourceProperty, "Orders");
            ordersView.SetBinding(ItemsView.RemainingItemsThresholdReachedCommandProperty, "LoadMoreCommand");

            var emptyList = new ViewEmptyList();
            emptyList.SetBinding(VisualElement.IsVisibleProperty, "ShowEmptyView");
            emptyList.SetValue(ViewEmptyList.TitleProperty, "Nenhum pedido foi realizado");
            emptyList.SetValue(ViewEmptyList.SubTitleProperty, "Crie pedidos e compartilhe com seus contatos.\r\nComece a vender agora!");
            emptyList.SetValue(ViewEmptyList.ImageProperty, "\uF022");
            ordersView.EmptyView = new ContentView { Content = emptyList };

            refreshView.Content = ordersView;
            grid.Children.Add(refreshView);

            var loadingMore = new ActivityIndicator
            {
                VerticalOptions = LayoutOptions.EndAndExpand,
                HorizontalOptions = LayoutOptions.Center,
                HeightRequest = 40,
                WidthRequest = 40
            };
            Grid.SetRow(loadingMore, 2);
            loadingMore.SetDynamicResource(ActivityIndicator.ColorProperty, "CorPrimaria");
            loadingMore.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoadingMore");
            loadingMore.SetBinding(VisualElement.IsVisibleProperty, "IsLoadingMore");
            grid.Children.Add(loadingMore);

            var newOrderButton = new Button
            {
                Text = "\uF067"
            };
            Grid.SetRowSpan(newOrderButton, 3);
            newOrderButton.SetDynamicResource(VisualElement.StyleProperty, "FloatButton");
            newOrderButton.SetBinding(Button.CommandProperty, "NewOrderCommand");
            newOrderButton.SetBinding(VisualElement.IsVisibleProperty, "ShowBotaoAdicionar");
            grid.Children.Add(newOrderButton);

            Content = grid;
        }

        protected override void OnAppearing()
        {
            try
            {
                base.OnAppearing();

                
            }
            catch (Exception ex)
            {
                // Exceptions from the base appearing logic are reported to App Center and
                // swallowed, so the page still opens.
                Crashes.TrackError(ex);
            }
        }
    }
}
