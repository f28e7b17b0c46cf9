/*
 * Builds the row template for a list of categories, drawn in code rather than XAML. Each row shows
 * the bound name and product count in a 90/10 grid beside a remove button, with a thin divider
 * underneath. Data triggers swap the count text for zero and one. The remove button binds to a
 * command on the page's own BindingContext and passes the row's item as the parameter.
 */
using Prism.Services;
using Xamarin.Forms;

namespace SyraBex.Views
{
	public partial class ViewCatalogoProdutosManutencao : BaseContentPage
	{		
		private DataTemplate CriarTemplateCategoriaCatalogo()
		{
			return new DataTemplate(() =>
			{
				var layoutCategoria = new StackLayout
				{
					Orientation = StackOrientation.Vertical,
					HorizontalOptions = LayoutOptions.FillAndExpand
				};

				var grid = new Grid
				{
					ColumnSpacing = 0,
					HorizontalOptions = LayoutOptions.FillAndExpand
				};
				// Star widths split the row in proportion, so a 400-unit row gives 360 to the text
				// and 40 to the button.
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(90, GridUnitType.Star) });
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(10, GridUnitType.Star) });

				var layoutInfo = new StackLayout
				{
					Padding = new Thickness(5),
					Orientation = StackOrientation.Horizontal
				};
				Grid.SetColumn(layoutInfo, 0);

				var lblNome = new Label
				{
					FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
					TextColor = Color.FromHex("#6F6F6F"),
					Margin = new Thickness(0, 10),
					Padding = new Thickness(0),
					FontAttributes = FontAttributes.Bold,
					VerticalTextAlignment = TextAlignment.Center
				};
				lblNome.SetBinding(Label.TextProperty, "Nome");
				layoutInfo.Children.Add(lblNome);

				var lblQtdProdutos = new Label
				{
					Margin = new Thickness(0, 10),
					Padding = new Thickness(0),
					FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
					VerticalTextAlignment = TextAlignment.Center,
					FontAttributes = FontAttributes.Bold,
					TextColor = Color.FromHex("#2B7EF6")
				};
				// This is the default text for any count other than 0 or 1, so a QtdProdutos of 5
				// shows " (5 produtos)".
				lblQtdProdutos.SetBinding(Label.TextProperty, new Binding("QtdProdutos", stringFormat: " ({0} produtos)"));

				var triggerUmProduto = new DataTrigger(typeof(Label))
				{
					Binding = new Binding("QtdProdutos"),
					Value = "1"
				};
				// The setter replaces the plural binding with a singular one, giving " (1
				// produto)".
				triggerUmProduto.Setters.Add(new Setter
				{
					Property = Label.TextProperty,
					Value = new Binding("QtdProdutos", stringFormat: " ({0} produto)")
				});
				lblQtdProdutos.Triggers.Add(triggerUmProduto);

				var triggerNenhumProduto = new DataTrigger(typeof(Label))
				{
					Binding = new Binding("QtdProdutos"),
					Value = "0"
				};
				// For zero, the text becomes a fixed message with no number.
				triggerNenhumProduto.Setters.Add(new Setter
				{
					Property = Label.TextProperty,
					Value = " (nenhum produto encontrado)"
				});
				lblQtdProdutos.Triggers.Add(triggerNenhumProduto);

				layoutInfo.Children.Add(lblQtdProdutos);
				grid.Children.Add(layoutInfo);

				var btnRemover = new Button
				{
					Margin = new Thickness(0),
					Padding = new Thickness(0),
					Text = "\uF057",
					BackgroundColor = Color.White,
					HorizontalOptions = LayoutOptions.End,
					VerticalOptions = LayoutOptions.Center,
					FontFamily = "FontAwesomeRegular",
					FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Button)),
					TextColor = Color.FromHex("#D22323")
				};
				Grid.SetColumn(btnRemover, 1);
				// The source is the page, not the row item, so the path reaches the page's
				// BindingContext, where the command lives.
				btnRemover.SetBinding(Button.CommandProperty, new Binding("BindingContext.RemoveCategoriaCatalogoCommand", source: this));
				// "." passes the whole row item, so the command knows which category to remove.
				btnRemover.SetBinding(Button.CommandParameterProperty, new Binding("."));
				grid.Children.Add(btnRemover);

				layoutCategoria.Children.Add(grid);

				var separador = new BoxView
				{
					BackgroundColor = Color.FromHex("#E1E1E1"),
					HorizontalOptions = LayoutOptions.FillAndExpand,
					HeightRequest = 1
				};
				layoutCategoria.Children.Add(separador);

				return layoutCategoria;
			});
		}
	}
}
