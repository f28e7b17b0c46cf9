/*
 * Builds, in code, the item template for the main menu: each entry becomes a tappable card with a
 * bookmark glyph, an icon, a title, a separator line, a description and a small red badge. Display
 * fields bind to the item itself. The tap command and the busy flag come from the nearest ancestor
 * whose binding context is a ViewModelMainMenu, found through ViewModelBinding. SetSkeleton ties
 * each styled element to that IsBusy flag so it shows a skeleton placeholder while loading.
 * FindStaticResource resolves styles from the page first and then from the application.
 */
using Xamarin.Forms;
using Xamarin.Forms.Shapes;
using Xamarin.Forms.Skeleton;
using Xamarin.Forms.Skeleton.Animations;
using Xamarin.Forms.Xaml;
using XF.Material.Forms.UI;
using SyraBex.ViewModels;
using SkeletonView = Xamarin.Forms.Skeleton.Skeleton;

namespace SyraBex.Views
{
    public partial class ViewMainMenu : BaseContentPage
    {
        
        /// <summary>
        /// The factory lambda runs once for every item the list creates, so each item gets its own
        /// fresh set of controls rather than sharing instances.
        /// </summary>
        private DataTemplate CreateMenuItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var menuItem = new ContentView();

                var tapGesture = new TapGestureRecognizer();
                // The item's own BindingContext is the menu entry, so the command is looked up on
                // the ancestor view model; binding the parameter to "." hands the tapped entry
                // itself to ShowPageCommand.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, ViewModelBinding("ShowPageCommand"));
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                menuItem.GestureRecognizers.Add(tapGesture);

                var card = new MaterialCard
                {
                    HeightRequest = Device.RuntimePlatform == Device.iOS ? 115 : 107,
                    Style = (Style)FindStaticResource("CardItemTemplateStyle")
                };
                card.SetDynamicResource(VisualElement.BackgroundColorProperty, "CorCard");
                SetSkeleton(card, Color.FromHex("#C6C6C5"));
                card.SetValue(SkeletonView.IsParentProperty, true);
                // The markup extension normally used from XAML is called directly through its
                // typed interface, with a null service provider, to obtain a fade animation with
                // an interval of 500.
                var animation = ((IMarkupExtension<BaseAnimation>)new DefaultAnimationExtension
                {
                    Source = AnimationTypes.Fade,
                    Interval = 500
                }).ProvideValue(null);
                card.SetValue(SkeletonView.AnimationProperty, animation);

                // Row 0 holds the bookmark and the icon, row 1 the title, row 2 is fixed at 0.5 to
                // hold the separator line, and row 3 holds the description.
                var grid = new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = new GridLength(0.5) },
                        new RowDefinition { Height = GridLength.Auto }
                    }
                };

                var bookmarkLabel = new Label
                {
                    Margin = new Thickness(0, -10, -10, 0),
                    Text = "\uF005",
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.Start,
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    FontFamily = "FontAwesomeSolid",
                    HorizontalTextAlignment = TextAlignment.Center
                };
                // The bookmark shares row 0 with the icon. Because it is aligned to the end and
                // top while the icon is centred, they overlap in the same cell without colliding.
                Grid.SetRow(bookmarkLabel, 0);
                bookmarkLabel.SetDynamicResource(Label.TextColorProperty, "CorIcones");
                bookmarkLabel.SetBinding(VisualElement.IsVisibleProperty, "IsBookmark");
                SetSkeleton(bookmarkLabel, Color.FromHex("#E2E2E2"));
                grid.Children.Add(bookmarkLabel);

                var iconLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                    FontFamily = "FontAwesomeLight",
                    HorizontalTextAlignment = TextAlignment.Center
                };
                Grid.SetRow(iconLabel, 0);
                iconLabel.SetDynamicResource(Label.TextColorProperty, "CorIcones");
                iconLabel.SetBinding(Label.TextProperty, "Icon");
                SetSkeleton(iconLabel, Color.FromHex("#E2E2E2"));
                grid.Children.Add(iconLabel);

                var titleLabel = new Label
                {
                    FontSize = 12,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalTextAlignment = TextAlignment.Center
                };
                Grid.SetRow(titleLabel, 1);
                titleLabel.SetDynamicResource(Label.TextColorProperty, "CorIcones");
                titleLabel.SetBinding(Label.TextProperty, "Title");
                SetSkeleton(titleLabel, Color.FromHex("#E2E2E2"));
                grid.Children.Add(titleLabel);

                var separator = new Line
                {
                    Style = (Style)FindStaticResource("GradientLineStyle")
                };
                // The separator gets no skeleton binding, so it stays drawn while the other
                // elements are busy.
                Grid.SetRow(separator, 2);
                grid.Children.Add(separator);

                var descriptionLabel = new Label
                {
                    FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                    HorizontalTextAlignment = TextAlignment.Center,
                    MaxLines = 3
                };
                Grid.SetRow(descriptionLabel, 3);
                descriptionLabel.SetBinding(Label.TextProperty, "Description");
                descriptionLabel.SetDynamicResource(Label.TextColorProperty, "CorTexto");
                SetSkeleton(descriptionLabel, Color.FromHex("#E2E2E2"));
                grid.Children.Add(descriptionLabel);

                // The badge is never given a row, so it defaults to row 0. Centring it with a
                // 20-unit left margin offsets it to the right of the icon's centre.
                var badge = new Ellipse
                {
                    Fill = new SolidColorBrush(Color.Red),
                    Stroke = new SolidColorBrush(Color.Red),
                    WidthRequest = 7,
                    HeightRequest = 7,
                    HorizontalOptions = LayoutOptions.Center,
                    Margin = new Thickness(20, 0, 0, 0),
                    VerticalOptions = LayoutOptions.Start
                };
                badge.SetBinding(VisualElement.IsVisibleProperty, "ShowBadge");
                grid.Children.Add(badge);

                card.Content = grid;
                menuItem.Content = card;
                return menuItem;
            });
        }

        /// <summary>
        /// Walks up from the bound element to the first ancestor whose BindingContext is a
        /// ViewModelMainMenu and binds the given path there, for example "IsBusy" or
        /// "ShowPageCommand".
        /// </summary>
        private static Binding ViewModelBinding(string path)
        {
            return new Binding(path, source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ViewModelMainMenu)));
        }

        /// <summary>
        /// The card passes a different skeleton colour from the one its labels use, so the
        /// placeholders stand out against the card while loading.
        /// </summary>
        private static void SetSkeleton(View view, Color skeletonColor)
        {
            view.SetBinding(SkeletonView.IsBusyProperty, ViewModelBinding("IsBusy"));
            view.SetValue(SkeletonView.BackgroundColorProperty, skeletonColor);
        }

        private object FindStaticResource(string key)
        {
            // A key missing from the page's dictionary falls through to the application
            // dictionary, whose indexer is used without a presence check.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
