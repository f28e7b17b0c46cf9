/*
 * Builds in code the contents of the page's expanders: each loader holds root, the page, so it can
 * read the page's static resources and templates, and each call returns a new view tree. The
 * bindings have no source, so they resolve against the binding context the view inherits, with
 * paths starting at MainObject or naming the page's commands.
 */
using SyraBex.Converters;
using SyraBex.CustomControls;
using Xamarin.Forms;

namespace SyraBex.Views
{
    /// <summary>
    /// The expander contents the code-built InitializeComponent loads through loader classes: the
    /// name and city blocks come from the page's former XAML layout, the fee block from
    /// CreateValorEntregaTemplate.
    /// </summary>
    public partial class ViewFreteEdicao
    {
        private sealed class NomeEntregaTemplate
        {
            internal object[] parentValues;
            internal ViewFreteEdicao root;

            internal object LoadDataTemplate()
            {
                // Both rows are auto-sized, but every child goes into row 1, so row 0 holds
                // nothing and takes no height.
                var grid = new Grid();
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                // The hint shares row 1 with the entry and shows only while the name is empty.
                var exemplo = new Label
                {
                    Text = "",
                    VerticalTextAlignment = TextAlignment.Center,
                    Margin = new Thickness(20, 0, 0, 0),
                    TextColor = (Color)root.FindStaticResource("PlaceHolderTextColor")
                };
                var nomeVazio = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("MainObject.Nome", converter: new NullOrEmptyStringValueToBoolConverter()),
                    Value = true
                };
                // While the trigger holds, the label shows the example text; when it stops
                // holding, Text returns to the empty string set above.
                nomeVazio.Setters.Add(new Setter { Property = Label.TextProperty, Value = "Ex: Motoboy Ribeirão Preto" });
                exemplo.Triggers.Add(nomeVazio);
                Grid.SetRow(exemplo, 1);
                grid.Children.Add(exemplo);

                // The entry is added after the hint, so it lies on top of the hint in the same
                // cell, row 1.
                var nome = new ExtendedEntry
                {
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Entry)),
                    Margin = new Thickness(10, 0, 10, 0)
                };
                // The entry and the hint's trigger both bind to MainObject.Nome, so typing updates
                // the hint right away.
                nome.SetBinding(Entry.TextProperty, "MainObject.Nome");
                Grid.SetRow(nome, 1);
                grid.Children.Add(nome);
                return grid;
            }
        }

        private sealed class CidadesTemplate
        {
            internal object[] parentValues;
            internal ViewFreteEdicao root;

            internal object LoadDataTemplate()
            {
                var stack = new StackLayout();

                var cidades = new StackLayout();
                // Each city in MainObject.Cidades is drawn with the page's CidadeItemTemplate, and
                // the list grows with the collection.
                BindableLayout.SetItemTemplate(cidades, root.CidadeItemTemplate);
                cidades.SetBinding(BindableLayout.ItemsSourceProperty, "MainObject.Cidades");
                stack.Children.Add(cidades);

                var adicionar = new Button
                {
                    HorizontalOptions = LayoutOptions.Center,
                    BackgroundColor = (Color)root.FindStaticResource("BackgroundColorButtonDefault"),
                    Text = "ADICIONAR NOVA CIDADE",
                    Padding = new Thickness(30, 0, 30, 0),
                    CornerRadius = 5,
                    TextColor = Color.White
                };
                // The command path has no MainObject prefix, so it is looked up on the binding
                // context itself and not on the edited object.
                adicionar.SetBinding(Button.CommandProperty, "ShowCidadesCommand");
                stack.Children.Add(adicionar);
                return stack;
            }
        }

        private sealed class ValorFreteTemplate
        {
            internal object[] parentValues;
            internal ViewFreteEdicao root;

            internal object LoadDataTemplate()
            {
                // The fee block is not built here; the page's own CreateValorEntregaTemplate
                // supplies it.
                return root.CreateValorEntregaTemplate();
            }
        }
    }
}
