/*
 * Builds in code the visual tree for a customer address panel used as a data template. A
 * horizontal root holds two layouts: an address block whose labels bind to fields under
 * MainObject.Cliente, and a placeholder with a fixed message. Two data triggers on the HasCustomer
 * binding switch between them, hiding the address block and showing the placeholder when
 * HasCustomer matches "false". Every label gets its style from FindStyle, which looks through the
 * parentValues resource dictionaries first, then the application resources, and throws if the key
 * is in neither.
 */
#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
using System.Collections.Generic;
using Xamarin.Forms;

namespace SyraBex.Views
{
    public partial class ViewPedidoDetalhe : global::SyraBex.Views.BaseContentPage
    {
        private sealed partial class ClienteInfoTemplateLoader
        {
            /// <summary>
            /// Builds a new tree on every call and caches nothing, so each use of the template gets
            /// its own controls, bindings and triggers.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // Zero spacing keeps the hidden child from leaving a gap, because the triggers
                // below make the two children take turns being visible.
                var root = new StackLayout();
                root.Orientation = StackOrientation.Horizontal;
                root.Spacing = 0d;

                var customerLayout = new StackLayout();
                customerLayout.Margin = new Thickness(0, 5, 0, 0);
                // For any HasCustomer value other than "false", the trigger is inactive and the
                // address block keeps its default visibility.
                var hideWithoutCustomer = new DataTrigger(typeof(StackLayout))
                {
                    Binding = new Binding("HasCustomer"),
                    Value = "false"
                };
                hideWithoutCustomer.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
                customerLayout.Triggers.Add(hideWithoutCustomer);

                // Groups the street and number rows vertically, each row placing a bold caption
                // beside its bound value.
                var streetBlock = new StackLayout();
                streetBlock.Orientation = StackOrientation.Vertical;
                streetBlock.Margin = new Thickness(0, 5, 0, 0);

                var streetRow = new StackLayout();
                streetRow.Orientation = StackOrientation.Horizontal;
                streetRow.HorizontalOptions = LayoutOptions.FillAndExpand;

                var streetCaption = new Label();
                streetCaption.Style = FindStyle("boldLabelStyle");
                streetCaption.Text = "Endereço";
                streetRow.Children.Add(streetCaption);

                var streetValue = new Label();
                streetValue.Style = FindStyle("labelStyle");
                // The path resolves against the binding context the returned root receives, so
                // that context must expose MainObject.Cliente for these labels to fill in.
                streetValue.SetBinding(Label.TextProperty, new Binding("MainObject.Cliente.Endereco"));
                streetRow.Children.Add(streetValue);
                streetBlock.Children.Add(streetRow);

                var numberRow = new StackLayout();
                numberRow.Orientation = StackOrientation.Horizontal;

                var numberCaption = new Label();
                numberCaption.Style = FindStyle("boldLabelStyle");
                numberCaption.Text = "Número";
                numberRow.Children.Add(numberCaption);

                var numberValue = new Label();
                numberValue.Style = FindStyle("labelStyle");
                numberValue.SetBinding(Label.TextProperty, new Binding("MainObject.Cliente.Numero"));
                numberRow.Children.Add(numberValue);
                streetBlock.Children.Add(numberRow);
                customerLayout.Children.Add(streetBlock);

                // The complement caption and value are added straight to the address layout, not
                // to a horizontal row, so they stack vertically.
                var complementCaption = new Label();
                complementCaption.Style = FindStyle("boldLabelStyle");
                complementCaption.Text = "Complemento";
                customerLayout.Children.Add(complementCaption);

                var complementValue = new Label();
                complementValue.Style = FindStyle("labelStyle");
                complementValue.SetBinding(Label.TextProperty, new Binding("MainObject.Cliente.Complemento"));
                // While ComplementoNull matches "true", this trigger's setter shows a dash in this
                // label in place of the bound complement.
                var dashWithoutComplement = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("ComplementoNull"),
                    Value = "true"
                };
                dashWithoutComplement.Setters.Add(new Setter { Property = Label.TextProperty, Value = "-" });
                complementValue.Triggers.Add(dashWithoutComplement);
                customerLayout.Children.Add(complementValue);

