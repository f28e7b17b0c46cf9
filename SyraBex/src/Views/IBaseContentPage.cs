/*
 * Page contract exposing its view model and name, collecting added views in a list, and handling
 * an entry's completed event.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using SyraBex.ViewModels;

namespace SyraBex.Views
{
    public interface IBaseContentPage
    {
        IBaseViewModel GetViewModel();
        string Name { get; }
        void AddView(View view);
        List<View> Views { get; }

        void OnEntryCompleted(object sender, System.EventArgs e);
    }
}
