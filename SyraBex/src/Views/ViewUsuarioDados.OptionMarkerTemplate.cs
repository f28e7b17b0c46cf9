/*
 * Builds a DataTemplate whose factory creates a borderless, transparent Frame holding a circular
 * marker above a ContentPresenter. The marker is a 16-unit ring with an 8-unit dot named "check"
 * layered over it. A visual state group on the Frame makes the dot visible only in the "Checked"
 * state. Both ellipses take their colors from the dynamic resource "CorPrimaria".
 */
namespace SyraBex.Views
{
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;
    using Xamarin.Forms.Shapes;
    using Xamarin.Forms.Xaml;

    public partial class ViewUsuarioDados : BaseContentPage
    {
        DataTemplate LoadDataTemplate ()
        {
            // The factory runs once per created view, so each instance gets its own Frame, name
            // scope and "check" ellipse.
            var _parentDataTemplate1 = new DataTemplate(() => {
                var _parentDataTemplate2 = new Frame();
                INameScope nameScope = new NameScope();
                NameScope.SetNameScope(_parentDataTemplate2, nameScope);
                var visualStateGroupList = new VisualStateGroupList();
                var commonStates = new VisualStateGroup();
                var checkedState = new VisualState();
                var uncheckedState = new VisualState();
                var circle = new Ellipse();
                var check = new Ellipse();
                var grid = new Grid();
                var contentPresenter = new ContentPresenter();
                var stackLayout = new StackLayout();
                // Setters with TargetName "check" look the ellipse up in this name scope, so it
                // must be registered before states apply.
                nameScope.RegisterName("check", check);
                if (check.StyleId == null) {
                    check.StyleId = "check";
                }
                _parentDataTemplate2.BorderColor = Color.Transparent;
                _parentDataTemplate2.BackgroundColor = Color.Transparent;
                _parentDataTemplate2.HasShadow = false;
                _parentDataTemplate2.HorizontalOptions = LayoutOptions.Center;
                _parentDataTemplate2.VerticalOptions = LayoutOptions.Center;
                _parentDataTemplate2.Padding = new Thickness(0.0);
                commonStates.Name = "CheckedStates";
                checkedState.Name = "Checked";
                // Only one state in the group is active at a time, so the dot's opacity is 1 when
                // "Checked" and 0 when "Unchecked".
                checkedState.Setters.Add(new Setter {TargetName = "check", Property = VisualElement.OpacityProperty, Value = 1.0});
                commonStates.States.Add(checkedState);
                uncheckedState.Name = "Unchecked";
                uncheckedState.Setters.Add(new Setter {TargetName = "check", Property = VisualElement.OpacityProperty, Value = 0.0});
                commonStates.States.Add(uncheckedState);
                visualStateGroupList.Add(commonStates);
                // The groups are attached to the root Frame, so state changes must be raised on
                // the Frame.
                _parentDataTemplate2.SetValue(VisualStateManager.VisualStateGroupsProperty, visualStateGroupList);
                stackLayout.Margin = new Thickness(4.0);
                grid.HorizontalOptions = LayoutOptions.Center;
                grid.VerticalOptions = LayoutOptions.Center;
                // A transparent fill leaves only the stroke visible as a ring.
                circle.Fill = (Brush)new BrushTypeConverter().ConvertFromInvariantString("Transparent");
                circle.WidthRequest = 16.0;
                circle.HeightRequest = 16.0;
                circle.HorizontalOptions = LayoutOptions.Center;
                circle.VerticalOptions = LayoutOptions.Center;
                // As a dynamic resource, the stroke color updates if "CorPrimaria" is replaced at
                // runtime.
                circle.SetDynamicResource(SyraBex.Behaviors.EllipseBehavior.StrokeColorProperty, "CorPrimaria");
                grid.Children.Add(circle);
                // Both ellipses sit centered in the same Grid cell, so the 8-unit dot leaves a
                // 4-unit gap to the 16-unit ring on every side.
                check.WidthRequest = 8.0;
                check.HeightRequest = 8.0;
                check.HorizontalOptions = LayoutOptions.Center;
                check.VerticalOptions = LayoutOptions.Center;
                check.SetDynamicResource(SyraBex.Behaviors.EllipseBehavior.FillColorProperty, "CorPrimaria");
                grid.Children.Add(check);
                stackLayout.Children.Add(grid);
                // The StackLayout's default vertical orientation places the presented content
                // below the marker.
                stackLayout.Children.Add(contentPresenter);
                _parentDataTemplate2.Content = stackLayout;
                return _parentDataTemplate2;
            });
            return _parentDataTemplate1;
        }
    }
}
