using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    /// <summary>
    /// A Label the lists use for secondary text such as phone numbers.
    /// </summary>
    public class ExtendedLabel : Label
    {
    }
}