                // Like the complement, the district caption and value stack vertically with no row
                // of their own.
                var districtCaption = new Label();
                districtCaption.Style = FindStyle("boldLabelStyle");
                districtCaption.Text = "Bairro";
                customerLayout.Children.Add(districtCaption);

                var districtValue = new Label();
                districtValue.Style = FindStyle("labelStyle");
                districtValue.SetBinding(Label.TextProperty, new Binding("MainObject.Cliente.Bairro"));
                customerLayout.Children.Add(districtValue);

                // City and state rows use the same caption-and-value pattern as the street block,
                // but with no top margin.
                var regionBlock = new StackLayout();
                regionBlock.Orientation = StackOrientation.Vertical;

                var cityRow = new StackLayout();
                cityRow.Orientation = StackOrientation.Horizontal;
                cityRow.HorizontalOptions = LayoutOptions.FillAndExpand;

                var cityCaption = new Label();
                cityCaption.Style = FindStyle("boldLabelStyle");
                cityCaption.Text = "Cidade";
                cityRow.Children.Add(cityCaption);

                var cityValue = new Label();
                cityValue.Style = FindStyle("labelStyle");
                cityValue.SetBinding(Label.TextProperty, new Binding("MainObject.Cliente.Cidade"));
                cityRow.Children.Add(cityValue);
                regionBlock.Children.Add(cityRow);

                var stateRow = new StackLayout();
                stateRow.Orientation = StackOrientation.Horizontal;

                var stateCaption = new Label();
                stateCaption.Style = FindStyle("boldLabelStyle");
                stateCaption.Text = "Estado";
                stateRow.Children.Add(stateCaption);

                var stateValue = new Label();
                stateValue.Style = FindStyle("labelStyle");
                stateValue.SetBinding(Label.TextProperty, new Binding("MainObject.Cliente.Estado"));
                stateRow.Children.Add(stateValue);
                regionBlock.Children.Add(stateRow);
                customerLayout.Children.Add(regionBlock);

                // The postal code pair is added last to the address layout, below the city and
                // state block.
                var postalCodeCaption = new Label();
                postalCodeCaption.Style = FindStyle("boldLabelStyle");
                postalCodeCaption.Text = "CEP";
                customerLayout.Children.Add(postalCodeCaption);

                var postalCodeValue = new Label();
                postalCodeValue.Style = FindStyle("labelStyle");
                postalCodeValue.SetBinding(Label.TextProperty, new Binding("MainObject.Cliente.CEP"));
                customerLayout.Children.Add(postalCodeValue);
                root.Children.Add(customerLayout);

                // Starts hidden so that it can only appear through the trigger. Without IsVisible
                // set to false it would show beside the address block when a customer exists.
                var emptyLayout = new StackLayout();
                emptyLayout.Margin = new Thickness(5);
                emptyLayout.IsVisible = false;
                // Same condition as hideWithoutCustomer but with the opposite setter, so the
                // placeholder appears exactly when the address block is hidden.
                var showWithoutCustomer = new DataTrigger(typeof(StackLayout))
                {
                    Binding = new Binding("HasCustomer"),
                    Value = "false"
                };
                showWithoutCustomer.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
                emptyLayout.Triggers.Add(showWithoutCustomer);

                var emptyMessage = new Label();
                emptyMessage.Style = FindStyle("labelStyle");
                emptyMessage.Text = "Ainda não existem informações a serem exibidas";
                emptyMessage.Margin = new Thickness(0, 20, 0, 0);
                emptyLayout.Children.Add(emptyMessage);
                root.Children.Add(emptyLayout);

                return root;
            }

            /// <summary>
            /// Returns the first match in this order: each parentValues entry, then
            /// Application.Current.Resources. For example, if "labelStyle" is defined both on a
            /// parent element and in the application, the parent's style is returned. The result is
            /// cast to Style, so a resource under the key that isn't a Style throws
            /// InvalidCastException.
            /// </summary>
            private Style FindStyle(string key)
            {
                // A null parentValues skips straight to the application lookup.
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        // Entries that aren't VisualElements, or have no Resources, are passed
                        // over without error.
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                            return (Style)value;
                    }
                }
                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                    return (Style)appValue;
                // A missing key makes the whole template load fail instead of leaving the label
                // unstyled.
                throw new KeyNotFoundException("StaticResource not found for key " + key);
            }
        }
    }
}
