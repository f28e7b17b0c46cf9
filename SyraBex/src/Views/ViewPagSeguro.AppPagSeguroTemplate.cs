/*
 * Builds, in code, the item view for one payment app option: a rounded frame holding a one-row
 * grid with a message label, a fee label and status glyphs. A tap on the frame sends the bound
 * item to a command found on ViewPagSeguroAuth's binding context. Each element takes its state
 * from the item through bindings and triggers on Selected, NaoAutorizado, Autorizado and
 * IsNotAppEspecial. Styles and the converter are fetched by key through GetTemplateResource, which
 * checks the page's resources before the application's.
 */
using System;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace SyraBex.Views
{
    public partial class ViewPagSeguro : BaseContentPage
    {
        // Item template for a payment app option.
        private View LoadAppPagSeguroTemplate()
        {
            var frame = new Frame
            {
                CornerRadius = 10f,
                Padding = new Thickness(0),
                HasShadow = false
            };
            // Background comes from the BoolToColor resource applied to Selected; the
            // pipe-separated pair of colours goes to that converter unchanged, and if the key is
            // missing the cast yields null and Selected is bound with no converter.
            frame.SetBinding(VisualElement.BackgroundColorProperty, new Binding("Selected",
                converter: (IValueConverter)GetTemplateResource("BoolToColor"),
                converterParameter: "#F2F4FA|#F7F7F7"));
            // Whether the option can be interacted with follows NaoAutorizado.
            frame.SetBinding(VisualElement.IsEnabledProperty, new Binding("NaoAutorizado"));

            var tap = new TapGestureRecognizer();
            // The template's own BindingContext is the item, so the command is reached through
            // ViewPagSeguroAuth's BindingContext instead; the path resolves only once that element
            // has a BindingContext exposing SelectAppPagSeguroCommand.
            tap.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("BindingContext.SelectAppPagSeguroCommand", source: ViewPagSeguroAuth));
            // The path "." passes the whole item as the command parameter, so the command receives
            // the option that was tapped.
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            frame.GestureRecognizers.Add(tap);

            var grid = new Grid
            {
                Margin = new Thickness(0),
                Padding = new Thickness(10),
                ColumnSpacing = 0
            };
            // One star row and a star first column let the message take all the width left by the
            // three Auto columns, which size to their content.
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var mensagemLabel = new Label
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                Margin = new Thickness(0, 0, 0, 0),
                VerticalTextAlignment = TextAlignment.Center,
                Style = (Style)GetTemplateResource("LabelDescricao")
            };
            mensagemLabel.SetBinding(Label.TextProperty, new Binding("MensagemInfo"));
            Grid.SetRow(mensagemLabel, 0);
            Grid.SetColumn(mensagemLabel, 0);
            grid.Children.Add(mensagemLabel);

            // Hidden by default; the trigger below shows it while IsNotAppEspecial matches
            // "False", keeping a fixed gap in column 1.
            var espacador = new BoxView
            {
                WidthRequest = 10d,
                IsVisible = false
            };
            var espacadorTrigger = new DataTrigger(typeof(BoxView))
            {
                Binding = new Binding("IsNotAppEspecial"),
                Value = "False"
            };
            espacadorTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            espacador.Triggers.Add(espacadorTrigger);
            Grid.SetRow(espacador, 0);
            Grid.SetColumn(espacador, 1);
            grid.Children.Add(espacador);

            var setaLabel = new Label
            {
                Text = "\uF054",
                TextColor = Color.FromHex("#D6DBEE"),
                Margin = new Thickness(10, 0, 0, 0),
                FontFamily = "FontAwesomeRegular",
                FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Label)),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            setaLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsNotAppEspecial"));
            Grid.SetRow(setaLabel, 0);
            // Shares column 1 with espacador; the two have their visibility keyed to opposite
            // values of IsNotAppEspecial.
            Grid.SetColumn(setaLabel, 1);
            grid.Children.Add(setaLabel);

            var taxaSpan = new Span
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Caption, typeof(Label))
            };
            taxaSpan.SetBinding(Span.TextProperty, new Binding("Taxa"));
            var percentualSpan = new Span
            {
                Text = "%",
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Caption, typeof(Label))
            };
            // The bound Taxa text is followed by a fixed percent sign, so a Taxa of 2.5 reads
            // "2.5%".
            var taxaTexto = new FormattedString();
            taxaTexto.Spans.Add(taxaSpan);
            taxaTexto.Spans.Add(percentualSpan);

            var taxaLabel = new Label
            {
                Margin = new Thickness(15, 0, 5, 0),
                Style = (Style)GetTemplateResource("LabelUnselected"),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FormattedText = taxaTexto
            };
            // The fee is shown under the same IsNotAppEspecial condition as the glyph in column 1.
            taxaLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsNotAppEspecial"));
            Grid.SetRow(taxaLabel, 0);
            Grid.SetColumn(taxaLabel, 2);
            grid.Children.Add(taxaLabel);

            var selecaoLabel = new Label
            {
                FontFamily = "FontAwesomeRegular",
                Text = "\uF111",
                TextColor = Color.FromHex("#AAAAAA"),
                FontSize = 17d,
                Margin = new Thickness(10, 0, 5, 0),
                VerticalTextAlignment = TextAlignment.Center
            };
            // Shown only while NaoAutorizado is true; the trigger swaps glyph and colour while
            // Selected matches "true", and both revert when it stops matching.
            selecaoLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("NaoAutorizado"));
            var selecaoTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("Selected"),
                Value = "true"
            };
            selecaoTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = "\uF192" });
            selecaoTrigger.Setters.Add(new Setter
            {
                Property = Label.TextColorProperty,
                Value = new DynamicResource("CorBotaoDestaqueInferiorBackground")
            });
            selecaoLabel.Triggers.Add(selecaoTrigger);
            Grid.SetRow(selecaoLabel, 0);
            Grid.SetColumn(selecaoLabel, 3);
            grid.Children.Add(selecaoLabel);

            var autorizadoLabel = new Label
            {
                FontFamily = "FontAwesomeSolid",
                Text = "\uF058",
                FontSize = 17d,
                Margin = new Thickness(10, 0, 5, 0),
                VerticalTextAlignment = TextAlignment.Center
            };
            autorizadoLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Autorizado"));
            // The dynamic resource colour is the base value; the trigger below replaces it with
            // transparent while Selected matches "false", so an unselected authorized item keeps
            // its space but shows no visible icon.
            autorizadoLabel.SetDynamicResource(Label.TextColorProperty, "CorBotaoDestaqueInferiorBackground");
            var autorizadoTrigger = new MultiTrigger(typeof(Label));
            autorizadoTrigger.Conditions.Add(new BindingCondition
            {
                Binding = new Binding("Selected"),
                Value = "false"
            });
            autorizadoTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.Transparent });
            autorizadoLabel.Triggers.Add(autorizadoTrigger);
            Grid.SetRow(autorizadoLabel, 0);
            // Column 3 is shared with selecaoLabel; which of them appears depends on Autorizado
            // and NaoAutorizado.
            Grid.SetColumn(autorizadoLabel, 3);
            grid.Children.Add(autorizadoLabel);

            frame.Content = grid;
            return frame;
        }

        /// <summary>
        /// Searches the page's Resources first, then the application's, and returns null when
        /// neither holds the key; callers cast the result, so a missing style leaves the label with
        /// its default look.
        /// </summary>
        private object GetTemplateResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            // The null-conditional also covers the case where Application.Current is not set.
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
