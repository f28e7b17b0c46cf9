/*
 * Builds, in code, the visual tree of a delivery-time template: a three-row grid whose row 1
 * stacks a hint label under a whole-number entry bound to MainObject.PrazoEntrega, and whose row 2
 * holds a checkbox bound to MainObject.SemPrazoEntrega. Data triggers link them: a deadline of 0
 * shows the hint and hides the entry's text, and the no-deadline flag disables and clears the
 * entry. FindResource, which needs parentValues assigned first, supplies the hint's color from
 * parent or application resources.
 */
using CalbeMex.Entities.Fretes;

using Prism.AppModel;


using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SyraBex.CustomControls;

namespace SyraBex.Views
{
	public partial class ViewFreteEdicao : BaseContentPage
	{
		private sealed partial class PrazoTemplateLoader
		{
			internal object LoadDataTemplate()
			{
				var grid = new Grid();
				// Nothing is placed in row 0, so that Auto row collapses to zero height.
				grid.RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("Auto, Auto, Auto");

				var exemploLabel = new Label();
				Grid.SetRow(exemploLabel, 1);
				exemploLabel.Margin = new Thickness(20, 0, 0, 0);
				exemploLabel.Text = "Ex: de 1 até 4 dias úteis";
				exemploLabel.VerticalTextAlignment = TextAlignment.Center;
				exemploLabel.HorizontalOptions = LayoutOptions.Start;
				// The key must resolve somewhere, because unboxing a null result into Color
				// throws.
				exemploLabel.TextColor = (Color)FindResource("PlaceHolderTextColor");
				exemploLabel.IsVisible = false;
				var prazoVazioTrigger = new DataTrigger(typeof(Label))
				{
					Binding = new Binding("MainObject.PrazoEntrega"),
					Value = "0"
				};
				prazoVazioTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
				// The label starts hidden, so it appears only while the trigger matches a deadline
				// of 0.
				exemploLabel.Triggers.Add(prazoVazioTrigger);
				grid.Children.Add(exemploLabel);

				var prazoEntry = new NumberEntry();
				// The entry shares row 1 with the hint label and, being added later, is drawn over
				// it.
				Grid.SetRow(prazoEntry, 1);
				prazoEntry.SetValue(NumberEntry.DecimalPlacesProperty, 0);
				prazoEntry.SetBinding(NumberEntry.ValueProperty, new Binding("MainObject.PrazoEntrega"));
				// Three characters allow at most 999 days.
				prazoEntry.MaxLength = 3;
				var semPrazoTrigger = new DataTrigger(typeof(NumberEntry))
				{
					Binding = new Binding("MainObject.SemPrazoEntrega"),
					Value = "true"
				};
				semPrazoTrigger.Setters.Add(new Setter { Property = VisualElement.IsEnabledProperty, Value = false });
				semPrazoTrigger.Setters.Add(new Setter { Property = Entry.TextProperty, Value = "" });
				prazoEntry.Triggers.Add(semPrazoTrigger);
				var prazoZeroTrigger = new DataTrigger(typeof(NumberEntry))
				{
					Binding = new Binding("MainObject.PrazoEntrega"),
					Value = "0"
				};
				// Hiding the "0" lets the hint label underneath read through the entry.
				prazoZeroTrigger.Setters.Add(new Setter { Property = Entry.TextColorProperty, Value = Color.Transparent });
				prazoEntry.Triggers.Add(prazoZeroTrigger);
				grid.Children.Add(prazoEntry);

				var semPrazoLayout = new StackLayout();
				Grid.SetRow(semPrazoLayout, 2);
				semPrazoLayout.Orientation = StackOrientation.Horizontal;
				semPrazoLayout.Margin = new Thickness(10);

				var semPrazoLabel = new Label();
				semPrazoLabel.Text = "Sem prazo de entrega";
				semPrazoLabel.FontAttributes = FontAttributes.Bold;
				semPrazoLabel.VerticalOptions = LayoutOptions.Center;
				semPrazoLabel.TextColor = Color.Black;
				semPrazoLayout.Children.Add(semPrazoLabel);

				var semPrazoCheckBox = new CheckBox();
				semPrazoCheckBox.Color = new Color(0.7960784435272217, 0.8117647171020508, 0.8823529481887817, 1.0);
				semPrazoCheckBox.SetBinding(CheckBox.IsCheckedProperty, new Binding("MainObject.SemPrazoEntrega"));
				// Reacts to the checkbox's own state, so the color swap works whether the user or
				// the binding checks it.
				var marcadoTrigger = new Trigger(typeof(CheckBox))
				{
					Property = CheckBox.IsCheckedProperty,
					Value = "True"
				};
				marcadoTrigger.Setters.Add(new Setter { Property = CheckBox.ColorProperty, Value = Color.Black });
				semPrazoCheckBox.Triggers.Add(marcadoTrigger);
				semPrazoLayout.Children.Add(semPrazoCheckBox);

				grid.Children.Add(semPrazoLayout);
				return grid;
			}

			/// <summary>
			/// Returns the first match in parentValues order, skipping entries that aren't
			/// VisualElements, then falls back to application resources; null if neither has the
			/// key.
			/// </summary>
			private object FindResource(string key)
			{
				foreach (var parent in parentValues)
				{
					if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
						return value;
				}

				if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
					return appValue;

				return null;
			}
		}

		private sealed partial class PrazoTemplateLoader
		{
			internal object[] parentValues;
			internal ViewFreteEdicao root;
		}
	}
}
