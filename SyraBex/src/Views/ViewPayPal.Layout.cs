#pragma warning disable 1591

namespace SyraBex.Views {
    public partial class ViewPayPal : BaseContentPage {
        private global::Xamarin.Forms.ActivityIndicator ActivityIndicatorPayPal;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent() {
            this.Resources = new global::Xamarin.Forms.ResourceDictionary();
            this.Resources.Add("errorToBoolean", new global::SyraBex.Converters.PayPalErrorToBooleanConverter());
            this.Resources.Add("MainGrid", new global::Xamarin.Forms.Style(typeof(global::Xamarin.Forms.Grid)) {
                Setters = {
                        new global::Xamarin.Forms.Setter {
                            Property = global::Xamarin.Forms.View.MarginProperty,
                            Value = new global::Xamarin.Forms.Thickness(0d),
                        },
                        new global::Xamarin.Forms.Setter {
                            Property = global::Xamarin.Forms.Layout.PaddingProperty,
                            Value = new global::Xamarin.Forms.Thickness(0d, 0d, 0d, 0d),
                        },
                        new global::Xamarin.Forms.Setter {
                            Property = global::Xamarin.Forms.Grid.ColumnSpacingProperty,
                            Value = 0d,
                        },
                        new global::Xamarin.Forms.Setter {
                            Property = global::Xamarin.Forms.Grid.RowSpacingProperty,
                            Value = 10d,
                        },
                    },
            });
            this.Resources.Add("LabelInfo", new global::Xamarin.Forms.Style(typeof(global::Xamarin.Forms.Label)) {
                Setters = {
                        new global::Xamarin.Forms.Setter {
                            Property = global::Xamarin.Forms.View.MarginProperty,
                            Value = new global::Xamarin.Forms.Thickness(10d, 15d, 10d, 0d),
                        },
                        new global::Xamarin.Forms.Setter {
                            Property = global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty,
                            Value = new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"),
                        },
                        new global::Xamarin.Forms.Setter {
                            Property = global::Xamarin.Forms.Label.FontSizeProperty,
                            Value = new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("Small"),
                        },
                        new global::Xamarin.Forms.Setter {
                            Property = global::Xamarin.Forms.Label.TextColorProperty,
                            Value = new global::Xamarin.Forms.Color(0d, 0.611765, 0.870588, 1d),
                        },
                        new global::Xamarin.Forms.Setter {
                            Property = global::Xamarin.Forms.VisualElement.IsVisibleProperty,
                            Value = new global::Xamarin.Forms.VisualElement.VisibilityConverter().ConvertFromInvariantString("false"),
                        },
                    },
            });
            this.Resources.Add("LabelWarning", new global::Xamarin.Forms.Style(typeof(global::Xamarin.Forms.Label)) {
                Setters = {
                        new global::Xamarin.Forms.Setter {
                            Property = global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty,
                            Value = new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Start"),
                        },
                        new global::Xamarin.Forms.Setter {
                            Property = global::Xamarin.Forms.Label.FontSizeProperty,
                            Value = new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("Micro"),
                        },
                        new global::Xamarin.Forms.Setter {
                            Property = global::Xamarin.Forms.Label.TextColorProperty,
                            Value = new global::Xamarin.Forms.Color(0.4, 0.4, 0.4, 1d),
                        },
                        new global::Xamarin.Forms.Setter {
                            Property = global::Xamarin.Forms.Label.VerticalTextAlignmentProperty,
                            Value = new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"),
                        },
                        new global::Xamarin.Forms.Setter {
                            Property = global::Xamarin.Forms.VisualElement.IsVisibleProperty,
                            Value = new global::Xamarin.Forms.VisualElement.VisibilityConverter().ConvertFromInvariantString("false"),
                        },
                    },
            });
            this.SetValue(global::Xamarin.Forms.Page.TitleProperty, "Meios de Pagamento");
            this.SetDynamicResource(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, "CorBackground");
            global::Xamarin.Forms.ActivityIndicator __activityindicator50 = new global::Xamarin.Forms.ActivityIndicator();
            ActivityIndicatorPayPal = __activityindicator50;
            global::Xamarin.Forms.IValueConverter __errorToBoolean = (global::Xamarin.Forms.IValueConverter)this.Resources["errorToBoolean"];
            {
                global::Xamarin.Forms.ScrollView __root = new global::Xamarin.Forms.ScrollView();
                __root.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(10d));
                {
                    global::Xamarin.Forms.Frame __frame1 = new global::Xamarin.Forms.Frame();
                    __frame1.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(10d, 20d, 10d, 10d));
                    __frame1.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
                    __frame1.SetValue(global::Xamarin.Forms.Frame.CornerRadiusProperty, 10f);
                    __frame1.SetValue(global::Xamarin.Forms.Frame.HasShadowProperty, false);
                    {
                        global::Xamarin.Forms.Grid __grid2 = new global::Xamarin.Forms.Grid();
                        __grid2.Style = (global::Xamarin.Forms.Style)this.Resources["MainGrid"];
                        __grid2.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Fill);
                        __grid2.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, global::Xamarin.Forms.Color.Transparent);
                        __grid2.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition {
                            Width = new global::Xamarin.Forms.GridLength(0.33, global::Xamarin.Forms.GridUnitType.Star),
                        });
                        __grid2.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition {
                            Width = new global::Xamarin.Forms.GridLength(0.33, global::Xamarin.Forms.GridUnitType.Star),
                        });
                        __grid2.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition {
                            Width = new global::Xamarin.Forms.GridLength(0.33, global::Xamarin.Forms.GridUnitType.Star),
                        });
                        __grid2.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition {
                            Height = global::Xamarin.Forms.GridLength.Auto,
                        });
                        __grid2.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition {
                            Height = new global::Xamarin.Forms.GridLength(1d),
                        });
                        __grid2.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition {
                            Height = global::Xamarin.Forms.GridLength.Auto,
                        });
                        __grid2.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition {
                            Height = global::Xamarin.Forms.GridLength.Auto,
                        });
                        __grid2.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition {
                            Height = global::Xamarin.Forms.GridLength.Auto,
                        });
                        __grid2.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition {
                            Height = new global::Xamarin.Forms.GridLength(1d),
                        });
                        __grid2.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition {
                            Height = global::Xamarin.Forms.GridLength.Star,
                        });
                        {
                            global::FFImageLoading.Forms.CachedImage __cachedimage3 = new global::FFImageLoading.Forms.CachedImage();
                            __cachedimage3.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
                            __cachedimage3.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 0);
                            __cachedimage3.SetValue(global::Xamarin.Forms.Grid.ColumnSpanProperty, 2);
                            __cachedimage3.SetValue(global::FFImageLoading.Forms.CachedImage.DownsampleToViewSizeProperty, true);
                            __cachedimage3.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 50d);
                            __cachedimage3.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0d, 0d, 25d, 0d));
                            __cachedimage3.SetValue(global::FFImageLoading.Forms.CachedImage.SourceProperty, new global::FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("https://images.example/uploads/paypal-logo-3.png"));
                            __cachedimage3.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
                            __grid2.Children.Add(__cachedimage3);
                        }
                        {
                            global::Xamarin.Forms.BoxView __boxview4 = new global::Xamarin.Forms.BoxView();
                            __boxview4.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
                            __boxview4.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 1);
                            __boxview4.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, new global::Xamarin.Forms.Color(0.929412, 0.937255, 0.972549, 1d));
                            __boxview4.SetValue(global::Xamarin.Forms.VisualElement.WidthRequestProperty, 1d);
                            __boxview4.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.End);
                            __boxview4.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0d, 0d, 10d, 0d));
                            __grid2.Children.Add(__boxview4);
                        }
                        {
                            global::Xamarin.Forms.Label __label5 = new global::Xamarin.Forms.Label();
                            __label5.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
                            __label5.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 2);
                            __label5.SetValue(global::Xamarin.Forms.Grid.ColumnSpanProperty, 1);
                            __label5.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(10d, 0d, 0d, 0d));
                            __label5.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                            __label5.SetValue(global::Xamarin.Forms.Label.VerticalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                            {
                                global::Xamarin.Forms.FormattedString __formattedstring6 = new global::Xamarin.Forms.FormattedString();
                                {
                                    global::Xamarin.Forms.Span __span7 = new global::Xamarin.Forms.Span();
                                    __span7.SetValue(global::Xamarin.Forms.Span.TextProperty, "\uF023");
                                    __span7.SetValue(global::Xamarin.Forms.Span.TextColorProperty, new global::Xamarin.Forms.Color(0d, 0.611765, 0.870588, 1d));
                                    __span7.SetValue(global::Xamarin.Forms.Span.FontFamilyProperty, "FontAwesomeSolid");
                                    __span7.SetValue(global::Xamarin.Forms.Span.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("12"));
                                    __formattedstring6.Spans.Add(__span7);
                                }
                                {
                                    global::Xamarin.Forms.Span __span8 = new global::Xamarin.Forms.Span();
                                    __span8.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
                                    __span8.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 2);
                                    __span8.SetValue(global::Xamarin.Forms.Span.TextProperty, "  100% Seguro");
                                    __span8.SetValue(global::Xamarin.Forms.Span.TextColorProperty, new global::Xamarin.Forms.Color(0.4, 0.4, 0.4, 1d));
                                    __span8.SetValue(global::Xamarin.Forms.Span.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("10"));
                                    __formattedstring6.Spans.Add(__span8);
                                }
                                __label5.SetValue(global::Xamarin.Forms.Label.FormattedTextProperty, __formattedstring6);
                            }
                            __grid2.Children.Add(__label5);
                        }
                        {
                            global::Xamarin.Forms.BoxView __boxview9 = new global::Xamarin.Forms.BoxView();
                            __boxview9.SetValue(global::Xamarin.Forms.Grid.RowProperty, 1);
                            __boxview9.SetValue(global::Xamarin.Forms.Grid.ColumnSpanProperty, 3);
                            __boxview9.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(-20d, 0d, -20d, 0d));
                            __boxview9.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, new global::Xamarin.Forms.Color(0.929412, 0.937255, 0.972549, 1d));
                            __boxview9.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 1d);
                            __grid2.Children.Add(__boxview9);
                        }
                        {
                            global::Xamarin.Forms.Label __label10 = new global::Xamarin.Forms.Label();
                            __label10.SetValue(global::Xamarin.Forms.Grid.RowProperty, 2);
                            __label10.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 0);
                            __label10.SetValue(global::Xamarin.Forms.Grid.ColumnSpanProperty, 3);
                            __label10.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0d, 10d, 0d, 10d));
                            __label10.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                            __label10.SetValue(global::Xamarin.Forms.Label.TextProperty, "Vantagens do PayPal");
                            __label10.SetValue(global::Xamarin.Forms.Label.TextColorProperty, new global::Xamarin.Forms.Color(0.133333, 0.133333, 0.133333, 1d));
                            __label10.SetValue(global::Xamarin.Forms.Label.FontAttributesProperty, new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"));
                            __label10.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("14"));
                            __label10.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                            __grid2.Children.Add(__label10);
                        }
                        {
                            global::Xamarin.Forms.Label __label11 = new global::Xamarin.Forms.Label();
                            __label11.SetValue(global::Xamarin.Forms.Grid.RowProperty, 3);
                            __label11.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 0);
                            __label11.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0d, 0d, 0d, 0d));
                            __label11.SetValue(global::Xamarin.Forms.Label.TextProperty, "x R$");
                            __label11.SetValue(global::Xamarin.Forms.Label.TextColorProperty, new global::Xamarin.Forms.Color(0d, 0.611765, 0.870588, 1d));
                            __label11.SetValue(global::Xamarin.Forms.Label.FontFamilyProperty, "FontAwesomeSolid");
                            __label11.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("16"));
                            __label11.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
                            __label11.SetValue(global::Xamarin.Forms.Label.VerticalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("End"));
                            __grid2.Children.Add(__label11);
                        }
                        {
                            global::Xamarin.Forms.Label __label12 = new global::Xamarin.Forms.Label();
                            __label12.SetValue(global::Xamarin.Forms.Grid.RowProperty, 4);
                            __label12.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 0);
                            __label12.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0d, -8d, 0d, 10d));
                            __label12.SetValue(global::Xamarin.Forms.Label.TextProperty, "Parcelamento");
                            __label12.SetValue(global::Xamarin.Forms.Label.TextColorProperty, new global::Xamarin.Forms.Color(0.133333, 0.133333, 0.133333, 1d));
                            __label12.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("12"));
                            __label12.SetValue(global::Xamarin.Forms.Label.FontAttributesProperty, new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"));
                            __label12.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                            __label12.SetValue(global::Xamarin.Forms.Label.VerticalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                            __grid2.Children.Add(__label12);
                        }
                        {
                            global::Xamarin.Forms.Label __label13 = new global::Xamarin.Forms.Label();
                            __label13.SetValue(global::Xamarin.Forms.Grid.RowProperty, 3);
                            __label13.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 1);
                            __label13.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0d, 0d, 0d, 0d));
                            __label13.SetValue(global::Xamarin.Forms.Label.TextProperty, "\uF3ED");
                            __label13.SetValue(global::Xamarin.Forms.Label.TextColorProperty, new global::Xamarin.Forms.Color(0d, 0.611765, 0.870588, 1d));
                            __label13.SetValue(global::Xamarin.Forms.Label.FontFamilyProperty, "FontAwesomeSolid");
                            __label13.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("16"));
                            __label13.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                            __label13.SetValue(global::Xamarin.Forms.Label.VerticalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("End"));
                            __grid2.Children.Add(__label13);
                        }
                        {
                            global::Xamarin.Forms.Label __label14 = new global::Xamarin.Forms.Label();
                            __label14.SetValue(global::Xamarin.Forms.Grid.RowProperty, 4);
                            __label14.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 1);
                            __label14.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0d, -8d, 0d, 10d));
                            __label14.SetValue(global::Xamarin.Forms.Label.TextProperty, "Antifraude");
                            __label14.SetValue(global::Xamarin.Forms.Label.TextColorProperty, new global::Xamarin.Forms.Color(0.133333, 0.133333, 0.133333, 1d));
                            __label14.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("12"));
                            __label14.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                            __label14.SetValue(global::Xamarin.Forms.Label.FontAttributesProperty, new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"));
                            __label14.SetValue(global::Xamarin.Forms.Label.VerticalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                            __grid2.Children.Add(__label14);
                        }
                        {
                            global::Xamarin.Forms.Label __label15 = new global::Xamarin.Forms.Label();
                            __label15.SetValue(global::Xamarin.Forms.Grid.RowProperty, 3);
                            __label15.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 2);
                            __label15.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0d, 0d, 0d, 0d));
                            __label15.SetValue(global::Xamarin.Forms.Label.TextProperty, "\uF073");
                            __label15.SetValue(global::Xamarin.Forms.Label.TextColorProperty, new global::Xamarin.Forms.Color(0d, 0.611765, 0.870588, 1d));
                            __label15.SetValue(global::Xamarin.Forms.Label.FontFamilyProperty, "FontAwesomeSolid");
                            __label15.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("16"));
                            __label15.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                            __label15.SetValue(global::Xamarin.Forms.Label.VerticalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("End"));
                            __grid2.Children.Add(__label15);
                        }
                        {
                            global::Xamarin.Forms.Label __label16 = new global::Xamarin.Forms.Label();
                            __label16.SetValue(global::Xamarin.Forms.Grid.RowProperty, 4);
                            __label16.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 2);
                            __label16.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0d, -8d, 0d, 10d));
                            __label16.SetValue(global::Xamarin.Forms.Label.TextProperty, "Antecipado");
                            __label16.SetValue(global::Xamarin.Forms.Label.TextColorProperty, new global::Xamarin.Forms.Color(0.133333, 0.133333, 0.133333, 1d));
                            __label16.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("12"));
                            __label16.SetValue(global::Xamarin.Forms.Label.MaxLinesProperty, 2);
                            __label16.SetValue(global::Xamarin.Forms.Label.FontAttributesProperty, new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"));
                            __label16.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                            __label16.SetValue(global::Xamarin.Forms.Label.VerticalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                            __grid2.Children.Add(__label16);
                        }
                        {
                            global::Xamarin.Forms.BoxView __boxview17 = new global::Xamarin.Forms.BoxView();
                            __boxview17.SetValue(global::Xamarin.Forms.Grid.RowProperty, 5);
                            __boxview17.SetValue(global::Xamarin.Forms.Grid.ColumnSpanProperty, 3);
                            __boxview17.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(-20d, 0d, -20d, 0d));
                            __boxview17.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, new global::Xamarin.Forms.Color(0.929412, 0.937255, 0.972549, 1d));
                            __boxview17.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 1d);
                            __grid2.Children.Add(__boxview17);
                        }
                        {
                            global::Xamarin.Forms.StackLayout __stacklayout18 = new global::Xamarin.Forms.StackLayout();
                            __stacklayout18.SetValue(global::Xamarin.Forms.Grid.RowProperty, 6);
                            __stacklayout18.SetValue(global::Xamarin.Forms.Grid.ColumnSpanProperty, 3);
                            __stacklayout18.SetValue(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.VisualElement.VisibilityConverter().ConvertFromInvariantString("false"));
                            __stacklayout18.SetValue(global::Xamarin.Forms.StackLayout.SpacingProperty, 10d);
                            {
                                global::Xamarin.Forms.MultiTrigger __stacklayout18_multitrigger = new global::Xamarin.Forms.MultiTrigger(typeof(global::Xamarin.Forms.StackLayout));
                                __stacklayout18_multitrigger.Conditions.Add(new global::Xamarin.Forms.BindingCondition() {
                                        Binding = new global::Xamarin.Forms.Binding {
                                            Source = ActivityIndicatorPayPal,
                                            Path = "IsRunning",
                                        },
                                        Value = "false",
                                    });
                                __stacklayout18_multitrigger.Conditions.Add(new global::Xamarin.Forms.BindingCondition() {
                                        Binding = new global::Xamarin.Forms.Binding {
                                            Path = "Error",
                                        },
                                        Value = "false",
                                    });
                                __stacklayout18_multitrigger.Setters.Add(new global::Xamarin.Forms.Setter {
                                        Property = global::Xamarin.Forms.VisualElement.IsVisibleProperty,
                                        Value = new global::Xamarin.Forms.VisualElement.VisibilityConverter().ConvertFromInvariantString("true"),
                                    });
                                __stacklayout18.Triggers.Add(__stacklayout18_multitrigger);
                            }
                            {
                                global::Xamarin.Forms.Label __label20 = new global::Xamarin.Forms.Label();
                                __label20.SetValue(global::Xamarin.Forms.Label.TextProperty, "Clique no botão configurar para conectar sua conta PayPal");
                                __label20.Style = (global::Xamarin.Forms.Style)this.Resources["LabelInfo"];
                                __label20.SetValue(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.VisualElement.VisibilityConverter().ConvertFromInvariantString("true"));
                                __label20.SetValue(global::Xamarin.Forms.Label.TextColorProperty, new global::Xamarin.Forms.Color(0.133333, 0.133333, 0.133333, 1d));
                                __label20.Triggers.Add(new global::Xamarin.Forms.DataTrigger(typeof(global::Xamarin.Forms.Label)) {
                                        Binding = new global::Xamarin.Forms.Binding {
                                            Path = "IsConfigured",
                                        },
                                        Value = "true",
                                        Setters = {
                                                new global::Xamarin.Forms.Setter {
                                                    Property = global::Xamarin.Forms.VisualElement.IsVisibleProperty,
                                                    Value = new global::Xamarin.Forms.VisualElement.VisibilityConverter().ConvertFromInvariantString("False"),
                                                },
                                            },
                                    });
                                __stacklayout18.Children.Add(__label20);
                            }
                            {
                                global::Xamarin.Forms.Label __label23 = new global::Xamarin.Forms.Label();
                                __label23.SetValue(global::Xamarin.Forms.Label.TextProperty, "\uF058");
                                __label23.SetValue(global::Xamarin.Forms.Label.FontFamilyProperty, "FontAwesomeLight");
                                __label23.Style = (global::Xamarin.Forms.Style)this.Resources["LabelInfo"];
                                __label23.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("Large"));
                                __label23.Triggers.Add(new global::Xamarin.Forms.DataTrigger(typeof(global::Xamarin.Forms.Label)) {
                                        Binding = new global::Xamarin.Forms.Binding {
                                            Path = "IsConfigured",
                                        },
                                        Value = "true",
                                        Setters = {
                                                new global::Xamarin.Forms.Setter {
                                                    Property = global::Xamarin.Forms.VisualElement.IsVisibleProperty,
                                                    Value = new global::Xamarin.Forms.VisualElement.VisibilityConverter().ConvertFromInvariantString("true"),
                                                },
                                            },
                                    });
                                __stacklayout18.Children.Add(__label23);
                            }
                            {
                                global::Xamarin.Forms.Label __label26 = new global::Xamarin.Forms.Label();
                                __label26.SetValue(global::Xamarin.Forms.Label.TextProperty, "Sua conta PayPal já está configurada !");
                                __label26.Style = (global::Xamarin.Forms.Style)this.Resources["LabelInfo"];
                                __label26.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0d));
                                __label26.Triggers.Add(new global::Xamarin.Forms.DataTrigger(typeof(global::Xamarin.Forms.Label)) {
                                        Binding = new global::Xamarin.Forms.Binding {
                                            Path = "IsConfigured",
                                        },
                                        Value = "true",
                                        Setters = {
                                                new global::Xamarin.Forms.Setter {
                                                    Property = global::Xamarin.Forms.VisualElement.IsVisibleProperty,
                                                    Value = new global::Xamarin.Forms.VisualElement.VisibilityConverter().ConvertFromInvariantString("true"),
                                                },
                                            },
                                    });
                                __stacklayout18.Children.Add(__label26);
                            }
                            {
                                global::Xamarin.Forms.Button __button29 = new global::Xamarin.Forms.Button();
                                __button29.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Start);
                                __button29.SetValue(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.VisualElement.VisibilityConverter().ConvertFromInvariantString("true"));
                                __button29.Style = (global::Xamarin.Forms.Style)global::Xamarin.Forms.Application.Current.Resources["DestaqueButtonMultiPagamento"];
                                __button29.SetBinding(global::Xamarin.Forms.Button.CommandProperty, new global::Xamarin.Forms.Binding { Path = "ConfigurePayPalCommand", });
                                __button29.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0d, 30d, 0d, 5d));
                                __button29.SetValue(global::Xamarin.Forms.Button.CornerRadiusProperty, 20);
                                __button29.SetValue(global::Xamarin.Forms.Button.TextProperty, "Configurar");
                                __button29.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
                                __button29.SetValue(global::Xamarin.Forms.Button.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("16"));
                                __button29.Triggers.Add(new global::Xamarin.Forms.DataTrigger(typeof(global::Xamarin.Forms.Button)) {
                                        Binding = new global::Xamarin.Forms.Binding {
                                            Path = "IsConfigured",
                                        },
                                        Value = "true",
                                        Setters = {
                                                new global::Xamarin.Forms.Setter {
                                                    Property = global::Xamarin.Forms.VisualElement.IsVisibleProperty,
                                                    Value = new global::Xamarin.Forms.VisualElement.VisibilityConverter().ConvertFromInvariantString("false"),
                                                },
                                            },
                                    });
                                __button29.Triggers.Add(new global::Xamarin.Forms.DataTrigger(typeof(global::Xamarin.Forms.Button)) {
                                        Binding = new global::Xamarin.Forms.Binding {
                                            Path = "CanConfigure",
                                        },
                                        Value = "false",
                                        Setters = {
                                                new global::Xamarin.Forms.Setter {
                                                    Property = global::Xamarin.Forms.VisualElement.IsEnabledProperty,
                                                    Value = false,
                                                },
                                                new global::Xamarin.Forms.Setter {
                                                    Property = global::Xamarin.Forms.VisualElement.BackgroundColorProperty,
                                                    Value = new global::Xamarin.Forms.Color(0.8, 0.8, 0.8, 1d),
                                                },
                                                new global::Xamarin.Forms.Setter {
                                                    Property = global::Xamarin.Forms.Button.TextColorProperty,
                                                    Value = new global::Xamarin.Forms.Color(0.4, 0.4, 0.4, 1d),
                                                },
                                            },
                                    });
                                __stacklayout18.Children.Add(__button29);
                            }
                            {
                                global::Xamarin.Forms.Button __button32 = new global::Xamarin.Forms.Button();
                                __button32.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding { Path = "IsConfigured", });
                                __button32.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Start);
                                __button32.Style = (global::Xamarin.Forms.Style)global::Xamarin.Forms.Application.Current.Resources["DestaqueButtonMultiPagamento"];
                                __button32.SetBinding(global::Xamarin.Forms.Button.CommandProperty, new global::Xamarin.Forms.Binding { Path = "RemovePayPalAccountCommand", });
                                __button32.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0d, 30d, 0d, 10d));
                                __button32.SetValue(global::Xamarin.Forms.Button.CornerRadiusProperty, 20);
                                __button32.SetValue(global::Xamarin.Forms.Button.TextProperty, "REMOVER CONTA");
                                __button32.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, new global::Xamarin.Forms.Color(0.8, 0.8, 0.8, 1d));
                                __button32.SetValue(global::Xamarin.Forms.Button.TextColorProperty, new global::Xamarin.Forms.Color(0.4, 0.4, 0.4, 1d));
                                __stacklayout18.Children.Add(__button32);
                            }
                            {
                                global::Xamarin.Forms.Frame __frame35 = new global::Xamarin.Forms.Frame();
                                __frame35.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(10d));
                                __frame35.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0d));
                                __frame35.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, new global::Xamarin.Forms.Color(0.933333, 0.933333, 0.933333, 1d));
                                __frame35.SetValue(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.VisualElement.VisibilityConverter().ConvertFromInvariantString("false"));
                                __frame35.SetValue(global::Xamarin.Forms.Frame.HasShadowProperty, false);
                                __frame35.SetValue(global::Xamarin.Forms.Frame.CornerRadiusProperty, 5f);
                                __frame35.Triggers.Add(new global::Xamarin.Forms.DataTrigger(typeof(global::Xamarin.Forms.Frame)) {
                                        Binding = new global::Xamarin.Forms.Binding {
                                            Path = "ShowWarning",
                                        },
                                        Value = "true",
                                        Setters = {
                                                new global::Xamarin.Forms.Setter {
                                                    Property = global::Xamarin.Forms.VisualElement.IsVisibleProperty,
                                                    Value = new global::Xamarin.Forms.VisualElement.VisibilityConverter().ConvertFromInvariantString("true"),
                                                },
                                            },
                                    });
                                {
                                    global::Xamarin.Forms.Grid __grid36 = new global::Xamarin.Forms.Grid();
                                    __grid36.SetValue(global::Xamarin.Forms.Grid.ColumnSpacingProperty, 6d);
                                    __grid36.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0d));
                                    __grid36.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition {
                                        Width = global::Xamarin.Forms.GridLength.Auto,
                                    });
                                    __grid36.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition {
                                        Width = global::Xamarin.Forms.GridLength.Auto,
                                    });
                                    {
                                        global::Xamarin.Forms.Label __label37 = new global::Xamarin.Forms.Label();
                                        __label37.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 0);
                                        __label37.SetValue(global::Xamarin.Forms.Label.TextProperty, "\uF071");
                                        __label37.SetValue(global::Xamarin.Forms.Label.TextColorProperty, new global::Xamarin.Forms.Color(0d, 0.611765, 0.870588, 1d));
                                        __label37.SetValue(global::Xamarin.Forms.Label.FontFamilyProperty, "FontAwesomeSolid");
                                        __label37.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                                        __label37.SetValue(global::Xamarin.Forms.Label.VerticalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                                        __grid36.Children.Add(__label37);
                                    }
                                    {
                                        global::Xamarin.Forms.Label __label40 = new global::Xamarin.Forms.Label();
                                        __label40.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 1);
                                        __label40.Style = (global::Xamarin.Forms.Style)this.Resources["LabelWarning"];
                                        global::Xamarin.Forms.FormattedString __formattedstring41 = new global::Xamarin.Forms.FormattedString();
                                        {
                                            global::Xamarin.Forms.Span __span42 = new global::Xamarin.Forms.Span();
                                            __span42.SetBinding(global::Xamarin.Forms.Span.TextProperty, new global::Xamarin.Forms.Binding {
                                                Path = "HandleMessage",
                                            });
                                            __formattedstring41.Spans.Add(__span42);
                                            global::Xamarin.Forms.Span __span43 = new global::Xamarin.Forms.Span();
                                            __span43.SetValue(global::Xamarin.Forms.Span.TextProperty, "\nTente novamente");
                                            __span43.SetValue(global::Xamarin.Forms.Span.TextColorProperty, new global::Xamarin.Forms.Color(0d, 0.611765, 0.870588, 1d));
                                            __span43.SetValue(global::Xamarin.Forms.Span.FontAttributesProperty, new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"));
                                            __span43.SetValue(global::Xamarin.Forms.Span.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("Micro"));
                                            __formattedstring41.Spans.Add(__span43);
                                            global::Xamarin.Forms.Span __span46 = new global::Xamarin.Forms.Span();
                                            __span46.SetValue(global::Xamarin.Forms.Span.TextProperty, ".");
                                            __formattedstring41.Spans.Add(__span46);
                                        }
                                        __label40.SetValue(global::Xamarin.Forms.Label.FormattedTextProperty, __formattedstring41);
                                        __label40.Triggers.Add(new global::Xamarin.Forms.DataTrigger(typeof(global::Xamarin.Forms.Label)) {
                                                Binding = new global::Xamarin.Forms.Binding {
                                                    Path = "ErrorType",
                                                    Converter = __errorToBoolean,
                                                },
                                                Value = "true",
                                                Setters = {
                                                        new global::Xamarin.Forms.Setter {
                                                            Property = global::Xamarin.Forms.VisualElement.IsVisibleProperty,
                                                            Value = new global::Xamarin.Forms.VisualElement.VisibilityConverter().ConvertFromInvariantString("true"),
                                                        },
                                                    },
                                            });
                                        global::Xamarin.Forms.TapGestureRecognizer __tapgesture = new global::Xamarin.Forms.TapGestureRecognizer();
                                        __tapgesture.SetBinding(global::Xamarin.Forms.TapGestureRecognizer.CommandProperty, new global::Xamarin.Forms.Binding {
                                            Path = "ConfigurePayPalCommand",
                                        });
                                        __label40.GestureRecognizers.Add(__tapgesture);
                                        __grid36.Children.Add(__label40);
                                    }
                                    {
                                        global::Xamarin.Forms.Label __label47 = new global::Xamarin.Forms.Label();
                                        __label47.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 1);
                                        __label47.SetBinding(global::Xamarin.Forms.Label.TextProperty, new global::Xamarin.Forms.Binding {
                                            Path = "HandleMessage",
                                        });
                                        __label47.Style = (global::Xamarin.Forms.Style)this.Resources["LabelWarning"];
                                        __label47.Triggers.Add(new global::Xamarin.Forms.DataTrigger(typeof(global::Xamarin.Forms.Label)) {
                                                Binding = new global::Xamarin.Forms.Binding {
                                                    Path = "ErrorType",
                                                    Converter = __errorToBoolean,
                                                },
                                                Value = "false",
                                                Setters = {
                                                        new global::Xamarin.Forms.Setter {
                                                            Property = global::Xamarin.Forms.VisualElement.IsVisibleProperty,
                                                            Value = new global::Xamarin.Forms.VisualElement.VisibilityConverter().ConvertFromInvariantString("true"),
                                                        },
                                                    },
                                            });
                                        __grid36.Children.Add(__label47);
                                    }
                                    __frame35.Content = __grid36;
                                }
                                __stacklayout18.Children.Add(__frame35);
                            }
                            __grid2.Children.Add(__stacklayout18);
                        }
                        {
                            global::Xamarin.Forms.StackLayout __stacklayout51 = new global::Xamarin.Forms.StackLayout();
                            __stacklayout51.SetValue(global::Xamarin.Forms.Grid.RowProperty, 6);
                            __stacklayout51.SetValue(global::Xamarin.Forms.Grid.ColumnSpanProperty, 3);
                            __stacklayout51.SetValue(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.VisualElement.VisibilityConverter().ConvertFromInvariantString("false"));
                            {
                                global::Xamarin.Forms.MultiTrigger __stacklayout51_multitrigger = new global::Xamarin.Forms.MultiTrigger(typeof(global::Xamarin.Forms.StackLayout));
                                __stacklayout51_multitrigger.Conditions.Add(new global::Xamarin.Forms.BindingCondition() {
                                        Binding = new global::Xamarin.Forms.Binding {
                                            Source = ActivityIndicatorPayPal,
                                            Path = "IsRunning",
                                        },
                                        Value = "false",
                                    });
                                __stacklayout51_multitrigger.Conditions.Add(new global::Xamarin.Forms.BindingCondition() {
                                        Binding = new global::Xamarin.Forms.Binding {
                                            Path = "Error",
                                        },
                                        Value = "true",
                                    });
                                __stacklayout51_multitrigger.Setters.Add(new global::Xamarin.Forms.Setter {
                                        Property = global::Xamarin.Forms.VisualElement.IsVisibleProperty,
                                        Value = new global::Xamarin.Forms.VisualElement.VisibilityConverter().ConvertFromInvariantString("true"),
                                    });
                                __stacklayout51.Triggers.Add(__stacklayout51_multitrigger);
                            }
                            {
                                global::Xamarin.Forms.Label __label52 = new global::Xamarin.Forms.Label();
                                __label52.SetValue(global::Xamarin.Forms.Label.TextProperty, "\uF5B4");
                                __label52.SetValue(global::Xamarin.Forms.Label.FontFamilyProperty, "FontAwesomeLight");
                                __label52.Style = (global::Xamarin.Forms.Style)this.Resources["LabelInfo"];
                                __label52.SetValue(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.VisualElement.VisibilityConverter().ConvertFromInvariantString("true"));
                                __label52.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("Large"));
                                __stacklayout51.Children.Add(__label52);
                            }
                            {
                                global::Xamarin.Forms.Label __label53 = new global::Xamarin.Forms.Label();
                                __label53.Style = (global::Xamarin.Forms.Style)this.Resources["LabelInfo"];
                                __label53.SetValue(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.VisualElement.VisibilityConverter().ConvertFromInvariantString("true"));
                                __label53.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0d));
                                global::Xamarin.Forms.FormattedString __formattedstring54 = new global::Xamarin.Forms.FormattedString();
                                {
                                    global::Xamarin.Forms.Span __span55 = new global::Xamarin.Forms.Span();
                                    __span55.SetValue(global::Xamarin.Forms.Span.TextProperty, "Ops!\n");
                                    __formattedstring54.Spans.Add(__span55);
                                    global::Xamarin.Forms.Span __span56 = new global::Xamarin.Forms.Span();
                                    __span56.SetBinding(global::Xamarin.Forms.Span.TextProperty, new global::Xamarin.Forms.Binding {
                                        Path = "HandleMessage",
                                    });
                                    __formattedstring54.Spans.Add(__span56);
                                }
                                __label53.SetValue(global::Xamarin.Forms.Label.FormattedTextProperty, __formattedstring54);
                                __stacklayout51.Children.Add(__label53);
                            }
                            {
                                global::Xamarin.Forms.Button __button57 = new global::Xamarin.Forms.Button();
                                __button57.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Start);
                                __button57.Style = (global::Xamarin.Forms.Style)global::Xamarin.Forms.Application.Current.Resources["DestaqueButtonMultiPagamento"];
                                __button57.SetBinding(global::Xamarin.Forms.Button.CommandProperty, new global::Xamarin.Forms.Binding { Path = "TryAgainCommand", });
                                __button57.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0d, 30d, 0d, 10d));
                                __button57.SetValue(global::Xamarin.Forms.Button.CornerRadiusProperty, 20);
                                __button57.SetValue(global::Xamarin.Forms.Button.TextProperty, "Tente novamente");
                                __button57.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, new global::Xamarin.Forms.Color(0.8, 0.8, 0.8, 1d));
                                __button57.SetValue(global::Xamarin.Forms.Button.TextColorProperty, new global::Xamarin.Forms.Color(0.4, 0.4, 0.4, 1d));
                                __stacklayout51.Children.Add(__button57);
                            }
                            __grid2.Children.Add(__stacklayout51);
                        }
                        {
                            __activityindicator50.SetValue(global::Xamarin.Forms.Grid.RowProperty, 6);
                            __activityindicator50.SetValue(global::Xamarin.Forms.Grid.ColumnSpanProperty, 3);
                            __activityindicator50.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                            __activityindicator50.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                            __activityindicator50.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 50d);
                            __activityindicator50.SetValue(global::Xamarin.Forms.VisualElement.WidthRequestProperty, 50d);
                            __activityindicator50.SetBinding(global::Xamarin.Forms.ActivityIndicator.IsRunningProperty, new global::Xamarin.Forms.Binding {
                                Path = "IsBusy",
                            });
                            __activityindicator50.SetDynamicResource(global::Xamarin.Forms.ActivityIndicator.ColorProperty, "CorPrimaria");
                            __grid2.Children.Add(__activityindicator50);
                        }
                        __frame1.Content = __grid2;
                    }
                    __root.Content = __frame1;
                }
                this.Content = __root;
            }
        }
    }
}
