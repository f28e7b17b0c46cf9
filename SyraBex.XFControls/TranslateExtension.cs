using Xamarin.Forms;

namespace SyraBex.Effects
{
    /// <summary>
    /// Attached text for a Label: setting TranslateExtension.Text gives the label that text (HTML
    /// markup kept, for labels with TextType Html).
    /// </summary>
    public static class TranslateExtension
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.CreateAttached("Text", typeof(string), typeof(TranslateExtension), null,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    if (bindable is Label label)
                    {
                        label.Text = (string)newValue;
                    }
                });

        public static string GetText(BindableObject view)
        {
            return (string)view.GetValue(TextProperty);
        }

        public static void SetText(BindableObject view, string value)
        {
            view.SetValue(TextProperty, value);
        }
    }
}
