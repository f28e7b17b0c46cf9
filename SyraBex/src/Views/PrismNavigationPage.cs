/*
 * Navigation page that takes its bar background and text colors from the layout JSON in
 * preferences, defaulting to white and black. On iOS the status bar text follows the bar text
 * luminosity.
 */
using ProdutoEntities.Entities;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using SyraBex.Models;

namespace SyraBex.Views
{
    public class PrismNavigationPage : Xamarin.Forms.NavigationPage
    {
        public PrismNavigationPage()
        {
            // The preference is read only once, in the constructor, so later changes to it do not
            // recolor an existing page.
            CustomLayout _customLayoutObject = JsonConvert.DeserializeObject<CustomLayout>(Preferences.Get("CustomLayoutObjectKey", ""));


            BarBackgroundColor = Color.FromHex(_customLayoutObject?.AppCorFundoTopBar ?? "#FFFFFF");

            BarTextColor = Color.FromHex(_customLayoutObject?.AppCorElementosTopBar ?? "#000000");

            On<iOS>().SetStatusBarTextColorMode(StatusBarTextColorMode.MatchNavigationBarTextLuminosity);
        }
    }
}
