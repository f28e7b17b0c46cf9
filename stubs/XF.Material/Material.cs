// Stand-in for XF.Material (not served here): Material.Init, the MaterialCard frame with its Elevation,
// and the namespaces the app imports (XmlnsDefinition for http://materialdesign.com/forms).
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://materialdesign.com/forms", "XF.Material.Forms.UI")]

namespace XF.Material.Forms
{
    public static class Material
    {
        /// <summary>The application handed to Init; the cards look nothing else up.</summary>
        public static Application Application { get; private set; }

        public static void Init(Application application)
        {
            Application = application;
        }
    }
}

namespace XF.Material.Forms.UI
{
    /// <summary>A Frame with the Material elevation; the shadow it stands for is the platform's to draw.</summary>
    public class MaterialCard : Frame
    {
        public static readonly BindableProperty ElevationProperty = BindableProperty.Create(nameof(Elevation), typeof(double), typeof(MaterialCard), 1d);

        public double Elevation
        {
            get { return (double)GetValue(ElevationProperty); }
            set { SetValue(ElevationProperty, value); }
        }
    }
}

namespace XF.Material.Forms.Controls
{
    internal static class NamespaceMarker
    {
    }
}

namespace XF.Material.Forms.UI.Dialogs
{
    internal static class NamespaceMarker
    {
    }
}
