// Stand-in for Xamarin.CommunityToolkit (not served here): Expander, a header that opens and closes
// its body (Content, or the view ContentTemplate makes on first opening) when tapped or when IsExpanded is set.
using System;
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.UI.Views")]
[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.Behaviors")]

namespace Xamarin.CommunityToolkit.UI.Views
{
    [ContentProperty(nameof(Content))]
    public class Expander : StackLayout
    {
        public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(Expander), false, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => ((Expander)bindable).ShowBody());
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(View), typeof(Expander), null,
            propertyChanged: (bindable, oldValue, newValue) => ((Expander)bindable)._headerHost.Content = (View)newValue);
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(Expander), null,
            propertyChanged: (bindable, oldValue, newValue) => ((Expander)bindable).ReplaceBody());
        public static readonly BindableProperty ContentTemplateProperty = BindableProperty.Create(nameof(ContentTemplate), typeof(DataTemplate), typeof(Expander), null,
            propertyChanged: (bindable, oldValue, newValue) => ((Expander)bindable).ReplaceBody());

        private readonly ContentView _headerHost = new ContentView();
        private View _body;

        public Expander()
        {
            Spacing = 0;
            _headerHost.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => { IsExpanded = !IsExpanded; Tapped?.Invoke(this, EventArgs.Empty); }) });
            Children.Add(_headerHost);
        }

        public event EventHandler Tapped;

        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        public View Header
        {
            get { return (View)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public View Content
        {
            get { return (View)GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        public DataTemplate ContentTemplate
        {
            get { return (DataTemplate)GetValue(ContentTemplateProperty); }
            set { SetValue(ContentTemplateProperty, value); }
        }

        /// <summary>Lays the expander out again, e.g. after its body grew or shrank.</summary>
        public void ForceUpdateSize()
        {
            InvalidateLayout();
        }

        private void ReplaceBody()
        {
            if (_body != null)
                Children.Remove(_body);
            _body = null;
            ShowBody();
        }

        private void ShowBody()
        {
            if (IsExpanded && _body == null)
                _body = Content ?? ContentTemplate?.CreateContent() as View;
            if (_body == null)
                return;
            // The body is added or removed at once. The toolkit's Expander animates the change
            // (ExpandAnimationLength, CollapseAnimationLength) and can open in other directions,
            // and this stub has no settings for either.
            if (IsExpanded && !Children.Contains(_body))
                Children.Add(_body);
            else if (!IsExpanded)
                Children.Remove(_body);
        }
    }
}

namespace Xamarin.CommunityToolkit.UI.Views.Options
{
    internal static class NamespaceMarker
    {
    }
}

namespace Xamarin.CommunityToolkit.Extensions
{
    internal static class NamespaceMarker
    {
    }
}

namespace Xamarin.CommunityToolkit.Effects
{
    internal static class NamespaceMarker
    {
    }
}
